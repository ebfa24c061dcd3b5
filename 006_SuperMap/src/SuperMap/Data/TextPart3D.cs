/*
 * Represents a text part with a 3D anchor point that is either standalone or belongs to a
 * GeoText3D. A standalone part owns its native sub-text pointer. An attached part resolves its
 * native pointer on each access by looking up its own index in the parent. Handler is where that
 * choice is made; CheckIsNotDisposed treats a null Handler as disposed, and CheckIndexInUser
 * reports a part the parent no longer contains. The coordinate setters read the anchor, build a
 * new Point3D with one component replaced, and assign it back through AnchorPoint. Disposal frees
 * native memory only for standalone parts.
 */
using System;
using System.Text;

namespace SuperMap.Data
{
	  public partial class TextPart3D : IDisposable
    {
        private GeoText3D m_geoText;
        private Point3D m_anchorPoint;
        /// <summary>
        /// Native sub-text owned by a standalone part. DisposeManaged releases it only when no
        /// parent text is set.
        /// </summary>
        private unsafe UGC.UGSubText3D* m_pSubText;


        private unsafe UGC.UGSubText3D* Handler
        {
            get
            {
                // There are three cases. With no parent, the owned pointer is returned. A parent
                // with a live handle yields the entry at this part's index. A parent whose handle
                // is null yields null, which CheckIsNotDisposed reports as disposed.
                UGC.UGSubText3D* handler = null;
                if (this.m_geoText == null)
                {
                    handler = this.m_pSubText;
                }
                else if (this.m_geoText.ugcHandle != null)
                {
                    this.CheckIndexInUser();
                    // The index is looked up again on every access, so the pointer follows this
                    // part's current position even after earlier parts are removed.
                    int index = m_geoText.IndexOf(this);
                    handler = UGCTextPart3D.GetSubTextPtr((UGC.UGGeoText3D*)m_geoText.ugcHandle, index);
                }
                return handler;
            }
        }

