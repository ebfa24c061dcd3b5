/*
 * Holds six vector dataset tolerances in one of two modes chosen at construction. A detached
 * instance, built by the public constructors, keeps the values in its own fields. An attached
 * instance, built by the internal constructor with a DatasetVector, stores nothing itself and
 * forwards every get, set, emptiness test and reset to that dataset. In attached mode each member
 * first checks the dataset's ugcHandle and throws ObjectDisposedException when it is null. Every
 * setter rejects negative values with ArgumentException before either mode is consulted, so a
 * negative value never reaches the fields or the dataset.
 */
using System;
using System.Text;
using UGC;

namespace SuperMap.Data
{
    /// <summary>
    /// <para>Desc:容限值。用于矢量数据集的各种容限值。</para>
    /// <para>Title:Tolerance</para>
    /// <para>Remarks:容限值===================矢量分析跟踪线===================
    /// （1）型节点吸附容限（NodeSnapTolerance）
    /// 容限值可以理解为一种广义上的限制，节点吸附容限即是限制节点数量不超过指定的容限值。
    /// 当线对象的节点之间的距离小于等于指定的节点吸附容限值时，则会将距离小的这些节点在
    /// 节点最密集的地方取一个平均点作为首末节点替换原来距离较近的节点。
    /// （2）节点容限（DangleTolerance）
    /// 节点容限是指悬挂线端点相连的节点之间的距离小于等于指定的节点容限值时，线对象的相应端点自动
    /// 延长与另一端点相连。
    /// （3）延伸容限（Extend Tolerance）
    /// 当指定线的延伸方向之后，可以指定该方法的延伸容限。当能找到一条线段，满足其相应的延长线与
    /// 延伸线之间的距离小于等于线的延伸容限值的另一条线段时，该线对象才沿着指定的方向延伸到该条
    /// 线段的延长线上的点，即延伸到延长线与另一线段距离最小的点，如下图所示：
    /// 线1向右延伸，当且仅当d小于等于所设的延伸容限值时，线1才延伸到点a，否则保持不动。
    /// （4）线点距容限（LineDisTolerance）
    /// 线点距容限是指当指定的离散点到某条线的距离小于等于指定的线点距容限值时，
    /// 才从该点向线作垂线，否则提示无法挂接。
    /// （5）角度容限（Angle Tolerance） 
    /// 角度容限是指两条线段以相应的节点相连时，可以指定角度容限值。当两线段之间的角度小于等于所设定
    /// 的角度容限值时，才能相连。
    /// 当线1、线2顶点相连时，只有α小于等于所设定的角度容限值时，线1、线2在顶点处才能相连，否则不进行
    /// 挂接操作。 
    /// =================================================================
    /// </para>
    /// </summary>
    public class Tolerance
    {
        /// <summary>
        /// 用指定的值初始化所有的容限值
        /// </summary>
        /// <param name="dangle">角度容限。</param>
        /// <param name="fuzzy">容差。</param>
        /// <param name="grain">网格容限。</param>
        /// <param name="nodeSnap">节点捕捉容限。</param>
        /// <param name="smallPolygon">简单多边形容限。</param>
        /// <param name="extend">延伸容限。</param>
        private void Initialize(double dangle, double fuzzy, double grain, 
            double nodeSnap, double smallPolygon, double extend)
        {
            // Clearing m_datasetVector puts the instance in detached mode, so afterwards all
            // properties read and write the fields set below.
            m_datasetVector = null;
            m_dangle = dangle;
            m_fuzzy = fuzzy;
            m_grain = grain;
            m_nodeSnap = nodeSnap;
            m_smallPolygon = smallPolygon;
            m_extend = extend;
        }

        #region fields

        private double m_dangle; //角度容限。
        private double m_fuzzy; //容差。
        private double m_grain; //网格容限。
        private double m_nodeSnap; //节点捕捉容限。
        private double m_smallPolygon; //简单多边形容限。
        private double m_extend; //延伸容限。
        /// <summary>
        /// This is the mode switch for every member. When it is non-null the values live in the
        /// dataset and the six fields above are not read; when it is null the fields are the
        /// values.
        /// </summary>
        private DatasetVector m_datasetVector; //与容限值对象所属的矢量数据集对象。与ugc层的ug对象相应。

        #endregion fields

        #region methods

        /// <summary>
        /// Tolerance类的构造函数。
        /// </summary>
        /// <param name="tolerance">已知的tolerance对象。</param>
        public Tolerance(Tolerance tolerance)
        {
            // Reads through the source's properties, so copying an attached tolerance takes a
            // snapshot of the dataset's current values into a new detached one. A null argument
            // fails with NullReferenceException on the first property read.
            Initialize(tolerance.Dangle, tolerance.Fuzzy,
                tolerance.Grain, tolerance.NodeSnap, tolerance.SmallPolygon,
                tolerance.Extend);
        }

