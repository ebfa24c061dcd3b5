/*
 * Draws and edits geometries inside the marker editor and keeps its toolbar and public events in
 * step with the map control. A creation button stores its ActionMode in m_actionMode and sets the
 * map's edit action. When the map reports a new geometry, the handler can swap it for a plain line
 * or region, select it, apply the current stroke style and raise GeometryAdded. The handlers also
 * track which geometry is being processed or deleted, through m_processingIndex and
 * m_deletingIndex. Tag is used as a short-lived channel that hands extra data to GeometryAdded and
 * GeometryConverted listeners while those events are raised.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using System.Collections.Generic;
using SuperMap.UI.Properties;
using System.Drawing;
using System.Drawing.Imaging;
namespace SuperMap.UI
{
    /// <summary>
    /// 标号编辑器
    /// </summary>
    internal partial class MarkerEditor : UserControl
    {
        /// <summary>
        /// Runs once the edit field and its model exist, because it reads the edit layer's snapping
        /// flag. It fills in tooltips and menu images. It also stores on each creation button the
        /// ActionMode that its click handler copies into m_actionMode.
        /// </summary>
        private void Initialize()
        {
            //设置控件的ToolTip
            this.toolStripButtonTrigon.ToolTipText = string.Format(StringResources.String_MarkerEditor_RegoinTooltip, StringResources.String_MarkerEditor_Trigon);
            this.toolStripButtonSquare.ToolTipText = string.Format(StringResources.String_MarkerEditor_RegoinTooltip, StringResources.String_MarkerEditor_Square);
            this.toolStripButtonPentagram.ToolTipText = string.Format(StringResources.String_MarkerEditor_RegoinTooltip, StringResources.String_MarkerEditor_Pentagram);
            this.toolStripButtonHexagram.ToolTipText = string.Format(StringResources.String_MarkerEditor_RegoinTooltip, StringResources.String_MarkerEditor_Hexagram);
            
            // The snap button starts out showing the edit layer's current IsSnapable value rather
            // than a fixed default.
            this.toolStripButtonSnapable.CheckState = this.m_markerEditField.MarkerEditorModel.EditLayer.IsSnapable ? CheckState.Checked : CheckState.Unchecked;

            toolStripMenuItemCut.Image = ControlsResources.Image_Clipboard_Cut;
            toolStripMenuItemCopy.Image = ControlsResources.Image_Clipboard_Copy;
            toolStripMenuItemPaste.Image = ControlsResources.Image_Clipboard_Paste;
            toolStripMenuItemDelete.Image = ControlsResources.Image_Clipboard_Delete;
            toolStripMenuItemAlignLeft.Image = ControlsResources.Image_DisplayLayout_AlignLeft;
            toolStripMenuItemAlignBottom.Image = ControlsResources.Image_DisplayLayout_AlignBottom;
            toolStripMenuItemAlignHMiddle.Image = ControlsResources.Image_DisplayLayout_HorizontalMiddles;
            toolStripMenuItemAlignRight.Image = ControlsResources.Image_DisplayLayout_AlignRight;
            toolStripMenuItemAlignUp.Image = ControlsResources.Image_DisplayLayout_AlignTop;
            toolStripMenuItemAlignVMiddle.Image = ControlsResources.Image_DisplayLayout_VerticalMiddles;
            toolStripMenuItemBothCenter.Image = ControlsResources.Image_DisplayLayout_Center;
            toolStripMenuItemHCenter.Image = ControlsResources.Image_DisplayLayout_CenterHorizontal;
            toolStripMenuItemVCenter.Image = ControlsResources.Image_DisplayLayout_CenterVertical;
            toolStripMenuItemSameHeight.Image = ControlsResources.Image_DisplayLayout_SameHeight;
            toolStripMenuItemSameWidth.Image = ControlsResources.Image_DisplayLayout_SameWidth;
            toolStripMenuItemSameBoth.Image = ControlsResources.Image_DisplayLayout_SameSize;
            toolStripMenuItemHSpace.Image = ControlsResources.Image_DisplayLayout_HorizontalSpacingEqual;
            toolStripMenuItemVSpace.Image = ControlsResources.Image_DisplayLayout_VerticalSpacingEqual;
            toolStripMenuItemSpaceSame.Image = ControlsResources.Image_DisplayLayout_SpacingEqual;

            toolStripButtonCreatePoint.Tag = new ActionMode(Action.CreatePoint, false, false, ActionType.Point);
            toolStripButtonCreatePolyline.Tag = new ActionMode(Action.CreatePolyline, true, true, ActionType.Line);
            toolStripButtonCreateArc3P.Tag = new ActionMode(Action.CreateArcbyTowPexpand, false, false, ActionType.Line);
            toolStripButtonCreateCircle.Tag = new ActionMode(Action.CreateCircle, true, false, ActionType.Region);
            toolStripButtonCreateEllipse.Tag = new ActionMode(Action.CreateEllipse, false, false, ActionType.Region);
            toolStripButtonCreateParallelogram.Tag = new ActionMode(Action.CreateParallelogram, false, false, ActionType.Region);
            toolStripButtonCreatePolygon.Tag = new ActionMode(Action.CreatePolygon, true, true, ActionType.Region);
            toolStripButtonCreateRectangle.Tag = new ActionMode(Action.CreateRectangle, false, false, ActionType.Region);
            toolStripButtonCreateRoundRectangle.Tag = new ActionMode(Action.CreateRoundRectangle, false, false, ActionType.Region);
            toolStripButtonCreateText.Tag = new ActionMode(Action.CreateText, false, false, ActionType.Text);
            // All four regular-polygon buttons carry the same CreateCircle mode. Their click
            // handlers tell them apart by setting RegularPolygon's Edges or SpecialPolygon.
            toolStripButtonTrigon.Tag = new ActionMode(Action.CreateCircle, false, false, ActionType.RegularPolygon);
            toolStripButtonSquare.Tag = new ActionMode(Action.CreateCircle, false, false, ActionType.RegularPolygon);
            toolStripButtonPentagram.Tag = new ActionMode(Action.CreateCircle, false, false, ActionType.RegularPolygon);
            toolStripButtonHexagram.Tag = new ActionMode(Action.CreateCircle, false, false, ActionType.RegularPolygon);
            toolStripButtonAdvanced.Tag = new ActionMode(Action.Null, false, false, ActionType.RegularPolygon);       
        }

        private void MapControl_GeometryModified(object sender, GeometryEventArgs e)
        {
            // Record the modified geometry's index before forwarding the event, so listeners can
            // read it through ProcessingIndex.
            this.m_processingIndex = this.m_markerEditField.MarkerEditorModel.GetIndexFromID(e.ID);
            if (this.GeometryModified != null)
            {
                this.GeometryModified(this, e);
            }
            this.SetUndoAndRedoEnable();
        }

        private void MapControl_GeometriesDeleting(object sender, EventArgs e)
        {
            // Runs before the map removes the selected geometries, so their indexes can still be
            // looked up from their IDs.
            Selection selection = this.m_markerEditField.MarkerEditorModel.EditLayer.Selection;
            // With zero or one geometry selected, deletingIndexes stays empty and m_multiDeleting
            // is false. The single-geometry case is handled through m_deletingIndex in
            // MapControl_GeometryDeleting instead.
            this.m_multiDeleting = (selection.Count > 1);
            this.deletingIndexes.Clear();
            if (this.m_multiDeleting)
            {
                for (int i = 0; i < selection.Count; i++)
                {
                    this.deletingIndexes.Add(this.m_markerEditField.MarkerEditorModel.GetIndexFromID(selection[i]));
                }
            }
        }

        private void MapControl_GeometryDeleting(object sender, GeometryEventArgs e)
        {
            // Captured before the removal so that DeletingIndex reports where the geometry sat
            // while it still existed.
            this.m_deletingIndex = this.m_markerEditField.MarkerEditorModel.GetIndexFromID(e.ID);
        }

        private void MapControl_GeometryDeleted(object sender, GeometryEventArgs e)
        {
            // _listGeoArcID holds the IDs of lines made from drawn arcs. A deleted line's ID is
            // dropped from it so the list only keeps geometries that still exist.
            if (this._listGeoArcID.Count > 0 && this._listGeoArcID.Contains(e.ID))
                this._listGeoArcID.Remove(e.ID);
            if (this.GeometryDeleted != null)
            {
                this.GeometryDeleted(this, e);
            }
            this.SetUndoAndRedoEnable();
        }

        private void MapControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete and Ctrl+X both go through OnMultiDeleted, and the handler stops there so no
            // other shortcut is checked.
            if (e.KeyCode == System.Windows.Forms.Keys.Delete || (e.KeyCode == System.Windows.Forms.Keys.X && e.Control))
            {
                this.OnMultiDeleted();
                return;
            }
            // Ctrl+A replaces the selection with every record in the model's recordset. When the
            // model holds no data, nothing changes and no event is raised.
            if ((e.KeyCode == System.Windows.Forms.Keys.A && e.Control))
            {
                int count = this.m_markerEditField.MarkerEditorModel.DataCount;
                if (count > 0)
                {
                    Selection selection = this.m_markerEditField.MarkerEditorModel.EditLayer.Selection;
                    selection.Clear();
                    selection.FromRecordset(this.m_markerEditField.MarkerEditorModel.Recordset);
                    this.m_markerEditField.MapControl.Map.Refresh();
                    // The event reports the number of selected geometries, which after select-all
                    // equals DataCount.
                    GeometrySelectChangedEventArgs arg = new GeometrySelectChangedEventArgs(count);
                    if (this.GeometrySelectChanged != null)
                    {
                        this.GeometrySelectChanged(this, arg);
                    }
                }
            }
        }

        private void MapControl_GeometryAdded(object sender, GeometryEventArgs e)
        {
            // -2 means no replacement geometry was created. In that case the ID reported by the
            // map is used further down.
            int iD = -2;
            if (this.m_actionMode != null)
            {
                // Arcs, rectangles, round rectangles and curves are not kept as drawn. Each one is
                // removed and replaced by an equivalent line or region made of points.
                if (this.m_actionMode.Action == Action.CreateArcbyTowPexpand || this.m_actionMode.Action == Action.CreateRectangle 
                    || this.m_actionMode.Action == Action.CreateRoundRectangle || this.m_actionMode.Action == Action.CreateCurve)
                {
                    if (this.m_markerEditField.MapControl.EditHistory.Count > 0)
                    {
                        // Drops the newest edit-history entry, the one for adding the original
                        // shape, so undo never brings back the shape that is about to be replaced.
                        this.m_markerEditField.MapControl.EditHistory.Remove(this.m_markerEditField.MapControl.EditHistory.Count - 1);
                    }
                    Geometry geo = this.m_markerEditField.MarkerEditorModel.GetGeometryFromID(e.ID);
                    // The geometry was read before this removal because it is needed afterwards
                    // for the conversion.
                    this.m_markerEditField.MarkerEditorModel.Remove(e.ID);
                    if(this.m_markerEditField.MapControl.EditHistory.Count > 0)
                        this.m_markerEditField.MapControl.EditHistory.Remove(this.m_markerEditField.MapControl.EditHistory.Count - 1);
                    // The replacement's AddNew entry is recorded inside a begin/end batch on the
                    // edit history.
                    this.m_markerEditField.MapControl.EditHistory.BatchBegin();
                    switch (this.m_actionMode.Action)
                    {
                        case Action.CreateArcbyTowPexpand:
                            {
                                if (geo.Type == GeometryType.GEOARC)
                                {
                                    GeoArc geoArc = geo as GeoArc;
                                    double length = geoArc.Length;
                                    // Arcs are always split into 72 segments, whatever their
                                    // length.
                                    int segementCount = 72;
                                    GeoLine line = geoArc.ConvertToLine(segementCount);
                                    iD = this.m_markerEditField.MarkerEditorModel.AddGeometry(line);
                                    this._listGeoArcID.Add(iD);
                                }
                            }
                            break;
                        case Action.CreateRectangle:
                            if (geo.Type == GeometryType.GEORECTANGLE)
                            {
                                GeoRectangle geoRectangle = geo as GeoRectangle;
                                GeoRegion rect = geoRectangle.ConvertToRegion();
                                iD = this.m_markerEditField.MarkerEditorModel.AddGeometry(rect);
                            }
                            break;
                        case Action.CreateRoundRectangle:
                            if (geo.Type == GeometryType.GEOROUNDRECTANGLE)
                            {
                                GeoRoundRectangle geoRoundRectangle = geo as GeoRoundRectangle;
                                // Round rectangles also use a fixed 72 segments for their corners.
                                int segementCount = 72;
                                GeoRegion reg = geoRoundRectangle.ConvertToRegion(segementCount);
                                iD = this.m_markerEditField.MarkerEditorModel.AddGeometry(reg);
                            }
                            break;
                        case Action.CreateCurve:
                            if (geo.Type == GeometryType.GEOCURVE)
                            {
                                GeoCurve geoCurve = geo as GeoCurve;
                                
                                double length = geoCurve.Length;
                                // The segment count grows with the curve's length, one segment per
                                // 5 units, rounded. For example, a length of 37 gives 7.4, which
                                // rounds to 7. A length of 12 gives 2.4, which rounds to 2 and is
                                // then raised to the minimum of 4.
                                int segementCount =(int)Math.Round(length/5);

                                if (segementCount < 4)
                                {
                                    segementCount = 4;
                                }

                                GeoLine rect = geoCurve.ConvertToLine(segementCount);
                                iD = this.m_markerEditField.MarkerEditorModel.AddGeometry(rect);
                            }
                            break;
                    }
                    this.m_markerEditField.MapControl.EditHistory.Add(EditType.AddNew, this.m_markerEditField.MarkerEditorModel.Recordset, true);
                    this.m_markerEditField.MapControl.EditHistory.BatchEnd();
                }
            }
            if (iD == -2)
            {
                iD = e.ID;
            }
            // Only the geometry just added, or its replacement, is left selected.
            this.m_markerEditField.MarkerEditorModel.EditLayer.Selection.Clear();
            this.m_markerEditField.MarkerEditorModel.EditLayer.Selection.Add(iD);
            if (this.m_actionMode != null)
            {
                // Lines, regions and regular polygons get the current stroke style.
                // SetStyledGeometry must run before m_actionMode is cleared, because it does
                // nothing when the mode is null.
                if (this.m_actionMode.ActionType == ActionType.Line || this.m_actionMode.ActionType == ActionType.Region || this.m_actionMode.ActionType == ActionType.RegularPolygon)
                {
                    this.SetStyledGeometry(iD);
                    this.m_actionMode = null;
                }
            }
            // _drawingText was set by m_mapMeasure_Tracked after the text dialog. The stored text
            // geometry is now given the dialog's font and colour, and the flag is reset so the
            // next added geometry is not treated as text.
            if (this._drawingText)
            {
                Geometry geoText = this.m_markerEditField.MarkerEditorModel.GetGeometryFromID(iD);
                if (geoText.Type == GeometryType.GEOTEXT)
                {
                    TextStyle textStyle = (geoText as GeoText).TextStyle;
                    textStyle.FontName = textForm.FontFamily;
                    textStyle.ForeColor = textForm.Color;
                    this.m_markerEditField.MarkerEditorModel.SetGeometry(geoText);
                    this.m_markerEditField.MarkerEditorModel.Refresh();
                }
                this._drawingText = false;
            }
            // m_processingIndex comes from iD, so for converted shapes it is the index of the
            // replacement geometry.
            this.m_processingIndex =this.m_markerEditField.MarkerEditorModel.GetIndexFromID(iD);
            this.m_markerEditField.MapControl.Map.Refresh();
            if (this.GeometryAdded != null)
            {
                // Listeners read extra data from Tag while GeometryAdded runs. If SetText has
                // already put the colour-fixed flag there, that value is passed on. Otherwise the
                // current stroke style is passed. Tag is then cleared.
                if (this.Tag == null)
                {
                    this.Tag = m_strokeStyle;
                }
                GeometryAdded(this, new GeometryEventArgs(iD, e.Cancel, e.Layer));
                this.Tag = null;
            }
            this.SetUndoAndRedoEnable();
        }

        /// <summary>
        /// Applies the editor's stroke style to a stored geometry, but not to texts or to
        /// geometries with type code 1101. It acts only while a creation mode is set. The style
        /// starts from the toolkit default and the changed geometry is written back to the model.
        /// </summary>
        internal void SetStyledGeometry(int id)
        {
            Geometry geo = this.m_markerEditField.MarkerEditorModel.GetGeometryFromID(id);
            if (geo.Type != GeometryType.GEOTEXT && (int)geo.Type != 1101)
            {
                if (m_actionMode != null)
                {
                    geo.Style = ObjectsToolkit.DefaultGeoStyle;
                    geo.Style.LineWidth = this.m_strokeStyle.LineWidth;
                    geo.Style.LineSymbolID = (int)this.m_strokeStyle.PenType;
                    geo.Style.FillSymbolID = ObjectsToolkit.GetFillSymbolID(m_strokeStyle.BrushType);
                    geo.Style.LineColor = this.m_strokeStyle.LineColor;
                    geo.Style.FillForeColor = this.m_strokeStyle.FillColor;
                    geo.Style.FillGradientMode = this.m_strokeStyle.GradientType;
                    geo.Style.FillBackColor = this.m_strokeStyle.GradientBackColor;
                    geo.Style.FillGradientOffsetRatioX = this.m_strokeStyle.GradientOffsetX;
                    geo.Style.FillGradientOffsetRatioY = this.m_strokeStyle.GradientOffsetY;
                    geo.Style.FillGradientAngle = this.m_strokeStyle.GradientRadian;
                    // With a fixed transparency, the fill opacity is 100 minus the percentage. For
                    // example, TransPercent 30 gives FillOpaqueRate 70 and line symbol 5, while
                    // TransPercent 0 gives 100 and keeps the pen's symbol. Without a fixed
                    // transparency, the fill is fully opaque and the pen's symbol is kept.
                    bool isTransPercentFixed = this.m_strokeStyle.IsTransPercentFixed;
                    geo.Style.FillBackOpaque = isTransPercentFixed;
                    if (isTransPercentFixed)
                    {
                        int transPercent = this.m_strokeStyle.TransPercent;
                        geo.Style.FillOpaqueRate = 100 - transPercent;
                        geo.Style.LineSymbolID = ((transPercent == 0) ? ((int)this.m_strokeStyle.PenType) : 5);
                    }
                    else
                    {
                        geo.Style.FillOpaqueRate = 100;
                        geo.Style.LineSymbolID = (int)this.m_strokeStyle.PenType;
                    }
                    this.m_markerEditField.MarkerEditorModel.SetGeometry(geo);
                    this.m_markerEditField.MarkerEditorModel.Refresh();
                }
            }
        }

        /// <summary>
        /// Returns the stroke style field that SetStyledGeometry applies to new shapes.
        /// </summary>
        internal SymbolMarkerStrokeStyle GetStrokePreStyle()
        {
            return this.m_strokeStyle;
        }

        private void MapControl_Redone(object sender, EventArgs e)
        {
            if (this.Redone != null)
            {
                this.Redone(this, e);
            }
        }

        private void MapControl_Undone(object sender, EventArgs e)
        {
            if (this.Undone != null)
            {
                this.Undone(this, e);
            }
        }

        private void MapControl_GeometrySelectChanged(object sender, GeometrySelectChangedEventArgs e)
        {
            if (this.m_markerEditField.MarkerEditorModel != null)
            {
                // The first selected geometry becomes the processing index. This is only read when
                // a model exists.
                this.m_processingIndex = this.m_markerEditField.MarkerEditorModel.GetFirstSelectedIndex();
            }
            if (this.GeometrySelectChanged != null)
            {
                this.GeometrySelectChanged(this, e);
            }
        }

        private void MapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            // Creation actions are recognised by "Creat" in the action's name. Switching from a
            // creation action to any other action unchecks every creation button.
            if (e.OldAction.ToString().Contains("Creat") && !e.NewAction.ToString().Contains("Creat"))
            {
                this.ChangeCreatingButtonState(null, false);
            }
        }

        private void EditLayer_ElementDrawing(object sender, ElementDrawingEventArgs e)
        {
            // IDs listed in m_unvisibleGeometryIDs are kept in the layer but skipped while
            // drawing, by cancelling their draw event.
            if (this.m_unvisibleGeometryIDs.Contains(e.Geometry.ID))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Called when the measuring tool finishes tracking a shape. Nothing happens unless a
        /// creation mode is active.
        /// </summary>
        private void m_mapMeasure_Tracked(object sender, TrackedEventArgs e)
        {
            if (this.m_actionMode != null)
            {
                switch (this.m_actionMode.ActionType)
                {
                    case ActionType.Text:
                        // For text, the dialog fills in the tracked GeoText. _drawingText tells
                        // MapControl_GeometryAdded to apply the dialog's font and colour once the
                        // text is stored.
                        GeoText geoText = e.Geometry as GeoText;
                        this.SetText(geoText);
                        this.m_actionMode = null; ;
                        this._drawingText =true;
                        break;
                    case ActionType.AlongLineText:
                        // Text along a line arrives as a compound whose first part is the text.
                        GeoCompound geoAlongLineText = e.Geometry as GeoCompound;
                        GeoText alongLineText = geoAlongLineText[0] as GeoText;
                        this.SetText(alongLineText);
                        this.m_actionMode = null;
                        this._drawingText =true;
                        break;
                    default:
                        // For other shapes, the helper item named lineName is removed from the
                        // tracking layer.
                        MapControl mapControl = this.m_markerEditField.MapControl;
                        TrackingLayer trackingLayer = mapControl.Map.TrackingLayer;
                        int index = trackingLayer.IndexOf(lineName);
                        trackingLayer.Remove(index);
                        break;
                }
                // The flag is set unless the map's action is polyline or polygon creation, and it
                // is set before the action is switched to Pan below.
                if (m_markerEditField.MapControl.Action != Action.CreatePolyline && m_markerEditField.MapControl.Action != Action.CreatePolygon)
                {
                    this._needMenuStripShow = true;
                }
                this.m_markerEditField.MapControl.Action = Action.Pan;
                this.m_markerEditField.MapControl.Map.Refresh();
            }
        }

        /// <summary>
        /// Opens the text dialog next to the tracked text and writes the entered text and style
        /// onto the GeoText. The dialog is created on first use and reused afterwards. Each time,
        /// it is reset to an empty text with m_textStyle's defaults.
        /// </summary>
        private void SetText(GeoText geoText)
        {
            if (this.textForm == null)
            {
                this.textForm = new SymbolTextForm();
                textForm.StartPosition = FormStartPosition.Manual;
            }
            if (this.textForm != null)
            {
                textForm.SymbolText = String.Empty;
                textForm.FontFamily = this.m_textStyle.FontFamily;
                textForm.Color = this.m_textStyle.Color;
                textForm.TextSize = this.m_textStyle.TextSize;
                textForm.IsColorFixed = this.m_textStyle.IsColorFixed;
            }

            MapControl mapControl = this.m_markerEditField.MapControl;
            // The text's inner point is converted from map to pixel to screen coordinates, so the
            // dialog opens where the text was placed.
            this.textForm.Location = mapControl.PointToScreen(mapControl.MapToPixel(geoText.InnerPoint));
            if (this.textForm.ShowDialog() == DialogResult.OK)
            {
                geoText[0].Text = textForm.SymbolText;
                // Unless the dialog's colour is marked as fixed, the text is drawn in black.
                Color foreColor = Color.Black;
                if (this.textForm.IsColorFixed)
                {
                    foreColor = this.textForm.Color;
                }
                geoText.TextStyle.ForeColor = foreColor;
                geoText.TextStyle.Alignment = TextAlignment.MiddleCenter;
                // IsSizeFixed is false, so the text scales with the map, and the dialog's size
                // becomes the font height.
                geoText.TextStyle.IsSizeFixed = false;
                geoText.TextStyle.FontHeight = textForm.TextSize;
                geoText.TextStyle.FontName = textForm.FontFamily;

                // Tag carries the colour-fixed flag to the GeometryAdded listeners, which
                // MapControl_GeometryAdded raises later.
                this.Tag = this.textForm.IsColorFixed;
            }
        }

        /// <summary>
        /// Keeps at most one creation button checked. All 15 are unchecked first, then only
        /// currentButton gets buttonChecked. A null button leaves all of them unchecked.
        /// </summary>
        private void ChangeCreatingButtonState(ToolStripButton currentButton, bool buttonChecked)
        {
            toolStripButtonCreatePoint.Checked = false;
            toolStripButtonCreatePolyline.Checked = false;
            toolStripButtonCreateArc3P.Checked = false;
            toolStripButtonCreateCircle.Checked = false;
            toolStripButtonCreateEllipse.Checked = false;
            toolStripButtonCreateParallelogram.Checked = false;
            toolStripButtonCreatePolygon.Checked = false;
            toolStripButtonCreateRectangle.Checked = false;
            toolStripButtonCreateRoundRectangle.Checked = false;
            toolStripButtonCreateText.Checked = false;
            toolStripButtonTrigon.Checked = false;
            toolStripButtonSquare.Checked = false;
            toolStripButtonPentagram.Checked = false;
            toolStripButtonHexagram.Checked = false;
            toolStripButtonAdvanced.Checked = false;
            if (currentButton != null)
            {
                currentButton.Checked = buttonChecked;
            }
        }

        private void toolStripButtonTrigon_Click(object sender, EventArgs e)
        {
            // m_actionMode is set before Run so that MapControl_GeometryAdded can style the
            // polygon when it is added.
            this._needMenuStripShow = false;
            ToolStripButton buttonTrigon = sender as ToolStripButton;
            this.m_actionMode = (ActionMode)buttonTrigon.Tag;
            RegularPolygon polygon = new RegularPolygon(this);
            // A three-edged regular polygon, a triangle.
            polygon.Edges = 3;
            this.ChangeCreatingButtonState(buttonTrigon, true);
            polygon.Run();
        }

        private void toolStripButtonSquare_Click(object sender, EventArgs e)
        {
            this._needMenuStripShow = false;
            ToolStripButton buttonSquare = sender as ToolStripButton;
            m_actionMode = (ActionMode)buttonSquare.Tag;
            RegularPolygon polygon = new RegularPolygon(this);
            polygon.Edges = 4;
            this.ChangeCreatingButtonState(buttonSquare, true);
            polygon.Run();
        }

        private void toolStripButtonPentagram_Click(object sender, EventArgs e)
        {
            this._needMenuStripShow = false;
            ToolStripButton buttonPentagram = sender as ToolStripButton;
            this.m_actionMode = (ActionMode)buttonPentagram.Tag;
            RegularPolygon polygon = new RegularPolygon(this);
            // Star shapes are chosen through SpecialPolygon, not through Edges.
            polygon.SpecialPolygon = RegularPolygon.SpecialPolygons.Pentagram;
            this.ChangeCreatingButtonState(buttonPentagram, true);
            polygon.Run();
        }

        private void toolStripButtonHexagram_Click(object sender, EventArgs e)
        {
            this._needMenuStripShow = false;
            ToolStripButton buttonHexagram = sender as ToolStripButton;
            m_actionMode = (ActionMode)buttonHexagram.Tag;
            RegularPolygon polygon = new RegularPolygon(this);
            polygon.SpecialPolygon = RegularPolygon.SpecialPolygons.Hexagram;
            this.ChangeCreatingButtonState(buttonHexagram, true);
            polygon.Run();
        }

        private void toolStripButtonAdvanced_Click(object sender, EventArgs e)
        {
            this._needMenuStripShow = false;
            ToolStripButton buttonAdvanced = sender as ToolStripButton;
            this.ChangeCreatingButtonState(buttonAdvanced, true);
            // RevalideSize is called before the dialog is shown each time.
            this._polygonForm.RevalideSize();
            if (this._polygonForm.ShowDialog() == DialogResult.OK)
            {
                // A fresh mode is used here rather than the button's Tag. All drawing options come
                // from the dialog's values.
                this.m_actionMode = new ActionMode(Action.CreateCircle, false, false, ActionType.RegularPolygon);
                RegularPolygon polygon = new RegularPolygon(this);
                polygon.SpecialPolygon = RegularPolygon.SpecialPolygons.None;
                polygon.IsRegion = this._polygonForm.IsRegion;
                polygon.IsInnerCircle = this._polygonForm.HasOuter;
                polygon.Edges = this._polygonForm.PartCount;
                polygon.KeepCircle = this._polygonForm.HasCircle;
                polygon.FixedCenter = this._polygonForm.PointCheck;
                polygon.Center = new Point2D(this._polygonForm.PointX,this._polygonForm.PointY);
                polygon.FixedRadius = this._polygonForm.RadiusCheck;
                polygon.Radius = this._polygonForm.Radius;
                polygon.FixedAngle = this._polygonForm.AngleCheck;
                polygon.Angle = this._polygonForm.Angle;
                // If the dialog is cancelled, no polygon is drawn and the button is unchecked
                // again.
                polygon.Run();
            }
            else
            {
                (sender as ToolStripButton).Checked = false;
            }
        }

        /// <summary>
        /// Point creation sets the map's edit action directly and starts no measuring. This handler
        /// also leaves _needMenuStripShow unchanged.
        /// </summary>
        private void m_picButtonPoint_Click(object sender, EventArgs e)
        {
            ToolStripButton picPoint = sender as ToolStripButton;
            this.m_actionMode = (ActionMode)picPoint.Tag;          
            this.ChangeToolStripMenuItemDraw(picPoint);
            this.ChangeCreatingButtonState(picPoint, true);
            this.m_markerEditField.EditAction = this.m_actionMode.Action;
        }

        /// <summary>
        /// Handles the generic shape buttons. Besides setting the edit action, ExcuteEditAction
        /// starts measuring with the mode's flags.
        /// </summary>
        private void PictureItem_Click(object sender, EventArgs e)
        {
            this._needMenuStripShow = false;
            ToolStripButton pciCtronItem = sender as ToolStripButton;
            this.m_actionMode = (ActionMode)pciCtronItem.Tag; ;
            this.ChangeToolStripMenuItemDraw(pciCtronItem);
            this.ChangeCreatingButtonState(pciCtronItem, true);
            this.ExcuteEditAction();
        }

        private void m_pictureItemText_Click(object sender, EventArgs e)
        {
            this._needMenuStripShow = false;
            ToolStripButton pictureItemText = sender as ToolStripButton;
            this.m_actionMode = (ActionMode)pictureItemText.Tag;
            this.ChangeToolStripMenuItemDraw(pictureItemText);
            this.ChangeCreatingButtonState(pictureItemText, true);
            this.m_markerEditField.EditAction = this.m_actionMode.Action;
        }

        private void SetToolStripMenuItemDrawVisible(bool isVisible)
        {
            this.m_toolStripMenuItemDraw.Visible = isVisible;
            this.m_toolStripSeparatorDraw.Visible = isVisible;
        }

        /// <summary>
        /// The last-used creation button is remembered, and its tooltip and image are copied onto
        /// the Draw menu item, which is then shown with its separator.
        /// </summary>
        private void ChangeToolStripMenuItemDraw(ToolStripButton button)
        {
            this.m_formerCreateToolStripButton = button;
            this.m_toolStripMenuItemDraw.Text = button.ToolTipText;
            this.m_toolStripMenuItemDraw.Image = button.Image;
            
            this.SetToolStripMenuItemDrawVisible(true);
        }

        private void ExcuteEditAction()
        {
            this.m_markerEditField.EditAction = this.m_actionMode.Action;
            this.OpenAssistantor();

        }

        /// <summary>
        /// Chooses the measuring type from the mode's two flags. Distance and angle together give
        /// Distance_Angle, distance alone gives Distance, angle alone gives Angle, and neither
        /// gives None. Measuring starts with the editor's marker size.
        /// </summary>
        private void OpenAssistantor()
        {
            MeasureType measureType = MeasureType.None;
            if (this.m_actionMode.MeasureDistance)
            {
                if (this.m_actionMode.MeasureAngle)
                {
                    measureType = MeasureType.Distance_Angle;
                }
                else
                {
                    measureType = MeasureType.Distance;
                }
            }
            else if (this.m_actionMode.MeasureAngle)
            {
                measureType = MeasureType.Angle;
            }
            this.m_mapMeasure.MarkerSize = this.m_markerSize;
            this.m_mapMeasure.BeginMeasure(measureType);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // In the designer, the control paints a white area with its Name centred in the clip
            // rectangle, in its fore colour at alpha 100.
            if (this.DesignMode)
            {
                e.Graphics.FillRectangle(new SolidBrush(System.Drawing.Color.White), e.ClipRectangle);

                Font font = new Font(this.Font, FontStyle.Bold);
                Point p = new Point(e.ClipRectangle.Width / 2, e.ClipRectangle.Height / 2);
                Size size = TextRenderer.MeasureText(this.Name, font);
                Point drawingPoint = new Point(p.X - size.Width / 2, p.Y - size.Height / 2);
                Color foreback = System.Drawing.Color.FromArgb(100, this.ForeColor);
                SolidBrush brush = new SolidBrush(foreback);
                e.Graphics.DrawString(this.Name, font, brush, drawingPoint);
            }
            base.OnPaint(e);
            // Undo and redo enablement is refreshed on every paint, not only after edits.
            this.SetUndoAndRedoEnable();
        }

        private void OnPropertyChanged()
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Returns an empty list for null. When isCompound is true, the compound is kept as one
        /// entry. Otherwise nested compounds are flattened into their leaf parts.
        /// </summary>
        private List<Geometry> GetGeometries(Geometry geometry, bool isCompound)
        {
            List<Geometry> geometries = new List<Geometry>();
            if (geometry != null)
            {
                if (isCompound)
                {
                    geometries.Add(geometry);
                }
                else
                {
                    GeometryListAppend(geometries, geometry);
                }
            }
            return geometries;
        }

        /// <summary>
        /// Adds each geometry and raises GeometryAdded once for each one. Texts are made scalable
        /// before being stored. The return value is the last added ID, or -1 when the list is
        /// empty.
        /// </summary>
        private int AddGeometries(List<Geometry> geometries)
        {
            int iD = -1;
            if (geometries.Count > 0)
            {
                GeometryEventArgs arg;
                foreach (Geometry geometry in geometries)
                {
                    if (geometry is GeoText)
                    {
                        (geometry as GeoText).TextStyle.IsSizeFixed = false;
                    }
                    iD = this.m_markerEditField.MarkerEditorModel.AddGeometry(geometry);
                    // ProcessingIndex follows each added geometry, so after the loop it points at
                    // the last one.
                    this.m_processingIndex = this.m_markerEditField.MarkerEditorModel.GetIndexFromID(iD);
                    if (this.GeometryAdded != null)
                    {
                        arg = new GeometryEventArgs(iD, false, this.m_markerEditField.MarkerEditorModel.EditLayer);
                        this.GeometryAdded(this, arg);
                    }
                }
                this.m_markerEditField.MapControl.Invalidate();
                this.SetUndoAndRedoEnable();
            }
            return iD;
        }

        /// <summary>
        /// The isCompound flag decides whether a compound is stored whole or as its separate parts.
        /// </summary>
        internal int AddGeometry(Geometry geometry, bool isCompound)
        {
            return this.AddGeometries(this.GetGeometries(geometry, isCompound));
        }

        /// <summary>
        /// By default, compounds are split and each part is stored as its own geometry.
        /// </summary>
        internal int AddGeometry(Geometry geometry)
        {
            return this.AddGeometry(geometry, false);
        }

        /// <summary>
        /// Flattens the geometry and removes each leaf by its ID. m_deletingIndex is set before
        /// each removal so GeometryDeleted listeners can read the old position. Null input does
        /// nothing.
        /// </summary>
        internal void DeleteGeometry(Geometry geometry)
        {
            if (geometry != null)
            {
                List<Geometry> geometries = new List<Geometry>();
                this.GeometryListAppend(geometries, geometry);
                foreach (Geometry current in geometries)
                {
                    int iD = current.ID;
                    this.m_deletingIndex = this.m_markerEditField.MarkerEditorModel.GetIndexFromID(iD);
                    this.m_markerEditField.MarkerEditorModel.Remove(iD);
                    if (this.GeometryDeleted != null)
                    {
                        GeometryEventArgs arg = new GeometryEventArgs(iD, false, this.m_markerEditField.MarkerEditorModel.EditLayer);
                        this.GeometryDeleted(this, arg);
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first flattening that keeps part order. For example, a compound of [text,
        /// compound[line, region]] yields text, line, region.
        /// </summary>
        private void GeometryListAppend(List<Geometry> geometries, Geometry geometry)
        {
            if (geometry.Type == GeometryType.GEOCOMPOUND)
            {
                GeoCompound geoCompound = geometry as GeoCompound;
                int partCount = geoCompound.PartCount;
                for (int i = 0; i < partCount; i++)
                {
                    this.GeometryListAppend(geometries, geoCompound[i]);
                }
                return;
            }
            geometries.Add(geometry);
        }

        /// <summary>
        /// The model converts the current lines to regions. The button state is refreshed with the
        /// resulting IDs. If anything was converted, listeners receive the ID list through Tag
        /// while GeometryConverted is raised with null arguments.
        /// </summary>
        private void toolStripButtonLineConvertToRegion_Click(object sender, EventArgs e)
        {
            List<int> listLineConvertResult = this.m_markerEditField.MarkerEditorModel.CurrentLineConvertToRegion();
            this.RefreshButtonState(listLineConvertResult.ToArray());
            if (listLineConvertResult.Count > 0)
            {
                if (this.GeometryConverted != null)
                {
                    this.Tag = listLineConvertResult;
                    this.GeometryConverted(this, null);
                }
                this.Tag = null;
            }

        }

        /// <summary>
        /// The region-to-line counterpart, which passes the resulting IDs to listeners through Tag
        /// in the same way.
        /// </summary>
        private void toolStripButtonRegionConvertToLine_Click(object sender, EventArgs e)
        {
            List<int> listRegionConvertResult = this.m_markerEditField.MarkerEditorModel.CurrentRegionConvertToLine();
            this.RefreshButtonState(listRegionConvertResult.ToArray());
            if (listRegionConvertResult.Count > 0)
            {
                if (this.GeometryConverted != null)
                {
                    this.Tag = listRegionConvertResult;
                    this.GeometryConverted(this, null);
                }
                this.Tag = null;
            }
        }
        #region 标号编辑器对外公布的属性,方法和事件
        public SuperMap.Data.Resources Resources
        {
            get
            {
                return this.m_resources;
            }
            set
            {
                this.m_resources = value;
            }
        }

        /// <summary>
        /// The index most recently set by an add, a modification or a selection change.
        /// </summary>
        public int ProcessingIndex
        {
            get
            {
                return this.m_processingIndex;
            }
        }

        /// <summary>
        /// The index of the geometry most recently being deleted, set before it was removed.
        /// </summary>
        public int DeletingIndex
        {
            get
            {
                return m_deletingIndex;
            }
        }
        #endregion
    }
}
