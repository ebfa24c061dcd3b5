/*
 * Shows two precision text boxes over the map for the X and Y of the single selected geometry's
 * inner point, and moves the geometry when the user types new values and presses Enter. BeginEdit
 * creates the boxes, turns off TabStop on the form's other controls so that Tab only alternates
 * between the boxes, and hooks the form's KeyDown and three map events. Selection changes refresh
 * or hide the boxes, and handle drags refresh them from the dragged geometry. EndEdit disposes the
 * boxes, unhooks handlers and restores TabStop. With IsFlipVertical set, the typed Y is converted
 * to CustomBounds.Height minus Y before the move.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    internal class LocationEditor
    {
        private PrecisionEditorTextBox m_xTextBox;
        private PrecisionEditorTextBox m_yTextBox;

        private MapControl m_mapControl;
        private Layer m_layer;
        private double m_x;
        private double m_y;
        private Geometry m_geometry;
        /// <summary>
        /// Records which box Tab should move to next; true means the X box currently has focus.
        /// </summary>
        private bool m_isXBoxFouced;
        /// <summary>
        /// Controls whose TabStop was switched off by BeginEdit, so EndEdit restores exactly those.
        /// </summary>
        private List<Control> m_controls;
        /// <summary>
        /// ID of the selected record read in GetGemetry; MoveGeometry seeks this ID in the dataset.
        /// </summary>
        private int m_geometryID;
        /// <summary>
        /// The last inner point shown in the boxes; it is reused when no geometry is available.
        /// </summary>
        private Point2D m_beforePoint;
        /// <summary>
        /// Guards BeginEdit so that repeated calls do not create a second pair of boxes or a second
        /// set of handlers.
        /// </summary>
        private bool m_isEditing;
        private bool m_isFlipVertical;
        private string m_stringFormat;
        public LocationEditor(MapControl mapControl, Layer layer)
        {
            m_mapControl = mapControl;
            m_layer = layer;
            m_isEditing = false;
            m_isFlipVertical = false;
            // "F0" is the standard .NET fixed-point format with no decimals, so 123.456 is shown
            // as 123.
            m_stringFormat = "F0";
        }
        /// <summary>
        /// Frees the boxes and the cached geometry; unhooking events and restoring TabStop happen
        /// only in EndEdit.
        /// </summary>
        public void Dispose()
        {
            if (m_xTextBox != null)
            {
                m_xTextBox.Dispose();
            }
            if (m_yTextBox != null)
            {
                m_yTextBox.Dispose();
            }
            if (m_geometry != null)
            {
                m_geometry.Dispose();
                m_geometry = null;
            }
        }
        /// <summary>
        /// Copied into the boxes only in BeginEdit, but GetPoint reads the current value on every
        /// move.
        /// </summary>
        internal bool IsFlipVertical
        {
            get
            {
                return m_isFlipVertical;
            }
            set
            {
                m_isFlipVertical = value;
            }
        }
        /// <summary>
        /// Handed to the boxes only when BeginEdit creates them; a later change affects only boxes
        /// created afterwards.
        /// </summary>
        internal string StringFormat
        {
            get
            {
                return m_stringFormat;
            }
            set
            {
                m_stringFormat = value;
            }
        }
        public void BeginEdit()
        {
            if (!m_isEditing)
            {
                m_controls = new List<Control>();
                // Only controls that currently have TabStop true are switched off and recorded.
                UnableTabStopControl(m_mapControl.ParentForm);
                // KeyPreview lets the form see Enter, arrow and Tab keys before the focused
                // control does. EndEdit removes the form KeyDown handler.
                m_mapControl.ParentForm.KeyPreview = true;
                m_mapControl.ParentForm.KeyDown += ParentForm_KeyDown;
                m_xTextBox = new PrecisionEditorTextBox(m_mapControl, Coordinate.X);
                m_xTextBox.Origin = new Point2D(0, 100);
                m_xTextBox.OffsetX = 16;
                m_xTextBox.OffsetY = 24;
                m_xTextBox.IsFlipVertical = m_isFlipVertical;
                m_xTextBox.StringFormat = m_stringFormat;
                m_xTextBox.ReleaseMapControlEvent();
                m_yTextBox = new PrecisionEditorTextBox(m_mapControl, Coordinate.Y);
                m_yTextBox.Origin = new Point2D(0, 100);
                m_yTextBox.OffsetX = m_xTextBox.OffsetX;
                // The Y box sits one pixel below the X box. Example: with an X box 20 pixels high,
                // its OffsetY is 24 + 20 + 1 = 45.
                m_yTextBox.OffsetY = m_xTextBox.OffsetY + m_xTextBox.Height + 1;
                m_yTextBox.IsFlipVertical = m_isFlipVertical;
                m_yTextBox.StringFormat = m_stringFormat;
                m_yTextBox.ReleaseMapControlEvent();
                // The boxes are visible only when exactly one geometry is selected.
                SetVisible(m_layer.Selection.Count == 1);
                GetGemetry();
                RefreshTextBox();
                RegiditEvent();
                m_mapControl.Focus();
                m_isEditing = true;
            }
        }
        private void RegiditEvent()
        {
            m_mapControl.GeometrySelectChanged += new GeometrySelectChangedEventHandler(m_mapControl_GeometrySelectChanged);
            m_mapControl.GeometryDeleted += new GeometryEventHandler(m_mapControl_GeometryDeleted);
            m_mapControl.EditHandleMove += new EditHandleEventHandler(m_mapControl_EditHandleMove);
        }
        private void m_mapControl_GeometrySelectChanged(object sender, GeometrySelectChangedEventArgs e)
        {
            // With other than one selected geometry the boxes are hidden and the cached geometry
            // is left as it was.
            bool isVisible = m_layer.Selection.Count == 1;
            if (isVisible)
            {
                GetGemetry();
                RefreshTextBox();
            }
            SetVisible(isVisible);
        }
        private void m_mapControl_GeometryDeleted(object sender, GeometryEventArgs e)
        {
            if (m_isEditing)
            {
                SetVisible(false);
            }
        }
        private void m_mapControl_EditHandleMove(object sender, EditHandleEventArgs e)
        {
            // While a single geometry's handles are dragged, the boxes follow the edited geometry
            // rather than the stored record.
            if (e.EditGeometries.Length == 1)
            {
                m_geometry = e.EditGeometries[0];
                RefreshTextBox();
            }
        }
        private void GetGemetry()
        {
            try
            {
                // Reads the selection's current record; m_geometryID changes only when a geometry
                // was read, otherwise the previous ID stays.
                Recordset recordset = m_layer.Selection.ToRecordset();
                m_geometry = recordset.GetGeometry();
                if (m_geometry != null)
                {
                    m_geometryID = m_layer.Selection[0];
                }
                recordset.Close();
                recordset.Dispose();
                recordset = null;
            }
            catch (Exception catchException)
            {
                TraceMessage.Show(catchException);
           
            }
        }
        private void RefreshTextBox()
        {
            if (m_geometry!=null)
            {
                // When there is no geometry, the previous m_beforePoint is shown again.
                m_beforePoint = m_geometry.InnerPoint;
            }
            m_xTextBox.RefreshLocationText(m_beforePoint);
            m_yTextBox.RefreshLocationText(m_beforePoint);
        }
        public void SetVisible(bool value)
        {
            // When the X box has focus it is changed last; otherwise the Y box is changed last.
            if (m_xTextBox.Focused)
            {
                SetBoxVisible(value, m_yTextBox);
                SetBoxVisible(value, m_xTextBox);
            }
            else
            {
                SetBoxVisible(value, m_xTextBox);
                SetBoxVisible(value, m_yTextBox);
            }
        }
        private void ParentForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves the geometry only while the boxes are shown; Up/PageUp focus X,
            // Down/PageDown focus Y, and Tab alternates. Example: starting from the Y box, Tab
            // focuses X, then Tab focuses Y.
            if (e.KeyCode == Keys.Enter)
            {
                if (m_xTextBox != null && m_xTextBox.Visible)
                {
                    MoveGeometry();
                }
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.PageUp)
            {
                if (m_xTextBox != null)
                {
                    m_isXBoxFouced = true;
                    m_xTextBox.Focus();
                }
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.PageDown)
            {
                if (m_xTextBox != null)
                {
                    m_isXBoxFouced = false;
                    m_yTextBox.Focus();
                }
            }
            else if (e.KeyCode == Keys.Tab)
            {
                if (!m_isXBoxFouced)
                {
                    m_isXBoxFouced = true;
                    m_xTextBox.Focus();
                }
                else
                {
                    m_isXBoxFouced = false;
                    m_yTextBox.Focus();
                }
            }
        }
        public void EndEdit()
        {
            try
            {
                // Event unhooking sits inside this branch, so it runs only while the X box still
                // exists and the map control is not disposed.
                if (m_xTextBox != null)
                {
                    m_xTextBox.Dispose();
                    m_xTextBox = null;
                    if (!m_mapControl.IsDisposed)
                    {
                        UnregiditEvent();
                        if (m_mapControl.ParentForm != null)
                        {
                            m_mapControl.ParentForm.KeyDown -= ParentForm_KeyDown;
                        }
                    }
                }
                if (m_yTextBox != null)
                {
                    m_yTextBox.Dispose();
                    m_yTextBox = null;
                }
                if (m_controls != null)
                {
                    foreach (Control item in m_controls)
                    {
                        // Gives back TabStop to each control that BeginEdit switched off.
                        item.TabStop = true;
                    }
                    m_controls.Clear();
                    m_controls = null;
                }
                m_isEditing = false;
            }
            catch (Exception catchException)
            {
                TraceMessage.Show(catchException);
            }
        }
        private void UnregiditEvent()
        {
            m_mapControl.GeometrySelectChanged -= new GeometrySelectChangedEventHandler(m_mapControl_GeometrySelectChanged);
            m_mapControl.EditHandleMove -= new EditHandleEventHandler(m_mapControl_EditHandleMove);
        }
        private void UnableTabStopControl(Control parentControl)
        {
            foreach (Control item in parentControl.Controls)
            {
                // The map control and the precision boxes keep their TabStop; the children of
                // every control are visited recursively.
                if (!(item is MapControl) && !(item is PrecisionEditorTextBox) && item.TabStop)
                {
                    item.TabStop = false;
                    m_controls.Add(item);
                }
                if (item.Controls.Count>0)
                {
                    UnableTabStopControl(item);
                }
            }
        }
        private void MoveGeometry()
        {
            try
            {
                if (m_xTextBox != null && m_yTextBox != null)
                {
                    // A parse error in GetPoint throws before the record is opened; the catch
                    // below shows it and the geometry does not move.
                    GetPoint();
                    DatasetVector dataset = m_layer.Dataset as DatasetVector;
                    Recordset recorset = dataset.GetRecordset(false, CursorType.Dynamic);
                    recorset.SeekID(m_geometryID);
                    Geometry geometry = recorset.GetGeometry();
                    m_beforePoint = geometry.InnerPoint;
                    // The offset is the gap between the typed point and the current inner point,
                    // so the inner point lands on the typed coordinates. Example: inner (100, 50)
                    // and typed (130, 40) give an offset of (30, -10).
                    geometry.Offset(m_x - m_beforePoint.X, m_y - m_beforePoint.Y);
                    recorset.Edit();
                    recorset.SetGeometry(geometry);
                    recorset.Update();
                    recorset.Close();
                    recorset.Dispose();
                    recorset = null;
                    m_xTextBox.Locked = false;
                    m_yTextBox.Locked = false;
                    m_mapControl.Map.Refresh();
                    // After saving, listeners are told the geometry changed, and the cache and
                    // boxes are reread from the updated record.
                    m_mapControl.OnGeometryModified(new GeometryEventArgs(geometry.ID, false, m_layer));
                    GetGemetry();
                    RefreshTextBox();
                }
            }
            catch (Exception catchException)
            {
                TraceMessage.Show(catchException);
            }
        }
        private void GetPoint()
        {
            // Text that cannot be parsed raises an error, so a bad entry does not move the geometry.
            m_x = 0;
            m_y = 0;
            m_x = Convert.ToDouble(m_xTextBox.Text);
            m_y = Convert.ToDouble(m_yTextBox.Text);
            if(m_isFlipVertical)
            {
                // Example: with a CustomBounds height of 1000, a typed Y of 200 becomes 800.
                m_y = m_mapControl.Map.CustomBounds.Height - m_y;
            }
        }
        private void SetBoxVisible(bool visible, PrecisionEditorTextBox box)
        {
            if (box != null && box.Visible != visible)
            {
                // PrecisionVisible and Visible are updated together, and only when the visibility
                // actually changes.
                box.PrecisionVisible = visible;
                box.Visible = visible;
            }
        }
    }
}
