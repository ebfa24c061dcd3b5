/*
 * Wraps a native pyramid geometry, exposing the size of its base rectangle and its height.
 * Instances are made by copying another GeoPyramid or from a native pointer, with a flag that
 * disposes the instance if construction throws, and every member throws ObjectDisposedException
 * once m_pGeometry is null.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Text;
namespace SuperMap.Data
{
    ///<summary>
    /// 三维四棱柱对象类。
    ///</summary>
    public unsafe class GeoPyramid : Geometry3D
    {
        #region 构造函数
        /// <summary>
        /// 拷贝构造函数
        /// </summary>
        /// <param name="geoPyramid">源几何对象</param>
        public GeoPyramid(GeoPyramid geoPyramid)
        {
            // If the check or the clone throws, finally disposes this partly built instance.
            bool IsNormalReturn = false;
            try
            {
                if (geoPyramid.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("geoPyramid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The source's native geometry is cloned, so the two objects can be changed and
                // disposed independently.
                m_pGeometry = geoPyramid.m_pGeometry->Clone();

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
        /// UGNamespace.UGGeoPyramid 构造函数
        /// </summary>
        /// <param name="pGeoPyramid">UGNamespace.UGGeoPyramid指针</param>
        /// <param name="cloneable">标记新对象是否可复制</param>
        internal GeoPyramid(UGNamespace.UGGeoPyramid* pGeoPyramid, bool cloneable)
        {
            bool IsNormalReturn = false;
            try
            {
                // cloneable true copies the native pyramid; false makes this wrapper use the
                // caller's pointer directly.
                if (cloneable)
                {
                    this.m_pGeometry = ((UGNamespace.UGGeometry*)pGeoPyramid)->Clone();
                }
                else
                {
                    this.m_pGeometry = (UGNamespace.UGGeometry*)pGeoPyramid;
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
        /// 三维四棱柱对象底部矩形的尺寸。
        /// </summary>
        public Size2D BottomSize
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new System.ObjectDisposedException("GeoPyramid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // A new Size2D is built on every read from the native bottom width and height, so
                // editing the returned value does not change the geometry; assign BottomSize to
                // apply a change.
                Size2D size2d;
                double width = ((UGNamespace.UGGeoPyramid*)m_pGeometry)->GetBottomWidth();
                double height = ((UGNamespace.UGGeoPyramid*)m_pGeometry)->GetBottomHeight();
                size2d = new Size2D(width, height);
                return size2d;
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoPyramid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Both dimensions are checked before either native setter runs, so a size such as
                // (4, 0) throws and leaves the width unchanged as well.
                if (value.Width <= 0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value.Width");
                }
                if (value.Height <= 0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value.Height");
                }

                ((UGNamespace.UGGeoPyramid*)m_pGeometry)->SetBottomWidth(value.Width);
                ((UGNamespace.UGGeoPyramid*)m_pGeometry)->SetBottomHeight(value.Height);
            }
        }
        /// <summary>
        /// 三维四棱柱对象的高度。
        /// </summary>
        public double Height
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoPyramid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return ((UGNamespace.UGGeoPyramid*)m_pGeometry)->GetHeight();
            }
            set
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoPyramid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Height must be greater than zero; 0 or a negative value throws
                // ArgumentException.
                if (value <= 0)
                {
                    throw new System.ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }
                ((UGNamespace.UGGeoPyramid*)m_pGeometry)->SetHeight(value);
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 根据当前三维四棱柱对象复制一个完全相同的三维四棱柱对象。
        /// </summary>
        /// <returns>新复制的三维四棱柱对象。</returns>
        public override Geometry Clone()
        {
            if (this.m_pGeometry == null)
            {
                throw new System.ObjectDisposedException("GeoPyramid", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Clone uses the copy constructor, so the result holds its own native pyramid.
            return new GeoPyramid(this);
        }
        #endregion
    }
}
