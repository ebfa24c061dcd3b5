/*
 * Collects the findings of the scene performance rules into one shared, static score and message
 * list. A run constructs a Toolkits, which creates the message list, calls ClearInfos to reset the
 * score to 100, lets each rule from GetAllRules call WriteInfo, and then reads GetValue and
 * GetAllOutputInfo. WriteInfo keeps messages ordered by deduction, highest first.
 */
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 场景优化建议检测的结果汇总工具。
    /// </summary>
    internal class Toolkits
    {
        internal string info;
        internal static int value;
        internal static List<string> infos;
        internal ResultType resultType;
        internal static readonly List<int> values = new List<int>();

        internal Toolkits()
        {
            // The static list is created here, so WriteInfo needs a Toolkits to have been
            // constructed first; each new instance replaces the list for all users.
            infos = new List<string>();
        }

        internal static string TypeString(ResultType type)
        {
            if (type == ResultType.Important)
            {
                return RS.GetString(RS.Performance3D_Important);
            }
            if (type == ResultType.Normal)
            {
                return RS.GetString(RS.Performance3D_Normal);
            }
            if (type == ResultType.Advice)
            {
                return RS.GetString(RS.Performance3D_Advice);
            }
            // Any type other than the three above, Failed included, gets the Failed label.
            return RS.GetString(RS.Performance3D_Failed);
        }

        public List<RuleObject> GetAllRules()
        {
            List<RuleObject> rules = new List<RuleObject>();
            rules.Add(new RuleCacheQuickRender());
            rules.Add(new RuleSpatialIndexOrPyramid());
            rules.Add(new RuleUDB());
            rules.Add(new RuleLayerSetting());
            rules.Add(new RuleHardware());
            rules.Add(new RuleReduceEffect());
            return rules;
        }

        public void ClearInfos()
        {
            infos.Clear();
            values.Clear();
            value = 100;
        }

        public int GetValue()
        {
            return value;
        }

        /// <summary>
        /// 按扣分从高到低的顺序记录一条检测结果，并从总分中扣除。
        /// </summary>
        public static void WriteInfo(ResultType resultType, int v, string info)
        {
            // The entry goes before the first one with a smaller deduction, so ties keep arrival
            // order: values 20 and 13 plus a new 15 become 20, 15, 13. The score drops by v with
            // no floor.
            int index = infos.Count;
            for (int i = 0; i < infos.Count; i++)
            {
                if (v > values[i])
                {
                    index = i;
                    break;
                }
            }
            value = value - v;
            infos.Insert(index, "【" + TypeString(resultType) + "】" + info);
            values.Insert(index, v);
        }

        public List<string> GetAllOutputInfo()
        {
            return infos;
        }

        internal enum ResultType
        {
            Important = 0,
            Normal = 1,
            Advice = 2,
            Failed = 3,
        }
    }
}