        /// <summary>
        /// 默认的Tolerance构造函数。
        /// </summary>
        public Tolerance()
        {
            // All six values start at 0, so a new detached tolerance reports IsEmpty as true.
            Initialize(0, 0, 0, 0, 0, 0);
        }

        /// <summary>
        /// Tolerance构造函数。
        /// </summary>
        /// <param name="datasetVector">与容限值对象所属的矢量数据集对象。</param>
        internal Tolerance(DatasetVector datasetVector)
        {
            // Initialize is not called here. The fields keep their default of 0 and are ignored
            // while the dataset is set.
            m_datasetVector = datasetVector;
        }
        #endregion methods

        #region Property

        /// <summary>
        /// 角度容限。
        /// </summary>
        /// <remarks>角度容限表示两根线以一端的节点相连时的角度阈值。当两根线相连时，若它们之间的角度小于或等于设定的角度容限，则可以相连。</remarks>
        public unsafe double Dangle
        {
            // Attached mode fetches the dataset's current value on every read rather than caching
            // it; detached mode returns the field.
            get
            {
                if (m_datasetVector != null)
                {
                    if (m_datasetVector.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("Tolerance", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    return m_datasetVector.GetDangle();
                }
                else
                {
                    return m_dangle;
                }
            }
            set
            {
                // The check runs before the mode branch, so -1 throws in both modes while 0 is
                // accepted.
                if (value < 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessZero), "value");
                }
                if (m_datasetVector != null)
                {
                    if (m_datasetVector.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("Tolerance", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    // Writes straight to the dataset, so any other Tolerance attached to the same
                    // DatasetVector reads the new value.
                    m_datasetVector.SetDangle(value);
                }
                else
                {
                    m_dangle = value;
                }
            }
        }

        /// <summary>
        /// 容差。
        /// </summary>
        /// <remarks>
        /// <para>容差是一个迁移值，在误差范围内，将一个对象或对象的几何对象移动到指定的位置。容差的移动是特别情况下的移动操作，如将点附近的点移动到该点。</para>
        /// <para>该属性已被弃用。容差不再具有原来的意义，为了兼容性考虑将暂时拥有该属性的set和get访问器，但再也不会具有原来的功能。</para>
        /// </remarks>
        [Obsolete]
        public unsafe double Fuzzy
        {
            // Marked obsolete, yet still read and written in both modes exactly like the other
            // tolerances, and still counted by IsEmpty.
            get
            {
                if (m_datasetVector != null)
                {
                    if (m_datasetVector.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("Tolerance", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    return m_datasetVector.GetFuzzy();
                }
                else
                {
                    return m_fuzzy;
                }
            }
            set
            {
                // The same non-negative rule applies to this obsolete value.
                if (value < 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessZero), "value");
                }
                if (m_datasetVector != null)
                {
                    if (m_datasetVector.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("Tolerance", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    m_datasetVector.SetFuzzy(value);
                }
                else
                {
                    m_fuzzy = value;
                }
            }
        }

        /// <summary>
        /// 网格容限。
        /// </summary>
        /// <remarks>网格容限只对CAD数据或导入的CAD文件中V50数据集的对象有效。如果网格容限小于液晶屏的CCD的精度，那么会检查出大量的错误对象。如果获得大量的错误对象，可以进行局部的拓扑检查。此时，检查的错误对象可能比较大，就需要将网格容限进行适当的调整。</remarks>
        public unsafe double Grain
        {
            // Same two-mode pattern as Dangle, backed by GetGrain in attached mode or by m_grain
            // in detached mode.
            get
            {
                if (m_datasetVector != null)
                {
                    if (m_datasetVector.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("Tolerance", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    return m_datasetVector.GetGrain();
                }
                else
                {
                    return m_grain;
                }
            }
            set
            {
                // A value of 0 is allowed; negative values throw before the dataset or field is
                // touched.
                if (value < 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessZero), "value");
                }
                if (m_datasetVector != null)
                {
                    if (m_datasetVector.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("Tolerance", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    m_datasetVector.SetGrain(value);
                }
                else
                {
                    m_grain = value;
                }
            }
        }

        /// <summary>
        /// 节点捕捉容限。
        /// </summary>
        /// <remarks>
        /// <para>简单来说，它是一种特殊情况下的迁移，一种将一个范围内的节点移动到某一节点上的迁移操作。</para>
        /// <para>节点捕捉容限表示两个节点的距离阈值。当两节点的距离小于这个设定值时，这两个节点可以认为是同一个节点。</para>
        /// </remarks>
        public unsafe double NodeSnap
        {
            // Same two-mode pattern, backed by GetNodeSnap in attached mode or by m_nodeSnap in
            // detached mode.
            get
            {
                if (m_datasetVector != null)
                {
                    if (m_datasetVector.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("Tolerance", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    return m_datasetVector.GetNodeSnap();
                }
                else
                {
                    return m_nodeSnap;
                }
            }
            set
            {
                // The same non-negative check applies, so NodeSnap = -0.5 throws ArgumentException
                // naming "value".
                if (value < 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessZero), "value");
                }
                if (m_datasetVector != null)
                {
                    if (m_datasetVector.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("Tolerance", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    m_datasetVector.SetNodeSnap(value);
                }
                else
                {
                    m_nodeSnap = value;
                }
            }
        }

        /// <summary>
        /// 简单多边形容限。
        /// <remarks>简单多边型是指不被自己任何部分或其他简易的多边形切割的多边形。当多边形的个数小于设定的简易多边形阈值而计算是否为简易多边形时，将忽略该阈值情况下简易多边形的判断而，即不判断该多边形是不是简单多边形。</remarks>
        /// </summary>
        public unsafe double SmallPolygon
{
            // Same two-mode pattern, backed by GetSmallPolygon in attached mode or by
            // m_smallPolygon in detached mode.
            get
            {
                if (m_datasetVector != null)
                {
                    if (m_datasetVector.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("Tolerance", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    return m_datasetVector.GetSmallPolygon();
                }
                else
                {
                    return m_smallPolygon;
                }
            }
            set
            {
                // Negative values are rejected here as in every setter, before the mode branch.
                if (value < 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessZero), "value");
                }
                if (m_datasetVector != null)
                {
                    if (m_datasetVector.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("Tolerance", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    m_datasetVector.SetSmallPolygon(value);
                }
                else
                {
                    m_smallPolygon = value;
                }
            }

        }

        /// <summary>
        /// 该 tolerance 是否为空。
        /// </summary>
        /// <remarks>
        /// 当且仅当容限对象的犹豫容限，网格容限，角度容限，，节点捕捉容限，简单多边形容限和延伸容限均为0值的时候才为空。
        /// </remarks>
        public unsafe bool IsEmpty
        {
            // Attached mode asks the dataset through ToleranceIsEmpty; detached mode checks the
            // fields below.
            get
            {
                if (m_datasetVector != null)
                {
                    if (m_datasetVector.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("Tolerance", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    return m_datasetVector.ToleranceIsEmpty();
                }
                else
                {
                    // Exact equality with 0 is used, so Grain = 0.001 alone makes the result
                    // false. All six fields take part, including the obsolete Fuzzy value.
                    if (m_dangle == 0 && m_fuzzy == 0 && m_grain == 0 && m_nodeSnap == 0 &&
                        m_smallPolygon == 0 && m_extend == 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// 延伸容限。
        /// </summary>
        /// <remarks>延伸容限表示线的延伸能力，当能找到一条线段，满足其相应的延长线与延伸线之间的距离小于或等于线的延伸容限值的另一条线段时，该线对象才沿着指定的方向延伸到该条线段的延长线上的点，即延伸到延长线与另一线段距离最小的点。这只对悬挂点有效。 </remarks>
        public unsafe double Extend
        {
            // Same two-mode pattern, backed by GetExtend in attached mode or by m_extend in
            // detached mode.
            get
            {
                if (m_datasetVector != null)
                {
                    if (m_datasetVector.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("Tolerance", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    return m_datasetVector.GetExtend();
                }
                else
                {
                    return m_extend;
                }
            }
            set
            {
                // As in the other setters, the range check comes first, so a disposed dataset and
                // a negative value together report the ArgumentException.
                if (value < 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessZero), "value");
                }
                if (m_datasetVector != null)
                {
                    if (m_datasetVector.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("Tolerance", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    m_datasetVector.SetExtend(value);
                }
                else
                {
                    m_extend = value;
                }
            }
        }

        #endregion Property

        #region Method

        /// <summary>
        /// <para>将所有的容限值等置为0。</para>
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">操作的对象已被释放。</exception>
        public unsafe void SetEmpty()
        {
            // Detached mode zeroes the six fields, after which IsEmpty returns true. Attached mode
            // hands the reset to the dataset.
            if (m_datasetVector != null)
            {
                if (m_datasetVector.ugcHandle == null)
                {
                    throw new ObjectDisposedException("Tolerance", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                m_datasetVector.SetToleranceEmpty();
            }
            else
            {
                m_dangle = 0;
                m_fuzzy = 0;
                m_grain = 0;
                m_nodeSnap = 0;
                m_smallPolygon = 0;
                m_extend = 0;
            }
        }

        /// <summary>
        /// <para>将所有的容限值设为默认值。</para>
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">操作的对象已被释放。</exception>
        public unsafe void SetDefault()
        {
            // Attached mode applies whatever defaults the dataset's SetToleranceToDefault sets.
            // Detached mode zeroes all six fields, leaving the same state as SetEmpty.
            if (m_datasetVector != null)
            {
                if (m_datasetVector.ugcHandle == null)
                {
                    throw new ObjectDisposedException("Tolerance", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                m_datasetVector.SetToleranceToDefault();
            }
            else
            {
                m_dangle = 0;
                m_fuzzy = 0;
                m_grain = 0;
                m_nodeSnap = 0;
                m_smallPolygon = 0;
                m_extend = 0;
            }
        }

        #endregion Method

    }
}
