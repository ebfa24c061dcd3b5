/*
 * Wraps a native cylinder geometry and exposes its top radius, bottom radius and height as
 * properties that read and write the native object directly. One constructor copies another
 * GeoCylinder and the other either clones or adopts a raw pointer; Clone goes through the copy
 * constructor. Each accessor reads m_pGeometry into a local and throws ObjectDisposedException
 * when it is null. Each setter rejects values that are zero or negative.
 */
namespace SuperMap.Data
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// <para>GeoCylinder（dc）类表示一个三维圆柱体对象的几何数据。与几何对象的共性一样，GeoCylinder（dc）类对象同样有边界范围，即地物实体所占的范围，通过BouunaryBox（dc）属性取得，且圆柱体的转轴与X轴、Y轴、Z轴平行。
    ///
    /// </para>
    /// <para>GeoCylinder（dc）类同时具有一般圆柱体的属性特征，包括上底面半径、下底面半径及高，以及一系列的操作方法。
    ///
    /// </para>
    /// </summary>
    public class GeoCylinder : Geometry3D
    {
        /// <summary>
        /// <para>GeoCylinder（dc）类复制构造函数。通过GeoCylinder（dc）对象创建GeoCylinder（dc）对象的一份精确拷贝Clone（dc）。
        ///
        /// </para>
        /// </summary>
        /// <param name="geoCylinder"> 条件Geometry 几何对象。  </param>
        public unsafe GeoCylinder(GeoCylinder geoCylinder)
        {
            // The disposed check sits inside the try, so a disposed source leaves flag false. The
            // finally block then disposes the new wrapper before the ObjectDisposedException
            // reaches the caller.
            bool flag = false;
            try
            {
                UGC.UGGeometry* pGeometry = geoCylinder.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("geoCylinder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGC.UGGeometry* geoCylinder2 = pGeometry;
                // The new wrapper holds the pointer returned by the native Clone rather than the
                // source pointer.
                base.m_pGeometry = UGC.UGGeometry.Clone(geoCylinder2);
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// With cloneable true the wrapper holds a native clone; with false it adopts pGeoCylinder
        /// as is, so wrapper and caller refer to the same native object. The finally block disposes
        /// the wrapper if cloning throws.
        /// </summary>
        internal unsafe GeoCylinder(UGC.UGGeoCylinder* pGeoCylinder, [MarshalAs(UnmanagedType.U1)] bool cloneable)
        {
            bool flag = false;
            try
            {
                if (cloneable)
                {
                    base.m_pGeometry = UGC.UGGeometry.Clone((UGC.UGGeometry*)pGeoCylinder);
                }
                else
                {
                    base.m_pGeometry = (UGC.UGGeometry*) pGeoCylinder;
                }
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// <para>设置/获取三维圆柱体的上底部半径，单位同数据集单位。
        ///
        /// </para>
        /// </summary>
        public unsafe double TopRadius
        {
            get
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("GeoCylinder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoCylinder.GetTopRadius((UGC.UGGeoCylinder*)pGeometry);
            }
            set
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("GeoCylinder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Zero is rejected as well as negatives: 0.0 and -1.5 throw ArgumentException,
                // while 0.001 is stored.
                if (value <= 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }
                UGC.UGGeoCylinder.SetTopRadius((UGC.UGGeoCylinder*) pGeometry, value);
            }
        }

        /// <summary>
        /// <para>设置/获取三维圆柱体的下底部半径，单位同数据集单位。
        ///
        /// </para>
        /// </summary>
        public unsafe double BottomRadius
        {
            get
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("GeoCylinder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoCylinder.GetBottomRadius((UGC.UGGeoCylinder*)pGeometry);
            }
            set
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("GeoCylinder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The two radii are checked independently, so they may differ, for example a top
                // of 1.0 with a bottom of 3.0.
                if (value <= 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }
                UGC.UGGeoCylinder.SetBottomRadius((UGC.UGGeoCylinder*) pGeometry, value);
            }
        }

        /// <summary>
        /// <para>设置/获取三维圆柱体的高，单位同数据集单位。
        ///
        /// </para>
        /// </summary>
        public unsafe double Height
        {
            get
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("GeoCylinder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGGeoCylinder.GetHeight((UGC.UGGeoCylinder*)pGeometry);
            }
            set
            {
                UGC.UGGeometry* pGeometry = this.m_pGeometry;
                if (null == pGeometry)
                {
                    throw new ObjectDisposedException("GeoCylinder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Height must also be positive; there is no upper bound and no check against the
                // radii.
                if (value <= 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }
                UGC.UGGeoCylinder.SetHeight((UGC.UGGeoCylinder*) pGeometry, value);
            }
        }

        /// <summary>
        /// Overrides Clone's method，Copy three-dimensional geometric objects，to generate an exact copy of the
        /// geometric objects itself。
        /// </summary>
        public unsafe override Geometry Clone()
        {
            // Checks this instance before calling the copy constructor, which repeats the same
            // check on its argument.
            if (null == this.m_pGeometry)
            {
                throw new ObjectDisposedException("GeoCylinder", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return new GeoCylinder(this);
        }
    }
}
