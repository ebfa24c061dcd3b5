namespace SuperMap.Data
{
    using System;
    using System.Runtime.InteropServices;

    public abstract partial class Geometry
    {
        /// <summary>
        /// Every member below goes through this, so a released geometry throws
        /// ObjectDisposedException and never reaches the engine with a null pointer.
        /// </summary>
        private unsafe UGC.UGGeometry* CheckedHandle
        {
            get
            {
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("Geometry", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_pGeometry;
            }
        }

        /// <summary>
        /// 获取几何对象的类型。
        /// </summary>
        public unsafe GeometryType Type
        {
            get
            {
                // Converts the engine's type code into this library's GeometryType.
                return Module1.ToSuperMapGeometryType(UGC.UGGeometry.GetType(CheckedHandle));
            }
        }

        /// <summary>
        /// 获取或设置几何对象的风格。设置时复制给定风格；设为 null 时恢复默认风格。
        /// </summary>
        public virtual unsafe GeoStyle Style
        {
            get
            {
                UGC.UGGeometry* pGeometry = CheckedHandle;
                // The style wrapper is made on first read and cached, so every read returns the
                // same object.
                if (m_geoStyle == null)
                {
                    m_geoStyle = GeoStyle.CreateUGCManagedInstance(UGC.UGGeometry.GetStyle(pGeometry));
                }
                return m_geoStyle;
            }
            set
            {
                UGC.UGGeometry* pGeometry = CheckedHandle;
                if (value == null)
                {
                    // A null style goes to the engine as null.
                    UGC.UGGeometry.SetStyle(pGeometry, null);
                    return;
                }
                // A released style is rejected before its null handle could reach the engine.
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGC.UGGeometry.SetStyle(pGeometry, value.ugcHandle);
            }
        }

        /// <summary>
        /// 获取几何对象的外接矩形。
        /// </summary>
        public unsafe Rectangle2D Bounds
        {
            get
            {
                double left, bottom, right, top;
                UGC.UGGeometry.GetBounds(CheckedHandle, out left, out bottom, out right, out top);
                return new Rectangle2D(left, bottom, right, top);
            }
        }

        /// <summary>
        /// 获取几何对象的内点：一个必定落在对象上的点。
        /// </summary>
        public unsafe Point2D InnerPoint
        {
            get
            {
                double x, y;
                // The engine fills both coordinates through out parameters.
                UGC.UGGeometry.GetInnerPoint(CheckedHandle, out x, out y);
                return new Point2D(x, y);
            }
        }

        /// <summary>
        /// 根据 XML 字符串重建几何对象。
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool FromXML(string xml)
        {
            // Any nonzero engine result means the XML was accepted.
            return UGC.UGGeometry.FromXML(CheckedHandle, xml) != 0;
        }

        /// <summary>
        /// 返回几何对象的 XML 字符串。
        /// </summary>
        public virtual unsafe string ToXML()
        {
            return UGC.UGGeometry.ToXML(CheckedHandle);
        }

        /// <summary>
        /// 返回当前对象关于两点所定直线的镜像，当前对象不变。
        /// </summary>
        public virtual unsafe Geometry Mirror(Point2D startPoint, Point2D endPoint)
        {
            // The engine mirrors a clone, so this object stays unchanged.
            UGC.UGGeometry* pMirror = UGC.UGGeometry.Clone(CheckedHandle);
            UGC.UGGeometry.Mirror(pMirror, startPoint.X, startPoint.Y, endPoint.X, endPoint.Y);
            // false: the clone is wrapped as it is, with no second copy.
            return CreateInstance(pMirror, false);
        }

        /// <summary>
        /// 将几何对象平移指定的距离。
        /// </summary>
        public virtual unsafe void Offset(double dx, double dy)
        {
            UGC.UGGeometry.Offset(CheckedHandle, dx, dy);
        }

        /// <summary>
        /// 缩放几何对象，使其外接矩形与指定矩形相同。
        /// </summary>
        public virtual unsafe void Resize(Rectangle2D bounds)
        {
            // The rectangle is passed as left, bottom, right, top, the same order Bounds reads it.
            UGC.UGGeometry.Resize(CheckedHandle, bounds.Left, bounds.Bottom, bounds.Right, bounds.Top);
        }

        /// <summary>
        /// 以指定点为中心，将几何对象逆时针旋转指定角度（单位：度）。
        /// </summary>
        public virtual unsafe void Rotate(Point2D basePoint, double angle)
        {
            // Angle is in degrees, counter-clockwise about basePoint.
            UGC.UGGeometry.Rotate(CheckedHandle, basePoint.X, basePoint.Y, angle);
        }

        internal unsafe GeoLine ToLine(int segmentCount)
        {
            // segmentCount goes to the engine unchanged. If the engine cannot convert, it returns
            // null and so does this method.
            UGC.UGGeoLine* pLine = UGC.UGGeometry.ConvertToLine(CheckedHandle, segmentCount);
            return pLine == null ? null : new GeoLine(pLine, false);
        }

        internal unsafe GeoRegion ToRegion(int segmentCount)
        {
            UGC.UGGeoRegion* pRegion = UGC.UGGeometry.ConvertToRegion(CheckedHandle, segmentCount);
            return pRegion == null ? null : new GeoRegion(pRegion, false);
        }

        /// <summary>
        /// The native geometry of another wrapper, for the copy constructors; a null or released
        /// one throws.
        /// </summary>
        internal static unsafe UGC.UGGeometry* HandleOf(Geometry geometry, string paramName)
        {
            // The parameter name is passed in so the exception names the caller's argument.
            if (geometry == null)
            {
                throw new ArgumentNullException(paramName, ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            if (geometry.m_pGeometry == null)
            {
                throw new ObjectDisposedException(paramName, ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return geometry.m_pGeometry;
        }

        /// <summary>
        /// Frees the native geometry this wrapper owns, then forgets it; a wrapper of a geometry
        /// owned elsewhere only forgets it.
        /// </summary>
        internal unsafe void ReleaseUnmanaged()
        {
            // Only a wrapper marked disposable frees the native geometry, so a geometry owned
            // elsewhere is never deleted twice.
            if (m_isDisposable && m_pGeometry != null)
            {
                UGC.UGGeometry.Delete(m_pGeometry);
            }
            // Runs whether or not anything was freed.
            ClearHandle();
        }

        /// <summary>
        /// Wraps a native geometry in the managed class of its type. With cloneable set the wrapper
        /// works on a copy. A type no class here holds is offered to CustomGeometryCreated.
        /// </summary>
        internal static unsafe Geometry CreateInstance(UGC.UGGeometry* pUGGeometry, [MarshalAs(UnmanagedType.U1)] bool cloneable)
        {
            // A null pointer gives null rather than a wrapper around nothing.
            if (pUGGeometry == null)
            {
                return null;
            }
            GeometryType type = Module1.ToSuperMapGeometryType(UGC.UGGeometry.GetType(pUGGeometry));
            switch (type)
            {
                // Each case casts to the native type that matches its geometry type, so a case
                // must not be moved to another type.
                case GeometryType.GeoPoint: return new GeoPoint((UGC.UGGeoPoint*)pUGGeometry, cloneable);
                case GeometryType.GeoLine: return new GeoLine((UGC.UGGeoLine*)pUGGeometry, cloneable);
                case GeometryType.GeoRegion: return new GeoRegion((UGC.UGGeoRegion*)pUGGeometry, cloneable);
                case GeometryType.GeoText: return new GeoText((UGC.UGGeoText*)pUGGeometry, cloneable);
                case GeometryType.GeoRectangle: return new GeoRectangle((UGC.UGGeoRect*)pUGGeometry, cloneable);
                case GeometryType.GeoRoundRectangle: return new GeoRoundRectangle((UGC.UGGeoRectRound*)pUGGeometry, cloneable);
                case GeometryType.GeoEllipse: return new GeoEllipse((UGC.UGGeoEllipse*)pUGGeometry, cloneable);
                case GeometryType.GeoCircle: return new GeoCircle((UGC.UGGeoCircle*)pUGGeometry, cloneable);
                case GeometryType.GeoChord: return new GeoChord((UGC.UGGeoChord*)pUGGeometry, cloneable);
                case GeometryType.GeoPie: return new GeoPie((UGC.UGGeoPie*)pUGGeometry, cloneable);
                case GeometryType.GeoArc: return new GeoArc((UGC.UGGeoArc*)pUGGeometry, cloneable);
                case GeometryType.GeoEllipticArc: return new GeoEllipticArc((UGC.UGGeoEllipticArc*)pUGGeometry, cloneable);
                case GeometryType.GeoCurve: return new GeoCurve((UGC.UGGeoCurve*)pUGGeometry, cloneable);
                case GeometryType.GeoBSpline: return new GeoBSpline((UGC.UGGeoBSpline*)pUGGeometry, cloneable);
                case GeometryType.GeoLineM: return new GeoLineM((UGC.UGGeoLineM*)pUGGeometry, cloneable);
                case GeometryType.GeoCompound: return new GeoCompound((UGC.UGGeoCompound*)pUGGeometry, cloneable);
                case GeometryType.GeoPicture: return new GeoPicture((UGC.UGGeoPicture*)pUGGeometry, cloneable);
                case GeometryType.GeoUserDefined: return new GeoUserDefined((UGC.UGGeoUser*)pUGGeometry, cloneable);
                case GeometryType.GeoUserDefinedSVG: return new GeoUserDefineSVG((UGC.UGGeoUserSVG*)pUGGeometry, cloneable);
                case GeometryType.GeoMap: return new GeoMap((UGC.UGGeoMap*)pUGGeometry, cloneable);
                case GeometryType.GeoMapScale: return new GeoMapScale((UGC.UGGeoScale*)pUGGeometry, cloneable);
                case GeometryType.GeoNorthArrow: return new GeoNorthArrow((UGC.UGGeoDirection*)pUGGeometry, cloneable);
                case GeometryType.GeoMapBorder: return new GeoMapBorder((UGC.UGGeoMapDecorateBorder*)pUGGeometry, cloneable);
                case GeometryType.GeoArtText: return new GeoArtText((UGC.UGGeoArtText*)pUGGeometry, cloneable);
                case GeometryType.GeoLegend: return new GeoLegend((UGC.UGGeoLegend*)pUGGeometry, cloneable);
                case GeometryType.GeoPoint3D: return new GeoPoint3D((UGC.UGGeoPoint3D*)pUGGeometry, cloneable);
                case GeometryType.GeoLine3D: return new GeoLine3D((UGC.UGGeoLine3D*)pUGGeometry, cloneable);
                case GeometryType.GeoRegion3D: return new GeoRegion3D((UGC.UGGeoRegion3D*)pUGGeometry, cloneable);
                case GeometryType.GeoText3D: return new GeoText3D((UGC.UGGeoText3D*)pUGGeometry, cloneable);
                case GeometryType.GeoPlacemark: return new GeoPlacemark((UGC.UGGeoPlacemark*)pUGGeometry, cloneable);
                case GeometryType.GeoTIM: return new GeoTIM((UGC.UGGeoTIM*)pUGGeometry, cloneable);
                case GeometryType.GeoModel: return new GeoModel((UGC.UGGeoModel*)pUGGeometry, cloneable);
                case GeometryType.GeoModel3D: return new GeoModel3D((UGC.UGGeoModelPro*)pUGGeometry, cloneable);
                case GeometryType.GeoPicture3D: return new GeoPicture3D((UGC.UGGeoGroundOverlay*)pUGGeometry, cloneable);
                case GeometryType.GeoSphere: return new GeoSphere((UGC.UGGeoSphere*)pUGGeometry, cloneable);
                case GeometryType.GeoHemiSphere: return new GeoHemiSphere((UGC.UGGeoHemiSphere*)pUGGeometry, cloneable);
                case GeometryType.GeoBox: return new GeoBox((UGC.UGGeoBox*)pUGGeometry, cloneable);
                case GeometryType.GeoCylinder: return new GeoCylinder((UGC.UGGeoCylinder*)pUGGeometry, cloneable);
                case GeometryType.GeoCone: return new GeoCone((UGC.UGGeoCone*)pUGGeometry, cloneable);
                case GeometryType.GeoPyramid: return new GeoPyramid((UGC.UGGeoPyramid*)pUGGeometry, cloneable);
                case GeometryType.GeoPie3D: return new GeoPie3D((UGC.UGGeoPie3D*)pUGGeometry, cloneable);
                case GeometryType.GeoPieCylinder: return new GeoPieCylinder((UGC.UGGeoPieCylinder*)pUGGeometry, cloneable);
                case GeometryType.GeoEllipsoid: return new GeoEllipsoid((UGC.UGGeoEllipsoid*)pUGGeometry, cloneable);
                case GeometryType.GeoBillboard: return new GeoBillboard((UGC.UGGeoBillboard*)pUGGeometry, cloneable);
            }
            // The delegate is copied once, so the null test and the call use the same subscriber
            // list.
            CustomGeometryCreatedEventHandler handler = CustomGeometryCreated;
            if (handler != null)
            {
                // The handler gets the native pointer itself; cloneable is not applied on this
                // path.
                CustomGeometryCreatedEventArgs e = new CustomGeometryCreatedEventArgs(pUGGeometry, null, type);
                handler(null, e);
                // Whatever the handler put in CustomGeometry is returned, which is null if it set
                // nothing.
                return e.CustomGeometry;
            }
            // A type with no class here and no handler gives null.
            return null;
        }
    }
}
