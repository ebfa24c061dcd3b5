/*
 * Keeps one working SymbolMarker in step with two views: the interactive MarkerEditor docked in
 * the right panel, and the SymbolChildrenControl stroke tree on the left. An edit in either view
 * raises an event, and the form turns that event into a change to the working marker and to the
 * other view. The m_initializingStrokes flag is raised around each of these pushes, so echo events
 * from the view being updated are ignored. The ID, name, origin and size fields map to marker
 * properties through fixed scale factors. After an OK result, the edited marker and the
 * CanOverride answer can be read back through their getters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI.Properties;
using SuperMap.Realspace;
using SuperMap.Mapping;
using Environment = System.Environment;

namespace SuperMap.UI
{
    internal partial class SymbolMarkerEditorInternalForm : Form, SuperMap.UI.ISymbolEditorForm
    {
        /// <summary>
        /// Created once by InitializeMarkerEditorControl during construction and disposed in
        /// Dispose; every handler assumes it is non-null.
        /// </summary>
        private MarkerEditor m_markerEditor;
        /// <summary>
        /// The working marker that every edit writes into. It is null until the SymbolMarker setter
        /// receives a non-null value, and the size, origin and OK handlers dereference it without a
        /// null check.
        /// </summary>
        private SymbolMarker m_symbolMarker;
        /// <summary>
        /// Reentrancy guard shared by all sync paths. A handler sets it before pushing data into
        /// the other view and clears it afterwards, so events raised by that push are ignored. If
        /// it is left true after an exception, every guarded handler stays inert.
        /// </summary>
        private bool m_initializingStrokes;

        public SymbolMarker SymbolMarker
        {
            get
            {
                return m_symbolMarker;
            }

            // Stores a new SymbolMarker built from the value, hands it to the stroke tree, enables
            // the settings group only when a marker exists, fills the fields from it, and then
            // calls RefreshEditingPreview() to rebuild the editor. Any exception is shown through
            // TraceMessage rather than thrown.
            set
            {
                try
                {
                    if (value != null)
                    {
                        m_symbolMarker = new SymbolMarker(value);
                    }
                    else
                    {
                        m_symbolMarker = null;
                    }

                    if (symbolChildrenControl != null)
                    {
                        symbolChildrenControl.Symbol = m_symbolMarker;
                    }

                    if (groupBoxMarkerSetting != null)
                    {
                        groupBoxMarkerSetting.Enabled = m_symbolMarker != null;
                        if (m_symbolMarker != null)
                        {
                            textBoxID.Text = m_symbolMarker.ID.ToString();
                            textBoxName.Text = m_symbolMarker.Name;
                            Point2D basePoint = m_symbolMarker.BasePoint;
                            // The base point is stored as a fraction and the spinner holds
                            // hundredths, rounded. For example, BasePoint.X 0.253 gives
                            // Math.Round(25.3) = 25.
                            integerUpDownControlOriginX.Value = (int)Math.Round(basePoint.X * 100d);
                            integerUpDownControlOriginY.Value = (int)Math.Round(basePoint.Y * 100d);
                            // Size is stored in tenths of a millimetre and shown in millimetres,
                            // so a Size of 35 displays 3.5.
                            doubleUpDownControlSize.Value = m_symbolMarker.Size / 10d;
                        }
                    }
                    RefreshEditingPreview();
                }
                catch (System.Exception exception)
                {
                    TraceMessage.Show(exception);
                }
            }
        }
        bool _isNeedMessage = true;

        /// <summary>
        /// Written only by the OK handler's overwrite prompt: Yes sets it true and No sets it
        /// false. When no prompt appears, it keeps its earlier value.
        /// </summary>
        bool _canOverride;
        /// <summary>
        ///  是否替换Library中原始数据
        /// </summary>
        public bool CanOverride
        {
            get { return _canOverride; }
        }

        /// <summary>
        /// 是否需要提示
        /// </summary>
        public bool IsNeedMessage
        {
            get
            {
                return this._isNeedMessage;
            }
            set
            {
                this._isNeedMessage = value;
            }
        }

        /// <summary>
        /// Setting true narrows the ID range to 10..32767, that is 2^15 − 1. Setting false changes
        /// nothing, so the minimum set in InitializeResources stays in force.
        /// </summary>
        internal bool IsInlineMarkerLibrary
        {
            set
            {
                if (value)
                {
                    textBoxID.MinInt32Value = 10;
                    textBoxID.MaxInt32Value = (int)Math.Pow(2, 15) - 1;
                }
            }
        }

        #region ISymbolEditor 成员

        public Symbol Symbol
        {
            get
            {
                return this.SymbolMarker;
            }
            // A symbol that is not a SymbolMarker becomes null through the as-cast, which clears
            // the fields and disables the settings group.
            set
            {
                SymbolMarker = value as SymbolMarker;
            }
        }

        public SymbolLibrary Library
        {
            // Chooses the resource library by the symbol's type family: line-like types go to
            // LineLibrary, fill to FillLibrary, marker-like types to MarkerLibrary. Any other type
            // returns null. Reading this while Symbol is null throws, because Type is read first.
            get
            {
                SymbolLibrary symbolLibrary = null;
                switch (this.Symbol.Type)
                {
                    case SymbolType.Line:
                    case SymbolType.Pipe:
                    case SymbolType.LinePattern:
                        {
                            symbolLibrary = Resources.LineLibrary;
                            break;
                        }
                    case SymbolType.Fill:
                        {
                            symbolLibrary = Resources.FillLibrary;
                            break;
                        }
                    case SymbolType.Marker:
                    case SymbolType.Exclusion:
                    case SymbolType.VectorMarker:
                        {
                            symbolLibrary = Resources.MarkerLibrary;
                            break;
                        }
                }
                return symbolLibrary;
            }
        }

        /// <summary>
        /// This form keeps no preview style: the getter always returns null and assignments are
        /// dropped.
        /// </summary>
        public GeoStyle PreviewStyle
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        bool m_isNewSymbol;
        public bool IsNewSymbol
        {
            get
            {
                return m_isNewSymbol;
            }
            set
            {
                m_isNewSymbol = value;
            }
        }

        public Resources Resources
        {
            get
            {
                return this.m_markerEditor.Resources;
            }
            // The same Resources object goes to both the editor and the stroke tree, so the two
            // views read from one source. The getter reads it back from the editor.
            set
            {
                this.m_markerEditor.Resources = value;
                this.symbolChildrenControl.Resources = value;
            }
        }
        #endregion

        #region ISymbolEditorForm 成员

        public void RefreshEditingPreview()
        {
            // The parameterless overload passes false, false, which is the full refresh: reload
            // the editor from the marker, reselect, and move the origin.
            RefreshEditingPreview(false, false);
        }

        public void RefreshPreview()
        {
            //空实现，无用
        }

        public System.Windows.Forms.DialogResult FormShowDialog(IWin32Window owner)
        {
            return this.ShowDialog(owner);
        }

        public void DisposeForm()
        {
            this.Dispose();
        }

        #endregion

        public SymbolMarkerEditorInternalForm()
        {
            InitializeComponent();
            this.InitializeResources();
            this.InitializeMarkerEditorControl();
            // Initialize runs before the ValueChanged handlers are attached, so no handler runs
            // while setting up the spinners. The handlers dereference m_symbolMarker, which is
            // still null at this point.
            integerUpDownControlOriginX.Initialize(0, UIBase.SymbolMarker.MAP_VIEWBOUNDS, UIBase.SymbolMarker.MAP_VIEWBOUNDS / 2);
            integerUpDownControlOriginY.Initialize(0, UIBase.SymbolMarker.MAP_VIEWBOUNDS, UIBase.SymbolMarker.MAP_VIEWBOUNDS / 2);
            // The size spinner works in millimetres with one decimal, so its 0.1 to 25.5 range
            // maps to integer Size values 1 to 255 after the ×10 conversion in the size handler.
            doubleUpDownControlSize.Initialize(0.1, 25.5, 10d);
            integerUpDownControlOriginX.ValueChanged += new EventHandler(this.m_integerUpDownControlOriginX_ValueChanged);
            integerUpDownControlOriginY.ValueChanged += new EventHandler(this.m_integerUpDownControlOriginY_ValueChanged);
            doubleUpDownControlSize.ValueChanged += new EventHandler(this.m_doubleUpDownControlSize_ValueChanged);
            // Shifts OK into Cancel's slot and Cancel into Save's slot, then hides Save. With the
            // designer positions of x = 455, 536 and 617, OK ends at 536 and Cancel at 617, with
            // no gap at the right edge.
            m_buttonOK.Location = m_buttonCancel.Location;
            m_buttonCancel.Location = m_buttonSave.Location;
            m_buttonSave.Visible = false;
            m_symbolMarker = null;
            // Tree events (selection, visibility check boxes, property edits and reordering) are
            // routed into the editor's model by the handlers below.
            this.symbolChildrenControl.ChildrenTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ChildrenTree_AfterSelect);
            this.symbolChildrenControl.ChildrenTree.SymbolNodeCheckedChanged += new SymbolNodeCheckedChangedEventHandler(this.ChildrenTree_SymbolNodeCheckedChanged);
            this.symbolChildrenControl.PropertyChanged += new EventHandler(this.symbolChildrenControl_PropertyChanged);

            this.symbolChildrenControl.ChildMovedUp += new ChildEventHandler(this.symbolChildrenControl_ChildMovedUp);
            this.symbolChildrenControl.ChildMovedDown += new ChildEventHandler(this.symbolChildrenControl_ChildMovedDown);
            this.symbolChildrenControl.ChildMovedToTop += new ChildEventHandler(this.symbolChildrenControl_ChildMovedToTop);
            this.symbolChildrenControl.ChildMovedToBottom += new ChildEventHandler(this.symbolChildrenControl_ChildMovedToBottom);
            this.symbolChildrenControl.ChildDeleted += new ChildEventHandler(this.symbolChildrenControl_ChildDeleted);
            this.symbolChildrenControl.ChildrenAdded += new ChildrenEventHandler(this.symbolChildrenControl_ChildrenAdded);
        }

        private void InitializeResources()
        {
            this.groupBoxMarkerSetting.Text = StringResources.String_MarkerEditor_SymbolProperty;
            this.label5.Text = StringResources.String_DefaultSize;
            this.label4.Text = StringResources.String_SymbolNumber;
            this.label3.Text = StringResources.String_SymbolMarker_mm;
            this.label2.Text = StringResources.String_SymbolName;
            this.label1.Text = StringResources.String_SymbolOrigin;
            this.groupBox2.Text = StringResources.String_InteractiveEditor;
            this.groupBoxChildTree.Text = StringResources.String_SymbolEditor_ManageChildren;

            this.Text = StringResources.String_SymbolMarkerEditor;
            this.m_buttonOK.Text = StringResources.String_Button_OK;
            this.m_buttonCancel.Text = StringResources.String_Button_Cancel;
            // Replaces the designer minimum of 1 so user IDs start just above the system marker
            // range. IsInlineMarkerLibrary can later replace this minimum with 10.
            this.textBoxID.MinInt32Value = SymbolLibrary.SystemSymbolMarkerMaxID + 1;
        }

        /// <summary>
        /// Builds a new marker from the working one, then removes every stroke whose index is not
        /// in e.Indexes. The loop runs from the end so that lower indexes stay valid. With 5
        /// strokes and Indexes {3, 4}, it removes 2, 1 and 0 and keeps the two added strokes. The
        /// result is then appended to the editor under the guard.
        /// </summary>
        private void symbolChildrenControl_ChildrenAdded(object sender, ChildrenEventArgs e)
        {
            SymbolMarker symbolMarker = new SymbolMarker(m_symbolMarker);
            int count = symbolMarker.Count;
            for (int i = count - 1; i >= 0; i--)
            {
                if (!e.Indexes.Contains(i))
                {
                    symbolMarker.Remove(i);
                }
            }
            if (!m_initializingStrokes)
            {
                if (m_markerEditor != null)
                {
                    m_initializingStrokes = true;
                    m_markerEditor.AppendSymbolMarker(symbolMarker);
                    m_initializingStrokes = false;
                }
            }
        }

        /// <summary>
        /// The tree reports a position; the model removes by geometry ID, so the position is
        /// translated with GetIDFromIndex first.
        /// </summary>
        private void symbolChildrenControl_ChildDeleted(object sender, ChildEventArgs e)
        {
            m_markerEditor.MarkerEditField.MarkerEditorModel.Remove(m_markerEditor.MarkerEditField.MarkerEditorModel.GetIDFromIndex(e.Index));
        }

        /// <summary>
        /// Top and bottom are inverted between the views: moving to the tree's bottom calls the
        /// model's MoveFirst, and moving to the top calls MoveLast.
        /// </summary>
        private void symbolChildrenControl_ChildMovedToBottom(object sender, ChildEventArgs e)
        {
            m_markerEditor.MarkerEditField.MarkerEditorModel.MoveFirst(e.Index);
        }

        private void symbolChildrenControl_ChildMovedToTop(object sender, ChildEventArgs e)
        {
            m_markerEditor.MarkerEditField.MarkerEditorModel.MoveLast(e.Index);
        }

        private void symbolChildrenControl_ChildMovedDown(object sender, ChildEventArgs e)
        {
            m_markerEditor.MarkerEditField.MarkerEditorModel.MoveNext(e.Index);
        }

        private void symbolChildrenControl_ChildMovedUp(object sender, ChildEventArgs e)
        {
            m_markerEditor.MarkerEditField.MarkerEditorModel.MovePrev(e.Index);
        }

        /// <summary>
        /// Shared by the tree's and the editor's PropertyChanged events. Both push the working
        /// marker's stroke properties into the editor model through ResetStrokeProperties.
        /// </summary>
        private void symbolChildrenControl_PropertyChanged(object sender, EventArgs e)
        {
            this.ResetStrokeProperties();
        }

        /// <summary>
        /// Creates the editor once, docks it into the panel and subscribes to its geometry,
        /// undo/redo, origin, conversion and ruler events. The null check makes repeated calls do
        /// nothing.
        /// </summary>
        private void InitializeMarkerEditorControl()
        {
            if (m_markerEditor == null)
            {
                m_markerEditor = new MarkerEditor();
                this.panelMarkerEditor.Controls.Add(m_markerEditor);
                m_markerEditor.Dock = DockStyle.Fill;
                m_markerEditor.Name = "m_symbolMarkerEditorControl";
                m_markerEditor.GeometryAdded += new GeometryEventHandler(this.m_symbolMarkerEditorControl_GeometryAdded);
                m_markerEditor.GeometryDeleted += new GeometryEventHandler(this.m_symbolMarkerEditorControl_GeometryDeleted);
                m_markerEditor.GeometryModified += new GeometryEventHandler(this.m_symbolMarkerEditorControl_GeometryModified);
                m_markerEditor.GeometrySelectChanged += new GeometrySelectChangedEventHandler(this.m_symbolMarkerEditorControl_GeometrySelectChanged);
                m_markerEditor.Redone += new RedoneEventHandler(this.m_symbolMarkerEditorControl_Redone);
                m_markerEditor.Undone += new UndoneEventHandler(this.m_symbolMarkerEditorControl_Undone);
                m_markerEditor.OriginInputed += new PointInputEventHandler(this.m_symbolMarkerEditorControl_OriginInputed);
                m_markerEditor.MultiDeleted += new MultiDeletedEventHandler(m_symbolMarkerEditorControl_MultiDeleted);
                m_markerEditor.PropertyChanged += new EventHandler(symbolChildrenControl_PropertyChanged);
                m_markerEditor.GeometryConverted += new EventHandler(m_symbolMarkerEditorControl_GeometryConverted);
                m_markerEditor.RulerUnitChanged += new EventHandler(m_markerEditor_RulerUnitChanged);
            }
        }

        /// <summary>
        /// When the editor's ruler is in marker-size mode, it is given the marker's stored Size so
        /// the ruler scale matches the DefaultSize field.
        /// </summary>
        private void m_markerEditor_RulerUnitChanged(object sender, EventArgs e)
        {
            if (m_markerEditor.UseMarkerSizeRuler)
            {
                m_markerEditor.MarkerSize = this.m_symbolMarker.Size;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
        }

        /// <summary>
        /// Tree node indexes are first converted with ExchangeIndex to model positions, then to
        /// geometry IDs. Checking a node removes its IDs from the editor's hidden list and selects
        /// them. Unchecking adds each ID once to the hidden list and clears the selection with -1.
        /// The map is redrawn in both cases.
        /// </summary>
        private void ChildrenTree_SymbolNodeCheckedChanged(object sender, SymbolNodeCheckedChangedEventArgs e)
        {
            int length = e.Indexes.Length;
            int[] iDs = new int[length];
            for (int i = 0; i < length; i++)
            {
                iDs[i] = (m_markerEditor.MarkerEditField.MarkerEditorModel.GetIDFromIndex(this.symbolChildrenControl.ChildrenTree.ExchangeIndex(e.Indexes[i])));
            }
            if (e.Checked)
            {
                foreach (int id in iDs)
                {
                    m_markerEditor.UnvisibleGeometryIDs.Remove(id);
                }
                m_markerEditor.SetSelectGeometryIDs(iDs);
            }
            else
            {
                foreach (int id in iDs)
                {
                    if (!m_markerEditor.UnvisibleGeometryIDs.Contains(id))
                    {
                        m_markerEditor.UnvisibleGeometryIDs.Add(id);
                    }
                }
                m_markerEditor.SetSelectGeometryId(-1);
            }
            m_markerEditor.MarkerEditField.MapControl.Map.Refresh();

        }

        /// <summary>
        /// Collects the working marker's strokes for the selected nodes and gives that same array
        /// to both the tree control and the editor. It then refreshes only the selection, with
        /// onlySelectedItem true. When no node is selected, the stroke arrays are left unchanged
        /// but the selection refresh still runs.
        /// </summary>
        private void ChildrenTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNode[] treeNodes = symbolChildrenControl.ChildrenTree.SelectedNodes;
                int count = treeNodes.Length;
                if(count>0)
                {
                    SymbolMarkerStroke[] newSymbolMarkerStrokes = new SymbolMarkerStroke[count];
                    for (int i = 0; i < count; i++)
                    {
                        newSymbolMarkerStrokes[i] = m_symbolMarker[this.symbolChildrenControl.ChildrenTree.ExchangeIndex(treeNodes[i].Index)];
                    }
                    this.symbolChildrenControl.SymbolMarkerStrokes = newSymbolMarkerStrokes;
                    this.m_markerEditor.SymbolMarkerStrokes = newSymbolMarkerStrokes;
                }
                RefreshEditingPreview(true, false);
            }
            catch (System.Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// Reloads the whole working marker into the editor under the guard, so geometry events
        /// raised during the reload do not write back into the marker.
        /// </summary>
        private void ResetMarkerEditorControlData()
        {
            if (!m_initializingStrokes)
            {
                if (m_markerEditor != null)
                {
                    m_initializingStrokes = true;
                    m_markerEditor.SetSymbolMarker(m_symbolMarker);
                    m_initializingStrokes = false;
                }
            }
        }

        /// <summary>
        /// Pushes stroke properties, not geometry, from the working marker into the editor model
        /// under the guard.
        /// </summary>
        private void ResetStrokeProperties()
        {
            if (!m_initializingStrokes)
            {
                if (m_markerEditor != null)
                {
                    m_initializingStrokes = true;
                    m_markerEditor.MarkerEditField.MarkerEditorModel.SetProperties(m_symbolMarker);
                    m_initializingStrokes = false;
                }
            }
        }

        /// <summary>
        /// Converts millimetres back to tenths, and writes only when the result differs. For
        /// example, 3.5 gives (int)35.0 = 35. The cast truncates, while the setter's display path
        /// divides by 10. When the ruler is in marker-size mode, it is updated with the new Size.
        /// </summary>
        private void m_doubleUpDownControlSize_ValueChanged(object sender, EventArgs e)
        {
            if (m_symbolMarker.Size != (int)(doubleUpDownControlSize.Value * 10d))
            {
                m_symbolMarker.Size = (int)(doubleUpDownControlSize.Value * 10d);
                if (m_markerEditor.UseMarkerSizeRuler)
                {
                    m_markerEditor.MarkerSize = m_symbolMarker.Size;
                }
            }
        }

        /// <summary>
        /// Hundredths in the spinner become a fraction in the base point, so 25 becomes 0.25. Only
        /// the origin is refreshed, with onlyOrigin true. The guard also blocks this handler while
        /// another sync path is running.
        /// </summary>
        private void m_integerUpDownControlOriginY_ValueChanged(object sender, EventArgs e)
        {
            if (!m_initializingStrokes)
            {
                m_initializingStrokes = true;
                Point2D point2D = m_symbolMarker.BasePoint;
                double y = integerUpDownControlOriginY.Value / 100d;
                if (point2D.Y != y)
                {
                    point2D.Y = y;
                    m_symbolMarker.BasePoint = point2D;
                    RefreshEditingPreview(false, true);
                }
                m_initializingStrokes = false;
            }
        }

        /// <summary>
        /// The same as the Y handler for the X axis: the spinner value divided by 100 becomes
        /// BasePoint.X, and only the editor's origin marker is redrawn.
        /// </summary>
        private void m_integerUpDownControlOriginX_ValueChanged(object sender, EventArgs e)
        {
            if (!m_initializingStrokes)
            {
                m_initializingStrokes = true;
                Point2D point2D = m_symbolMarker.BasePoint;
                double x = integerUpDownControlOriginX.Value / 100d;
                if (point2D.X != x)
                {
                    point2D.X = x;
                    m_symbolMarker.BasePoint = point2D;
                    RefreshEditingPreview(false, true);
                }
                m_initializingStrokes = false;
            }
        }

        /// <summary>
        /// The editor reports the origin in map coordinates. Dividing by MAP_VIEWBOUNDS and
        /// multiplying by 100 truncates it to a whole-number percentage, so a point at half the
        /// view bound gives 50.
        /// </summary>
        private void m_symbolMarkerEditorControl_OriginInputed(object sender, PointInputEventArgs e)
        {
            integerUpDownControlOriginX.Value = (int)(e.X / UIBase.SymbolMarker.MAP_VIEWBOUNDS * 100d);
            integerUpDownControlOriginY.Value = (int)(e.Y / UIBase.SymbolMarker.MAP_VIEWBOUNDS * 100d);
        }

        /// <summary>
        /// Converts a newly drawn geometry into strokes. It scales the geometry's bounds by
        /// SYMBOL_INTER_SIZE over MAP_VIEWBOUNDS, then uses FromGeoCompound for compounds and
        /// FromGeometry for everything else. The resulting strokes are appended to the working
        /// marker and the tree is rebuilt under the guard.
        /// </summary>
        private void m_symbolMarkerEditorControl_GeometryAdded(object sender, GeometryEventArgs e)
        {
            if (!m_initializingStrokes)
            {
                Geometry geometry = m_markerEditor.GetGeometryFromID(e.ID);
                if (geometry != null)
                {
                    SymbolMarker symbolMarker = new SymbolMarker();
                    //缩小map大小为symbol大小
                    double scale = (double)UIBase.SymbolMarker.SYMBOL_INTER_SIZE / UIBase.SymbolMarker.MAP_VIEWBOUNDS;
                    Rectangle2D bounds = geometry.Bounds;
                    geometry.Resize(new Rectangle2D(bounds.Left * scale, bounds.Bottom * scale, bounds.Right * scale, bounds.Top * scale));
                    GeoCompound geoCompound = geometry as GeoCompound;
                    if (geoCompound != null)
                    {
                        symbolMarker.FromGeoCompound(geoCompound, UIBase.SymbolMarker.MARKERBOUDS, true);
                    }
                    else
                    {
                        symbolMarker.FromGeometry(geometry, UIBase.SymbolMarker.MARKERBOUDS);
                    }
                    m_initializingStrokes = true;
                    int count = symbolMarker.Count;
                    bool isLineColorFixed = false;
                    bool isFillColorFixed = false;
                    bool isTextColorFixed = false;
                    // The editor's Tag sets the fixed-color flags. A bool fixes only the text
                    // color. A SymbolMarkerStrokeStyle supplies the line and fill flags. With no
                    // Tag, any non-black style color counts as fixed: a red line with a black fill
                    // gives line fixed, fill not fixed and text not fixed.
                    if (m_markerEditor != null && m_markerEditor.Tag != null)
                    {
                        if (m_markerEditor.Tag is bool)
                        {
                            isTextColorFixed = (bool)m_markerEditor.Tag;
                        }
                        else if (m_markerEditor.Tag is SymbolMarkerStrokeStyle)
                        {
                            SymbolMarkerStrokeStyle style = (SymbolMarkerStrokeStyle)m_markerEditor.Tag;
                            isLineColorFixed = style.IsLineColorFixed;
                            isFillColorFixed = style.IsFillColorFixed;
                        }
                    }
                    else if(geometry.Style!=null)
                    {
                        isLineColorFixed = geometry.Style.LineColor.ToArgb() != Color.Black.ToArgb();
                        isFillColorFixed = geometry.Style.FillForeColor.ToArgb() != Color.Black.ToArgb();
                        isTextColorFixed = isFillColorFixed;
                    }
                    for (int i = 0; i < count; i++)
                    {
                        symbolMarker[i].IsLineColorFixed = isLineColorFixed;
                        symbolMarker[i].IsFillColorFixed = isFillColorFixed;
                        symbolMarker[i].IsTextColorFixed = isTextColorFixed;
                        m_symbolMarker.Add(symbolMarker[i]);
                    }
                    // Only the last stroke of the working marker receives the geometry's line
                    // width. Convert.ToInt32 rounds half to even, so 2.5 becomes 2, and 0.4
                    // becomes 0 and is raised to the minimum of 1.
                    if (geometry.Style != null && m_symbolMarker.Count > 0)
                    {
                        int lineWidth = Convert.ToInt32(geometry.Style.LineWidth);
                        if (lineWidth < 1)
                        {
                            lineWidth = 1;
                        }
                        m_symbolMarker[m_symbolMarker.Count - 1].LineWidth = lineWidth;
                    }
                    this.ResetTreeNodes();
                    m_initializingStrokes = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree nodes with the editor's current selection, then reapplies the
        /// unchecked state for hidden geometries, which a rebuild would otherwise lose. Any
        /// exception is shown rather than thrown.
        /// </summary>
        private void ResetTreeNodes()
        {
            try
            {
                this.symbolChildrenControl.ResetNodes(this.GetSelectedStrokeIndexes());
                SetTreeNodeCheckState();
            }
            catch (System.Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// Each hidden geometry ID becomes a model index, then a tree index through ExchangeIndex.
        /// The node is unchecked only if that index is below the node count.
        /// </summary>
        private void SetTreeNodeCheckState()
        {
            try
            {
                if (m_markerEditor.UnvisibleGeometryIDs.Count > 0)
                {
                    foreach (int id in m_markerEditor.UnvisibleGeometryIDs)
                    {
                        int index = m_markerEditor.MarkerEditField.MarkerEditorModel.GetIndexFromID(id);
                        index = symbolChildrenControl.ChildrenTree.ExchangeIndex(index);
                        if (symbolChildrenControl.ChildrenTree.Nodes.Count > index)
                        {
                            symbolChildrenControl.ChildrenTree.Nodes[index].Checked = false;
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// Single deletions are handled here only when the editor is not in a multi-delete. The
        /// stroke is removed at the editor's DeletingIndex, so the marker and editor stay aligned
        /// by position.
        /// </summary>
        private void m_symbolMarkerEditorControl_GeometryDeleted(object sender, GeometryEventArgs e)
        {
            if (!m_initializingStrokes && !this.m_markerEditor.MultiDeleting)
            {
                m_initializingStrokes = true;
                m_symbolMarker.Remove(m_markerEditor.DeletingIndex);
                this.ResetTreeNodes();
                m_initializingStrokes = false;
            }
        }

        /// <summary>
        /// Handles only a multi-delete, the opposite condition to the single-delete handler, so
        /// each deletion is applied once. Indexes are removed starting from the end of the list.
        /// </summary>
        private void m_symbolMarkerEditorControl_MultiDeleted(object sender, MultiDeletedEventArgs args)
        {
            if (!this.m_initializingStrokes && this.m_markerEditor.MultiDeleting)
            {
                m_initializingStrokes = true;
                IList<int> indexs = args.Indexes.Values;
                int count = indexs.Count;
                for (int i = count - 1; i >= 0; i--)
                {
                    this.m_symbolMarker.Remove(indexs[i]);
                }
                this.ResetTreeNodes();
                m_initializingStrokes = false;
            }
        }

        /// <summary>
        /// Reconverts the edited geometry at the same scale as when it was added. If it yields
        /// exactly one stroke, that stroke replaces the one at ProcessingIndex and inherits its
        /// fixed-color flags and text height. The pen style is carried over only when the new
        /// stroke has a fixed, non-zero transparency. The tree node and selection are refreshed
        /// even when the stroke count is not one.
        /// </summary>
        private void m_symbolMarkerEditorControl_GeometryModified(object sender, GeometryEventArgs e)
        {
            if (!m_initializingStrokes)
            {
                Geometry geometry = m_markerEditor.GetGeometryFromID(e.ID);
                if (geometry != null)
                {
                    SymbolMarker symbolMarker = new SymbolMarker();
                    if (geometry != null)
                    {
                        //缩小map大小为symbol大小
                        double scale = (double)UIBase.SymbolMarker.SYMBOL_INTER_SIZE / UIBase.SymbolMarker.MAP_VIEWBOUNDS;
                        Rectangle2D bounds = geometry.Bounds;
                        geometry.Resize(new Rectangle2D(bounds.Left * scale, bounds.Bottom * scale, bounds.Right * scale, bounds.Top * scale));
                        GeoCompound geoCompound = geometry as GeoCompound;
                        if (geoCompound != null)
                        {
                            symbolMarker.FromGeoCompound(geoCompound, UIBase.SymbolMarker.MARKERBOUDS, true);
                        }
                        else
                        {
                            symbolMarker.FromGeometry(geometry, UIBase.SymbolMarker.MARKERBOUDS);
                        }
                        m_initializingStrokes = true;
                        int index = m_markerEditor.ProcessingIndex;

                        if (symbolMarker.Count == 1)
                        {
                            symbolMarker[0].IsFillColorFixed = m_symbolMarker[index].IsFillColorFixed;
                            symbolMarker[0].IsLineColorFixed = m_symbolMarker[index].IsLineColorFixed;
                            symbolMarker[0].IsTextColorFixed = m_symbolMarker[index].IsTextColorFixed;
                            symbolMarker[0].TextHeight = m_symbolMarker[index].TextHeight;
                            if (symbolMarker[0].IsTransPercentFixed && symbolMarker[0].TransPercent!=0)
                            {
                                symbolMarker[0].PenStyle = m_symbolMarker[index].PenStyle;
                            }
                            m_symbolMarker[index] = symbolMarker[0];
                        }
                        this.symbolChildrenControl.ChildrenTree.RefreshNode(index);
                        this.symbolChildrenControl.ChildrenTree.ChangeSelection(this.GetSelectedStrokeIndexes());
                        m_initializingStrokes = false;
                    }
                }
            }
        }

        private void m_symbolMarkerEditorControl_GeometrySelectChanged(object sender, GeometrySelectChangedEventArgs e)
        {
            if (!m_initializingStrokes)
            {
                m_initializingStrokes = true;
                this.symbolChildrenControl.ChildrenTree.ChangeSelection(this.GetSelectedStrokeIndexes());
                m_initializingStrokes = false;
            }
        }

        /// <summary>
        /// The sender's Tag carries the IDs of the converted geometries. Each ID that maps to a
        /// valid index and geometry is reconverted with FromGeometry, replaces its stroke when the
        /// result has exactly one stroke (keeping the fixed-color flags), and has its node
        /// refreshed. The tree selection is then set to the collected indexes.
        /// </summary>
        private void m_symbolMarkerEditorControl_GeometryConverted(object sender, EventArgs e)
        {
            Geometry geometry = null;
            Control control = (Control)sender;
            if (control != null && control.Tag != null && control.Tag is System.Collections.Generic.List<int>)
            {
                List<int> handles = (System.Collections.Generic.List<int>)control.Tag;
                if (handles != null && handles.Count > 0)
                {
                    int[] changedNodes = new int[handles.Count];
                    for (int i = 0; i < handles.Count; i++)
                    {
                        int index = m_markerEditor.GetIndexByID(handles[i]);
                        geometry = m_markerEditor.GetGeometryFromID(handles[i]);
                        if (index >= 0 && geometry != null)
                        {
                            SymbolMarker symbolMarker = new SymbolMarker();
                            if (geometry != null)
                            {
                                //缩小map大小为symbol大小
                                double scale = (double)UIBase.SymbolMarker.SYMBOL_INTER_SIZE / UIBase.SymbolMarker.MAP_VIEWBOUNDS;
                                Rectangle2D bounds = geometry.Bounds;
                                geometry.Resize(new Rectangle2D(bounds.Left * scale, bounds.Bottom * scale, bounds.Right * scale, bounds.Top * scale));
                                symbolMarker.FromGeometry(geometry, UIBase.SymbolMarker.MARKERBOUDS);
                                if (symbolMarker.Count == 1)
                                {
                                    symbolMarker[0].IsFillColorFixed = m_symbolMarker[index].IsFillColorFixed;
                                    symbolMarker[0].IsLineColorFixed = m_symbolMarker[index].IsLineColorFixed;
                                    symbolMarker[0].IsTextColorFixed = m_symbolMarker[index].IsTextColorFixed;
                                    m_symbolMarker[index] = symbolMarker[0];
                                }
                                this.symbolChildrenControl.ChildrenTree.RefreshNode(index);
                                changedNodes[i] = index;
                            }
                        }
                    }
                    this.symbolChildrenControl.ChildrenTree.ChangeSelection(changedNodes);
                }

            }
            // Only the geometry fetched in the last loop iteration is still referenced here, and
            // it is disposed.
            if (geometry != null)
            {
                geometry.Dispose();
                geometry = null;
            }
        }

        /// <summary>
        /// Translates the editor's selected geometry IDs into model positions, in the editor's
        /// order. ExchangeIndex is not applied here; ChangeSelection and ResetNodes receive model
        /// positions.
        /// </summary>
        private int[] GetSelectedStrokeIndexes()
        {
            int[] ids = m_markerEditor.GetSelectGeometryIDs();
            int count = ids.Length;
            int[] indexes = new int[count];
            MarkerEditorModel model = m_markerEditor.MarkerEditField.MarkerEditorModel;
            for (int j = 0; j < count; j++)
            {
                indexes[j] = model.GetIndexFromID(ids[j]);
            }
            return indexes;
        }

        private void m_symbolMarkerEditorControl_Undone(object sender, EventArgs e)
        {
            if (!m_initializingStrokes)
            {
                ResetSymbolMarker();
            }
        }

        private void m_symbolMarkerEditorControl_Redone(object sender, EventArgs e)
        {
            if (!m_initializingStrokes)
            {
                ResetSymbolMarker();
            }
        }

        /// <summary>
        /// Undo and redo go through here: the working marker is emptied by removing index 0 once
        /// per stroke, then refilled from the editor model's marker, and the tree is rebuilt. A
        /// null model marker leaves the working marker empty.
        /// </summary>
        private void ResetSymbolMarker()
        {
            SymbolMarker symbolMarker = m_markerEditor.MarkerEditField.MarkerEditorModel.GetSymbolMarker();
            m_initializingStrokes = true;
            int count = m_symbolMarker.Count;
            for (int i = 0; i < count; i++)
            {
                m_symbolMarker.Remove(0);
            }

            if (symbolMarker != null)
            {
                count = symbolMarker.Count;
                for (int i = 0; i < count; i++)
                {
                    m_symbolMarker.Add(symbolMarker[i]);

                }
            }
            this.ResetTreeNodes();
            m_initializingStrokes = false;
        }

        /// <summary>
        /// The ID and name are committed only when the marker has strokes and the ID text parses.
        /// An ID outside the text box range shows the allowed range and keeps the dialog open.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            int id = -2;
            if (m_symbolMarker.Count > 0 && int.TryParse(textBoxID.Text, out id))
            {
                if (textBoxID.CurrentErrorType != NumericOnlyTextBox.ErrorType.ET_NONE)
                {
                    MessageBox.Show(string.Format(StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDError, textBoxID.MinInt32Value, textBoxID.MaxInt32Value), StringResources.String_MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // A changed ID that already exists in the library triggers a prompt with Cancel as
                // the default. Yes or No records the overwrite choice in _canOverride. Cancel
                // restores the old ID text and keeps the dialog open. With IsNeedMessage false,
                // the ID is applied without asking.
                if (id != m_symbolMarker.ID)
                {
                    if (_isNeedMessage && Library.Contains(id))
                    {
                        string format = StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver1 + Environment.NewLine + StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver2;
                        string message = string.Format(format, id);
                        DialogResult result = MessageBox.Show(message, StringResources.String_MessageBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button3);
                        switch (result)
                        {
                            case DialogResult.Yes:
                                _canOverride = true;
                                break;
                            case DialogResult.No:
                                _canOverride = false;
                                break;
                            case DialogResult.Cancel:
                                {
                                    this.textBoxID.Text = this.m_symbolMarker.ID.ToString();
                                    return;
                                }
                        }
                    }
                    m_symbolMarker.SetID(id, true);
                }
                m_symbolMarker.Name = textBoxName.Text;
            }
            // If the model rejects the marker, DialogResult is not set and the dialog stays open.
            // A valid marker with no strokes closes as Cancel rather than OK.
            if (m_markerEditor.MarkerEditField.MarkerEditorModel.GetSymbolMarkerValid(m_symbolMarker))
            {
                this.DialogResult = m_symbolMarker.Count > 0 ? DialogResult.OK : DialogResult.Cancel;//处理在编辑界面选择确定，以及从库中拽出的symbol消失的问题。
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void m_buttonSave_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The flags select the steps. (false, false) reloads the editor, reselects and moves the
        /// origin. (true, false) only reselects. (false, true) only moves the origin. (true, true)
        /// reselects and moves the origin without reloading. Selection converts tree node indexes
        /// through ExchangeIndex and GetIDFromIndex into geometry IDs.
        /// </summary>
        private void RefreshEditingPreview(bool onlySelectedItem, bool onlyOrigin)
        {
            try
            {
                if (m_symbolMarker != null)
                {
                    if (!onlySelectedItem && !onlyOrigin)
                    {
                        ResetMarkerEditorControlData();
                    }
                    if (onlySelectedItem || !onlyOrigin)
                    {
                        SymbolChildrenTree tree = this.symbolChildrenControl.ChildrenTree;
                        MarkerEditorModel model = this.m_markerEditor.MarkerEditField.MarkerEditorModel;
                        TreeNode[] treeNodes = tree.SelectedNodes;
                        int count = treeNodes.Length;
                        int[] indexes = new int[count];
                        for (int i = 0; i < count; i++)
                        {
                            indexes[i] = model.GetIDFromIndex(tree.ExchangeIndex(treeNodes[i].Index));
                        }
                        this.m_markerEditor.SetSelectGeometryIDs(indexes);
                    }
                    if (onlyOrigin || !onlySelectedItem)
                    {
                        m_markerEditor.MarkerEditField.ChangeBaseMarker(m_symbolMarker.BasePoint);
                    }
                }
            }
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// A double-click on the non-client area is handled here instead of by the base class: it
        /// toggles between normal and maximized, hides the editor's large view when maximized and
        /// shows it when restored, then zooms the map to its full extent.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == (int)Enums.WMessages.WM_NCLBUTTONDBLCLK)
            {
                if (this.WindowState == FormWindowState.Normal)
                {
                    this.WindowState = FormWindowState.Maximized;
                    m_markerEditor.SetLargeViewVisible(false);
                }
                else if (this.WindowState == FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Normal;
                    m_markerEditor.SetLargeViewVisible(true);
                }
                m_markerEditor.MarkerEditField.MapControl.Map.ViewEntire();
            }
            else
            {
                base.WndProc(ref m);
            }

        }

        /// <summary>
        /// The marker editor is disposed whatever the value of disposing, and the field is set to
        /// null so a second Dispose call skips it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (m_markerEditor != null)
            {
                m_markerEditor.Dispose();
                m_markerEditor = null;
            }
            base.Dispose(disposing);
        }
    }
}
