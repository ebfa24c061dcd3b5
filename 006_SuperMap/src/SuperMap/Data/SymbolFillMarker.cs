/*
 * Wraps a native marker-symbol fill object that is held by a raw pointer and exposes its fields as
 * properties. Each accessor reads the pointer, throws ObjectDisposedException if it is null, and
 * otherwise forwards to the matching UGMarkerSymFill call. The m_isDisposable flag records whether
 * this wrapper owns the native object, and so whether disposal destroys and frees it or only
 * forgets it. MarkerSize and MarkerAngle are exposed as ten times their native values, rounded to
 * integers.
 */
namespace SuperMap.Data
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Text;
    using UGC;

    public partial class SymbolFillMarker : IDisposable
    {
        /// <summary>
        /// True when this wrapper owns the native object and must destruct and free it; false when
        /// the pointer was borrowed from a native owner elsewhere.
        /// </summary>
        private bool m_isDisposable;
        /// <summary>
        /// Null once the wrapper is released or cleared, and also when allocation returned null;
        /// every property accessor treats null as disposed.
        /// </summary>
        private unsafe UGMarkerSymFill* m_pUGMarkerSymFill;

        public unsafe SymbolFillMarker()
        {
            // Allocates 64 bytes of raw native memory, then constructs the object in place. If the
            // allocation returns null, the pointer stays null and every later property access
            // throws ObjectDisposedException.
            UGMarkerSymFill* memory = NativeMethods.@new(64UL);
            UGMarkerSymFill* symFill = null;
            if (memory != null)
            {
                try
                {
                    symFill = UGMarkerSymFill.Construct(memory);
                }
                catch
                {
                    // Frees the raw block if in-place construction throws, so a failed constructor
                    // leaks no memory, then rethrows the original exception.
                    NativeMethods.delete(memory);
                    throw;
                }
            }
            this.m_pUGMarkerSymFill = symFill;
            this.m_isDisposable = true;
        }

        /// <summary>
        /// With cloneable true, builds a fresh owned object and copies the source's contents into
        /// it, so the result outlives the source. With cloneable false, it wraps the given pointer
        /// directly and never frees it.
        /// </summary>
        internal unsafe SymbolFillMarker(UGMarkerSymFill* pUGMarkerSymFill, [MarshalAs(UnmanagedType.U1)] bool cloneable)
        {
            if (cloneable)
            {
                UGMarkerSymFill* memory = NativeMethods.@new(64UL);
                UGMarkerSymFill* symFill = null;
                if (memory != null)
                {
                    try
                    {
                        symFill = UGMarkerSymFill.Construct(memory);
                    }
                    catch
                    {
                        NativeMethods.delete(memory);
                        throw;
                    }
                }
                this.m_pUGMarkerSymFill = symFill;
                // Copies the fill settings from the caller's object into the new one, so later
                // changes through this wrapper leave the source untouched.
                UGMarkerSymFill.Assign(symFill, pUGMarkerSymFill);
            }
            else
            {
                this.m_pUGMarkerSymFill = pUGMarkerSymFill;
            }
            this.m_isDisposable =  cloneable;
        }

        /// <summary>
        /// Drops the pointer without destructing or freeing it. Afterwards every accessor throws
        /// ObjectDisposedException and releasing frees nothing.
        /// </summary>
        internal unsafe  void ClearHandle()
        {
            this.m_pUGMarkerSymFill = null;
        }

        /// <summary>
        /// Explicit disposal of a borrowed wrapper throws InvalidOperationException and leaves the
        /// pointer in place, so the native owner's object is neither freed nor detached.
        /// </summary>
        private  void ReleaseChecked()
        {
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            this.ReleaseHandle();
        }

        /// <summary>
        /// Destructs and frees only an owned object, but always nulls the pointer. A second call,
        /// or a call after ClearHandle, therefore does nothing harmful.
        /// </summary>
        private unsafe  void ReleaseHandle()
        {
            if (this.m_isDisposable)
            {
                UGMarkerSymFill* ptrType = this.m_pUGMarkerSymFill;
                if (ptrType != null)
                {
                    UGMarkerSymFill.Destruct(ptrType);
                    NativeMethods.delete(ptrType);
                }
            }
            this.m_pUGMarkerSymFill = null;
        }

        public override unsafe  string ToString()
        {
            if (this.m_pUGMarkerSymFill == null)
            {
                throw new ObjectDisposedException("SymbolFillMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            StringBuilder builder = new StringBuilder();
            builder.Append("{Width=");
            builder.Append( this.Width.ToString(CultureInfo.CurrentCulture));
            builder.Append(",Height=");
            builder.Append( this.Height.ToString(CultureInfo.CurrentCulture));
            builder.Append(",MarkerID=");
            builder.Append( this.MarkerID.ToString(CultureInfo.CurrentCulture));
            builder.Append(",MarkerSize=");
            builder.Append( this.MarkerSize.ToString(CultureInfo.CurrentCulture));
            builder.Append(",MarkerAngle=");
            builder.Append( this.MarkerAngle.ToString(CultureInfo.CurrentCulture));
            builder.Append(",MarkerPoints={");
            // For points (1,2) and (3,4), the loop appends "{1,2},{3,4}," and the trailing comma
            // is then removed. The closing "}}" ends both the point list and the whole string,
            // giving "MarkerPoints={{1,2},{3,4}}}". With no points, the result ends in
            // "MarkerPoints={}}".
            Point[] markerPoints = this.MarkerPoints;
            int num = markerPoints.Length;
            int index = 0;
            if (0 < num)
            {
                do
                {
                    builder.Append("{");
                    builder.Append(markerPoints[index].X);
                    builder.Append(",");
                    builder.Append(markerPoints[index].Y);
                    builder.Append("},");
                    index += 1;
                }
                while (index < num);
                if (num > 0)
                {
                    builder.Remove(builder.Length - 1, 1);
                }
            }
            builder.Append("}}");
            return builder.ToString();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual  void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Dispose() passes true and takes the checked path, which rejects borrowed handles.
            // False takes the unchecked path, which frees an owned object and silently skips a
            // borrowed one.
            if (disposing)
            {
                this.ReleaseChecked();
            }
            else
            {
                this.ReleaseHandle();
            }
        }

        /// <summary>
        /// 释放非托管资源调用的方法。
        /// </summary>
        public  void Dispose()
        {
            this.Dispose(true);
            // Once the handle is released, finalization is no longer needed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 获取或设置填充符号的宽度。
        /// </summary>
        public unsafe int Width
        {
            get
            {
                UGMarkerSymFill* symFill = this.m_pUGMarkerSymFill;
                if (symFill == null)
                {
                    throw new ObjectDisposedException("SymbolFillMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGMarkerSymFill.Width(symFill);
            }
            set
            {
                UGMarkerSymFill* symFill = this.m_pUGMarkerSymFill;
                if (symFill == null)
                {
                    throw new ObjectDisposedException("SymbolFillMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGMarkerSymFill.SetWidth(symFill, value);
            }
        }

        /// <summary>
        /// 获取或设置重复绘制的图元符号的高度。
        /// </summary>
        public unsafe int Height
        {
            get
            {
                UGMarkerSymFill* symFill = this.m_pUGMarkerSymFill;
                if (symFill == null)
                {
                    throw new ObjectDisposedException("SymbolFillMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGMarkerSymFill.Height(symFill);
            }
            set
            {
                UGMarkerSymFill* symFill = this.m_pUGMarkerSymFill;
                if (symFill == null)
                {
                    throw new ObjectDisposedException("SymbolFillMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGMarkerSymFill.SetHeight(symFill, value);
            }
        }

        /// <summary>
        /// 获取或设置预定义的图元符号 ID。
        /// </summary>
        public unsafe int MarkerID
        {
            get
            {
                UGMarkerSymFill* symFill = this.m_pUGMarkerSymFill;
                if (symFill == null)
                {
                    throw new ObjectDisposedException("SymbolFillMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGMarkerSymFill.MarkerID(symFill);
            }
            set
            {
                UGMarkerSymFill* symFill = this.m_pUGMarkerSymFill;
                if (symFill == null)
                {
                    throw new ObjectDisposedException("SymbolFillMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGMarkerSymFill.SetMarkerID(symFill, value);
            }
        }

        /// <summary>
        /// 获取或设置图元符号的大小，取值为内部大小的十倍。
        /// </summary>
        public unsafe int MarkerSize
        {
            get
            {
                UGMarkerSymFill* symFill = this.m_pUGMarkerSymFill;
                if (symFill == null)
                {
                    throw new ObjectDisposedException("SymbolFillMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The native size is a double and is scaled by ten. Rounding absorbs
                // floating-point error: setting 7 stores 0.7, and reading back gives 0.7 * 10,
                // about 7.000000000000001, which rounds to 7.
                return (int) Math.Round(UGMarkerSymFill.MarkerSize(symFill) * 10.0);
            }
            set
            {
                UGMarkerSymFill* symFill = this.m_pUGMarkerSymFill;
                if (symFill == null)
                {
                    throw new ObjectDisposedException("SymbolFillMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Dividing by 10.0 rather than 10 keeps the fraction. For example, 25 is stored as
                // 2.5, whereas integer division would store 2.
                UGMarkerSymFill.SetMarkerSize(symFill, value / 10.0);
            }
        }

        /// <summary>
        /// 获取或设置图元符号的旋转角度，取值为内部角度的十倍。
        /// </summary>
        public unsafe int MarkerAngle
        {
            get
            {
                UGMarkerSymFill* symFill = this.m_pUGMarkerSymFill;
                if (symFill == null)
                {
                    throw new ObjectDisposedException("SymbolFillMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Uses the same tenfold scaling as MarkerSize. A native angle of 45.5 reads as
                // 455, and any precision finer than a tenth is lost through rounding.
                return (int) Math.Round(UGMarkerSymFill.MarkerAngle(symFill) * 10.0);
            }
            set
            {
                UGMarkerSymFill* symFill = this.m_pUGMarkerSymFill;
                if (symFill == null)
                {
                    throw new ObjectDisposedException("SymbolFillMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Stores value / 10.0, so setting 900 gives a native angle of 90.
                UGMarkerSymFill.SetMarkerAngle(symFill, value / 10.0);
            }
        }

        /// <summary>
        /// 获取底层填充符号对象的指针。
        /// </summary>
        internal unsafe UGMarkerSymFill* ugcHandle
        {
            // Returns the raw pointer with no disposed check, so callers get null after release or
            // ClearHandle and must handle it. Ownership stays with this wrapper when
            // m_isDisposable is true.
            get
            {
                return this.m_pUGMarkerSymFill;
            }
        }
    }
}
