/*
 * Wraps native symbol objects, held by raw pointer, in managed classes. Symbol is the abstract
 * base that keeps the pointer, the owning SymbolLibrary and two disposal flags. SymbolMarker adds
 * point-symbol size, stroke editing and size conversions. A null pointer marks a wrapper as
 * released or detached, and most public members check it first and throw ObjectDisposedException.
 * SymbolMarker keeps a managed list of SymbolMarkerStroke wrappers that mirrors the native stroke
 * array by index, so Add, Insert and Remove change both sides at the same position. Dispose(true)
 * passes through DisposeCore, which throws when m_isDisposable is false, while Dispose(false)
 * releases without that check.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    /// <summary>
    /// 符号类。
    /// <para>
    /// 符号是地理要素在地图显示时用以表征其状态的一种工具。
    /// 符号的大小、形状、风格、颜色等可以反映地理要素属性或空间关系的性质和数量。
    /// </para>
    /// <para>符号类是一个抽象类，包含符号库中所有符号共有的属性和方法。</para>
    /// </summary>
    /// <seealso cref="SuperMap.Data.SymbolLibrary"/>
    public abstract unsafe partial class Symbol : IDisposable
    {
        #region "内部变量"
		/// <summary>
		/// 对象内部句柄。
		/// </summary>
        private protected UGNamespace.UGSymbol* m_pUGSymbol;

        /// <summary>
        /// 符号所属的符号库。
        /// </summary>
        private protected SymbolLibrary m_symbolLibrary;

        /// <summary>
        /// 指定是否可以释放。
        /// </summary>
        private protected bool m_isDisposable = true;

		/// <summary>
		/// Cleared by CreateUGCManagedInstance and CreateInteranlObjectForMarker3D and kept true by
		/// CreateObjectManagedInstance. It is the only flag by which the results of those factories
		/// differ, since all three clear m_isDisposable.
		/// </summary>
		private protected bool m_isFinalizable = true;

        private protected const int m_segmentCount = 36;
        #endregion

        #region "抽象方法"

        /// <summary>
        /// 实现在一个设备上下文中绘制符号的具体操作。
        /// </summary>
        /// <param name="bitmap">在哪个位图对象上绘制符号。</param>
        /// <param name="points">绘制符号的坐标点集合。</param>
        /// <param name="style">绘制符号的样式。</param>
        /// <returns>符号是否绘制成功。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Draw(Bitmap bitmap, Point2Ds points, GeoStyle style);
        /// <summary>
        /// 实现在一个设备上下文中绘制符号的具体操作。
        /// </summary>
        /// <param name="graphics">在哪个图形对象上绘制符号。</param>
        /// <param name="points">绘制符号的坐标点集合。</param>
        /// <param name="style">绘制符号的样式。</param>
        /// <returns>符号是否绘制成功。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Draw(System.Drawing.Graphics graphics, Point2Ds points, GeoStyle style);
        /// <summary>
        /// 实现在一个设备上下文中绘制符号的具体操作。
        /// </summary>
        /// <param name="bitmap">在哪个位图对象上绘制符号。</param>
        /// <param name="geometry">绘制符号的几何对象。</param>
        /// <returns>符号是否绘制成功。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Draw(Bitmap bitmap, Geometry geometry);
        /// <summary>
        /// 实现在一个设备上下文中绘制符号的具体操作。
        /// </summary>
        /// <param name="graphics">在哪个图形对象上绘制符号。</param>
        /// <param name="geometry">绘制符号的几何对象。</param>
        /// <returns>符号是否绘制成功。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Draw(System.Drawing.Graphics graphics, Geometry geometry);
        /// <summary>
        /// Lets drawing go straight to a native graphics pointer without a System.Drawing wrapper;
        /// every concrete symbol has to implement it alongside the four public overloads.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal abstract bool Draw(UGNamespace.UGGraphics* pUGGraphics, Point2Ds points, GeoStyle style);

        /// <summary>
        /// <para>符号类型。</para>
        /// </summary>
        public abstract SymbolType Type { get; }
        #endregion

        /// <summary>
        /// 获取对象内部句柄
        /// </summary>
        internal UGNamespace.UGSymbol* ugcHandle
        {
            // Returns the raw pointer with no disposed check, so it reads null once ClearHandle
            // has run.
            get { return m_pUGSymbol; }
        }

        /// <summary>
        /// Detaches the wrapper by dropping both references and frees nothing itself. Afterwards
        /// every member guarded by the m_pUGSymbol null check throws ObjectDisposedException.
        /// SymbolMarker overrides it to detach its stroke wrappers first.
        /// </summary>
        internal virtual void ClearHandle()
        {
            m_pUGSymbol = null;
            m_symbolLibrary = null;
        }

        /// <summary>
        /// Builds the matching wrapper through CreateInstance and clears both flags, so a later
        /// Dispose() throws InvalidOperationException from DisposeCore. A null result from
        /// CreateInstance is returned unchanged without touching any flag.
        /// </summary>
        internal static Symbol CreateUGCManagedInstance(UGNamespace.UGSymbol* pUGSymbol, SymbolLibrary symbolLibrary)
        {
            var symbol = CreateInstance(pUGSymbol, symbolLibrary, false);
            if (symbol != null)
            {
                symbol.m_isDisposable = false;
                symbol.m_isFinalizable = false;
            }
            return symbol;
        }

        /// <summary>
        /// Same as CreateUGCManagedInstance except that m_isFinalizable stays true. m_isDisposable
        /// is still cleared, so calling Dispose() on the result throws.
        /// </summary>
        internal static Symbol CreateObjectManagedInstance(UGNamespace.UGSymbol* pUGSymbol, SymbolLibrary symbolLibrary)
        {
            var symbol = CreateInstance(pUGSymbol, symbolLibrary, false);
            if (symbol != null)
            {
                symbol.m_isDisposable = false;
                symbol.m_isFinalizable = true;
            }
            return symbol;
        }

        /// <summary>
        /// 默认构造函数。
        /// </summary>
        protected Symbol()
		{
		}

        /// <summary>
        /// Guard for the manual path Dispose(true); Dispose(false) calls DisposeInternal directly
        /// and so never reaches this throw.
        /// </summary>
        private void DisposeCore()
        {
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            DisposeInternal();
        }
        /// <summary>
        /// 修改符号的编号。
        /// </summary>
        /// <param name="newID">符号的新编号。</param>
        /// <param name="canOverride">当符号库中存在编号为newID的符号时，是否覆盖该符号。</param>
        /// <returns>修改是否成功。如果符号不属于任何符号库，则返回true。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetID(int newID, [MarshalAs(UnmanagedType.U1)] bool canOverride)
        {
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("Symbol", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            // Compared first so that renaming a symbol to the ID it already has succeeds at once,
            // without any library lookup or rename.
            if (UGNamespace.MarkerLibrary.GetID(m_pUGSymbol) == newID)
            {
                return true;
            }

            bool isSuccess;
            var symbolLibrary = m_symbolLibrary;
            // With an attached library the renames go through ChangeID and the library's
            // dictionary is updated afterwards; without one, the else branch sets the native
            // symbol's ID directly.
            if (symbolLibrary != null && symbolLibrary.ugcHandle != null)
            {
                var oldID = UGNamespace.MarkerLibrary.GetID(m_pUGSymbol);
                if (m_symbolLibrary.Contains(newID))
                {
                    if (canOverride)
                    {
                        // Overriding removes the symbol that already holds newID from the library
                        // before this symbol takes its ID.
                        m_symbolLibrary.Remove(newID);
                        isSuccess = ChangeID(m_symbolLibrary, oldID, newID);
                    }
                    else
                    {
                        // Without override the two symbols swap IDs through a temporary ID above
                        // the current maximum. Example: this symbol is 5, newID 7 is taken and the
                        // largest ID is 20, so the temporary ID is 30 and the steps are 7 to 30, 5
                        // to 7, 30 to 5. The && chain stops at the first step that fails.
                        var maxID = UGNamespace.SymbolLibrary.GetSymbolMaxID(m_symbolLibrary.ugcHandle) + 10;
                        isSuccess = ChangeID(m_symbolLibrary, newID, maxID)
                                    && ChangeID(m_symbolLibrary, oldID, newID)
                                    && ChangeID(m_symbolLibrary, maxID, oldID);
                    }
                }
                else
                {
                    isSuccess = ChangeID(m_symbolLibrary, oldID, newID);
                }
                if (isSuccess)
                {
                    // The managed dictionary is only updated after the native renames succeed. The
                    // third argument is true exactly in the swap case, when canOverride was false.
                    m_symbolLibrary.ExchangeDictionarySymbols(oldID, newID, canOverride == false);
                }
            }
            else
            {
                // A symbol with no library, or whose library's handle is null, is renamed directly
                // and always reports success.
                UGNamespace.SymbolObj.SetID(m_pUGSymbol, newID);
                return true;
            }
            return isSuccess;
        }

        /// <summary>
        /// <para>当前符号的ID。</para>
        /// </summary>
        public int ID
        {
            get
            {
                if (m_pUGSymbol == null)
                {
                    throw new ObjectDisposedException("Symbol", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Read from the native object on each call, so it reflects SetID at once.
                return UGNamespace.MarkerLibrary.GetID(m_pUGSymbol);
            }
        }

        /// <summary>
        /// 符号所属的符号库。
        /// </summary>
        public SymbolLibrary Library
        {
            get
            {
                if (m_pUGSymbol == null)
                {
                    throw new ObjectDisposedException("Symbol", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Null when the symbol belongs to no library. A detached symbol throws here rather
                // than returning null, because ClearHandle nulls the pointer as well.
                return m_symbolLibrary;            
            }
        }

        /// <summary>
        /// 返回当前符号对象的字符串描述，格式为“{Name=符号名称,ID=符号标识码}”。
        /// </summary>
        /// <returns>当前对象的字符串描述。</returns>
        public override string ToString()
        {
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("Symbol", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            // Example: a symbol named Star with ID 12 yields {Name=Star,ID=12}. Name and ID each
            // repeat the disposed check already done above.
            var strBuilder = new StringBuilder();
            strBuilder.Append("{Name=");
            strBuilder.Append(this.Name);
            strBuilder.Append(",ID=");
            var id = this.ID;
            strBuilder.Append(id.ToString());
            strBuilder.Append("}");
            return strBuilder.ToString();
        }

		/// <summary>
		/// 释放符号占用的资源。
		/// </summary>
		/// <param name="disposing">表示是否手动释放符号占用的资源，true 表示是。</param>
		[HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // true comes from Dispose() and enforces m_isDisposable through DisposeCore. false
            // means the call is not manual and releases without that check, so it cannot throw for
            // a non-disposable wrapper.
            if (disposing)
            {
                DisposeCore();
            }
            else
            {
                DisposeInternal();
            }
        }

        /// <summary>
        /// 释放非托管内存。
        /// </summary>
        public void Dispose()
        {
            // SuppressFinalize is reached only after Dispose(true) returns. When DisposeCore
            // throws for a non-disposable wrapper, the object stays registered for finalization.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// 点符号类。
    /// <para>
    /// 一个点符号由符号和符号笔画两部分组成。
    /// </para>
    /// <para>点符号的编号不可小于零，而且在同一个符号库中各个符号的编号应不同。</para>
    /// <para>
    /// 点符号的Size默认值为140，对于编辑来说，这个大小是适中的，对于放大显示可能偏小，对于缩小显示可能偏大。
    /// 为了解决这个问题，可以在显示的过程中动态的调整用户自定义的点符号的大小。
    /// </para>
    /// </summary>
    /// <seealso cref="SuperMap.Data.Symbol"/>
    /// <seealso cref="SuperMap.Data.MarkerLibrary"/>
    public unsafe partial class SymbolMarker : Symbol
    {
        /// <summary>
        /// Managed wrappers for the native strokes, index-aligned with them. Built by
        /// RefreshManagedFields and set back to null by ClearHandle and DisposeInternal. The
        /// indexer and IndexOf read this list, while Count reads the native stroke count.
        /// </summary>
        List<SymbolMarkerStroke> m_symbolMarkerStrokes = null;
        /// <summary>
        /// Backing field for IsLometricDraw, false until set.
        /// </summary>
        bool m_isLometricDraw = false;
        bool m_isLibraryDrawing = false;

        /// <summary>
        /// Rebuilds the stroke wrapper list from the native symbol. Existing wrappers are first
        /// detached with ClearHandle, so callers still holding them see a null handle rather than a
        /// pointer into the rebuilt set. Then one new wrapper is made per native stroke, in index
        /// order, starting from an empty list.
        /// </summary>
        void RefreshManagedFields()
        {
            UGNamespace.UGMarkerSymbol* pMarkerSymbol;

            pMarkerSymbol = (UGNamespace.UGMarkerSymbol*)this.m_pUGSymbol;
            if (m_symbolMarkerStrokes != null)
            {
                foreach (var markerStroke in m_symbolMarkerStrokes)
                {
                    markerStroke.ClearHandle();
                }
                this.m_symbolMarkerStrokes.Clear();
            }
            else
            {
                this.m_symbolMarkerStrokes = new List<SymbolMarkerStroke>();
            }
            //根据内部符号数量创建托管符号笔画列表
            int symbolMarkerStrokeCount = UGNamespace.MarkerLibrary.GetStrokeCount(pMarkerSymbol);
            for (int i = 0; i < symbolMarkerStrokeCount; i++)
            {
                var pUGStroke = UGNamespace.MarkerLibrary.GetStroke(pMarkerSymbol, i);
                // Each wrapper points at the stroke already held by the native symbol; unlike Add
                // and Insert, no new native stroke is built here.
                m_symbolMarkerStrokes.Add(new SymbolMarkerStroke(pUGStroke, false));
            }
        }

        /// <summary>
        /// Walks the compound depth-first and appends each GeoText part's TextStyle to styles and
        /// its FontWidth to widthes, so the two lists grow in step and widthes[i] belongs to
        /// styles[i]. Nested GeoCompound parts are searched recursively and other part types are
        /// skipped. Example: parts [text A, compound [text B, line], point] give styles [A, B] and
        /// widthes [A.FontWidth, B.FontWidth]. The lists are only appended to, never cleared.
        /// </summary>
        private static void GetAllTextStyleAddFontWidth(GeoCompound compound, List<TextStyle> styles, List<double> widthes)
        {
            int partCount = compound.PartCount;
            for (int i = 0; i < partCount; i++)
            {
                if (compound[i].Type == GeometryType.GeoText)
                {
                    TextStyle style = (compound[i] as GeoText).TextStyle;
                    styles.Add(style);
                    widthes.Add(style.FontWidth);
                }
                else if (compound[i].Type == GeometryType.GeoCompound)
                {
                    GetAllTextStyleAddFontWidth((GeoCompound)compound[i], styles, widthes);
                }
            }
        }

        #region 内部成员
        /// <summary>
        /// Stroke wrappers are detached before the base clears the symbol pointer, so no stroke
        /// wrapper keeps a handle reachable through a detached symbol.
        /// </summary>
        internal override void ClearHandle()
        {
            if (m_symbolMarkerStrokes != null)
            {
                foreach (var stroke in m_symbolMarkerStrokes)
                {
                    stroke.ClearHandle();
                }
                this.m_symbolMarkerStrokes.Clear();
                this.m_symbolMarkerStrokes = null;
            }
            base.ClearHandle();
        }
        /// <summary>
        /// 创建symManage专用的内部对象
        /// </summary>
        internal static SymbolMarker CreateInteranlObjectForMarker3D(UGNamespace.UGMarkerSymbol* pUGMarkerSymbol, SymbolLibrary symbolLibrary)
        {
            // Calls the constructor directly instead of CreateInstance, so the result is always a
            // SymbolMarker. Both flags are cleared as in CreateUGCManagedInstance, so Dispose() on
            // it throws.
            var symbol = new SymbolMarker(pUGMarkerSymbol, symbolLibrary, false);
            symbol.m_isDisposable = false;
            symbol.m_isFinalizable = false;
            return symbol;
        }

        /// <summary>
        /// Plain flag with no disposed check; setting it makes no native call.
        /// </summary>
        internal bool IsLometricDraw
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_isLometricDraw;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_isLometricDraw = value;
            }
        }
        #endregion
        #region "Symbol重载函数"

        /// <summary>
        /// 绘制点符号。
        /// </summary>
        /// <param name="bitmap">位图对象。</param>
        /// <param name="points">可以为空，指采用符号默认的图形</param>
        /// <param name="style">几何要素样式\n,可能为Null指采用符号默认的样式</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Draw(Bitmap bitmap, Point2Ds points, GeoStyle style)
        {
            // Wraps the bitmap in a Graphics and hands off to the Graphics overload with the same
            // points and style. The Graphics is disposed in finally even if drawing throws, and
            // the bitmap is left to the caller. Graphics.FromImage throws for bitmaps with an
            // indexed pixel format before the try is entered.
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
            bool isSuccess = false;
            try
            {
                isSuccess = this.Draw(graphics, points, style);
            }
            finally
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }

            return isSuccess;
        }

        /// <summary>
        /// 绘制点符号。
        /// </summary>
        /// <param name="bitmap">位图对象。</param>
        /// <param name="geometry">可以为空，指采用符号默认的图形。</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Draw(Bitmap bitmap, Geometry geometry)
        {
            // Same wrapping as the Point2Ds overload, delegating to Draw(Graphics, Geometry).
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
            bool isSuccess = false;
            try
            {
                isSuccess = this.Draw(graphics, geometry);
            }
            finally
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }

            return isSuccess;
        }

        #endregion
        #region "ReadOnly property"

        /// <summary>
        /// Scans the strokes in order and returns at the first whose native type is Compound; a
        /// symbol with no strokes returns false. The count is re-read from native code on every
        /// pass.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal bool ContainsCompoundStroke()
        {
            UGNamespace.UGMarkerSymbol* pMarkerSymbol = (UGNamespace.UGMarkerSymbol*)m_pUGSymbol;
            for (int i = 0; i < UGNamespace.MarkerLibrary.GetStrokeCount(pMarkerSymbol); i++)
            {
                var pUGStroke = UGNamespace.MarkerLibrary.GetStroke(pMarkerSymbol, i);
                if (UGNamespace.MarkerLibrary.GetStrokeType(pUGStroke) == UGNamespace.UGMarkerSymStroke.StorkeType.Compound)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Converts a display width to symbol units by scaling against the width of the marker's
        /// native bounds: result = displayWidth * 50000 / boundsWidth, rounded half away from zero.
        /// Example: displayWidth 10 with a bounds width of 100000 gives 5.0, returned as 5. A
        /// non-positive input returns 0 without touching native code, and -1 is returned only when
        /// the rectangle pointer is null.
        /// </summary>
        internal int ComputeSymbolWidth(int displayWidth)
        {
            if (displayWidth > 0)
            {
                NativeLayouts.OgdcRect* pRect;
                double result;
                // A 16-byte native block is allocated and then constructed as a rectangle. If
                // Construct throws, isConstructed stays false and finally frees the raw block. On
                // success the rectangle is disposed and deleted right after its size is read.
                NativeLayouts.OgdcRect* pRect2 = NativeHeap.New(16);
                bool isConstructed = false;
                try
                {
                    if (pRect2 != null)
                    {
                        pRect = pRect2->Construct();
                    }
                    else
                    {
                        pRect = null;
                    }
                    isConstructed = true;
                }
                finally
                {
                    if (!isConstructed)
                    {
                        NativeHeap.Delete(pRect2);
                    }
                }

                UGNamespace.UGMarkerSymbol* pMarkerSymbol = (UGNamespace.UGMarkerSymbol*)m_pUGSymbol;
                pMarkerSymbol->GetBounds(pRect);
                if (pRect != null)
                {
                    int displayCoord = pRect->GetWidth();
                    pRect->Dispose();
                    NativeHeap.Delete(pRect);
                    result = displayWidth * 50000.0 / displayCoord;
                    if (result > 0)
                    {
                        // The int cast truncates toward zero, so adding 0.5 rounds: 4.6 becomes 5
                        // and 4.4 becomes 4. The else branch mirrors this for negatives, so -4.6
                        // becomes -5.
                        return (int)(result + 0.5);
                    }
                    else
                    {
                        return (int)(result - 0.5);
                    }
                }
            }
            else
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Height counterpart of ComputeSymbolWidth, using the bounds height. Example:
        /// displayHeight 8 with a bounds height of 40000 gives 8 * 50000 / 40000 = 10. Non-positive
        /// input returns 0 and a null rectangle returns -1.
        /// </summary>
        internal int ComputeSymbolHeight(int displayHeight)
        {
            if (displayHeight > 0)
            {
                NativeLayouts.OgdcRect* pRect;
                double result;
                NativeLayouts.OgdcRect* pRect2 = NativeHeap.New(16);
                bool isConstructed = false;
                try
                {
                    if (pRect2 != null)
                    {
                        pRect = pRect2->Construct();
                    }
                    else
                    {
                        pRect = null;
                    }
                    isConstructed = true;
                }
                finally
                {
                    if (!isConstructed)
                    {
                        NativeHeap.Delete(pRect2);
                    }
                }

                UGNamespace.UGMarkerSymbol* pMarkerSymbol = (UGNamespace.UGMarkerSymbol*)m_pUGSymbol;
                pMarkerSymbol->GetBounds(pRect);
                if (pRect != null)
                {
                    int displayCoord = pRect->GetHeight();
                    pRect->Dispose();
                    NativeHeap.Delete(pRect);
                    result = displayHeight * 50000.0 / displayCoord;
                    if (result > 0)
                    {
                        return (int)(result + 0.5);
                    }
                    else
                    {
                        return (int)(result - 0.5);
                    }
                }
            }
            else
            {
                return 0;
            }
            return -1;
        }


        /// <summary>
        /// Inverse of ComputeSymbolWidth: result = boundsWidth * symbolWidth / 50000, rounded half
        /// away from zero. Example: bounds width 12345 and symbolWidth 4 give 49380 / 50000 =
        /// 0.9876, returned as 1. Non-positive input returns 0 and a null rectangle returns -1.
        /// </summary>
        internal int ComputeDisplayWidth(int symbolWidth)
        {
            if (symbolWidth > 0)
            {
                NativeLayouts.OgdcRect* pRect;
                double result;
                NativeLayouts.OgdcRect* pRect2 = NativeHeap.New(16);
                bool isConstructed = false;
                try
                {
                    if (pRect2 != null)
                    {
                        pRect = pRect2->Construct();
                    }
                    else
                    {
                        pRect = null;
                    }
                    isConstructed = true;
                }
                finally
                {
                    if (!isConstructed)
                    {
                        NativeHeap.Delete(pRect2);
                    }
                }

                UGNamespace.UGMarkerSymbol* pMarkerSymbol = (UGNamespace.UGMarkerSymbol*)m_pUGSymbol;
                pMarkerSymbol->GetBounds(pRect);
                if (pRect != null)
                {
                    int displayCoord = pRect->GetWidth();
                    pRect->Dispose();
                    NativeHeap.Delete(pRect);
                    result = (displayCoord * symbolWidth) / 50000.0;
                    if (result > 0)
                    {
                        return (int)(result + 0.5);
                    }
                    else
                    {
                        return (int)(result - 0.5);
                    }
                }
            }
            else
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Height counterpart of ComputeDisplayWidth. Example: bounds height 40000 and symbolHeight
        /// 10 give 400000 / 50000 = 8, the inverse of the ComputeSymbolHeight example.
        /// </summary>
        internal int ComputeDisplayHeight(int symbolHeight)
        {
            if (symbolHeight > 0)
            {
                NativeLayouts.OgdcRect* pRect;
                double result;
                NativeLayouts.OgdcRect* pRect2 = NativeHeap.New(16);
                bool isConstructed = false;
                try
                {
                    if (pRect2 != null)
                    {
                        pRect = pRect2->Construct();
                    }
                    else
                    {
                        pRect = null;
                    }
                    isConstructed = true;
                }
                finally
                {
                    if (!isConstructed)
                    {
                        NativeHeap.Delete(pRect2);
                    }
                }

                UGNamespace.UGMarkerSymbol* pMarkerSymbol = (UGNamespace.UGMarkerSymbol*)m_pUGSymbol;
                pMarkerSymbol->GetBounds(pRect);
                if (pRect != null)
                {
                    int displayCoord = pRect->GetHeight();
                    pRect->Dispose();
                    NativeHeap.Delete(pRect);

                    result = (displayCoord * symbolHeight) / 50000.0;
                    if (result > 0)
                    {
                        return (int)(result + 0.5);
                    }
                    else
                    {
                        return (int)(result - 0.5);
                    }
                }
            }
            else
            {
                return 0;
            }
            return -1;
        }

        #endregion
        #region "方法函数"
        /// <summary>
        /// 将点符号转化为点对象。
        /// </summary>
        /// <param name="center">点对象的坐标。</param>
        /// <param name="size">要素的基本大小。</param>
        public unsafe Geometry ToGeometry(Point2D center, double size)
        {
            // Builds a size-by-size Rectangle2D from center and delegates to
            // ToGeometry(Rectangle2D, Boolean) with false; size is not range-checked here.
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            Rectangle2D bounds;
            Size2D tempSize = new Size2D(size, size);
            bounds = new Rectangle2D(center, tempSize);
            return this.ToGeometry(bounds, false);
        }

        /// <summary>
        /// <para>将点符号转化为点几何对象。</para>
        /// <para>
        /// 以参数isToRegion为false调用另一重载函数ToGeometry(Rectangle2D, Boolean)。
        /// </para>
        /// </summary>
        /// <param name="bounds">点对象的存在范围。</param>
        public Geometry ToGeometry(Rectangle2D bounds)
        {
            // Has no disposed check of its own, unlike the Point2D overload.
            return this.ToGeometry(bounds, false);
        }

        /// <summary>
        /// Same guard as the base DisposeCore but calls SymbolMarker's own DisposeInternal.
        /// Dispose(true) runs this one first and the base one afterwards through
        /// base.Dispose(true).
        /// </summary>
        private void DisposeCore()
        {
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            DisposeInternal();
        }

        /// <summary>
        /// Releases managed state only: stroke wrappers are detached, and the list and the library
        /// reference are dropped. m_pUGSymbol is not touched here; base.Dispose runs next in both
        /// branches of Dispose.
        /// </summary>
        private void DisposeInternal()
        {
            if (m_symbolMarkerStrokes != null)
            {
                foreach (var stroke in m_symbolMarkerStrokes)
                {
                    stroke.ClearHandle();
                }
                this.m_symbolMarkerStrokes.Clear();
                this.m_symbolMarkerStrokes = null;
            }
            this.m_symbolLibrary = null;
        }

        #endregion
        #region Read-write propertys

        /// <summary>
        /// 点符号的大小，单位为0.1毫米。系统默认值为140。
        /// </summary>
        public int Size
        {
            get
            {
                if (m_pUGSymbol == null)
                {
                    throw new ObjectDisposedException("SymbolMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                
                // Read straight from the native symbol, in units of 0.1 mm; no value is cached on
                // the managed side.
                return UGNamespace.SymbolMarker.GetSize((UGNamespace.UGMarkerSymbol*)m_pUGSymbol);
            }
            set
            {
                if (m_pUGSymbol == null)
                {
                    throw new ObjectDisposedException("SymbolMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                
                // Written straight to the native symbol with no range check, so any int, including
                // zero or negatives, reaches native code.
                UGNamespace.SymbolMarker.SetSize((UGNamespace.UGMarkerSymbol*)m_pUGSymbol, value);
            }
        }

        /// <summary>
        /// 设置SymbolMarkerStroke实例，从0开始计数。
        /// </summary>
        public SymbolMarkerStroke this[int index]
        {
            get
            {
                if (m_pUGSymbol == null)
                {
                    throw new ObjectDisposedException("SymbolMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Returns the cached wrapper from the list, so repeated reads give the same
                // instance until RefreshManagedFields rebuilds the list. An out-of-range index
                // throws ArgumentOutOfRangeException from List.
                return m_symbolMarkerStrokes[index];
            }
            // Keeps the existing wrapper at index and calls Reset on it with value. The list
            // entry's identity is unchanged, and value itself is not stored in the list.
            set
            {
                if (m_pUGSymbol == null)
                {
                    throw new ObjectDisposedException("SymbolMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                if (value == null)
                {
                    throw new ArgumentNullException("value", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                //index不需要检查范围，List类查询时会自行检查上下限。
                m_symbolMarkerStrokes[index].Reset(value);
            }
        }

        /// <summary>
        /// 点符号中包含的点符号笔画的数量。
        /// </summary>
        public int Count
        {
            get 
            {
                if (m_pUGSymbol == null)
                {
                    throw new ObjectDisposedException("SymbolMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Reads the native stroke count rather than the list's. Insert's bound, the move
                // methods and Add's returned index all use this count.
                return UGNamespace.MarkerLibrary.GetStrokeCount((UGNamespace.UGMarkerSymbol*)m_pUGSymbol);
            }
        }
        #endregion
        #region Read-write method
        /// <summary>
        /// 将符号笔画添加到点符号的末尾（绘制顺序的最上面，即最后绘制）。
        /// </summary>
        /// <param name="stroke">要添加的符号笔画。</param>
        /// <returns>符号笔画添加成功后，返回该笔画在点符号中的绘制序号，从零开始计数，小于点符号的笔画总数。</returns>
        public int Add(SymbolMarkerStroke stroke)
        {
            // The stroke passed in is not placed into the symbol. A new native stroke is built
            // from its handle in a fresh 320-byte block, and a new wrapper around that block is
            // what the list receives.
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if (stroke == null)
            {
                throw new ArgumentNullException("stroke", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            if (stroke.ugcHandle == null)
            {
                throw new ObjectDisposedException("stroke", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            UGNamespace.UGMarkerSymStroke* pMarkerSymStroke;
            // If Copy throws, isConstructed stays false and finally frees the raw block; otherwise
            // the block is used through pMarkerSymStroke.
            UGNamespace.UGMarkerSymStroke* pMarkerSymStroke2 = (UGNamespace.UGMarkerSymStroke*)NativeHeap.New(320);
            bool isConstructed = false;
            try
            {
                if (pMarkerSymStroke2 != null)
                {
                    pMarkerSymStroke = pMarkerSymStroke2->Copy(stroke.ugcHandle);
                }
                else
                {
                    pMarkerSymStroke = null;
                }
                isConstructed = true;
            }
            finally
            {
                if (!isConstructed)
                {
                    NativeHeap.Delete(pMarkerSymStroke2);
                }
            }

            {
                // Native and managed sides are appended together so their indices stay aligned.
                // The return is the new last index, for example 3 when the symbol had 3 strokes
                // before.
                UGNamespace.MarkerLibrary.AddStroke((UGNamespace.UGMarkerSymbol*)m_pUGSymbol, pMarkerSymStroke);
                m_symbolMarkerStrokes.Add(new SymbolMarkerStroke(pMarkerSymStroke, false));
                return Count - 1;
            }
        }
        /// <summary>
        /// 将SymbolStroke对象添加到SymbolMarker中的指定索引处。
        /// </summary>
        /// <param name="index">指定的对象添加到该集合中的位置，从0开始计数。</param>
        /// <param name="stroke">要添加到集合中的SymbolStroke。</param>
        /// <returns>添加是否成功。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Insert(int index, SymbolMarkerStroke stroke)
        {
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // index may equal Count, which appends: with 3 strokes, 0 through 3 are accepted and 4
            // throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
            if (stroke == null)
            {
                throw new ArgumentNullException("stroke", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            if (stroke.ugcHandle == null)
            {
                throw new ObjectDisposedException("stroke", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            UGNamespace.UGMarkerSymStroke* pMarkerSymStroke;
            // Same copy-into-a-new-320-byte-block flow as Add: the argument is not stored, and the
            // raw block is freed if Copy throws.
            UGNamespace.UGMarkerSymStroke* pMarkerSymStroke2 = (UGNamespace.UGMarkerSymStroke*)NativeHeap.New(320);
            bool isConstructed = false;
            try
            {
                if (pMarkerSymStroke2 != null)
                {
                    pMarkerSymStroke = pMarkerSymStroke2->Copy(stroke.ugcHandle);
                }
                else
                {
                    pMarkerSymStroke = null;
                }
                isConstructed = true;
            }
            finally
            {
                if (!isConstructed)
                {
                    NativeHeap.Delete(pMarkerSymStroke2);
                }
            }

            {
                // Both sides insert at the same index, keeping the wrapper list aligned with the
                // native strokes. The method returns true whenever it gets this far.
                UGNamespace.MarkerLibrary.InsertStroke((UGNamespace.UGMarkerSymbol*)m_pUGSymbol, index, pMarkerSymStroke);
                m_symbolMarkerStrokes.Insert(index, new SymbolMarkerStroke(pMarkerSymStroke, false));
                return true;
            }
        }
        /// <summary>
        /// 从集合中移除指定索引处的SymbolMarkerStroke。
        /// </summary>
        /// <param name="index">指定的SymbolMarkerStroke索引位置，从0开始计数。</param>
        /// <returns>移除操作是否成功。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Remove(int index)
        {
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The list indexer here also serves as the range check, so an invalid index throws
            // ArgumentOutOfRangeException before any native stroke is removed. The wrapper is
            // detached first, so a reference a caller still holds sees a null handle.
            m_symbolMarkerStrokes[index].ClearHandle();
            m_symbolMarkerStrokes.RemoveAt(index);

            // Removes exactly one native stroke at the same index; any nonzero native result is
            // reported as success.
            var removeSuccessful = UGNamespace.MarkerLibrary.RemoveStroke((UGNamespace.UGMarkerSymbol*)m_pUGSymbol, index, 1) == 0 ? (byte)0 : (byte)1;
            return removeSuccessful != 0;
        }
        /// <summary>
        /// 搜索指定SymbolMarkerStroke内容，并返回集合内的第一个匹配项的索引。
        /// </summary>
        /// <param name="stroke">要在当前集合中定位的SymbolMarkerStroke对象。</param>
        /// <returns>指定SymbolMarkerStroke内容的第一个匹配项的从零开始索引。</returns>
        public int IndexOf(SymbolMarkerStroke stroke)
        {
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Searches the managed wrapper list with List.IndexOf, so a wrapper obtained from this
            // symbol's indexer is found at its position, and -1 comes back when there is no match.
            return m_symbolMarkerStrokes.IndexOf(stroke);
        }
        /// <summary>
        /// 使当前指定位置的笔画向前移动一个位置。
        /// </summary>
        /// <param name="index">当前笔画的序号，从0开始计数。</param>
        /// <returns>移动是否成功。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool BringForward(int index)
        {
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException("index", ResourceStrings.ArgumentOutOfRange);
            }

            // Index 0 is already first, so it returns true without calling MoveTo. Otherwise the
            // stroke moves from index to index - 1, for example from 2 to 1.
            var isSuccess = index == 0 ? true : false;
            if (!isSuccess)
            {
                isSuccess = MoveTo(index, index - 1);
            }
            return isSuccess;
        }

        /// <summary>
        /// 使当前指定位置的笔画向后移动一个位置。
        /// </summary>
        /// <param name="index">当前笔画的序号，从0开始计数。</param>
        /// <returns>移动是否成功。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SendBackward(int index)
        {
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException("index", ResourceStrings.ArgumentOutOfRange);
            }

            // The last index, Count - 1, cannot move further and returns true. Otherwise the
            // stroke moves to index + 1: with 4 strokes, index 1 goes to 2 and index 3 returns
            // true at once.
            var isSuccess = index == Count - 1 ? true : false;
            if (!isSuccess)
            {
                isSuccess = MoveTo(index, index + 1);
            }
            return isSuccess;
        }
        /// <summary>
        /// 将指定位置的笔画移至最前面。
        /// </summary>
        /// <param name="index">当前笔画的序号，从0开始计数。</param>
        /// <returns>移动是否成功。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool BringToFront(int index)
        {
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException("index", ResourceStrings.ArgumentOutOfRange);
            }

            // Moves the stroke straight to index 0, for example from index 3 of 5 to 0; index 0
            // itself returns true without calling MoveTo.
            var isSuccess = index == 0 ? true : false;
            if (!isSuccess)
            {
                isSuccess = MoveTo(index, 0);
            }
            return isSuccess;
        }

        /// <summary>
        /// 将指定位置的笔画移至最后面。
        /// </summary>
        /// <param name="index">当前笔画的序号，从0开始计数。</param>
        /// <returns>移动是否成功。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SendToBack(int index)
        {
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException("index", ResourceStrings.ArgumentOutOfRange);
            }

            // Moves the stroke to Count - 1, for example from index 1 of 5 to 4; an index that is
            // already last returns true with no move.
            var isSuccess = index == Count - 1 ? true : false;
            if (!isSuccess)
            {
                isSuccess = MoveTo(index, Count - 1);
            }
            return isSuccess;
        }

        #endregion

        /// <summary>
        /// 符号类型。
        /// <para>点符号类型。本函数返回Marker表示点符号。</para>
        /// </summary>
        public override SymbolType Type
        {
            // A constant with no disposed check, so it can still be read after the symbol has been
            // released.
            get { return SymbolType.Marker; }
        }

        /// <summary>
        /// 计算并返回给定符号大小的显示大小。
        /// </summary>
        /// <param name="symbolSize">给定符号大小，单位为0.1毫米。</param>
        /// <returns>符号显示大小，单位为像素。</returns>
        public int ComputeDisplaySize(int symbolSize)
        {
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Zero and negatives are rejected with ArgumentException before the conversion, which
            // is done entirely in native code.
            if (symbolSize <= 0)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "symbolSize");
            }

            return UGNamespace.SymbolMarker.ComputeDisplaySize((UGNamespace.UGMarkerSymbol*)m_pUGSymbol, symbolSize);
        }

        /// <summary>
        /// 计算并返回给定显示大小的符号大小。
        /// </summary>
        /// <param name="displaySize">指定的显示大小，单位：像素。</param>
        /// <returns>符号大小，单位为0.1毫米。</returns>
        public int ComputeSymbolSize(int displaySize)
        {
            // Reads the handle once into a local and uses that copy for both the check and the
            // native call.
            UGNamespace.UGSymbol* pUGSymbol = m_pUGSymbol;
            if (pUGSymbol == null)
            {
                throw new ObjectDisposedException("SymbolMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if (displaySize <= 0)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "displaySize");
            }

            return UGNamespace.SymbolMarker.ComputeSymbolSize((UGNamespace.UGMarkerSymbol*)pUGSymbol, displaySize);
        }
        #region 内部Dispose成员

        /// <summary>
        /// 释放符号占用的资源。
        /// </summary>
		/// <param name="disposing">表示是否手动释放符号占用的资源，true 表示是。</param>
		[HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Each branch runs the marker's own cleanup and then, in finally, the base Dispose
            // with the same flag. The base release is therefore attempted even if DisposeCore
            // throws for a non-disposable marker. With disposing true, the base then repeats the
            // m_isDisposable check.
            if (disposing)
            {
                try {
                        DisposeCore();
                }
                 finally {
                    base.Dispose(true);
                }
            }
            else
            {
                try {
                    DisposeInternal();
                }
                 finally {
                    base.Dispose(false);
                }
            }
        }

        #endregion
    }
}
