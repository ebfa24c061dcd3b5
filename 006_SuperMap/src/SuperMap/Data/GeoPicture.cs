using System;
using System.Runtime.InteropServices;
using UGC;
using System.Drawing;

namespace SuperMap.Data
{
    /// <summary>
    /// <para>GeoPicture is composed of a rectangle and an image and is displayed in the base side and height.</para>
    /// </summary>
    public partial class GeoPicture : Geometry
    {
         /// <summary>
         /// Wraps a native picture. When cloneable is true this object holds its own native copy;
         /// otherwise it wraps the given pointer itself, so both refer to the same native object.
         /// </summary>
         internal unsafe GeoPicture(UGNamespace.UGGeoPicture* pUGGeoPicture, [MarshalAs(UnmanagedType.U1)]bool cloneable)
         {
            bool isSucced = false;

            try
            {
                if (cloneable)
                {
                    // The flag is set before the early return because the finally block still runs
                    // on return and would otherwise dispose the new clone.
                    this.m_pGeometry = UGCBase.UGObj_Clone((UGNamespace.UGGeometry*)pUGGeoPicture);
                    isSucced = true;
                    return;
                }
                else
                {
                    this.m_pGeometry = (UGNamespace.UGGeometry*)pUGGeoPicture;
                }

                isSucced = true;
            }
            finally
            {
                // Reached only when cloning threw; the partly built object is disposed before the
                // exception propagates.
                if (!isSucced)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// <para>cw: 设置和获取图片的旋转角度</para>
        /// <para>en: Set and retrieves the rotational angle of a picture</para>
        /// </summary>
        public unsafe double Rotation
        {
            get
            {
                // The pointer is copied once so the disposed check and the native call use the
                // same value.
                UGNamespace.UGGeometry* tempPointer = this.m_pGeometry;
                if (tempPointer == null)
                {
                    throw new ObjectDisposedException("GeoPicture", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return ((UGNamespace.UGGeoPicture*)tempPointer)->GetRotation();

            }
            set
            {
                UGNamespace.UGGeometry* tempPointer = this.m_pGeometry;
                if (tempPointer == null)
                {
                    throw new ObjectDisposedException("GeoPicture", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                ((UGNamespace.UGGeoPicture*)tempPointer)->SetRotation(value);
            }
        }

        /// <summary>
        /// <para>cw: 获取和设置图片对象的宽度</para>
        /// <para>en: Set and retrieves the width of a picture object</para>
        /// </summary>
        public unsafe double Width
        {
            get
            {
                UGNamespace.UGGeometry* tempPointer = this.m_pGeometry;
                if (tempPointer == null)
                {
                    throw new ObjectDisposedException("GeoPicture", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return ((UGNamespace.UGGeoPicture*)tempPointer)->GetWidth();
            }
            set
            {
                UGNamespace.UGGeometry* tempPointer = this.m_pGeometry;
                if (tempPointer == null)
                {
                    throw new ObjectDisposedException("GeoPicture", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Zero and negative widths are rejected, and the native width is left unchanged.
                if (value <= 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }
                ((UGNamespace.UGGeoPicture*)tempPointer)->SetWidth(value);
            }
        }

        /// <summary>
        /// <para>cw: 获取和设置图片对象的高度</para>
        /// <para>en: Set and retrieves the heigth of a picture object</para>
        /// </summary>
        public unsafe double Height
        {
            get
            {
                UGNamespace.UGGeometry* tempPointer = this.m_pGeometry;
                if (tempPointer == null)
                {
                    throw new ObjectDisposedException("GeoPicture", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return ((UGNamespace.UGGeoPicture*)tempPointer)->GetHeight();
            }

            set
            {
                UGNamespace.UGGeometry* tempPointer = this.m_pGeometry;
                if (tempPointer == null)
                {
                    throw new ObjectDisposedException("GeoPicture", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Same rule as Width: the height must be strictly greater than zero.
                if (value <= 0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }
                ((UGNamespace.UGGeoPicture*)tempPointer)->SetHeight(value);
            }
        }

        /// <summary>
        /// <para>cw: 设置或获取 GeoPicture 对象所表达的图片 </para>
        /// <para>en: Set or retrieves the picture that expressed by the GeoPicture object</para>
        /// <para>需自行负责释放 Image 资源。 </para>
        /// </summary>
        /// <param name="image">The new picture of GeoPicture.</param>
        public unsafe void SetImage(Bitmap image)
        {
            UGNamespace.UGGeometry* tempPointer = this.m_pGeometry;
            if (tempPointer == null)
            {
                throw new ObjectDisposedException("GeoPicture", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            UGNamespace.UGGeoPicture* pGeoPicture = (UGNamespace.UGGeoPicture*)tempPointer;
            Point2D center = this.Center;
            double width = this.Width;
            double height = this.Height;
            double rotation = this.Rotation;
            // The image is cleared first, so passing null leaves the picture with no image.
            pGeoPicture->Clear();
            if (image != null)
            {
                // Reset rebuilds the picture from the new image, using the center, width, height
                // and rotation read from this object before the clear.
                this.Reset(image, center, width, height, rotation);
            }
        }

        /// <summary>
        /// <para>cw: 克隆当前对象，返回一个新的 Geometry 对象。</para>
        /// <para>en: Clones the current object and returns a new Geometry object.</para>
        /// </summary>
        /// <returns>对象的一个副本</returns>
        public override unsafe Geometry Clone()
        {
            // A disposed picture cannot be cloned; this throws before the copy constructor runs.
            if (m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoPicture", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return new GeoPicture(this);
            
        }    
   }
}
