/*
 * Wraps a native prime meridian object, exposing its type and longitude, and keeps a flag that
 * records whether this wrapper may release it. Instances made by CreateUGCManagedInstance get that
 * flag as false, so an explicit Dispose throws InvalidOperationException. The finalizer path goes
 * straight to CodeEliminationForFunctionKey1. Accessors call CheckIsNotDisposed first, and the
 * longitude can be changed only while the type is user-defined.
 */
namespace SuperMap.Data
{
    using System;
    using System.Text;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// <para>GeoPrimeMeridian（dc）类是基准的父类，它为基准对象提供基本存储和经度操作，它的派生类包括PrimeMeridian（dc）和DefinePrimeMeridian（dc）。
    ///
    /// </para>
    /// <para>GeoPrimeMeridian (dc) class is a base class. This class provides storage and longitude operating for basic references, and it derived classes are PrimeMeridian (dc) and DefinePrimeMeridian (dc).
    ///
    /// </para>
    /// </summary>
    public partial class GeoPrimeMeridian : IDisposable
    {
        private unsafe UGC.UGPrimeMeridian* m_pUGPrimeMeridian;
        /// <summary>
        /// Read only by CodeEliminationForFunctionKey; false makes Dispose(true) throw.
        /// </summary>
        private bool m_isDisposable;

        private unsafe GeoPrimeMeridian(UGC.UGPrimeMeridian* pUGPrimeMeridian, [MarshalAs(UnmanagedType.U1)] bool isDisposable)
        {
            this.m_pUGPrimeMeridian = pUGPrimeMeridian;
            this.m_isDisposable = isDisposable;
        }

        private unsafe void CheckIsNotDisposed()
        {
            if (null == this.m_pUGPrimeMeridian)
            {
                throw new ObjectDisposedException("GeoPrimeMeridian", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
        }

        private unsafe void CheckUserDefined()
        {
            if (UGC.UGPrimeMeridian.GetType(this.m_pUGPrimeMeridian) != UGC.tagPJPrimeMeridianType.PRIME_USER_DEFINED)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.UnsupportedOperation));
            }
        }

        /// <summary>
        /// Raw pointer for other code in the library; it is null after ClearHandle.
        /// </summary>
        internal unsafe UGC.UGPrimeMeridian* ugcHandle =>
            this.m_pUGPrimeMeridian;

        internal unsafe void ClearHandle()
        {
            this.m_pUGPrimeMeridian = null;
        }

        /// <summary>
        /// Replaces the pointer without touching the old native object or m_isDisposable.
        /// </summary>
        internal unsafe void SetugcHandle(UGC.UGPrimeMeridian* pUGPrimeMeridian)
        {
            this.m_pUGPrimeMeridian = pUGPrimeMeridian;
        }

        internal static unsafe GeoPrimeMeridian CreateUGCManagedInstance(UGC.UGPrimeMeridian* pUGPrimeMeridian) =>
            new GeoPrimeMeridian(pUGPrimeMeridian, false);

		/// <summary>
		/// With disposing true a non-disposable wrapper throws before any cleanup; with false the
		/// cleanup runs whatever m_isDisposable holds.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.CodeEliminationForFunctionKey();
            }
            else
            {
                this.CodeEliminationForFunctionKey1();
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

        private void CodeEliminationForFunctionKey()
        {
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            this.CodeEliminationForFunctionKey1();
        }

        /// <summary>
        /// <para>经度（dc）属性用于设置和获取本初子午线的经度，当本初子午线类型为用户自定义时才可以设置，其他情况下设置无效，类型可以通过Type（dc）属性设置和获取。
        ///
        /// </para>
        /// <para>经度（dc）属性可以取值 - 180到180度的任何值，负值表示西经，正值表示东经。
        ///
        /// </para>
        /// </summary>
        /// <seealso cref="PrimeMeridian.Type"/>
        public unsafe double LongitudeValue
        {
            get
            {
                this.CheckIsNotDisposed();
                return UGC.UGPrimeMeridian.GetLongitudeValue(this.m_pUGPrimeMeridian);
            }
            // A value assigned while the type is not user-defined is dropped without an error, so
            // assign Type first and then LongitudeValue.
            set
            {
                this.CheckIsNotDisposed();
                if (UGC.UGPrimeMeridian.GetType(this.m_pUGPrimeMeridian) == UGC.tagPJPrimeMeridianType.PRIME_USER_DEFINED)
                {
                    UGC.UGPrimeMeridian.SetLongitudeValue(this.m_pUGPrimeMeridian, value);
                }
            }
        }

        /// <summary>
        /// <para>类型（dc属性）用于设置和获取本初子午线的类型。 本初子午线的类型是用于描述本初子午线基本属性的唯一标识。
        ///
        /// </para>
        /// </summary>
        public unsafe GeoPrimeMeridianType Type
        {
            get
            {
                this.CheckIsNotDisposed();
                return (GeoPrimeMeridianType) UGC.UGPrimeMeridian.GetType(this.m_pUGPrimeMeridian);
            }
            set
            {
                this.CheckIsNotDisposed();
                // The public enum is cast to the native enum by numeric value, so each
                // GeoPrimeMeridianType member maps to the native member with the same number.
                UGC.UGPrimeMeridian.SetType(this.m_pUGPrimeMeridian, (UGC.tagPJPrimeMeridianType) value);
            }
        }
    }
}
