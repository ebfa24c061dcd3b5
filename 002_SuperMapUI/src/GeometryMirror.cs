/*
 * Mirrors the selected non-text geometries of the marker editor's edit layer across a line the
 * user draws on the map control. Run saves the current track mode and action, switches the control
 * to polyline tracking and attaches five handlers. While the line is dragged, Tracking redraws
 * tagged previews in the tracking layer; when the line is finished, Tracked adds the mirrored
 * copies through the marker editor inside one edit-history batch. UnRegister puts the saved track
 * mode back, detaches the handlers and clears the previews; it is reached from a finished line,
 * Escape, any action change, or a right-click with no preview pending.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Mapping;
using System.Windows.Forms;

namespace SuperMap.UI
{
    internal class GeometryMirror
    {
        #region 字段
        /// <summary>
        /// Name given to every preview geometry in the tracking layer, so they can be found by
        /// IndexOf and removed without touching other tracking-layer content.
        /// </summary>
        private const string TAGSTRING = "MIRRORTAG";
        private MarkerEditor m_markerEditor;
        private MarkerEditField m_markerEditField;
        /// <summary>
        /// Track mode in effect before Run; UnRegister assigns it back.
        /// </summary>
        private SuperMap.UI.TrackMode m_beforeMode;
        /// <summary>
        /// Action in effect before Run; the handlers that end mirroring assign it back after
        /// calling UnRegister.
        /// </summary>
        private SuperMap.UI.Action m_beforeAction;
        #endregion 字段

        #region 构造函数
        public GeometryMirror(MarkerEditor markerEditor)
        {
            m_markerEditor = markerEditor;
            m_markerEditField = markerEditor.MarkerEditField;
        }
        #endregion

        #region 方法

        /// <summary>
        /// 开启镜像功能，进入绘制镜像线状态，准备进行跟踪
        /// </summary>
        public void Run()
        {
            try
            {
                // Both values are read before the switch below, otherwise the saved state would be
                // the mirror state itself.
                m_beforeMode = m_markerEditField.MapControl.TrackMode;
                m_beforeAction = m_markerEditField.MapControl.Action;
                m_markerEditField.MapControl.Action = Action.CreatePolyline;
                m_markerEditField.MapControl.TrackMode = TrackMode.Track;
                // Attached only after the action switch above, so that switch is not seen by the
                // handler that ends mirroring.
                m_markerEditField.MapControl.ActionChanged += new ActionChangedEventHandler(MapControl_ActionChanged);
                m_markerEditField.MapControl.Tracking += new TrackingEventHandler(MapControl_Tracking);
                m_markerEditField.MapControl.Tracked += new TrackedEventHandler(MapControl_Tracked);
                m_markerEditField.MapControl.MouseClick += new MouseEventHandler(MapControl_MouseClick);
                m_markerEditField.MapControl.KeyUp += new KeyEventHandler(MapControl_KeyUp);
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        void MapControl_MouseClick(object sender, MouseEventArgs e)
        {
            // Right-click works in two stages: if previews are tagged it only discards them, and a
            // further right-click with none left leaves mirroring and restores the saved action.
            if (e.Button == MouseButtons.Right)
            {
                if (m_markerEditField.MapControl.Map.TrackingLayer.IndexOf(TAGSTRING) > -1)
                {
                    this.RemoveTrackLayer();
                }
                else
                {
                    this.UnRegister();
                    // Set after UnRegister has detached the ActionChanged handler, so this change
                    // does not call UnRegister a second time.
                    m_markerEditField.MapControl.Action = m_beforeAction;
                }
            }
        }

        void MapControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this.UnRegister();
                m_markerEditField.MapControl.Action = m_beforeAction;
            }
        }

        /// <summary>
        /// MapControl对象的Tracking事件响应函数，在跟踪层中预览
        /// 镜像后的几何对象
        /// </summary>
        void MapControl_Tracking(object sender, TrackingEventArgs e)
        {
            Recordset recordset = null;
            try
            {
                // Previews from the previous Tracking event are cleared first, so only the mirror
                // of the current line is shown.
                this.RemoveTrackLayer();
                GeoLine geoLine = e.Geometry as GeoLine;
                // Only the first two points of the first part are used as the mirror axis.
                Point2D pntPrev = geoLine[0][0];
                Point2D pntNext = geoLine[0][1];
                // Skipped while both points coincide, for example when the second point still sits
                // on the first click, since a zero-length line defines no axis.
                if (pntPrev != pntNext)
                {
                    Layer layer = m_markerEditField.MarkerEditorModel.EditLayer;
                    // Previews are drawn only for an editable vector layer with at least one
                    // selected object.
                    if (layer.IsEditable && layer.Dataset is DatasetVector && layer.Selection.Count > 0)
                    {
                        recordset = layer.Selection.ToRecordset();
                        // The do-while reads a record before testing IsEOF, relying on the
                        // Selection.Count check above for a first record.
                        do
                        {
                            Geometry geometry = recordset.GetGeometry();
                            // Text geometries are left out, here and when the copies are written
                            // in Tracked.
                            if (geometry.Type != GeometryType.GeoText)
                            {
                                Geometry mirrorGeometry = geometry.Mirror(pntPrev, pntNext);
                                m_markerEditField.MapControl.Map.TrackingLayer.Add(mirrorGeometry, TAGSTRING);
                            }
                            recordset.MoveNext();
                        }
                        while (!recordset.IsEOF);
                        recordset.Dispose();
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
            finally
            {
                // Disposes the recordset also when an exception leaves the loop early.
                if (recordset != null)
                {
                    recordset.Dispose();
                }
            }
        }

        /// <summary>
        /// MapControl对象的Tracked事件响应函数，几何对象建立完毕
        /// </summary>
        void MapControl_Tracked(object sender, TrackedEventArgs e)
        {
            try
            {
                // Previews are removed, handlers detached and track mode restored before the
                // action is restored and the copies are written.
                this.RemoveTrackLayer();
                this.UnRegister();
                m_markerEditField.MapControl.Action = m_beforeAction;
                GeoLine geoLine = e.Geometry as GeoLine;
                Point2Ds pnt2Ds = geoLine[0];
                Layer layer = m_markerEditField.MarkerEditorModel.EditLayer;
                // BatchBegin and BatchEnd enclose every Add recorded below, so all mirrored copies
                // of one line are logged as a single batch.
                m_markerEditField.MapControl.EditHistory.BatchBegin();
                if (layer.IsEditable && layer.Dataset is DatasetVector && layer.Selection.Count > 0)
                {
                    Recordset recordset = layer.Selection.ToRecordset();
                    // The selection is cleared only after the recordset copy is taken; the loop
                    // reads the recordset, not the selection.
                    layer.Selection.Clear();
                    // Unlike the preview loop, this one tests IsEOF before reading each record.
                    while (!recordset.IsEOF)
                    {
                        Geometry geometry = recordset.GetGeometry();
                        if (geometry.Type != GeometryType.GeoText)
                        {
                            Geometry mirrorGeometry = geometry.Mirror(pnt2Ds[0], pnt2Ds[1]);
                            m_markerEditor.AddGeometry(mirrorGeometry);
                            // After each copy is added through the marker editor, the edit model's
                            // recordset is logged as an Add in the current batch.
                            m_markerEditField.MapControl.EditHistory.Add(EditType.Add, m_markerEditField.MarkerEditorModel.Recordset, true);
                        }
                        recordset.MoveNext();
                    }
                    recordset.Dispose();
                }
                m_markerEditField.MapControl.EditHistory.BatchEnd();
                m_markerEditField.MapControl.Map.Refresh();
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 控制地图控件从镜像状态转变为其他状态时的操作
        /// </summary>
        void MapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            try
            {
                // Any action change, including one made outside this class, ends mirroring; the
                // new action is kept rather than the saved one.
                this.UnRegister();
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 退出镜像状态
        /// </summary>
        private void UnRegister()
        {
            m_markerEditField.MapControl.TrackMode = m_beforeMode;
            // New delegate instances still detach the handlers from Run, because delegate removal
            // matches on target object and method.
            m_markerEditField.MapControl.ActionChanged -= new ActionChangedEventHandler(MapControl_ActionChanged);
            m_markerEditField.MapControl.Tracked -= new TrackedEventHandler(MapControl_Tracked);
            m_markerEditField.MapControl.Tracking -= new TrackingEventHandler(MapControl_Tracking);
            m_markerEditField.MapControl.KeyUp -= new KeyEventHandler(MapControl_KeyUp);
            m_markerEditField.MapControl.MouseClick -= new MouseEventHandler(MapControl_MouseClick);
            this.RemoveTrackLayer();
        }

        /// <summary>
        /// 去除在TrackingLayer层中加入的镜像预览Geometry
        /// </summary>
        private void RemoveTrackLayer()
        {
            try
            {
                // The index is looked up afresh after each removal until IndexOf returns -1, so
                // every geometry with the tag goes, one at a time.
                int index = m_markerEditField.MapControl.Map.TrackingLayer.IndexOf(TAGSTRING);
                while (index > -1)
                {
                    m_markerEditField.MapControl.Map.TrackingLayer.Remove(index);
                    index = m_markerEditField.MapControl.Map.TrackingLayer.IndexOf(TAGSTRING);
                }
                // The tracking layer is redrawn even when nothing was removed.
                m_markerEditField.MapControl.Map.RefreshTrackingLayer();
            }
            catch (Exception ex)
            {

                TraceMessage.Show(ex);
            }
        }
        #endregion 方法
    }
}
