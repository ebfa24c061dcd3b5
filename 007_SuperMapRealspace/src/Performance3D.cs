/*
 * Runs every rule held by a Toolkits instance against a scene and turns the outcome into a
 * PerformanceResult. Check first calls ClearInfos, then calls Check(scene) on each rule in list
 * order; the rules report through Toolkits.WriteInfo. Afterwards Check reads the static
 * Toolkits.value and Toolkits.infos, and Evaluate maps that integer to a graded verdict string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UGC;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    /// <summary>
    /// <para>
    /// 三维场景性能评测类。该类可以结合场景，根据一定的评测规则对场景进行评测，最后得到评测结果，并进行相应的信息提示。
    /// </para>
    /// <para>2015年12月份更新，评测种类包括：三维场景硬件、运行环境、三维数据量、三维图层设置、质量消减等方面。</para>
    /// </summary>
    /// <remarks>
    /// 三维性能评测模块我们主要考虑的是三维场景流畅运行引起的性能问题。对场景中影响场景运行流畅与否的元素进行评测。
    /// <para>
    /// 评测对象：从<see cref="SuperMap.Realspace.Toolkits"/>规则体系中提取出规则。
    /// </para>
    /// <para>规则内容：三维场景硬件、运行环境、三维数据量、三维图层设置、质量消减等类别的多项规则。</para>
    /// <para>评测算法：SuperMap3D环境的评测算法，依据性能评测规则对场景进行多项评测。</para>
    /// </remarks>
    public class Performance3D
    {
        internal Toolkits toolkits;

        /// <summary>
        /// Grades the score in bands: 100 or more is high, 91–99 better, 81–90 good, 61–80 normal,
        /// and 60 or below bad. For 85 the text is the EvaluateResult string, then "85", then "。",
        /// then the good-performance string.
        /// </summary>
        internal string Evaluate(int value)
        {
            string result;
            if (value >= 100)
            {
                result = RS.GetString(RS.Performance3D_HighPerformance);
            }
            else if (value > 90)
            {
                result = RS.GetString(RS.Performance3D_BetterPerformance);
            }
            else if (value > 80)
            {
                result = RS.GetString(RS.Performance3D_GoodPerformance);
            }
            else if (value > 60)
            {
                result = RS.GetString(RS.Performance3D_Normal);
            }
            else
            {
                result = RS.GetString(RS.Performance3D_BadPerformance);
            }
            result = RS.GetString(RS.Performance3D_EvaluateResult) + value + "。" + result;
            return result;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Performance3D()
        {
            toolkits = new Toolkits();
        }

        /// <summary>
        /// 根据一定的规则对场景进行性能评测。
        /// </summary>
        /// <param name="scene">进行评测的三维真球场景</param>
        /// <returns>返回性能评测类型对象</returns>
        public PerformanceResult Check(Scene scene)
        {
            // Runs before any rule's Check, so it comes before every WriteInfo call made during
            // this evaluation.
            toolkits.ClearInfos();
            List<RuleObject> rules = toolkits.GetAllRules();
            for (int i = 0; i < rules.Count; i++)
            {
                rules[i].Check(scene);
            }

            PerformanceResult result = new PerformanceResult();

            int v = Toolkits.value;
            result.value = v;
            result.wholeEvaluate = Evaluate(v);

            // The list is handed over by reference, not copied, so result.eachEvaluate is the same
            // object as Toolkits.infos.
            List<String> infos = Toolkits.infos;
            result.eachEvaluate = infos;

            return result;
        }
    }
}
