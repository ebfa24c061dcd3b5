using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    public unsafe partial class SymbolMarker
    {
        /// <summary>构造一个新的点符号对象。</summary>
        public SymbolMarker() : this(UGNamespace.UGMarkerSymbol.New(), null, false)
        {
        }

        /// <summary>根据给定的点符号对象复制一个新的点符号对象。</summary>
        public SymbolMarker(SymbolMarker symbolMarker) : this((UGNamespace.UGMarkerSymbol*)HandleOf(symbolMarker, "symbol"), null, true)
        {
        }

        /// <summary>
        /// The native symbol is attached before the managed fields are refreshed from it.
        /// </summary>
        internal SymbolMarker(UGNamespace.UGMarkerSymbol* pUGMarkerSymbol, SymbolLibrary symbolLibrary, bool cloneable)
        {
            Initialize((UGNamespace.UGSymbol*)pUGMarkerSymbol, symbolLibrary, cloneable);
            RefreshManagedFields();
        }

        /// <summary>
        /// Every native call goes through here, so a disposed marker throws ObjectDisposedException
        /// rather than passing a null pointer.
        /// </summary>
        private UGNamespace.UGMarkerSymbol* MarkerHandle
        {
            get
            {
                if (m_pUGSymbol == null)
                {
                    throw new ObjectDisposedException("SymbolMarker", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return (UGNamespace.UGMarkerSymbol*)m_pUGSymbol;
            }
        }

        /// <summary>
        /// U1 marshals the bool as a single byte across interop.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Draw(Graphics graphics, Point2Ds points, GeoStyle style)
        {
            return DrawOnGraphics(graphics, points, style);
        }

        /// <summary>在位图上以给定点为定位点，按风格绘制点符号。</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Draw(Bitmap bitmap, Point2D point, GeoStyle style)
        {
            // A single point is wrapped as a one-element collection for the multi-point overload.
            return Draw(bitmap, new Point2Ds(new Point2D[] { point }), style);
        }

        /// <summary>在点几何对象的位置，按它的风格绘制点符号；其他几何对象不绘制。</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Draw(Graphics graphics, Geometry geometry)
        {
            // Anything other than a GeoPoint returns false without drawing; a point is drawn with
            // the geometry's own style.
            GeoPoint point = geometry as GeoPoint;
            if (point == null)
            {
                return false;
            }
            return Draw(graphics, new Point2Ds(new Point2D[] { new Point2D(point.X, point.Y) }), geometry.Style);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal override bool Draw(UGNamespace.UGGraphics* pUGGraphics, Point2Ds points, GeoStyle style)
        {
            return DrawNative(pUGGraphics, points, style);
        }

        // Moves the stroke at index to the target position, the others keeping their order.
        private bool MoveTo(int index, int targetIndex)
        {
            // The fields are refreshed whatever the result, so they match the native strokes after
            // any attempt.
            bool moved = UGNamespace.MarkerLibrary.MoveStroke(MarkerHandle, index, targetIndex) != 0;
            RefreshManagedFields();
            return moved;
        }

        /// <summary>符号在矩形范围内的几何对象；isCompound 为 true 时各笔画合成一个复合对象。</summary>
        public Geometry ToGeometry(Rectangle2D bounds, [MarshalAs(UnmanagedType.U1)] bool isCompound)
        {
            // The rectangle is passed as left, bottom, right, top, and the flag crosses as byte 1
            // or 0.
            return Geometry.CreateObjectsManagedInstacne(UGNamespace.SymbolMarker.ToGeometry(MarkerHandle, bounds.Left, bounds.Bottom, bounds.Right, bounds.Top, (byte)(isCompound ? 1 : 0)));
        }

        /// <summary>用几何对象在矩形范围内的图形重建符号的笔画。</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FromGeometry(Geometry geometry, Rectangle2D bounds)
        {
            // The managed fields are refreshed even when the rebuild fails.
            bool result = UGNamespace.SymbolMarker.FromGeometry(MarkerHandle, Geometry.HandleOf(geometry, "geometry"), bounds.Left, bounds.Bottom, bounds.Right, bounds.Top) != 0;
            RefreshManagedFields();
            return result;
        }

        /// <summary>用复合几何对象的各子对象重建符号的笔画；isKeepingSubObjects 为 true 时每个子对象成为一个笔画。</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FromGeoCompound(GeoCompound geoCompound, Rectangle2D bounds, [MarshalAs(UnmanagedType.U1)] bool isKeepingSubObjects)
        {
            bool result = UGNamespace.SymbolMarker.FromGeoCompound(MarkerHandle, Geometry.HandleOf(geoCompound, "geoCompound"), bounds.Left, bounds.Bottom, bounds.Right, bounds.Top, (byte)(isKeepingSubObjects ? 1 : 0)) != 0;
            RefreshManagedFields();
            return result;
        }

        /// <summary>把符号导出为 SVG 文件。</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ToSVG(string fileName)
        {
            return UGNamespace.SymbolMarker.ToSVG(MarkerHandle, fileName) != 0;
        }

        /// <summary>从 SVG 文件读入符号的笔画。</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FromSVG(string fileName)
        {
            // The strokes may have been replaced, so the managed fields are re-read before
            // returning.
            bool result = UGNamespace.SymbolMarker.FromSVG(MarkerHandle, fileName) != 0;
            RefreshManagedFields();
            return result;
        }

        /// <summary>符号的定位点，取值为相对符号范围的比例。</summary>
        public Point2D BasePoint
        {
            get
            {
                double x, y;
                UGNamespace.SymbolMarker.GetBasePoint(MarkerHandle, out x, out y);
                return new Point2D(x, y);
            }
            set
            {
                UGNamespace.SymbolMarker.SetBasePoint(MarkerHandle, value.X, value.Y);
            }
        }

        /// <summary>符号坐标系的原点。</summary>
        public Point2D Origin
        {
            get
            {
                double x, y;
                UGNamespace.SymbolMarker.GetOrigin(MarkerHandle, out x, out y);
                return new Point2D(x, y);
            }
            set
            {
                UGNamespace.SymbolMarker.SetOrigin(MarkerHandle, value.X, value.Y);
            }
        }

        /// <summary>符号各笔画的范围。</summary>
        public Rectangle2D Bounds
        {
            get
            {
                double left, bottom, right, top;
                UGNamespace.SymbolMarker.GetBounds(MarkerHandle, out left, out bottom, out right, out top);
                return new Rectangle2D(left, bottom, right, top);
            }
        }
    }
}
