/*
 * These static helpers serve the map UI in four areas. They convert between pixel, font and map or
 * layout sizes, and they render symbols from symbol libraries into preview bitmaps. They also
 * translate between 2D GeoStyle and 3D GeoStyle3D settings, and they confirm and then carry out
 * deletion or closing of datasets, dataset groups and datasources through message boxes. Symbol
 * previews enter through SymbolToBitmap or SymbolRasterToBitmap and branch into per-type drawing
 * helpers, which start from DrawBackground and swap in DrawNULLText when the style holds a
 * placeholder symbol ID. Many methods catch exceptions, report them through TraceMessage.Show and
 * return whatever default they started with. The only mutable shared value is
 * g_fontSizeExchangeRatio, which the font-size conversions read.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Layout;
using SuperMap.Mapping;
using SuperMap.UI.Properties;
using SuperMap.Realspace;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Environment = System.Environment;
using StringAlignment = System.Drawing.StringAlignment;

namespace SuperMap.UI
{
    internal partial class ObjectsToolkit
    {
        /// <summary>
        /// Segment count passed to ToLine and ToRegion by ConvertToLineOrRegion; ConvertToLine and
        /// ConvertToRegion use g_segmentCount instead.
        /// </summary>
        public static readonly int CIRCLESEGEMENT = 72;
        /// <summary>
        /// Scale factor shared by GetValueByBitmapWidthHeight and GetBitmapWidthHeightByValue, so
        /// the two conversions stay inverses of each other up to rounding.
        /// </summary>
        public static readonly int MODULUS = 254;
        /// <summary>
        /// Segment count handed to ToLine and ToRegion by ConvertToLine and ConvertToRegion.
        /// </summary>
        private static readonly int g_segmentCount = 100;

        /// <summary>
        /// 获取实际的数值
        /// </summary>
        /// <param name="value">需要转化的值</param>
        /// <param name="resolution">图像分辨率</param>
        /// <returns>转化后的值</returns>
        public static int GetValueByBitmapWidthHeight(int value, int resolution)
        {
            // Multiplies by MODULUS, then divides by resolution and rounds to the nearest integer;
            // for example value 100 at resolution 96 gives 254 * 100 / 96 = 264.58, which becomes
            // 265. A resolution of zero gives an infinite or NaN double before the int cast.
            return (int)System.Math.Round(ObjectsToolkit.MODULUS * (double)value / resolution);
        }

        /// <summary>
        /// 获取转换后的图像高/宽度
        /// </summary>
        /// <param name="value">像素尺寸</param>
        /// <param name="resolution">图像分辨率</param>
        /// <returns>转化后数值</returns>
        public static int GetBitmapWidthHeightByValue(int value, int resolution)
        {
            // Inverse of GetValueByBitmapWidthHeight: 265 at resolution 96 gives 265 * 96 / 254 =
            // 100.16, which becomes 100, so a round trip can drift by one unit after rounding.
            return (int)System.Math.Round((double)value * resolution / ObjectsToolkit.MODULUS);
        }

        internal enum _DegreeFormat
        {
            /// <summary>
            /// 度
            /// </summary>
            Degree,
            /// <summary>
            /// 度分秒
            /// </summary>
            DDMMSS,
            /// <summary>
            /// 弧度
            /// </summary>
            Radian
        }

        internal static GeoStyle DefaultGeoStyle
        {
            get
            {
                // Each access builds a new GeoStyle, so callers such as SymbolRasterToBitmap can
                // overwrite MarkerSize or symbol IDs without affecting other callers.
                return new GeoStyle()
                {
                    MarkerSize = new Size2D(32, 32),
                    LineWidth = 0.1,
                    LineColor = UIBase.DEFAULT_COLOR,

                    FillBackColor = Color.White,
                    FillForeColor = UIBase.DEFAULT_COLOR,
                    FillBackOpaque = true
                };
            }
        }
        internal static GeoStyle3D DefaultGeoStyle3D
        {
            get
            {
                // Like DefaultGeoStyle, each read yields a fresh GeoStyle3D; the marker is a
                // single number here because GeoStyle3D stores MarkerSize as a scalar rather than
                // a Size2D.
                return new GeoStyle3D()
                {
                    MarkerSize = 32,
                    MarkerColor = UIBase.DEFAULT_COLOR,
                    LineWidth = 0.1,
                    LineColor = UIBase.DEFAULT_COLOR,
                    FillForeColor = Color.White
                };
            }
        }

        internal static TextStyle DefaultTextStyle
        {
            get
            {
                // A fresh style on every read, centred, with scaling enabled (IsSizeFixed false)
                // and a font height of 200.
                return new TextStyle
                {
                    Alignment = TextAlignment.MiddleCenter,
                    IsSizeFixed = false,
                    FontHeight = (double)100 * 2
                };
            }
        }

        /// <summary>
        /// 获取点样式类型的中文显示
        /// </summary>
        /// <param name="symbolMarkerType"></param>
        /// <returns></returns>
        internal static string GetSymbolMarkerTypeCaption(SymbolMarkerType symbolMarkerType)
        {
            // Marker types without a case here, such as SymbolMarkerType.Null, leave the caption
            // as an empty string.
            string caption = string.Empty;

            switch (symbolMarkerType)
            {
                case SymbolMarkerType.Vector:
                    caption = StringResources.String_SymbolMarkerType_Vector;
                    break;
                case SymbolMarkerType.Raster:
                    caption = StringResources.String_SymbolMarkerType_Raster;
                    break;
                case SymbolMarkerType.Text:
                    caption = StringResources.String_SymbolMarkerType_Text;
                    break;
                case SymbolMarkerType.SVG:
                    caption = StringResources.String_SymbolMarkerType_SVG;
                    break;
                case SymbolMarkerType.Mix:
                    caption = StringResources.String_SymbolMarkerType_Mix;
                    break;
            }
            return caption;
        }

        /// <summary>
        /// 把符号转到bitmap上去
        /// </summary>
        /// <param name="size">bitmap的长宽</param>
        /// <param name="symbol">符号</param>
        /// <returns></returns>
        public static Bitmap SymbolRasterToBitmap(Size size, Symbol symbol)
        {
            // The new bitmap is painted white first, so the symbol is drawn onto an opaque
            // background rather than onto transparent pixels.
            Bitmap bitmap = new Bitmap(size.Width, size.Height);
            try
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.FillRectangle(new SolidBrush(Color.White),
                        0, 0, bitmap.Width, bitmap.Height);
                }

                // The result must be reassigned, because the overload disposes the bitmap it is
                // given and returns a copy; keeping the old reference would leave a disposed
                // image.
                bitmap = SymbolRasterToBitmap(symbol, bitmap);
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
            return bitmap;
        }

        internal static Bitmap SymbolRasterToBitmap(Symbol symbol, Bitmap bitmap)
        {
            // With a null symbol or null bitmap nothing is drawn, and the incoming bitmap
            // (possibly null) is returned unchanged and not disposed.
            if (symbol != null && bitmap != null)
            {
                int width = bitmap.Width;
                int height = bitmap.Height;

                // A fresh default style is taken on every call, and each branch below overwrites
                // only the fields that its symbol type needs.
                GeoStyle geoStyle = ObjectsToolkit.DefaultGeoStyle;
                SymbolType symbolType = symbol.Type;
                if (symbolType == SymbolType.Marker)
                {
                    SymbolMarker symbolMarker = symbol as SymbolMarker;

                    //矢量点,由于底层接口的问题，暂时用下面的方法画出矢量点
                    Point2D basePoint = symbolMarker.BasePoint;
                    // The marker's base point is scaled by the bitmap size to give the drawing
                    // position; for example a base point of (0.5, 0.5) on a 64 by 64 bitmap draws
                    // at (32, 32).
                    Point2D point = new Point2D(basePoint.X * width, basePoint.Y * height);
                    if (symbolMarker.Library == null)
                    {
                        //系统内置点符号，直接在bitmap上绘制；
                        geoStyle.MarkerSize = new Size2D(width, height);
                        // A marker without a library is drawn straight onto the bitmap at full
                        // bitmap size.
                        symbolMarker.Draw(bitmap, point, geoStyle);
                    }
                    else
                    {
                        //系统外置点符号，需要通过GeoPoint来绘制
                        GeoPoint geoPoint = new GeoPoint(point);
                        geoStyle.MarkerSymbolID = symbolMarker.ID;
                        // A library marker is drawn at a quarter of the bitmap size, using integer
                        // division: a 64 by 64 bitmap gives 16 by 16, and a width of 30 gives 7.
                        geoStyle.MarkerSize = new Size2D(width / 4, height / 4);
                        geoPoint.Style = geoStyle;
                        // The GeoPoint carries the symbol ID in its style, so Toolkit.Draw
                        // resolves the symbol through the library's Resources rather than through
                        // the symbol object itself.
                        Toolkit.Draw(geoPoint, symbolMarker.Library.Resources, bitmap);
                    }
                }
                else if (symbolType == SymbolType.Fill)
                {
                    SymbolFill symbolFill = symbol as SymbolFill;

                    Point2Ds points = new Point2Ds();
                    Point2D point1 = new Point2D(0, 0);
                    Point2D point2 = new Point2D(width, 0);
                    Point2D point3 = new Point2D(0, height);
                    Point2D point4 = new Point2D(width, height);
                    // The corners are added as (0,0), (w,0), (w,h), (0,h), so the ring runs around
                    // the outline instead of crossing the bitmap diagonally as the declaration
                    // order would.
                    points.Add(point1);
                    points.Add(point2);
                    points.Add(point4);
                    points.Add(point3);

                    GeoRegion region = new GeoRegion();
                    region.AddPart(points);
                    geoStyle.FillSymbolID = symbolFill.ID;
                    // Line symbol ID 5 is the same ID that DrawSymbolLine renders as the null
                    // placeholder text, and DrawSymbolFill sets the same ID for its outline.
                    geoStyle.LineSymbolID = 5;
                    geoStyle.FillBackOpaque = true;
                    region.Style = geoStyle;
                    // Unlike the marker branch, this branch reads symbolFill.Library without a
                    // null test, so a fill symbol with no library throws here.
                    Toolkit.Draw(region, symbolFill.Library.Resources, bitmap);
                }
                else if (symbolType == SymbolType.Marker3D)
                {
                    SymbolMarker3D symbolMarker3D = symbol as SymbolMarker3D;
                    geoStyle.MarkerSize = new Size2D(width, height);
                    // A 3D marker is drawn once at the bitmap centre at full bitmap size,
                    // regardless of any base point.
                    Point2D point5 = new Point2D(0.5 * width, 0.5 * height);
                    symbolMarker3D.Draw(bitmap, new Point2Ds(new Point2D[] { point5 }), geoStyle);
                }

                // The drawn image is copied into a new Bitmap and the original is disposed.
                // Callers therefore own only the returned bitmap, and the one they passed in is
                // dead after this call.
                Bitmap newImage = new Bitmap(bitmap);
                bitmap.Dispose();
                bitmap = newImage;
            }

            return bitmap;
        }

        public static int GetDatasetDimension(DatasetType datasetType)
        {
            // Maps dataset types to geometric dimension: the point types give 0, the line and
            // network types give 1, the region types give 2, and every other type gives -1.
            int dimension = -1;
            switch (datasetType)
            {
                case DatasetType.Point:
                case DatasetType.PointEPS:
                case DatasetType.PointZ:
                    dimension = 0;
                    break;
                case DatasetType.Line:
                case DatasetType.Network:
                case DatasetType.LineM:
                case DatasetType.LineEPS:
                case DatasetType.LineZ:
                    dimension = 1;
                    break;
                case DatasetType.Region:
                case DatasetType.RegionEPS:
                case DatasetType.RegionZ:
                    dimension = 2;
                    break;
                default:
                    dimension = -1;
                    break;
            }
            return dimension;
        }

        public static void DeleteDatasets(Dataset[] datasets)
        {
            try
            {
                string message = string.Empty;
                message = StringResources.String_DatasetDelete_Confirm;
                // The confirmation text is a base prompt plus one extra line, naming the
                // datasource alias and dataset for a single item or giving the count for several.
                // An empty array reaches the multi branch and then throws at datasets[0], which
                // the catch reports.
                if (datasets.Length == 1)
                {
                    message = message +
                        "\r\n" + string.Format(
                        StringResources.String_DatasetDelete_Confirm_One,
                        datasets[0].Datasource.Alias,
                        datasets[0].Name);
                }
                else
                {
                    message = message +
                        "\r\n" + string.Format(
                        StringResources.String_DatasetDelete_Confirm_Multi,
                        datasets.Length);
                }

                // Only the first dataset's datasource is checked for read-only, and this happens
                // before the user is asked, so a read-only source stops the whole batch with a
                // notice.
                if (datasets[0].Datasource.IsReadOnly == true)
                {
                    MessageBox.Show(StringResources.String_DatasetDelete_ReadOnly);
                    return;
                }
                if (MessageBox.Show(message,
                    StringResources.String_DatasetDelete,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    foreach (Dataset dataset in datasets)
                    {
                        // Each dataset is deleted by name from its own datasource, so the array
                        // may mix datasources; an exception part-way stops the loop, leaving
                        // earlier deletions done.
                        dataset.Datasource.Datasets.Delete(dataset.Name);
                    }
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        public static void DeleteDatasetGroups(DatasetGroup[] datasetGroups)
        {
            try
            {
                string message = string.Empty;
                message = StringResources.String_DatasetGroupDelete_Confirm;
                if (datasetGroups.Length == 1)
                {
                    // Mirrors DeleteDatasets for dataset groups, but joins the lines with
                    // Environment.NewLine instead of a literal "\r\n".
                    message = message + Environment.NewLine + string.Format(
                        StringResources.String_DatasetGroupDelete_Confirm_One,
                        datasetGroups[0].Datasource.Alias,
                        datasetGroups[0].Name);
                }
                else
                {
                    message = message + Environment.NewLine + string.Format(
                        StringResources.String_DatasetGroupDelete_Confirm_Multi,
                        datasetGroups.Length);
                }

                if (datasetGroups[0].Datasource.IsReadOnly == true)
                {
                    MessageBox.Show(StringResources.String_DatasetGroupDelete_ReadOnly);
                    return;
                }
                if (MessageBox.Show(message,
                    StringResources.String_DatasetGroupDelete,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning) == DialogResult.OK
                    )
                {
                    foreach (DatasetGroup datasetGroup in datasetGroups)
                    {
                        // Each group is removed through its parent's ChildGroups collection by
                        // name, so a group whose Parent is null throws here and the remaining
                        // groups are skipped.
                        datasetGroup.Parent.ChildGroups.Delete(datasetGroup.Name, false);
                    }
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        public static void CloseDatasources(Datasource[] datasources)
        {
            try
            {
                string aliasList = string.Empty;
                string message = string.Empty;
                // Each alias is wrapped in the quotation resources, and the interval mark goes
                // after every alias except the last; for aliases A and B this yields head A end,
                // mark, head B end.
                for (int i = 0; i < datasources.Length; i++)
                {
                    if (i == datasources.Length - 1)
                    {
                        aliasList = aliasList +
                            StringResources.String_QuotationMarkHead + datasources[i].Alias +
                            StringResources.String_QuotationMarkEnd;
                    }
                    else
                    {
                        aliasList = aliasList + StringResources.String_QuotationMarkHead +
                            datasources[i].Alias + StringResources.String_QuotationMarkEnd +
                            StringResources.String_IntervalMark;
                    }
                }
                message = string.Format(StringResources.String_MessageBox_CloseDatasource, aliasList);
                if (MessageBox.Show(
                    message,
                     StringResources.String_MessageBox_Title,
                     MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    foreach (Datasource datasource in datasources)
                    {
                        // Each datasource is closed by alias through its own workspace's
                        // Datasources collection, so datasources from different workspaces can be
                        // closed in one call.
                        datasource.Workspace.Datasources.Close(datasource.Alias);
                    }
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// 得到当前的进程名，可以判断是不是设计态
        /// </summary>
        internal static bool IsInDesignMode
        {
            get
            {
                bool ret = false;
                try
                {
                    // The LicenseManager check comes first; the process-name check runs only when
                    // that check reports runtime, and the name is upper-cased so any casing of
                    // devenv matches.
                    if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                    {
                        ret = true;
                    }
                    else
                    {
                        Process prc = Process.GetCurrentProcess();
                        if (prc.ProcessName.ToUpper().Equals("DEVENV"))
                        {
                            //vs2013中为ProcessName，vs2010中为ModuleName
                            ret = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceMessage.Show(ex);
                }
                return ret;
            }
        }

        /// <summary>
        /// 返回给定的文件全名，以绝对路径显示
        /// </summary>
        /// <param name="pathName"></param>
        /// <returns></returns>
        public static string GetFullPathName(string pathName)
        {
            string fullPathName = pathName;
            try
            {
                // An empty string is returned as is. A null argument passes this test, GetFullPath
                // throws for it, and the catch returns null.
                if (pathName != string.Empty)
                {
                    string lastCurrentDirectory = Environment.CurrentDirectory;

                    // The current directory is switched to the application base directory so that
                    // a relative path resolves against it. It is then restored, and because the
                    // setting is process-wide, the value is changed for the whole process while
                    // the call runs.
                    Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                    fullPathName = Path.GetFullPath(pathName);
                    Environment.CurrentDirectory = lastCurrentDirectory;
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
            return fullPathName;
        }

        internal static double g_fontSizeExchangeRatio = 0.283;//字体点大小和实际地图或者图层毫米高度的转换比率

        /// <summary>
        /// 根据设置的文本字体大小，得到设置的地图高度
        /// </summary>
        /// <param name="fontSize"></param>
        /// <param name="mapObject"></param>
        /// <param name="isSizeFixed">文本大小恒定是否开启</param>
        /// <returns></returns>
        internal static double FontSizeToMapHeight(double fontSize, object mapObject, bool isSizeFixed)
        {
            double mapHeight = 0;
            try
            {
                // The fixed-size result is a plain ratio: font size 10 gives 10 / 0.283 ≈ 35.34.
                mapHeight = fontSize / g_fontSizeExchangeRatio;

                // When text scales with the map, the same number is treated as a logical (device)
                // distance. The points (size, size) and the origin are converted into map or
                // layout coordinates, and the height is the distance between them.
                if (!isSizeFixed)
                {
                    double size = fontSize / g_fontSizeExchangeRatio;
                    Point2D p1 = new Point2D(size, size);
                    Point2D p2 = new Point2D(0, 0);

                    Point2D p1New = new Point2D();
                    Point2D p2New = new Point2D();
                    // Only Map and MapLayout are recognised; for any other object both points stay
                    // default-constructed and the result is their Y difference.
                    Map map = mapObject as Map;
                    if (map != null)
                    {
                        p1New = map.LogicalToMap(p1);
                        p2New = map.LogicalToMap(p2);
                    }
                    MapLayout mapLayout = mapObject as MapLayout;
                    if (mapLayout != null)
                    {
                        p1New = mapLayout.LogicalToLayout(p1);
                        p2New = mapLayout.LogicalToLayout(p2);
                    }

                    // Only the vertical difference is used, so the height does not depend on any X
                    // offset introduced by the coordinate transform.
                    mapHeight = Math.Abs(p1New.Y - p2New.Y);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return mapHeight;
        }

        /// <summary>
        /// 根据设置的地图高度得到字体的大小
        /// </summary>
        /// <param name="mapHeight"></param>
        /// <param name="mapObject"></param>
        /// <param name="isSizeFixed"></param>
        /// <returns></returns>
        internal static double MapHeightToFontSize(double mapHeight, object mapObject, bool isSizeFixed)
        {
            double fontSize = 0;
            try
            {
                // The inverse of FontSizeToMapHeight: for fixed-size text, a height of 35.34 times
                // 0.283 gives about 10.
                fontSize = mapHeight * g_fontSizeExchangeRatio;

                // For scaling text, the map height is first converted from map or layout units to
                // logical units through the origin and (h, h), and the vertical distance is then
                // multiplied by the ratio.
                if (!isSizeFixed)
                {
                    Point2D p1 = new Point2D(mapHeight, mapHeight);
                    Point2D p2 = new Point2D(0, 0);

                    Point2D p1New = new Point2D();
                    Point2D p2New = new Point2D();
                    Map map = mapObject as Map;
                    if (map != null)
                    {
                        p1New = map.MapToLogical(p1);
                        p2New = map.MapToLogical(p2);
                    }
                    MapLayout mapLayout = mapObject as MapLayout;
                    if (mapLayout != null)
                    {
                        p1New = mapLayout.LayoutToLogical(p1);
                        p2New = mapLayout.LayoutToLogical(p2);
                    }

                    fontSize = Math.Abs((p1New.Y - p2New.Y) * g_fontSizeExchangeRatio);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return fontSize;
        }

        /// <summary>
        /// 根据地图宽度得到实际的字体宽度
        /// </summary>
        /// <param name="mapWidth"></param>
        /// <param name="mapObject"></param>
        /// <param name="isSizeFixed"></param>
        /// <returns></returns>
        internal static double MapWidthToFontWidth(double mapWidth, object mapObject, bool isSizeFixed)
        {
            double fontWidth = 0;
            try
            {
                // Width conversion applies only to scaling text; with isSizeFixed true the method
                // returns 0, and not the input width.
                if (!isSizeFixed)
                {
                    fontWidth = mapWidth;
                    Point2D p1 = new Point2D(mapWidth, mapWidth);
                    Point2D p2 = new Point2D(0, 0);

                    Point2D p1New = new Point2D();
                    Point2D p2New = new Point2D();
                    Map map = mapObject as Map;
                    if (map != null)
                    {
                        p1New = map.MapToLogical(p1);
                        p2New = map.MapToLogical(p2);
                    }
                    MapLayout mapLayout = mapObject as MapLayout;
                    if (mapLayout != null)
                    {
                        p1New = mapLayout.LayoutToLogical(p1);
                        p2New = mapLayout.LayoutToLogical(p2);
                    }

                    // The font width is read from the Y difference of the converted points;
                    // because both points are (w, w), the Y difference is used as the width.
                    fontWidth = Math.Abs(p1New.Y - p2New.Y);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return fontWidth;
        }

        /// <summary>
        /// 根据字体大小得到实际的地图长度
        /// </summary>
        /// <param name="fontWidth"></param>
        /// <param name="mapObject"></param>
        /// <param name="isSizeFixed"></param>
        /// <returns></returns>
        internal static double FontWidthToMapWidth(double fontWidth, object mapObject, bool isSizeFixed)
        {
            double mapWidth = 0;
            try
            {
                // As in MapWidthToFontWidth, a fixed-size request returns 0.
                if (!isSizeFixed)
                {
                    mapWidth = fontWidth;
                    Point2D p1 = new Point2D(fontWidth, fontWidth);
                    Point2D p2 = new Point2D(0, 0);

                    Point2D p1New = new Point2D();
                    Point2D p2New = new Point2D();
                    Map map = mapObject as Map;
                    if (map != null)
                    {
                        p1New = map.LogicalToMap(p1);
                        p2New = map.LogicalToMap(p2);
                    }
                    MapLayout mapLayout = mapObject as MapLayout;
                    if (mapLayout != null)
                    {
                        p1New = mapLayout.LogicalToLayout(p1);
                        p2New = mapLayout.LogicalToLayout(p2);
                    }

                    // Unlike the width-to-font direction, this one takes the X difference of the
                    // points converted from logical to map or layout units.
                    mapWidth = Math.Abs(p1New.X - p2New.X);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return mapWidth;
        }

        /// <summary>
        /// 标准化角度
        /// </summary>
        /// <param name="oldDegree"></param>
        /// <returns></returns>
        internal static double GetManagedDegree(double oldDegree)
        {
            double newDegree = oldDegree;
            // The loops bring the angle into the range 0 to 360 inclusive: 725 becomes 5, -30
            // becomes 330, and exactly 360 is kept as 360 rather than wrapping to 0. NaN skips
            // both loops, while an infinite angle never leaves the loop for its sign.
            while (newDegree > 360)
            {
                newDegree -= 360;
            }
            while (newDegree < 0)
            {
                newDegree += 360;
            }
            return newDegree;
        }

        #region 键入限制
        /// <summary>
        /// 判断按下的键是否是数字键
        /// </summary>
        /// <param name="e">键盘事件</param>
        /// <returns>true表示数字键</returns>
        public static bool IsInputKeyNumeric(KeyEventArgs e)
        {
            bool isNumber = false;
            // KeyData includes the modifier bits, so Shift plus a digit falls outside both ranges
            // and is not counted as numeric. Codes 48 to 57 are Keys.D0 to D9, and codes 96 to 105
            // are NumPad0 to NumPad9.
            int keyValue = (int)e.KeyData;
            if (keyValue >= 96 && keyValue <= 105 || keyValue >= 48 && keyValue <= 57)
            {
                isNumber = true;
            }
            return isNumber;
        }
        #endregion

        #region 符号相关的公共方法
        /// <summary>
        /// 指定的 Geometry 对象是否线类型
        /// </summary>
        /// <param name="geometry">Geometry 对象</param>
        /// <returns></returns>
        public static bool IsLineGeometry(Geometry geometry)
        {
            // Reads geometry.Type directly, so a null geometry throws; ConvertToLine and
            // ConvertToRegion test for null before calling.
            return IsLineGeometry(geometry.Type);
        }

        /// <summary>
        /// 指定的 Geometry 对象是否线类型
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsLineGeometry(GeometryType type)
        {
            // The geometry types listed below count as lines; every other type, including
            // GEOLINE3D or point types if present in the enum, returns false.
            bool result = false;
            switch (type)
            {
                case GeometryType.GEOLINE:
                case GeometryType.GEOARC:
                case GeometryType.GEOLINEM:
                case GeometryType.GEOBSPLINE:
                case GeometryType.GEOCURVE:
                case GeometryType.GEOCARDINAL:
                case GeometryType.GEOELLIPTICARC:
                    result = true;
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// 指定的 Geometry 对象是否区类型
        /// </summary>
        /// <param name="geometry">Geometry 对象</param>
        /// <returns></returns>
        public static bool IsRegionGeometry(Geometry geometry)
        {
            return IsRegionGeometry(geometry.Type);
        }

        /// <summary>
        /// 指定的 Geometry 对象是否区类型
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsRegionGeometry(GeometryType type)
        {
            bool result = false;
            switch (type)
            {
                // GEOELLIPTICARC appears in this list and also in the line list, so it counts as
                // both a line and a region.
                case GeometryType.GEOCIRCLE:
                case GeometryType.GEOELLIPSE:
                case GeometryType.GEOREGION:
                case GeometryType.GEOPIE:
                case GeometryType.GEOROUNDRECTANGLE:
                case GeometryType.GEOCHORD:
                case GeometryType.GEORECTANGLE:
                case GeometryType.GEOELLIPTICARC:
                    result = true;
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// 将Geometry转换为线或者面
        /// </summary>
        /// <param name="geometry"></param>
        /// <returns></returns>
        public static Geometry ConvertToLineOrRegion(Geometry geometry)
        {
            Geometry geo = null;
            // The line test runs first, so a type in both lists such as GEOELLIPTICARC becomes a
            // line here. Types in neither list return null.
            if (IsLineGeometry(geometry))
            {
                geo = geometry.ToLine(CIRCLESEGEMENT);
            }
            else if (IsRegionGeometry(geometry))
            {
                geo = geometry.ToRegion(CIRCLESEGEMENT);
            }
            return geo;
        }

        /// <summary>
        /// 将区类型的Geometry转换为线，不能转换的返回null
        /// </summary>
        public static GeoLine ConvertToLine(Geometry geometry)
        {
            GeoLine line = null;
            // Only region types are converted, with g_segmentCount segments; a line or point
            // geometry returns null instead of being passed through.
            if (geometry != null && IsRegionGeometry(geometry))
            {
                line = geometry.ToLine(g_segmentCount);
            }
            return line;
        }

        /// <summary>
        /// 将线类型的Geometry转换为区，不能转换的返回null
        /// </summary>
        public static GeoRegion ConvertToRegion(Geometry geometry)
        {
            GeoRegion region = null;
            // The reverse of ConvertToLine: only line types become regions, and everything else,
            // including null, gives null.
            if (geometry != null && IsLineGeometry(geometry))
            {
                region = geometry.ToRegion(g_segmentCount);
            }
            return region;
        }

        /// <summary>
        /// 获得制定符号类型在符号风格中的符号
        /// </summary>
        /// <param name="style">符号风格</param>
        /// <param name="type">符号类型</param>
        /// <returns></returns>
        public static Symbol GetSymbolInStyle(GeoStyle style, SymbolType type)
        {
            Symbol symbol = null;
            if (style != null)
            {
                // 3D and model symbol types share the 2D lookups: Marker3D reads the marker
                // symbol, and Line3D and ModelLine read the line symbol. Other types, such as
                // Fill3D, return null.
                switch (type)
                {
                    case SymbolType.Marker:
                    case SymbolType.Marker3D:
                        symbol = style.GetSymbolMarker();
                        break;
                    case SymbolType.Fill:
                        symbol = style.GetSymbolFill();
                        break;
                    case SymbolType.Line:
                    case SymbolType.Line3D:
                    case SymbolType.ModelLine:
                        symbol = style.GetSymbolLine();
                        break;
                    default:
                        break;
                }
            }
            return symbol;
        }

        /// <summary>
        /// 将给定的符号绘位图
        /// </summary>
        /// <param name="symbol">符号</param>
        /// <param name="imageWidth">图片的宽度</param>
        /// <param name="imageHeight">图片的高度</param>
        /// <param name="points">点串集</param>
        /// <param name="geoStyle">符号风格</param>
        /// <param name="resources">符号库</param>
        /// <returns></returns>
        public static Bitmap SymbolToBitmap(Symbol symbol, int imageWidth, int imageHeight,
            Point2Ds points, GeoStyle geoStyle, Resources resources = null)
        {
            Bitmap img = new Bitmap(imageWidth, imageHeight);
            try
            {
                // Only fill symbols get a light-gray border, which frames the fill swatch against
                // the window-coloured background.
                bool drawBorder = symbol is SymbolFill ? true : false;
                DrawBackground(img, drawBorder);

                // The caller's geoStyle is changed in place: its MarkerSize is set to the full
                // image size before any branch runs.
                geoStyle.MarkerSize = new Size2D(imageWidth, imageHeight);
                if (symbol.Type == SymbolType.Marker)
                {
                    SymbolMarker symbolMarker = symbol as SymbolMarker;
                    if (symbolMarker != null)
                    {
                        double x = symbolMarker.BasePoint.X;
                        double y = symbolMarker.BasePoint.Y;
                        // Base point coordinates within 0.01 of ±0.5 are snapped to +0.5, so 0.495
                        // and -0.505 both become 0.5 and the marker centres exactly.
                        if (System.Math.Abs(Math.Abs(x) - 0.5) < 0.01)
                        {
                            x = 0.5;
                        }
                        if (System.Math.Abs(Math.Abs(y) - 0.5) < 0.01)
                        {
                            y = 0.5;
                        }
                        // The snapped base point is written back into the symbol object itself, so
                        // the change persists after this preview call. Only points[0] is used for
                        // the marker position.
                        symbolMarker.BasePoint = new Point2D(x, y);
                        symbolMarker.Draw(img, points[0], geoStyle);
                    }
                }
                else
                {
                    // Without resources, the symbol draws itself. With resources, only line and
                    // fill types are drawn through their libraries, and any other type is left to
                    // the 3D overlay check below.
                    if (resources == null)
                    {
                        symbol.Draw(img, points, geoStyle);
                    }
                    else
                    {
                        if (symbol.Type == SymbolType.Line)
                        {
                            SymbolLine.Draw(img, symbol as SymbolLine, resources.LineLibrary,
                                points, geoStyle);
                        }
                        else if (symbol.Type == SymbolType.Fill)
                        {
                            SymbolFill.Draw(img, symbol as SymbolFill, resources.FillLibrary,
                                points, geoStyle);
                        }
                    }
                    // 3D and model symbol types get a generic 3D badge image, chosen by
                    // GetSymbol3DImageBySize and stretched over the whole image. A SymbolMarker3D
                    // gets it even though SymbolType.Marker3D is not tested.
                    if (symbol is SymbolMarker3D || symbol.Type == SymbolType.ModelFill ||
                        symbol.Type == SymbolType.Line3D || symbol.Type == SymbolType.ModelLine ||
                        symbol.Type == SymbolType.Fill3D)
                    {
                        using (Graphics g = Graphics.FromImage(img))
                        {
                            g.DrawImage(GetSymbol3DImageBySize(imageWidth), 0, 0, imageWidth, imageHeight);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
            return img;
        }

        /// <summary>
        /// 3D符号根据显示的图片大小，来显示不同的尺寸
        /// </summary>
        /// <param name="imageWidth"></param>
        /// <returns></returns>
        public static Bitmap GetSymbol3DImageBySize(int imageWidth)
        {
            Bitmap bmp = null;
            // Widths over 40 get the 48 image, widths 36 to 40 get the 40 image, and widths of 35
            // or less get the 32 image.
            if (imageWidth > 40)
            {
                bmp = ControlsResources.Image_Symbol3D_48;
            }
            else if (imageWidth > 35 && imageWidth < 45)
            {
                bmp = ControlsResources.Image_Symbol3D_40;
            }
            else if (imageWidth <= 35)
            {
                bmp = ControlsResources.Image_Symbol3D_32;
            }

            return bmp;
        }

        /// <summary>
        /// 将给定的符号与符号风格绘位图
        /// </summary>
        /// <param name="symbol">符号</param>
        /// <param name="geoStyle">符号风格</param>
        /// <param name="imageWidth">图片的宽度</param>
        /// <param name="imageHeight">图片的高度</param>
        /// <param name="resources">符号库</param>
        /// <returns></returns>
        public static Bitmap SymbolToBitmap(Symbol symbol, GeoStyle geoStyle, int imageWidth, int imageHeight, Resources resources)
        {
            Bitmap img = null;
            // A null symbol or style, or a non-positive size, returns null without drawing.
            // Marker, line and fill symbols also return null when resources is null.
            if (symbol != null && geoStyle != null && imageHeight > 0 && imageWidth > 0)
            {
                switch (symbol.Type)
                {
                    case SymbolType.Marker:
                        SymbolMarker symbolMarker = symbol as SymbolMarker;
                        if (symbolMarker != null && resources != null)
                        {
                            img = DrawSymbolMarker(symbolMarker, geoStyle, imageWidth, imageHeight, resources);
                        }
                        break;
                    case SymbolType.Line:
                        SymbolLine symbolLine = symbol as SymbolLine;
                        if (symbolLine != null && resources != null)
                        {
                            img = DrawSymbolLine(symbolLine, geoStyle, imageWidth, imageHeight, resources);
                        }
                        break;
                    case SymbolType.Fill:
                        SymbolFill symbolFill = symbol as SymbolFill;
                        if (symbolFill != null && resources != null)
                        {
                            img = DrawSymbolFill(symbolFill, geoStyle, imageWidth, imageHeight, resources);
                        }
                        break;
                    default:
                        // Other symbol types are drawn centred at full image size onto a
                        // window-coloured background. The caller's geoStyle.MarkerSize is
                        // overwritten as a side effect.
                        img = new Bitmap(imageWidth, imageHeight);
                        DrawBackground(img, false);
                        Point2Ds points = new Point2Ds(new Point2D[] { new Point2D(imageWidth / 2d, imageHeight / 2d) });
                        geoStyle.MarkerSize = new Size2D(imageWidth, imageHeight);
                        symbol.Draw(img, points, geoStyle);
                        if (symbol is SymbolMarker3D ||
                          symbol.Type == SymbolType.Line3D || symbol.Type == SymbolType.ModelLine || symbol.Type == SymbolType.Fill3D)
                        {
                            using (Graphics g = Graphics.FromImage(img))
                            {
                                g.DrawImage(GetSymbol3DImageBySize(imageWidth), 0, 0, imageWidth, imageHeight);
                            }
                        }
                        break;
                }
            }
            return img;
        }

        /// <summary>
        /// 将 SymbolMarker 绘位图
        /// </summary>
        /// <param name="symbolMarker">待绘制的符号</param>
        /// <param name="imageWidth">图片的宽度</param>
        /// <param name="imageHeight">图片的高度</param>
        /// <param name="geoStyle">符号风格</param>
        /// <param name="resources">符号库</param>
        /// <returns></returns>
        private static Bitmap DrawSymbolMarker(SymbolMarker symbolMarker,
                GeoStyle geoStyle, int imageWidth, int imageHeight, Resources resources)
        {
            Bitmap bmp = null;
            // The GeoPoint is placed at the base point scaled by the image size, for example (0.5,
            // 0.5) on 32 by 32 gives (16, 16). symbolMarker is dereferenced here, before the null
            // test further down.
            Point2D basePoint = symbolMarker.BasePoint;
            GeoPoint geoPoint = new GeoPoint(basePoint.X * imageWidth, basePoint.Y * imageHeight);
            geoPoint.Style = geoStyle;
            try
            {
                if (symbolMarker != null)
                {
                    geoPoint.Style.MarkerSymbolID = symbolMarker.ID;
                }
                // Symbol ID 0 is drawn at a fixed 2 by 2 size instead of the size computed from
                // the image.
                if (geoPoint.Style.MarkerSymbolID == 0)
                {
                    geoPoint.Style.MarkerSize = new Size2D(2, 2);
                }
                else
                {
                    SymbolMarkerType symbolType = ObjectsToolkit.GetSymbolMarkerType(symbolMarker);
                    // By default the marker is drawn at a quarter of the image size, for example 8
                    // by 8 in a 32 by 32 preview.
                    double width = imageWidth / 4d;
                    double height = imageHeight / 4d;
                    if (symbolType == SymbolMarkerType.Raster)
                    {
                        Size size = symbolMarker[0].ImageSize;
                        // A raster marker whose first stroke image is strictly smaller than the
                        // preview in both directions gets a marker size of 0 by 0; for example a
                        // 20 by 20 picture in a 32 by 32 preview.
                        if (size.Width < imageWidth && size.Height < imageHeight)
                        {
                            width = 0;
                            height = 0;
                        }
                    }
                    geoPoint.Style.MarkerSize = new Size2D(width, height);
                }

                // The bitmap is created only after the style is prepared, so an exception above
                // leaves bmp null and the method returns null.
                bmp = new Bitmap(imageWidth, imageHeight);
                DrawBackground(bmp, false);
                Toolkit.Draw(geoPoint, resources, bmp);
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
            finally
            {
                if (geoPoint != null)
                {
                    // The temporary GeoPoint is always disposed, whether drawing succeeded or
                    // threw.
                    geoPoint.Dispose();
                }
            }
            return bmp;
        }

        /// <summary>
        /// 将 SymbolLine 绘位图
        /// </summary>
        /// <param name="symbolLine">待绘制的符号</param>
        /// <param name="imageWidth">图片的宽度</param>
        /// <param name="imageHeight">图片的高度</param>
        /// <param name="geoStyle">符号风格</param>
        /// <param name="resources">符号库</param>
        /// <returns></returns>
        private static Bitmap DrawSymbolLine(SymbolLine symbolLine, GeoStyle geoStyle, int imageWidth, int imageHeight, Resources resources)
        {
            Bitmap bmp = null;
            GeoLine geoLine = new GeoLine();
            try
            {
                // The preview line runs horizontally through the vertical middle, from x = 0 to
                // the full image width; for a 32 by 16 image, from (0, 8) to (32, 8).
                Point2Ds points = new Point2Ds(new Point2D[] { new Point2D(0, imageHeight / 2d), new Point2D(imageWidth, imageHeight / 2d) });
                geoLine.AddPart(points);

                // Line symbol ID 5 produces a placeholder with red null text instead of a drawn
                // line; the style passed in is not attached to the geometry in that case.
                if (geoStyle.LineSymbolID == 5)
                {
                    Rectangle rect = new Rectangle(0, 0, imageWidth, imageHeight);
                    bmp = new Bitmap(imageWidth, imageHeight);
                    DrawBackground(bmp, false);
                    Graphics graphics = Graphics.FromImage(bmp);
                    DrawNULLText(graphics, rect);
                    graphics.Dispose();
                }
                else
                {
                    // The caller's style is attached and then edited through geoLine.Style, with
                    // the symbol ID and an opaque back fill set before drawing.
                    geoLine.Style = geoStyle;
                    geoLine.Style.LineSymbolID = symbolLine.ID;
                    geoLine.Style.FillBackOpaque = true;
                    bmp = new Bitmap(imageWidth, imageHeight);
                    DrawBackground(bmp, false);
                    Toolkit.Draw(geoLine, resources, bmp);
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
            finally
            {
                if (geoLine != null)
                {
                    geoLine.Dispose();
                }
            }
            return bmp;
        }

        /// <summary>
        /// 将 SymbolFill 绘位图
        /// </summary>
        /// <param name="symbolFill">待绘制的符号</param>
        /// <param name="imageWidth">图片的宽度</param>
        /// <param name="imageHeight">图片的高度</param>
        /// <param name="geoStyle">符号风格</param>
        /// <param name="resources">符号库</param>
        /// <returns></returns>
        private static Bitmap DrawSymbolFill(SymbolFill symbolFill, GeoStyle geoStyle, int imageWidth, int imageHeight, Resources resources)
        {
            Bitmap bmp = null;
            GeoRegion geoRegion = new GeoRegion();
            try
            {
                // The region is inset from the edges and closed by repeating its first point: on a
                // 32 by 32 image it spans (2,2) to (29,29), which keeps the fill clear of the
                // light-gray border.
                Point2Ds points = new Point2Ds(new Point2D[] {
                    new Point2D(2, 2), new Point2D(2, imageHeight - 3),
                    new Point2D(imageWidth - 3, imageHeight - 3),
                    new Point2D(imageWidth - 3, 2), new Point2D(2, 2) });
                geoRegion.AddPart(points);
                geoRegion.Style = geoStyle;
                // Fill symbol ID 1, which GetFillSymbolID returns for BrushType.Null and for
                // unlisted brush types, is shown as a bordered null-text placeholder instead of a
                // drawn fill.
                if (geoStyle.FillSymbolID == 1)
                {
                    //画一个白色的矩形
                    bmp = new Bitmap(imageWidth, imageHeight);
                    ObjectsToolkit.DrawBackground(bmp, true);
                    //绘制文本
                    using (Graphics graphics = Graphics.FromImage(bmp))
                    {
                        Rectangle rect = new Rectangle(0, 0, imageWidth, imageHeight);
                        DrawNULLText(graphics, rect);
                    }
                }
                else
                {
                    bmp = new Bitmap(imageWidth, imageHeight);
                    using (Graphics graphics = Graphics.FromImage(bmp))
                    {
                        Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
                        // The window colour is painted here and then painted again by
                        // DrawBackground, which also adds the border.
                        SolidBrush brush = new SolidBrush(SystemColors.Window);
                        graphics.FillRectangle(brush, rect);
                        ObjectsToolkit.DrawBackground(bmp, true);

                        geoRegion.Style.FillSymbolID = symbolFill.ID;
                        // Outline ID 5 is used for the region border, the same ID that
                        // SymbolRasterToBitmap sets for its fill previews.
                        geoRegion.Style.LineSymbolID = 5;
                        Toolkit.Draw(geoRegion, resources, bmp);
                    }
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
            finally
            {
                if (geoRegion != null)
                {
                    geoRegion.Dispose();
                }
            }
            return bmp;
        }

        /// <summary>
        /// 绘制空文本
        /// </summary>
        /// <param name="graphics">Graphics</param>
        /// <param name="rect">Rectangle</param>
        private static void DrawNULLText(Graphics graphics, Rectangle rect)
        {
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;

            // The fill is inset by one pixel on each side, so a border already drawn by
            // DrawBackground stays visible around the red null text.
            graphics.FillRectangle(SystemBrushes.Window, rect.Left + 1, rect.Top + 1, rect.Width - 2, rect.Height - 2);
            graphics.DrawString(SuperMap.UI.Properties.StringResources.String_SymbolMarker_NULL,
                SystemFonts.DialogFont, Brushes.Red, rect, stringFormat);

        }

        /// <summary>
        /// 指定 bmp 设置为白色，默认不画边框
        /// </summary>
        /// <param name="bmp"></param>
        /// <param name="drawBorder"></param>
        public static void DrawBackground(Bitmap bmp, bool drawBorder)
        {
            try
            {
                Graphics graphics = Graphics.FromImage(bmp);
                Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
                SolidBrush brush = new SolidBrush(SystemColors.Window);
                graphics.FillRectangle(brush, rect);
                if (drawBorder)
                {
                    // Width and height are reduced by one so the right and bottom border lines
                    // fall inside the bitmap; a 32-pixel image gets lines at x = 0 and x = 31.
                    graphics.DrawRectangle(new Pen(Color.LightGray), rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);
                }
                graphics.Dispose();
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// 获取点符号类型
        /// </summary>
        /// <param name="symbolMarker"></param>
        /// <returns></returns>
        public static SymbolMarkerType GetSymbolMarkerType(SymbolMarker symbolMarker)
        {
            // Vector is the default result: a null marker, or strokes that are neither picture,
            // text nor SVG, give Vector.
            SymbolMarkerType type = SymbolMarkerType.Vector;
            if (symbolMarker != null)
            {
                int count = symbolMarker.Count;
                // A marker with no strokes is reported as Null.
                if (count < 1)
                {
                    type = SymbolMarkerType.Null;
                }
                else
                {
                    if (count == 1)
                    {
                        // With exactly one stroke, the type follows that stroke. PictureMarker and
                        // PictureMarkerPro give Raster, TextMarker gives Text, SVGMarker gives
                        // SVG, and anything else stays Vector.
                        switch (symbolMarker[0].Type)
                        {
                            case StrokeType.PictureMarker:
                            case StrokeType.PictureMarkerPro:
                                type = SymbolMarkerType.Raster;
                                break;
                            case StrokeType.TextMarker:
                                type = SymbolMarkerType.Text;
                                break;
                            case StrokeType.SVGMarker:
                                type = SymbolMarkerType.SVG;
                                break;
                        }
                    }
                    else
                    {
                        // With several strokes, a single picture stroke anywhere makes the marker
                        // Mix; the Raster value is only a temporary flag, so several non-picture
                        // strokes stay Vector, even text or SVG ones.
                        for (int i = 0; i < count; i++)
                        {
                            if (symbolMarker[i].Type == StrokeType.PictureMarker || symbolMarker[i].Type == StrokeType.PictureMarkerPro)
                            {
                                type = SymbolMarkerType.Raster;
                                break;
                            }
                        }
                        if (type == SymbolMarkerType.Raster)
                        {
                            type = SymbolMarkerType.Mix;
                        }
                    }
                }
            }
            return type;
        }

        /// <summary>
        /// 根据填充样式获取填充符号的ID值
        /// </summary>
        /// <param name="brushStyle"></param>
        /// <returns></returns>
        public static int GetFillSymbolID(BrushType brushStyle)
        {
            // Maps each brush type to a fixed fill symbol ID; Null and any brush type not listed
            // share ID 1, the value DrawSymbolFill shows as the null placeholder.
            int id = 0;
            switch (brushStyle)
            {
                case BrushType.Solid:
                    id = 0;
                    break;
                case BrushType.Backslash:
                    id = 7;
                    break;
                case BrushType.Cross:
                    id = 6;
                    break;
                case BrushType.DiagonalCross:
                    id = 5;
                    break;
                case BrushType.Slash:
                    id = 2;
                    break;
                case BrushType.Horizontal:
                    id = 3;
                    break;
                case BrushType.Vertical:
                    id = 4;
                    break;
                case BrushType.Null:
                default:
                    id = 1;
                    break;
            }
            return id;
        }

        /// <summary>
        /// 将二维的样式转换为三维的样式
        /// </summary>
        /// <param name="geoStyle"></param>
        /// <returns></returns>
        public static GeoStyle3D GeoStyleToGeoStyle3D(GeoStyle geoStyle)
        {
            GeoStyle3D geoStyle3D = new GeoStyle3D();

            //不透明度设置
            int alpha = GetAlphaFromOpaqueRate(geoStyle.FillOpaqueRate);

            Color foreColor = Color.FromArgb(alpha, geoStyle.FillForeColor);
            geoStyle3D.FillForeColor = foreColor;

            // The background colour is copied only when the 2D style has an opaque background;
            // otherwise the new GeoStyle3D keeps its own default background colour.
            if (geoStyle.FillBackOpaque == true)
            {
                geoStyle3D.FillBackColor = geoStyle.FillBackColor;
            }
            geoStyle3D.FillGradientAngle = geoStyle.FillGradientAngle;
            geoStyle3D.FillGradientMode = geoStyle.FillGradientMode;
            geoStyle3D.FillGradientOffsetRatioX = geoStyle.FillGradientOffsetRatioX;
            geoStyle3D.FillGradientOffsetRatioY = geoStyle.FillGradientOffsetRatioY;
            geoStyle3D.FillSymbolID = geoStyle.FillSymbolID;
            geoStyle3D.LineColor = geoStyle.LineColor;
            geoStyle3D.LineSymbolID = geoStyle.LineSymbolID;
            geoStyle3D.LineWidth = geoStyle.LineWidth;
            Size2D size = geoStyle.MarkerSize;
            // A 2D marker size becomes its larger side, so a 20 by 32 marker turns into 32;
            // GeoStyle3DToGeoStyle maps it back as a square 32 by 32.
            geoStyle3D.MarkerSize = System.Math.Max(size.Height, size.Width);
            geoStyle3D.MarkerSymbolID = geoStyle.MarkerSymbolID;
            // The 3D marker takes its colour from the 2D line colour, with the fill-opacity alpha.
            geoStyle3D.MarkerColor = Color.FromArgb(alpha, geoStyle.LineColor);
            return geoStyle3D;
        }

        /// <summary>
        /// 将二维的样式转换为三维的样式
        /// </summary>
        /// <param name="geoStyle"></param>
        /// <param name="symbolType"></param>
        /// <returns></returns>
        public static GeoStyle3D GeoStyleToGeoStyle3D(GeoStyle geoStyle, SymbolType symbolType)
        {
            GeoStyle3D geoStyle3D = new GeoStyle3D();

            //不透明度设置
            int alpha = GetAlphaFromOpaqueRate(geoStyle.FillOpaqueRate);

            // This overload sets fill colours only for fill symbols; for any other type the fill
            // colours stay at GeoStyle3D defaults, and the computed alpha is then used nowhere.
            if (symbolType == SymbolType.Fill)
            {
                Color foreColor = Color.FromArgb(alpha, geoStyle.FillForeColor);
                geoStyle3D.FillForeColor = foreColor;
                if (geoStyle.FillBackOpaque == true)
                {
                    geoStyle3D.FillBackColor = geoStyle.FillBackColor;
                }
            }
            geoStyle3D.FillGradientAngle = geoStyle.FillGradientAngle;
            geoStyle3D.FillGradientMode = geoStyle.FillGradientMode;
            geoStyle3D.FillGradientOffsetRatioX = geoStyle.FillGradientOffsetRatioX;
            geoStyle3D.FillGradientOffsetRatioY = geoStyle.FillGradientOffsetRatioY;
            geoStyle3D.FillSymbolID = geoStyle.FillSymbolID;
            geoStyle3D.LineColor = geoStyle.LineColor;
            geoStyle3D.LineSymbolID = geoStyle.LineSymbolID;
            geoStyle3D.LineWidth = geoStyle.LineWidth;
            Size2D size = geoStyle.MarkerSize;
            geoStyle3D.MarkerSize = System.Math.Max(size.Height, size.Width);
            geoStyle3D.MarkerSymbolID = geoStyle.MarkerSymbolID;
            if (symbolType == SymbolType.Marker)
            {
                // For markers, the RGB comes from the 2D line colour but the alpha from the
                // GeoStyle3D default marker colour, not from FillOpaqueRate.
                geoStyle3D.MarkerColor = Color.FromArgb(geoStyle3D.MarkerColor.A, geoStyle.LineColor);
            }
            return geoStyle3D;
        }

        /// <summary>
        /// 将三维的样式转换为二维的样式
        /// </summary>
        /// <param name="geoStyle3D"></param>
        /// <returns></returns>
        public static GeoStyle GeoStyle3DToGeoStyle(GeoStyle3D geoStyle3D)
        {
            GeoStyle geoStyle = new GeoStyle();
            geoStyle.FillBackColor = geoStyle3D.FillBackColor;
            geoStyle.FillForeColor = geoStyle3D.FillForeColor;
            geoStyle.FillGradientAngle = geoStyle3D.FillGradientAngle;
            geoStyle.FillGradientMode = geoStyle3D.FillGradientMode;
            geoStyle.FillGradientOffsetRatioX = geoStyle3D.FillGradientOffsetRatioX;
            geoStyle.FillGradientOffsetRatioY = geoStyle3D.FillGradientOffsetRatioY;
            geoStyle.FillSymbolID = geoStyle3D.FillSymbolID;
            geoStyle.LineColor = geoStyle3D.LineColor;
            geoStyle.LineSymbolID = geoStyle3D.LineSymbolID;
            geoStyle.LineWidth = geoStyle3D.LineWidth;
            double size = geoStyle3D.MarkerSize;
            // The scalar 3D marker size becomes a square 2D size; the other fields are copied one
            // for one, with no alpha or opacity conversion.
            geoStyle.MarkerSize = new Size2D(size, size);
            geoStyle.MarkerSymbolID = geoStyle3D.MarkerSymbolID;
            return geoStyle;
        }

        /// <summary>
        /// 将三维的样式转换为二维的样式,
        /// dimension表示为地物的类型，点，线，面
        /// dimension = 0 时为点
        /// dimension = 1时为线
        /// dimension = 2时为区
        /// </summary>
        /// <param name="geoStyle3D"></param>
        /// <param name="dimension"></param>
        /// <returns></returns>
        public static GeoStyle GeoStyle3DToGeoStyle(GeoStyle3D geoStyle3D, int dimension)
        {
            GeoStyle geoStyle = new GeoStyle();
            geoStyle.FillBackColor = geoStyle3D.FillBackColor;
            geoStyle.FillForeColor = geoStyle3D.FillForeColor;
            geoStyle.FillGradientAngle = geoStyle3D.FillGradientAngle;
            geoStyle.FillGradientMode = geoStyle3D.FillGradientMode;
            geoStyle.FillGradientOffsetRatioX = geoStyle3D.FillGradientOffsetRatioX;
            geoStyle.FillGradientOffsetRatioY = geoStyle3D.FillGradientOffsetRatioY;
            geoStyle.FillSymbolID = geoStyle3D.FillSymbolID;
            // The result always has an opaque background, whatever the 3D style holds.
            geoStyle.FillBackOpaque = true;
            // For points (dimension 0), the marker colour becomes the 2D line colour and its alpha
            // becomes FillOpaqueRate, for example alpha 128 gives 50. Every other dimension,
            // including -1 from GetDatasetDimension, copies LineColor.
            if (dimension == 0)
            {
                geoStyle.LineColor = geoStyle3D.MarkerColor;
                geoStyle.FillOpaqueRate = GetOpaqueRateFromAlpha(geoStyle3D.MarkerColor.A);
            }
            else
            {
                geoStyle.LineColor = geoStyle3D.LineColor;
            }
            geoStyle.LineSymbolID = geoStyle3D.LineSymbolID;
            geoStyle.LineWidth = geoStyle3D.LineWidth;
            double size = geoStyle3D.MarkerSize;
            geoStyle.MarkerSize = new Size2D(size, size);
            geoStyle.MarkerSymbolID = geoStyle3D.MarkerSymbolID;
            return geoStyle;
        }

        /// <summary>
        /// 将三维的样式转换为二维的样式,
        /// symbolType表示符号的类型，点，线，面
        /// </summary>
        /// <param name="geoStyle3D"></param>
        /// <param name="symbolType"></param>
        /// <returns></returns>
        public static GeoStyle GeoStyle3DToGeoStyle(GeoStyle3D geoStyle3D, SymbolType symbolType)
        {
            GeoStyle geoStyle = new GeoStyle();
            geoStyle.FillBackOpaque = true;
            // The background colour is copied only for fill symbols, and the opacity is derived
            // from marker alpha only for markers; other types keep the GeoStyle defaults for both.
            if (symbolType == SymbolType.Fill)
            {
                geoStyle.FillBackColor = geoStyle3D.FillBackColor;
            }
            else if (symbolType == SymbolType.Marker)
            {
                geoStyle.FillOpaqueRate = GetOpaqueRateFromAlpha(geoStyle3D.MarkerColor.A);
            }
            geoStyle.FillForeColor = geoStyle3D.FillForeColor;
            geoStyle.FillGradientAngle = geoStyle3D.FillGradientAngle;
            geoStyle.FillGradientMode = geoStyle3D.FillGradientMode;
            geoStyle.FillGradientOffsetRatioX = geoStyle3D.FillGradientOffsetRatioX;
            geoStyle.FillGradientOffsetRatioY = geoStyle3D.FillGradientOffsetRatioY;
            geoStyle.FillSymbolID = geoStyle3D.FillSymbolID;
            // Markers take their line colour from the 3D marker colour, so a round trip through
            // GeoStyleToGeoStyle3D(geoStyle, Marker) keeps the colour; every other type copies
            // LineColor.
            if (symbolType != SymbolType.Marker)
            {
                geoStyle.LineColor = geoStyle3D.LineColor;
            }
            else
            {
                geoStyle.LineColor = geoStyle3D.MarkerColor;
            }
            geoStyle.LineSymbolID = geoStyle3D.LineSymbolID;
            geoStyle.LineWidth = geoStyle3D.LineWidth;
            double size = geoStyle3D.MarkerSize;
            geoStyle.MarkerSize = new Size2D(size, size);
            geoStyle.MarkerSymbolID = geoStyle3D.MarkerSymbolID;
            return geoStyle;
        }

        /// <summary>
        /// 根据Alpha通道的值，得到不透明度的百分比
        /// </summary>
        /// <param name="alpha"></param>
        /// <returns></returns>
        public static int GetOpaqueRateFromAlpha(Int32 alpha)
        {
            // Maps 0 to 255 onto 0 to 100, rounding halves away from zero: alpha 128 gives 50.196,
            // which becomes 50, and alpha 255 gives 100.
            return (int)Math.Round((alpha / (double)255) * 100, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 根据不透明度的百分比，获得Alpha通道的值
        /// </summary>
        /// <param name="opaqueRate"></param>
        /// <returns></returns>
        public static Int32 GetAlphaFromOpaqueRate(Int32 opaqueRate)
        {
            // Maps 0 to 100 onto 0 to 255, so 50 gives 127.5, which rounds away from zero to 128.
            // Rates above 100 give values past 255, which Color.FromArgb rejects.
            return (Int32)Math.Round((opaqueRate / (double)100) * 255, MidpointRounding.AwayFromZero);
        }
        #endregion

        #region 导入导出
        /// <summary>
        /// 导入 DWG DXF 数据集至指定数据源
        /// </summary>
        /// <param name="datasource"></param>
        /// <param name="fileName"></param>
        public static DatasetVector ImportCADFileToDataset(Datasource datasource, string fileName)
        {
            DatasetVector dataset = null;
            try
            {
                DataImport dataImport = new DataImport();
                ImportSetting importSetting = null;

                // The format is chosen by whether the lower-cased file name contains the DWG or
                // DXF resource string, checked anywhere in the name, so DWG wins if both occur. If
                // neither matches, the setting stays null.
                if (fileName.ToLower().Contains(StringResources.String_ObjectsToolKit_DWG))
                {
                    importSetting = GetImportSettingDWG(datasource, fileName);
                }
                else if (fileName.ToLower().Contains(StringResources.String_ObjectsToolKit_DXF))
                {
                    importSetting = GetImportSettingDXF(datasource, fileName);
                }
                dataImport.ImportSettings.Add(importSetting);
                // The target dataset name is read from the setting before the import runs; the
                // import runs only when that name is non-empty, and afterwards the dataset is
                // looked up by the same name.
                ImportDataInfos importDataInfos = importSetting.GetTargetDataInfos("");

                if (importDataInfos != null && importDataInfos.Count > 0)
                {
                    ImportDataInfo importDataInfo = importDataInfos[0];
                    string datasetName = importDataInfo.TargetName;

                    if (!string.IsNullOrEmpty(datasetName))
                    {
                        dataImport.Run();
                        // A dataset that is not vector, or is missing, yields null through the as
                        // cast; exceptions anywhere in the method are shown and also return null.
                        dataset = datasource.Datasets[datasetName] as DatasetVector;
                    }
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }

            return dataset;
        }

        /// <summary>
        /// 构造 ImportSettingDWG 对象。
        /// </summary>
        /// <param name="fileDWG">待导入的 DWG 文件名。</param>
        /// <returns>待导入的 ImportSettingDWG 对象</returns>
        private static ImportSettingDWG GetImportSettingDWG(Datasource datasource, string fileDWG)
        {
            ImportSettingDWG importSettingDWG = new ImportSettingDWG();
            // Append mode with ImportingAsCAD set, so the file is imported into the given
            // datasource as a CAD dataset; GetImportSettingDXF builds the DXF setting the same
            // way.
            importSettingDWG.ImportMode = ImportMode.Append;
            importSettingDWG.SourceFilePath = fileDWG;
            importSettingDWG.TargetDatasource = datasource;
            importSettingDWG.ImportingAsCAD = true;
            return importSettingDWG;
        }

        /// <summary>
        /// 构造 ImportSettingDXF 对象。
        /// </summary>
        /// <param name="fileDXF">待导入的 DXF 文件名。</param>
        /// <returns>待导入的 ImportSettingDXF 对象</returns>
        private static ImportSettingDXF GetImportSettingDXF(Datasource datasource, string fileDXF)
        {
            ImportSettingDXF importSettingDXF = new ImportSettingDXF();
            importSettingDXF.ImportMode = ImportMode.Append;
            importSettingDXF.SourceFilePath = fileDXF;
            importSettingDXF.TargetDatasource = datasource;
            importSettingDXF.ImportingAsCAD = true;
            return importSettingDXF;
        }
        #endregion

        #region 符号相关的公共方法
        /// <summary>
        /// 用 DatasetVector 对象构造对应的点符号
        /// </summary>
        /// <param name="vector">矢量数据集</param>
        /// <returns></returns>
        public static SymbolMarker CreateSymbol(DatasetVector vector)
        {
            Recordset recordset = null;
            GeoCompound geo = null;
            SymbolMarker result = null;
            try
            {
                // All records are read through a static cursor, and every geometry is gathered
                // into one compound before the marker is built from it.
                recordset = vector.GetRecordset(false, CursorType.Static);
                Geometry g = null;
                geo = new GeoCompound();
                while (!recordset.IsEOF)
                {
                    g = recordset.GetGeometry();
                    geo.AddPart(g);
                    recordset.MoveNext();
                }
                result = new SymbolMarker();

                // The compound's own bounds are passed as the extent, so the marker is built to
                // fit the combined extent of all records.
                result.FromGeometry(geo, geo.Bounds);
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
            finally
            {
                // Both the compound and the recordset are disposed whether or not building
                // succeeded; on failure the result may be a constructed but unfilled SymbolMarker,
                // or null if the exception came earlier.
                if (geo != null)
                {
                    geo.Dispose();
                    geo = null;
                }
                if (recordset != null)
                {
                    recordset.Dispose();
                    recordset = null;
                }
            }
            return result;
        }
        #endregion

        /// <summary>
        /// 遍历获取地物复合对象中的所有地物对象
        /// </summary>
        /// <param name="GeoCompound"></param>
        /// <returns></returns>
        internal static List<Geometry> GetGeometry(GeoCompound GeoCompound)
        {
            // Nested compounds are flattened depth-first, so the list holds only non-compound
            // parts in their original order; a null compound gives an empty list.
            List<Geometry> geometryList = new List<Geometry>();
            if (GeoCompound != null)
            {
                GeoCompound GeoObj = GeoCompound;
                if (GeoObj != null)
                {
                    int count = GeoObj.PartCount;
                    Geometry geoTmp = null;
                    for (int i = 0; i < count; i++)
                    {
                        geoTmp = GeoObj[i];
                        if (geoTmp.Type != GeometryType.GEOCOMPOUND)
                        {
                            geometryList.Add(geoTmp);
                        }
                        else
                        {
                            // Recursion handles nesting of any depth, with the inner parts spliced
                            // in at the position of their compound.
                            geometryList.AddRange(GetGeometry(geoTmp as GeoCompound).ToArray());
                        }
                    }
                }
            }
            return geometryList;
        }


        /// <summary>
        /// 获取可用的符号组名称
        /// </summary>
        /// <param name="name"></param>
        public static void GetAvailableGroupName(SymbolGroup symbolGroup, ref string name)
        {
            try
            {
                SymbolGroups symbolGroups = symbolGroup.ChildGroups;
                string temp = name;
                string s = name;
                int tempCount = 0;
                int forInt = 0;
                // The name is changed until no child group has it, and the result is written back
                // through the ref parameter; a null ChildGroups collection leaves the name
                // unchanged.
                while (symbolGroups != null && symbolGroups.Contains(name))
                {
                    // A numeric suffix after the last underscore is incremented, and anything else
                    // gains "_1". Examples: Group becomes Group_1, Group_1 becomes Group_2, Group_
                    // becomes Group_1, and a_b becomes a_b_1.
                    int lastunderline = name.LastIndexOf("_");
                    if (lastunderline > -1)
                    {
                        if (lastunderline == name.Length - 1)
                        {
                            temp = name + "1";
                        }
                        else
                        {
                            string newNum = name.Substring(lastunderline + 1);
                            string newName = name.Substring(0, lastunderline + 1);

                            int num = 0;
                            //检查尾部数字，有则替换；无则新前缀
                            if (int.TryParse(newNum, out num))
                            {
                                num++;
                                newNum = num.ToString();
                            }
                            else
                            {
                                newNum = newNum + "_1";
                            }

                            temp = newName + newNum;
                        }
                    }
                    else
                    {
                        temp = name + "_1";
                    }

                    tempCount++;
                    #region 计数器
                    // After more than 100 attempts, a shortened form of the original name is
                    // tried, dropping two characters first and one more on each later round. For
                    // example, Layers becomes Laye. Once the name is too short to cut, the
                    // child-group resource name is used.
                    if (tempCount > 100)
                    {
                        forInt++;
                        if (forInt < s.Length - 1)
                        {
                            temp = s.Substring(0, s.Length - 1 - forInt);
                            tempCount = 0;
                        }
                        else
                        {
                            temp = StringResources.String_ChildSymbolGroup;
                        }
                    }
                    #endregion
                    name = temp;
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// 按照marker的ID获取对应的材质ID
        /// </summary>
        /// <param name="symbol"></param>
        public static void LoadMaterialFromMarker(Symbol symbol)
        {
            SymbolMarkerStroke stroke = null;
            SymbolMarker marker = symbol as SymbolMarker;
            if (marker != null)
            {
                for (int i = 0; i < marker.Count; i++)
                {
                    stroke = marker[i];
                    // The material returned for each stroke is discarded; the method only calls
                    // GetMaterial on every stroke in order.
                    stroke.GetMaterial();
                }
            }
        }
        /// <summary>
        /// 获取符号 3D 的 Model 对象
        /// </summary>
        /// <param name="symbol"></param>
        public static void LoadModelFromMarker(Symbol symbol)
        {
            SymbolMarker3D symbolmarker3D = symbol as SymbolMarker3D;
            if (symbolmarker3D != null)
            {
                symbolmarker3D.GetGeoModel();
            }
        }

        /// <summary>
        /// 查询指定的符号，并返回其 ID 值，如果是取消操作，则返回已用符号的 ID 值
        /// </summary>
        /// <param name="resources"></param>
        /// <param name="sourceType"></param>
        /// <param name="selectedType"></param>
        /// <param name="currentUsedID"></param>
        /// <param name="dicSelectedIDs"></param>
        /// <returns></returns>
        public static int SelectSymbol(Resources resources, SymbolType sourceType, IJudgeSymbolType selectedType, int currentUsedID, ref System.Collections.Generic.Dictionary<int, int> dicSelectedIDs)
        {
            // -1 marks no selection; when the dialog is cancelled or returns nothing,
            // currentUsedID is returned instead.
            int result = -1;

            if (resources != null)
            {
                List<SymbolLibrary> symbolLibraries = new List<SymbolLibrary>();
                // For line and fill sources, the resource's inline marker library is listed first,
                // and only when it already contains symbols; its root group is renamed to the
                // resource caption for display.
                if (sourceType == SymbolType.Line)
                {
                    SymbolLibrary lineLibrary = resources.LineLibrary.InlineMarkerLib;
                    if (lineLibrary.SymbolCount > 0)
                    {
                        if (!StringResources.String_SymbolLibrary_LineLibraryInlineNarkerLib.Equals(lineLibrary.RootGroup.Name))
                        {
                            lineLibrary.RootGroup.Name = StringResources.String_SymbolLibrary_LineLibraryInlineNarkerLib;
                        }
                        symbolLibraries.Add(lineLibrary);
                    }
                }
                else if (sourceType == SymbolType.Fill)
                {
                    SymbolLibrary fillLibrary = resources.FillLibrary.InlineMarkerLib;
                    if (fillLibrary.SymbolCount > 0)
                    {
                        if (!StringResources.String_SymbolLibrary_FillLibraryInlineNarkerLib.Equals(fillLibrary.RootGroup.Name))
                        {
                            fillLibrary.RootGroup.Name = StringResources.String_SymbolLibrary_FillLibraryInlineNarkerLib;
                        }
                        symbolLibraries.Add(fillLibrary);
                    }
                }
                // The marker library is always offered, so a marker can be embedded into a line or
                // fill inline library.
                symbolLibraries.Add(resources.MarkerLibrary);

                SymbolSelectInternalForm symbolSelectForm = new SymbolSelectInternalForm();
                symbolSelectForm.SymbolLibraries = symbolLibraries;
                symbolSelectForm.JudgeSymbolType = selectedType;
                if (currentUsedID > 0)
                {
                    // The preselection uses the first listed library: the inline library when it
                    // was added, otherwise the marker library.
                    symbolSelectForm.SetSelectedSymbol(symbolLibraries[0], currentUsedID);
                }
                symbolSelectForm.MultiSelect = false;

                if (symbolSelectForm.ShowDialog() == DialogResult.OK)
                {
                    Symbol symbol = null;
                    List<Symbol> symbols = symbolSelectForm.SelectedSymbols;
                    if (symbols.Count > 0)
                    {
                        symbol = symbols[0];
                        result = symbol.ID;
                        //此外，添加一个判断，判断在选择内造符号的时候，是否要将符号存入图元库中
                        if ((sourceType == SymbolType.Line || sourceType == SymbolType.Fill) && symbol.Library == resources.MarkerLibrary)
                        {
                            // The dictionary remembers which marker-library ID was copied to which
                            // inline ID, so picking the same marker again returns the earlier
                            // inline ID instead of adding a second copy.
                            if (dicSelectedIDs != null && dicSelectedIDs.ContainsKey(result))
                            {
                                result = dicSelectedIDs[result];
                            }
                            else if (sourceType == SymbolType.Line)
                            {
                                // The marker is copied into the inline library under an available
                                // ID; the method name says the ID is greater than nine. If that ID
                                // equals the marker's own ID, the original symbol object is added
                                // without copying.
                                int symbolNewID = resources.LineLibrary.InlineMarkerLib.GetAvailableIDGreaterThanNine();
                                if (symbolNewID != result)
                                {
                                    symbol = new SymbolMarker(symbol as SymbolMarker);
                                    symbol.SetID(symbolNewID, false);
                                }
                                resources.LineLibrary.InlineMarkerLib.Add(symbol);
                                if (dicSelectedIDs != null)
                                {
                                    // The mapping is keyed by the marker-library ID, so it must be
                                    // recorded before result is replaced by the new inline ID.
                                    dicSelectedIDs.Add(result, symbolNewID);
                                }
                                result = symbolNewID;
                            }
                            else if (sourceType == SymbolType.Fill)
                            {
                                int symbolNewID = resources.FillLibrary.InlineMarkerLib.GetAvailableIDGreaterThanNine();

                                if (symbolNewID != result)
                                {
                                    symbol = new SymbolMarker(symbol as SymbolMarker);
                                    symbol.SetID(symbolNewID, false);
                                }
                                resources.FillLibrary.InlineMarkerLib.Add(symbol);
                                if (dicSelectedIDs != null)
                                {
                                    dicSelectedIDs.Add(result, symbolNewID);
                                }
                                result = symbolNewID;
                            }
                        }
                    }
                }

                symbolSelectForm.Dispose();
            }

            // Any path that leaves result at -1, including a null resources argument, falls back
            // to the symbol already in use.
            result = result == -1 ? currentUsedID : result;
            return result;
        }

        /// <summary>
        /// 判断给定的节点是否数据集节点
        /// </summary>
        /// <param name="nodeBase">Workspace节点对象</param>
        /// <returns>true表示是数据集节点</returns>
        public static bool IsDatasetNode(WorkspaceTreeNodeBase nodeBase)
        {
            return IsDatasetType(nodeBase.NodeType);
        }

        /// <summary>
        /// 判断类型是否是数据集类型
        /// </summary>
        /// <param name="type">节点类型</param>
        /// <returns>true表示是数据集类型</returns>
        public static bool IsDatasetType(WorkspaceTreeNodeDataType type)
        {
            // True when every bit set in type lies inside the Dataset flag mask, so both single
            // dataset kinds and combinations of them qualify.
            return (type & WorkspaceTreeNodeDataType.Dataset) == type;
        }


        /// <summary>
        /// 保证text字符长度大于6
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string MakeSureTextMoreThan6Letter(string text)
        {
            int textLength = text.Length;
            // Text shorter than 6 characters is padded with trailing spaces, so abc becomes abc
            // followed by three spaces; longer text gives a negative count and is returned
            // unchanged.
            int remainCount = 6 - textLength;
            StringBuilder sb = new StringBuilder(text);
            for (int i = 0; i < remainCount; i++)
            {
                sb.Append(" ");
            }
            return sb.ToString();
        }


        /// <summary>
        /// 看图层分组是否会因数据删除后引起的动态数据变化判断引起的图层分组需要刷新的情况
        /// </summary>
        /// <param name="layerGroup"></param>
        /// <param name="map"></param>
        /// <returns></returns>
        internal static bool NeedRemoveRefresh(LayerGroup layerGroup, Map map)
        {
            bool bNeedRefresh = false;
            try
            {
                // A hidden group, or one out of scale at the map's current scale, never needs a
                // refresh; a null map skips the scale test.
                if (layerGroup != null && layerGroup.IsVisible)
                {
                    if (map == null || layerGroup.IsVisibleScale(map.Scale))
                    {
                        foreach (Layer child in layerGroup)
                        {
                            if (child is LayerGroup)
                            {
                                // The search stops at the first child that needs a refresh. Nested
                                // groups recurse into this group overload, and plain layers go to
                                // the layer overload.
                                bNeedRefresh = NeedRemoveRefresh(child as LayerGroup, map);
                            }
                            else
                            {
                                bNeedRefresh = NeedRemoveRefresh(child, map);
                            }
                            if (bNeedRefresh)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }

            return bNeedRefresh;
        }
        /// <summary>
        /// 看图层是否会因数据删除后引起的动态数据变化判断引起的图层分组需要刷新的情况
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="map"></param>
        /// <returns></returns>
        internal static bool NeedRemoveRefresh(Layer layer, Map map)
        {
            bool bNeedRefresh = false;
            try
            {
                if (layer != null && layer.IsVisible)
                {
                    if (map == null || layer.IsVisibleScale(map.Scale))
                    {
                        Dataset dataset = layer.Dataset;
                        DatasetVector vector = dataset == null ? null : dataset as DatasetVector;
                        // A visible, in-scale layer needs a refresh if its bounds have any width
                        // or height, or if it is backed by a vector dataset that has records.
                        if (layer.Bounds.Width > 0 || layer.Bounds.Height > 0)
                        {
                            bNeedRefresh = true;
                        }
                        else if (vector != null && vector.RecordCount > 0)
                        {
                            bNeedRefresh = true;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }

            return bNeedRefresh;
        }

        /// <summary>
        /// 看图层分组是否会因数据增加后引起的动态数据变化判断引起的图层分组需要刷新的情况
        /// </summary>
        /// <param name="layerGroup"></param>
        /// <param name="map"></param>
        /// <returns></returns>
        internal static bool NeedVisibleRefresh(LayerGroup layerGroup, Map map)
        {
            bool bNeedRefresh = false;
            try
            {
                bool bTemp = layerGroup.IsVisible;
                // Visibility is forced on while the test runs, so a hidden group is judged as if
                // shown; it is restored afterwards.
                layerGroup.IsVisible = true;
                if (layerGroup != null)
                {
                    if (map == null || layerGroup.IsVisibleScale(map.Scale))
                    {
                        foreach (Layer child in layerGroup)
                        {
                            if (child is LayerGroup)
                            {
                                bNeedRefresh = NeedVisibleRefresh(child as LayerGroup, map);
                            }
                            else
                            {
                                // Nested groups are always checked, because the recursive call
                                // forces them visible, but hidden plain layers inside this group
                                // are skipped.
                                if (child.IsVisible)
                                {
                                    bNeedRefresh = NeedVisibleRefresh(child, map);
                                }
                            }
                            if (bNeedRefresh)
                            {
                                break;
                            }
                        }
                    }
                }
                // The original visibility is restored only on the normal path; an exception thrown
                // between the two assignments leaves the group visible.
                layerGroup.IsVisible = bTemp;
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }

            return bNeedRefresh;
        }
        /// <summary>
        /// 看图层是否会因数据增加后引起的动态数据变化判断引起的图层分组需要刷新的情况
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="map"></param>
        /// <returns></returns>
        internal static bool NeedVisibleRefresh(Layer layer, Map map)
        {
            bool bNeedRefresh = false;

            try
            {
                bool bTemp = layer.IsVisible;
                // As with groups, the layer is treated as visible for the scale and content checks
                // and then set back to its previous visibility.
                layer.IsVisible = true;
                if (layer != null)
                {
                    if (map == null || layer.IsVisibleScale(map.Scale))
                    {
                        Dataset dataset = layer.Dataset;
                        DatasetVector vector = dataset == null ? null : dataset as DatasetVector;
                        if (layer.Bounds.Width > 0 || layer.Bounds.Height > 0)
                        {
                            bNeedRefresh = true;
                        }
                        else if (vector != null && vector.RecordCount > 0)
                        {
                            bNeedRefresh = true;
                        }
                    }
                }
                layer.IsVisible = bTemp;
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }

            return bNeedRefresh;
        }
    }
}
