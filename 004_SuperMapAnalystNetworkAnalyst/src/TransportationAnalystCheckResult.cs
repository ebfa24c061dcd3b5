/*
 * Holds the outcome of a network data check as three integer-to-integer maps, one each for nodes,
 * arcs and turns, each keyed by an ID and holding an error value. The internal constructor takes a
 * snapshot of the three dictionaries it is given. The read-only properties then hand out those
 * snapshots directly, with no further copying.
 */
using System.Collections.Generic;

namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// 交通网络分析检查类。
    /// TransportationAnalystCheckResult 类中维护有关有网络数据集能否进行最佳路径分析的检查结果。
    /// </summary>
    /// <remarks>
    /// <para>
    /// 2.0原理：
    /// 在第一次进行最佳路径和旅行商问题分析的时候，就已经自动完成检查环节，并拒绝结果错误的数据集进行分析。此时，返回的TransportationAnalystResult类成员NodeIDs，EdgeIDs，Route时一个空的值。
    /// 用户在分析之前可以先调用TransportationAnalystAPI类的静态方法CheckData（在TransportationAnalyst类中封装了CheckDataAPI类），该方法直接实行了检查功能，并返回了一个TransportationAnalystCheckResult类的对象，该对象前两个错误针对的是NodesID号（记录着ErrorCode）或EdgesID号（记录着ErrorCode），而更重要的成员NetWorkProblemKey,该成员记录着交通网络数据集中的可分析的部分通过了检查，“Y”，就是可分析的，如果是“N”是不可分析的。此时网络分析的其他成员属性NodeErrorInfo。ArcInfo，TurnInfo返回的都是空值。针对错误的反馈信息，用户可以进行数据处理设置某些参数，然后再建议进行分析。
    /// 3.0原理：
    /// 有两种情况
    /// 情况1：
    /// 在第一次进行最佳路径和旅行商问题分析的时候，如果数据集中存在不可用的情况，并且又没有调用检查功能，此时，返回的TransportationAnalystResult类成员NodeIDs，EdgeIDs，Route则是个空值。　
    /// 然后用户可以调用TransportationAnalystAPI类或者TransportationAnalyst类的静态方法CheckData，该方法直接实行了检查功能，并返回了一个TransportationAnalystCheckResult类的对象，该对象前两个错误针对的NodesID或EdgesID,而更重要的成员NetWorkProblemKey,该成员记录着交通网络数据集中的可分析的部分通过了检查，“Y”，就是可分析的，如果是“N”是不可分析的。此时网络分析的其他成员属性NodeErrorInfo。ArcInfo，TurnInfo返回的都是空值，因为设置的是NetworkAnalystCheckType类的对象All属性，若想返回具体问题是针对结点的还是针对弧段，或者针对结点之间的转角问题的，你可以设置NetworkAnalystCheckType类的对象NodeAttribute(针对结点)或ArcAttribute（针对弧段）或TurnRestriction（针对转角），然后再用TransportationAnalyst类中的方法CheckData。
    /// 情况2：
    /// 在第一次进行最佳路径和旅行商问题分析的时候，如果数据集中存在不可用的情况，并且调用了检查功能，此时，返回的TransportationAnalystResult类成员NodeIDs，EdgeIDs，Route则是个空值，而TransportationAnalystCheckResult类的对象则是对该网络数据集进行一个分层检查(全面检查或针对结点，针对弧段，针对转角的检查)。
    /// 后续步骤同情况1
    /// </para>
    /// </remarks>
    /// <seealso cref="TransportationAnalystAPI.CheckData(NetworkDataset, List{int}, List{int}, List{int}, NetworkAnalystCheckType)"/>
    public class TransportationAnalystCheckResult
    {
        // 结点错误信息
        Dictionary<int, int> m_nodeErrorInfos;

        // 弧段错误信息
        Dictionary<int, int> m_arcErrorInfos;

        // 转角错误信息
        Dictionary<int, int> m_turnErrorInfos;

        /// <summary>
        /// Only code in this assembly can build a result. Each argument must be non-null, because
        /// the Dictionary copy constructor throws ArgumentNullException on null. Empty maps are
        /// accepted and give empty results.
        /// </summary>
        internal TransportationAnalystCheckResult(Dictionary<int, int> nodeErrorInfos, Dictionary<int, int> arcErrorInfos, Dictionary<int, int> turnErrorInfos)
        {
            // Copying means later changes to the caller's dictionary do not reach this result. For
            // example, adding node 12 to nodeErrorInfos after construction leaves NodeErrorInfos
            // unchanged.
            m_nodeErrorInfos = new Dictionary<int, int>(nodeErrorInfos);
            // The arc snapshot is taken the same way, with arc IDs as keys.
            m_arcErrorInfos = new Dictionary<int, int>(arcErrorInfos);
            // The turn snapshot is taken the same way; it is independent of the caller's turn
            // dictionary.
            m_turnErrorInfos = new Dictionary<int, int>(turnErrorInfos);
        }

        /// <summary>
        /// 检查结果的结点错误信息列表，这个列表的 key 是结点 ID，value 是对应的结点的错误信息。
        /// </summary>
        public Dictionary<int, int> NodeErrorInfos
        {
            get
            {
                // Returns the stored dictionary itself, not a copy, so entries a caller adds or
                // removes through this property stay in this result.
                return m_nodeErrorInfos;
            }
        }

        /// <summary>
        /// 检查结果的弧段错误信息列表，这个列表的key是弧段 ID，value 是对应的弧段的错误信息。
        /// </summary>
        public Dictionary<int, int> ArcErrorInfos
        {
            get
            {
                // As with nodes, the live arc map is returned, and edits made through it persist.
                return m_arcErrorInfos;
            }
        }

        /// <summary>
        /// 检查结果的转角错误信息列表，这个列表的 key 是有问题的结点 ID，value 是对应的结点的错误信息。
        /// </summary>
        public Dictionary<int, int> TurnErrorInfos
        {
            get
            {
                // The live turn map is returned, so every holder of it sees edits made by any
                // other holder.
                return m_turnErrorInfos;
            }
        }
    }
}
