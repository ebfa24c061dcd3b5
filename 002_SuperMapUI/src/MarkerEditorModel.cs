/*
 * Runs an editable drawing surface for marker symbols on a MapControl, backed by an in-memory
 * datasource aliased "SymbolEditor". The constructor calls AddLayers, which creates that
 * datasource, a CAD dataset for the drawn parts and one dynamic recordset over it; PaintGrid and
 * AddImageLayer later add grid, border and background-picture datasets to the same datasource.
 * Every editing, reordering and query method shares and repositions that one recordset, so no
 * caller can rely on its cursor position between calls. Record order is the symbol's part order:
 * GetSymbolMarker builds a SymbolMarker from the records in sequence, and SetProperties writes
 * marker sub-symbol styles back to them by the same index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using Environment = System.Environment;


namespace SuperMap.UI
{
    /// <summary>
    /// 符号编辑模型，为符号编辑地图提供数据集浏览操作。
    /// </summary>
    internal class MarkerEditorModel : IDisposable
    {
        #region Private Fields

        private Workspace m_workspace;
        private Datasource m_datasource;
        /// <summary>
        /// Drawing layer over m_editingDataset; its Selection supplies the IDs for the line/region
        /// conversions and GetFirstSelectedIndex.
        /// </summary>
        private SuperMap.Mapping.Layer m_editLayer;
        /// <summary>
        /// Assigned only on a PaintGrid call that had to create a grid dataset; otherwise it keeps
        /// its previous value.
        /// </summary>
        private SuperMap.Mapping.Layer m_gridLayer;
        /// <summary>
        /// Null until AddImageLayer first runs and again after RemoveImageLayer, which is how
        /// AddImageLayer decides whether a layer must be added.
        /// </summary>
        private SuperMap.Mapping.Layer m_imageLayer;
        private DatasetVector m_editingDataset;
        /// <summary>
        /// Shared dynamic cursor over the drawing dataset; almost every method below moves it, so
        /// its current record is only meaningful inside a single call.
        /// </summary>
        private Recordset m_recordset;
        private MapControl m_mapControl;

        #endregion

        #region Public Properties

        /// <summary>
        /// 获取编辑图层
        /// </summary>
        public SuperMap.Mapping.Layer EditLayer
        {
            get
            {
                return m_editLayer;
            }
        }

        /// <summary>
        /// 获取网格图层
        /// </summary>
        public SuperMap.Mapping.Layer GridLayer
        {
            get
            {
                return m_gridLayer;
            }
        }

        /// <summary>
        /// 获取图片图层
        /// </summary>
        public SuperMap.Mapping.Layer ImageLayer
        {
            get
            {
                return m_imageLayer;
            }
        }

        /// <summary>
        /// 记录集，为符号编辑地图提供记录集浏览操作。
        /// </summary>
        public Recordset Recordset
        {
            get
            {
                return m_recordset;
            }
            set
            {
                // Replacing the recordset here does not dispose the previous one, and Dispose only
                // releases whichever instance is stored at that time.
                m_recordset = value;
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 符号编辑模型，为符号编辑地图提供数据集浏览操作。
        /// </summary>
        /// <param name="workspace">工作空间。</param>
        /// <param name="mapControl">地图控件。</param>
        public MarkerEditorModel(Workspace workspace, MapControl mapControl)
        {
            m_workspace = workspace;
            m_mapControl = mapControl;
            // The layers and the recordset exist as soon as construction finishes, so every other
            // member can assume the "SymbolEditor" datasource is present.
            AddLayers();
        }

        #endregion

        #region 公开类成员

        /// <summary>
        /// 关闭模型，释放记录集资源。
        /// </summary>
        public void Dispose()
        {
            // Only the recordset is released; the datasource, datasets and map layers created by
            // this model are left in the workspace and on the map.
            if (m_recordset != null)
            {
                m_recordset.Dispose();
                m_recordset = null;
            }
        }

        /// <summary>
        /// 添加编辑图层
        /// </summary>
        public void AddLayers()
        {
           
            // The memory engine keeps everything in RAM; the alias "SymbolEditor" is the key that
            // GetDataset and AddImageLayer later use to find this datasource again.
            DatasourceConnectionInfo datasourceCon = new DatasourceConnectionInfo();
            datasourceCon.Alias = "SymbolEditor";
            datasourceCon.Server = ":memory:";
            datasourceCon.EngineType = SuperMap.Data.EngineType.Memory;

            m_datasource = m_workspace.Datasources.Create(datasourceCon);

            // A CAD dataset can store mixed geometry types (lines, regions, text, pictures) in one
            // table, which the conversions and SetProperties depend on.
            DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo("Draw_Layer", SuperMap.Data.DatasetType.CAD);
            m_editingDataset = m_datasource.Datasets.Create(datasetVectorInfo);

            // The second argument places the layer at the top of the map so drawn parts appear
            // above the grid and picture layers that are added later behind it.
            m_editLayer = m_mapControl.Map.Layers.Add(m_editingDataset, true);
            m_editLayer.IsEditable = true;
            // Symbol sizes on this layer scale with the map, so line widths and marker sizes zoom
            // together with the geometry.
            m_editLayer.IsSymbolScalable = true;

            m_mapControl.Map.IsOverlapDisplayed = true;
            //新建记录集用来增删改数据
            m_recordset = m_editingDataset.GetRecordset(false, CursorType.Dynamic);
        }

        /// <summary>
        /// 绘制网格
        /// </summary>
        /// <param name="isGreatView">是否符号库视图</param>
        public void PaintGrid(bool isGreatView)
        {
            // The view is fixed to a square from 0 to MAP_VIEWBOUNDS on both axes, the same extent
            // the grid and border below cover.
            m_mapControl.Map.ViewBounds = new SuperMap.Data.Rectangle2D(0.0, 0.0, UIBase.SymbolMarker.MAP_VIEWBOUNDS, UIBase.SymbolMarker.MAP_VIEWBOUNDS);
            // Shared flag passed to both GetDataset calls; it turns true if either dataset had to
            // be created, and only then are the two layers added, so repeated calls rewrite the
            // records without stacking duplicate layers.
            bool flg = false;
            DatasetVector lineset = GetDataset("Grid", ref flg);
            DatasetVector Boundaryset = GetDataset("BoundLine", ref flg);

            Recordset recordset = lineset.GetRecordset(false, CursorType.Dynamic);
            Recordset boundaryrecordset = Boundaryset.GetRecordset(false, CursorType.Dynamic);
            // Old lines are removed first so a repeated call replaces the grid rather than adding
            // a second copy.
            recordset.DeleteAll();
            boundaryrecordset.DeleteAll();
            GeoLine geoLines = null;
            Point2D startPoint = new Point2D(double.MinValue, double.MinValue);
            Point2D endPoint = new Point2D(double.MinValue, double.MinValue);

            GeoLine geoLinesY = null;
            Point2D startPointY = new Point2D(double.MinValue, double.MinValue);
            Point2D endPointY = new Point2D(double.MinValue, double.MinValue);

            double p0 = 0;
            // The loop limit is one percent beyond MAP_VIEWBOUNDS so the final line at exactly
            // MAP_VIEWBOUNDS is still drawn despite floating-point drift in p0.
            double max = UIBase.SymbolMarker.MAP_VIEWBOUNDS + UIBase.SymbolMarker.MAP_VIEWBOUNDS / 100d;
            // Forty divisions: p0 takes the values 0, step, ..., 40·step, giving 41 positions; the
            // next value, 41·step = 1.025·MAP_VIEWBOUNDS, exceeds the limit of 1.01·MAP_VIEWBOUNDS
            // and ends the loop.
            double step = UIBase.SymbolMarker.MAP_VIEWBOUNDS / 40d;
            while (p0 < max)
            {
                // Each pass writes one horizontal line at height p0 and one vertical line at x =
                // p0 into the same Grid recordset, so 41 passes store 82 line records.
                startPoint.X = 0;
                startPoint.Y = p0;
                endPoint.X = UIBase.SymbolMarker.MAP_VIEWBOUNDS;
                endPoint.Y = p0;


                geoLines = new GeoLine(new Point2Ds(new[] { startPoint, endPoint }));
                // Update runs only when AddNew succeeded; a failed AddNew simply skips that line.
                if (recordset.AddNew(geoLines))
                {
                    recordset.Update();
                }
                startPointY.X = p0;
                startPointY.Y = 0;
                endPointY.X = p0;
                endPointY.Y = UIBase.SymbolMarker.MAP_VIEWBOUNDS;


                geoLinesY = new GeoLine(new Point2Ds(new[] { startPointY, endPointY }));
                if (recordset.AddNew(geoLinesY))
                {
                    recordset.Update();
                }
                p0 += step;
            }

            Point2D p1 = new Point2D(0, 0);
            Point2D p2 = new Point2D(0, UIBase.SymbolMarker.MAP_VIEWBOUNDS);
            Point2D p3 = new Point2D(UIBase.SymbolMarker.MAP_VIEWBOUNDS, UIBase.SymbolMarker.MAP_VIEWBOUNDS);
            Point2D p4 = new Point2D(UIBase.SymbolMarker.MAP_VIEWBOUNDS, 0);
            // The first point is repeated at the end to close the square outline around the whole
            // view.
            GeoLine boundlines = new GeoLine(new Point2Ds(new[] { p1, p2, p3, p4, p1 }));

            boundaryrecordset.AddNew(boundlines);
            boundaryrecordset.Update();

            recordset.Dispose();
            boundaryrecordset.Dispose();
            // Both layers are added with the second argument false so they go beneath the drawing
            // layer, and none of them can be selected or edited.
            if (flg)
            {
                LayerSettingVector lset = new LayerSettingVector();
                lset.Style.LineWidth = 0.01;
                lset.Style.LineColor = Color.Gray;
                // Darker gray border around the drawing area; it is not snappable, unlike the
                // grid.
                var m_gridbounds = m_mapControl.Map.Layers.Add(Boundaryset, lset, false);
                m_gridbounds.IsSelectable = false;

                m_gridbounds.IsSnapable = false;

                m_gridbounds.IsEditable = false;

                LayerSettingVector lightset = new LayerSettingVector();

                lightset.Style.LineWidth = 0.01;
                lightset.Style.LineColor = Color.LightGray;
                m_gridLayer = m_mapControl.Map.Layers.Add(lineset, lightset, false);
                m_gridLayer.IsSelectable = false;

                // Snapping is enabled on the grid so points being drawn can attach to grid lines.
                m_gridLayer.IsSnapable = true;
                m_gridLayer.IsEditable = false;
            }
        }

        private DatasetVector GetDataset(string datasetName, ref bool isAdd)
        {
            DatasetVector result = null;
            // Needs the "SymbolEditor" datasource created by AddLayers; the dataset is created as
            // a plain line dataset when missing and reused otherwise.
            if (!m_mapControl.Map.Workspace.Datasources["SymbolEditor"].Datasets.Contains(datasetName))
            {
                DatasetVectorInfo datasetInfo = new DatasetVectorInfo(datasetName, DatasetType.Line);
                result = m_mapControl.Map.Workspace.Datasources["SymbolEditor"].Datasets.Create(datasetInfo);
                // isAdd is only ever set to true here and never reset, so the caller's initial
                // value survives when the dataset already exists.
                isAdd = true;
            }
            else
            {
                result = m_mapControl.Map.Workspace.Datasources["SymbolEditor"].Datasets[datasetName] as DatasetVector;
            }
            return result;

        }

        /// <summary>
        /// 添加符号库图片层
        /// </summary>
        public void AddImageLayer(string imageName, GridImageSettingForm.ImageSizeMode imageSizeMode)
        {
            DatasetVector imageset = null;
            // The "Image" dataset is created on the first call and reused afterwards, even after
            // RemoveImageLayer, since that method removes only the layer.
            if (!m_mapControl.Map.Workspace.Datasources["SymbolEditor"].Datasets.Contains("Image"))
            {
                DatasetVectorInfo imageInfo = new DatasetVectorInfo("Image", DatasetType.CAD);
                imageset = m_mapControl.Map.Workspace.Datasources["SymbolEditor"].Datasets.Create(imageInfo);
            }
            else
            {
                imageset = m_mapControl.Map.Workspace.Datasources["SymbolEditor"].Datasets["Image"] as DatasetVector;
            }

            Recordset imagerecordset = imageset.GetRecordset(false, CursorType.Dynamic);
            // Clearing first keeps at most one background picture; a new call replaces the earlier
            // image.
            imagerecordset.DeleteAll();
            //给底图增加白色背景，方便背景色突显
            Bitmap bmpSouce = new Bitmap(imageName);
            // The copy starts empty and is painted white, then the source image is drawn over it,
            // so transparent areas of the source come out white.
            Bitmap bitmap = new Bitmap(bmpSouce.Width, bmpSouce.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.FillRectangle(Brushes.White, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                g.DrawImage(bmpSouce, 0, 0, bitmap.Width, bitmap.Height);
            }
            GeoPicture picture = null;

            double ratio;
            switch (imageSizeMode)
            {
                //原图大小（像素）=1024，但是24倍放大率，3.83倍符号库尺寸（256）=1024
                case GridImageSettingForm.ImageSizeMode.Normal:
                    // A 1024-pixel side becomes 1024 × (1/3.83) ≈ 267.4 map units; other sizes
                    // scale the same way and keep their aspect ratio.
                    ratio = 1 / 3.83;
                    picture = new GeoPicture(bitmap, new Rectangle2D(0, 0, bitmap.Width * ratio, bitmap.Height * ratio), 0);
                    break;
                case GridImageSettingForm.ImageSizeMode.StretchImage:
                    // Stretch fills the whole square view, distorting the image when it is not
                    // square.
                    picture = new GeoPicture(bitmap, new Rectangle2D(0, 0, UIBase.SymbolMarker.MAP_VIEWBOUNDS, UIBase.SymbolMarker.MAP_VIEWBOUNDS), 0);
                    break;
                case GridImageSettingForm.ImageSizeMode.Zoom:
                    // Zoom keeps the image's aspect ratio and centres it inside the view square,
                    // using GetRectangle2D with the bitmap's pixel size as the shape to fit.
                    picture = new GeoPicture(bitmap, GetRectangle2D(new Rectangle2D(0, 0, UIBase.SymbolMarker.MAP_VIEWBOUNDS, UIBase.SymbolMarker.MAP_VIEWBOUNDS), new Rectangle2D(0, 0, bitmap.Width, bitmap.Height)), 0);
                    break;
            }
            imagerecordset.AddNew(picture);
            imagerecordset.Update();
            imagerecordset.Dispose();
            // The layer is added only once; on later calls the existing layer already shows the
            // dataset whose record was just replaced.
            if (m_imageLayer == null)//如果m_imageLayer不存在则添加进图层集合中
            {
                m_imageLayer = m_mapControl.Map.Layers.Add(imageset, false);
                m_imageLayer.IsSelectable = false;
                m_imageLayer.IsSnapable = false;
                m_imageLayer.IsEditable = false;
            }

            // Both bitmaps are disposed only after the picture record has been added and updated,
            // so the GeoPicture had the image available while being stored.
            if (bitmap != null)
            {
                bitmap.Dispose();
            }

            if (bmpSouce != null)
            {
                bmpSouce.Dispose();
            }
        }

        /// <summary>
        /// 去掉符号库图片层
        /// </summary>
        public void RemoveImageLayer()
        {
            if (m_imageLayer != null)
            {
                // Removal is by layer name; the "Image" dataset and its record stay in the
                // datasource.
                m_mapControl.Map.Layers.Remove(m_imageLayer.Name);
                m_imageLayer = null;
            }
        }
        /// <summary>
        /// 图片大小为指定范围内居中大小
        /// </summary>
        /// <param name="baseRectangle">参考大小</param>
        /// <param name="changeRectangle">指定大小</param>
        /// <returns></returns>
        private SuperMap.Data.Rectangle2D GetRectangle2D(SuperMap.Data.Rectangle2D baseRectangle, SuperMap.Data.Rectangle2D changeRectangle)
        {
            SuperMap.Data.Rectangle2D rect;
            //24倍放大率，3.83倍符号库尺寸（256）=1024（图片像素）
            double ratio = 3.83;

            // Both rectangles are multiplied by 3.83 and the result is divided by it again below,
            // so the returned rectangle keeps the proportions of the base rectangle.
            baseRectangle = new SuperMap.Data.Rectangle2D(baseRectangle.Left * ratio, baseRectangle.Bottom * ratio, baseRectangle.Right * ratio, baseRectangle.Top * ratio);
            // The longer side of changeRectangle is fitted to the base, and the shorter side is
            // centred with equal margins.
            if (changeRectangle.Width >= changeRectangle.Height)
            {
                // Example with a square base of side B and a 200×100 image: height = B·100/200 =
                // B/2, offset = (B − B/2)/2 = B/4, so the result spans (0, B/4) to (B, 3B/4).
                double height = baseRectangle.Width * changeRectangle.Height / changeRectangle.Width;
                double tempOffset = (baseRectangle.Height - height) / 2;
                rect = new SuperMap.Data.Rectangle2D(0, tempOffset, baseRectangle.Width, height + tempOffset);

            }
            else
            {
                double width = baseRectangle.Height * changeRectangle.Width / changeRectangle.Height;
                double tempOffset = (baseRectangle.Width - width) / 2;
                rect = new SuperMap.Data.Rectangle2D(tempOffset, 0, width + tempOffset, baseRectangle.Height);
            }
            rect = new SuperMap.Data.Rectangle2D(rect.Left / ratio, rect.Bottom / ratio, rect.Right / ratio, rect.Top / ratio);
            return rect;

        }
        /// <summary>
        /// 添加几何对象。
        /// </summary>
        /// <param name="geometry">需要添加的几何对象。</param>
        /// <returns>添加是否成功</returns>
        public int AddGeometry(Geometry geometry)
        {
            // Returns -1 when the recordset is null or AddNew fails; otherwise it returns the ID
            // of the last record, which the code takes to be the one just added.
            int nResult = -1;
            if (m_recordset != null)
            {
                if (m_recordset.AddNew(geometry))
                {
                    m_recordset.Update();
                    m_mapControl.Map.Refresh();
                    m_recordset.MoveLast();
                    if (!m_recordset.IsEOF)
                    {
                        nResult = m_recordset.GetID();
                    }
                }
            }
            return nResult;
        }

        /// <summary>
        /// 更新记录集、刷新地图。
        /// </summary>
        public void Refresh()
        {
            if (m_recordset != null)
            {
                // Refreshing the recordset re-reads the dataset so records changed through other
                // recordsets or the map become visible to this cursor.
                m_recordset.Refresh();
            }
            m_mapControl.Map.Refresh();
        }

        /// <summary>
        /// 按照记录集序数删除编辑图层和编辑图层对应的记录集中的记录。
        /// </summary>
        /// <param name="geometryID">几何对象在记录集中的序号。</param>
        public void Remove(int geometryID)
        {
            if (m_recordset != null)
            {
                // The ID here is the record's SmID-style identifier, not its position; nothing
                // happens when no record has that ID.
                if (m_recordset.SeekID(geometryID))
                {
                    // The current record is added to the edit history before it is deleted so the
                    // map's undo can restore it; after Delete the record would no longer be
                    // available to copy.
                    m_mapControl.EditHistory.Add(EditType.Delete, m_recordset, true);
                    m_recordset.Delete();
                    m_recordset.Update();
                    m_mapControl.Map.Refresh();
                }
            }
        }

        /// <summary>
        /// 清空编辑图层中的所有记录。
        /// </summary>
        public void Clear()
        {
            if (m_recordset != null)
            {
                // Unlike Remove, clearing writes nothing to the edit history, so it cannot be
                // undone through the MapControl.
                m_recordset.DeleteAll();
                m_recordset.Update();
                m_mapControl.Map.Refresh();
            }
        }

        /// <summary>
        /// 根据需要将记录集中的指定记录（由参数index确定的记录）向后移动一个记录位置。
        /// </summary>
        /// <param name="index">记录顺序序号，这个序号是不等于记录ID号的，与ID号不同的是记录顺序号是不固定的。</param>
        public void MoveNext(int index)
        {
            // Swaps the geometry at position index with the one after it; the records and their
            // IDs stay where they are and only their geometries trade places. Example: geometries
            // A B C D with index 1 become A C B D.
            int geometryID = GetIDFromIndex(index);
            Geometry currentGeometry = null;
            Geometry nextGeometry = null;
            // An index past the end, or an empty recordset, gives -1 and only the map refresh
            // runs.
            if (geometryID > -1)
            {
                m_recordset.Refresh();
                m_recordset.SeekID(geometryID);//定位到当前对象
                currentGeometry = m_recordset.GetGeometry();//获取当前对象的几何对象

                m_recordset.MoveNext();//下移一个位置
                // When the record is already last there is nothing to swap, and the method returns
                // before refreshing the map.
                if (m_recordset.IsEOF)
                    return;
                nextGeometry = m_recordset.GetGeometry();//获取当前对象的下一个对象的几何对象

                // At this point the cursor is on the next record, so the current geometry is
                // written there first; MovePrev then returns to the original record for the second
                // write.
                SetGeometry(currentGeometry);//将当前几何对象的信息设置到下一个对象中去
                m_recordset.MovePrev();//向上移动一个位置
                SetGeometry(nextGeometry);//将下一个对象的几何对象的信息设置到当前对象中去
            }
            m_mapControl.Map.Refresh();//刷新地图

            if (nextGeometry != null)
            {
                nextGeometry.Dispose();//释放几何对象
                nextGeometry = null;
            }
            if (currentGeometry != null)
            {
                currentGeometry.Dispose();
                currentGeometry = null;
            }
        }

        /// <summary>
        /// 根据需要将记录集中的指定记录（由参数index确定的记录）向上移动一个记录位置。
        /// </summary>
        /// <param name="index">记录顺序序号，这个序号是不等于记录ID号的，与ID号不同的是记录顺序号是不固定的。</param>
        public void MovePrev(int index)
        {
            // Mirror of MoveNext: the geometry at index trades places with the one before it.
            // Example: A B C D with index 2 become A C B D.
            int geometryID = GetIDFromIndex(index);
            Geometry prevGeometry = null;
            Geometry currentGeometry = null;
            if (geometryID > -1)
            {
                m_recordset.Refresh();
                m_recordset.SeekID(geometryID);//定位到当前对象
                currentGeometry = m_recordset.GetGeometry();//获取当前对象的几何对象

                m_recordset.MovePrev();//上移一个位置
                // A record already at the first position cannot move up, so the method returns
                // without changes or refresh.
                if (m_recordset.IsBOF)
                    return;
                prevGeometry = m_recordset.GetGeometry();//获取当前对象的上个对象的几何对象

                // The cursor is on the previous record here, so that record receives the current
                // geometry before MoveNext steps back to write the other one.
                SetGeometry(currentGeometry);//将当前几何对象的信息设置到上个对象中去
                m_recordset.MoveNext();//下移一个位置
                SetGeometry(prevGeometry);//将上个对象的几何对象的信息设置到当前对象中去
            }
            m_mapControl.Map.Refresh();//刷新地图

            if (prevGeometry != null)
            {
                prevGeometry.Dispose();//释放几何对象
                prevGeometry = null;
            }
            if (currentGeometry != null)
            {
                currentGeometry.Dispose();
                currentGeometry = null;
            }
        }

        /// <summary>
        /// 根据需要将记录集中的指定记录（由参数index确定的记录）移动到最前面。
        /// </summary>
        /// <param name="index">记录顺序序号，这个序号是不等于记录ID号的，与ID号不同的是记录顺序号是不固定的。</param>
        public void MoveFirst(int index)
        {
            // Rotates geometries so the one at index ends up in the last record and every geometry
            // after it moves back one position. Example: A B C D with index 1 become A C D B.
            int geometryID = GetIDFromIndex(index);
            Geometry nextGeometry = null;
            Geometry currentGeometry = null;
            if (geometryID > -1)//从源数据集中取出几何对象
            {
                m_recordset.Refresh();
                m_recordset.SeekID(geometryID);

                //从源数据集中获取其后一个id号的几何对象
                Geometry firstGeometry = m_recordset.GetGeometry();
                // The early return is taken only when MoveNext reports success and the cursor then
                // sits at the end, meaning the chosen record had no successor.
                if (m_recordset.MoveNext() && m_recordset.IsEOF)
                    return;
                // The chosen geometry (firstGeometry) is written into the last record on the next
                // line, after that record's own geometry has been saved in nextGeometry.
                m_recordset.MoveLast();
                nextGeometry = m_recordset.GetGeometry();

                //把当前几何对象的信息设置到下个对象中
                SetGeometry(firstGeometry);
                //把index处往后id号的对象给提前	
                m_recordset.MovePrev();
                // Walking backwards, each record takes the geometry held from the record after it;
                // the comparison with geometryID treats records after the chosen one as those with
                // larger IDs, so the walk stops on reaching the chosen record.
                while (!m_recordset.IsBOF && m_recordset.GetID() > geometryID)
                {
                    currentGeometry = m_recordset.GetGeometry();
                    if (currentGeometry != null)
                    {
                        SetGeometry(nextGeometry);
                        nextGeometry.Dispose();
                        nextGeometry = null;
                        nextGeometry = currentGeometry;
                        currentGeometry = null;
                    }
                    m_recordset.MovePrev();
                }

                // The chosen record finally receives the geometry of its original successor,
                // completing the rotation.
                m_recordset.SeekID(geometryID);
                SetGeometry(nextGeometry);
                m_mapControl.Map.Refresh();

                if (currentGeometry != null)
                {
                    currentGeometry.Dispose();
                    currentGeometry = null;
                }
                if (nextGeometry != null)
                {
                    nextGeometry.Dispose();
                    nextGeometry = null;
                }
                if (firstGeometry != null)
                {
                    firstGeometry.Dispose();
                    firstGeometry = null;
                }
            }
        }

        /// <summary>
        /// 根据需要将记录集中的指定记录（由参数index确定的记录）移动到最后面。
        /// </summary>
        /// <param name="index">记录顺序序号，这个序号是不等于记录ID号的，与ID号不同的是记录顺序号是不固定的。</param>
        public void MoveLast(int index)
        {
            // Rotates geometries so the one at index ends up in the first record and every
            // geometry before it moves forward one position. Example: A B C D with index 2 become
            // C A B D.
            int geometryID = GetIDFromIndex(index);
            Geometry nextGeometry = null;
            Geometry currentGeometry = null;
            if (geometryID > -1)//从源数据集中取出几何对象
            {
                m_recordset.Refresh();
                m_recordset.SeekID(geometryID);
                Geometry lastGeometry = m_recordset.GetGeometry();
                // The early return is taken only when MovePrev reports success and the cursor then
                // sits before the first record, meaning the chosen record was already first.
                if (m_recordset.MovePrev() && m_recordset.IsBOF)
                    return;
                // The first record's geometry is saved in nextGeometry before the chosen geometry
                // overwrites it on the following line.
                m_recordset.MoveFirst();	//移动到第一个记录位置
                nextGeometry = m_recordset.GetGeometry();

                SetGeometry(lastGeometry);//把当前几何对象的信息设置到下个对象中
                m_recordset.MoveNext();//把index处往后id号的对象给提前
                // Walking forwards, each record takes the geometry held from the record before it,
                // stopping at the first ID not below geometryID, which is the chosen record
                // itself.
                while (!m_recordset.IsEOF && m_recordset.GetID() < geometryID)
                {
                    currentGeometry = m_recordset.GetGeometry();
                    if (currentGeometry != null)
                    {
                        SetGeometry(nextGeometry);
                        nextGeometry.Dispose();
                        nextGeometry = null;
                        nextGeometry = currentGeometry;
                        currentGeometry = null;
                    }
                    m_recordset.MoveNext();
                }

                // The chosen record receives the geometry of its original predecessor, closing the
                // rotation.
                m_recordset.SeekID(geometryID);
                SetGeometry(nextGeometry);
                m_mapControl.Map.Refresh();

                if (currentGeometry != null)
                {
                    currentGeometry.Dispose();
                    currentGeometry = null;
                }
                if (nextGeometry != null)
                {
                    nextGeometry.Dispose();
                    nextGeometry = null;
                }
                if (lastGeometry != null)
                {
                    lastGeometry.Dispose();
                    lastGeometry = null;
                }

            }
        }
        #endregion

        #region 内部使用函数

		/// <summary>
		/// 更新记录集。
		/// </summary>
		/// <param name="geometry">需要保存的几何对象。</param>
		internal void SetGeometry( Geometry geometry )
		{			
			// Writes to whatever record the cursor is on, so callers must position the cursor
			// first; every reorder and conversion method relies on this.
			m_recordset.Edit();
			m_recordset.SetGeometry( geometry );
			m_recordset.Update();
		}

		/// <summary>
		/// 获取几何对象的ID在记录集中的顺序号。
		/// </summary>
		/// <param name="id">几何对象的ID。</param>
		/// <returns>序号。</returns>
		internal int GetIndexFromID( int id )
		{
			// Counts records from the first until the ID matches; the count is the position.
			// Returns -1 for a null recordset or an ID not found, and leaves the cursor on the
			// match or at the end.
			int result = -1;			
			if ( m_recordset != null )
			{
				m_recordset.Refresh();
				m_recordset.MoveFirst();
				int i = 0;                
				while( !m_recordset.IsEOF )
				{
					if ( m_recordset.GetID() == id )
					{
						result = i;
						break;
					}
					m_recordset.MoveNext();
					i++;
				}				
			}						
			return result;
		}

		/// <summary>
		/// 获取第一个选中几何对象的序号。
		/// </summary>
		/// <returns>序号。</returns>
		internal int GetFirstSelectedIndex()
		{			
			int result = -1;
			// Only the first ID in the layer's selection is used; -1 is returned when nothing is
			// selected.
			Selection selectionTemp = m_editLayer.Selection;

			if (selectionTemp.Count > 0)
			{
				result = GetIndexFromID(selectionTemp[0]);
			}
			
			return result;
		}

		/// <summary>
		/// 获取某个序号对应记录的ID。
		/// </summary>
		/// <param name="index">序号。</param>
		/// <returns>几何对象ID的值。</returns>
		internal int GetIDFromIndex( int index )
		{
			int result = -1;			
			if ( m_recordset != null )
			{
				m_recordset.Refresh();
				m_recordset.MoveFirst();				
				// Steps forward index times; an index of zero or below leaves the cursor on the
				// first record, so a negative index returns the first record's ID.
				while(( index > 0 ) && !m_recordset.IsEOF )
				{
					m_recordset.MoveNext();
					index--;
				}
				// An index equal to or greater than the record count leaves the cursor at the end,
				// and the result stays -1.
				if ( !m_recordset.IsEOF )
				{
					result = m_recordset.GetID();
				}
			}			
			return result;
		}

		/// <summary>
		/// 获取某个序号对应的几何对象。
		/// </summary>
		/// <param name="index">序号。</param>
		/// <returns>几何对象。</returns>
		internal Geometry GetGeometryFromIndex( int index )
		{
			Geometry result = null;			
			if ( m_recordset != null )
			{
				m_recordset.Refresh();
				// The position is turned into an ID first because SeekID searches by ID; an
				// out-of-range index gives -1, which SeekID does not find, so null is returned.
				if ( m_recordset.SeekID( GetIDFromIndex( index ) ) )
				{
					result = m_recordset.GetGeometry();
				}
			}			
			return result;
		}

		/// <summary>
		/// 获取ID对应的几何对象。
		/// </summary>
		/// <param name="id">几何对象ID号。</param>
		/// <returns>几何对象。</returns>
		internal Geometry GetGeometryFromID( int id )
		{
			Geometry result = null;			
			if ( m_recordset != null )
			{
				// Returns null when the recordset is null or no record has this ID; otherwise the
				// geometry of that record is returned.
				m_recordset.Refresh();
				if ( m_recordset.SeekID( id ) )
				{
					result = m_recordset.GetGeometry();
				}
			}			
			return result;
		}

		/// <summary>
		/// 获取当前记录集中图元信息。
		/// </summary>
		/// <returns>中心对称的符号。</returns>
		internal SymbolMarker GetSymbolMarker()
		{			
			SymbolMarker symbolMarker = new SymbolMarker();		
			if ( m_recordset != null )
			{
				// Parts are added in recordset order, so part i of the compound and sub-symbol i
				// of the marker correspond to record i, the same numbering SetProperties uses.
				GeoCompound geoCompoundTemp = new GeoCompound();				
				m_recordset.Refresh();
				m_recordset.MoveFirst();
				while( !m_recordset.IsEOF )
				{
					geoCompoundTemp.AddPart( m_recordset.GetGeometry() );
					m_recordset.MoveNext();
				}
				// With no records the method returns a new, empty SymbolMarker.
				if ( geoCompoundTemp.PartCount > 0 )
				{
					Geometry geometry = geoCompoundTemp;
					if (geometry != null)
                    {
                        // Each bound is multiplied by SYMBOL_INTER_SIZE / MAP_VIEWBOUNDS,
                        // shrinking or enlarging the drawing about the origin from map units into
                        // the symbol's internal coordinate size before conversion.
                        double basePercent = (UIBase.SymbolMarker.SYMBOL_INTER_SIZE / (double)UIBase.SymbolMarker.MAP_VIEWBOUNDS);
                        Rectangle2D geometryBounds = geometry.Bounds;
                        geometry.Resize(new Rectangle2D(geometryBounds.Left * basePercent, geometryBounds.Bottom * basePercent, geometryBounds.Right * basePercent, geometryBounds.Top * basePercent));
                        symbolMarker.FromGeometry(geometry, UIBase.SymbolMarker.MARKERBOUDS);
                    }
				}
			}

            return symbolMarker;
		}

        /// <summary>
		/// 判断保存符号库的时候对组成符号的图元大小是否验证是符合范围
		/// 将超出范围的图元过滤掉
		/// </summary>
		/// <returns>中心对称的符号是否验证有效。</returns>
		internal bool GetSymbolMarkerValid(SymbolMarker symbolMarker)
		{			
			// Uses m_recordset without a null check, so it must only be called while the model
			// still holds a recordset.
			GeoCompound geoCompoundTemp = new GeoCompound();
			m_recordset.Refresh();
            m_recordset.MoveFirst();
            while( !m_recordset.IsEOF )
            {
				geoCompoundTemp.AddPart( m_recordset.GetGeometry() );
				m_recordset.MoveNext();
			}

            //检查所有部件的范围位置是否在允许模型编辑范围内
			bool isSaveSymbol = false;

	        int partCount = geoCompoundTemp.PartCount;
	        // The check runs only when the drawing and the marker have the same number of parts;
	        // otherwise the method returns true without touching the marker.
	        if ( partCount == symbolMarker.Count )
	        {
                Rectangle2D availableBounds = UIBase.SymbolMarker.MAPAVAILABLEBOUNDS;
		        // The whole drawing is first compared with MAPAVAILABLEBOUNDS; only when it
		        // extends outside is the user asked, and Cancel returns false so the save can be
		        // abandoned.
		        if (!availableBounds.Contains(geoCompoundTemp.Bounds) )
		        {
                    if (MessageBox.Show(Properties.StringResources.String_MarkerEditorModelExist_TranscendMessage + Environment.NewLine + Properties.StringResources.String_MarkerEditorModelExist_AdviceMessage, Properties.StringResources.String_Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    {
                        return false;
                    }
                    //删除超出范围的对象
			        for (int i = partCount - 1; i >=0; i--)
                    {	
				        // Parts are visited from the last index down so removing one does not
				        // shift the indices of parts still to be checked.
				        if (!UIBase.SymbolMarker.MAPAVAILABLEBOUNDS.Contains(geoCompoundTemp[i].Bounds) )
				        {
					        geoCompoundTemp.RemovePart(i);
					        // The marker's sub-symbol at the same index is removed too, keeping
					        // part i and sub-symbol i aligned.
					        symbolMarker.Remove(i);
					        isSaveSymbol = true;
				        }
			        }
		        }
	        }

	        // A rebuild happens only if at least one part was removed and some remain; if every
	        // part was out of bounds, the marker keeps no sub-symbols and is not rebuilt.
	        if (isSaveSymbol && geoCompoundTemp.PartCount > 0)
	        {
                double basePercent = (UIBase.SymbolMarker.SYMBOL_INTER_SIZE / (double)UIBase.SymbolMarker.MAP_VIEWBOUNDS);
                Rectangle2D geometryBounds = geoCompoundTemp.Bounds;
                // The remaining parts are scaled into symbol coordinates with the same factor
                // GetSymbolMarker uses, then converted to a fresh marker.
                geoCompoundTemp.Resize(new Rectangle2D(geometryBounds.Left * basePercent, geometryBounds.Bottom * basePercent, geometryBounds.Right * basePercent, geometryBounds.Top * basePercent));

		        SymbolMarker symbolMarkerTemp = new SymbolMarker();
		        symbolMarkerTemp.FromGeometry(geoCompoundTemp, UIBase.SymbolMarker.MARKERBOUDS);

		        partCount = symbolMarker.Count;
		        // The rebuilt marker supplies only the new geometry, so the style settings are
		        // copied from the original sub-symbols by index before each one is replaced in the
		        // caller's marker.
		        for (int i = 0; i < partCount; i++)
                {
                    symbolMarkerTemp[i].PenStyle = symbolMarker[i].PenStyle;
                    symbolMarkerTemp[i].BrushStyle = symbolMarker[i].BrushStyle;
                    symbolMarkerTemp[i].FillColor = symbolMarker[i].FillColor;
                    symbolMarkerTemp[i].IsFillColorFixed = symbolMarker[i].IsFillColorFixed;
                    symbolMarkerTemp[i].LineColor = symbolMarker[i].LineColor;
                    symbolMarkerTemp[i].IsLineColorFixed = symbolMarker[i].IsLineColorFixed;
                    symbolMarkerTemp[i].LineWidth = symbolMarker[i].LineWidth;
                    symbolMarkerTemp[i].IsTextColorFixed = symbolMarker[i].IsTextColorFixed;
                    symbolMarkerTemp[i].TextColor = symbolMarker[i].TextColor;
                    symbolMarkerTemp[i].TextHeight = symbolMarker[i].TextHeight;
                    symbolMarkerTemp[i].FontName = symbolMarker[i].FontName;

                    symbolMarkerTemp[i].IsTransPercentFixed = symbolMarker[i].IsTransPercentFixed;
                    symbolMarkerTemp[i].TransPercent = symbolMarker[i].TransPercent;

                    symbolMarkerTemp[i].TilingU = symbolMarker[i].TilingU;
                    symbolMarkerTemp[i].TilingV = symbolMarker[i].TilingV;

		            symbolMarker[i] = symbolMarkerTemp[i];			
                }
	        }

	        return true;
        }

		/// <summary>
		/// 获取当前记录集中记录的数量。
		/// </summary>
		/// <returns>记录的总数。</returns>
		public int DataCount
		{
            get
            {
			    // Reports 0 when there is no recordset, so SetProperties' count check fails for a
			    // non-empty marker instead of throwing.
			    int result = 0;
			    if ( m_recordset != null )
			    {
				    result = m_recordset.RecordCount;
			    }			
			    return result;
            }
		}

		/// <summary>
		/// 将选中的记录的几何对象由线对象转化为区对象（如果可以转化的话）。
		/// </summary>
		/// <returns>一个数组，记录了转化的对象的Index</returns>
		public List<int> CurrentLineConvertToRegion()
		{
			int id = -1;			
			Selection selectionTemp = m_editLayer.Selection;
			Geometry geometry = null;
			Geometry region = null;
			List<int> result = new List<int>();			
			if ( selectionTemp.Count > 0 )
			{
				// Batching groups all conversions into one edit-history entry, so a single undo
				// reverts the whole selection.
				m_mapControl.EditHistory.BatchBegin();		
				for ( int i = 0; i < selectionTemp.Count; i++ )
				{
					id = selectionTemp[i];
					m_recordset.Refresh();
					m_recordset.SeekID( id );
					geometry = m_recordset.GetGeometry();
					// Geometries that cannot be converted return null and are left unchanged and
					// absent from the result.
					region = ObjectsToolkit.ConvertToRegion( geometry );
					if ( region != null )
					{
						// The list holds record IDs taken from the selection, not positions.
						result.Add( id );
						// The converted region keeps the original style, but its fill foreground
						// colour is set to UIBase.DEFAULT_COLOR.
						region.Style = geometry.Style;						
						if ( region.Style != null)
						{
							region.Style.FillForeColor = UIBase.DEFAULT_COLOR;
						}
						// The record is added to history before SetGeometry overwrites it, so the
						// history keeps the geometry as it was before conversion.
						m_mapControl.EditHistory.Add( EditType.Modify, m_recordset, true );
						SetGeometry( region );
						m_mapControl.Map.Refresh();
					}					
				}
				m_mapControl.EditHistory.BatchEnd();
			}
			
			if ( region != null )
			{
				region.Dispose();
				region = null;
			}
			if ( geometry != null )
			{
				geometry.Dispose();
				geometry = null;
			}				
			return result;
		}

		/// <summary>
		/// 将选中的记录的几何对象由区对象转化为线对象（如果可以转化的话）。
		/// </summary>
		/// <returns>一个数组，记录了转化的对象的Index</returns>
		public List<int> CurrentRegionConvertToLine()
		{
			int id = -1;			
			Selection selectionTemp = m_editLayer.Selection;
			Geometry geometry = null;
			Geometry line = null;
			List<int> result = new List<int>();			
			if ( selectionTemp.Count > 0 )
			{
				m_mapControl.EditHistory.BatchBegin();		
				for ( int i = 0; i < selectionTemp.Count; i++ )
				{
					id = selectionTemp[i];
					m_recordset.Refresh();
					m_recordset.SeekID( id );
					geometry = m_recordset.GetGeometry();
					line = ObjectsToolkit.ConvertToLine( geometry );
					if ( line != null )
					{
						result.Add( id );
						line.Style = geometry.Style;
						// SetProperties assigns line symbol 5 to regions with a nonzero
						// transparency; when such a region becomes a line, ID 5 is replaced with
						// 0.
						if ( line.Style.LineSymbolID == 5 )
						{
							line.Style.LineSymbolID = 0;
						}						
						m_mapControl.EditHistory.Add( EditType.Modify, m_recordset, true );
						SetGeometry( line );
						m_mapControl.Map.Refresh();
					}					
				}
				m_mapControl.EditHistory.BatchEnd();
			}
			
			if ( line != null )
			{
				line.Dispose();
				line = null;
			}
			if ( geometry != null )
			{
				geometry.Dispose();
				geometry = null;
			}				
			return result;
		}

		/// <summary>
		/// 将对称中心符号中各子符号的参数设置给当前记录中的几何对象，并更新图层。
		/// </summary>
		/// <param name="marker">对称中心符号。</param>
		public void SetProperties( SymbolMarker marker )
		{						
			try 
            {
				// Styles are applied only when the marker has exactly one sub-symbol per record;
				// any other count leaves the drawing unchanged.
				if ((marker != null) && (marker.Count == DataCount))
                {
                    Geometry geometry = null;
                    GeoStyle geoStyle = null;
                    TextStyle textStyle = null;
                    m_recordset.Refresh();
                    m_recordset.MoveFirst();
                    // index advances with the cursor, so record number index always takes its
                    // style from marker[index].
                    int index = 0;
                    while (!m_recordset.IsEOF)
                    {
                        geometry = m_recordset.GetGeometry();
                        geoStyle = geometry.Style;
                        if (geoStyle != null)
                        {
                            geoStyle.LineColor = marker[index].LineColor;
                            geoStyle.FillForeColor = marker[index].FillColor;
                            geoStyle.FillSymbolID = ObjectsToolkit.GetFillSymbolID(marker[index].BrushStyle);
                            geoStyle.LineSymbolID = (int)marker[index].PenStyle;
                            geoStyle.LineWidth = marker[index].LineWidth;
                            geoStyle.MarkerSize = new Size2D(marker[index].LineWidth, marker[index].LineWidth);

                            if (ObjectsToolkit.IsRegionGeometry(geometry))
                            {
                                bool isTransparent = marker[index].IsTransPercentFixed;
                                // The fixed-transparency flag on the sub-symbol controls whether
                                // the fill background is opaque and whether TransPercent is used.
                                geoStyle.FillBackOpaque = isTransparent;
                                if (isTransparent)
                                {
                                    int opaque = marker[index].TransPercent;
                                    // Transparency becomes opacity: a TransPercent of 30 gives
                                    // FillOpaqueRate 70, and 0 gives 100.
                                    geoStyle.FillOpaqueRate = 100 - opaque;
                                    // Line symbol 5 is used whenever transparency is above zero;
                                    // at zero the pen style from the marker is used as for an
                                    // unfixed sub-symbol.
                                    geoStyle.LineSymbolID = (opaque == 0) ? (int)marker[index].PenStyle : 5;
                                }
                                else
                                {
                                    geoStyle.FillOpaqueRate = 100;
                                    geoStyle.LineSymbolID = (int)marker[index].PenStyle;
                                }
                                geoStyle.FillGradientMode = marker[index].GradientMode;
                                geoStyle.FillGradientAngle = marker[index].GradientRadian;
                                geoStyle.FillBackColor = marker[index].GradientBackColor;
                                geoStyle.FillGradientOffsetRatioX = marker[index].GradientHOffsetCenter;
                                geoStyle.FillGradientOffsetRatioY = marker[index].GradientVOffsetCenter;
                            }
                        }
                        // Text geometries also take colour, font and text; when the text colour is
                        // not fixed, black is used.
                        if (geometry.Type == GeometryType.GeoText)
                        {
                            textStyle = (geometry as GeoText).TextStyle;
                            if (marker[index].IsTextColorFixed)
                            {
                                textStyle.ForeColor = marker[index].TextColor;
                            }
                            else
                            {
                                textStyle.ForeColor = Color.Black;
                            }
                            textStyle.FontName = marker[index].FontName;
                            // The marker's text height is converted back to map units by dividing
                            // by the SYMBOL_INTER_SIZE / MAP_VIEWBOUNDS factor.
                            textStyle.FontHeight = marker[index].TextHeight / (double)(UIBase.SymbolMarker.SYMBOL_INTER_SIZE / UIBase.SymbolMarker.MAP_VIEWBOUNDS);
                            (geometry as GeoText)[0].Text = marker[index].Text;
                        }

                        // The modified geometry is a copy read from the record, so it must be
                        // written back with Edit, SetGeometry and Update to take effect.
                        m_recordset.Edit();
                        m_recordset.SetGeometry(geometry);
                        m_recordset.Update();
                        index++;
                        m_recordset.MoveNext();
                    }
                    m_mapControl.Map.Refresh();
                }
			} 
			catch (Exception e)
			{
			    // Any exception is shown to the user and swallowed; records already updated before
			    // the failure keep their new styles.
			    TraceMessage.Show(e);
			}		
		}
		#endregion
	}
}
