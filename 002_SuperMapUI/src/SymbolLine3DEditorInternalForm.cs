/*
 * Edits a 3D line symbol in a modal dialog. The SymbolLine setter builds a working line and a
 * separate original line from the caller's symbol, fills the ID, name and thumbnail fields, and
 * hands the working line to a tree of line bases. Selecting a tree node swaps the right-hand panel
 * between a model selector and a marker selector bound to that line base; their changes, node
 * deletion and the width spinner re-render a fixed preview line in a SceneControl. That control,
 * the original inline-marker snapshot and the tree event subscriptions are set up only when the
 * window handle is created, so Resources and SymbolLine should be assigned before the dialog is
 * shown. OK validates the ID and name, tidies inline markers added to the library and captures a
 * thumbnail after a short timer if none is set; closing without OK removes added markers and
 * restores the snapshots.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.UI
{
    internal partial class SymbolLine3DEditorInternalForm : Form, ISymbolEditorForm
    {
        /// <summary>
        /// 三维线符号编辑窗体
        /// </summary>
        public SymbolLine3DEditorInternalForm()
        {
            // Order matters: the designer controls must exist before Initialize adds the marker
            // selector and style, and SetLineWidthControlLocation reads control sizes that are
            // only final after InitializeComponent and InitializeResources.
            InitializeComponent();
            Initialize();
            InitializeResources();
            SetLineWidthControlLocation();
            // Deferring to HandleCreated means the scene control and the original-marker snapshot
            // are built from whatever Resources and SymbolLine were assigned between construction
            // and showing the dialog.
            this.HandleCreated += new EventHandler(SymbolLine3DEditorInternalForm_HandleCreated);
            this.HandleDestroyed += new EventHandler(SymbolLine3DEditorInternalForm_HandleDestroyed);
            this.Shown += new EventHandler(SymbolLine3DEditorInternalForm_Shown);
            this.Closing += new System.ComponentModel.CancelEventHandler(SymbolLine3DEditorInternalForm_Closing);
        }

        #region 公共属性
        /// <summary>
        /// [设置/获取]对象
        /// </summary>
        public SymbolLine SymbolLine
        {
            get
            {
                return m_symbolLine;
            }
            set
            {
                if (value != null)
                {
                    // Two separate objects are built: m_symbolLine is the one edited and rendered,
                    // while m_originalSymbolLine is read later by GetLineBaseSymbols to learn
                    // which inline markers the symbol referred to before editing.
                    m_symbolLine = new SymbolLine(value);
                    m_originalSymbolLine = new SymbolLine(value);

                    // Collects the distinct non-zero codes used by the line bases; for codes 5, 0,
                    // 5, 7 the list becomes [5, 7] and is handed to the marker selector as its
                    // used IDs.
                    List<int> uesedIDs = new List<int>();
                    int nCode = 0;
                    for (int i = 0; i < m_symbolLine.Count; i++)
                    {
                        nCode = m_symbolLine[i].Code;
                        if (nCode != 0 && !uesedIDs.Contains(nCode))
                        {
                            uesedIDs.Add(nCode);
                        }
                    }
                    m_symbolLine3DMarkerSelect.UsedIDs = uesedIDs;

                    m_textBoxID.Text = m_symbolLine.ID.ToString();
                    m_textBoxName.Text = m_symbolLine.Name;
                    m_thumbnail = m_symbolLine.GetThumbnail();

                    m_symbolLine3DBaseControl.SymbolLine = m_symbolLine;
                }
                else
                {
                    // The null path leaves m_originalSymbolLine and the child controls as an
                    // earlier value left them; RefreshPreview below then skips rendering because
                    // SymbolLine is null.
                    m_symbolLine = null;
                }
                // Raising m_isInitialize while the spinner is set stops its ValueChanged handler
                // from writing back into the style and rendering; the explicit RefreshPreview
                // below renders once instead.
                m_isInitialize = true;
                // The spinner shows the preview width kept in m_preGeoStyle3D, not a value from
                // the symbol, so it keeps whatever width was last chosen (20 at first).
                m_doubleUpDownControlWidth.Value = m_preGeoStyle3D.LineWidth;
                m_isInitialize = false;
                ChangePreviewThumbnail();
                RefreshPreview();
            }
        }

        /// <summary>
        /// 最近使用的符号库
        /// </summary>
        public List<Symbol> RecentMarkers
        {
            get
            {
                return m_recentMarkers;
            }
        }

        /// <summary>
        /// 缩略图属性
        /// </summary>
        public Bitmap Thumbnail
        {
            get
            {
                return m_thumbnail;
            }
        }
        #endregion

        #region 初始化

        private void Initialize()
        {
            // The marker selector is created in code and added to the same panel as the designer's
            // model selector, which starts hidden; SetControlsVisible later shows only one of the
            // two.
            m_symbolLine3DMarkerSelect = new SymbolLine3DMarkerSelect();
            m_symbolLine3DMarkerSelect.Dock = DockStyle.Fill;
            m_symbolLine3DMarkerSelect.PropertyChanged += new EventHandler(m_symbolLine3DModelSelect_PropertyChanged);
            m_panel1.Controls.Add(m_symbolLine3DMarkerSelect);
            m_symbolLine3DModelSelect.Visible = false;

            // IDs must be above the highest system line symbol ID; values below this make the text
            // box report an error, which SetSymbolIDAndName turns into a message and a refusal.
            m_textBoxID.MinInt32Value = SymbolLibrary.SystemSymbolLineMaxID + 1;

            m_preGeoStyle3D = new GeoStyle3D();
            // The default preview width of 20 matches the spinner's designer value and sits inside
            // its 0.1 to 1000 range.
            m_preGeoStyle3D.LineWidth = 20;
            m_doubleUpDownControlWidth.Value = m_preGeoStyle3D.LineWidth;
            m_orginalLineBaseSymbols = new Dictionary<int, Symbol>();

            // The flag stays true after Initialize, so spinner changes made before a symbol is
            // assigned are ignored; the SymbolLine setter is what lowers it.
            m_isInitialize = true;
            m_thumbnail = null;
            // m_canOverride only becomes true when the user answers Yes to the ID-already-exists
            // prompt in SetSymbolIDAndName.
            m_canOverride = false;
            // When a caller sets IsNeedMessage to false, SetSymbolIDAndName applies a changed ID
            // without asking about existing library IDs.
            m_isNeedMessage = true;

            m_recentMarkers = new List<Symbol>();

            // The base control hosts the tree of line bases inside the children group box; its
            // SymbolItemTypeChanged is wired here, the tree events only at handle creation.
            m_symbolLine3DBaseControl = new SymbolLine3DBaseControl();
            this.groupBoxChildrenTree.Controls.Add(m_symbolLine3DBaseControl);
            m_symbolLine3DBaseControl.Dock = DockStyle.Fill;
            m_symbolLine3DBaseControl.SymbolItemTypeChanged += new SymbolItemTypeChangedEventHandler(m_symbolLine3DBaseControl_SymbolItemTypeChanged);

            // This single camera object is given to the scene at creation and again by the
            // ResumeDefault button, so both use the same view settings.
            m_camera = new Camera(0, 0, 68.2422936782241);
            m_camera.Heading = 34.958677689504;
            m_camera.Tilt = 58.1012658227849;
            // Scales the toolstrip image size for the current DPI so the camera button icon keeps
            // its visual size.
            toolStrip1.ImageScalingSize = ObjectsToolkit.GetHighDPISize(toolStrip1.ImageScalingSize);
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with localized strings from the string
        /// resources.
        /// </summary>
        private void InitializeResources()
        {
            Text = SuperMap.UI.Properties.StringResources.String_SymbolLine3DEditor;
            m_labelID.Text = SuperMap.UI.Properties.StringResources.String_SymbolNumber;
            m_labelName.Text = SuperMap.UI.Properties.StringResources.String_SymbolName;

            m_toolStripLabelLineWidth.Text = SuperMap.UI.Properties.StringResources.String_GeometryPropertyStyle3DControl_labelLineWidth;
            m_toolStripLabelWidthUnit.Text =SuperMap.UI.Properties.StringResources.String_OffsetUnit_m;

            m_buttonSetThumbnail.Text = SuperMap.UI.Properties.StringResources.String_SymbolMarker3DEditor_SetThumbnail;
            m_buttonClearThumbnail.Text = SuperMap.UI.Properties.StringResources.String_SymbolMarker3DEditor_ClearThumbnail;
            m_buttonOK.Text = SuperMap.UI.Properties.StringResources.String_Button_OK;
            m_buttonCancel.Text = SuperMap.UI.Properties.StringResources.String_Button_Cancel;

            groupBoxSymbol.Text = SuperMap.UI.Properties.StringResources.String_SymbolFillEdit_SymbolInfo;
            groupBoxPreview.Text = SuperMap.UI.Properties.StringResources.String_Preview;
            groupBoxChildrenTree.Text = SuperMap.UI.Properties.StringResources.String_SymbolLineEditor_LineBaseTree;
            m_groupBoxSetThumbnail.Text = SuperMap.UI.Properties.StringResources.String_SymbolMarker3DEditor_ThumbnailSettings;
            m_toolStripButtonResumeDefault.Text = SuperMap.UI.Properties.StringResources.String_DefaultCamera;
            m_toolStripButtonResumeDefault.Image = SuperMap.UI.Properties.ControlsResources.Image_DefaultCamera;
        }

        /// <summary>
        /// Runs the setup that needs a window handle; any exception is shown and stops the
        /// remaining steps, so for example a failing snapshot leaves events unsubscribed and no
        /// scene control.
        /// </summary>
        private void SymbolLine3DEditorInternalForm_HandleCreated(object sender, EventArgs e)
        {
            try
            {
                // GetLineBaseSymbols clears its dictionary only on its else path, while Closing
                // clears it after each dialog use.
                m_recentMarkers.Clear();
                GetLineBaseSymbols();
                RegeditEvent();
                CreateSceneControl();
            }
            catch (Exception ex)
            {
                SuperMap.UI.TraceMessage.Show(ex);
            }
        }

        private void SymbolLine3DEditorInternalForm_HandleDestroyed(object sender, EventArgs e)
        {
            try
            {
                // Mirrors HandleCreated: events are removed before the scene control and preview
                // line are disposed.
                UnRegeditEvent();
                DisposeSceneControl();
            }
            catch (Exception ex)
            {
                SuperMap.UI.TraceMessage.Show(ex);
            }
        }

        private void SymbolLine3DEditorInternalForm_Shown(object sender, EventArgs e)
        {
            // The setter's RefreshPreview can run before the handle exists, when the scene control
            // is still null and nothing renders; this call renders once the form is visible.
            RefreshPreview();
        }

        /// <summary>
        /// UnRegeditEvent removes the same handlers; in C# a new delegate for the same target and
        /// method compares equal, so the -= calls detach the ones added here.
        /// </summary>
        private void RegeditEvent()
        {
            m_symbolLine3DBaseControl.NodeDeleted += new EventHandler(m_symbolLine3DBaseControl_NodeDeleted);
            m_symbolLine3DBaseControl.BeforeSelect += new TreeViewCancelEventHandler(m_symbolLine3DBaseControl_BeforeSelect);
            m_symbolLine3DBaseControl.AfterSelect += new TreeViewEventHandler(m_symbolLine3DBaseControl_AfterSelect);
            m_symbolLine3DModelSelect.PropertyChanged += new EventHandler(m_symbolLine3DModelSelect_PropertyChanged);
        }

        private void UnRegeditEvent()
        {
            m_symbolLine3DBaseControl.NodeDeleted -= new EventHandler(m_symbolLine3DBaseControl_NodeDeleted);
            m_symbolLine3DBaseControl.BeforeSelect -= new TreeViewCancelEventHandler(m_symbolLine3DBaseControl_BeforeSelect);
            m_symbolLine3DBaseControl.AfterSelect -= new TreeViewEventHandler(m_symbolLine3DBaseControl_AfterSelect);
            m_symbolLine3DModelSelect.PropertyChanged -= new EventHandler(m_symbolLine3DModelSelect_PropertyChanged);
        }

        /// <summary>
        /// Snapshots the inline markers the original line used. For each distinct positive code
        /// found in the inline marker library, a Marker type stores a new SymbolMarker built from
        /// it, a Marker3D type stores null, and other types are not recorded. Example: codes 3, 3,
        /// 8 with 3 a Marker and 8 a Marker3D give {3: snapshot, 8: null}. DoOK and DoCancel treat
        /// every key as original but only restore non-null entries.
        /// </summary>
        private void GetLineBaseSymbols()
        {
            if (m_originalSymbolLine != null && m_originalSymbolLine.Count >= 0 && this.Resources != null)
            {
                int id = 0;
                int count = m_originalSymbolLine.Count;
                for (int i = 0; i < count; i++)
                {
                    id = m_originalSymbolLine[i].Code;
                    if (id > 0 && !m_orginalLineBaseSymbols.ContainsKey(id))
                    {
                        Symbol symbol = Resources.LineLibrary.InlineMarkerLib.FindSymbol(id);
                        if (symbol != null)
                        {
                            switch (symbol.Type)
                            {
                                case SymbolType.Marker:
                                    SymbolMarker makerSrc = symbol as SymbolMarker;
                                    m_orginalLineBaseSymbols.Add(id, new SymbolMarker(makerSrc));
                                    break;
                                case SymbolType.Marker3D:
                                    m_orginalLineBaseSymbols.Add(id, null);
                                    break;
                            }
                        }
                    }
                }
            }
            else
            {
                // Without an original line or Resources there is nothing to snapshot, so the
                // dictionary is emptied.
                m_orginalLineBaseSymbols.Clear();
            }
        }

        private void CreateSceneControl()
        {
            // Without Resources no scene control is built and RefreshPreview keeps skipping
            // rendering; the null check also stops a second control being created if the handle is
            // recreated.
            if (m_sceneControlPreview == null && m_resources != null)
            {
                m_sceneControlPreview = new SceneControl(true);
                this.groupBoxPreview.Controls.Add(m_sceneControlPreview);
                // A ToolStrip docks to the top by default; sending it to the back makes it lay out
                // first, so the Fill-docked scene takes only the area below it.
                toolStrip1.SendToBack();
                m_sceneControlPreview.Dock = DockStyle.Fill;
                // The scene uses the workspace of the resources being edited.
                m_sceneControlPreview.Scene.Workspace = m_resources.Workspace;
                m_sceneControlPreview.Scene.ShowPermissionLogo = false;
                m_sceneControlPreview.Scene.Camera = m_camera;
            }

            if (m_previewGeoLine == null)
            {
                // The preview geometry is a horizontal segment from (-70, 0) to (70, 0), 140 units
                // long and centred on the origin, built once and reused for every render.
                Point2Ds points = new Point2Ds();
                Point2D p2dStart = new Point2D(-70.0, 0.0);
                Point2D p2dEnd = new Point2D(70.0, 0.0);
                points.Add(p2dStart);
                points.Add(p2dEnd);
                m_previewGeoLine = new GeoLine();
                m_previewGeoLine.AddPart(points);
            }
        }

        private void DisposeSceneControl()
        {
            try
            {
                // Fields are set back to null so a later HandleCreated passes CreateSceneControl's
                // null checks and builds fresh objects.
                if (m_sceneControlPreview != null)
                {
                    m_sceneControlPreview.Dispose();
                    m_sceneControlPreview = null;
                }
                if (m_previewGeoLine != null)
                {
                    m_previewGeoLine.Dispose();
                    m_previewGeoLine = null;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// The empty, fixed-size toolstrip label only reserves room; the spinner is a child of the
        /// group box and is moved over that label. With the 60×20 spinner and a 22-high label, the
        /// label becomes 62 wide, X moves 2 right, and Y is the label top plus the toolstrip's top
        /// (17) plus 11 − 10 + 1, centring the spinner vertically with a one-pixel nudge.
        /// </summary>
        private void SetLineWidthControlLocation()
        {
            Size newSize = new Size(m_doubleUpDownControlWidth.Width + 2, m_toolStripLabelWidthControl.Height);
            m_toolStripLabelWidthControl.Size = newSize;
            Point newPoint = m_toolStripLabelWidthControl.Bounds.Location;
            newPoint.X = newPoint.X + 2;
            newPoint.Y = newPoint.Y + this.toolStrip1.Location.Y + m_toolStripLabelWidthControl.Height / 2 - m_doubleUpDownControlWidth.Height / 2 + 1;
            m_doubleUpDownControlWidth.Location = newPoint;
        }

        private void SetControlsVisible(Line3DBaseType type)
        {
            // Only the Marker type shows the marker selector; every other type shows the model
            // selector.
            bool isVisibleMarkerSelect = type == Line3DBaseType.Marker;
            m_symbolLine3DModelSelect.Visible = !isVisibleMarkerSelect;
            m_symbolLine3DMarkerSelect.Visible = isVisibleMarkerSelect;
        }

        private void m_symbolLine3DBaseControl_NodeDeleted(object sender, EventArgs e)
        {
            RefreshPreview();
        }

        /// <summary>
        /// Before leaving a Marker node, the selection change is cancelled when the marker selector
        /// reports its marker as invalid, keeping the user on that node; a line base with code 0 is
        /// re-rendered.
        /// </summary>
        private void m_symbolLine3DBaseControl_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (m_symbolLine3DBaseControl.SelectNode != null)            
            {
                // The node Tag holds the node's Line3DBaseType, set by the base control.
                if ((Line3DBaseType)m_symbolLine3DBaseControl.SelectNode.Tag == Line3DBaseType.Marker)
                {
                     e.Cancel = !m_symbolLine3DMarkerSelect.GetSymbolMarkerValid();
                    if (m_symbolLine3DMarkerSelect.SymbolLineBase.Code == 0)
                    {
                         RefreshPreview();
                    }
                }
            }
        }

        private void m_symbolLine3DBaseControl_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (e.Node != null)
                {
                    Line3DBaseType type = (Line3DBaseType)e.Node.Tag;
                    SetControlsVisible(type);
                    // Maps the node's index in the tree to the index of its line base in
                    // m_symbolLine before binding that base to the matching selector.
                    int index = m_symbolLine3DBaseControl.TreeView.ExchangeLineBaseAndNodeIndex(e.Node.Index);
                    SymbolLineBase symbolLineBase = m_symbolLine[index];
                    if (type == Line3DBaseType.Model)
                    {
                        this.m_symbolLine3DModelSelect.SymbolLineBase = symbolLineBase;
                    }
                    else if (type == Line3DBaseType.Marker)
                    {
                        this.m_symbolLine3DMarkerSelect.SymbolLineBase = symbolLineBase;
                    } 
                }
                else
                {
                    // With no node selected both selectors are hidden, leaving the panel empty.
                    m_symbolLine3DModelSelect.Visible = false;
                    if (m_symbolLine3DMarkerSelect != null)
                    {
                        m_symbolLine3DMarkerSelect.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void m_symbolLine3DBaseControl_SymbolItemTypeChanged(object sender, SymbolItemTypeChangedEventArgs e)
        {
            try
            {
                // Acts only when the changed item is the selected node, comparing the selected
                // node's index with e.Index passed through the same index mapping.
                if (m_symbolLine3DBaseControl.SelectNode != null && m_symbolLine3DBaseControl.SelectNode.Index == m_symbolLine3DBaseControl.TreeView.ExchangeLineBaseAndNodeIndex(e.Index))
                {
                    SetControlsVisible((Line3DBaseType)e.Type);

                    if (e.Index >= 0 && e.Index < m_symbolLine.Count)
                    {
                        // Resetting the code to 0 drops the marker or model reference that
                        // belonged to the previous type before the base is rebound to the selector
                        // for the new type.
                        m_symbolLine[e.Index].Code = 0;

                        if (e.Type is Line3DBaseType)
                        {
                            switch ((Line3DBaseType)e.Type)
                            {
                                case Line3DBaseType.Model:
                                    this.m_symbolLine3DModelSelect.SymbolLineBase = m_symbolLine[e.Index];
                                    break;
                                case Line3DBaseType.Marker:
                                    this.m_symbolLine3DMarkerSelect.SymbolLineBase = m_symbolLine[e.Index];
                                    break;
                            }
                        }
                        RefreshPreview();        
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void m_buttonDecorationSetting_Click(object sender, EventArgs e)
        {
            // The decoration dialog edits the same m_symbolLine object, and its PropertyChanged
            // re-renders the preview while it is open.
            SymbolLine3DDecorationForm form = new SymbolLine3DDecorationForm();
            form.LineType = SymbolType.Line3D;
            form.Resources = m_resources;
            form.SymbolLine = m_symbolLine;
            form.PropertyChanged += new EventHandler(setDecorationForm_PropertyChanged);


            if (form.ShowDialog() == DialogResult.OK)
            {
                foreach (Symbol symbol in form.RecentMarkers)
                {
                    
                }
            }
        }

        private void setDecorationForm_PropertyChanged(object sender, EventArgs e)
        {
            RefreshPreview();
        }

        private void m_symbolLine3DModelSelect_PropertyChanged(object sender, EventArgs e)
        {
            RefreshPreview();
        }

        private void m_toolStripButtonResumeDefault_Click(object sender, EventArgs e)
        {
            // Reassigns the stored default camera, undoing any navigation done in the preview.
            m_sceneControlPreview.Scene.Camera = m_camera;
        }

        private void m_doubleUpDownControlWidth_ValueChanged(object sender, EventArgs e)
        {
            // Ignored while m_isInitialize is true, so programmatic spinner updates neither change
            // the style nor render.
            if (!m_isInitialize)
            {
                m_preGeoStyle3D.LineWidth = m_doubleUpDownControlWidth.Value;
                RefreshPreview();
            }
        }

        private void m_buttonSetThumbnail_Click(object sender, EventArgs e)
        {
            // Axes and grid are hidden so they do not appear in the captured image;
            // _timerCamera_Tick shows them again after capturing.
            m_sceneControlPreview.Scene.IsAxesAndGridVisible = false;
            GetThumbnail();
        }

        /// <summary>
        /// Capture is deferred by a 60 ms one-shot timer rather than taken at once, giving the
        /// scene a chance to repaint without the axes and grid first.
        /// </summary>
        private void GetThumbnail()
        {
            // 延时
            m_timerCamera = new Timer();
            m_timerCamera.Interval = 60;
            m_timerCamera.Tick += new EventHandler(_timerCamera_Tick);

            // strart timer
            m_timerCamera.Start();
        }

        private void _timerCamera_Tick(object sender, EventArgs e)
        {
            // Detaching, stopping and disposing makes the timer fire once; the field is cleared
            // only if it still refers to this timer, since another click may have replaced it.
            Timer timer = (Timer)sender;
            timer.Tick -= new EventHandler(_timerCamera_Tick);
            timer.Stop();
            timer.Dispose();
            if (m_timerCamera == timer)
            {
                m_timerCamera = null;
            }

            // 获时缩略图
            m_thumbnail = m_sceneControlPreview.Scene.OutputSceneToBitmap();
            // The full-size bitmap is kept in m_thumbnail and becomes the symbol's thumbnail on
            // OK; the picture box gets a scaled image of it.
            ChangePreviewThumbnail();
            m_sceneControlPreview.Scene.IsAxesAndGridVisible = true;
        }

        private void m_buttonClearThumbnail_Click(object sender, EventArgs e)
        {
            m_thumbnail = null;
            ChangePreviewThumbnail();
        }

        /// <summary>
        /// GetThumbnailImage requires an abort callback; returning false means scaling is never
        /// aborted.
        /// </summary>
        private static bool ThumbnailCallback()
        {
            return false;
        }

        private void ChangePreviewThumbnail()
        {
            // The picture box holds an image made by GetThumbnailImage, separate from m_thumbnail,
            // so disposing it here leaves m_thumbnail usable.
            if (m_pictureBoxThumbnail.Image != null)
            {
                m_pictureBoxThumbnail.Image.Dispose();
                m_pictureBoxThumbnail.Image = null;
            }
            if (m_thumbnail != null)
            {
                // Scales the bitmap to the 52×52 picture box.
                m_pictureBoxThumbnail.Image = m_thumbnail.GetThumbnailImage(m_pictureBoxThumbnail.Width, m_pictureBoxThumbnail.Height, new Image.GetThumbnailImageAbort(ThumbnailCallback), IntPtr.Zero);           
            }
        }

        /// <summary>
        /// Applies the typed ID and name and returns whether OK may continue. Unparsable text (for
        /// example empty) leaves the ID unchanged and still sets the name. A text-box error shows a
        /// range message and returns false. For a changed ID already in the library, Yes sets
        /// m_canOverride and No clears it, both applying the ID; Cancel restores the text and
        /// returns false. Example: current ID 1005, typed 1010 which exists, Cancel puts "1005"
        /// back.
        /// </summary>
        private bool SetSymbolIDAndName()
        {
            int intID = -2;
            bool isLooped = true;
            bool isContinue = true;
            if (Int32.TryParse(m_textBoxID.Text, out intID))
            {
                if (m_textBoxID.CurrentErrorType != NumericOnlyTextBox.ErrorType.ET_NONE)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format(SuperMap.UI.Properties.StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDError, m_textBoxID.MinInt32Value, m_textBoxID.MaxInt32Value),
                        SuperMap.UI.Properties.StringResources.String_MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    isLooped = false;
                }
                if (isLooped && intID != m_symbolLine.ID)
                {
                    if (m_isNeedMessage && this.Resources.LineLibrary.Contains(intID))
                    {
                        string informationInfo = string.Format(SuperMap.UI.Properties.StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver1 + System.Environment.NewLine + SuperMap.UI.Properties.StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver2, intID);
                        DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(informationInfo,
                            SuperMap.UI.Properties.StringResources.String_MessageBoxCaption,
                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button3);
                        switch (dialogResult)
                        {
                            case System.Windows.Forms.DialogResult.Yes:
                                m_canOverride = true;
                                break;
                            case System.Windows.Forms.DialogResult.No:
                                m_canOverride = false;
                                break;
                            case System.Windows.Forms.DialogResult.Cancel:
                                m_textBoxID.Text = m_symbolLine.ID.ToString();
                                isContinue = false;
                                isLooped = false;
                                break;
                        }
                    }
                    if (isContinue)
                    {
                        m_symbolLine.SetID(intID, true);
                    }
                }
            }

            if (isLooped)
            {
                if (isContinue)
                {
                    m_symbolLine.Name = m_textBoxName.Text;
                }
            }
            return isLooped;
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // A line with no bases is closed as Cancel, so Closing runs DoCancel and library
            // additions are undone.
            if (m_symbolLine.Count > 0)
            {
                if (SetSymbolIDAndName())
                {
                    bool isValid = true;
                    // A selected Marker node must hold a valid marker, the same check BeforeSelect
                    // applies when leaving that node.
                    if (m_symbolLine3DBaseControl.SelectNode != null)
                    {
                        if ((Line3DBaseType)m_symbolLine3DBaseControl.SelectNode.Tag == Line3DBaseType.Marker)
                        {
                            isValid = m_symbolLine3DMarkerSelect.GetSymbolMarkerValid();
                            if (isValid)
                            {
                                RefreshPreview();
                            }
                        }
                    }
                    if (isValid)
                    {
                        // DoOK tidies the library before the thumbnail is taken, so a capture on
                        // the timer path renders the already tidied state.
                        DoOK();
                        // 获取缩略图
                        if (m_thumbnail == null)
                        {
                            // With no thumbnail one is captured automatically: axes and grid are
                            // hidden and _timerCamera_Tick_Close takes the picture 60 ms later and
                            // closes the dialog, so the form stays open briefly.
                            m_sceneControlPreview.Scene.IsAxesAndGridVisible = false;
                            // 延时
                            m_timerCamera = new Timer();
                            m_timerCamera.Interval = 60;
                            m_timerCamera.Tick += new EventHandler(_timerCamera_Tick_Close);

                            // strart timer
                            m_timerCamera.Start();
                        }
                        else
                        {
                            m_symbolLine.SetThumbnail(m_thumbnail);
                            // Setting DialogResult on a modal form closes it, which runs the
                            // Closing handler.
                            DialogResult = DialogResult.OK;
                        }
                    }
                }
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void _timerCamera_Tick_Close(object sender, EventArgs e)
        {
            // Same one-shot timer handling as _timerCamera_Tick; axes are not shown again because
            // setting DialogResult closes the form.
            Timer timer = (Timer)sender;
            timer.Tick -= new EventHandler(_timerCamera_Tick_Close);
            timer.Stop();
            timer.Dispose();
            if (m_timerCamera == timer)
            {
                m_timerCamera = null;
            }
            m_thumbnail = m_sceneControlPreview.Scene.OutputSceneToBitmap();
            m_symbolLine.SetThumbnail(m_thumbnail);
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            DialogResult = DialogResult.Cancel;
        }

        private void SymbolLine3DEditorInternalForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Every close path passes here; any result other than OK, including the title bar
            // close button, undoes library changes through DoCancel.
            if (DialogResult != DialogResult.OK)
            {
                DoCancel();
            }

            // Keys are copied first so the loop can set entries to null without changing the
            // dictionary while its Keys collection is being enumerated. Snapshots are disposed
            // only after DoCancel has used them.
            List<int> allKeys = new List<int>();
            foreach (int key in m_orginalLineBaseSymbols.Keys)
            {
                allKeys.Add(key);
            }

            for (int i = 0; i < allKeys.Count; i++)
            {
                if (m_orginalLineBaseSymbols[allKeys[i]] != null)
                {
                    m_orginalLineBaseSymbols[allKeys[i]].Dispose();
                    m_orginalLineBaseSymbols[allKeys[i]] = null;
                }
            }
            m_orginalLineBaseSymbols.Clear();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Undoes library changes: every ID either selector added is removed from the inline marker
        /// library, then each original Marker gets its snapshot parts and name back. Null entries
        /// (Marker3D) are skipped.
        /// </summary>
        private void DoCancel()
        {
            if (Resources != null)
            {
                List<int> markerIDs = m_symbolLine3DMarkerSelect.AddedToLibraryIDs;
                for (int i = 0; i < markerIDs.Count; i++)
                {
                    Resources.LineLibrary.InlineMarkerLib.Remove(markerIDs[i]);
                }

                List<int> modelIDs = m_symbolLine3DModelSelect.AddedToLibraryIDs;
                for (int i = 0; i < modelIDs.Count; i++)
                {
                    Resources.LineLibrary.InlineMarkerLib.Remove(modelIDs[i]);
                }
                foreach (int key in m_orginalLineBaseSymbols.Keys)
                {
                    if (m_orginalLineBaseSymbols[key] != null)
                    {
                        SymbolMarker symbolMarker = Resources.LineLibrary.InlineMarkerLib.FindSymbol(key) as SymbolMarker;
                        if (symbolMarker != null)
                        {
                            // Removing from the last index down keeps the indexes still to be
                            // removed valid; for three parts the order is 2, 1, 0.
                            for (int i = symbolMarker.Count - 1; i >= 0; i--)
                            {
                                symbolMarker.Remove(i);
                            }
                            SymbolMarker orginSymbolMarker = m_orginalLineBaseSymbols[key] as SymbolMarker;
                            for (int i = 0; i < orginSymbolMarker.Count; i++)
                            {
                                symbolMarker.Add(orginSymbolMarker[i]);
                            }
                            symbolMarker.Name = orginSymbolMarker.Name;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps additions that the edited line still uses and drops the rest: an added ID is
        /// removed unless it was original or some line base still has that code. For example, a
        /// marker added as 12 and later replaced leaves no base with code 12, so 12 is removed.
        /// Original markers no longer used get their snapshot parts back, though not their name,
        /// unlike DoCancel; originals still in use keep their edits.
        /// </summary>
        private void DoOK()
        {
            if (Resources != null)
            {
                int nCode = 0;
                List<int> symbolLineUserSymbols = new List<int>();
                for (int i = 0; i < m_symbolLine.Count; i++)
                {
                    nCode = m_symbolLine[i].Code;
                    if (nCode > 0)
                    {
                        symbolLineUserSymbols.Add(nCode);
                    }
                }

                List<int> markerIDs = m_symbolLine3DMarkerSelect.AddedToLibraryIDs;
                for (int i = 0; i < markerIDs.Count; i++)
                {
                    nCode = markerIDs[i];
                    if (!m_orginalLineBaseSymbols.ContainsKey(nCode) && !symbolLineUserSymbols.Contains(nCode))
                    {
                        Resources.LineLibrary.InlineMarkerLib.Remove(nCode);
                    }
                }

                List<int> modelIDs = m_symbolLine3DModelSelect.AddedToLibraryIDs;
                for (int i = 0; i < modelIDs.Count; i++)
                {
                    nCode = modelIDs[i];
                    if (!m_orginalLineBaseSymbols.ContainsKey(nCode) && !symbolLineUserSymbols.Contains(nCode))
                    {
                        Resources.LineLibrary.InlineMarkerLib.Remove(nCode);
                    }
                }

                foreach (int key in m_orginalLineBaseSymbols.Keys)
                {
                    if (!symbolLineUserSymbols.Contains(key) && m_orginalLineBaseSymbols[key] != null)
                    {
                        SymbolMarker symbolMarker = Resources.LineLibrary.InlineMarkerLib.FindSymbol(key) as SymbolMarker;
                        if (symbolMarker != null)
                        {
                            for (int i = symbolMarker.Count - 1; i >= 0; i--)
                            {
                                symbolMarker.Remove(i);
                            }
                            SymbolMarker orginSymbolMarker = m_orginalLineBaseSymbols[key] as SymbolMarker;
                            for (int i = 0; i < orginSymbolMarker.Count; i++)
                            {
                                symbolMarker.Add(orginSymbolMarker[i]);
                            }
                        }
                    }
                }
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Handles a double-click on the non-client area itself, toggling between normal and
            // maximized even though the designer turns MaximizeBox off; the message is not passed
            // on, so default handling is suppressed, and the marker selector's map is refitted to
            // the new size.
            if (m.Msg == (int)Enums.WMessages.WM_NCLBUTTONDBLCLK)
            {
                if (WindowState == FormWindowState.Normal)
                {
                    WindowState = FormWindowState.Maximized;
                }
                else if (WindowState == FormWindowState.Maximized)
                {
                    WindowState = FormWindowState.Normal;
                }

                m_symbolLine3DMarkerSelect.MapViewEntire();
            }
            else
            {
                base.WndProc(ref m);
            }
        }
        #endregion

        #region ISymbolEditorForm 成员

        public Symbol Symbol
        {
            get
            {
                return this.SymbolLine;
            }
            set
            {
                // The as cast turns any non-line symbol into null, which takes the setter's null
                // path.
                this.SymbolLine = value as SymbolLine;
            }
        }

        public GeoStyle PreviewStyle
        {
            get
            {
                // This editor previews with its own m_preGeoStyle3D, so the interface's 2D style
                // is neither returned nor stored.
                return null;
            }
            set
            {
                return;
            }
        }

        public SuperMap.Data.Resources Resources
        {
            get
            {
                return m_resources;
            }
            // Pushes the resources into all three child controls; it relies on Initialize having
            // created the marker selector, which the constructor guarantees.
            set
            {
                m_resources = value;
                m_symbolLine3DBaseControl.Resources = m_resources;
                m_symbolLine3DModelSelect.Resources = m_resources;
                m_symbolLine3DMarkerSelect.Resources = m_resources;
            }
        }

        public bool CanOverride
        {
            // Reports the answer to the most recent overwrite prompt, and stays false when no
            // prompt was shown.
            get
            {
                return m_canOverride;
            }
        }

        public bool IsNeedMessage
        {
            get
            {
                return m_isNeedMessage;
            }
            set
            {
                m_isNeedMessage = value;
            }
        }

        public void RefreshEditingPreview()
        {
            // Has no effect here; preview updates go through RefreshPreview.
            return;
        }

        public void RefreshPreview()
        {
            try
            {
                // Silently skips rendering until the scene control, symbol and resources all
                // exist; render errors are shown rather than thrown to the caller.
                if (m_sceneControlPreview != null && this.SymbolLine != null && m_resources != null)
                {
                    m_sceneControlPreview.Scene.Render(m_previewGeoLine, this.SymbolLine, m_preGeoStyle3D, m_resources);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        public DialogResult FormShowDialog(IWin32Window owner)
        {
            return this.ShowDialog(owner);
        }

        public void DisposeForm()
        {
            this.Dispose();
        }

        #endregion

        #region 属性
        public bool IsNewSymbol
        {
            get;
            set;
        }
        #endregion

        #region 资源回收
        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The scene control and preview line are released on HandleDestroyed; this method
            // releases the selectors, the tree control, the picture image and the preview style,
            // nulling each so a second call skips it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (m_symbolLine3DMarkerSelect != null)
            {
                m_symbolLine3DMarkerSelect.Dispose();
                m_symbolLine3DMarkerSelect = null;
            }

            if (m_symbolLine3DModelSelect != null)
            {
                m_symbolLine3DModelSelect.Dispose();
                m_symbolLine3DModelSelect = null;
            }

            if (m_symbolLine3DBaseControl != null)
            {
                m_symbolLine3DBaseControl.Dispose();
                m_symbolLine3DBaseControl = null;
            }

            if (m_pictureBoxThumbnail.Image != null)
            {
                m_pictureBoxThumbnail.Image.Dispose();
                m_pictureBoxThumbnail.Image = null;
            }

            if (m_preGeoStyle3D != null)
            {
                m_preGeoStyle3D.Dispose();
                m_preGeoStyle3D = null;
            }

            base.Dispose(disposing);
        }

        #endregion


        #region 成员
        /// <summary>
        /// Tree of the symbol's line bases, created in Initialize and hosted in the children group
        /// box.
        /// </summary>
        private SymbolLine3DBaseControl m_symbolLine3DBaseControl;
        /// <summary>
        /// Marker selector built in code; it shares the panel with the designer's model selector.
        /// </summary>
        private SymbolLine3DMarkerSelect m_symbolLine3DMarkerSelect;
        /// <summary>
        /// Preview scene, present only between handle creation and destruction and only when
        /// Resources was set.
        /// </summary>
        private SceneControl m_sceneControlPreview;
        /// <summary>
        /// Working line that all edits, renders, DoOK and the thumbnail apply to.
        /// </summary>
        private SymbolLine m_symbolLine;
        private List<Symbol> m_recentMarkers;
        private bool m_canOverride;
        /// <summary>
        /// Fixed two-point line rendered as the preview geometry.
        /// </summary>
        private SuperMap.Data.GeoLine m_previewGeoLine;
        /// <summary>
        /// Default preview camera, reused by the ResumeDefault button.
        /// </summary>
        private Camera m_camera;
        /// <summary>
        /// Full-size thumbnail bitmap, or null when none is set; OK captures one when it is null.
        /// </summary>
        private Bitmap m_thumbnail;
        private Timer m_timerCamera;
        /// <summary>
        /// Style whose line width drives the preview; set from the spinner.
        /// </summary>
        private GeoStyle3D m_preGeoStyle3D;
        /// <summary>
        /// When true, spinner ValueChanged events are ignored.
        /// </summary>
        private bool m_isInitialize;
        /// <summary>
        /// Line as first assigned, used only to snapshot its inline markers at handle creation.
        /// </summary>
        private SuperMap.Data.SymbolLine m_originalSymbolLine;
        /// <summary>
        /// Maps each original inline marker code to a snapshot of its Marker, or null for a
        /// Marker3D; filled at handle creation and emptied on closing.
        /// </summary>
        private Dictionary<int, Symbol> m_orginalLineBaseSymbols;
        private bool m_isNeedMessage;
        private Resources m_resources;
        #endregion
    }
}
