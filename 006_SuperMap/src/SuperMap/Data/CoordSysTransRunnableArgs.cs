/*
 * Holds the inputs passed to CoordSysTransRunnable.Run: 2D and 3D point arrays, source and target
 * coordinate systems, the transformation method and parameter, and the action value. The
 * constructor takes all seven values and public getters expose them read-only. Four internal
 * setters can later replace the coordinate systems, method and parameter on an existing instance,
 * while the point arrays and action stay fixed after construction.
 */
namespace SuperMap.Data
{
    /// <summary>
    /// <para>CoordSysTransRunnable.Run 的参数</para>
    /// </summary>
    public class CoordSysTransRunnableArgs //插件可以调用这个类型，用于传递参数。
    {
        /// <summary>
        /// Neither array is checked by the constructor, so either may be stored as null.
        /// </summary>
        private Point2D[] m_point2ds;
        private Point3D[] m_point3ds;
        private PrjCoordSys m_sourcePrjCoordSys;
        private PrjCoordSys m_targetPrjCoordSys;
        private CoordSysTransRunnableAction m_action;
        private CoordSysTransMethod m_method;
        private CoordSysTransParameter m_parameter;

        /// <summary>
        /// <para>构造参数类型</para>
        /// </summary>
        /// <param name="point2ds">点对象数组</param>
        /// <param name="point3ds">点对象数组</param>
        /// <param name="sourcePrj">源坐标系统</param>
        /// <param name="targetPrj">目标坐标系统</param>
        /// <param name="parameter">坐标转换参数</param>
        /// <param name="method">转换的方法</param>
        public CoordSysTransRunnableArgs(Point2D[] point2ds, Point3D[] point3ds, PrjCoordSys sourcePrj, PrjCoordSys targetPrj, CoordSysTransParameter parameter, CoordSysTransMethod method, CoordSysTransRunnableAction action)
        {
            // Every argument is stored by reference without validation; the arrays are not copied,
            // so later changes by the caller show through the getters.
            this.m_point2ds = point2ds;
            this.m_point3ds = point3ds;
            this.m_sourcePrjCoordSys = sourcePrj;
            this.m_targetPrjCoordSys = targetPrj;
            this.m_parameter = parameter;
            this.m_method = method;
            this.m_action = action;

        }

        /// <summary>
        /// <para>传递的点对象数组.</para>
        /// </summary>
        public Point2D[] Point2ds
        {
            // Returns the stored array itself, so element changes made through it are seen by
            // every holder of this instance.
            get
            {
                return this.m_point2ds;
            }
        }

        /// <summary>
        /// <para>传递的点对象数组.</para>
        /// </summary>
        public Point3D[] Point3ds
        {
            get
            {
                return this.m_point3ds;
            }
        }

        /// <summary>
        /// <para>源对象的坐标类型。</para>
        /// </summary>
        public PrjCoordSys SourcePrjCoordSys
        {
            get
            {
                return this.m_sourcePrjCoordSys;
            }
        }

        /// <summary>
        /// <para>转换后的坐标类型.</para>
        /// </summary>
        public PrjCoordSys TargetPrjCoordSys
        {
            get
            {
                return this.m_targetPrjCoordSys;
            }
        }

        /// <summary>
        /// <para>指定是正投影还是反投影。</para>
        /// </summary>
        public CoordSysTransRunnableAction Action
        {
            // Set only by the constructor; there is no internal setter for it.
            get
            {
                return this.m_action;
            }
        }

        /// <summary>
        /// <para>坐标转换方法。</para>
        /// </summary>
        public CoordSysTransMethod TransMethod
        {
            get
            {
                return this.m_method;
            }
        }

        /// <summary>
        /// <para> 坐标转换参数。</para>
        /// </summary>
        public CoordSysTransParameter TransParameter
        {
            get { return this.m_parameter; }
        }


        //下面这些方法是供系统内部调用的。
        internal void SetSourcePrjCoordSys(PrjCoordSys val)
        {
            // Replaces the source system with no check; like the other three setters, it is
            // internal and not visible outside the assembly.
            m_sourcePrjCoordSys = val;
        }

        internal void SetTargetPrjCoordSys(PrjCoordSys val)
        {
            m_targetPrjCoordSys = val;
        }

        internal void SetMethod(CoordSysTransMethod val)
        {
            m_method = val;
        }

        internal void SetParameter(CoordSysTransParameter val)
        {
            m_parameter = val;
        }

    }

}
