/*
 * Lets the user cut features in the marker editor's edit layer, either by splitting them with a
 * line (GeometryForfex) or by clipping them with a region (GeometryCliper). The cutter is either
 * drawn freehand on the map, in which case the map control's Tracked event delivers it, or it is
 * the single selected line or region. Each tool queries the edit layer by the cutter's bounds and
 * skips the IDs in the editor's UnvisibleGeometryIDs list and the cutter's own ID. Each original
 * that produces pieces is deleted, and every piece is added as its own record inside an
 * edit-history batch and then selected. DrawLine and DrawPolygon subscribe to four map control
 * events. Each class's UnRegister removes them and restores Edit track mode when a cut finishes,
 * the action changes, the right button is clicked or Escape is released.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    /// <summary>
    /// 分割和切割几何对象类型
    /// </summary>
    internal class GeometryForfex
    {
        /// <summary>
        /// 制图模块
        /// </summary>
        private MarkerEditor m_markerEditor;
        /// <summary>
        /// 执行双击操作的相应地图控件
        /// </summary>
        private MapControl m_mapControl;
        /// <summary>
        /// 分割前的目标集合
        /// </summary>
        private List<int> m_listSelectionID;
        /// <summary>
        /// 不参与分割的几何对象ID集合
        /// </summary>
        private List<int> m_disableIDs;
        /// <summary>
        /// 分割几何对象类型构造方法
        /// </summary>
        /// <param name="markerEditor">制图模块</param>
        public GeometryForfex(MarkerEditor markerEditor)
        {
            m_markerEditor = markerEditor;
            m_mapControl = m_markerEditor.MarkerEditField.MapControl;
            m_disableIDs = markerEditor.UnvisibleGeometryIDs;
        }

        /// <summary>
        /// 分割线对象类型
        /// </summary>
        public void DrawLine()
        {
            // FreeLine with TrackMode.Track makes the finished stroke arrive through
            // MapControl_Tracked as the cutting line; UnRegister sets the mode back to Edit.
            m_mapControl.Action = Action.FreeLine;
            m_mapControl.TrackMode = TrackMode.Track;
            // All four handlers are removed together by UnRegister, so any of a change of action,
            // a finished track, a right click or an Escape key ends the split tool.
            m_mapControl.ActionChanged += new ActionChangedEventHandler(MapControl_ActionChanged);
            m_mapControl.Tracked += new TrackedEventHandler(MapControl_Tracked);
            m_mapControl.MouseClick += new System.Windows.Forms.MouseEventHandler(m_mapControl_MouseClick);
            m_mapControl.KeyUp += new System.Windows.Forms.KeyEventHandler(MapControl_KeyUp);
        }

        /// <summary>
        /// 将制图图层中选中的几何对象进行分割
        /// </summary>
        public void SplitSelectGeometry()
        {
            Selection selection = m_markerEditor.MarkerEditField.MarkerEditorModel.EditLayer.Selection;
            m_listSelectionID = new List<int>();
            //必须要循环选择集
            for (int i = 0; i < selection.Count; i++)
            {
                m_listSelectionID.Add(selection[i]);
            }
            // Only a lone selected GeoLine acts as the cutter; with zero or several selected
            // items, or a selected region, nothing is split.
            if (selection.Count == 1)
            {
                Geometry geometry = m_markerEditor.MarkerEditField.MarkerEditorModel.GetGeometryFromID(selection[0]);
                GeoLine geoline = geometry as GeoLine;
                if (geoline != null)
                {
                    // The line's own ID is passed so that the bounds query, which also returns the
                    // cutter, does not split the cutter by itself.
                    SplitGeometry(geoline, geoline.ID);
                }
            }
        }
        /// <summary>
        /// 分割制图图层中符合条件的几何对象
        /// </summary>
        /// <param name="line"></param>
        private void SplitGeometry(GeoLine line)
        {
            // Used for a freshly tracked line, which is not a layer record; -2 is passed as the
            // excluded ID, so only m_disableIDs filters the candidates.
            SplitGeometry(line, -2);
        }
        /// <summary>
        /// 切割选定几何对象
        /// </summary>
        /// <param name="line"></param>
        /// <param name="selecteID"></param>
        private void SplitGeometry(GeoLine line, int selecteID)
        {
            Layer layer = m_markerEditor.MarkerEditField.MarkerEditorModel.EditLayer;

            if (layer.IsEditable)
            {
                Recordset rc = null;
                Geometry geometry = null;

#pragma warning disable CS0618 // 类型或成员已过时
                // A bounds query returns every record whose bounds meet the line's rectangle, so
                // candidates may not actually cross the line; SplitSelectedGeometry works out
                // whether they do.
                rc = ((DatasetVector)layer.Dataset).Query(line.Bounds, CursorType.Dynamic);
#pragma warning restore CS0618 // 类型或成员已过时
                if (rc != null && rc.RecordCount > 0)
                {
                    double tolearance = 0.01;
                    // Each record is handed to SplitSelectedGeometry with the same tolerance,
                    // which is passed on to Geometrist.SplitLine.
                    while (!rc.IsEOF)
                    {
                        geometry = rc.GetGeometry();
                        int id = -1;
                        if (geometry != null)
                        {
                            id = geometry.ID;
                        }
                        // Records listed in m_disableIDs, and the record with the cutter's own ID,
                        // are left unchanged.
                        if (!m_disableIDs.Contains(id) && id != selecteID)
                        {
                            SplitSelectedGeometry(geometry, line, layer, tolearance);
                        }
                        rc.MoveNext();
                    }
                    rc.Dispose();
                }
            }
        }
        /// <summary>
        /// 切几何几何对象
        /// </summary>
        /// <param name="geometry"></param>
        /// <param name="baseLine"></param>
        /// <param name="layer"></param>
        /// <param name="tolerance"></param>
        private void SplitSelectedGeometry(Geometry geometry, GeoLine baseLine, Layer layer, double tolerance)
        {
            try
            {
                // Holds the pieces that replace the original. It stays empty when the geometry is
                // neither a line nor a region or nothing was cut, and in that case the original is
                // not deleted.
                List<Geometry> geometries = new List<Geometry>();

                if (ObjectsToolkit.IsLineGeometry(geometry))
                {
                    Point2Ds intersectionPoints = new Point2Ds();
                    GeoLine desLine = ObjectsToolkit.ConvertToLine(geometry);
                    // Fills intersectionPoints with the distinct crossing points; false means the
                    // lines do not cross, so geometries stays empty.
                    if (CalculateIntersects(desLine, baseLine, ref intersectionPoints))
                    {
                        List<GeoLine> result = new List<GeoLine>();
                        // result starts as the whole line and is refined point by point. Each
                        // intersection splits whichever current piece touches it. Example: A–B
                        // crossed at P1 then P2 gives [A–B], then [A–P1, P1–B], then [A–P1, P1–P2,
                        // P2–B].
                        result.Add(desLine);
                        GeoPoint geoPoint = null;
                        GeoLine destLine = null;
                        GeoLine[] arrayLines = null;
                        for (int i = 0; i < intersectionPoints.Count; i++)
                        {
                            geoPoint = new GeoPoint(intersectionPoints[i]);

                            foreach (GeoLine line in result)
                            {
                                // The first piece touching the point is chosen, so a point lying
                                // on the shared end of two pieces splits the earlier one.
                                if (Geometrist.HasTouch(geoPoint, line))
                                {
                                    destLine = line;
                                    break;
                                }
                            }

                            try
                            {
                                arrayLines = Geometrist.SplitLine(destLine, geoPoint, tolerance);
                            }
                            catch (Exception catchException)
                            {
                                TraceMessage.Show(catchException);
                            }

                            // A split point that yields more than two pieces stops processing of
                            // the remaining intersection points; whatever is in result at that
                            // moment is still added at the end.
                            if (arrayLines.Length > 2)
                            {
                                geometries.Clear();
                                break;
                            }
                            else if (arrayLines.Length > 0)
                            {
                                // The new pieces are inserted at the old piece's index, so result
                                // keeps its order along the original line.
                                int index = result.IndexOf(destLine);
                                result.Remove(destLine);
                                result.InsertRange(index, arrayLines);
                            }
                        }
                        geometries.AddRange(result.ToArray());
                    }
                }
                else if (ObjectsToolkit.IsRegionGeometry(geometry))
                {
                    // SplitRegion writes the two sides into resultRegion1 and resultRegion2. Each
                    // side may have several parts, and every part becomes its own GeoRegion.
                    // Example: a left side with one part and a right side with two parts gives
                    // three new regions.
                    GeoRegion desRegion = ObjectsToolkit.ConvertToRegion(geometry);
                    GeoRegion resultRegion1 = new GeoRegion();
                    GeoRegion resultRegion2 = new GeoRegion();
                    bool result = false;
                    try
                    {
                        result = Geometrist.SplitRegion(desRegion, baseLine, resultRegion1, resultRegion2);
                    }
                    catch (Exception catchException)
                    {
                        TraceMessage.Show(catchException);
                    }
                    // If the split fails or throws, geometries stays empty and the region stays as
                    // it was.
                    if (result && resultRegion1 != null && resultRegion2 != null)
                    {
                        GeoRegion reg = null;

                        {
                            for (int i = 0; i < resultRegion1.PartCount; i++)
                            {
                                reg = new GeoRegion(resultRegion1[i]);
                                geometries.Add(reg);
                            }

                            for (int j = 0; j < resultRegion2.PartCount; j++)
                            {
                                reg = new GeoRegion(resultRegion2[j]);
                                geometries.Add(reg);
                            }
                        }
                    }
                }
                
                // The selection is cleared before editing so that, at the end, only the newly
                // added pieces are selected.
                layer.Selection.Clear();
                // BatchBegin groups the deletion and every add into one history step, closed by
                // BatchEnd below. The batch is opened and closed even when geometries is empty.
                m_mapControl.EditHistory.BatchBegin();
				//如果没有生成新的几何对象，则不删除原有的几何对象（比如线对象和面的边线相交的情况）
                if (geometries.Count > 0)
                {
                    m_markerEditor.DeleteGeometry(geometry);
                }
                {
                    List<int> addSelectionIDs = new List<int>();
                    foreach (Geometry geo in geometries)
                    {
                        // Every piece inherits the style of the geometry it was cut from.
                        geo.Style = geometry.Style;
                        int newID = m_markerEditor.AddGeometry(geo);
                        addSelectionIDs.Add(newID);
                        // Each add is recorded against the editor model's recordset, right after
                        // AddGeometry.
                        m_mapControl.EditHistory.Add(EditType.AddNew, m_markerEditor.MarkerEditField.MarkerEditorModel.Recordset, true);
                    }
                    m_mapControl.EditHistory.BatchEnd(); 
                    // The IDs returned by AddGeometry become the new selection; the editor's
                    // selection-change routine then runs and the map redraws.
                    layer.Selection.AddRange(addSelectionIDs.ToArray());
                    m_markerEditor.DoGeometrySelectChanged();
                    m_mapControl.Map.Refresh();
                }
            }
            catch (Exception catchException)
            {
                TraceMessage.Show(catchException);
            }
        }
      
        /// <summary>
        /// 求交点
        /// </summary>
        /// <param name="desLine"></param>
        /// <param name="baseLine"></param>
        /// <returns></returns>
        private bool CalculateIntersects(GeoLine desLine, GeoLine baseLine, ref Point2Ds intersectionPoints)
        {
            // Returns true when intersectionPoints holds at least one point after the scan. The
            // list is appended to, not reset, and the caller passes a new empty list.
            bool result = false;
            if (desLine != null && baseLine != null)
            {
                // The vertices of all parts are flattened into one list. As a result, consecutive
                // pairs also include a segment joining the last vertex of one part to the first
                // vertex of the next.
                Point2Ds points = new Point2Ds();  
                for (int i = 0; i < desLine.PartCount; i++)
                {
                    points.AddRange(desLine[i].ToArray());
                }
                Point2Ds points2 = new Point2Ds();
                for (int i = 0; i < baseLine.PartCount; i++)
                {
                    points2.AddRange(baseLine[i].ToArray());
                }

                // Tests every base-line segment against every target segment. Example: a base line
                // with 3 vertices and a target with 4 vertices gives 2 × 3 = 6 IntersectLine
                // calls. Points are collected in base-segment order, then target-segment order.
                for (int i = 0; i < points2.Count - 1; i++)
                {
                    for (int j = 0; j < points.Count - 1; j++)
                    {
                        Point2D intersection = Geometrist.IntersectLine(points2[i], points2[i + 1], points[j], points[j + 1], false);
                        if (!intersection.IsEmpty)
                        {
                            // A point equal to one already collected is skipped, so a crossing at
                            // a vertex that two adjacent segments both report is kept once.
                            bool add = true;
                            if (intersectionPoints.Count > 0)
                            {
                                foreach (Point2D p in intersectionPoints)
                                {
                                    if (p == intersection)
                                    {
                                        add = false;
                                        break;
                                    }
                                }
                            }
                            if (add)
                            {
                                intersectionPoints.Add(intersection);
                            }
                        }
                    }
                }
            
                if (intersectionPoints.Count > 0)
                {
                    result = true;
                }
            }

            return result;
        }
        /// <summary>
        /// 监听制图容器操作类型发生改变的事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">制图容器操作类型发生改变后返回的事件参数</param>
        private void MapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            // Switching the map to another action ends split mode without cutting anything.
            UnRegister();
        }
        /// <summary>
        /// 监听制图容器追踪区域事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">制图容器追踪区域后返回的事件参数</param>
        private void MapControl_Tracked(object sender, TrackedEventArgs e)
        {
            // Exceptions from the split are caught here and shown by TraceMessage, so a failed cut
            // does not escape the event.
            try
            {
                GeoLine baseLine = e.Geometry as GeoLine;
                // The split runs first; the tool then unregisters and returns the map to Pan, so
                // each DrawLine call allows a single cut.
                SplitGeometry(baseLine);
                UnRegister();
                m_mapControl.Action = Action.Pan;
                m_mapControl.Map.Refresh();
            }
            catch (Exception catchException)
            {
                TraceMessage.Show(catchException);
            }

        }
        /// <summary>
        /// 监听制图容器鼠标单击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">鼠标单击后返回的事件参数</param>
        private void m_mapControl_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A right click cancels the tool without splitting.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                UnRegister();
                m_mapControl.Action = Action.Pan;
            }
        }
        /// <summary>
        /// 监听制图容器键盘弹起事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">键盘弹起后返回的事件参数</param>
        private void MapControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Releasing Escape cancels the tool in the same way as a right click.
            if (e.KeyData == System.Windows.Forms.Keys.Escape)
            {
                UnRegister();
                m_mapControl.Action = Action.Pan;
            }
        }
        /// <summary>
        /// 清除事件
        /// </summary>
        private void UnRegister()
        {
            // Restores the Edit track mode that DrawLine replaced with Track.
            m_mapControl.TrackMode = TrackMode.Edit;
            m_mapControl.ActionChanged -= new ActionChangedEventHandler(MapControl_ActionChanged);
            m_mapControl.Tracked -= new TrackedEventHandler(MapControl_Tracked);
            m_mapControl.MouseClick -= new System.Windows.Forms.MouseEventHandler(m_mapControl_MouseClick);
            m_mapControl.KeyUp -= new System.Windows.Forms.KeyEventHandler(MapControl_KeyUp);
        }
    }
    /// <summary>
    /// 切割几何对象类型
    /// </summary>
    internal class GeometryCliper
    {
        /// <summary>
        /// 制图模块
        /// </summary>
        private MarkerEditor m_markerEditor;
        /// <summary>
        /// 控制图容器
        /// </summary>
        private MapControl m_mapControl;
        /// <summary>
        /// 不参与切割的几何对象ID集合
        /// </summary>
        private List<int> m_disableIDs;

        /// <summary>
        /// 切割几何对象类型构造方法
        /// </summary>
        /// <param name="markerEditor">制图模块</param>
        public GeometryCliper(MarkerEditor markerEditor)
        {
            m_markerEditor = markerEditor;
            m_mapControl = m_markerEditor.MarkerEditField.MapControl;
            m_disableIDs = markerEditor.UnvisibleGeometryIDs;
        }
        /// <summary>
        /// 绘制面
        /// </summary>
        public void DrawPolygon()
        {
            // FreePolygon in Track mode delivers the drawn polygon through MapControl_Tracked as
            // the clipping region.
            m_mapControl.Action = Action.FreePolygon;
            m_mapControl.TrackMode = TrackMode.Track;
            m_mapControl.ActionChanged += new ActionChangedEventHandler(MapControl_ActionChanged);
            m_mapControl.Tracked += new TrackedEventHandler(MapControl_Tracked);
            m_mapControl.KeyUp += new System.Windows.Forms.KeyEventHandler(m_mapControl_KeyUp);
            m_mapControl.MouseClick += new System.Windows.Forms.MouseEventHandler(m_mapControl_MouseClick);
        }

        /// <summary>
        /// 切割制图图层中选中的几何对象
        /// </summary>
        public void ClipSelectGeometry()
        {
            Selection selection = m_markerEditor.MarkerEditField.MarkerEditorModel.EditLayer.Selection;
            // Only a lone selected region clips; its ID is passed so that the clipper itself is
            // removed from the results.
            if (selection.Count == 1)
            {
                Geometry geometry = m_markerEditor.MarkerEditField.MarkerEditorModel.GetGeometryFromID(selection[0]);
                if (ObjectsToolkit.IsRegionGeometry(geometry))
                {
                    GetClipGeometry(ObjectsToolkit.ConvertToRegion(geometry), geometry.ID);
                }
            }
        }
        /// <summary>
        /// 监听制图容器追踪区域事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">制图容器追踪区域后返回的事件参数</param>
        private void MapControl_Tracked(object sender, TrackedEventArgs e)
        {
            // -1 tells GetClipGeometry that no record needs to be excluded from the query.
            // Unregistering is left to MapControl_ActionChanged, which is reached when the switch
            // to Pan is reported.
            GeoRegion baseRegion = e.Geometry as GeoRegion;
            GetClipGeometry(baseRegion, -1);
            m_mapControl.Action = Action.Pan;
        }
        /// <summary>
        /// 切割选定几何对象
        /// </summary>
        /// <param name="region"></param>
        /// <param name="regionID">需要进行切割或被切割的对象ID</param>
        private void GetClipGeometry(GeoRegion region, int regionID)
        {
            Layer layer = m_markerEditor.MarkerEditField.MarkerEditorModel.EditLayer;
            // The batch opens before the editable check and is closed at the end in every case, so
            // all deletions and adds form one history step.
            m_mapControl.EditHistory.BatchBegin();
            if (layer.IsEditable)
            {
                Recordset rc;
#pragma warning disable CS0618 // 类型或成员已过时
                // A bounds query, so each candidate's actual overlap is decided by Geometrist.Clip
                // below.
                rc = ((DatasetVector)layer.Dataset).Query(region.Bounds, CursorType.Dynamic);
#pragma warning restore CS0618 // 类型或成员已过时
                //套索图素本身也被查询出，这个时候应该去掉
                if (regionID != -1)
                {
                    // The layer selection serves as a scratch set here. It is loaded with the
                    // query results, the clipper's ID is removed, the set is turned back into a
                    // recordset, and then it is cleared, so the layer has no selection until the
                    // clipped parts are added.
                    layer.Selection.Clear();
                    layer.Selection.FromRecordset(rc);
                    layer.Selection.Remove(regionID);
                    rc = layer.Selection.ToRecordset();

                    layer.Selection.Clear();
                }
                if (rc != null)
                {
                    List<Geometry> geos = new List<Geometry>();
                    List<Geometry> geometryCollection = new List<Geometry>();
                    while (!rc.IsEOF)
                    {
                        Geometry geo = rc.GetGeometry();
                        // IDs in m_disableIDs are not clipped, deleted or replaced.
                        if (!m_disableIDs.Contains(geo.ID))
                        {
                            GeoStyle geoStyle = geo.Style;
                            Geometry resultgeo = null;

                            // Only lines and regions can be clipped; other geometry types convert
                            // to null and are skipped.
                            Geometry targetGeo = ObjectsToolkit.ConvertToLineOrRegion(geo);
                            if (targetGeo != null)
                            {
                                // A null clip result means nothing of the feature lies inside the
                                // region, so the original is kept.
                                resultgeo = Geometrist.Clip(targetGeo, region);
                                if (resultgeo != null)
                                {
                                    // The original is queued for deletion only once it has
                                    // produced a clip result.
                                    geos.Add(geo);

                                    // Multi-part results are split into one geometry per part,
                                    // each with the original style. Example: a line that crosses
                                    // the region twice clips to a two-part GeoLine and becomes two
                                    // new lines.
                                    if (resultgeo.Type == GeometryType.GeoLine)
                                    {
                                        GeoLine geoline = resultgeo as GeoLine;
                                        for (int i = 0; i < geoline.PartCount; i++)
                                        {
                                            GeoLine geoLinePart = new GeoLine(geoline[i]);
                                            geoLinePart.Style = geoStyle;
                                            geometryCollection.Add(geoLinePart);
                                        }
                                    }
                                    else if (resultgeo.Type == GeometryType.GeoRegion)
                                    {
                                        GeoRegion georegion = resultgeo as GeoRegion;
                                        for (int i = 0; i < georegion.PartCount; i++)
                                        {
                                            GeoRegion georegionPart = new GeoRegion(georegion[i]);
                                            georegionPart.Style = geoStyle;
                                            geometryCollection.Add(georegionPart);
                                        }
                                    }
                                    else
                                    {
                                        resultgeo.Style = geoStyle;
                                        geometryCollection.Add(resultgeo);
                                    }
                                }
                            }
                        }
                        rc.MoveNext();
                    }

                    // Deletions are made only after the cursor has been read to the end.
                    foreach (Geometry geo in geos)
                    {
                        m_markerEditor.DeleteGeometry(geo);
                    }

                    {
                        List<int> addSelectionIDs = new List<int>();
                        foreach (Geometry geo in geometryCollection)
                        { 
                            int newID = m_markerEditor.AddGeometry(geo);
                            addSelectionIDs.Add(newID);
                            m_mapControl.EditHistory.Add(EditType.AddNew, m_markerEditor.MarkerEditField.MarkerEditorModel.Recordset, true);
                        }
                        // The newly added parts become the layer's selection.
                        layer.Selection.AddRange(addSelectionIDs.ToArray());
                    }
                }
                rc.Dispose();
            }
            m_mapControl.EditHistory.BatchEnd();
        }
        /// <summary>
        /// 监听制图容器操作类型发生改变的事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">制图容器操作类型发生改变后返回的事件参数</param>
        private void MapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            // Switching to another action ends clip mode, whether it was cancelled or a clip has
            // just finished.
            UnRegister();
        }
        /// <summary>
        /// 监听制图模块鼠标单击的事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">鼠标单击后返回的事件参数</param>
        private void m_mapControl_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A right click cancels clipping without changing any feature.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                UnRegister();
                m_mapControl.Action = Action.Pan;
            }
        }
        /// <summary>
        /// 监听制图模块键盘弹起的事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">键盘弹起后返回的事件参数</param>
        private void m_mapControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Releasing Escape cancels clipping in the same way as a right click.
            if (e.KeyData == System.Windows.Forms.Keys.Escape)
            {
                UnRegister();
                m_mapControl.Action = Action.Pan;
            }
        }
        /// <summary>
        /// 清除事件
        /// </summary>
        private void UnRegister()
        {
            // Restores the Edit track mode that DrawPolygon replaced with Track.
            m_mapControl.TrackMode = TrackMode.Edit;
            m_mapControl.ActionChanged -= new ActionChangedEventHandler(MapControl_ActionChanged);
            m_mapControl.Tracked -= new TrackedEventHandler(MapControl_Tracked);
            m_mapControl.KeyUp -= new System.Windows.Forms.KeyEventHandler(m_mapControl_KeyUp);
            m_mapControl.MouseClick -= new System.Windows.Forms.MouseEventHandler(m_mapControl_MouseClick);
        }
    }
}
