/*
 * Caches rendered preview images of symbols, keyed first by a symbol-library key string and then
 * by symbol ID. GetSymbolImage checks the cache first. On a miss it draws into a blank bitmap of
 * the requested size through a routine chosen by symbol type, copies the result and stores the
 * copy. Clear disposes every cached image, including those already handed out by GetSymbolImage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using SuperMap.Data;
namespace SuperMap.UI
{
    /// <summary>
    /// 用于缓存注册在SymbolLibraryBrowser的所有图库中符号ID对应的SymbolImage
    /// 每个符号都只画一次
    /// </summary>
    internal class SymbolLibrariesImageCollection
    {
        // 外层Key值存储的是符号库的Key值
        // 内层Key值存储的是符号在符号库中的ID值
        private Dictionary<string, Dictionary<int, Image>> m_dicImages;

        public SymbolLibrariesImageCollection()
        {
            m_dicImages = new Dictionary<string, Dictionary<int, Image>>();
        }

        /// <summary>
        /// Get returns null when either the library key or the id is missing. Set creates the inner
        /// dictionary for a new key and replaces any image already stored under the same id.
        /// </summary>
        public Image this[string key, int id]
        {
            get
            {
                Image img = null;
                if (m_dicImages.ContainsKey(key))
                {
                    Dictionary<int, Image> dictImages = m_dicImages[key];
                    if (dictImages.ContainsKey(id))
                    {
                        img = dictImages[id];
                    }
                }
                return img;
            }
            set
            {
                if (m_dicImages.ContainsKey(key))
                {
                    Dictionary<int, Image> dictImages = m_dicImages[key];
                    dictImages[id] = value;
                }
                else
                {
                    Dictionary<int, Image> dictImages = new Dictionary<int, Image>();
                    m_dicImages[key] = dictImages;
                    dictImages[id] = value;
                }
            }
        }

        public bool ContainsKey(string key)
        {
            return m_dicImages.ContainsKey(key);
        }

        public bool ContainsKey(string key, int id)
        {
            return (m_dicImages.ContainsKey(key) && m_dicImages[key].ContainsKey(id));
        }
        
        /// <summary>
        /// 清空集合中所有缓存的图片，同时释放目标图片资源
        /// </summary>
        public void Clear()
        {
            // Each image is disposed before its dictionary is cleared. If one Dispose throws, the
            // exception is only reported, the loop stops, and the outer dictionary keeps its
            // entries.
            try
            {
                foreach (Dictionary<int, Image> item in m_dicImages.Values)
                {
                    foreach (Image img in item.Values)
                    {
                        img.Dispose();
                    }
                    item.Clear();
                }
                m_dicImages.Clear();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 返回对应SymbolLibrary中ID对应的符号图片
        /// </summary>
        public Image GetSymbolImage(Symbol symbol, string key, Size size)
        {
            Image symbolImage = null;
            // A symbol with no library gets null, and nothing is cached.
            if (symbol.Library != null)
            {
                // The cache is keyed by library key and ID only, not by size. If a symbol was
                // first drawn at 32x32, a later call asking for 48x48 gets the same 32x32 image.
                int symbolID = symbol.ID;
                //如果集合中已经缓存了相应的图片
                Image itemImage = this[key, symbolID];
                // The cached instance itself is returned, so it is the same object that Clear
                // later disposes.
                if (itemImage != null)
                {
                    symbolImage = itemImage;
                }
                else
                {
                    // Drawing happens on a temporary bitmap, and the result is copied into a new
                    // Bitmap before bmp is disposed. The copy is needed because, for fill, line
                    // and marker symbols, DrawSymbol returns bmp itself.
                    Bitmap bmp = new Bitmap(size.Width, size.Height);
                    symbolImage = new Bitmap(DrawSymbol(bmp, symbol));
                    bmp.Dispose();
                    //将绘制得到的图片放入集合进行缓存
                    this[key, symbolID] = symbolImage;
                }
            }
            return symbolImage;
        }

        private Image DrawSymbol(Bitmap bitmap, Symbol symbol)
        {
            // Picks the drawing routine from symbol.Type and casts to match. Any other type leaves
            // the blank bitmap unchanged, and that blank image is what gets cached.
            switch (symbol.Type)
            {
                case SymbolType.Fill:
                    bitmap = DrawSymbolFill(bitmap, symbol as SymbolFill);
                    break;
                case SymbolType.Line:
                    bitmap = DrawSymbolLine(bitmap, symbol as SymbolLine);
                    break;
                case SymbolType.LinePoint3D:
                case SymbolType.LineSolid3D:
                    bitmap = DrawSymbolLine3D(bitmap, symbol as SymbolLine);
                    break;
                case SymbolType.Marker:
                    bitmap = DrawSymbolMarker(bitmap, symbol as SymbolMarker);
                    break;
                case SymbolType.MarkerModel3D:
                case SymbolType.MarkerPicture3D:
                    bitmap = DrawSymbolMarker3D(bitmap, symbol as SymbolMarker3D);
                    break;
            }
            return bitmap;
        }

        private Bitmap DrawSymbolLine3D(Bitmap bitmap, SymbolLine symbolLine)
        {
            GeoStyle style = ObjectsToolkit.DefaultGeoStyle;
            // Draws a horizontal line at half the height, e.g. from (0,16) to (32,16) on a 32x32
            // bitmap. Only the bitmap's size is used; the image comes from SymbolToBitmap, not
            // from the passed bitmap.
            Point2Ds point2Ds = new Point2Ds(new Point2D[] { new Point2D(0, bitmap.Height / 2), new Point2D(bitmap.Width, bitmap.Height / 2) });
            return ObjectsToolkit.SymbolToBitmap(symbolLine, bitmap.Width, bitmap.Height, point2Ds, style);
        }

        private Bitmap DrawSymbolMarker3D(Bitmap bitmap, SymbolMarker3D symbolMarker3D)
        {
            GeoStyle style = ObjectsToolkit.DefaultGeoStyle;
            Point2Ds point2Ds = new Point2Ds(new Point2D[] { new Point2D(bitmap.Width / 2, bitmap.Height / 2) });
            return ObjectsToolkit.SymbolToBitmap(symbolMarker3D, bitmap.Width, bitmap.Height, point2Ds, style);
        }

        private Bitmap DrawSymbolMarker(Bitmap bitmap, SymbolMarker symbolMarker)
        {
            Point2D basePoint = symbolMarker.BasePoint;
            // The base point is multiplied by the bitmap size, so (0.5, 0.5) on a 32x32 bitmap
            // places the point at (16,16).
            GeoPoint geoPoint = new GeoPoint(basePoint.X * bitmap.Width, basePoint.Y * bitmap.Height);
            GeoStyle style = ObjectsToolkit.DefaultGeoStyle;
            style.MarkerSymbolID = symbolMarker.ID;
            // The default marker size is a quarter of each side using integer division, so 30
            // pixels gives 7, not 7.5.
            double size2dX = bitmap.Width / 4;
            double size2dY = bitmap.Height / 4;
            if (style.MarkerSymbolID > 0)
            {
                SymbolMarkerType type = ObjectsToolkit.GetSymbolMarkerType(symbolMarker);
                if (type == SymbolMarkerType.Raster)
                {
                    Size imgSize = symbolMarker[0].ImageSize;
                    // For raster markers with an ID above zero, the size becomes 0 by 0 when the
                    // first image exceeds that quarter in both width and height. On a 32x32 bitmap
                    // a 20x20 image does this, while a 20x5 image keeps 8x8.
                    if (imgSize.Width > size2dX && imgSize.Height > size2dY)
                    {
                        size2dX = 0;
                        size2dY = 0;
                    }
                }
            }
            style.MarkerSize = new Size2D(size2dX, size2dY);
            geoPoint.Style = style;

            // The background is drawn before the geometry; the line and fill routines keep the
            // same order.
            ObjectsToolkit.DrawBackground(bitmap, false);
            Toolkit.Draw(geoPoint, symbolMarker.Library, bitmap);

            if (geoPoint != null)
            {
                // The temporary geometry is disposed once drawn; the bitmap keeps the pixels.
                geoPoint.Dispose();
            }
            return bitmap;
        }

        private Bitmap DrawSymbolLine(Bitmap bitmap, SymbolLine symbolLine)
        {
            GeoLine geoLine = new GeoLine();
            // Uses the same mid-height horizontal line as the 3D case, but draws it as a GeoLine
            // through Toolkit.Draw with the symbol's own library.
            Point2Ds point2Ds = new Point2Ds(new Point2D[] { new Point2D(0, bitmap.Height / 2), new Point2D(bitmap.Width, bitmap.Height / 2) });
            geoLine.AddPart(point2Ds);
            GeoStyle style = ObjectsToolkit.DefaultGeoStyle;
            style.LineSymbolID = symbolLine.ID;
            style.FillBackOpaque = true;
            geoLine.Style = style;

            ObjectsToolkit.DrawBackground(bitmap, false);
            Toolkit.Draw(geoLine, symbolLine.Library, bitmap);

            if (geoLine != null)
            {
                geoLine.Dispose();
            }
            return bitmap;
        }

        private Bitmap DrawSymbolFill(Bitmap bitmap, SymbolFill symbolFill)
        {
            GeoRegion geoRegion = new GeoRegion();
            // A closed rectangle inset 2 pixels at top and left and 3 at right and bottom, with
            // the first point repeated to close it. On 32x32 the corners are (2,2), (2,29),
            // (29,29) and (29,2).
            Point2Ds point2Ds = new Point2Ds(new Point2D[]{new Point2D(2, 2),new Point2D(2, bitmap.Height - 3),
                                                           new Point2D(bitmap.Width - 3, bitmap.Height - 3),
                                                           new Point2D(bitmap.Width - 3, 2),new Point2D(2, 2)});
            geoRegion.AddPart(point2Ds);
            GeoStyle style = ObjectsToolkit.DefaultGeoStyle;
            style.FillSymbolID = symbolFill.ID;
            geoRegion.Style = style;

            ObjectsToolkit.DrawBackground(bitmap, false);
            Toolkit.Draw(geoRegion, symbolFill.Library, bitmap);

            if (geoRegion != null)
            {
                geoRegion.Dispose();
            }
            return bitmap;
        }
    }
}
