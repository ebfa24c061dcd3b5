using System;
using System.Drawing;

namespace SuperMap.Data
{
    public abstract unsafe partial class Symbol
    {

        /// <summary>
        /// Points the new wrapper at a native symbol, or at a copy of it with cloneable set.
        /// </summary>
        private protected void Initialize(UGNamespace.UGSymbol* pUGSymbol, SymbolLibrary symbolLibrary, bool cloneable)
        {
            // With cloneable set, the wrapper works on its own copy, and the symbol passed in is
            // left untouched.
            m_pUGSymbol = cloneable ? UGNamespace.SymbolObj.Clone(pUGSymbol) : pUGSymbol;
            m_symbolLibrary = symbolLibrary;
        }

        /// <summary>
        /// The native symbol of a symbol handed in as the argument paramName; throws when there is
        /// none or it is disposed.
        /// </summary>
        internal static UGNamespace.UGSymbol* HandleOf(Symbol symbol, string paramName)
        {
            if (symbol == null)
            {
                throw new ArgumentNullException(paramName, ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            if (symbol.ugcHandle == null)
            {
                throw new ObjectDisposedException(paramName, ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return symbol.ugcHandle;
        }

        /// <summary>
        /// Wraps a native symbol in the managed class of its kind; null for none.
        /// </summary>
        internal static Symbol CreateInstance(UGNamespace.UGSymbol* pUGSymbol, SymbolLibrary symbolLibrary, bool cloneable)
        {
            if (pUGSymbol == null)
            {
                return null;
            }
            // An unknown symbol type gives null, the same as a null pointer. Only Marker, Line and
            // Fill are cast to a more specific native type.
            switch ((SymbolType)UGNamespace.SymbolObj.GetSymbolType(pUGSymbol))
            {
                case SymbolType.Marker: return new SymbolMarker((UGNamespace.UGMarkerSymbol*)pUGSymbol, symbolLibrary, cloneable);
                case SymbolType.Line: return new SymbolLine((UGNamespace.UGLineSymbol*)pUGSymbol, symbolLibrary, cloneable);
                case SymbolType.Fill: return new SymbolFill((UGNamespace.UGFillSymbol*)pUGSymbol, symbolLibrary, cloneable);
                case SymbolType.Marker3D: return new SymbolMarker3D(pUGSymbol, symbolLibrary, cloneable);
                case SymbolType.PipeNode: return new SymbolPipeNode(pUGSymbol, symbolLibrary, cloneable);
                case SymbolType.RibbonTrail: return new SymbolRibbonTrail(pUGSymbol, symbolLibrary, cloneable);
                case SymbolType.Fill3D: return new SymbolFill3D(pUGSymbol, symbolLibrary, cloneable);
                default: return null;
            }
        }

        private static bool ChangeID(SymbolLibrary symbolLibrary, int oldID, int newID)
        {
            // Nonzero from the engine means the ID was changed.
            return UGNamespace.SymbolLibrary.ChangeID(symbolLibrary.ugcHandle, oldID, newID) != 0;
        }

        /// <summary>符号的名称。</summary>
        public string Name
        {
            get
            {
                if (m_pUGSymbol == null)
                {
                    throw new ObjectDisposedException("Symbol", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGNamespace.SymbolObj.GetName(m_pUGSymbol);
            }
            set
            {
                if (m_pUGSymbol == null)
                {
                    throw new ObjectDisposedException("Symbol", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGNamespace.SymbolObj.SetName(m_pUGSymbol, value);
            }
        }

        /// <summary>符号的全部内容存成字节流，可用 Load 读回。</summary>
        public byte[] Save()
        {
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("Symbol", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Never null: a null from the engine becomes an empty array.
            return UGNamespace.SymbolObj.SaveToBytes(m_pUGSymbol) ?? new byte[0];
        }

        /// <summary>从 Save 得到的字节流读回符号内容。</summary>
        public bool Load(byte[] data)
        {
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("Symbol", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if (data == null)
            {
                throw new ArgumentNullException("data", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // Nonzero from the engine means the bytes were loaded.
            return UGNamespace.SymbolObj.LoadFromBytes(m_pUGSymbol, data) != 0;
        }

        /// <summary>符号的缩略图；没有时为 null。</summary>
        public Bitmap GetThumbnail()
        {
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("Symbol", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return Toolkit.UGImageDataToBitMap(UGNamespace.SymbolObj.GetThumbnail(m_pUGSymbol));
        }

        /// <summary>设置符号的缩略图。</summary>
        public void SetThumbnail(Bitmap thumbnail)
        {
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("Symbol", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            UGNamespace.SymbolObj.SetThumbnail(m_pUGSymbol, Toolkit.BitMapToUGImageData(thumbnail));
        }

        /// <summary>
        /// Draws through the engine's own Draw on the device context of the graphics.
        /// </summary>
        private protected bool DrawOnGraphics(Graphics graphics, Point2Ds points, GeoStyle style)
        {
            if (m_pUGSymbol == null)
            {
                throw new ObjectDisposedException("Symbol", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if (graphics == null)
            {
                throw new ArgumentNullException("graphics", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // While the device context is held, other drawing calls on this Graphics fail, so it
            // is released in the outer finally.
            IntPtr hdc = graphics.GetHdc();
            try
            {
                // The native graphics draws on that device context. It is deleted in the inner
                // finally, before the device context is released.
                UGNamespace.UGGraphics* pUGGraphics = UGNamespace.UGGraphics.FromHDC(hdc);
                try
                {
                    return Draw(pUGGraphics, points, style);
                }
                finally
                {
                    UGNamespace.UGGraphics.Delete(pUGGraphics);
                }
            }
            finally
            {
                graphics.ReleaseHdc(hdc);
            }
        }

        private protected bool DrawOnBitmap(Bitmap bitmap, Point2Ds points, GeoStyle style)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException("bitmap", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // The Graphics is disposed after drawing, even if drawing throws.
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                return DrawOnGraphics(graphics, points, style);
            }
        }

        /// <summary>
        /// The engine draws the symbol along the points in the style, with the symbols of this
        /// symbol's library.
        /// </summary>
        private protected bool DrawNative(UGNamespace.UGGraphics* pUGGraphics, Point2Ds points, GeoStyle style)
        {
            if (points == null)
            {
                throw new ArgumentNullException("points", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // The points are copied into unmanaged memory that the engine reads during the draw.
            NativeLayouts.OgdcPoint2D* pPoints = Point2Ds.ToUGPoint2DArray(points.ToArray());
            try
            {
                // A missing library or style is passed to the engine as a null pointer.
                return UGNamespace.SymbolObj.Draw(pUGGraphics, m_pUGSymbol, m_symbolLibrary == null ? null : m_symbolLibrary.ugcHandle,
                    pPoints, points.Count, style == null ? null : style.ugcHandle) != 0;
            }
            finally
            {
                // Freed in finally, so the array is released even if the draw throws.
                OGDCNamespace.FreeMemory(pPoints, 2);
            }
        }
        /// <summary>
        /// Frees the native symbol when this wrapper owns it (a symbol made by its own
        /// constructor, not one lent by a library), then detaches.
        /// </summary>
        private void DisposeInternal()
        {
            // Only a symbol this wrapper owns is deleted. A symbol lent by a library is only
            // detached.
            if (m_isFinalizable && m_pUGSymbol != null)
            {
                Module1.delete(m_pUGSymbol);
            }
            ClearHandle();
        }
    }

    public unsafe partial class SymbolPipeNode
    {
        private void CleanHandle()
        {
            // Same rule as DisposeInternal: the native symbol is deleted only when owned, then
            // detached in every case.
            if (m_isFinalizable && m_pUGSymbol != null)
            {
                Module1.delete(m_pUGSymbol);
            }
            ClearHandle();
        }
    }
}
