/*
 * Wraps native fill-symbol pointers for 2D and 3D polygon fills. Each SymbolFillBase member copies
 * the pointer, throws ObjectDisposedException when it is null, and then forwards to a UGDataBase
 * function, converting colors, enums and images on the way. SymbolFill3DBaseMaterial wraps a 3D
 * material fill that belongs to a SymbolLibrary and exposes SymbolFill3DSetting entries; writing
 * an entry's Value updates the native material and refreshes that library. Both base classes share
 * the same disposal flow: Dispose() checks m_isDisposable before CleanHandle, while the finalizer
 * path calls CleanHandle without the check.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Runtime.ExceptionServices;
using System.ComponentModel;

namespace SuperMap.Data
{
    /// <summary>
    /// <para>2D polygon filling symbol. </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// Users can dertermine the resolution of the symbol's fill image,
    /// foreground and background colors.
    /// </para>
    /// </remarks>
    public unsafe partial class SymbolFillBase : IDisposable
    {
        /// <summary>
        /// Throws ArgumentNullException for null and ArgumentException for a blank name, since "  "
        /// trims to length 0. Any other name is returned after Convertor.PreprocessFilePath, so
        /// callers must use the returned string, not their argument.
        /// </summary>
        private string CheckPath(string fileName)
        {
            if (fileName == null)
            {
                throw new ArgumentNullException("fileName", ResourceStrings.GetString(ResourceStrings.StringIsNull));
            }
            if (fileName.Trim().Length == 0)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.StringIsEmpty), "fileName");
            }
            fileName = Convertor.PreprocessFilePath(fileName);
            return fileName;
        }

        /// <summary>
        /// Returns the raw pointer without a disposed check, so it yields null after ClearHandle;
        /// callers must test it themselves.
        /// </summary>
        internal UGC.UGFillSymbolBase* ugcHandle
        {
            get
            {
                return m_pUGFillSymbolBase;
            }
        }

        /// <summary>
        /// Only drops the managed reference and frees nothing; from then on every public member
        /// throws ObjectDisposedException.
        /// </summary>
        internal void ClearHandle()
        {
            m_pUGFillSymbolBase = null;
        }

        /// <summary>
        ///<para> The image of the symbol. </para>
        /// </summary>
        /// <returns>Return the image of the symbol. </returns>
        public Bitmap GetBitmap()
        {
            // The field is read once into a local so the null check and the native call use the
            // same pointer.
            UGC.UGFillSymbolBase* pUGFillSymbolBase = m_pUGFillSymbolBase;
            if (pUGFillSymbolBase == null)
            {
                throw new System.ObjectDisposedException("SymbolFillBase", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // ToBitmap turns the native image data into a managed Bitmap.
            return ToBitmap(UGDataBase.SymbolFillBase_getBitmap(pUGFillSymbolBase));
        }

        /// <summary>
        /// Recolors only 1-bit indexed images, where palette entry 0 becomes backColor and entry 1
        /// becomes foreColor; images in any other format, and null, come back unchanged.
        /// </summary>
        internal Bitmap GetBitmap(ValueType foreColor, ValueType backColor)
        {
            Bitmap bitmap = GetBitmap();
            if (bitmap != null && bitmap.PixelFormat == System.Drawing.Imaging.PixelFormat.Format1bppIndexed)
            {
                // Bitmap.Palette hands back a copy, so edits take effect only when the palette is
                // assigned back below.
                ColorPalette palette = bitmap.Palette;
                // The entries form a Color array, so the boxed arguments must be Color values or
                // SetValue throws.
                palette.Entries.SetValue(backColor, 0);
                palette.Entries.SetValue(foreColor, 1);
                bitmap.Palette = palette;
            }
            return bitmap;
        }

        /// <summary>
        /// <para>The resolution of the fill image. </para>
        /// </summary>
        public FillResolutionType Resolution
        {
            get
            {
                UGC.UGFillSymbolBase* pUGFillSymbolBase = m_pUGFillSymbolBase;
                if (pUGFillSymbolBase == null)
                {
                    throw new System.ObjectDisposedException("SymbolFillBase", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The native resolution comes back as a number, is cast to FS_RESOLUTION, and is
                // then mapped to the public FillResolutionType.
                return UGDataBase.ToFillResolutionType((UGC.UGFillSymbolBase.FS_RESOLUTION)UGDataBase.SymbolFillBase_resolution(pUGFillSymbolBase));
            }
            set
            {
                if (m_pUGFillSymbolBase == null)
                {
                    throw new System.ObjectDisposedException("SymbolFillBase", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // ToFsResolution is the reverse of the mapping used by the getter.
                UGDataBase.SymbolFillBase_setResolution(m_pUGFillSymbolBase, UGDataBase.ToFsResolution(value));
            }
        }


        /// <summary>
        /// <para>The foreground color. </para>
        /// </summary>
        public Color ForeColor
        {
            get
            {
                UGC.UGFillSymbolBase* pUGFillSymbolBase = m_pUGFillSymbolBase;
                if (pUGFillSymbolBase == null)
                {
                    throw new System.ObjectDisposedException("SymbolFillBase", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Convertor.ToColor and Convertor.ToUGColor translate between the native color
                // value and System.Drawing.Color in both directions.
                return Convertor.ToColor(UGDataBase.SymbolFillBase_Get_ForeColor(pUGFillSymbolBase));
            }
            set
            {
                if (m_pUGFillSymbolBase == null)
                {
                    throw new System.ObjectDisposedException("SymbolFillBase", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGDataBase.SymbolFillBase_Set_ForeColor(m_pUGFillSymbolBase, Convertor.ToUGColor(value));
            }
        }

        /// <summary>
        /// <para>Whether the foreground color can be modified or not. </para>
        /// </summary>
        public bool IsForeColorFixed
        {
            get
            {
                UGC.UGFillSymbolBase* pUGFillSymbolBase = m_pUGFillSymbolBase;
                if (pUGFillSymbolBase == null)
                {
                    throw new System.ObjectDisposedException("SymbolFillBase", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Any nonzero native value counts as true, so 0 gives false and 1 or 255 give
                // true.
                return (((UGDataBase.SymbolFillBase_IsForeColorFixed(pUGFillSymbolBase) == 0) ? 0 : 1) != 0);
            }
            set
            {
                UGC.UGFillSymbolBase* pUGFillSymbolBase = m_pUGFillSymbolBase;
                if (pUGFillSymbolBase == null)
                {
                    throw new System.ObjectDisposedException("SymbolFillBase", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The flag crosses to native code as a byte, 1 for true and 0 for false.
                UGDataBase.SymbolFillBase_setForeColorFixed(pUGFillSymbolBase, (byte)(value ? 1 : 0));
            }
        }

		/// <summary>
		/// <para>The background color. </para>
		/// </summary>
        public Color BackColor
        {
            get
            {
                UGC.UGFillSymbolBase* pUGFillSymbolBase = m_pUGFillSymbolBase;
                if (pUGFillSymbolBase == null)
                {
                    throw new System.ObjectDisposedException("SymbolFillBase", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return Convertor.ToColor(UGDataBase.SymbolFillBase_Get_BackColor(pUGFillSymbolBase));
            }
            set
            {
                if (m_pUGFillSymbolBase == null)
                {
                       throw new System.ObjectDisposedException("SymbolFillBase", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGDataBase.SymbolFillBase_Set_BackColor(m_pUGFillSymbolBase, Convertor.ToUGColor(value));
            }
        }

        /// <summary>
        /// <para>Whether the background color can be modified or not. </para>
        /// </summary>
        public bool IsBackColorFixed
        {
            get
            {
                UGC.UGFillSymbolBase* pUGFillSymbolBase = m_pUGFillSymbolBase;
                if (pUGFillSymbolBase == null)
                {
                    throw new System.ObjectDisposedException("SymbolFillBase", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return (((UGDataBase.SymbolFillBase_IsBackColorFixed(pUGFillSymbolBase) == 0) ? 0 : 1) != 0);
            }
            set
            {
                UGC.UGFillSymbolBase* pUGFillSymbolBase = m_pUGFillSymbolBase;
                if (pUGFillSymbolBase == null)
                {
                    throw new System.ObjectDisposedException("SymbolFillBase", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGDataBase.SymbolFillBase_setBackColorFixed(pUGFillSymbolBase, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// <para>Set the fill image of the symbol. </para>
        /// </summary>
        /// <param name="bitmap">The image. </param>
        public void SetBitmap(Bitmap bitmap)
        {
            UGC.UGFillSymbolBase* pUGFillSymbolBase = m_pUGFillSymbolBase;
            if (pUGFillSymbolBase == null)
            {
                throw new System.ObjectDisposedException("SymbolFillBase", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The managed bitmap is first converted by ToUGImageData, and the native setter
            // receives only that converted data.
            UGDataBase.SymbolFillBase_setBitmap(pUGFillSymbolBase, ToUGImageData(bitmap));
        }


        /// <summary>
        /// <para>Set the fill marker of the fill symbol. </para>
        /// </summary>
        /// <param name="fillMarker">The symbol fill marker. </param>

        public void SetFillMarker(SymbolFillMarker fillMarker)
        {
            UGC.UGFillSymbolBase * pUGFillSymbolBase = m_pUGFillSymbolBase;
            if (pUGFillSymbolBase == null)
            {
                throw new System.ObjectDisposedException("SymbolFillBase", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            // newMarkerFill stays null unless a usable marker is supplied, and a null passed on at
            // the end clears the symbol's marker fill.
            UGC.UGMarkerSymFill* newUGMarkerSymFill, newMarkerFill = null;
            if (fillMarker != null)
            {
                // A marker object whose handle was cleared is rejected before any native
                // allocation happens.
                if (fillMarker.ugcHandle == null)
                {
                    throw new System.ObjectDisposedException("fillMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // A fresh native block is allocated here and filled from fillMarker's handle
                // below.
                newUGMarkerSymFill = UGDataBase.@new(64);
                // isSuccess is set only after the native call returns. If that call throws, the
                // finally deletes the new block so it does not leak; on success the block is kept.
                bool isSuccess = false;
                try
                {
                    if (newUGMarkerSymFill != null)
                    {
                        newMarkerFill = UGDataBase.SymbolFillBase_setMarkerSymFill(newUGMarkerSymFill, fillMarker.ugcHandle);
                    }
                    else
                    {
                        // If the allocation returned null, the symbol ends up with no marker fill,
                        // the same result as passing null.
                        newMarkerFill = null;
                    }
                    isSuccess = true;
                }
                finally
                {
                    if (!isSuccess)
                    {
                        UGDataBase.delete(newUGMarkerSymFill);
                    }
                }
            }
            else
            {
                newMarkerFill = null;
            }

                // Runs on every path that reaches it, including the null case, so calling
                // SetFillMarker(null) removes an existing marker fill.
                UGDataBase.SymbolFillBase_setMarkerFill(pUGFillSymbolBase, newMarkerFill);
        }

        /// <summary>
        /// <para>Get the fill mark of the fill symbol. </para>
        /// </summary>
        /// <returns>Symbol fill marker </returns>
        public SymbolFillMarker GetFillMarker()
        {
            UGC.UGFillSymbolBase* pUGFillSymbolBase = m_pUGFillSymbolBase;
            if (pUGFillSymbolBase == null)
            {
                throw new System.ObjectDisposedException("SymbolFillBase", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            SymbolFillMarker symbolMarkerFill = null;
            // A null result means the symbol has no marker fill, and the method then returns null.
            UGC.UGMarkerSymFill* pUGMarkerSymFill = UGDataBase.SymbolFillBase_getMarkerSymFill(pUGFillSymbolBase);

            if (pUGMarkerSymFill != null)
            {
                // Each call builds a new SymbolFillMarker wrapper around the native pointer, so
                // two calls return different managed objects.
                symbolMarkerFill = new SymbolFillMarker(pUGMarkerSymFill, true);
            }
            return symbolMarkerFill;

        }

        ////dispose 代码---开始
        #region Dispose
        private void CheckDispose()
        {
            // A manual Dispose on a wrapper marked not disposable throws InvalidOperationException
            // and never reaches CleanHandle.
            if (!m_isDisposable)
            {
                throw new System.InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            CleanHandle();
        }

        /// <summary>
        /// The attribute lets corrupted-state exceptions raised in native code be handled within
        /// this method. disposing true comes from Dispose() and passes the m_isDisposable check;
        /// false is the finalizer path and calls CleanHandle directly.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)//手动调用Dispose方法
            {
                CheckDispose();
            }
            else
            {
                CleanHandle();
            }

        }
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            //注意这边是tree中的实现，该类的Dispose中要调用的函数包含虚函数必须遵守的原则
            //防止派生类，派生类型中含有非托管资源，必须先在该类中执行，故用的
            //1)核心释放函数在这边调用 2)子类中最好不要覆盖Dispose方法
            Dispose(true);
            // Called after the cleanup, so a finalizer will not run the cleanup a second time.
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Decides whether Dispose() may release this wrapper; when it is false, Dispose() throws
        /// instead.
        /// </summary>
        private bool m_isDisposable;
        /// <summary>
        /// A null value marks the wrapper as disposed or cleared, and every public member checks it
        /// first.
        /// </summary>
        private unsafe UGC.UGFillSymbolBase* m_pUGFillSymbolBase;

    }


    internal abstract unsafe partial class SymbolFill3DBase : IDisposable
        {

        /// <summary>
        /// Lets callers tell the kind of 3D fill apart; SymbolFill3DBaseMaterial reports
        /// Material3D.
        /// </summary>
        public abstract SymbolFill3DBaseType Type
        {
            get;
        }

        /// <summary>
        /// Starts with no native object and allows disposal; subclass constructors set the pointer,
        /// the library and the flag.
        /// </summary>
        internal unsafe SymbolFill3DBase()
        {
            m_symbolLibrary = null;
            m_pUGFillSymbolBase = null;
            m_isDisposable = true;
        }

        internal UGC.UGFillSymbolBase* ugcHandle
        {
            get
            {
                return m_pUGFillSymbolBase;
            }
        }

        /// <summary>
        /// Protected so subclass constructors can attach the native object they wrap.
        /// </summary>
        protected unsafe  UGC.UGFillSymbolBase* m_pUGFillSymbolBase;
        protected SymbolLibrary m_symbolLibrary;

        protected bool m_isDisposable;

        /// <summary>
        /// Drops the library reference as well as the pointer, so a cleared wrapper keeps neither
        /// object reachable.
        /// </summary>
        internal void ClearHandle()
        {
            m_pUGFillSymbolBase = null;
            m_symbolLibrary = null;
        }

        ////dispose 代码---开始
        #region Dispose
        private void CheckDispose()
        {
            // Same rule as in SymbolFillBase: a manual Dispose on a non-disposable wrapper throws
            // InvalidOperationException before CleanHandle.
            if (!m_isDisposable)
            {
                throw new System.InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            CleanHandle();
        }
        /// <summary>
        /// disposing true is the checked manual path and false is the finalizer path;
        /// SymbolFill3DBaseMaterial overrides this and calls back into it.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)//手动调用Dispose方法
            {
                CheckDispose();
            }
            else
            {
                CleanHandle();
            }

        }
        #endregion

        #region IDisposable
        public void Dispose()
        {
            //注意这边是tree中的实现，该类的Dispose中要调用的函数包含虚函数必须遵守的原则
            //防止派生类，派生类型中含有非托管资源，必须先在该类中执行，故用的
            //1)核心释放函数在这边调用 2)子类中最好不要覆盖Dispose方法
            Dispose(true);
            // Suppresses finalization only after Dispose(true) returns, so it is skipped if the
            // check throws.
            GC.SuppressFinalize(this);
        }
        #endregion
    }

    /// <summary>
    /// Describes one named parameter of a native material fill: its type, description, range, label
    /// and a cached value. It also keeps the pointer and library needed to write a change back.
    /// </summary>
    internal unsafe class SymbolFill3DSetting
    {
        public string Name
        {
            get
            {
                return m_Name;
            }
        }

        public Type Type
        {
            get
            {
                return m_ValueType;
            }
        }

        public string Description
        {
            get
            {
                return m_Description;
            }
        }

        /// <summary>
        /// The getter returns the cached value and does not read the native material again.
        /// </summary>
        public object Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                // The parameter of this name is written to the native material fill, and the
                // library refreshed so that drawing picks it up.
                UGC.UGMaterialSymFill.SetParameterValue(m_pMaterialSymFill, m_Name, value);
                // With no library attached the native value is still written, but the library is
                // not refreshed.
                if (m_symbolLibrary != null)
                {
                    UGDataBase.SymbolLibrary_refresh(m_symbolLibrary.ugcHandle, 1);
                }
                // The cache is updated last, so if the native write or the refresh throws, Value
                // still reports the old value.
                m_Value = value;
            }
        }

        /// <summary>
        /// MinValue and MaxValue are only stored for callers; the Value setter does not check
        /// against them.
        /// </summary>
        public object MinValue
        {
            get
            {
                return m_minValue;
            }
        }


        public object MaxValue
        {
            get
            {
                return m_maxValue;
            }
        }


        public string Label
        {
            get
            {
                return m_Label;
            }
        }

        /// <summary>
        /// Stores every argument unchanged without validation; pMaterialFill must point to the
        /// material the named parameter belongs to.
        /// </summary>
        internal SymbolFill3DSetting(string Name,
                          Type Type,
                         string Description,
                          object Value,
                          object minValue,
                          object maxValue,
                          SymbolLibrary symbolLibrary,
                          UGC.UGMaterialSymFill* pMaterialFill,
                          string label)
        {
            m_Name = Name;
            m_ValueType = Type;
            m_Description = Description;
            m_Value = Value;
            m_minValue = minValue;
            m_maxValue = maxValue;
            m_symbolLibrary = symbolLibrary;
            m_pMaterialSymFill = pMaterialFill;
            m_Label = label;
        }

        private string m_Name;
        private Type m_ValueType;
        private string m_Description;
        private object m_Value, m_minValue, m_maxValue;
        private string m_Label;
        private SymbolLibrary m_symbolLibrary;
        private unsafe UGC.UGMaterialSymFill* m_pMaterialSymFill;
    }

    internal unsafe partial class SymbolFill3DBaseMaterial : SymbolFill3DBase
    {
        /// <summary>
        /// Wraps a native fill that belongs to symbolLibrary instead of creating its own native
        /// object.
        /// </summary>
        internal unsafe SymbolFill3DBaseMaterial(UGC.UGFillSymbolBase *pUGFillSymbolBase, SymbolLibrary symbolLibrary)
        {
            bool isSuccess = false;
            try
            {
                m_pUGFillSymbolBase = pUGFillSymbolBase;
                m_symbolLibrary = symbolLibrary;
                // Marked not disposable, so a later Dispose() on this object reaches CheckDispose
                // and throws InvalidOperationException.
                m_isDisposable = false;
                
                InitiallizeParameters();
                isSuccess=true;
            }
            finally
            {
                // Because of isSuccess, the finally calls base.Dispose(true) only when one of the
                // steps above threw.
                if (!isSuccess)
                {
                    base.Dispose(true);
                }
            }
        }
        public override SymbolFill3DBaseType Type
        {
            get { return SymbolFill3DBaseType.Material3D; }
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, so all callers share the same setting
        /// objects.
        /// </summary>
        public SymbolFill3DSetting[] GetSymbolFill3DSettings()
        {
            return m_SymbolFill3DParameterArray;
        }
        ////dispose 代码---开始
        #region Dispose

			/// <summary>
			/// <para>释放材质渲染对象占用的资源</para>
			/// </summary>
			/// <param name="disposing"><para>释放是否由用户直接调用引起，为true由用户直接调用引起，需要释放该材质渲染对象的包括托管资源及其内部的非托管资源，为false是由系统调用引起，只释放该材质渲染对象内部包含的托管资源</para></param> 
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The manual path goes straight to the base class, which applies the m_isDisposable
            // check.
            if (disposing)//手动调用Dispose方法
            {
                base.Dispose(true);
            }
            else
            {
                // On the finalizer path, the finally makes base.Dispose(false) run even if
                // CleanHandle throws.
                try
                {
                    CleanHandle();
                }
                finally
                {
                    base.Dispose(false);
                }
            }

        }
        #endregion

        /// <summary>
        /// Holds the settings handed out by GetSymbolFill3DSettings.
        /// </summary>
        private SymbolFill3DSetting[] m_SymbolFill3DParameterArray;
    }
}