        private unsafe void CheckIsNotDisposed()
        {
            if (this.Handler == null)
            {
                throw new ObjectDisposedException("TestPart", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
        }

        private void CheckIndexInUser()
        {
            int index = m_geoText.IndexOf(this);
            // IndexOf returns -1 once the parent no longer holds this part, and that case is
            // treated like disposal.
            if (index == -1)
            {
                throw new ObjectDisposedException("TextPart3D", ResourceStrings.GetString(ResourceStrings.TextPart_HasBeenDiposedByGeoText));
            }
        }

        #region 公共方法
        /// <summary>
        /// 新建一个三维文本实例
        /// </summary>
        /// <param name="text">文本内容</param>
        /// <param name="x">插入点的X坐标</param>
        /// <param name="y">插入点的Y坐标</param>
        /// <param name="z">插入点的Z坐标</param>
         public TextPart3D(string text, double x, double y, double z)
        {
            Initializer(text, x, y, z);
        }

        /// <summary>
        /// 以指定的文本内容和插入点创建一个三维文本实例。
        /// </summary>
        /// <param name="text">文本内容</param>
         /// <param name="anchorPoint">三维文本记录中 Point3D 类型的插入点，即文本的锚点</param>
        public TextPart3D(string text, Point3D anchorPoint)
        {
            Initializer(text, anchorPoint.X, anchorPoint.Y, anchorPoint.Z);
        }

        /// <summary>
        /// 通过已存在的三维文本记录实例变量创建新的三维文记录本对象。
        /// </summary>
         /// <param name="part">三维文本记录变量</param>
        public unsafe TextPart3D(TextPart3D part)
        {
            // The source must still resolve to a native pointer. The new part copies the source's
            // text and anchor coordinates and is created standalone.
            if (part.Handler == null)
            {
                throw new ObjectDisposedException("part", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            double x;
            Point3D anchorPoint = part.AnchorPoint;
            double z = anchorPoint.Z;
            part.CheckIsNotDisposed();
            Point3D texPt = part.AnchorPoint;
            double y = texPt.Y;
            part.CheckIsNotDisposed();
            Point3D tpt = part.AnchorPoint;
            x = tpt.X;

            Initializer(part.Text, x, y, z);
        }

        /// <summary>
        /// 新建一个三维文本实例
        /// </summary>
        public TextPart3D()
        {
            // Starts with empty text at the origin (0, 0, 0), and then assigns the empty string to
            // Text through its property.
            Initializer(string.Empty, 0, 0, 0);
            Text = string.Empty;
        }                 
        #endregion

        #region
        /// <summary>
        /// 用于构造一个三维文本记录实例，以便进一步对其进行编辑。
        /// </summary>
        /// <param name="geoText3D">三维文本记录所属的三维文本对象</param>
		internal TextPart3D(GeoText3D geoText3D)
        {
            // Only records the parent. The native data is resolved later through Handler by index,
            // and m_pSubText stays null.
            this.m_geoText = geoText3D;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 内部的文本对象的句柄
        /// </summary>
        internal unsafe UGC.UGSubText3D* ugcHandle
        {
            get
            {
                return Handler;
            }
        }

        /// <summary>
        /// 三维文本记录在所属三维文本对象中的索引
        /// </summary>
        internal int IndexInUser
        {
            get
            {
                return m_geoText.IndexOf(this);
            }
        }


        #endregion
		#region IDispose
        private void InternalDispose()
        {
            if (m_geoText != null)
            {
                // A part that belongs to a GeoText3D cannot be released through Dispose, because
                // its native data belongs to the parent.
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            else
            {
                DisposeManaged();
                return;
            }
        }

        private unsafe void DisposeManaged()
        {
            if (m_geoText != null)
            {
                // Only the parent reference is dropped. Later calls to Handler then return the
                // null m_pSubText, so the part reports itself as disposed.
                m_geoText = null;
            }
            else
            {
                UGC.UGSubText3D* pUGSubText = m_pSubText;
                if (pUGSubText != null)
                {
                    UGCDll.UGSubText3DReset(pUGSubText);
                    UGCDll.UGCDLLDeleteHandle(pUGSubText);
                }
                // Setting the field to null makes a second call do nothing and makes
                // CheckIsNotDisposed throw afterwards.
                m_pSubText = null;
            }

        } 
        #endregion

        #region public属性

        /// <summary>
        /// 获取当前三维文本记录的 Point3D 类型的插入点，返回值是文本记录的锚点。
        /// </summary>
         public unsafe Point3D AnchorPoint
        {
            get
            {
                CheckIsNotDisposed();
                // For an attached part, the stored value is refreshed from the parent's native
                // text on every read. For a standalone part, the field is returned without
                // refreshing.
                if (m_geoText != null)
                {
                    int indexInUser = m_geoText.IndexOf(this);
                    m_anchorPoint = Point3D.ToPoint3D(UGCTextPart3D.GetPntPos((UGC.UGGeoText3D*)m_geoText.ugcHandle, indexInUser));
                }
                return m_anchorPoint;
            }
            set
            {
                SetAnchorPoint(value);
            }
        }

         /// <summary>
         /// 返回当前三维文本记录的插入点 Z 坐标值。
         /// </summary>
         public unsafe double Z
         {
             get
             {
                 Point3D anchorPoint = this.AnchorPoint;
                 return anchorPoint.Z;
             }
             set
             {
                 CheckIsNotDisposed();
                 // The new Z is written to the native sub-text first. The whole anchor is then
                 // rebuilt with that Z and assigned again through AnchorPoint. Example: anchor (1,
                 // 2, 3) with Z = 5 ends as (1, 2, 5).
                 UGCTextPart3D.SetPntZ(Handler, value);
                 CheckIsNotDisposed();
                 Point3D anchorPoint = this.AnchorPoint;
                 double y = anchorPoint.Y;
                 CheckIsNotDisposed();
                 Point3D ptn = AnchorPoint;
                 Point3D point3D = new Point3D(ptn.X, y, value);
                 AnchorPoint = point3D;
             }
         }

         /// <summary>
         /// 返回当前三维文本记录的插入点的 X 坐标值
         /// </summary>
         public double X
         {
             get
             {
                 CheckIsNotDisposed();
                 Point3D anchorPoint = this.AnchorPoint;
                 return anchorPoint.X;
             }
             set
             {
                 CheckIsNotDisposed();
                 Point3D anchorPoint = this.AnchorPoint;
                 double z = anchorPoint.Z;
                 CheckIsNotDisposed();
                 Point3D pn = this.AnchorPoint;
                 // Keeps Y and Z from the current anchor and replaces only X. For example, (1, 2,
                 // 3) with X = 7 becomes (7, 2, 3).
                 Point3D point3D = new Point3D(value, pn.Y, z);
                 AnchorPoint = point3D;
             }
         }

         /// <summary>
         /// 返回当前三维文本记录的插入点的 Y 坐标值。
         /// </summary>
         public double Y
         {
             get
             {
                 CheckIsNotDisposed();
                 Point3D anchorPoint = this.AnchorPoint;
                 return anchorPoint.Y;
             }
             set
             {
                 CheckIsNotDisposed();
                 Point3D anchorPoint = this.AnchorPoint;
                 double z = anchorPoint.Z;
                 CheckIsNotDisposed();
                 Point3D pn = AnchorPoint;
                 // Keeps X and Z and replaces only Y. For example, (1, 2, 3) with Y = 9 becomes
                 // (1, 9, 3).
                 Point3D point3D = new Point3D(pn.X, value, z);
                 AnchorPoint = point3D;
             } 
         }
        #endregion

         #region public 方法

         /// <summary>
         /// 将当前三维文本记录中的插入点在各坐标维度方向上平移指定的距离
         /// </summary>
         /// <param name="dx">插入点在 X 方向平移的距离，单位同当前的三维文本对象所在的数据集坐标单位</param>
         /// <param name="dy">插入点在 Y 方向平移的距离，单位同当前的三维文本对象所在的数据集坐标单位</param>
         /// <param name="dz">插入点在 Z 方向平移的距离，单位同当前的三维文本对象所在的数据集坐标单位</param>
         public void Offset(double dx, double dy, double dz)
         {
             // The cached m_anchorPoint is first refreshed through AnchorPoint, so the shift
             // starts from the current position. Example: (1,2,3) with dx=1 gives (2,2,3).
             CheckIsNotDisposed();
             m_anchorPoint = this.AnchorPoint;
             m_anchorPoint.X = m_anchorPoint.X + dx;
             m_anchorPoint.Y = m_anchorPoint.Y + dy;
             m_anchorPoint.Z = m_anchorPoint.Z + dz;
             // Assigning through the property passes the shifted point to SetAnchorPoint. Changing
             // only the field would not reach the native data that the AnchorPoint getter reads
             // for attached parts.
             AnchorPoint = m_anchorPoint;
         }
        /// <summary>
        /// 克隆三维文本记录对象
        /// </summary>
         /// <returns>返回一个该三维文本记录对象的副本</returns>
        public TextPart3D Clone()
        {
            CheckIsNotDisposed();
            // The clone is built by the copy constructor and is standalone, even when this part
            // belongs to a GeoText3D.
            return new TextPart3D(this);
        }
         #endregion

         #region IDispose成员
         protected virtual void Dispose(bool disposing)
         {
             if (disposing)
             {
                 InternalDispose();
                 return;
             }
             // The finalizer takes this path and skips the attached-part check, so a finalized
             // attached part only drops its parent reference.
             DisposeManaged();
         }
         /// <summary>
         /// 释放由 TextPart3D 对象占用的资源。
         /// 当释放 TextPart3D 对象时，对象的文本内容的属性都将为空。
         /// </summary>
         public void Dispose()
         {
             Dispose(true);
             GC.SuppressFinalize(this);
         }

         ~TextPart3D()
         {
             Dispose(false);
         }

         #endregion
     }
}
