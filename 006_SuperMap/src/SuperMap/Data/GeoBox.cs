/*
 * Wraps a native 3D box geometry whose bottom size and height are read and written through Module1
 * on each access. Both constructors decide whether the wrapper owns a copy of the native geometry,
 * and both dispose the base if construction fails. Clone reuses the copy constructor.
 */
namespace SuperMap.Data
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public class GeoBox : Geometry3D
    {
        /// <summary>
        /// Copy constructor: the source must not be disposed, and the new wrapper gets its own
        /// cloned native geometry. The null check sits inside try, so a disposed source also
        /// triggers the base dispose on this new object in the finally block.
        /// </summary>
        public unsafe GeoBox(GeoBox geoBox)
        {
            bool flag = false;
            try
            {
                UGC.UGGeometry* m_pGeometry = geoBox.m_pGeometry;
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("geoBox", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGC.UGGeometry* source = m_pGeometry;
                base.m_pGeometry = SuperMap.Data.Module1.CloneGeometry(source);
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// When cloneable is true the native box is copied; when false the given pointer is stored
        /// directly and shared with the caller. flag is set in each branch after the assignment, so
        /// only a throwing clone reaches the dispose in finally.
        /// </summary>
        internal unsafe GeoBox(UGC.UGGeoBox* pGeoBox, [MarshalAs(UnmanagedType.U1)] bool cloneable)
        {
            bool flag = false;
            try
            {
                if (cloneable)
                {
                    base.m_pGeometry = SuperMap.Data.Module1.CloneGeometry((UGC.UGGeometry*)pGeoBox);
                    flag = true;
                }
                else
                {
                    base.m_pGeometry = (UGC.UGGeometry*)pGeoBox;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        public unsafe Size2D BottomSize
        {
            get
            {
                if (base.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoBox", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Width and height are read with two separate native calls and combined into one
                // Size2D.
                double num = SuperMap.Data.Module1.GetBoxBottomWidth((UGC.UGGeoBox*)base.m_pGeometry);
                double num2 = SuperMap.Data.Module1.GetBoxBottomHeight((UGC.UGGeoBox*)base.m_pGeometry);
                return new Size2D(num, num2);
            }
            set
            {
                if (base.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoBox", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Both dimensions are validated before either is written. A value such as (2.0,
                // 0.0) therefore throws without changing the stored width.
                if (value.Width <= 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value.Width");
                }
                if (value.Height <= 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value.Height");
                }
                SuperMap.Data.Module1.SetBoxBottomWidth((UGC.UGGeoBox*)base.m_pGeometry, value.Width);
                SuperMap.Data.Module1.SetBoxBottomHeight((UGC.UGGeoBox*)base.m_pGeometry, value.Height);
            }
        }

        public unsafe double Height
        {
            get
            {
                UGC.UGGeometry* m_pGeometry = base.m_pGeometry;
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoBox", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return SuperMap.Data.Module1.GetBoxHeight((UGC.UGGeoBox*)m_pGeometry);
            }
            set
            {
                UGC.UGGeometry* m_pGeometry = base.m_pGeometry;
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoBox", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Height must be strictly positive; 0.0 or a negative value throws before the
                // native setter is called.
                if (value <= 0.0)
                {
                    throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.MustGreaterThanZero), "value");
                }
                SuperMap.Data.Module1.SetBoxHeight((UGC.UGGeoBox*)m_pGeometry, value);
            }
        }

        public override unsafe Geometry Clone()
        {
            if (base.m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoBox", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Cloning goes through the copy constructor, which clones the native geometry, so the
            // copy does not share this wrapper's native box.
            return new GeoBox(this);
        }
    }
}
