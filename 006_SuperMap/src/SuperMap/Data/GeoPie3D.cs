/*
 * GeoPie3D wraps a native 3D pie geometry and keeps two managed fields, a start angle and a sweep
 * angle, derived from the native start and end angles. The internal constructor and FromXML both
 * read the native angles, pass end minus start through Toolkit.AdjustAngleWithinRange, and write
 * the native end angle back as start plus the adjusted sweep, so the cached fields and the native
 * object agree. The axis properties read and write the native object directly, while StartAngle
 * and SweepAngle return only the cached fields. Every member that touches the native pointer first
 * checks it for null and throws ObjectDisposedException.
 */
namespace SuperMap.Data
{
    using System;
    using System.Runtime.InteropServices;
    using UGC;
    /// <summary>
    /// <para>cw:扇形体对象</para>
    /// <para>En:Sector objects</para>
    /// <para>cw:扇形体以起始角和终止角两个角度值标识立体图上点坐标范围,其半长轴,半短轴和高度与球体类似。</para>
    /// <para>En:Sector by starting and ending angle degree  of two angle values on the logo point coordinates scope, its semi major axis,half minor axis and height are similar to the sphere.</para>
	/// </summary>
    public class GeoPie3D : Geometry3D
    {
        /// <summary>
        /// Cached copy of the native start angle, assigned in both constructors and in FromXML.
        /// </summary>
        private double m_startAngle;    //扇形的起始角
        /// <summary>
        /// Holds the native end angle minus the start angle after AdjustAngleWithinRange; the
        /// native end angle is rewritten as start plus this value.
        /// </summary>
        private double m_sweepAngle;    //扇形绘制的角度 

