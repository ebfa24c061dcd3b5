/*
 * Carries out the marker editor's menu and toolbar commands that reshape the edit layer's
 * geometries. These commands rotate and mirror the selection, union selected regions, combine
 * records into a compound and split one back out, fit every geometry to the canvas, and open the
 * line, fill, text and property dialogs. Most commands read the layer selection as a recordset and
 * group their record edits between EditHistory.BatchBegin and BatchEnd, so each command lands in
 * the edit history as one batch. They then raise GeometryModified, GeometryAdded or
 * GeometryDeleted so subscribers can resync. Splitting, clipping and mirroring are handed to
 * helper objects built with this editor, and m_markerEditField supplies the model, layer and map
 * control to every command.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI.Properties;
using System.Drawing;
using SuperMap.Realspace;

namespace SuperMap.UI
{
    partial class MarkerEditor
    {
        #region 窗体中菜单

        /// <summary>
        /// Applies one transform to every selected record and writes it back. Rotate turns each
        /// geometry by angle degrees, with the sign set by the anticlockwise menu check. Horizontal
        /// and Vertical mirror each geometry across an axis through the centre of its own bounds
        /// and ignore angle. GeometryModified is raised afterwards even when nothing was selected.
        /// </summary>
        private void RotateTransformGeometry(CenterDirection centerDirection, double angle)
        {
            // Declared outside the try so the finally block can dispose it.
            Recordset selectedRecordset = null;
            try
            {
                selectedRecordset = m_markerEditField.MarkerEditorModel.EditLayer.Selection.ToRecordset();
                if (selectedRecordset.RecordCount > 0)
                {
                    Geometry tempGeometry = null;

                    selectedRecordset.MoveFirst();
                    // All per-record history entries between here and BatchEnd form one batch, so
                    // a multi-record rotate or mirror is grouped as a single edit.
                    m_markerEditField.MapControl.EditHistory.BatchBegin();
                    while (!selectedRecordset.IsEOF)
                    {
                        Point2D rotatePoint;
                        GeoRegion geoRegion;
                        tempGeometry = selectedRecordset.GetGeometry();

                        switch (centerDirection)
                        {
                            case CenterDirection.Rotate:
                                // The default pivot is the geometry's InnerPoint. For a line whose
                                // first part has more than two points, the pivot is taken from the
                                // inner point of its ToRegion form instead. If that conversion
                                // throws, the empty catch keeps the InnerPoint pivot.
                                rotatePoint = tempGeometry.InnerPoint;
                                if (ObjectsToolkit.IsLineGeometry(tempGeometry) && (tempGeometry as GeoLine)[0].Count > 2)
                                {
                                    try
                                    {
                                        geoRegion = tempGeometry.ToRegion(72);
                                        rotatePoint = geoRegion.InnerPoint;
                                    }
                                    catch
                                    {
                                    }
                                }
                                double rotateAngle = angle;
                                // The unchecked state is the clockwise case, so the angle is
                                // negated. The 15-degree menu item therefore calls Rotate with -15
                                // unless anticlockwise is checked, in which case it passes 15.
                                if (!toolStripMenuItemAnticlockwise.Checked)
                                {
                                    rotateAngle = -angle;
                                }
                                // A set rotation base replaces the computed pivot for every
                                // geometry in the selection, so all of them turn about the same
                                // point.
                                if (_useRotationBase)
                                {
                                    rotatePoint = _rotationBase;
                                }
                                // Rotate changes tempGeometry in place, while the mirror branches
                                // below replace tempGeometry with the object that Mirror returns.
                                tempGeometry.Rotate(rotatePoint, rotateAngle);
                                break;
                            case CenterDirection.Horizontal:
                                var bounds = tempGeometry.Bounds;
                                // Both points share the x of the bounds' horizontal centre, so the
                                // axis is vertical and the shape flips left to right. For example,
                                // Left 0 and Width 10 give the axis x = 5.
                                var topCenter = new Point2D(bounds.Left + bounds.Width / 2, bounds.Top);
                                var bottomCenter = new Point2D(bounds.Left + bounds.Width / 2, bounds.Bottom);
                                tempGeometry = tempGeometry.Mirror(topCenter, bottomCenter);
                                break;
                            case CenterDirection.Vertical:
                                var rect = tempGeometry.Bounds;
                                // Both points share the y given by Bottom plus half the height, so
                                // the axis is horizontal and the shape flips top to bottom. For
                                // example, Bottom 0 and Height 4 give the axis y = 2.
                                var leftCenter = new Point2D(rect.Left, rect.Bottom + rect.Height / 2);
                                var rightCenter = new Point2D(rect.Right, rect.Bottom + rect.Height / 2);
                                tempGeometry = tempGeometry.Mirror(leftCenter, rightCenter);
                                break;
                        }
                        // The history entry for the current record is added before Edit,
                        // SetGeometry and Update write the transformed geometry.
                        m_markerEditField.MapControl.EditHistory.Add(EditType.Modified, selectedRecordset, true);
                        selectedRecordset.Edit();
                        selectedRecordset.SetGeometry(tempGeometry);
                        selectedRecordset.Update();
                        selectedRecordset.MoveNext();
                    }
                    m_markerEditField.MapControl.EditHistory.BatchEnd();
                    // The rotation base is one-shot: it is cleared after a command that had at
                    // least one record. An empty selection leaves it set for the next command.
                    if (_useRotationBase)
                    {
                        _useRotationBase = false;
                    }
                }
                // DoGeometriesModified raises one event per ID still in the selection, then
                // refreshes the map.
                DoGeometriesModified();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            finally
            {
                // Disposes the selection recordset whether the transform succeeded or threw.
                selectedRecordset.Dispose();
            }
        }

        /// <summary>
        /// 顺时针转动15度
        /// </summary>
        private void toolStripMenuItemRotate15_Click(object sender, EventArgs e)
        {
            // Each fixed-angle item passes a positive angle. The real direction is decided inside
            // RotateTransformGeometry by the anticlockwise menu check.
            RotateTransformGeometry(CenterDirection.Rotate, 15);
        }

        /// <summary>
        /// 顺时针转动30度
        /// </summary>
        private void toolStripMenuItemRotate30_Click(object sender, EventArgs e)
        {
            RotateTransformGeometry(CenterDirection.Rotate, 30);
        }

        /// <summary>
        /// 顺时针转动45度
        /// </summary>
        private void toolStripMenuItemRotate45_Click(object sender, EventArgs e)
        {
            RotateTransformGeometry(CenterDirection.Rotate, 45);
        }

        /// <summary>
        /// 顺时针转动60度
        /// </summary>
        private void toolStripMenuItemRotate60_Click(object sender, EventArgs e)
        {
            RotateTransformGeometry(CenterDirection.Rotate, 60);
        }

        /// <summary>
        /// 顺时针转动90度
        /// </summary>
        private void toolStripMenuItemRotate90_Click(object sender, EventArgs e)
        {
            RotateTransformGeometry(CenterDirection.Rotate, 90);
        }

        /// <summary>
        /// 顺时针转动180度
        /// </summary>
        private void toolStripMenuItemRotate180_Click(object sender, EventArgs e)
        {
            RotateTransformGeometry(CenterDirection.Rotate, 180);
        }

        /// <summary>
        /// 水平方向翻转
        /// </summary>
        private void toolStripMenuItemTransformHorizontal_Click(object sender, EventArgs e)
        {
            // The zero angle is unused because the Horizontal and Vertical cases only mirror.
            RotateTransformGeometry(CenterDirection.Horizontal, 0);
        }

        /// <summary>
        /// 垂直方向翻转
        /// </summary>
        private void toolStripMenuItemTransformVertical_Click(object sender, EventArgs e)
        {
            RotateTransformGeometry(CenterDirection.Vertical, 0);
        }

        /// <summary>
        /// 对称
        /// </summary>
        private void toolStripMenuItemMirror_Click(object sender, EventArgs e)
        {
            // The mirror command starts only when something is selected. The action mode is set up
            // for drawing the auxiliary line before the mirror helper runs.
            if (m_markerEditField.MarkerEditorModel.EditLayer.Selection.Count > 0)
            {
                // 对称：该方法一定要在GeometryMirror.Run方法之前
                m_actionMode = new ActionMode(m_markerEditField.MapControl.Action, false, false, SuperMap.UI.ActionType.Line, StringResources.String_MirrorAuxiliaryLine);
                //【动作模式】线--画辅助对称线
                ExcuteEditAction();

                //【对称】
                GeometryMirror mirror = new GeometryMirror(this);
                mirror.Run();
            }
        }

        /// <summary>
        /// 拆分图元
        /// </summary>
        private void toolStripMenuItemSpiltLine_Click(object sender, EventArgs e)
        {
            // Splits the current selection directly, unlike toolStripButtonSplit_Click, which
            // first lets the user draw a cutting line.
            GeometryForfex geometryForfex = new GeometryForfex(this);
            geometryForfex.SplitSelectGeometry();
        }

        /// <summary>
        /// 裁切图元
        /// </summary>
        private void toolStripMenuItemClipRegion_Click(object sender, EventArgs e)
        {
            // Clips the current selection directly, unlike toolStripButtonClip_Click, which first
            // lets the user draw a polygon.
            GeometryCliper geometryCliper = new GeometryCliper(this);
            geometryCliper.ClipSelectGeometry();
        }

        /// <summary>
        /// 合并选中的面
        /// </summary>
        private void toolStripMenuItemCombineRegions_Click(object sender, EventArgs e)
        {
            // Unions the selected regions. Non-region geometries are first dropped from the
            // selection.
            this.UnionSelectGeometries();
        }

        #region 旋转

        /// <summary>
        /// 切换旋转方向事件--逆时针或者顺时针
        /// </summary>
        private void toolStripMenuItemAnticlockwise_Click(object sender, EventArgs e)
        {
            // Only toggles the check. RotateTransformGeometry reads it each time it runs, so the
            // choice applies to every later rotation.
            this.toolStripMenuItemAnticlockwise.Checked = !this.toolStripMenuItemAnticlockwise.Checked;
        }

        /// <summary>
        /// Rotates by a typed angle when Enter is pressed.
        /// </summary>
        private void toolStripTextBoxCustomRotateAngle_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Empty text skips the rotation but still closes the menu.
                if (!string.IsNullOrEmpty(this.toolStripTextBoxCustomRotateAngle.Text))
                {
                    double angle = 0;
                    try
                    {
                        angle = double.Parse(this.toolStripTextBoxCustomRotateAngle.Text);
                        // Angles outside -360 to 360 are ignored without a message, and the menu
                        // still closes. For example, 450 does nothing and the menu closes.
                        if (Math.Abs(angle) <= 360)
                        {
                            RotateTransformGeometry(CenterDirection.Rotate, angle);
                        }
                    }
                    catch
                    {
                        // Text that double.Parse rejects, such as letters, returns here before
                        // Close, so the menu stays open for the user to correct the entry.
                        return;
                    }

                }
                m_contextMenuStrip.Close();
            }
        }

        /// <summary>
        /// Together with the MouseLeave handler, treats the custom-angle prompt as placeholder
        /// text. Clicking removes the prompt so a number can be typed.
        /// </summary>
        private void toolStripTextBoxCustomRotateAngle_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.toolStripTextBoxCustomRotateAngle.Text.Contains(StringResources.String_MarkerEditor_CustomAngle))
            {
                this.toolStripTextBoxCustomRotateAngle.Text = string.Empty;
            }
        }

        /// <summary>
        /// Puts the prompt back when the box is left empty.
        /// </summary>
        private void toolStripTextBoxCustomRotateAngle_MouseLeave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.toolStripTextBoxCustomRotateAngle.Text))
            {
                this.toolStripTextBoxCustomRotateAngle.Text = StringResources.String_MarkerEditor_CustomAngle;
            }
        }
        #endregion

        #endregion

        #region 菜单strip

        /// <summary>
        /// 选中图元，进行拆分--线、面代相交线拆分为按直线拆分，折线、复合线按折点拆分
        /// </summary>
        private void toolStripButtonSplit_Click(object sender, EventArgs e)
        {
            this._needMenuStripShow = false;
            // Unlike the menu's split command, this starts an interactive line drawing that
            // decides where the selection is cut.
            GeometryForfex sigleSelectedGeometrySplitRecordset = new GeometryForfex(this);
            sigleSelectedGeometrySplitRecordset.DrawLine();
        }

        /// <summary>
        /// 选中图元，进行合并--如果合并前是面，合并后也为面
        /// </summary>
        private void UnionSelectGeometries()
        {
            // Works on the live selection, so the non-region IDs removed below are also dropped
            // from what the user sees as selected.
            var selction = m_markerEditField.MarkerEditorModel.EditLayer.Selection;
            //去除不是面的图元
            for (int i = selction.Count - 1; i >= 0; i--)
            {
                // The loop walks indices downward so that RemoveRange never shifts an index that
                // is still to be visited.
                var geo = m_markerEditField.MarkerEditorModel.GetGeometryFromID(selction[i]);
                if (!ObjectsToolkit.IsRegionGeometry(geo))
                {
                    selction.RemoveRange(i, 1);
                }
            }
            var selectedRecordset = selction.ToRecordset();
            GeoStyle geoStyle = null;
            m_markerEditField.MapControl.EditHistory.BatchBegin();
            // With fewer than two regions nothing is merged, but the empty batch is still opened
            // and closed and the modified event still fires.
            if (selectedRecordset.RecordCount > 1)
            {
                List<Geometry> appendSources = new List<Geometry>();
                List<Geometry> destGeos = new List<Geometry>();
                selectedRecordset.MoveFirst();
                while (!selectedRecordset.IsEOF)
                {
                    Geometry tempGeo = selectedRecordset.GetGeometry();

                    if (ObjectsToolkit.IsRegionGeometry(tempGeo))
                    {
                        // geoStyle is overwritten on each region, so the last region read supplies
                        // the style for every merged result.
                        geoStyle = tempGeo.Style;
                        appendSources.Add(ObjectsToolkit.ConvertToRegion(tempGeo));
                        // Each source region is removed, and its region form is kept in
                        // appendSources so it can be re-added as part of a union.
                        DeleteGeometry(tempGeo);
                    }
                    selectedRecordset.MoveNext();
                }
                //是否需要执行延迟合并逻辑--判断这次合并的图元是否能合并在一起：目前只能合并相交和相切的图元
                destGeos = UnionGeometries(appendSources);

                // Each union result is added as a new record, and its AddNew history entry joins
                // the batch opened above.
                foreach (var geo in destGeos)
                {
                    geo.Style = geoStyle;
                    AddGeometry(geo);
                    m_markerEditField.MarkerEditorModel.Recordset.Update();
                    m_markerEditField.MapControl.EditHistory.Add(EditType.AddNew, m_markerEditField.MarkerEditorModel.Recordset, true);
                }
            }
            m_markerEditField.MapControl.EditHistory.BatchEnd();
            selectedRecordset.Dispose();
            this.DoGeometriesModified();
        }

        /// <summary>
        /// 多删除结束时调用该方法。
        /// </summary>
        private void OnMultiDeleted()
        {
            // Raises MultiDeleted with deletingIndexes only while a multi-delete is in progress.
            // The flag is cleared either way, so a second call raises nothing.
            if (m_multiDeleting)
            {
                if (MultiDeleted != null)
                {
                    MultiDeleted.Invoke(this, new MultiDeletedEventArgs(deletingIndexes));
                }
            }

            m_multiDeleting = false;
        }

        /// <summary>
        /// 延迟合并--将相交或相切的图元合并在一起
        /// </summary>
        /// <param name="appendGeometries"></param>
        /// <returns></returns>
        private List<Geometry> UnionGeometries(List<Geometry> appendGeometries)
        {
            // Greedily groups geometries that overlap or touch and returns one union per group.
            // The input list is consumed and left empty. An empty input returns an empty list, and
            // a single geometry is returned as it is.
            List<Geometry> destGeometrys = new List<Geometry>();

            //从传入的所有图元集合中寻找图元的相交和相切关系来进行合并
            Geometry src = null;
            // Trace for A, B and C, where only A and C touch. src becomes A and the list is [B,
            // C]. B fails and C matches, so src becomes A∪C and the list is [B]. On the next pass
            // B fails, so A∪C is emitted. B then becomes src with an empty list and is emitted,
            // giving [A∪C, B].
            while (appendGeometries.Count > 0)
            {
                //取第一个图元为源图元
                if (src == null)
                {
                    src = appendGeometries[0];
                    appendGeometries.RemoveAt(0);
                }

                Geometry appendGeo = null;
                bool hasRelation = false;//记录是否有图元跟源图元相交或相切
                for (int i = 0; i < appendGeometries.Count; i++)
                {
                    appendGeo = appendGeometries[i];
                    // Only the first partner found is merged per pass. The next pass rescans from
                    // index 0 with the grown src, so geometries rejected earlier can still join
                    // through a chain of contacts.
                    if (Geometrist.HasOverlap(src, appendGeo) || Geometrist.HasTouch(src, appendGeo))
                    {
                        appendGeometries.RemoveAt(i);
                        src = Geometrist.Union(src, appendGeo);
                        hasRelation = true;
                        break;
                    }
                }
                //如果没有其他图元跟源图元有关系了,或者所有的图元集合数量没有了
                if (!hasRelation || appendGeometries.Count < 1)
                {
                    // src is emitted when a full scan found no partner, or when the last remaining
                    // geometry has just been merged into it.
                    destGeometrys.Add(src);
                    src = null;
                }
            }

            return destGeometrys;
        }

        /// <summary>
        /// 触发点线面值发生改变后的事件
        /// </summary>
        private void DoGeometriesModified()
        {
            // Does nothing, including the map refresh, when no one subscribes. A single event-args
            // object is reused, with its ID reset before each raise.
            if (GeometryModified != null)
            {
                Layer editLayer = m_markerEditField.MarkerEditorModel.EditLayer;
                Selection selectedGeometryIDs = editLayer.Selection;

                var e = new GeometryEventArgs(-1, false, editLayer);
                for (int i = 0; i < selectedGeometryIDs.Count; i++)
                {
                    int id = selectedGeometryIDs[i];
                    // m_processingIndex is set to the model index of the ID being reported before
                    // each handler call.
                    m_processingIndex = m_markerEditField.MarkerEditorModel.GetIndexFromID(id);
                    e.SetID(id);
                    GeometryModified(this, e);
                }
                m_markerEditField.MapControl.Map.Refresh();
            }
        }

        /// <summary>
        /// 触发所有点线面值发生改变后的事件
        /// </summary>
        private void DoAllGeometriesModified()
        {
            // Reports every geometry in the model, by index from 0 to DataCount minus 1, rather
            // than only the selection.
            if (GeometryModified != null)
            {
                Layer editLayer = m_markerEditField.MarkerEditorModel.EditLayer;

                var e = new GeometryEventArgs(-1, false, editLayer);
                int count = m_markerEditField.MarkerEditorModel.DataCount;
                for (int i = 0; i < count; i++)
                {
                    int id = m_markerEditField.MarkerEditorModel.GetIDFromIndex(i);
                    m_processingIndex = i;
                    e.SetID(id);
                    GeometryModified(this, e);

                }
                m_markerEditField.MapControl.Map.Refresh();
            }
        }

        /// <summary>
        /// Raises the selection-changed event with a fixed argument of 0 and no selection details.
        /// </summary>
        internal void DoGeometrySelectChanged()
        {
            if (GeometrySelectChanged != null)
            {
                GeometrySelectChanged(this, new GeometrySelectChangedEventArgs(0));
            }
        }

        /// <summary>
        /// 铺满画布
        /// </summary>
        private void toolStripButtonFill_Click(object sender, EventArgs e)
        {
            // Scales all records together so the larger side of their combined bounds fills the
            // available size, centred on the available bounds.
            int available = UIBase.SymbolMarker.MAP_VIEWBOUNDS - 2;
            DatasetVector markerDataset = m_markerEditField.MarkerEditorModel.EditLayer.Dataset as DatasetVector;
            Recordset recordset = markerDataset.GetRecordset(false, CursorType.Dynamic);
            Geometry geometry = null;

            // At least one side of the bounds must be positive, which guarantees max is greater
            // than 0 before the division below.
            if (recordset.RecordCount > 0 && (recordset.Bounds.Height > 0 || recordset.Bounds.Width > 0))
            {
                m_markerEditField.MapControl.EditHistory.BatchBegin();
                Rectangle2D fatherBounds = recordset.Bounds;
                // The larger side drives the scale, so the other side never exceeds the available
                // size. Zero-size bounds, for example a single point, are not scaled.
                double max = fatherBounds.Height >= fatherBounds.Width ? fatherBounds.Height : fatherBounds.Width;
                // For example, with available 98 and bounds 40 wide by 20 high, max is 40 and
                // ratio is 2.45. The scaled size is then 98 wide by 49 high.
                double ratio = available / Convert.ToDouble(max);
                Size2D scaledSize = new Size2D();
                scaledSize.Height = fatherBounds.Height * ratio;
                scaledSize.Width = fatherBounds.Width * ratio;

                Rectangle2D newBounds = new Rectangle2D(UIBase.SymbolMarker.MAPAVAILABLEBOUNDS.Center, scaledSize);
                // A single record is resized straight to the new bounds.
                if (recordset.RecordCount == 1)
                {
                    recordset.MoveFirst();
                    geometry = recordset.GetGeometry();
                    geometry.Resize(newBounds);
                    m_markerEditField.MapControl.EditHistory.Add(EditType.Modified, recordset, true);
                    recordset.Edit();
                    recordset.SetGeometry(geometry);
                    recordset.Update();
                }
                else
                {
                    // 图元数量大于1时，先构造一个新的GeoCompound，再调整大小之后再打散，最后构成新的recordset。
                    int id = -1;
                    // Gathering all records into one compound and resizing the compound once keeps
                    // their relative positions and sizes.
                    GeoCompound compound = new GeoCompound();
                    Dictionary<int, int> indexIDDict = new Dictionary<int, int>();
                    recordset.MoveFirst();
                    while (!recordset.IsEOF)
                    {
                        geometry = recordset.GetGeometry();
                        id = geometry.ID;
                        var partIndex = compound.AddPart(geometry);

                        // Maps each part index returned by AddPart to its record ID. The lookup
                        // below expects keys 0 to PartCount minus 1.
                        indexIDDict.Add(partIndex, id);
                        recordset.MoveNext();
                    }

                    compound.Resize(newBounds);
                    for (int i = 0; i < compound.PartCount; i++)
                    {
                        int index = indexIDDict[i];
                        // SeekID repositions the recordset for each part. Each record keeps its
                        // own geometry and is only resized to the bounds of its matching part.
                        if (recordset.SeekID(index))
                        {
                            geometry = recordset.GetGeometry();
                            geometry.Resize(compound[i].Bounds);
                            m_markerEditField.MapControl.EditHistory.Add(EditType.Modified, recordset, true);
                            recordset.Edit();
                            recordset.SetGeometry(geometry);
                            recordset.Update();
                            recordset.MoveNext();
                        }
                    }

                    compound.Dispose();
                }
                m_markerEditField.MapControl.EditHistory.BatchEnd();
                recordset.Dispose();
                // Every record may have moved, so modified events are raised for all geometries
                // and not just the selection.
                this.DoAllGeometriesModified();
                m_markerEditField.MapControl.Map.Refresh();
            }
        }

        /// <summary>
        /// 裁切效果
        /// </summary>
        private void toolStripButtonClip_Click(object sender, EventArgs e)
        {
            this._needMenuStripShow = false;
            GeometryCliper geometryCliper = new GeometryCliper(this);
            geometryCliper.DrawPolygon();
        }

        /// <summary>
        /// 属性设计菜单
        /// </summary>
        private void toolStripMenuItemProperty_Click(object sender, EventArgs e)
        {
            this.ShowPropertySettingForm();
        }

        /// <summary>
        /// 显示属性设置窗体
        /// </summary>
        private void ShowPropertySettingForm()
        {
            try
            {
                if (m_symbolMarkerStrokes.Count > 0)
                {
                    MarkerPropertySettingForm markerPropertySettingForm = new MarkerPropertySettingForm();

                    // Returns without showing the dialog when any stroke is of TrueType kind.
                    if (MarkerPropertySettingForm.CheckStrokesHasTrueType(m_symbolMarkerStrokes))
                        return;

                    markerPropertySettingForm.SymbolMarkerStrokes = m_symbolMarkerStrokes.ToArray();
                    markerPropertySettingForm.PropertyChanged += propertySettingForm_PropertyChanged;
                    markerPropertySettingForm.Load += markerPropertySettingForm_Load;

                    // The selection is saved and cleared while the modal dialog is open, then
                    // restored from the saved IDs once it closes.
                    int[] selectedGeometryIDs = this.GetSelectGeometryIDs();
                    this.m_markerEditField.MarkerEditorModel.EditLayer.Selection.Clear();
                    markerPropertySettingForm.ShowDialog();
                    this.m_markerEditField.MarkerEditorModel.EditLayer.Selection.AddRange(selectedGeometryIDs);
                    this.m_markerEditField.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 属性窗体显示时，设置显示的位置。
        /// </summary>
        private void markerPropertySettingForm_Load(object sender, EventArgs e)
        {
            // Puts the dialog's left edge at the editor's left screen position minus the dialog
            // width, clamped to 0, and keeps the dialog's own Y. For example, an editor at x 300
            // and a dialog 400 wide give -100, which is clamped to 0.
            Form markerPropertySettingForm = sender as Form;
            if (markerPropertySettingForm != null)
            {
                Point location = this.Location;
                location = PointToScreen(location);
                location.X = location.X-markerPropertySettingForm.Width;
                location.Y = markerPropertySettingForm.Location.Y;
                if (location.X<0)
                {
                    location.X = 0;
                }
                markerPropertySettingForm.Location = location;
                markerPropertySettingForm.StartPosition = FormStartPosition.Manual;
            }
        }

        /// <summary>
        /// 属性改变时，要更新已经属性图元
        /// </summary>
        private void propertySettingForm_PropertyChanged(object sender, EventArgs e)
        {
            // Forwards each change reported by the property dialog through OnPropertyChanged.
            OnPropertyChanged();
        }

        /// <summary>
        /// When the map control reports CanCopy and there are point or equal-symbol strokes, the
        /// dialog edits those strokes. Otherwise it edits the stored m_strokeStyle. In both cases
        /// an OK result saves the dialog's StrokeStyle into m_strokeStyle.
        /// </summary>
        private void m_toolStripButtonLineStyle_Click(object sender, EventArgs e)
        {
            try
            {
                var mapcontrol = m_markerEditField.MapControl;
                bool hasCopy = mapcontrol.CanCopy;

                MarkerPropertySettingForm markerPropertySettingForm = new MarkerPropertySettingForm();
                markerPropertySettingForm.Text = StringResources.String_MarkerEditor_LineStyle;
                bool hasSelectedStrokes = false;

                if (hasCopy && m_symbolMarkerStrokes.Count > 0)
                {
                    List<SymbolMarkerStroke> strokes = new List<SymbolMarkerStroke>();
                    foreach (SymbolMarkerStroke stroke in m_symbolMarkerStrokes)
                    {
                        if (stroke.Type == StrokeType.TrueTypePointStroke || stroke.Type == StrokeType.VectorPointStroke || stroke.Type == StrokeType.EqualSymbolStroke)
                        {
                            strokes.Add(stroke);
                        }
                    }
                    if (strokes.Count > 0)
                    {
                        hasSelectedStrokes = true;
                        markerPropertySettingForm.FormStyle = SymbolMarkerPropertyFormStyle.Line;
                        markerPropertySettingForm.SymbolMarkerStrokes = strokes.ToArray();
                        markerPropertySettingForm.PropertyChanged += propertySettingForm_PropertyChanged;
                        if (markerPropertySettingForm.ShowDialog() == DialogResult.OK)
                        {
                            m_strokeStyle = markerPropertySettingForm.StrokeStyle;
                        }
                    }
                }
                // Also reached when strokes exist but none are of a point or equal-symbol type.
                if (!hasSelectedStrokes)
                {
                    markerPropertySettingForm.FormStyle = SymbolMarkerPropertyFormStyle.Line;
                    markerPropertySettingForm.StrokeStyle = m_strokeStyle;
                    if (markerPropertySettingForm.ShowDialog() == DialogResult.OK)
                    {
                        m_strokeStyle = markerPropertySettingForm.StrokeStyle;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Same flow as the line-style handler, but for fill and gradient strokes. The result is
        /// also written to m_strokeStyle, the same field the line-style dialog sets.
        /// </summary>
        private void m_toolStripButtonFillStyle_Click(object sender, EventArgs e)
        {
            try
            {
                var mapcontrol = m_markerEditField.MapControl;
                bool hasCopy = mapcontrol.CanCopy;

                MarkerPropertySettingForm markerPropertySettingForm = new MarkerPropertySettingForm();
                markerPropertySettingForm.Text = StringResources.String_MarkerEditor_FillStyle;
                bool hasSelectedStrokes = false;

                if (hasCopy && m_symbolMarkerStrokes.Count > 0)
                {
                    List<SymbolMarkerStroke> strokes = new List<SymbolMarkerStroke>();

                    foreach (SymbolMarkerStroke stroke in m_symbolMarkerStrokes)
                    {
                        if (stroke.Type == StrokeType.TrueTypeFillStroke || stroke.Type == StrokeType.BrushColorStroke ||
                            stroke.Type == StrokeType.BrushStroke ||
                            stroke.Type == StrokeType.LinearGradientFillStroke ||
                            stroke.Type == StrokeType.RadialGradientFillStroke ||
                            stroke.Type == StrokeType.RectangleGradientFillStroke)
                        {
                            strokes.Add(stroke);
                        }
                    }

                    if (strokes.Count > 0)
                    {
                        hasSelectedStrokes = true;
                        markerPropertySettingForm.FormStyle = SymbolMarkerPropertyFormStyle.Fill;
                        markerPropertySettingForm.SymbolMarkerStrokes = strokes.ToArray();
                        markerPropertySettingForm.PropertyChanged += propertySettingForm_PropertyChanged;
                        if (markerPropertySettingForm.ShowDialog() == DialogResult.OK)
                        {
                            m_strokeStyle = markerPropertySettingForm.StrokeStyle;
                        }
                    }
                }
                if (!hasSelectedStrokes)
                {
                    markerPropertySettingForm.FormStyle = SymbolMarkerPropertyFormStyle.Fill;
                    markerPropertySettingForm.StrokeStyle = m_strokeStyle;
                    if (markerPropertySettingForm.ShowDialog() == DialogResult.OK)
                    {
                        m_strokeStyle = markerPropertySettingForm.StrokeStyle;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Same flow for vector text strokes, with the result stored in m_textStyle. The default
        /// path also sets IsEdite to false, which the stroke path does not.
        /// </summary>
        private void m_toolStripButtonTextStyle_Click(object sender, EventArgs e)
        {
            try
            {
                var mapcontrol = m_markerEditField.MapControl;
                bool hasCopy = mapcontrol.CanCopy;

                MarkerPropertySettingForm markerPropertySettingForm = new MarkerPropertySettingForm();
                markerPropertySettingForm.Text = StringResources.String_MarkerEditor_TextStyle;
                bool hasSelectedStrokes = false;

                if (hasCopy && m_symbolMarkerStrokes.Count > 0)
                {
                    List<SymbolMarkerStroke> strokes = new List<SymbolMarkerStroke>();

                    foreach (SymbolMarkerStroke stroke in m_symbolMarkerStrokes)
                    {
                        if (stroke.Type == StrokeType.VectorTextStroke)
                        {
                            strokes.Add(stroke);
                        }
                    }

                    if (strokes.Count > 0)
                    {
                        hasSelectedStrokes = true;
                        markerPropertySettingForm.FormStyle = SymbolMarkerPropertyFormStyle.Text;
                        markerPropertySettingForm.SymbolMarkerStrokes = strokes.ToArray();
                        markerPropertySettingForm.PropertyChanged += propertySettingForm_PropertyChanged;
                        if (markerPropertySettingForm.ShowDialog() == DialogResult.OK)
                        {
                            m_textStyle = markerPropertySettingForm.TextStyle;
                        }
                    }
                }
                if (!hasSelectedStrokes)
                {
                    markerPropertySettingForm.FormStyle = SymbolMarkerPropertyFormStyle.Text;
                    markerPropertySettingForm.TextStyle = m_textStyle;
                    markerPropertySettingForm.IsEdite = false;
                    if (markerPropertySettingForm.ShowDialog() == DialogResult.OK)
                    {
                        m_textStyle = markerPropertySettingForm.TextStyle;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void toolStripMenuItemCombine_Click(object sender, EventArgs e)
        {
            this.CombineSelectedGeometry();
        }

        private void toolStripMenuItemSeparate_Click(object sender, EventArgs e)
        {
            this.SeparateSelectedGeometry();
        }

        /// <summary>
        /// 触发上次创建图元的动作
        /// </summary>
        private void m_toolStripMenuItemDraw_Click(object sender, EventArgs e)
        {
            // Replays the last creation tool. Point and text have their own handlers, every other
            // tool goes through PictureItem_Click, and nothing happens when no tool was used yet.
            if (m_formerCreateToolStripButton == toolStripButtonCreatePoint)
            {
                m_picButtonPoint_Click(m_formerCreateToolStripButton, new EventArgs());
            }
            else if (m_formerCreateToolStripButton == toolStripButtonCreateText)
            {
                m_pictureItemText_Click(m_formerCreateToolStripButton, new EventArgs());
            }
            else if (m_formerCreateToolStripButton != null)
            {
                PictureItem_Click(m_formerCreateToolStripButton, new EventArgs());
            }
        }

        #endregion

        #region 方法集成
        /// <summary>
        /// 将多个图元合并为符合图元（copy geoCpmpound），删除被组合的图元，并使符合图元可以拆分
        /// </summary>
        private void CombineSelectedGeometry()
        {
            // Replaces all selected records with one compound. The recordset is walked from last
            // to first and each part is inserted at 0, so parts keep recordset order. For example,
            // records R1, R2 and R3 are processed as R3, R2, R1 and end as parts R1, R2, R3.
            Layer editLayer = m_markerEditField.MarkerEditorModel.EditLayer;
            Recordset selectionRecordset = editLayer.Selection.ToRecordset();
            if (selectionRecordset.RecordCount > 0)
            {
                selectionRecordset.MoveLast();

                m_markerEditField.MapControl.EditHistory.BatchBegin();
                GeoCompound geoCompound = new GeoCompound();
                GeoCompound tempGeoCompound = null;
                Geometry tempGeometry = null;
                Geometry newPart = null;

                int geometryID = -1;
                var e = new GeometryEventArgs(geometryID, false, editLayer);
                while (!selectionRecordset.IsBOF)
                {
                    tempGeometry = selectionRecordset.GetGeometry();
                    geometryID = tempGeometry.ID;
                    // m_processingIndex is set to the record's model index before the record is
                    // deleted and GeometryDeleted is raised for it.
                    m_processingIndex = m_markerEditField.MarkerEditorModel.GetIndexFromID(geometryID);
                    tempGeoCompound = tempGeometry as GeoCompound;
                    // Parts of nested compounds are lifted out one level instead of being nested
                    // again. Their relative order is preserved as they are inserted at 0 in
                    // descending i.
                    if (tempGeoCompound != null)
                    {
                        // Clones are inserted, so the compound keeps its own copies of the parts
                        // while the source records are deleted.
                        for (int i = tempGeoCompound.PartCount - 1; i >= 0; i--)
                        {
                            geoCompound.InsertPart(0, tempGeoCompound[i].Clone());
                        }
                    }
                    else
                    {
                        newPart = tempGeometry.Clone();
                        geoCompound.InsertPart(0, newPart);
                    }

                    m_markerEditField.MapControl.EditHistory.Add(EditType.Deleted, selectionRecordset, true);
                    selectionRecordset.Delete();
                    selectionRecordset.Update();

                    e.SetID(geometryID);
                    if (GeometryDeleted != null)
                    {
                        GeometryDeleted(this, e);
                    }

                    selectionRecordset.MovePrev();
                }

                // The new compound is added through the model, and the returned ID is what
                // GeometryAdded reports.
                geometryID = m_markerEditField.MarkerEditorModel.AddGeometry(geoCompound);
                m_markerEditField.MapControl.EditHistory.Add(EditType.AddNew, m_markerEditField.MarkerEditorModel.Recordset, true);

                e.SetID(geometryID);
                if (GeometryAdded != null)
                {
                    GeometryAdded(this, e);
                }

                m_markerEditField.MapControl.EditHistory.BatchEnd();
            }
            selectionRecordset.Dispose();
        }
        /// <summary>
        /// 拆分图元
        /// </summary>
        private void SeparateSelectedGeometry()
        {
            // Acts only when exactly one record is selected. If that record is not a compound, an
            // empty batch is opened and closed.
            Layer editLayer = m_markerEditField.MarkerEditorModel.EditLayer;
            Recordset selectionRecordset = editLayer.Selection.ToRecordset();
            if (selectionRecordset.RecordCount == 1)
            {
                m_markerEditField.MapControl.EditHistory.BatchBegin();
                GeoCompound geoCompound = selectionRecordset.GetGeometry() as GeoCompound;
                int oriGeometryID = -1;
                GeometryEventArgs e = new GeometryEventArgs(oriGeometryID, false, editLayer);

                if (geoCompound != null)
                {
                    Geometry newPart = null;
                    // Each part is cloned and added as its own record with an AddNew history
                    // entry. The original compound is removed only after all its parts have been
                    // added.
                    for (int i = 0; i < geoCompound.PartCount; i++)
                    {
                        newPart = geoCompound[i].Clone();
                        oriGeometryID = m_markerEditField.MarkerEditorModel.AddGeometry(newPart);

                        m_markerEditField.MapControl.EditHistory.Add(EditType.AddNew, m_markerEditField.MarkerEditorModel.Recordset, true);

                        e.SetID(oriGeometryID);
                        if (GeometryAdded != null)
                        {
                            GeometryAdded(this, e);
                        }
                    }
                    oriGeometryID = geoCompound.ID;
                    m_markerEditField.MarkerEditorModel.Remove(oriGeometryID);

                    e.SetID(oriGeometryID);
                    if (GeometryDeleted != null)
                    {
                        GeometryDeleted(this, e);
                    }
                }
                m_markerEditField.MapControl.EditHistory.BatchEnd();
            }
            selectionRecordset.Dispose();
        }

        #endregion

        #region 工具菜单事件
        /// <summary>
        /// 切换图元单位点击事件
        /// </summary>
        private void toolStripButtonRulerUnit_Click(object sender, EventArgs e)
        {
            // Flips the ruler unit, swaps the button's label and image to match the new flag, and
            // forwards the click's args to RulerUnitChanged.
            UseMarkerSizeRuler = !UseMarkerSizeRuler;
            toolStripButtonRulerUnit.Text = UseMarkerSizeRuler ? StringResources.String_MarkerEditor_PercentRuler : StringResources.String_MarkerEditor_MarkerSizeRuler;
            toolStripButtonRulerUnit.Image = UseMarkerSizeRuler ? ControlsResources.Image_RulerPercent : ControlsResources.Image_RulerReal;
            if (RulerUnitChanged != null)
            {
                RulerUnitChanged(this, e);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The edit field is disposed even when disposing is false, and it is then nulled so a
            // repeated Dispose call skips it.
            if (m_markerEditField != null)
            {
                m_markerEditField.Dispose();
                m_markerEditField = null;
            }
            base.Dispose(disposing);
        }
    }
}
