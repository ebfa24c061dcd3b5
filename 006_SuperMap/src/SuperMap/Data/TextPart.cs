/*
 * Text sub-object that works in one of two modes. A standalone part, made by the public
 * constructors, owns its own native sub-text. A part made from a GeoText holds no pointer and
 * looks up its native sub-text in that GeoText by its current index on every access. Each member
 * goes through Handler, which gives null once the part is disposed or the GeoText's handle is
 * gone, and throws once the GeoText no longer lists this part.
 */
using System;
using UGC;

namespace SuperMap.Data
{

    /// <summary>
    /// 文本子对象。
    /// </summary>
    public partial class TextPart : IDisposable
    {
        /// <summary>
        /// Owned native sub-text of a standalone part; it stays null for a child part.
        /// </summary>
        private unsafe UGC.UGSubText* m_pSubText;//UGSubText指针,存储自己内部的各个属性.
        /// <summary>
        /// Anchor point cached on the managed side. For a standalone part, this is the only store
        /// the AnchorPoint property reads and writes.
        /// </summary>
        private Point2D m_anchorPoint;//用于非托管化.
        /// <summary>
        /// The owning GeoText, or null for a standalone part; this field decides which mode every
        /// member uses.
        /// </summary>
        private GeoText m_geoText;//用于判断是否获得Handle.

        //返回自己的UGSubText*指针.如果不存在,则返回null
        private unsafe UGSubText* Handler
        {
            get{
                UGSubText* tmpUGSubText=null;
                // Standalone mode returns the owned pointer, which is null after disposal.
                if (null == m_geoText)//如果所属GeoText为null,即此子对象的地址有效
                {
                    tmpUGSubText = m_pSubText;
                }
                else if (null != m_geoText.ugcHandle)//如果此子对象所属的GeoText的ugcHandle有效
                {
                    // In child mode, the part must still be listed by its GeoText, and its index
                    // there is looked up on every call, so a part moved within the GeoText follows
                    // its new position. If the GeoText's handle is null, the result stays null.
                    CheckIndexInUser();
                    int tmpIndex=m_geoText.IndexOf(this);

                    tmpUGSubText = UGGeoText.GetSubText((UGGeoText*)m_geoText.ugcHandle, tmpIndex);
                }
                return tmpUGSubText;
            }
        }

