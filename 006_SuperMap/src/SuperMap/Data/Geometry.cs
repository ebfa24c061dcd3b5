/*
 * Abstract base for managed geometry wrappers over a native geometry pointer. The factory methods
 * wrap a native pointer via CreateInstance and then set whether the result may be disposed.
 * CreateUGCManagedInstance marks the result non-disposable, and CreateObjectsManagedInstacne marks
 * it disposable. Dispose(true) checks that flag and throws InvalidOperationException for
 * non-disposable wrappers before releasing native memory, while Dispose(false) releases without
 * the check. ClearHandle detaches a wrapper by zeroing its pointer, after which ID, IsEmpty and
 * SetEmpty throw ObjectDisposedException.
 */
namespace SuperMap.Data
{
    using System;
    using System.Text;
    using System.Data.Common;
    using System.Data;
    using System.Drawing.Design;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using pCl = SuperMap.Data.Unmanage.ClassFactory;
    using pInvoke = SuperMap.Data.Unmanage.NotExistDLLTest.NotExist;
    using uGC = SuperMap.Data.Unmanage;

    /// <summary>
    /// 地理子对象基类。  
    /// </summary>
    /// <remarks>
    ///  Geometry 类型是一个抽象类型，其所有子对象，如 SuperMap.Data.Point2D, SuperMap.Data.GeoLine, SuperMap.Data.GeoRegion
    ///  等都继承于 SuperMap.Data.Geometry。
    ///  <br></br>
    ///  Geometry 用来描述现实中具体的地理对象。这个对象就代表了现实中具体的对象。例如，GeoLine 对象
    ///  可以用来表示现实中的道路；GeoLine3D 对象只能用来表示现实中的三维路孔。GeoLine3D 派生于 GeoLine,
    ///  除了具有 GeoLine 的属性之外，GeoLine3D 还具有自己特有的属性，所有地理对象都继承于 Geometry 类型，
    ///  其派生结构如下所示：
    ///  <br></br>
    ///  <div style="text-align:center">
    ///    <img src="../Image/Class_Geometry.jpg"/>
    ///  </div>
    /// </remarks>
    public abstract partial class Geometry : System.IDisposable
    {

        abstract public Geometry Clone();

        #region 内部方法、属性及事件
        /// <summary>
        ///  获取该对象对应的非托管对象句柄
        /// </summary>
        internal unsafe UGC.UGGeometry* m_pGeometry = (UGC.UGGeometry*)0;
        internal unsafe UGC.UGGeometry* ugcHandle
        {
            get
            {
                return m_pGeometry;

            }
        }
        /// <summary>
        /// Defaults to true; false makes Dispose() throw instead of releasing native memory.
        /// </summary>
        private protected bool m_isDisposable = true;
        /// <summary>
        /// Style wrapper that ClearHandle detaches together with the geometry.
        /// </summary>
        private protected GeoStyle m_geoStyle;

        /// <summary>
        /// Zeroes the native pointer so every checked accessor reports the geometry as disposed,
        /// then detaches and drops the style wrapper. It is virtual, so an override can clear
        /// further child wrappers.
        /// </summary>
        internal virtual unsafe void ClearHandle()
        {
            m_pGeometry = (UGC.UGGeometry*)0;
            if (m_geoStyle != null)
            {
                m_geoStyle.ClearHandle();
                m_geoStyle = null;
            }
        }

        /// <summary>
        /// Casts the untyped pointer for CreateInstance and passes the cloneable flag through
        /// unchanged.
        /// </summary>
        internal static unsafe Geometry CreateInstance2(void* pUGGeometry, [MarshalAs(UnmanagedType.U1)] bool cloneable)
        {
            return CreateInstance((UGC.UGGeometry*)pUGGeometry, cloneable);
        }

        internal static unsafe Geometry CreateUGCManagedInstance(UGC.UGGeometry* pUGGeometry)
        {
            // A null result from CreateInstance is returned as is. Otherwise the wrapper is marked
            // non-disposable, so calling Dispose on it throws InvalidOperationException.
            Geometry geometry = Geometry.CreateInstance(pUGGeometry, false);
            if (null != geometry)
            {
                geometry.m_isDisposable = false;
            }
            return geometry;

        }

        internal static unsafe Geometry CreateObjectsManagedInstacne(UGC.UGGeometry* pUGGeometry)
        {
            // Same as CreateUGCManagedInstance except that the wrapper stays disposable, so
            // Dispose goes on to ReleaseUnmanaged.
            Geometry geometry = Geometry.CreateInstance(pUGGeometry, false);
            if (null != geometry)
            {
                geometry.m_isDisposable = true;
            }
            return geometry;

        }
        /// <summary>
        /// ProcessRotation
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        internal static double ProcessRotation(double value)
        {
            // Rounds to one decimal place. It scales by ten, adds or subtracts 0.5 depending on
            // the sign of the truncated scaled value, truncates toward zero and scales back.
            // Example: 12.36 gives m = 123.6; the truncated 123 is positive, so m = 124.1 and the
            // result is 12.4. For -12.36, m = -123.6, truncated -123, m = -124.1, giving -12.4.
            // 12.34 goes through 123.9 to 12.3.
            double m = value * 10.0;
            if ((int)m > 0)
                m += 0.5;
            else
                m -= 0.5;
            return (int)m / 10.0;
        }
        #endregion

