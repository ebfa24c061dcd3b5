/*
 * Wraps a native fill symbol and presents only its atomic entries of type FILL3DBASETYPE as an
 * indexed list of SymbolFill3DBase objects. InitManagedField builds that list from the native
 * entries, so list indices count 3D entries only. They differ from native indices whenever other
 * entry types are interleaved, and Remove converts between the two. The public Draw overloads all
 * render the material image of the first 3D entry, obtained through GetThumbnail. ClearHandle and
 * disposal clear every entry's handle and drop the list; after that, GetThumbnail throws
 * ObjectDisposedException.
 */
namespace SuperMap.Data
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Security;

    /// <summary>
    /// <para> 面符号对象。 </para>
    /// </summary>
    /// <remarks>
    /// <para> 面符号对象可包含一个或多个面符号填充对象。 </para>
    /// <para> 面符号是由复合方式、面符号填充对象构成，复合方式决定了多个面符号填充对象间的叠加方式。 </para>
    /// </remarks>
    internal partial class SymbolFill3D : Symbol
    {
        /// <summary>
        /// One wrapper per native FILL3DBASETYPE entry, in native order; null after ClearHandle or
        /// disposal.
        /// </summary>
        private List<SymbolFill3DBase> m_symbolFillBases;

        private unsafe void InitManagedField() {
            m_symbolFillBases = new List<SymbolFill3DBase>();

            int fillSymbolCount;
        	// Example: if the native types are [other, 3D, other, 3D], the loop adds wrappers for
        	// native positions 1 and 3 as list indices 0 and 1.
        	UGC.UGFillSymbol* pFill = (UGC.UGFillSymbol*)m_pUGSymbol;
            fillSymbolCount = UGC.UGFillSymbol.GetFillSymbolCount(pFill);
            int i;
            for(i = 0; i < fillSymbolCount; i++)
            {
                if (UGC.UGAtomicSymbol.GetType(UGC.UGFillSymbol.GetAtomicSymbol(pFill, i)) == UGC.UGAtomicSymbol.UGAtomicSymbolType.FILL3DBASETYPE)
                {
                    // Each wrapper is given the native atomic symbol pointer and m_symbolLibrary.
                    m_symbolFillBases.Add(new SymbolFill3DBaseMaterial(UGC.UGFillSymbol.GetAtomicSymbol(pFill, i), m_symbolLibrary));
                }
            }

        }
        
        /// <summary>
        /// <para> 绘制面符号的缩略图。 </para>
        /// </summary>
        /// <param name="bitmap"> 目的Bitmap。 </param>
        /// <param name="points"> Point 组成的数组，是指定要绘制线符号的；点集合。 </param>
        /// <param name="style"> 在绘制时使用的显示风格。</param>
        /// <returns> 如果绘制成功则返回true，否则返回false。</returns>
        public override unsafe bool Draw(Bitmap bitmap, Point2Ds points, GeoStyle style) {
            if (m_pUGSymbol == null) {
                throw new ObjectDisposedException("SymbolFill", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap);
            try {
                // The points and style arguments are not used. The thumbnail is stretched to the
                // target bitmap's full width and height, and the Graphics created from the bitmap
                // is disposed in finally even if GetThumbnail throws.
                Bitmap thumbBitmap = GetThumbnail();
                g.DrawImage(thumbBitmap, 0, 0, bitmap.Width, bitmap.Height);
            } finally {
                if (g != null) {
                    g.Dispose();
                }
            }
            return true;
        }
        
        /// <summary>
        /// <para> 绘制面符号的缩略图。 </para>
        /// </summary>
        /// <param name="graphics"> 绘制区域。 </param>
        /// <param name="points"> Point 组成的数组，是指定要绘制面符号的；点集合。 </param>
        /// <param name="style"> 在绘制时使用的显示风格。</param>
        /// <returns> 如果绘制成功则返回true，否则返回false。</returns>
        public override unsafe bool Draw(Graphics graphics, Point2Ds points, GeoStyle style) {
            if (m_pUGSymbol == null) {
                throw new ObjectDisposedException("SymbolFill", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            
            // Unlike the Bitmap overload, this draws the thumbnail at its own size at the origin
            // of the supplied graphics, which this method does not dispose.
            Bitmap thumbBitmap = GetThumbnail();
            graphics.DrawImage(thumbBitmap, 0, 0, thumbBitmap.Width, thumbBitmap.Height);
            
            return true;
        }
        
        /// <summary>
        /// <para> 使用指定的几何对象，以其自身形状绘制面符号的缩略图。</para>
        /// </summary>
        /// <param name="bitmap"> 绘制的目标 Bitmap。 </param>
        /// <param name="geometry"> 绘制使用的几何对象。 </param>
        /// <returns> 如果绘制成功则返回true，否则返回false。</returns>
        public override unsafe bool Draw(Bitmap bitmap, Geometry geometry) {
            if (m_pUGSymbol == null) {
                throw new ObjectDisposedException("SymbolFill3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            Graphics g = Graphics.FromImage(bitmap);
            try {
                // The geometry argument is not used; the output matches the Bitmap-and-points
                // overload.
                Bitmap thumbBitmap = GetThumbnail();
                g.DrawImage(thumbBitmap, 0, 0, bitmap.Width, bitmap.Height);
            } finally {
                if (g != null) {
                    g.Dispose();
                }
            }
            return true;
        }
        
        /// <summary>
        /// <para> 使用指定的几何对象，以其自身形状绘制二维模型面符号的缩略图。</para>
        /// </summary>
        /// <param name="graphics"> 绘制区域。 </param>
        /// <param name="geometry"> 绘制使用的几何对象。 </param>
        /// <returns> 如果绘制成功则返回true，否则返回false。</returns>
        public override unsafe bool Draw(Graphics graphics, Geometry geometry) {
            if (m_pUGSymbol == null) {
                throw new ObjectDisposedException("SymbolFill", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            
            // The geometry argument is not used; the thumbnail is drawn unscaled at (0, 0).
            Bitmap thumbBitmap = GetThumbnail();
            graphics.DrawImage(thumbBitmap, 0, 0, thumbBitmap.Width, thumbBitmap.Height);

            return true;
        }

        internal override unsafe bool Draw(UGC.UGGraphics* pUGGraphics, Point2Ds points, GeoStyle style) {
            if (m_pUGSymbol == null) {
                throw new ObjectDisposedException("SymbolFill", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // This method does no native-graphics drawing; once the disposed check passes it
            // always returns false.
            return false;
        }

        internal override void ClearHandle() {
            // Each entry's handle is cleared before the list is dropped, so wrappers still held by
            // callers no longer point at native data. A second call finds the list null and goes
            // straight to the base.
            if(m_symbolFillBases != null)
            {
                foreach (SymbolFill3DBase fillBase in m_symbolFillBases)
                {
                    fillBase.ClearHandle();
                }
                this.m_symbolFillBases.Clear();
                this.m_symbolFillBases = null;
            }
            base.ClearHandle();
        }

        // =========================================================================

        /// <summary>
        /// 释放由 SymbolFill3D 类的实例所使用的所有资源。
        /// </summary>
        /// <remarks>
        /// <para>调试的时候可以通过捕捉异常来检查对象是否已经释放资源。</para>
        /// <para>调用这个方法之后再访问对象的成员属性将引发一个异常，表明这个对象已经被释放了。</para>
        /// <para>Dispose 方法调用完之后，系统会自动调用垃圾回收器来立即回收资源。</para>
        /// </remarks>
        /// <param name="disposing">表示是否同时释放托管资源，为 true 时释放托管资源和非托管资源，为 false 时只释放非托管资源（如由其他对象持有的对象引用）。
        /// 资源类如果派生自 SuperMap.Data.ResourceManager.DisposableObject, 则忽略此参数</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing) {
            // With disposing true, the call first checks m_isDisposable through
            // DisposeUnmanagedResource. base.Dispose runs in finally, so it still executes when
            // that check throws InvalidOperationException.
            if (disposing) {
                try {
                    this.DisposeUnmanagedResource();
                    
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                // The finalizer path skips the m_isDisposable check and only releases the managed
                // list and the library reference.
                try {
                    this.DisposeManagedResource();
                }
                finally {
                    base.Dispose(false);
                }
            }
        }

        private void DisposeUnmanagedResource() {
            // Throws when the symbol is not marked disposable; otherwise it performs the same
            // managed cleanup as the finalizer path.
            if (!this.m_isDisposable) {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            this.DisposeManagedResource();
        }
        
        private void DisposeManagedResource() {
            if(m_symbolFillBases != null)
            {
                foreach (SymbolFill3DBase fillBase in m_symbolFillBases)
                {
                    fillBase.ClearHandle();
                }
                this.m_symbolFillBases.Clear();
                this.m_symbolFillBases = null;
            }
            // Unlike ClearHandle, this also drops the symbol library reference, so the indexer
            // setter afterwards finds no library to flag as modified.
            this.m_symbolLibrary = null;
        }

        /// <summary>
        /// <para> 移除指定索引处的二维模型面符号填充对象。</para>
        /// </summary>
        /// <param name="index"> 要移除的二维模型面符号填充对象的索引。</param>
        public unsafe bool Remove(int index) {
            if(m_pUGSymbol == null) {
                throw new ObjectDisposedException("SymbolFill3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The managed list is indexed by 3D entries only, while the native Remove takes an
            // index over all fill symbols, so the native index of the entry is looked up first.
            int nativeIndex = -1;
            // Walks the native entries, counting only 3D ones, until the requested one is reached.
            // For the [other, 3D, other, 3D] example, index 1 yields nativeIndex 3.
            int fillSymbolCount = UGC.UGFillSymbol.GetFillSymbolCount((UGC.UGFillSymbol*)m_pUGSymbol);
            for (int i = 0, found = 0; i < fillSymbolCount; i++) {
                if (UGC.UGAtomicSymbol.GetType(UGC.UGFillSymbol.GetAtomicSymbol((UGC.UGFillSymbol*)m_pUGSymbol, i)) == UGC.UGAtomicSymbol.UGAtomicSymbolType.FILL3DBASETYPE) {
                    if (found == index) {
                        nativeIndex = i;
                        break;
                    }
                    found++;
                }
            }
            // If index is out of range, the List indexer throws ArgumentOutOfRangeException here,
            // before the native Remove is reached. The managed entry is cleared and removed first,
            // so both views lose the same element.
            m_symbolFillBases[index].ClearHandle();
            m_symbolFillBases.RemoveAt(index);
            // A native result of 0 maps to false and any other value to true.
            return UGC.UGFillSymbol.Remove((UGC.UGFillSymbol*)m_pUGSymbol, nativeIndex) == 0 ? false : true;
        }

        /// <summary>
        /// <para> 返回该面符号的缩略图。</para>
        /// </summary>
        /// <returns>
        /// <para> 此面符号的缩略图。</para>
        /// </returns>
        public unsafe Bitmap GetThumbnail() {
            // Only the first 3D entry's material image is used. When the list is null this throws
            // ObjectDisposedException; when it is empty, the List indexer throws
            // ArgumentOutOfRangeException instead.
            if (m_symbolFillBases != null && m_symbolFillBases[0]!=null) {
                return
                    Toolkit.UGImageDataToBitMap(UGC.UGMaterial.GetImage(UGC.UGMaterialSymbol.GetMaterial(m_symbolFillBases[0].ugcHandle)));
            }
            throw new ObjectDisposedException("SymbolFill3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
        }
        
        /// <summary>
        /// <para>根据索引获取面符号填充对象。</para>
        /// </summary>
        /// <returns>返回指定索引的面符号填充对象。</returns>
        /// <param name="index">要获取的面符号填充对象的索引。</param>
        public unsafe SymbolFill3DBase this[int index] {
            get {
                if (m_pUGSymbol == null) {
                    throw new ObjectDisposedException("SymbolFill3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Indexes the managed 3D-only list, so valid indices are 0 to Count-1, not native
                // positions.
                return m_symbolFillBases[index];
            }
            
            set {
                if (m_pUGSymbol == null) {
                    throw new ObjectDisposedException("SymbolFill3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                
                if (value == null) {
                    throw new ArgumentNullException("value", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }
                
                if (value.ugcHandle == null) {
                    throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The checks run in order: disposed symbol, null value, cleared value handle, then
                // the atomic type, which must be FILL3DBASETYPE.
                if (UGC.UGAtomicSymbol.GetType(value.ugcHandle) != UGC.UGAtomicSymbol.UGAtomicSymbolType.FILL3DBASETYPE)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.ArgumentTypeInvalid), "fillBase");
                }

                // Reset is called on the existing wrapper at index rather than putting value into
                // the list. The list slot keeps the same object, so references that callers
                // already hold stay in the list.
                m_symbolFillBases[index].Reset(value);

                SymbolLibrary symbolLibrary = m_symbolLibrary;
                if (symbolLibrary != null) {
                    // Marks the fill library as modified when a symbol library is set.
                    UGC.UGLibraryManager.SetModifiedFlag(symbolLibrary.ugcHandle,UGC.UGLibraryManager.WhichLibrary.FILL_LIB);
                }
            }
        }

        /// <summary>
        /// <para>返回面符号中所包含的二维模型面符号填充对象的数目。</para>
        /// </summary>
        public unsafe int Count {
            get {
                if(m_pUGSymbol == null) {
                    throw new ObjectDisposedException("SymbolFill3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                //此处计数只统计面符号填充对象类型为二维模型符号的对象
                int i, count, fillSymbolCount;

                // Counts the native entries on each call rather than using the managed list's
                // Count. For [other, 3D, other, 3D] it returns 2.
                fillSymbolCount = UGC.UGFillSymbol.GetFillSymbolCount((UGC.UGFillSymbol*)m_pUGSymbol);
                count = 0;
                for(i = 0; i < fillSymbolCount; i++) {
                    if (UGC.UGAtomicSymbol.GetType(UGC.UGFillSymbol.GetAtomicSymbol((UGC.UGFillSymbol*)m_pUGSymbol, i)) == UGC.UGAtomicSymbol.UGAtomicSymbolType.FILL3DBASETYPE) {
                        count++;
                    }
                }
                return count;
            }
        }



        /// <summary>
        /// <para>返回面符号类型。</para>
        /// </summary>
        public override SymbolType Type {
            get {
                return SymbolType.Fill3D;
            }
        }
    }
}
