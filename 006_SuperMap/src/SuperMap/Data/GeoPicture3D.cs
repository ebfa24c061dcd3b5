/*
 * Wraps a native ground-overlay geometry as a managed 3D picture, exposing its width and height,
 * letting a Bitmap be attached and producing independent copies. Construction either clones a
 * source geometry or adopts or clones a native pointer, disposing the instance if any step throws,
 * and every member refuses to run once m_pGeometry is null.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
namespace SuperMap.Data
{
    ///<summary>
    /// 三维图片面文本对象类。
    ///</summary>
    public unsafe partial class GeoPicture3D : Geometry3D
    {
        #region 构造函数
        /// <summary>
        /// 拷贝构造函数，根据指定的三维图片面文本对象创建一个新的<see cref="GeoPicture3D" />对象。
        /// </summary>
        /// <param name="geoPicture3D">三维图片面文本对象</param>
        public GeoPicture3D(GeoPicture3D geoPicture3D)
        {
            // Success flag: if a check or the clone throws, finally disposes this partly built
            // instance before the exception propagates.
            bool IsNormalReturn = false;
            try
            {
                if (geoPicture3D == null)
                {
                    throw new ArgumentNullException("geoPicture3D", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }

                if (geoPicture3D.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("geoPicture3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The source is cloned rather than shared, so the copy and the original each hold
                // their own native geometry and can be changed or disposed separately.
                m_pGeometry = geoPicture3D.m_pGeometry->Clone();

                IsNormalReturn = true;

            }
            finally
            {
                if (!IsNormalReturn)
                {
                    this.Dispose(true);
                }
            }
        }

        /// <summary>
        /// UGNamespace.UGGeoGroundOverlay构造函数。
        /// </summary>
        /// <param name="pGeoGroundOverlay">UGNamespace.UGGeoGroundOverlay指针</param>
        /// <param name="cloneable">标记新对象是否可复制</param>
        internal GeoPicture3D(UGNamespace.UGGeoGroundOverlay* pGeoGroundOverlay, bool cloneable)
        {
            bool IsNormalReturn = false;
            try
            {
                // cloneable true copies the native overlay and leaves the caller's pointer to the
                // caller; false makes this wrapper use the given pointer itself.
                if (cloneable)
                {
                    this.m_pGeometry = ((UGNamespace.UGGeometry*)pGeoGroundOverlay)->Clone();
                }
                else
                {
                    m_pGeometry = (UGNamespace.UGGeometry*)pGeoGroundOverlay;
                }

                IsNormalReturn = true;
            }
            finally
            {
                if (!IsNormalReturn)
                {
                    this.Dispose(true);
                }
            }
        }
        #endregion

        #region 属性
        /// <summary>
        /// 三维图片面文本对象的宽度。
        /// </summary>
        public double Width
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoPicture3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return ((UGNamespace.UGGeoGroundOverlay*)m_pGeometry)->GetWidth();
            }
            // Unlike the size setters of the other shapes, the Width and Height setters here pass
            // any value, including zero or a negative, straight to the native overlay.
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoPicture3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                ((UGNamespace.UGGeoGroundOverlay*)m_pGeometry)->SetWidth(value);
            }
        }
        /// <summary>
        /// 三维图片面文本对象的高度。
        /// </summary>
        public double Height
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoPicture3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return ((UGNamespace.UGGeoGroundOverlay*)m_pGeometry)->GetHeight();
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoPicture3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                ((UGNamespace.UGGeoGroundOverlay*)m_pGeometry)->SetHeight(value);
            }
        }
        #endregion
        #region 方法

        /// <summary>
        /// 设置三维图片面上的影像数据。
        /// </summary>
        /// <param name="image">.NET Framework中被支持的类型的位图数据</param>
        public void SetImage(System.Drawing.Bitmap image)
        {
            if (this.m_pGeometry == null)
            {
                throw new System.ObjectDisposedException("GeoPicture3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The disposed check runs before the null check, so a disposed object reports
            // ObjectDisposedException even when image is null.
            if (image == null)
            {
                throw new System.ArgumentNullException("GeoPicture3D", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // Once both checks pass, the bitmap is handed to AddImageData.
            this.AddImageData(image);
        }

        /// <summary>
        /// 根据当前三维图片面文本对象复制一个新的三维图片面文本对象。
        /// </summary>
        /// <returns>新复制的三维图片面文本对象。</returns>
        public override Geometry Clone()
        {
            if (this.m_pGeometry == null)
            {
                throw new System.ObjectDisposedException("GeoPicture3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            // Clone uses the copy constructor above, so the result owns a separate native overlay.
            return new GeoPicture3D(this);
        }
        #endregion
    }
}
