/*
 * Holds the outcome of a scene performance check: a score, an overall verdict and one text per
 * finding. The fields are internal so code in this assembly fills them; callers only read them
 * through the properties.
 */
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 【官方类说明】
    /// 场景优化建议检测结果。
    /// </summary>
    public class PerformanceResult
    {
        public PerformanceResult()
        {
        }

        internal int value;
        internal string wholeEvaluate;
        internal List<string> eachEvaluate;

        /// <summary>
        /// 【官方属性说明】
        /// 场景优化建议检测的分数。
        /// </summary>
        public int Value
        {
            get
            {
                return value;
            }
        }

        /// <summary>
        /// 【官方属性说明】
        /// 场景优化建议检测的总评。
        /// </summary>
        public string WholeEvaluate
        {
            get
            {
                return wholeEvaluate;
            }
        }

        /// <summary>
        /// 【官方属性说明】
        /// 场景优化建议检测的各项检测结果。
        /// </summary>
        public List<string> EachEvaluate
        {
            get
            {
                // Returns the stored list itself, so changes made by a caller show up in this
                // result.
                return eachEvaluate;
            }
        }

    }
}
