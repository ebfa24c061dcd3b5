/*
 * Wraps a native spheroid object, exposing its semi-major axis, flattening and type, and keeps a
 * flag that records whether this wrapper may release it. CreateUGCManagedInstance sets that flag
 * to false, so an explicit Dispose throws InvalidOperationException, while the finalizer path runs
 * CodeEliminationForMethod1 directly. Every accessor calls CheckIsNotDisposed first. The Axis and
 * Flatten setters also require the user-defined type and throw otherwise, so Type has to be set
 * before them.
 */
namespace SuperMap.Data
{
    using System;
    using System.Text;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// <para>GeoSpheroid（dc）类是椭球体的父类，它为椭球体提供基本存储和几何空间操作，派生类包括Spheroid（dc）类和DefineSpheroid（dc）类。
    ///
    /// </para>
    /// <para>GeoSpheroid (dc) class is the parent class of ellipsoid, which provides basic geometric space for ellipsoid and its derived classes are Spheroid (dc) and DefineSpheroid (dc).
    ///
    /// </para>
    /// </summary>
    public partial class GeoSpheroid : IDisposable
    {
        private unsafe UGC.UGSpheroid* m_pUGSpheroid;
        /// <summary>
        /// Read only by CodeEliminationForMethod; false makes Dispose(true) throw.
        /// </summary>
        private bool m_isDisposable;

        private unsafe GeoSpheroid(UGC.UGSpheroid* pUGSpheroid, [MarshalAs(UnmanagedType.U1)] bool isDisposable)
        {
            this.m_pUGSpheroid = pUGSpheroid;
            this.m_isDisposable = isDisposable;
        }

        private unsafe void CheckIsNotDisposed()
        {
            if (null == this.m_pUGSpheroid)
            {
                throw new ObjectDisposedException("GeoSpheroid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
        }

        private unsafe void CheckUserDefined()
        {
            if (UGC.UGSpheroid.GetType(this.m_pUGSpheroid) != UGC.tagPJSpheroidType.SPHEROID_USER_DEFINED)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.UnsupportedOperation));
            }
        }

        /// <summary>
        /// Raw pointer for other code in the library; it is null after ClearHandle.
        /// </summary>
        internal unsafe UGC.UGSpheroid* ugcHandle =>
            this.m_pUGSpheroid;

        internal unsafe void ClearHandle()
        {
            this.m_pUGSpheroid = null;
        }

        /// <summary>
        /// Replaces the pointer without touching the old native object or m_isDisposable.
        /// </summary>
        internal unsafe void SetugcHandle(UGC.UGSpheroid* pUGSpheroid)
        {
            this.m_pUGSpheroid = pUGSpheroid;
        }

        internal static unsafe GeoSpheroid CreateUGCManagedInstance(UGC.UGSpheroid* pUGSpheroid) =>
            new GeoSpheroid(pUGSpheroid, false);

        /// <summary>
        /// With disposing true a non-disposable wrapper throws before any cleanup; with false the
        /// cleanup runs whatever m_isDisposable holds.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.CodeEliminationForMethod();
            }
            else
            {
                this.CodeEliminationForMethod1();
            }
        }

        /// <summary>
        /// If Dispose(true) throws because the wrapper is not disposable, GC.SuppressFinalize is
        /// not reached.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void CodeEliminationForMethod()
        {
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            this.CodeEliminationForMethod1();
        }

        /// <summary>
        /// <para>长半轴（dc）属性用于设置和获取椭球体的长半轴，单位为米，当且仅当椭球体类型为用户自定义时才可设置，其他情况下设置将引发异常，类型通过 Type（dc）属性设置和获取。
        ///
        /// </para>
        /// </summary>
        /// <seealso cref="SuperMap.Data.Spheroid.Type" />
        public unsafe double Axis
        {
            get
            {
                this.CheckIsNotDisposed();
                return UGC.UGSpheroid.GetAxis(this.m_pUGSpheroid);
            }
            set
            {
                this.CheckIsNotDisposed();
                // The disposed check runs before CheckUserDefined, so a null pointer is never
                // passed to GetType. Any type other than user-defined then throws
                // InvalidOperationException.
                this.CheckUserDefined();
                UGC.UGSpheroid.SetAxis(this.m_pUGSpheroid, value);
            }
        }

        /// <summary>
        /// <para>扁率（dc）属性用于设置和获取椭球体的扁率，当且仅当椭球体类型为用户自定义时才可设置，其他情况下设置将引发异常，类型通过Type（dc）属性设置和获取。
        ///
        /// </para>
        /// </summary>
        /// <seealso cref="Type" />
        public unsafe double Flatten
        {
            get
            {
                this.CheckIsNotDisposed();
                return UGC.UGSpheroid.GetFlatten(this.m_pUGSpheroid);
            }
            set
            {
                this.CheckIsNotDisposed();
                // Same order and rule as Axis; no range check is made on the flattening value.
                this.CheckUserDefined();
                UGC.UGSpheroid.SetFlatten(this.m_pUGSpheroid, value);
            }
        }

        /// <summary>
        /// <para>类型（dc）属性用于设置和获取椭球体的类型。椭球体类型是用于描述椭球体的基本属性的唯一标识。
        ///
        /// </para>
        /// </summary>
        public unsafe GeoSpheroidType Type
        {
            get
            {
                this.CheckIsNotDisposed();
                return (GeoSpheroidType) UGC.UGSpheroid.GetType(this.m_pUGSpheroid);
            }
            set
            {
                this.CheckIsNotDisposed();
                // The public enum is cast to the native enum by numeric value. Setting it to the
                // user-defined member is what unlocks the Axis and Flatten setters.
                UGC.UGSpheroid.SetType(this.m_pUGSpheroid, (UGC.tagPJSpheroidType) value);
            }
        }
    }
}
