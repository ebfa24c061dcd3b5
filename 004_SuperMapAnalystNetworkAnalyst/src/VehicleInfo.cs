/*
 * Describes one vehicle for routing analysis as plain managed values: an ID, a fixed cost, an
 * optional start or return point with its ID, start and end times, and one or more load
 * capacities. Setting either time marks the times as set, which IsSetTime reports to code in this
 * assembly. The setters always replace the capacity array rather than edit it, while the copy
 * constructor shares that array with the source.
 */
using System;
using System.Text;

namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// 车辆信息类。
    /// </summary>
    /// <remarks>
    /// 车辆信息类。
    /// VehicleInfo 类用于表示 VRP 问题中车辆的属性信息，包括车辆类别表示的权值信息，分析是否返回车辆路径的信息。
    /// VRP（车辆路征问题）是  TSP（旅行商问题）在生活中的实际应用。在旅行商问题中设置车辆的类别即表现为车辆信息中车辆类别的权值信息。
    /// </remarks>
    /// <seealso cref="SuperMap.Analyst.NetworkAnalyst.VRPAnalystResult"/>
    /// <seealso cref="SuperMap.Analyst.NetworkAnalyst.VRPAnalyst"/>
    public class VehicleInfo
    {
        //受此对象约束的车辆的 ID
        int m_ID;

        //车辆的固定花费
        double m_dCost;

        //是否设置了出发（或返回）地
        bool m_bSetSE;

        //出发点的点
        System.ValueType m_pntSE;

        //出发点的 ID
        int m_nSEID;

        //出发空行时间
        DateTime m_startTime;

        //返回终点时间
        DateTime m_endTime;

        //时间是否有效设置
        bool m_bSetTime;

        //该车辆的载重量
        double[] m_arrLoadWeight;

        private System.ValueType SEPoint
        {
            get
            {
                return m_pntSE;
            }
            set
            {
                m_pntSE = value;
            }
        }

        private int SEID
        {
            get
            {
                return m_nSEID;
            }
            set
            {
                m_nSEID = value;
            }
        }

        private bool SE
        {
            // This setter is write-only; it records whether a start or return point has been
            // given.
            set
            {
                m_bSetSE = value;
            }
        }

        internal bool IsSetTime()
        {
            // Returns true once StartTime or EndTime has been assigned, even if the assigned value
            // equals the default DateTime.
            return m_bSetTime;
        }

        internal int VehicleID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        /// <summary>
        /// 默认构造函数：车辆没有载重量，也没有设置出发（或返回）地和时间。
        /// </summary>
        public VehicleInfo()
        {
            // A new vehicle has both IDs at -1 and an empty load array rather than null. Because
            // every path shown stores a real array, LoadWeights never returns null.
            m_ID = -1;
            m_nSEID = -1;
            m_arrLoadWeight = new double[0];
        }

        /// <summary>
        /// 拷贝构造函数。
        /// </summary>
        /// <param name="info"> VehicleInfo 对象。 </param>
        public VehicleInfo(VehicleInfo info)
        {
            m_dCost = info.m_dCost;
            m_ID = info.m_ID;
            m_bSetSE = info.m_bSetSE;
            m_nSEID = info.m_nSEID;
            m_pntSE = info.m_pntSE;
            m_startTime = info.m_startTime;
            m_endTime = info.m_endTime;
            m_bSetTime = info.m_bSetTime;
            // The array is shared, not copied. The setters replace the array instead of writing
            // into it, so later assignments on either object stay separate. Editing elements of
            // the array returned by LoadWeights, however, changes both objects.
            m_arrLoadWeight = info.m_arrLoadWeight;
        }

        /// <summary>
        /// 获取或设置该车辆信息对象所对应的车辆的载重量。
        /// </summary>
        [Obsolete]
        public double LoadWeight
        {
            get
            {
                // Reads the first capacity. On a default object the array is empty, so this throws
                // IndexOutOfRangeException.
                return m_arrLoadWeight[0];
            }
            set
            {
                // Replaces all capacities with one. For example, LoadWeights {2, 3} followed by
                // LoadWeight = 5 leaves {5}.
                m_arrLoadWeight = new double[1];
                m_arrLoadWeight[0] = value;
            }
        }

        /// <summary>
        /// 获取或设置该车辆信息对象所对应的车辆的载重量。
        /// </summary>
        public double[] LoadWeights
        {
            get
            {
                return m_arrLoadWeight;
            }
            set
            {
                // The values are copied into a new array, so later changes to the caller's array
                // do not reach this object. A null value throws NullReferenceException at
                // value.Length.
                m_arrLoadWeight = new double[value.Length];
                for (int i = 0; i < value.Length; i++)
                {
                    m_arrLoadWeight[i] = value[i];
                }
            }
        }

        /// <summary>
        /// 车辆的固定花费（值为正数）。 (元，或等价于元的权值单位)
        /// </summary>
        /// <exception cref="System.InvalidOperationException"> 错误的操作异常。 </exception>
        public double Cost
        {
            get
            {
                return m_dCost;
            }
            set
            {
                // Zero is accepted and only negatives throw. For example, -0.5 raises
                // InvalidOperationException and leaves the previous cost in place.
                if (value < 0)
                {
                    throw new InvalidOperationException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.CostShouldGreaterThanZero));
                }
                m_dCost = value;
            }
        }

        /// <summary>
        /// 车辆出发时间，必须设置起始点之后才能设置。
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                return m_startTime;
            }
            set
            {
                m_startTime = value;
                // Setting either time sets the flag, and nothing shown clears it again. The copy
                // constructor carries the flag over.
                m_bSetTime = true;
            }
        }

        /// <summary>
        /// 车辆到达终点时间，必须设置起始点之后才能设置。
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                return m_endTime;
            }
            set
            {
                m_endTime = value;
                m_bSetTime = true;
            }
        }
    }
}
