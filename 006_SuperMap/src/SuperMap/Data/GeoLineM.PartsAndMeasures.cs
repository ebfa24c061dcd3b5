using System.Collections.Generic;

namespace SuperMap.Data
{
    public partial class GeoLineM
    {
        /// <summary>
        /// 根据给定的对象构造一个新的对象，二者互不影响。
        /// </summary>
        public unsafe GeoLineM(GeoLineM geoLineM) : this((UGC.UGGeoLineM*)Geometry.HandleOf(geoLineM, "geoLineM"), true)
        {
        }

        /// <summary>
        /// 构造一个没有子对象的路由对象。
        /// </summary>
        public unsafe GeoLineM() : this((UGC.UGGeoLineM*)UGC.UGGeometry.New(UGC.UGGeometry.Type.UGC_LINEM), false)
        {
        }

        /// <summary>
        /// 用一个带测量值的点串构造路由对象。
        /// </summary>
        public GeoLineM(PointMs pointMs) : this()
        {
            bool succeeded = false;
            try
            {
                // If AddPart throws, the native route is disposed here, since the caller never
                // receives this object. A refused insert returns -1 without throwing.
                this.AddPart(pointMs);
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                {
                    this.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 获取子对象个数。
        /// </summary>
        public unsafe int PartCount
        {
            get
            {
                this.CheckIsNotDisposed();
                return UGC.UGGeometry.GetPartCount(this.m_pGeometry);
            }
        }

        /// <summary>
        /// 在末尾添加一个子对象，返回它的索引；插入失败时为 -1。
        /// </summary>
        public unsafe int AddPart(PointMs pointMs)
        {
            this.CheckIsNotDisposed();
            CheckPointMs(pointMs);
            // The index equals the current count, so setting the part there appends it.
            int index = this.PartCount;
            // The measures travel to the native side in the Z field of 3D points.
            NativeLayouts.OgdcPoint3D* pUGPoint3Ds = Point3Ds.ToUGPoint3DArray(pointMs);
            bool inserted = OGDCNamespace.ugcGeoLineMSetPart((UGC.UGGeoLineM*)this.m_pGeometry, index, pUGPoint3Ds, pointMs.Count);
            // The native array is freed before the result is checked, so it is released on both
            // outcomes.
            OGDCNamespace.FreeMemory(pUGPoint3Ds, 3);
            if (!inserted)
            {
                return -1;
            }
            // The wrapper is added only after the native call succeeds, keeping the managed list
            // in step with the native parts.
            this.m_subPointMs.Add(new PointMs(this, index));
            return index;
        }

        /// <summary>
        /// The points of native part index, the measure taken from Z.
        /// </summary>
        internal unsafe List<PointM> GetPartFromUGC(int index)
        {
            UGC.UGGeometry* pGeometry = this.m_pGeometry;
            NativeLayouts.OgdcPoint3D* pPoints = UGC.UGGeometry.GetPartPoints3D(pGeometry, index);
            int count = UGC.UGGeometry.GetPartPointCount(pGeometry, index);
            List<PointM> part = new List<PointM>(count);
            for (int i = 0; i < count; i++)
            {
                // Z becomes the measure; e.g. native (3, 4, 10) gives a point at (3, 4) with
                // measure 10.
                part.Add(new PointM(pPoints[i].x, pPoints[i].y, pPoints[i].z));
            }
            return part;
        }

        /// <summary>
        /// 根据起点和终点更新指定范围内的测量值。
        /// </summary>
        public unsafe bool UpdateM(Point2D fromPoint, Point2D toPoint, double fromMeasure, double toMeasure, double tolerance, WhereToCalibrate whereToCalibrate, CalibrateMode calibrateMode)
        {
            this.CheckIsNotDisposed();
            // The enum values are passed to the native call as plain ints.
            return OGDCNamespace.ugcGeoLineMUpdateMByPoints((UGC.UGGeoLineM*)this.m_pGeometry, fromPoint.X, fromPoint.Y, toPoint.X, toPoint.Y, fromMeasure, toMeasure, tolerance, (int)whereToCalibrate, (int)calibrateMode);
        }

        /// <summary>
        /// 以另一路由对象为参考计算各折点的测量值。
        /// </summary>
        public unsafe bool CalibrateLineM(GeoLineM geoLineM, CalibrateMode calibrateMode, bool isIgnoreGap)
        {
            this.CheckIsNotDisposed();
            return OGDCNamespace.ugcGeoLineMCalibrateByLineM((UGC.UGGeoLineM*)this.m_pGeometry, (UGC.UGGeoLineM*)Geometry.HandleOf(geoLineM, "geoLineM"), (int)calibrateMode, isIgnoreGap);
        }

        /// <summary>
        /// 根据起点和终点对指定范围内的测量值进行外插。
        /// </summary>
        public unsafe bool ExtrapolateM(Point2D fromPoint, Point2D toPoint, double fromMeasure, double toMeasure, double tolerance, CalibrateMode calibrateMode)
        {
            this.CheckIsNotDisposed();
            return OGDCNamespace.ugcGeoLineMExtrapolateM((UGC.UGGeoLineM*)this.m_pGeometry, fromPoint.X, fromPoint.Y, toPoint.X, toPoint.Y, fromMeasure, toMeasure, tolerance, (int)calibrateMode);
        }

        /// <summary>
        /// 根据起点和终点对指定范围内的测量值进行内插。
        /// </summary>
        public unsafe bool InterpolateM(Point2D fromPoint, Point2D toPoint, double fromMeasure, double toMeasure, double tolerance, CalibrateMode calibrateMode)
        {
            this.CheckIsNotDisposed();
            return OGDCNamespace.ugcGeoLineMInterpolateM((UGC.UGGeoLineM*)this.m_pGeometry, fromPoint.X, fromPoint.Y, toPoint.X, toPoint.Y, fromMeasure, toMeasure, tolerance, (int)calibrateMode);
        }
    }
}
