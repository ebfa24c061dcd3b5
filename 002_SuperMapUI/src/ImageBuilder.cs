/*
 * Builds the small square icons shown for map layers and datasets. BuildImage(Layer) picks one of
 * three kinds of icon: a theme icon, a fixed per-type icon, or an icon drawn from the layer style.
 * For a drawn icon it takes the symbol library from the map's resources before the workspace's.
 * Drawn icons go through BuildImage(DatasetType, SymbolLibrary, GeoStyle), which clones the style
 * and calls the builder that the static constructor registered for the dataset type. Builders
 * either return a resource image or draw the style onto an IMAGEWIDTH bitmap with GDI+ or SuperMap
 * symbol drawing, using the shared static point sets as shapes. GeoStyle3D overloads draw 3D
 * styles directly or convert them to 2D, and every caught failure yields the unknown-dataset icon.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Mapping;


namespace SuperMap.UI
{
    #region 生成相应图片列表
    /// <summary>
    /// 图片生成器类
    /// </summary>
    internal class ImageBuilder
    {
        /// <summary>
        /// Side length of every bitmap this class creates, scaled for high DPI by ObjectsToolkit.
        /// These two fields must stay above the point arrays, because static field initializers run
        /// in text order and the arrays read them.
        /// </summary>
        internal static int IMAGEWIDTH = ObjectsToolkit.GetHighDPIValue(16);//系统产生图片的宽度
        /// <summary>
        /// Side length of the region shape, kept within the icon so the shape and its outline fit.
        /// For a value of 14 the fill vertices become (1,14), (1,6), (7,1), (14,4), (14,14), since
        /// integer division gives 14/2-1 = 6 and 14/3 = 4.
        /// </summary>
        internal static int INTERIMAGEWIDTH = ObjectsToolkit.GetHighDPIValue(14);//内部矢量对象生成图片的宽度

        /// <summary>
        /// 绘制形状的点集，测试符号时使用
        /// </summary>
        internal static readonly Point2Ds g_fillPoint2Ds = new Point2Ds(new Point2D[]{new Point2D(1, INTERIMAGEWIDTH),
                        new Point2D(1, INTERIMAGEWIDTH/2 - 1),new Point2D(INTERIMAGEWIDTH/2, 1),
                        new Point2D(INTERIMAGEWIDTH, INTERIMAGEWIDTH /3),new Point2D(INTERIMAGEWIDTH, INTERIMAGEWIDTH)});
        /// <summary>
        /// 绘制点的点集，测试符号时使用
        /// </summary>
        internal static readonly Point2Ds g_marketPoint2Ds = new Point2Ds(new Point2D[] { new Point2D(INTERIMAGEWIDTH / 2, INTERIMAGEWIDTH / 2) });
        /// <summary>
        /// 绘制线的点集，测试符号时使用
        /// </summary>
        internal static readonly Point2Ds g_linePoint2Ds = new Point2Ds(new Point2D[] { 
            new Point2D(1.0f, 1f), new Point2D(IMAGEWIDTH - 1, IMAGEWIDTH - 1) });
        /// <summary>
        /// GDI+ endpoints of the diagonal drawn for line icons by DrawLineImage and by the
        /// GeoStyle3D overload; with IMAGEWIDTH 16 it runs from (1,1) to (15,15), the same diagonal
        /// as g_linePoint2Ds.
        /// </summary>
        private static readonly Point[] g_linePoints = new Point[] { new Point(1, 1), new Point(IMAGEWIDTH - 1, IMAGEWIDTH - 1) };
        /// <summary>
        /// Closed outline of the region shape: the last point repeats the first so DrawLines
        /// strokes the closing edge, and the -1 offsets and the top vertex at y 0 keep every vertex
        /// between 0 and INTERIMAGEWIDTH - 1.
        /// </summary>
        internal static readonly Point[] g_fillPointsLine = new Point[] {new Point(1, INTERIMAGEWIDTH - 1),
                        new Point(1, INTERIMAGEWIDTH/2 - 1),new Point(INTERIMAGEWIDTH/2, 0),
                        new Point(INTERIMAGEWIDTH - 1, INTERIMAGEWIDTH /3),new Point(INTERIMAGEWIDTH - 1, INTERIMAGEWIDTH - 1), new Point(1, INTERIMAGEWIDTH - 1)};
        /// <summary>
        /// Region polygon for GDI+ FillPolygon, the same five vertices as g_fillPoint2Ds in integer
        /// Point form.
        /// </summary>
        internal static readonly Point[] g_fillPoints2 = new Point[]{new Point(1, INTERIMAGEWIDTH),
                        new Point(1, INTERIMAGEWIDTH/2 - 1),new Point(INTERIMAGEWIDTH/2, 1),
                        new Point(INTERIMAGEWIDTH, INTERIMAGEWIDTH /3),new Point(INTERIMAGEWIDTH, INTERIMAGEWIDTH)};
        /// <summary>
        /// The g_fillPoints2 vertices with the first repeated at the end, so DrawLines also strokes
        /// the closing bottom edge back to (1, INTERIMAGEWIDTH); used for the outline drawn over
        /// region icons.
        /// </summary>
        internal static readonly Point[] g_fillPoints2Line = new Point[] {new Point(1, INTERIMAGEWIDTH),
                        new Point(1, INTERIMAGEWIDTH/2 - 1),new Point(INTERIMAGEWIDTH/2, 1),
                        new Point(INTERIMAGEWIDTH, INTERIMAGEWIDTH /3),new Point(INTERIMAGEWIDTH, INTERIMAGEWIDTH), new Point(1, INTERIMAGEWIDTH)};

        /// <summary>
        /// 图片列表
        /// </summary>
        internal static WorkspaceImageList g_workspaceImageList;

        #region BuildLayerNodeImage
        /// <summary>
        /// Common signature of every per-type builder so they can share one dictionary; lib and
        /// geoStyle may be null for builders that only return a fixed resource image.
        /// </summary>
        private delegate Image BuildLayerNodeImageDelegate(SymbolLibrary lib, GeoStyle geoStyle, Color backColor);
        /// <summary>
        /// Maps each DatasetType to its icon builder; filled once by the static constructor and
        /// read by BuildImage(DatasetType, SymbolLibrary, GeoStyle), where an unlisted type throws
        /// KeyNotFoundException and ends in the unknown icon.
        /// </summary>
        private static Dictionary<DatasetType, BuildLayerNodeImageDelegate> g_buildLayerNodeImageDelegateDictionary = new Dictionary<DatasetType, BuildLayerNodeImageDelegate>();
        /// <summary>
        /// Runs once before first use of the class, after the field initializers above.
        /// Dictionary.Add throws on a repeated key, and an exception here leaves the whole type
        /// unusable, so each key, including the two numeric casts, may be registered only once.
        /// Several types share one builder; Point, Point3D and PointEPS all use the point builder.
        /// </summary>
        static ImageBuilder()
        {
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.Point, BuildPointLayerNodeImage);
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.Point3D, BuildPointLayerNodeImage);
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.PointEPS, BuildPointLayerNodeImage);
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.Line, BuildLineLayerNodeImage);
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.LineM, BuildLineMLayerNodeImage);
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.Network, BuildNetworkLayerNodeImage);
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.Line3D, BuildLineLayerNodeImage);
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.LineEPS, BuildLineLayerNodeImage);
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.Region, BuildRegionLayerNodeImage);
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.Region3D, BuildRegionLayerNodeImage);
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.RegionEPS, BuildRegionLayerNodeImage);
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.Text, BuildTextLayerNodeImage);
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.TextEPS, BuildTextLayerNodeImage);
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.Image, BuildImageLayerNodeImage);
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.Grid, BuildGridLayerNodeImage);
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.Volume, BuildGridLayerNodeDatasetVolume);
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.CAD, BuildCADLayerNodeImage);
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.WMS, BuildWMSLayerNodeImage);
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.WCS, BuildWCSLayerNodeImage);
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.Topology, BuildTopologyLayerNodeImage);
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.GridCollection, BuildDatasetGridCollectionLayerNodeImage);
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.ImageCollection, BuildDatasetImageCollectionLayerNodeImage);
            // Values 8 and 9 are registered by number and reuse the line and region builders, so
            // datasets of those values get an icon drawn from their style like ordinary lines and
            // regions.
            g_buildLayerNodeImageDelegateDictionary.Add((DatasetType)8, BuildLineLayerNodeImage);//route
            g_buildLayerNodeImageDelegateDictionary.Add((DatasetType)9, BuildRegionLayerNodeImage);//region
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.Model, BuildModelLayerNodeImage);//模型数据集
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.Network3D, BuildNetwork3DLayerNodeImage);//三维网络数据集
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.VectorCollection, BuildVectorCollectionNodeImage);//矢量对象集
            g_buildLayerNodeImageDelegateDictionary.Add(DatasetType.Mosaic, BuildMosaicNodeImage);//镶嵌
            // Shared image list read by the default branch of the GeoStyle3D overload to fetch
            // dataset images by key.
            g_workspaceImageList = new WorkspaceImageList();
        }

        /// <summary>
        /// 通过 Layer 生成图片。
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="backColor">图片的背景色</param>
        /// <returns>
        /// 图片对象
        /// </returns>
        internal static Image BuildImage(Layer layer, Map map, Color backColor)
        {
            // Blank bitmap that survives only when no branch below replaces it, which happens for
            // a vector sub-dataset whose parent is neither Network, Network3D nor Mosaic.
            Image bitmap = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
            try
            {
                // A layer with a dataset is resolved in priority order: a theme icon first, then a
                // style-drawn icon for vector datasets, then a per-type icon for other datasets.
                if (layer.Dataset != null)
                {
                    DatasetVector dataset = layer.Dataset as DatasetVector;
                    // A thematic layer gets its theme's icon even when its dataset is vector, so
                    // the layer style is not read in that case.
                    if (layer.Theme != null)
                    {
                        bitmap = ThemeImage(layer.Theme, backColor);
                    }
                    else if (dataset != null)
                    {
                        // The dataset's dimension picks the symbol library; it is compared with
                        // SymbolType values cast to int, and a dimension matching none of the
                        // three cases leaves symbolLibrary null.
                        int dimension = ObjectsToolkit.GetDatasetDimension(dataset.Type);
                        SymbolLibrary symbolLibrary = null;
                        switch (dimension)
                        {
                            case (int)SymbolType.Marker:
                                // The map's own resources take precedence; the workspace of the
                                // dataset's datasource is the fallback when there is no map or it
                                // lacks this library. The line and fill cases follow the same
                                // pattern.
                                if (map != null && map.Resources != null && map.Resources.MarkerLibrary != null)
                                {
                                    symbolLibrary = map.Resources.MarkerLibrary;
                                }
                                else
                                {
                                    symbolLibrary = dataset.Datasource.Workspace.Resources.MarkerLibrary;
                                }
                                break;
                            case (int)SymbolType.Line:
                                if (map != null && map.Resources != null && map.Resources.LineLibrary != null)
                                {
                                    symbolLibrary = map.Resources.LineLibrary;
                                }
                                else
                                {
                                    symbolLibrary = dataset.Datasource.Workspace.Resources.LineLibrary;
                                }
                                break;
                            case (int)SymbolType.Fill:
                                if (map != null && map.Resources != null && map.Resources.FillLibrary != null)
                                {
                                    symbolLibrary = map.Resources.FillLibrary;
                                }
                                else
                                {
                                    symbolLibrary = dataset.Datasource.Workspace.Resources.FillLibrary;
                                }
                                break;
                        }
                        // Vector child datasets of a Network or Network3D parent get a fixed node
                        // icon; a child of a Mosaic is treated like a standalone dataset and drawn
                        // from its style.
                        if (dataset.ParentDataset != null && dataset.ParentDataset.Type != DatasetType.Mosaic)
                        {
                            if (dataset.ParentDataset.Type == DatasetType.Network)
                            {
                                bitmap = SuperMap.UI.Properties.ControlsResources.Image_Layer_NetPoint;
                            }
                            else if (dataset.ParentDataset.Type == DatasetType.Network3D)
                            {
                                bitmap = SuperMap.UI.Properties.ControlsResources.Image_Layer_NetPoint3D;
                            }
                        }
                        else
                        {
                            // The as cast gives null when AdditionalSetting is not a
                            // LayerSettingVector, so reading Style throws and the catch returns
                            // the unknown icon. The style is passed as is; BuildImage clones it
                            // before any builder changes it.
                            bitmap = BuildImage(dataset.Type, symbolLibrary, (layer.AdditionalSetting as LayerSettingVector).Style, backColor);
                        }
                    }
                    else
                    {
                        // Non-vector datasets are passed with a null library and style, so only
                        // builders that ignore both produce a real icon; a builder that reads the
                        // style throws and falls back to the unknown icon.
                        bitmap = BuildImage(layer.Dataset.Type, (SymbolLibrary)null, null, backColor);
                    }
                }
                else
                {
                    // A layer without a dataset shows the mosaic group icon when its sub-layer
                    // type is Mosaic and the unknown icon otherwise.
                    if (layer.GetSubLayerType() == SuperMap.Mapping.MapSubLayerType.Mosaic)
                    {
                        bitmap = SuperMap.UI.Properties.ControlsResources.Image_Layer_MosaicGroup;
                    }
                    else
                    {
                        bitmap = BuildUnknownLayerNodeImage(null, null, backColor);
                    }
                }
            }
            catch
            {
                // Any exception on the way, such as a null datasource or workspace, yields the
                // unknown icon instead of reaching the caller.
                bitmap = BuildUnknownLayerNodeImage(null, null, backColor);
            }
            return bitmap;
        }

        /// <summary>
        /// Maps a theme to a fixed resource icon by its ThemeType. The bitmap created on the next
        /// line is replaced in every branch, and unlisted theme types or any exception give the
        /// unknown icon.
        /// </summary>
        internal static Image ThemeImage(Theme theme, Color backColor)
        {
            Image bitmap = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
            try
            {
                ThemeType type = theme.Type;
                switch (type)
                {
                    case ThemeType.Unique:
                        bitmap = SuperMap.UI.Properties.ControlsResources.Image_Layer_ThemeUnique;
                        break;
                    case ThemeType.Range:
                        bitmap = SuperMap.UI.Properties.ControlsResources.Image_Layer_ThemeRange;
                        break;
                    case ThemeType.Label:
                        // Label themes are told apart by which feature is set, checked in this
                        // order: a label matrix, a uniform mixed style, range items, then unique
                        // items. The first match wins, and a label theme with none of them gets
                        // the uniform icon.
                        ThemeLabel themeLabel = theme as ThemeLabel;
                        if (themeLabel.Labels != null)
                        {
                            bitmap = SuperMap.UI.Properties.ControlsResources.Image_Layer_ThemeLabelMatrix;
                        }
                        else if (themeLabel.UniformMixedStyle != null)
                        {
                            bitmap = SuperMap.UI.Properties.ControlsResources.Image_Layer_ThemeLabelMixed;
                        }
                        else if (themeLabel.RangeItems.Count > 0)
                        {
                            bitmap = SuperMap.UI.Properties.ControlsResources.Image_Layer_ThemeLabelRange;
                        }
                        else if (themeLabel.UniqueItems.Count > 0)
                        {
                            bitmap = SuperMap.UI.Properties.ControlsResources.Image_Layer_ThemeLabelUnique;
                        }
                        else
                        {
                            bitmap = SuperMap.UI.Properties.ControlsResources.Image_Layer_ThemeLabelUniform;
                        }
                        break;
                    case ThemeType.Graph:
                        bitmap = SuperMap.UI.Properties.ControlsResources.Image_Layer_ThemeGraph;
                        break;
                    case ThemeType.DotDensity:
                        bitmap = SuperMap.UI.Properties.ControlsResources.Image_Layer_ThemeDotdensity;
                        break;
                    case ThemeType.GraduatedSymbol:
                        bitmap = SuperMap.UI.Properties.ControlsResources.Image_Layer_ThemeGraduated;
                        break;
                    case ThemeType.GridRange:
                        bitmap = SuperMap.UI.Properties.ControlsResources.Image_Layer_ThemeGridRange;
                        break;
                    case ThemeType.GridUnique:
                        bitmap = SuperMap.UI.Properties.ControlsResources.Image_Layer_ThemeGridUnique;
                        break;
                    case ThemeType.Custom:
                        bitmap = SuperMap.UI.Properties.ControlsResources.Image_Layer_ThemeCustom;
                        break;
                    default:
                        bitmap = BuildUnknownLayerNodeImage(null, null, backColor);
                        break;
                }
            }
            catch
            {
                bitmap = BuildUnknownLayerNodeImage(null, null, backColor);
            }
            return bitmap;
        }

        /// <summary>
        /// Central dispatcher: it clones the style so builders may change it, for example by
        /// setting MarkerSize, without touching the caller's GeoStyle. It then calls the builder
        /// registered for dtType and disposes the clone. A null style passes through as null, and
        /// an unregistered type or any exception returns the unknown icon.
        /// </summary>
        internal static Image BuildImage(DatasetType dtType, SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            Image image = null;
            try
            {
                GeoStyle newStyle = null;
                if (geoStyle != null)
                {
                    newStyle = geoStyle.Clone();
                }
                //此处会出现符号大小无效的异常文件？
                image = g_buildLayerNodeImageDelegateDictionary[dtType](lib, newStyle, backColor);
                if (newStyle != null)
                {
                    newStyle.Dispose();
                }
            }
            catch
            {
                image = BuildUnknownLayerNodeImage(lib, geoStyle, backColor);
            }
            return image;
        }

        /// <summary>
        /// Returns the unknown-dataset resource image whatever the arguments; every catch block in
        /// this class ends here.
        /// </summary>
        private static Bitmap BuildUnknownLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            return Properties.ControlsResources.Image_Dataset_Unknown_Normal; ;
        }

        /// <summary>
        /// 生成点图层节点的位图
        /// </summary>
        /// <param name="lib"></param>
        /// <param name="geoStyle"></param>
        /// <param name="backColor"></param>
        /// <returns></returns>
        private static Image BuildPointLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            Image image = null;
            try
            {
                // Marker IDs below 1 are drawn by hand with GDI+, while IDs of 1 and up are looked
                // up in the marker library through DrawSymbolImage. A null style throws here and
                // gives the unknown icon.
                int id = geoStyle.MarkerSymbolID;
                if (id < 1)
                {
                    Bitmap bitmap = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
                    Graphics g = System.Drawing.Graphics.FromImage(bitmap);
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    Color color = geoStyle.LineColor;
                    // Alpha comes from FillOpaqueRate as a percentage of 255 and RGB from
                    // LineColor; a rate of 50 gives (int)(0.5 * 255.0) = 127.
                    color = Color.FromArgb((int)((geoStyle.FillOpaqueRate / 100.0) * 255.0), color);
                    Brush brushg = null;
                    // A negative ID draws a 5 by 5 filled square; with IMAGEWIDTH 16 it starts at
                    // (6,6) and covers pixels 6 to 10, centred on 8.
                    if (id < 0)
                    {
                        brushg = new SolidBrush(color);
                        g.FillRectangle(brushg, IMAGEWIDTH / 2 - 2, IMAGEWIDTH / 2 - 2, 5, 5);
                    }
                    else
                    {
                        // ID 0 draws a 3 by 3 square at (6,6) plus a 5 by 5 ellipse at (5,5)
                        // stroked with a 2-pixel pen, for IMAGEWIDTH 16.
                        brushg = new SolidBrush(color);
                        g.FillRectangle(brushg, IMAGEWIDTH / 2 - 2, IMAGEWIDTH / 2 - 2, 3, 3);
                        Pen pen = new Pen(color, 2);
                        g.DrawEllipse(pen, IMAGEWIDTH / 2 - 3, IMAGEWIDTH / 2 - 3, 5, 5);
                        pen.Dispose();
                    }
                    g.Dispose();
                    image = bitmap;
                    brushg.Dispose();
                }
                else
                {
                    // Sizes the marker to the icon before drawing; geoStyle is the clone made by
                    // BuildImage, so the layer's own style keeps its size.
                    geoStyle.MarkerSize = new Size2D(IMAGEWIDTH, IMAGEWIDTH);
                    image = DrawSymbolImage(geoStyle, geoStyle.MarkerSymbolID, lib, g_marketPoint2Ds, backColor);
                }
            }
            catch
            {
                image = BuildUnknownLayerNodeImage(null, null, backColor);
            }
            return image;
        }
        /// <summary>
        /// 生成线图层节点的位图
        /// </summary>
        /// <param name="lib"></param>
        /// <param name="geoStyle"></param>
        /// <param name="backColor"></param>
        /// <returns></returns>
        private static Image BuildLineLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            Image image = null;
            try
            {
                // Line symbol IDs below 6 are drawn by DrawLineImage with a GDI+ dash pattern,
                // while higher IDs come from the line library.
                if (geoStyle.LineSymbolID < 6)
                {
                    image = DrawLineImage(geoStyle, backColor, g_linePoints, null);
                }
                else
                {
                    image = DrawSymbolImage(geoStyle, geoStyle.LineSymbolID, lib, g_linePoint2Ds, backColor);
                }
            }
            catch
            {
                image = BuildUnknownLayerNodeImage(null, null, backColor);
            }
            return image;
        }

        /// <summary>
        /// Draws a polyline in LineColor onto bitmap, or onto a new blank icon when bitmap is null,
        /// and returns that image. Region builders pass their image in so the outline lands over
        /// the fill. The pen has the GDI+ default width of 1, not the style's line width.
        /// </summary>
        private static Image DrawLineImage(GeoStyle geoStyle, Color backColor, Point[] points, Image bitmap)
        {
            Image image = bitmap != null ? bitmap : new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
            int lineStyle = geoStyle.LineSymbolID;
            // Symbol ID 5 draws nothing: the image comes back unchanged, either blank or holding
            // only a region's fill.
            if (lineStyle == 5)
            {
                return image;
            }
            try
            {
                Graphics g = Graphics.FromImage(image);
                Pen pen = new Pen(geoStyle.LineColor);
                // IDs 2, 3 and 4 map to dash, dot and dash-dot, and every other ID, including 0, 1
                // and negatives, draws solid.
                switch (lineStyle)
                {
                    case 2:
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        break;
                    case 3:
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        break;
                    case 4:
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                        break;
                    default:
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                        break;
                }
                g.DrawLines(pen, points);
                g.Dispose();
                pen.Dispose();
            }
            catch
            {
                image = BuildUnknownLayerNodeImage(null, null, backColor);
            }
            return image;
        }

        /// <summary>
        /// Draws a gradient region by handing a SuperMap geometry carrying the style to
        /// Toolkit.Draw, then strokes the outline. The geometry kind follows the library type. A
        /// null library or one of another type leaves geometry null, so setting Style throws and
        /// the unknown icon is returned.
        /// </summary>
        private static Image DrawGradientRegionImage(GeoStyle geoStyle, SymbolLibrary library, Color backColor)
        {
            Bitmap image = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);

            try
            {
                Geometry geometry = null;
                if (library is SymbolMarkerLibrary)
                {
                    geometry = new GeoPoint(g_marketPoint2Ds[0]);
                }
                else if (library is SymbolLineLibrary)
                {
                    geometry = new GeoLine(g_linePoint2Ds);
                }
                else if (library is SymbolFillLibrary)
                {
                    geometry = new GeoRegion(g_fillPoint2Ds);
                }

                geometry.Style = geoStyle;

                using (Graphics graphics = Graphics.FromImage(image))
                {

                    // A fully transparent background is replaced by the window system color so the
                    // icon gets an opaque fill. Color.FromArgb of ToArgb turns the system color
                    // into a plain ARGB value.
                    if (backColor.A == 0)
                        backColor = Color.FromArgb(SystemColors.Window.ToArgb());

                    Brush brush = new SolidBrush(backColor);
                    try
                    {
                        graphics.FillRectangle(brush, 0, 0, ImageBuilder.IMAGEWIDTH, ImageBuilder.IMAGEWIDTH);

                    }
                    finally
                    {
                        if (brush != null)
                            brush.Dispose();
                    }
                    // Draws the geometry with the library's resources after the background fill
                    // and before the outline, so the outline stays on top.
                    SuperMap.Data.Toolkit.Draw(geometry, library.Resources, image);
                    DrawLineImage(geoStyle, backColor, g_fillPoints2Line, image);

                }
                geometry.Dispose();
            }
            catch
            {
                image = BuildUnknownLayerNodeImage(null, null, backColor);
            }
            return image;
        }

        /// <summary>
        /// Draws a region with a GDI+ brush chosen by FillSymbolID, then strokes the shared
        /// outline. ID 1 skips the fill, leaving only the outline on a transparent bitmap.
        /// </summary>
        private static Image DrawSystemRegionImage(GeoStyle geoStyle, Color backColor)
        {
            Image image = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
            try
            {
                Graphics g = Graphics.FromImage(image);
                Brush brush = null;
                //Geo对象中填充色已经是原始色，不用再处理
                Color foreColor = geoStyle.FillForeColor;
                Color backForeColor = geoStyle.FillBackColor;
                // When FillBackOpaque is false the hatch background gets alpha 0, so the gaps
                // between hatch lines stay transparent; otherwise the back color keeps its own
                // alpha.
                int transparencyBackColor = geoStyle.FillBackOpaque ? backForeColor.A : 0;
                backForeColor = Color.FromArgb(transparencyBackColor, backForeColor);
                if (geoStyle.FillSymbolID != 1)
                {
                    // ID 0 is a solid fill and 2 to 7 are hatch patterns. Any other ID leaves
                    // brush null, so FillPolygon throws and the catch returns the unknown icon.
                    switch (geoStyle.FillSymbolID)
                    {
                        case 0:
                            brush = new SolidBrush(foreColor);
                            break;
                        case 2:
                            brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal, foreColor, backForeColor);
                            break;
                        case 3:
                            brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Cross, foreColor, backForeColor);
                            break;
                        case 4:
                            brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.DiagonalCross, foreColor, backForeColor);
                            break;
                        case 5:
                            brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal, foreColor, backForeColor);
                            break;
                        case 6:
                            brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Horizontal, foreColor, backForeColor);
                            break;
                        case 7:
                            brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Vertical, foreColor, backForeColor);
                            break;
                    }
                    g.FillPolygon(brush, g_fillPoints2);
                    g.Dispose();
                    brush.Dispose();
                }

                // Runs after the fill so the boundary is drawn over it.
                DrawLineImage(geoStyle, backColor, g_fillPoints2Line, image);
            }
            catch
            {
                image = BuildUnknownLayerNodeImage(null, null, backColor);
            }
            return image;
        }

        private static Image BuildRegionLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            Image image = null;
            try
            {
                // IDs below 8 use the system fill path, either gradient or plain, while 8 and
                // above are library fill symbols drawn by DrawSymbolImage on the five-point shape.
                if (geoStyle.FillSymbolID < 8)
                {
                    //绘制渐变色，无系统填充样式
                    if (geoStyle.FillGradientMode != FillGradientMode.None)
                    {
                        image = DrawGradientRegionImage(geoStyle, lib, backColor);
                    }
                    else
                    {
                        image = DrawSystemRegionImage(geoStyle, backColor);
                    }
                }
                else
                {
                    image = DrawSymbolImage(geoStyle, geoStyle.FillSymbolID, lib, g_fillPoint2Ds, backColor);
                }
            }
            catch
            {
                image = BuildUnknownLayerNodeImage(null, null, backColor);
            }
            return image;
        }

        private static Image BuildLineMLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            // The builders from here down ignore all their arguments and return a fixed resource
            // image for their type.
            return Properties.ControlsResources.Image_Dataset_LineM_Normal;
        }

        private static Image BuildNetworkLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            return Properties.ControlsResources.Image_Dataset_Network_Normal;
        }

        private static Image BuildTextLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            return Properties.ControlsResources.Image_Dataset_Text_Normal;
        }

        private static Image BuildImageLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            return Properties.ControlsResources.Image_Dataset_Image_Normal;
        }

        private static Image BuildGridLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            return Properties.ControlsResources.Image_Dataset_Grid_Normal;
        }

        private static Image BuildGridLayerNodeDatasetVolume(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            return Properties.ControlsResources.Image_Dataset_Volume_Normal;
        }

        private static Image BuildCADLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            return Properties.ControlsResources.Image_Dataset_CAD_Normal;
        }

        private static Image BuildWMSLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            return Properties.ControlsResources.Image_Dataset_WMS_Normal;
        }

        private static Image BuildWCSLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            return Properties.ControlsResources.Image_Dataset_WCS_Normal;
        }

        private static Image BuildTopologyLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            return Properties.ControlsResources.Image_Dataset_Topology_Normal;
        }

        /// <summary>
        /// The static constructor maps Point3D, Line3D and Region3D to the point, line and region
        /// builders, which draw from the style, not to the three fixed builders that follow.
        /// </summary>
        private static Image BuildPoint3DLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            return Properties.ControlsResources.Image_Dataset_Point3D_Normal;
        }

        private static Image BuildLine3DLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            return Properties.ControlsResources.Image_Dataset_Line3D_Normal;
        }

        private static Image BuildRegion3DLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            return Properties.ControlsResources.Image_Dataset_Region3D_Normal;
        }

        private static Image BuildDatasetGridCollectionLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            return Properties.ControlsResources.Image_Dataset_GridCollection_Normal;
        }

        private static Image BuildDatasetImageCollectionLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            return Properties.ControlsResources.Image_Dataset_ImageCollection_Normal;
        }

        private static Image BuildModelLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            return Properties.ControlsResources.Image_Dataset_Model_Normal;
        }

        private static Image BuildNetwork3DLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            return Properties.ControlsResources.Image_Dataset_Network3D_Normal;
        }

        private static Image BuildVectorCollectionNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            return Properties.ControlsResources.Image_Dataset_VectorCollection_Normal;
        }

        private static Image BuildMosaicNodeImage(SymbolLibrary lib, GeoStyle geoStyle, Color backColor)
        {
            return Properties.ControlsResources.Image_Dataset_Mosaic_Normal;
        }

        /// <summary>
        /// Draws a library symbol onto a new icon. It finds the symbol, fills the background,
        /// recentres markers, and draws by symbol type; for fill libraries it then strokes the
        /// outline. If no symbol is found it returns a blank bitmap with no background.
        /// </summary>
        private static Bitmap DrawSymbolImage(GeoStyle style, int id, SymbolLibrary library, Point2Ds points, Color backColor)
        {
            Bitmap image = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
            try
            {
                // The library's class decides which symbol type is asked of the style; a null or
                // unrecognised library keeps Marker3D.
                SymbolType sType = SymbolType.Marker3D;
                if (library is SymbolMarkerLibrary)
                {
                    sType = SymbolType.Marker;
                }
                else if (library is SymbolLineLibrary)
                {
                    sType = SymbolType.Line;
                }
                else if (library is SymbolFillLibrary)
                {
                    sType = SymbolType.Fill;
                }
                // A symbol carried by the style is preferred. Only when that yields null is id
                // looked up in the library, and a null library then throws and gives the unknown
                // icon.
                Symbol nowSymbol = ObjectsToolkit.GetSymbolInStyle(style, sType);
                if (nowSymbol == null)
                {
                    nowSymbol = library.FindSymbol(id);
                }
                if (nowSymbol != null)
                {
                    using (Graphics g = Graphics.FromImage(image))
                    {
                        if (backColor.A == 0)
                            backColor = Color.FromArgb(SystemColors.Window.ToArgb());

                        Brush brush = new SolidBrush(backColor);
                        try
                        {
                            g.FillRectangle(brush, 0, 0, ImageBuilder.IMAGEWIDTH, ImageBuilder.IMAGEWIDTH);

                        }
                        finally
                        {
                            if (brush != null)
                                brush.Dispose();
                        }
                        //把复用符号的点移到中点；
                        #region
                        SymbolMarker nowsymbolM = nowSymbol as SymbolMarker;
                        if (nowsymbolM != null)
                        {
                            Point2D baseP = nowsymbolM.BasePoint;
                            // A marker whose base point is more than 0.05 from 0.5 on either axis
                            // is replaced by a new SymbolMarker built from it, with the base point
                            // set to (0.5, 0.5), and that new object is drawn. For example, a base
                            // point of (0.3, 0.5) is off by 0.2 in X and is reset. The Abs calls
                            // also accept -0.5 as centred.
                            if ((Math.Abs(Math.Abs(baseP.X) - 0.5) > 0.05) || (Math.Abs(Math.Abs(baseP.Y) - 0.5) > 0.05))
                            {
                                baseP.X = 0.5;
                                baseP.Y = 0.5;
                                nowsymbolM = new SymbolMarker(nowsymbolM);
                                nowsymbolM.BasePoint = baseP;
                                nowSymbol = nowsymbolM;
                            }
                            // The drawing point is the base point scaled to the icon; with
                            // IMAGEWIDTH 16 and a centred base point it is (8, 8).
                            Point2D point = new Point2D(baseP.X * IMAGEWIDTH, baseP.Y * IMAGEWIDTH);
                            // Clears and refills the caller's point set, which for point layers is
                            // the shared static g_marketPoint2Ds, so later calls see this point.
                            points.Clear();
                            points.Add(point);//节点图标其大小转为16Image大小
                            // The marker size computed from the symbol with an argument of 30 is
                            // written into style, replacing the IMAGEWIDTH size set by the point
                            // builder.
                            int size = nowsymbolM.ComputeSymbolSize(30); //节点图标大小根据矢量点的可见范围来确定
                            style.MarkerSize = new Size2D(size, size); //适合的节点图标大小应为16显示。
                            // Set only for this draw and reset to false after drawing, so the flag
                            // is not left on the marker object.
                            nowsymbolM.IsLometricDraw = true;
                        }
                        #endregion
                        SymbolMarker3D nowsymbolM3d = nowSymbol as SymbolMarker3D;
                        if (nowsymbolM3d != null)
                        {
                            // 3D markers are shown as their own thumbnail scaled to IMAGEWIDTH;
                            // this replaces image, so the background filled above is not part of
                            // the result.
                            Bitmap bmp = nowsymbolM3d.GetThumbnail();
                            image = bmp.GetThumbnailImage(IMAGEWIDTH, IMAGEWIDTH, null, new System.IntPtr(0)) as Bitmap;
                            bmp.Dispose();
                        }
                        else
                        {
                            // Marker symbols, and any symbol when the library or its resources are
                            // missing, are drawn on their own; line and fill symbols are drawn
                            // together with the library passed in.
                            if (library == null || library.Resources == null || nowSymbol.Type == SymbolType.Marker)//不复用符号资源
                                Data.Toolkit.Draw(nowSymbol, image, points, style);
                            else if (nowSymbol.Type == SymbolType.Line)
                            {
                                Data.SymbolLine.Draw(image, nowSymbol as SymbolLine, library, points, style);
                            }
                            else if (nowSymbol.Type == SymbolType.Fill)
                            {
                                Data.SymbolFill.Draw(image, nowSymbol as SymbolFill, library, points, style);
                            }
                            else if (nowSymbol.Type == SymbolType.Line3D)
                            {
                                // Line3D and RibbonTrail symbols become scaled thumbnails that
                                // replace the background-filled image, as 3D markers do. A symbol
                                // type matching no branch leaves only the background.
                                Bitmap bmp = (nowSymbol as SymbolLine).GetThumbnail();
                                image = bmp.GetThumbnailImage(IMAGEWIDTH, IMAGEWIDTH, null, new System.IntPtr(0)) as Bitmap;
                                bmp.Dispose();
                            }
                            else if (nowSymbol.Type == SymbolType.RibbonTrail)
                            {
                                Bitmap bmp = (nowSymbol as SymbolRibbonTrail).GetThumbnail();
                                image = bmp.GetThumbnailImage(IMAGEWIDTH, IMAGEWIDTH, null, new System.IntPtr(0)) as Bitmap;
                                bmp.Dispose();
                            }
                        }

                        if (nowsymbolM != null)
                            nowsymbolM.IsLometricDraw = false;

                        // 绘制面的树形另要画面的边界（屏蔽符号库大纲节点的线条）

                        if ((library as SymbolFillLibrary) != null)
                        {
                            // For fill libraries the region outline is stroked over the symbol in
                            // the style's line color.
                            DrawLineImage(style, backColor, g_fillPoints2Line, image);
                        }
                    }
                }
            }
            catch
            {
                image = BuildUnknownLayerNodeImage(null, null, backColor);
            }
            return image;
        }

        /// <summary>
        /// Draws a 3D style with plain GDI+ shapes for Point, Line and Region, then makes
        /// background pixels transparent; other types take their image from the shared workspace
        /// image list.
        /// </summary>
        internal static Image BuildImage(DatasetType datasetType, GeoStyle3D geoStyle3D, Color backColor)
        {
            Bitmap image = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
            try
            {
                Graphics g = Graphics.FromImage(image);
                Pen pen = new Pen(geoStyle3D.LineColor);
                // Maps line width onto a 1 to 2 pixel pen. Widths up to 1 give 1, widths above 4
                // give 2, and widths between give 1 + (width - 1) / 4, so a width of 3 gives 1.5.
                float width = (float)geoStyle3D.LineWidth > 4 ? 2.0f : (float)geoStyle3D.LineWidth <= 1 ? 1.0f : 1.0f + (float)(geoStyle3D.LineWidth - 1f) / 4;
                pen.Width = width;
                Brush fillBrush = new SolidBrush(geoStyle3D.FillForeColor);
                Brush pointBrush = new SolidBrush(geoStyle3D.MarkerColor);
                if (backColor.A == 0)
                    backColor = Color.FromArgb(SystemColors.Window.ToArgb());
                g.FillRectangle(new SolidBrush(backColor), 0, 0, image.Width, image.Height);
                switch (datasetType)
                {
                    case DatasetType.Point:
                        g.FillEllipse(pointBrush, IMAGEWIDTH / 4, IMAGEWIDTH / 4, IMAGEWIDTH / 2, IMAGEWIDTH / 2);
                        break;
                    case DatasetType.Line:
                        g.DrawLines(pen, g_linePoints);
                        break;
                    case DatasetType.Region:
                        // FillMode Line draws only the closed outline, Fill only the polygon, and
                        // any other mode fills and then outlines.
                        if (geoStyle3D.FillMode == FillMode3D.Line)
                        {
                            g.DrawLines(pen, g_fillPoints2Line);
                        }
                        else if (geoStyle3D.FillMode == FillMode3D.Fill)
                        {
                            g.FillPolygon(fillBrush, g_fillPoints2);
                        }
                        else
                        {
                            g.FillPolygon(fillBrush, g_fillPoints2);
                            g.DrawLines(pen, g_fillPoints2Line);
                        }
                        break;
                    default:
                        // The image list's entry replaces the drawn bitmap; if no Bitmap comes
                        // back, the null result makes MakeTransparent throw and the catch returns
                        // the unknown icon.
                        image = g_workspaceImageList.ImageList.Images[WorkspaceImageList.GetImageKeyDataset(datasetType, WorkspaceTreeNodeStatus.Normal)] as Bitmap;
                        break;
                }

                // Every pixel exactly equal to backColor becomes transparent, so only the drawn
                // shape shows on the node.
                image.MakeTransparent(backColor);
                g.Dispose();
                pen.Dispose();
                fillBrush.Dispose();
                pointBrush.Dispose();
            }
            catch
            {
                image = BuildUnknownLayerNodeImage(null, null, backColor);
            }
            return image;
        }
        /// <summary>
        /// Converts a 3D style to a 2D GeoStyle for the dataset's dimension and reuses the 2D
        /// dispatcher with the matching library from resource, then makes the background color
        /// transparent.
        /// </summary>
        internal static Image BuildImage(DatasetType datasetType, Resources resource, GeoStyle3D geoStyle3D, Color backColor)
        {
            Bitmap image = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
            try
            {
                Graphics g = Graphics.FromImage(image);
                if (backColor.A == 0)
                    backColor = SystemColors.Window;
                using (Brush brushBk = new SolidBrush(backColor))
                {
                    g.FillRectangle(brushBk, 0, 0, image.Width, image.Height);
                }
                // Dimensions 0, 1 and 2 pick the marker, line and fill libraries. Any other value
                // leaves library null, which the builders either draw without or answer with the
                // unknown icon.
                int dimension = ObjectsToolkit.GetDatasetDimension(datasetType);
                SymbolLibrary library = null;
                switch (dimension)
                {
                    case 0:
                        library = resource.MarkerLibrary;
                        break;
                    case 1:
                        library = resource.LineLibrary;
                        break;
                    case 2:
                        library = resource.FillLibrary;
                        break;
                }

                // The background painted above is discarded, since the dispatcher's result
                // replaces image. If that result is not a Bitmap, the as cast gives null and
                // MakeTransparent throws into the catch.
                image = BuildImage(datasetType, library, ObjectsToolkit.GeoStyle3DToGeoStyle(geoStyle3D, dimension), backColor) as Bitmap;
                image.MakeTransparent(backColor);
                g.Dispose();
            }
            catch
            {
                image = BuildUnknownLayerNodeImage(null, null, backColor);
            }

            return image;
        }
        #endregion
    }
    #endregion
}