        /// <summary>
        /// <para>cw:创建一个三维扇形几体对象实例。</para>
        /// <para>En:Create an instance of three dimensional object  Form.</para>
        /// </summary>
        /// <param name="geoPie3D">
        /// <para>cw:扇形对象</para>
        /// <para>En:sector object</para>
        /// </param>
        public unsafe GeoPie3D(GeoPie3D geoPie3D)
        {
            // Set to true only as the last step of the try; if anything before it throws, the
            // finally block calls base.Dispose(true) on the half-built wrapper.
            bool isSucceed = false;
            try
            {
                // A null native pointer on the source means it has been disposed, so the copy is
                // refused before anything is cloned.
                UGNamespace.UGGeometry* tempPointer = geoPie3D.m_pGeometry;
                if (tempPointer == null)
                {
                    throw new System.ObjectDisposedException("geoPie3D",ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The copy gets its own cloned native object, and the angles are copied from the
                // source's cached fields instead of being re-read and re-adjusted.
                this.m_pGeometry = UGCBase.UGObj_Clone(tempPointer);
                this.m_startAngle = geoPie3D.m_startAngle;
                this.m_sweepAngle = geoPie3D.m_sweepAngle;
                isSucceed = true;
            }
            finally
            {
                if (!isSucceed)
                {
                    base.Dispose(true);
                }
            }
        }
        /// <summary>
        ///初始化新的实例 
        /// </summary>
        /// <param name="pGeoPie3D">
        /// <para>cw: 扇形对象</para>
        /// <para>En:Sector Object</para>
        /// </param>        
        /// <param name="cloneable">
        /// <para>cw:是否克隆本身对象</para>
        /// <para>En:Whether cloning itself object</para>
        /// </param>
        internal unsafe GeoPie3D(UGNamespace.UGGeoPie3D* pGeoPie3D,[MarshalAs(UnmanagedType.U1)] bool cloneable)
        {
            bool isSucceed = false;
            try
            {
                // When cloneable is true the wrapper gets its own native copy; when false it
                // stores the caller's pointer itself, so later changes act on that same object.
                if(cloneable)
                {
                    this.m_pGeometry = UGCBase.UGObj_Clone((UGNamespace.UGGeometry*)pGeoPie3D);
                }
                else
                {
                    this.m_pGeometry = (UGNamespace.UGGeometry*)pGeoPie3D;
                }
                // The angles are derived from whichever pointer was stored above, so both branches
                // are normalized the same way.
                this.m_startAngle = ((UGNamespace.UGGeoPie3D*)m_pGeometry)->GetStartAngle() ;
                // With a start of 30 and an end of 90, the difference 60 is what gets adjusted;
                // the adjusted value then replaces the native end angle, so the native end can
                // differ from what was passed in.
                double sweepAngle = Toolkit.AdjustAngleWithinRange(((UGNamespace.UGGeoPie3D*)m_pGeometry)->GetEndAngle() - m_startAngle);   //修正角度
                this.m_sweepAngle = sweepAngle;
                ((UGNamespace.UGGeoPie3D*)m_pGeometry)->SetEndAngle(m_startAngle + sweepAngle);
                // Reached only after all the native angle calls succeed; an exception from any of
                // them leaves this false and triggers disposal.
                isSucceed = true;
            }
            finally
            {
                if (!isSucceed)
                {
                    base.Dispose(true);
                }
            }
        }
         /// <summary>
        /// <para>cw:半长轴</para>
        /// <para>En:semimajor axis</para>
        /// </summary>
        public unsafe double SemimajorAxis
        {
            get
            {
                UGNamespace.UGGeometry* tempPointer = this.m_pGeometry;
                if (tempPointer == null)
                {
                    throw new System.ObjectDisposedException("GeoPie3D",ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return ((UGNamespace.UGGeoPie3D*)tempPointer)->GetSemimajorAxis();
            }
            set
            {
                UGNamespace.UGGeometry* tempPointer = this.m_pGeometry;
                if (tempPointer == null)
                {
                    throw new System.ObjectDisposedException("GeoPie3D",ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Zero or negative lengths are rejected before the native setter runs, e.g. 0
                // throws ArgumentException and leaves the axis unchanged.
                if (value <= 0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero),"value");
                }
                ((UGNamespace.UGGeoPie3D*)tempPointer)->SetSemimajorAxis(value);
                
            }
        }
		/// <summary>
        /// <para>cw:半短轴</para>
        /// <para>En:Half short axis</para>
        /// </summary>
        public unsafe double SemiminorAxis
        {
            get
            {
                UGNamespace.UGGeometry* tempPointer = this.m_pGeometry;
                if (tempPointer == null)
                {
                    throw new System.ObjectDisposedException("GeoPie3D",ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return ((UGNamespace.UGGeoPie3D*)tempPointer)->GetSemiminorAxis();
            }
            set
            {
                UGNamespace.UGGeometry* tempPointer = this.m_pGeometry;
                if (tempPointer == null)
                {
                    throw new System.ObjectDisposedException("GeoPie3D",ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Same rule as the semimajor axis: only values greater than zero reach the native
                // object.
                if (value <= 0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero),"value");
                }
                ((UGNamespace.UGGeoPie3D*)tempPointer)->SetSemiminorAxis(value);
                
            }
        }
        /// <summary>
        /// <para>En:get the initial angle of the start point of three-dimensional sector</para>
        /// <para>cw:获取三维扇形的起点的初始角度</para>
        /// </summary>
        public unsafe double StartAngle
        {
            get
            {
                // The disposal check is kept even though the value comes from a managed field, so
                // a disposed object behaves the same for every property.
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoPie3D",ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_startAngle ;
            }
        }
        /// <summary>
        /// <para>cw:扇区绘制的角度</para>
        /// <para>En:A sector draw the angle </para>
        /// </summary>
        public unsafe double SweepAngle
        {
            get
            {
                if (m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoPie3D",ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Returns the cached sweep, not a fresh native read, so it reflects the last
                // constructor or FromXML adjustment.
                return m_sweepAngle;
            }

        }
        /// <summary>
        /// <para>cw:克隆 GeoPie3D 对象</para>
        /// <para>En:Clone GeoPie3D object</para>
        /// </summary>
        public override unsafe Geometry Clone()
        {
            if (m_pGeometry == null)
            {
                throw new System.ObjectDisposedException("GeoPie3D",
                    ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            else
            {
                // Goes through the copy constructor, which clones the native object and copies
                // both cached angles.
                return new GeoPie3D(this);
            }
        }
        /// <summary>
        /// <para>cw: 根据 XML 语言描述设置对象的内容。</para>
        /// <para>en: Set the Content of the object by XML language description.</para>
        /// </summary>
        /// <param name="xml">XML 形式对象的描述</param>
        /// <returns>如果成功则返回 true，否则返回 false。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool FromXML(string xml)
        {
            // The result is kept but not checked; the angle re-sync below runs whether or not
            // parsing succeeded.
            bool bSucceed = base.FromXML(xml);
            // The XML may have replaced the native angles, so the cache is rebuilt with the same
            // normalization as the internal constructor.
            this.m_startAngle = ((UGNamespace.UGGeoPie3D*)m_pGeometry)->GetStartAngle();
            double sweepAngle = Toolkit.AdjustAngleWithinRange(((UGNamespace.UGGeoPie3D*)m_pGeometry)->GetEndAngle() - m_startAngle);
            this.m_sweepAngle = sweepAngle;
            ((UGNamespace.UGGeoPie3D*)m_pGeometry)->SetEndAngle(m_startAngle + sweepAngle);
            // Returns the base parse result even though the end angle may have been rewritten
            // above.
            return bSucceed;
        }
    }
}
