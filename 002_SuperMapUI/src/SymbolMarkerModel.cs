/*
 * Adapts a SymbolMarker to ISymbolModel, turning index-based stroke edits such as delete, reorder,
 * copy and type change into calls on the wrapped marker and returning its success flags. Static
 * helpers render a marker into a new bitmap of a requested size. They also build a default preview
 * geometry for each handled StrokeType, laid out in a 0-to-255 square centred near (127,127).
 * DrawMarkerStroke ties these together by turning that geometry into a temporary marker, drawing
 * it and disposing it, while the caller owns the returned bitmap.
 */
namespace SuperMap.UI
{
    using System;
    using System.Collections.Generic;
    using SuperMap.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using SuperMap.UI.Properties;

    internal class SymbolMarkerModel : ISymbolModel
    {
        /// <summary>
        /// The marker every instance operation acts on. The constructor and setters store whatever
        /// is passed, so index operations need a non-null marker.
        /// </summary>
        SymbolMarker m_symbolMarker;
        Resources m_resources;

        public SymbolMarkerModel(SymbolMarker symbolMarker)
        {
            this.m_symbolMarker = symbolMarker;
        }

        public SymbolMarker SymbolMarker
        {
            get
            {
                return this.m_symbolMarker;
            }
            set
            {
                this.m_symbolMarker = value;
            }
        }