        /// <summary>
        /// Lets code in the assembly change disposability after construction, overriding the value
        /// set by the factory methods.
        /// </summary>
        internal void SetIsDisposable([MarshalAs(UnmanagedType.U1)] bool isDisposable)
        {
            m_isDisposable = isDisposable;
        }

        /// <summary>
        /// Geometries built directly through a constructor are disposable.
        /// </summary>
        protected Geometry()
        {
            m_isDisposable = true;
        }

        /// <summary>
        /// 获取地理子对象对应的非托管对象句柄。
        /// </summary>
        /// <remarks>
        /// <para>使用该属性请保证对象在操作的整个过程中不被释放。</para>
        /// </remarks>
        protected internal unsafe void* Handle
        {
            get
            {
                return m_pGeometry;
            }
            // The setter replaces the pointer without releasing the native object it pointed to
            // before.
            set
            {
                m_pGeometry = (UGC.UGGeometry*)value;
            }
        }



        /// <summary>
        /// Throws before anything is released when the wrapper is not disposable, so the native
        /// object stays intact.
        /// </summary>
        private void DisposeManaged()
        {
            if (!m_isDisposable)
            {
                throw (new System.InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose)));
            }
            ReleaseUnmanaged();
        }

        /// <summary>
        /// 获取地理子对象 ID。
        /// </summary>
        /// <remarks>
        /// <para>ID 为 -1 表示该地理子对象没有检索到 ID 号，该对象可能是一个新创建的地理对象，没有保存到数据集中，或者保存到不可编辑数据集中。</para>
        /// </remarks>
        /// <exception cref="System.ObjectDisposedException">所属 Geometry 对象已经释放。</exception> 
        public unsafe int ID
        {
            get
            {
                UGC.UGGeometry* pUGGeometry = m_pGeometry;
                if (pUGGeometry == null)
                {
                    throw (new System.ObjectDisposedException("Geometry", ResourceStrings.GetString(ResourceStrings.HasDisposed)));
                }
                else
                {
                    return SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.Geometry_GetID(pUGGeometry);
                }
            }
            set
            {
                UGC.UGGeometry* pUGGeometry = m_pGeometry;
                if (pUGGeometry == null)
                {
                    throw (new System.ObjectDisposedException("Geometry", ResourceStrings.GetString(ResourceStrings.HasDisposed)));
                }
                else
                {
                    SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.Geometry_SetID(pUGGeometry, value);
                    return;
                }
            }
        }

        /// <summary>
        /// 判定该地理子对象是否为空。
        /// </summary>
        /// <remarks>
        /// <para>地理子对象是否为空集表示的是该对象是否包含有效的地理坐标信息，当一个地理子对象通过 SetEmpty() 设置为空集之后，该属性返回 true，否则，该属性执行为 false。</para>
        /// </remarks>
        /// <exception cref="System.ObjectDisposedException">所属 Geometry 对象已经释放。</exception> 
        public virtual unsafe bool IsEmpty
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The base class only checks for disposal and then reports false; overrides supply
                // their own emptiness test.
                if (m_pGeometry == null)
                {
                    throw (new System.ObjectDisposedException("Geometry", ResourceStrings.GetString(ResourceStrings.HasDisposed)));
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 设置地理子对象为空集。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">所属 Geometry 对象已经释放。</exception> 
        public virtual unsafe void SetEmpty()
        {
            // The base version only checks for disposal and changes nothing.
            UGC.UGGeometry* pUGGeometry = m_pGeometry;
            if (pUGGeometry == null)
            {
                throw (new System.ObjectDisposedException("Geometry", ResourceStrings.GetString(ResourceStrings.HasDisposed)));
            }
            else
            {
                return;
            }
        }


       
        /// <summary>
        /// 创建自定义几何对象事件
        /// </summary>
        public static event CustomGeometryCreatedEventHandler CustomGeometryCreated;



        #region IDisposable 成员
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing true, the disposability check runs first; with false,
            // ReleaseUnmanaged is called directly without it.
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                ReleaseUnmanaged();
            }
        }

        /// <summary>
        /// 释放在构造 Geometry 对象之前通过直接调用构造函数创建的 Geometry 子对象的资源。
        /// </summary>
        public void Dispose()
        {
            // If Dispose(true) throws for a non-disposable wrapper, SuppressFinalize is never
            // reached.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
