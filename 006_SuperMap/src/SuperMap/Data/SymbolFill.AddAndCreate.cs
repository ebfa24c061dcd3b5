namespace SuperMap.Data
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using UGC;

    public partial class SymbolFill
    {
        /// <summary>在末尾添加填充基元的副本，返回它的索引；失败时为 -1。</summary>
        public int Add(SymbolFillBase fillBase)
        {
            // Appending means inserting at the current layer count; with two layers the new one
            // goes to index 2 and 2 is returned.
            int index = m_symbolFillBases == null ? 0 : m_symbolFillBases.Count;
            // A failed native insert is reported as -1, not as an exception.
            return Insert(index, fillBase) ? index : -1;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Insert(int index, SymbolFillBase fillBase)
        {
            if (this.m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolFill", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if (fillBase == null || fillBase.ugcHandle == null)
            {
                throw new ArgumentNullException("fillBase", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // An index equal to Count is allowed and appends after the last layer.
            if (index < 0 || index > m_symbolFillBases.Count)
            {
                throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
            bool inserted = UGFillSymbol.InsertBase((UGFillSymbol*)this.m_pUGSymbol, index, fillBase.ugcHandle) != 0;
            // This runs whether or not the insert succeeded: every existing layer wrapper has its
            // handle cleared, then InitManagedField rebuilds the list from the native symbol.
            foreach (SymbolFillBase item in m_symbolFillBases)
            {
                item.ClearHandle();
            }
            InitManagedField();
            return inserted;
        }

        /// <summary>构造一个单色实心填充符号。</summary>
        public static SymbolFill CreateSolidSymbolFill(Color color)
        {
            SymbolFill symbolFill = new SymbolFill();
            symbolFill.Add(new SymbolFillBase());
            symbolFill.SetSolidColor(color);
            return symbolFill;
        }
    }

    public unsafe partial class SymbolFillBase
    {
        /// <summary>构造一个新的填充基元。</summary>
        public SymbolFillBase() : this(UGFillSymbolBase.New(), false)
        {
            // The chained constructor sets m_isDisposable to false, so it is set to true here to
            // make CleanHandle free the layer this constructor created.
            m_isDisposable = true;
        }

        /// <summary>根据给定的填充基元复制一个新的填充基元。</summary>
        public SymbolFillBase(SymbolFillBase fillBase) : this(CheckedHandleOf(fillBase), true)
        {
        }

        /// <summary>构造以点符号填充的填充基元。</summary>
        public SymbolFillBase(SymbolFillMarker fillMarker) : this()
        {
            SetFillMarker(fillMarker);
        }

        /// <summary>
        /// This runs as a constructor argument, so a null or disposed source throws before any
        /// native clone is made.
        /// </summary>
        private static UGFillSymbolBase* CheckedHandleOf(SymbolFillBase fillBase)
        {
            if (fillBase == null)
            {
                throw new ArgumentNullException("fillBase", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            if (fillBase.m_pUGFillSymbolBase == null)
            {
                throw new ObjectDisposedException("fillBase", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return fillBase.m_pUGFillSymbolBase;
        }

        /// <summary>用 BMP 文件的图片作为填充图片。</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool LoadFromBMP(string fileName)
        {
            // The existence test and the load both use the path CheckPath returns. A missing file
            // gives false instead of an exception.
            fileName = CheckPath(fileName);
            if (!System.IO.File.Exists(fileName))
            {
                return false;
            }
            // The bitmap is disposed as soon as SetBitmap returns.
            using (Bitmap bitmap = new Bitmap(fileName))
            {
                SetBitmap(bitmap);
            }
            return true;
        }
    }

    internal partial class SymbolFill3D
    {
        /// <summary>构造一个新的三维填充符号。</summary>
        public unsafe SymbolFill3D() : this(UGFillSymbol.New3D(), null, false)
        {
        }

        /// <summary>在末尾添加三维填充基元的副本，返回它的索引；失败时为 -1。</summary>
        public unsafe int Add(SymbolFill3DBase fillBase)
        {
            if (this.m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolFill3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if (fillBase == null || fillBase.ugcHandle == null)
            {
                throw new ArgumentNullException("fillBase", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // The new layer goes after the native layer count, not the managed list count.
            if (UGFillSymbol.InsertBase((UGFillSymbol*)this.m_pUGSymbol, UGFillSymbol.GetFillSymbolCount((UGFillSymbol*)this.m_pUGSymbol), fillBase.ugcHandle) == 0)
            {
                return -1;
            }
            InitManagedField();
            // This assumes the rebuilt list ends with the new layer; three layers before the call
            // give index 3.
            return m_symbolFillBases.Count - 1;
        }
    }

    internal unsafe partial class SymbolFill3DBaseMaterial
    {
        /// <summary>构造指定材质效果的三维填充基元。</summary>
        public SymbolFill3DBaseMaterial(MaterialEffectType effectType)
        {
            // The engine layer must exist before InitiallizeParameters reads its parameter list.
            m_pUGFillSymbolBase = UGMaterialSymFill.New((int)effectType);
            // Settings built from this layer get a null library.
            m_symbolLibrary = null;
            m_isDisposable = true;
            InitiallizeParameters();
        }
    }

    public unsafe partial class SymbolMarker
    {
        /// <summary>把 TrueType 字体中编码为 code 的字符转为点符号；字体中没有时返回 null。</summary>
        public static SymbolMarker ConvertTrueTypeToMarker(string fontName, int code)
        {
            UGNamespace.UGMarkerSymbol* pMarker = UGNamespace.SymbolMarker.FromTrueType(fontName, code);
            // The engine pointer is wrapped as-is (cloneable false), not copied.
            return pMarker == null ? null : new SymbolMarker(pMarker, null, false);
        }
    }

    public partial class SymbolMarkerLibrary
    {
        /// <summary>使本点符号库成为另一点符号库的副本。</summary>
        public unsafe void Reset(SymbolMarkerLibrary library)
        {
            if (library == null)
            {
                throw new ArgumentNullException("library", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            UGC.SymbolLibrary.CopyFrom(this.ugcHandle, library.ugcHandle);
            // After the native copy, ResetLibrary refreshes this library's managed state.
            this.ResetLibrary();
        }
    }

    public partial class SymbolMarkerStroke
    {
        /// <summary>图片笔画的图片大小。</summary>
        public unsafe Size ImageSize
        {
            get
            {
                CheckHandle();
                int width = UGMarkerSymStroke.GetImageWidth(m_pUGMarkerSymStroke);
                int height = UGMarkerSymStroke.GetImageHeight(m_pUGMarkerSymStroke);
                return new Size(width, height);
            }
        }

        /// <summary>文字笔画的文字高度。</summary>
        public unsafe int TextHeight
        {
            get
            {
                CheckHandle();
                return UGMarkerSymStroke.GetTextHeight(m_pUGMarkerSymStroke);
            }
            set
            {
                CheckHandle();
                UGMarkerSymStroke.SetTextHeight(m_pUGMarkerSymStroke, value);
            }
        }

        private unsafe void CheckHandle()
        {
            if (m_pUGMarkerSymStroke == null)
            {
                throw new ObjectDisposedException("SymbolMarkerStroke", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
        }
    }
}