        /// <summary>
        /// Returns a bitmap the size of bounds, filled with the system window colour, with the
        /// marker drawn at its centre and scaled to the full bounds; for 32x32 bounds the centre is
        /// (16,16). A null marker yields just the background. A drawing exception is reported
        /// through TraceMessage, and the background bitmap is still returned.
        /// </summary>
        public static Bitmap DrawRootMarker(SymbolMarker symbolMarker, Rectangle bounds)
        {         
            //创建符号绘制的目标
            Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height);
            //获取绘制的Graphics
            Graphics graphics = Graphics.FromImage(bitmap);
            //刷背景
            graphics.FillRectangle(new SolidBrush(SystemColors.Window), new Rectangle(new Point(0, 0), bitmap.Size));
            // The Graphics used for the background is released before the marker draws into the
            // same bitmap.
            graphics.Dispose();
            try
            {
                if (symbolMarker != null)
                {
                    GeoStyle geoStyle = new GeoStyle();
                    geoStyle.MarkerSize = new Size2D(bounds.Width, bounds.Height);
                    symbolMarker.Draw(bitmap, new Point2D(bitmap.Width / 2, bitmap.Height / 2), geoStyle);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return bitmap;
        }

        public static Bitmap DrawMarkerStroke(StrokeType baseType, Rectangle bounds)
        {
            // When baseType has no default geometry, the symbol stays null and DrawRootMarker
            // returns a blank bitmap.
            SymbolMarker symbol = null;
            Geometry geometry = GetDefaultGeometry(baseType);
            if (geometry != null)
            {
                symbol = new SymbolMarker();
                // The 0..255 extent matches the coordinates GetDefaultGeometry uses, so each shape
                // maps onto the whole marker.
                symbol.FromGeometry(geometry, new Rectangle2D(0, 0, 255, 255));
            }

            Bitmap bitmap = DrawRootMarker(symbol, bounds);
            if (symbol != null)
            {
                // The temporary marker is disposed once it has been drawn; only the bitmap
                // outlives this call.
                symbol.Dispose();
            }
            return bitmap;
        }

        /// <summary>
        /// Returns a new geometry for baseType, or null for any StrokeType without a case. PMSImage
        /// and PMSGIF both use the same resource picture.
        /// </summary>
        private static Geometry GetDefaultGeometry(StrokeType baseType)
        {
            Geometry geometry = null;
            switch (baseType)
            {
                
                case StrokeType.PMSArc:
                    geometry = new GeoArc(new Point2D(127, 127), 100, 180, 180);
                    break;
                case StrokeType.PMSImage:
                    geometry = new GeoPicture(new Bitmap(ControlsResources.Image_Dataset_Image_Normal), new Point2D(127, 127), 200, 200, 0);
                    break;
                case StrokeType.PMSChord:
                    geometry = new GeoChord(new Point2D(127, 127), 100, 50, 180, 180, 0);
                    break;
                    
                case StrokeType.PMSEllipse:
                    geometry = new GeoEllipse(new Point2D(127, 127), 100, 50, 0);
                    break;
                case StrokeType.PMSGIF:
                    geometry = new GeoPicture(new Bitmap(ControlsResources.Image_Dataset_Image_Normal), new Point2D(127, 127), 200, 200, 0);
                    break;
                case StrokeType.PMSPie:
                    geometry = new GeoPie(new Point2D(127, 127), 100, 50, 180, 180, 0);
                    break;
                case StrokeType.PMSPoint:
                    geometry = new GeoPoint(127, 127);
                    break;
                // The polygon corners go around the outline, while the line visits the same four
                // points in zigzag order.
                case StrokeType.PMSPolygon:
                    geometry = new GeoRegion(new Point2Ds(
                        new Point2D[]{new Point2D(27, 27),
                        new Point2D(100, 228),
                        new Point2D(228, 228),
                        new Point2D(155, 27)}));
                    break;
                case StrokeType.PMSLine:
                    geometry = new GeoLine(new Point2Ds(
                        new Point2D[]{new Point2D(27, 27),
                        new Point2D(100, 228),
                        new Point2D(155, 27),
                        new Point2D(228, 228)}));
                    break;
                case StrokeType.PMSRectangle:
                    geometry = new GeoRectangle(new Point2D(127, 127), 200, 100, 0);
                    break;
                case StrokeType.PMSRoundRectangle:
                    geometry = new GeoRoundRectangle(new Point2D(127, 127), 200, 100, 20, 20, 0);
                    break;
                // The text preview is the string "Tt", 200 units high, centred on (127,127) by
                // MiddleCenter alignment.
                case StrokeType.PMSText:
                    TextStyle style = new TextStyle();
                    style.FontHeight = 200;
                    style.Alignment = TextAlignment.MiddleCenter;
                    geometry = new GeoText(new TextPart("Tt", 127, 127, 0), style);
                    break;
                
            }
            return geometry;
        }

        #region ISymbolModel 成员

        /// <summary>
        /// The setter casts with as, so assigning a symbol that is not a SymbolMarker stores null.
        /// </summary>
        public Symbol Symbol
        {
            get
            {
                return SymbolMarker;
            }
            set
            {
                SymbolMarker = value as SymbolMarker;
            }
        }

        /// <summary>
        /// Delete and the four move methods pass the stroke index straight to the marker and return
        /// its result unchanged.
        /// </summary>
        public bool Delete(int index)
        {
            return this.m_symbolMarker.Remove(index);
        }

        public bool MoveUp(int index)
        {
            return this.m_symbolMarker.BringForward(index);
        }

        public bool MoveDown(int index)
        {
            return this.m_symbolMarker.SendBackward(index);
        }

        public bool MoveToTop(int index)
        {
            return this.m_symbolMarker.BringToFront(index);
        }

        public bool MoveToBottom(int index)
        {
            return this.m_symbolMarker.SendToBack(index);
        }

        /// <summary>
        /// A non-negative index adds a copy of that stroke, while a negative one adds a new stroke
        /// built from a point at (0,0). Success means Add returned a non-negative position.
        /// </summary>
        public bool AddCopy(int index)
        {
            SymbolMarkerStroke symbolStroke = null;
            if (index >= 0)
            {
                symbolStroke = new SymbolMarkerStroke(this.m_symbolMarker[index]);
            }
            else
            {
                symbolStroke = new SymbolMarkerStroke(new GeoPoint(0, 0));
            }
            return this.m_symbolMarker.Add(symbolStroke) >= 0;
        }


        /// <summary>
        /// Replaces the stroke at index with the default geometry of the given StrokeType and
        /// returns true. Any other boxed type leaves the stroke unchanged and returns false. type
        /// must not be null, since GetType is called on it.
        /// </summary>
        public bool ChangeItemType(int index, object type)
        {
            bool ret = type.GetType() == typeof(StrokeType);
            if (ret)
            {
                m_symbolMarker[index].SetData(GetDefaultGeometry((StrokeType)type));
            }
            return ret;
        }

        public Resources Resources
        {
            get
            {
                return m_resources;
            }
            set
            {
                m_resources = value;
            }
        }

        #endregion
    }
}