        //检查是否dispose.
        private unsafe void CheckIsNotDisposed()
        {
            // A null handle from either mode is reported as ObjectDisposedException.
            if (null == Handler)
            {
                throw new ObjectDisposedException("TestPart", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
        }

        //文本子对象是由于GeoText对象的方法产生的子对象(如GeoText的this[int]),GeoText对象在自己的destroy方法中会把自己包含的文本子对象全部释放掉
        private void CheckIndexInUser()
        {
            if (m_geoText.IndexOf(this) == -1)//这个文本子对象已经被GeoText释放掉了.
            {
                throw new ObjectDisposedException("TextPart", ResourceStrings.GetString(ResourceStrings.TextPart_HasBeenDiposedByGeoText));
            }
        }
        /// <summary>
        /// 构造函数，通过文本内容、定位点和角度构造新的文本子对象。
        /// </summary>
        /// <param name="text">文本信息。</param>
        /// <param name="x">文本子对象的定位点的横坐标。</param>
        /// <param name="y">文本子对象的定位点的纵坐标。</param>
        /// <param name="rotation">文本子对象的角度。</param>
        public TextPart(string text, double x, double y, double  rotation)
        {
            this.Initializer(text, x, y, rotation);
        }

        /// <summary>
        /// 构造函数，通过文本内容、定位点和角度构造新的文本子对象。
        /// </summary>
        /// <param name="text">文本信息。</param>
        /// <param name="anchorPoint">文本子对象的定位点。</param>
        /// <param name="rotation">文本子对象的角度</param>
        public TextPart(string text, Point2D anchorPoint, double rotation)
        {
            this.Initializer(text, anchorPoint.X, anchorPoint.Y, rotation);
        }

        /// <summary>
        /// 通过文本内容和定位点构造文本子对象。
        /// </summary>
        /// <param name="text">文本对象。</param>
        /// <param name="anchorPoint">定位点。</param>
        public TextPart(string text, Point2D anchorPoint)
        {
            this.Initializer(text, anchorPoint.X, anchorPoint.Y, 0.0);
        }

        /// <summary>
        /// 通过一个字符的编码和定位点构造文本子对象。
        /// </summary>
        /// <param name="code">字符的编码。</param>
        /// <param name="anchorPoint">定位点。</param>
        public TextPart(UInt16 code, Point2D anchorPoint)
        {
            // The code is cast to a char and becomes a one-character string, so 65 gives "A",
            // placed at the anchor with rotation 0.
            this.Initializer(((char)code).ToString(), anchorPoint.X, anchorPoint.Y, 0.0);
        }

        /// <summary>
        /// 复制构造函数
        /// </summary>
        /// <param name="part">复制的文本子对象。</param>
        public unsafe TextPart(TextPart part)
        {
            // The source may be a child or a standalone part. Its rotation, anchor, text and
            // dynamic text are read, and a new standalone part is built from them, since this
            // constructor never sets m_geoText.
            if (part.Handler == null)
            {
                throw new ObjectDisposedException("part", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            part.CheckIsNotDisposed();
            Double rotation = UGSubText.GetRotation(part.Handler);

            part.CheckIsNotDisposed();
            double y = part.AnchorPoint.Y;

            part.CheckIsNotDisposed();
            double x = part.AnchorPoint.X;

            this.Initializer(part.Text, x, y, rotation, part.DynamicText);
        }

        
        /// <summary>
        /// 构造函数，通过文本内容、定位点和角度构造新的文本子对象。
        /// </summary>
        public TextPart()
        {
            this.Initializer(string.Empty, 0.0, 0.0, 0.0, string.Empty);
            Text = string.Empty;
        }

        /// <summary>
        /// Creates a child part: only the owner is stored, and all state is read from the GeoText
        /// through Handler.
        /// </summary>
        internal TextPart(GeoText geoText) {
            m_geoText = geoText;
        }

     
        internal unsafe UGC.UGSubText* ugcHandle {
            get{
                return Handler;
            }
        }

        internal int IndexInUser
        {
            get
            {
                // Gives -1 when the GeoText no longer lists this part.
                return m_geoText.IndexOf(this);
            }
        }

        /// <summary>
        /// 释放非托管资源。
        /// </summary>
        private void DisposeManaged()
        {
            // A child part's native memory belongs to its GeoText, so an explicit Dispose throws
            // InvalidOperationException instead of freeing it.
            if(m_geoText!=null)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            DisposeUnmanaged();
        }

        /// <summary>
        /// 释放非托管资源。
        /// </summary>
        private unsafe void DisposeUnmanaged()
        {
            // On the finalizer path, a child part is only detached from its GeoText, while a
            // standalone part destroys and frees its own sub-text and clears the pointer.
            if (m_geoText != null)
            {
                m_geoText = null;
            }
            else
            {
                UGC.UGSubText* pUGSubText = this.m_pSubText;
                if (pUGSubText != null)
                {
                    UGC.UGSubText.Destroy(pUGSubText);
                    UGC.Module1.delete(pUGSubText);
                }
                this.m_pSubText = null;
            }
        }

        /// <summary>
        /// 获取/设置文本子对象的定位点（属性处理）。
        /// </summary>
        public unsafe Point2D AnchorPoint{
            get{
                CheckIsNotDisposed();
                Point2D pt2D;
                // For a child part the cached point is refreshed from the GeoText on each read;
                // the setter writes it to the GeoText as well.
                if (m_geoText != null)
                {
                    int index = m_geoText.IndexOf(this);
                    pt2D = Point2D.ToPoint2D(UGGeoText.GetPos((UGGeoText*)this.m_geoText.ugcHandle, index));
                    m_anchorPoint = pt2D;
                }
                // For a standalone part, the cached field is returned as is and the native
                // sub-text is not read.
                return m_anchorPoint;
            }
            set{
                CheckIsNotDisposed();
                if (m_geoText != null)
                {
                    UGGeoText.SetPos((UGGeoText*)this.m_geoText.ugcHandle, m_geoText.IndexOf(this), value.X, value.Y);
                }
                m_anchorPoint = value;
            }
        }

        /// <summary>
        /// 获取/设置文本子对象的角度（属性处理）。
        /// </summary>
        public unsafe Double Rotation
        {
            get
            {
                CheckIsNotDisposed();

                // Rotation is read from and written to the native sub-text directly in both modes,
                // with no managed cache.
                Double rotation = UGSubText.GetRotation(Handler);

                return rotation;
            }
            set{
                CheckIsNotDisposed();
                UGSubText.SetRotation(Handler, value);
            }
        }

        /// <summary>
        /// 获取/设置文本子对象的定位点的横坐标（属性处理）。
        /// </summary>
        public double X
        {
            get
            {
                CheckIsNotDisposed();
                return AnchorPoint.X;
            }
            set
            {
                CheckIsNotDisposed();
                CheckIsNotDisposed();
                // The Y coordinate is kept, and the new point is written through AnchorPoint, so a
                // child part also updates its GeoText. For example, X = 5 on anchor (1, 2) gives
                // (5, 2).
                Point2D tmpPoint2D = new Point2D(value, AnchorPoint.Y);
                AnchorPoint = tmpPoint2D;
            }
        }

        /// <summary>
        /// 获取/设置文本子对象的定位点的纵坐标（属性处理）。
        /// </summary>
        public double Y
        {
            get
            {
                CheckIsNotDisposed();
                return AnchorPoint.Y;
            }
            set
            {
                CheckIsNotDisposed();
                CheckIsNotDisposed();
                // The X coordinate is kept, so Y = 7 on anchor (1, 2) gives (1, 7).
                Point2D tmpPoint2D = new Point2D(AnchorPoint.X, value);
                AnchorPoint = tmpPoint2D;
            }
        }

        /// <summary>
        /// 获取文本子对象的方向（属性处理），值为1表示从左往右写,-1代表从右往左写。
        /// </summary>
        public unsafe int Sign
        {
            get
            {
                CheckIsNotDisposed();
                // Read-only, taken from the native sub-text on each call.
                return UGSubText.GetSign(Handler);
            }
        }

        /// <summary>
        /// 按指定的偏移量移动文本的定位点。
        /// </summary>
        /// <param name="dx">在横轴上的偏移。</param>
        /// <param name="dy">在纵轴上的偏移。</param>
        public void Offset(double dx, double dy)
        {
            CheckIsNotDisposed();
            
            // The shift starts from the current anchor and is written back through AnchorPoint.
            // Example: anchor (1,2) with Offset(3,-1) gives (4,1).
            m_anchorPoint = this.AnchorPoint;
            m_anchorPoint.X = m_anchorPoint.X + dx;
            m_anchorPoint.Y = m_anchorPoint.Y + dy;
            AnchorPoint = m_anchorPoint;
        }

        /// <summary>
        /// 获取文本的副本。
        /// </summary>
        /// <returns></returns>
        public TextPart Clone()
        {
            CheckIsNotDisposed();
            // The copy is always standalone, even when this part is a child of a GeoText, so it
            // can be disposed on its own.
            return new TextPart(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                // An explicit Dispose goes through DisposeManaged, which throws for a child part,
                // so Dispose() then does not reach GC.SuppressFinalize.
                this.DisposeManaged();
            }
            else
            {
                this.DisposeUnmanaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
