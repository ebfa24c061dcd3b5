/*
 * Wraps a native ribbon-trail line symbol. All four public Draw overloads ignore their geometry,
 * point and style arguments and render the image from GetThumbnail. The Bitmap overloads scale
 * that image to the target bitmap; the Graphics overloads draw it at its own size. Parameter
 * settings are exposed through GetSymbolLine3DSettings. Explicit disposal checks m_isDisposable
 * before releasing managed state.
 */
namespace SuperMap.Data
{
    using System;
    using System.Drawing;

    /// <summary>
    /// <para>飞行轨迹线符号类。    </para>
    /// </summary>
    public partial class SymbolRibbonTrail : Symbol
    {
        /// <summary>
        /// Settings array handed out by GetSymbolLine3DSettings; it is exposed directly, not
        /// copied.
        /// </summary>
        private SymbolLine3DSetting[] m_SymbolLine3DParameterArray;

        /// <summary>
        /// <para>绘制飞行轨迹线符号的缩略图，缩略图为线符号的首尾被砍断的、转了90度之后的形状。    </para>
        /// </summary>
        /// <param name="bitmap"> 目的Bitmap。   </param>
        /// <param name="points"><para> Point 组成的数组，指定要绘制线符号的点集合。      </para></param>
        /// <param name="style"><para> 是线符号在绘制时的显示风格。显示风格包括线的宽度、颜色、倾斜角度等。      </para></param>
        /// <returns> 绘制成功返回true，否则返回false。   </returns>
        public override unsafe bool Draw(Bitmap bitmap, Point2Ds points, GeoStyle style)
        {
            if (m_pUGSymbol == null) {
                throw new ObjectDisposedException("SymbolRibbonTrail", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap); 
            try {
                // The thumbnail is stretched to the full bitmap size. The Graphics created here is
                // disposed in finally, even if GetThumbnail throws.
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
        /// <para>绘制飞行轨迹线符号的缩略图，缩略图为线符号的首尾被砍断的、转了90度之后的形状。    </para>
        /// </summary>
        /// <param name="graphics"> 绘制区域。     </param>
        /// <param name="points"><para> Point 组成的数组，指定要绘制线符号的点集合     </para> </param>
        /// <param name="style"><para> 是线符号在绘制时的显示风格。显示风格包括线的宽度、颜色、倾斜角度等。     </para></param>
        /// <returns> 绘制成功返回true，否则返回false。   </returns>
        public override unsafe bool Draw(Graphics graphics, Point2Ds points, GeoStyle style)
        {
            if (m_pUGSymbol == null) {
                throw new ObjectDisposedException("SymbolRibbonTrail", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            // The caller's Graphics is not disposed here; the thumbnail is drawn at its own width
            // and height at (0, 0).
            Bitmap thumbBitmap = GetThumbnail();
            graphics.DrawImage(thumbBitmap, 0, 0, thumbBitmap.Width, thumbBitmap.Height);
            return true;
        }

        /// <summary>
        /// <para>使用指定的几何对象，以其自身形状绘制飞行轨迹线符号的缩略图。    </para>
        /// </summary>
        /// <param name="bitmap"> 绘制的目标 Bitmap。    </param>
        /// <param name="geometry"><para> 绘制所使用的几何对象。点对象将不能绘制。    </para></param>
        /// <returns> 绘制成功返回true，否则返回false。   </returns>
        public override unsafe bool Draw(Bitmap bitmap, Geometry geometry)
        {
            if (m_pUGSymbol == null) {
                throw new ObjectDisposedException("SymbolRibbonTrail", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            Graphics g = Graphics.FromImage(bitmap);
            try {
                // The geometry is not consulted, so a point geometry draws the same thumbnail as
                // any other.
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
        /// <para>使用指定的几何对象，以其自身形状绘制飞行轨迹线符号的缩略图，缩略图为线符号的首尾被砍断的、转了90度之后的形状。    </para>
        /// </summary>
        /// <param name="graphics"> 绘制区域。     </param>
        /// <param name="geometry"><para> 绘制所使用的几何对象。点对象将不能绘制。     </para> </param>
        /// <returns> 绘制成功返回true，否则返回false。   </returns>
        public override unsafe bool Draw(Graphics graphics, Geometry geometry)
        {
            if (m_pUGSymbol == null) {
                throw new ObjectDisposedException("SymbolRibbonTrail", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            // Draws the same unscaled image as the Graphics-and-points overload.
            Bitmap thumbBitmap = GetThumbnail();
            graphics.DrawImage(thumbBitmap, 0, 0, thumbBitmap.Width, thumbBitmap.Height);
            return true;
        }

        internal override unsafe bool Draw(UGC.UGGraphics* pUGGraphics, Point2Ds points, GeoStyle style)
        {
            if (m_pUGSymbol == null) {
                throw new ObjectDisposedException("SymbolRibbonTrail", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // This method does no native-graphics drawing; it always returns false once the handle
            // check passes.
            return false;
        }

        internal override void ClearHandle()
        {
            // No per-class state is released here; clearing is left entirely to the base
            // ClearHandle.
            base.ClearHandle();
        }

        /// <summary>
        /// 释放由 SymbolRibbonTrail 类的实例所使用的所有资源。
        /// </summary>
        /// <remarks>
        /// <para>调试的时候可以通过捕捉异常来检查对象是否已经释放资源。</para>
        /// <para>调用这个方法之后再访问对象的成员属性将引发一个异常，表明这个对象已经被释放了。</para>
        /// <para>Dispose 方法调用完之后，系统会自动调用垃圾回收器来立即回收资源。</para>
        /// </remarks>
        /// <param name="disposing">表示是否同时释放托管资源，为 true 时释放托管资源和非托管资源，为 false 时只释放非托管资源（如由其他对象持有的对象引用）。
        /// 资源类如果派生自 SuperMap.Data.ResourceManager.DisposableObject, 则忽略此参数</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // On the explicit path, DisposeUnmanagedResource throws InvalidOperationException when
            // m_isDisposable is false, but the finally block still calls base.Dispose(true).
            if (disposing)
            {
                try {
                    this.DisposeUnmanagedResource();
                    
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                try {
                    this.DisposeManagedResource();
                }
                finally {
                    base.Dispose(false);
                }
            }
        }

        private void DisposeUnmanagedResource()
        {
            // The m_isDisposable guard applies only to explicit disposal; the finalizer path calls
            // DisposeManagedResource without it.
            if (!this.m_isDisposable) {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            this.DisposeManagedResource();
        }
        
        /// <summary>
        /// <para>获取飞行轨迹线符号的线属性参数数组。    </para>
        /// </summary>
        public SymbolLine3DSetting[] GetSymbolLine3DSettings() {
            // Returns the stored array reference itself, so any change a caller makes to its
            // elements is seen by every later caller.
            return this.m_SymbolLine3DParameterArray;
        }
        
        /// <summary>
        /// <para>返回飞行轨迹线符号的类型。    </para>
        /// </summary>
        public override SymbolType Type {
            get {
                return SymbolType.RibbonTrail3D;
            }
        }
    }
}
