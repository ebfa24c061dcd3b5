using System;

namespace SuperMap.Data
{
    public partial class GeoPoint
    {
        /// <summary>
        /// 根据给定的点对象构造一个新的点对象，二者互不影响。
        /// </summary>
        public unsafe GeoPoint(GeoPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException("point", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // A disposed source throws here rather than passing a null handle to the clone.
            if (point.m_pGeometry == null)
            {
                throw new ObjectDisposedException("point", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            this.m_pGeometry = Toolkit.UGCloneGeometry(point.m_pGeometry);
        }

        private unsafe void Initial(double x, double y)
        {
            // The native point is created first, because the X and Y setters write to it.
            this.m_pGeometry = UGC.UGGeometry.New(UGC.UGGeometry.Type.UGC_POINT);
            this.X = x;
            this.Y = y;
        }
    }
}
