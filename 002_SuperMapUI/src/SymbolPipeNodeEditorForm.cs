/*
 * Runs a modal dialog that edits a copy of a pipe node symbol: its ID, name, thumbnail and the
 * CoverLength and SliceNum settings, shown in a live 3D preview. The constructor creates the
 * preview scene from a workspace file under the environment base path. Assigning SymbolPipeNode
 * copies the symbol, loads its settings into the up-down controls, resets the camera and redraws.
 * Control edits pass through SetSettingValue into the stored settings and then into
 * RefreshPreview, which copies every setting value onto a symbol in the preview workspace's marker
 * library and refreshes the scene. OK validates the ID against Resources, stores the name and
 * thumbnail, and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Realspace;
using System.IO;

namespace SuperMap.UI
{
    public class SymbolPipeNodeEditorForm : Form, ISymbolEditorForm
    {
        /// <summary>
        /// Maps each setting name of the edited symbol to its setting object; it is rebuilt on
        /// every symbol assignment and read by SetSettingValue.
        /// </summary>
        private Dictionary<string, SymbolPipeNodeSetting> m_nameSettingDic;
        /// <summary>
        /// Only CoverLength and SliceNum are entered here, so settings with other names are stored
        /// but get no control.
        /// </summary>
        private Dictionary<string, System.Windows.Forms.Control> m_nameControlDic;
        private Dictionary<string, Label> m_nameLabelDic;

        /// <summary>
        /// m_isInitialize is set to true before the designer code runs, so ValueChanged events
        /// raised while the controls take their default values are ignored. It stays true until a
        /// symbol is assigned, so edits made before then are dropped.
        /// </summary>
        public SymbolPipeNodeEditorForm()
        {
            m_isInitialize = true;

            InitializeComponent();

            InitializeTextAndImage();

            this.m_toolStripButtonResumeDefault.Click += new EventHandler(m_toolStripButtonResumeDefault_Click);           

            // These camera values are restored on the preview scene by the Resume Default button
            // and by every symbol assignment.
            this._camera.Altitude = 4.866569818928838;
            this._camera.AltitudeMode = SuperMap.Data.AltitudeMode.RelativeToGround;
            this._camera.Heading = 336.057333970377;
            this._camera.Latitude = 9.072624399531358;
            this._camera.Longitude = 6.538959948942634;
            this._camera.Tilt = 62.32471264367855;
           
            // Called directly rather than from a HandleCreated event, so the workspace and scene
            // control exist as soon as the form is built. The refresh inside does nothing yet
            // because no symbol has been assigned.
            this.SymbolLine3DRibbonTrailEditorForm_HandleCreated(null, null);
        }

        #region ISymbolEditorForm 成员

        /// <summary>
        /// 管道节点符号的编辑对象
        /// </summary>
        private SymbolPipeNode m_symbolPipeNode;
        /// <summary>
        /// 获取当前编辑的管道节点符号 SymbolPipeNode
        /// </summary>
        public SymbolPipeNode SymbolPipeNode
        {
            get
            {           
                return m_symbolPipeNode;
            }
            // A null value clears the edited symbol but leaves the previous ID, name and thumbnail
            // in place. The order matters: the controls are filled while m_isInitialize is true,
            // then the thumbnail and camera are reset and the preview is drawn, and only after
            // that are user edits let through.
            set
            {
                m_isInitialize = true;
                if (value != null)
                {
                    //为了不修改传值对象，这里用拷贝的点对象。
                    m_symbolPipeNode = new SymbolPipeNode(value);

                    mc_textBoxID.Text = m_symbolPipeNode.ID.ToString();
                    mc_textBoxName.Text = m_symbolPipeNode.Name;
                    this.m_thumbnail = m_symbolPipeNode.GetThumbnail();
                }
                else
                {
                    m_symbolPipeNode = null;
                }

                //初始化点对象属性
                InitializeSymbolPipeNode();
                //改变预览缩略图
                ChangePreviewThumbnail();
                //初始化三维场景相机位置
                this.m_toolStripButtonResumeDefault_Click(null, null);

                RefreshPreview();

                m_isInitialize = false;
            }
        }

        /// <summary>
        /// Passes through to SymbolPipeNode. A symbol of any other type becomes null through the as
        /// cast, which clears the editor.
        /// </summary>
        public Symbol Symbol
        {
            get
            {
                return SymbolPipeNode;
            }
            set
            {
                SymbolPipeNode = value as SymbolPipeNode;
            }
        }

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

        /// <summary>
        /// 要编辑的符号所属的符号库资源。
        /// </summary>
        private Resources m_resources;
        public Resources Resources
        {
            get
            {
                return m_resources;
            }
            set
            {
                m_resources = value;
            }
        }

        /// <summary>
        /// 是否可覆盖
        /// </summary>
        private bool m_canOverride;
        /// <summary>
        /// Set only when the user answers Yes or No to the ID conflict prompt in
        /// SetSymbolIDAndName; otherwise it keeps its last value, which is false at the start.
        /// </summary>
        public bool CanOverride
        {
            get
            {
                return m_canOverride;
            }
        }
        /// <summary>
        /// 是否需要提示为库中已有的
        /// </summary>
        private bool _isNeedMessage;
        /// <summary>
        /// When true, OK checks a changed ID against Resources.MarkerLibrary and asks before using
        /// an ID that already exists there.
        /// </summary>
        public bool IsNeedMessage
        {
            get
            {
                return _isNeedMessage;
            }
            set
            {
                _isNeedMessage = value;
            }
        }

        /// <summary>
        /// 刷新编辑预览
        /// </summary>
        public void RefreshEditingPreview()
        {
        }

        /// <summary>
        /// 刷新符号预览
        /// </summary>
        public void RefreshPreview()
        {
            // All five conditions must hold. The scene needs at least one layer because the
            // refresh reads layer 0 as the vector file layer that draws the preview.
            if(this.m_workspace!=null&&m_sceneControlPreview!=null&&this.SymbolPipeNode!=null&&this.m_resources!=null&&m_sceneControlPreview.Scene.Layers.Count>0)
            {
                //预览符号，属性根据当前点符号属性给的
                SymbolPipeNode symbolPipeNode = this.m_workspace.Resources.MarkerLibrary.FindSymbol(10) as SymbolPipeNode;
                if (symbolPipeNode != null)
                {
                    SymbolPipeNodeSetting[] previewSettings = symbolPipeNode.GetSettings();
                    SymbolPipeNodeSetting[] editSettings = this.m_symbolPipeNode.GetSettings();
                    // Values are copied by position, so the preview symbol's settings are taken to
                    // match the edited symbol's in order and count. For example, if the edited
                    // setting at index 1 has value 12, the preview setting at index 1 receives 12.
                    for (int i = 0; i < previewSettings.Length; i++)
                    {
                        previewSettings[i].Value = editSettings[i].Value;
                    }

                    Layer3DVectorFile layer3DVector = this.m_sceneControlPreview.Scene.Layers[0] as Layer3DVectorFile;
                    // The layer reloads its data so the new setting values appear when the scene
                    // is redrawn.
                    layer3DVector.UpdateData();
                    this.m_sceneControlPreview.Scene.Refresh();
                }
            }
        }

        /// <summary>
        /// 对话框的显示方法。
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public DialogResult FormShowDialog(IWin32Window owner)
        {
            return ShowDialog(owner);
        }

        /// <summary>
        /// 销毁当前窗体
        /// </summary>
        public void DisposeForm()
        {
            this.Dispose();
        }

        public bool IsNewSymbol
        {
            get;
            set;
        }
        #endregion

        #region 控件及窗体事件处理

        //初始化三维控件
        private void SymbolLine3DRibbonTrailEditorForm_HandleCreated(object sender, EventArgs e)
        {
            // Creates the workspace and scene control only once; later calls reuse them.
            CreateSceneControl();

            RefreshPreview();
        }

        //关闭窗口触发资源释放
        protected override void Dispose(bool disposing)
        {
            // The designer components are released first, then the preview scene control and its
            // workspace.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }

                this.DisposeSceneControl();
            }
            base.Dispose(disposing);
        }

        //初始化显示窗体
        private void InitializeTextAndImage()
        {
            // Every visible caption is taken from the string resources, replacing the English
            // texts set in InitializeComponent.
            this.Text = SuperMap.UI.Properties.StringResources.String_SymbolPipeNodeEditorForm;
            this.mc_labelID.Text = SuperMap.UI.Properties.StringResources.String_SymbolNumber;
            this.mc_labelName.Text = SuperMap.UI.Properties.StringResources.String_SymbolName;
            this.mc_buttonSetThumbnail.Text = SuperMap.UI.Properties.StringResources.String_SymbolMarker3DEditor_SetThumbnail;
            this.mc_buttonClearThumbnail.Text = SuperMap.UI.Properties.StringResources.String_SymbolMarker3DEditor_ClearThumbnail;
            this.m_buttonOK.Text = SuperMap.UI.Properties.StringResources.String_Button_OK;
            this.m_buttonCancel.Text = SuperMap.UI.Properties.StringResources.String_Button_Cancel;

            this.groupBoxBaseSetting.Text = SuperMap.UI.Properties.StringResources.String_SymbolFillEdit_SymbolInfo;
            this.groupBoxPreview.Text = SuperMap.UI.Properties.StringResources.String_Preview;

            this.m_groupBoxSetThumbnail.Text = SuperMap.UI.Properties.StringResources.String_SymbolMarker3DEditor_ThumbnailSettings;
            this.m_toolStripButtonResumeDefault.Text = SuperMap.UI.Properties.StringResources.String_DefaultCamera;
            this.m_toolStripButtonResumeDefault.Image = SuperMap.UI.Properties.ControlsResources.Image_DefaultCamera;

            //Settings
            this.groupBoxAdvanced.Text = SuperMap.UI.Properties.StringResources.String_ParameterSetting;
            this.mc_labelLength.Text = SuperMap.UI.Properties.StringResources.String_SymbolPipeNodeCoverLength;
            this.mc_labelCount.Text = SuperMap.UI.Properties.StringResources.String_SymbolPipeNodeSliceNum;
            
        }
        //初始化管道点符号
        private void InitializeSymbolPipeNode()
        {
            // New dictionaries are created on each call, so nothing from a previous symbol remains
            // in the lookup used by SetSettingValue.
            m_nameSettingDic = new Dictionary<string, SymbolPipeNodeSetting>();
            m_nameControlDic = new Dictionary<string, System.Windows.Forms.Control>();
            m_nameLabelDic = new Dictionary<string, Label>();

            m_nameControlDic["CoverLength"] = this.mc_doubleUpDownLength;
            m_nameLabelDic["CoverLength"] = this.mc_labelLength;
            m_nameControlDic["SliceNum"] = this.mc_intUpDownCount;
            m_nameLabelDic["SliceNum"] = this.mc_labelCount;
            
            string settingName = string.Empty;
            
            SymbolPipeNodeSetting setting = null;
            // With no symbol the loop is skipped. The controls keep their current values and the
            // setting dictionary stays empty, so later edits write nothing.
            if (m_symbolPipeNode != null)
            foreach (SymbolPipeNodeSetting original in m_symbolPipeNode.GetSettings())
            {
                setting = original;

                settingName = setting.Name;

                // If a name repeats, the later setting replaces the earlier entry.
                m_nameSettingDic[settingName] = setting;

                Type type = setting.Type;
                // Each setting is routed by its declared type: double settings go to a
                // DoubleUpDownControl and int settings to an IntegerUpDownControl. The setting's
                // own limits replace the designer's 1–100 and 0–255 before its value is placed.
                // Settings of other types are recorded in the dictionary but not shown.
                if (type == typeof(double))
                {
                    //实际处理
                    if (m_nameControlDic.ContainsKey(settingName))
                    {
                        DoubleUpDownControl doubleupDownControlTemp = m_nameControlDic[settingName] as DoubleUpDownControl;
                        doubleupDownControlTemp.MinValue = (double)setting.MinValue;
                        doubleupDownControlTemp.MaxValue = (double)setting.MaxValue;
                        // If this raises ValueChanged, m_isInitialize stops the handler from
                        // writing the value back into the setting.
                        doubleupDownControlTemp.Value = (double)setting.Value;
                    }

                }
                else if (type == typeof(int))
                {
                    if (m_nameControlDic.ContainsKey(settingName))
                    {
                        IntegerUpDownControl intupDownControlTemp = m_nameControlDic[settingName] as IntegerUpDownControl;
                        intupDownControlTemp.MinValue = (int)setting.MinValue;
                        intupDownControlTemp.MaxValue = (int)setting.MaxValue;
                        intupDownControlTemp.Value = (int)setting.Value;
                    }
                }                
            }
        }

        #region 操作SceneControl

        /// <summary>
        /// Opened from Resource/SymbolPipeNodePreview/PipeNodePreview.sxwu under the environment
        /// base path. This form owns it and closes it in DisposeSceneControl.
        /// </summary>
        private Workspace m_workspace;
        private SceneControl m_sceneControlPreview;

        private void CreateSceneControl()
        {
            //工作空间
            string environmentBasePath = SuperMap.Data.Environment.GetBasePath();
            if (m_workspace == null)
            {
                WorkspaceConnectionInfo wkInfo = new WorkspaceConnectionInfo(Path.Combine(environmentBasePath, "Resource/SymbolPipeNodePreview/PipeNodePreview.sxwu"));
                m_workspace = new Workspace();
                m_workspace.Open(wkInfo);
            }
            if (m_sceneControlPreview == null)
            {              
                //三维场景控件
                m_sceneControlPreview = new SceneControl(SceneType.Globe);
                this.groupBoxPreview.Controls.Add(this.m_sceneControlPreview);
                // The toolbar moves to the back of the group box's control order. When docking is
                // laid out, it keeps its strip and the filled scene control takes the space that
                // is left.
                this.toolStrip1.SendToBack();
                this.m_sceneControlPreview.Dock = DockStyle.Fill;
                this.m_sceneControlPreview.Scene.Workspace = m_workspace;
                // Opens the first scene stored in the workspace, so the workspace file must
                // contain at least one scene.
                this.m_sceneControlPreview.Scene.Open(m_workspace.Scenes[0]);
                this.m_sceneControlPreview.Scene.ShowPermissionLogo = false;
                this.m_sceneControlPreview.Scene.IsAxesAndGridVisible = false;
                m_sceneControlPreview.BackColor = Color.Transparent;
                this.m_sceneControlPreview.NavigationControl.IsVisible = false;
                this.m_sceneControlPreview.IsStatusBarVisible = false;             
            }
        }
        private void DisposeSceneControl()
        {
            try
            {
                // The scene control is disposed before the workspace it was opened on is closed.
                // Errors are reported through TraceMessage.Show instead of propagating out of
                // Dispose.
                if (this.m_sceneControlPreview != null)
                {
                    this.m_sceneControlPreview.Dispose();
                    this.m_sceneControlPreview = null;
                }
               
                if (this.m_workspace != null)
                {
                    this.m_workspace.Close();
                    this.m_workspace.Dispose();
                    this.m_workspace = null;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void ChangePreviewThumbnail()
        {
            // The picture box holds its own scaled copy, so disposing it here leaves m_thumbnail
            // untouched; SetThumbnail still needs m_thumbnail on OK.
            if (this.mc_pictureBoxThumbnail.Image != null)
            {
                //释放资源
                this.mc_pictureBoxThumbnail.Image.Dispose();
                this.mc_pictureBoxThumbnail.Image = null;
            }

            if (m_thumbnail != null)
            {
                // GetThumbnailImage makes a new image sized to the picture box, which the designer
                // sets to 52 by 52.
                this.mc_pictureBoxThumbnail.Image = m_thumbnail.GetThumbnailImage(this.mc_pictureBoxThumbnail.Width, this.mc_pictureBoxThumbnail.Height, new Image.GetThumbnailImageAbort(ThumbnailCallback), IntPtr.Zero);
            }
        }
        /// <summary>
        /// GetThumbnailImage requires this abort callback; returning false means the scaling is
        /// never aborted.
        /// </summary>
        private static bool ThumbnailCallback()
        {
            return false;
        }
        #endregion

        /// <summary>
        /// The thumbnail to save with the symbol. It is taken from the symbol on assignment,
        /// replaced by Set, cleared by Clear, and captured from the scene on OK if it is still
        /// null.
        /// </summary>
        Bitmap m_thumbnail;
        /// <summary>
        /// 三维场景对应的球体相机位置
        /// </summary>
        private SuperMap.Realspace.Camera _camera;

        //场景相机重置
        private void m_toolStripButtonResumeDefault_Click(object sender, EventArgs e)
        {
            // Needs the scene control created in the constructor; the SymbolPipeNode setter calls
            // it with null arguments.
            this.m_sceneControlPreview.Scene.Camera = this._camera;
        }
        //确定
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // When validation fails, DialogResult is not set, so the dialog stays open.
            if (SetSymbolIDAndName())
            {
                //无缩略图时，默认取当前场景中的图片
                if (m_thumbnail == null)
                {
                    // Without a chosen thumbnail, the current view of the preview scene becomes
                    // the symbol's thumbnail.
                    m_thumbnail = this.m_sceneControlPreview.Scene.OutputSceneToBitmap();
                }
                this.m_symbolPipeNode.SetThumbnail(m_thumbnail);
                this.DialogResult = DialogResult.OK;
            }
        }
        //取消
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// 设置符号ID及符号名称。
        /// </summary>
        /// <returns>返回设置结果。</returns>
        private bool SetSymbolIDAndName()
        {
            // flag is the return value and also blocks the name update; flag2 becomes false only
            // when the user cancels the conflict prompt, and then blocks both SetID and the name.
            // If the text does not parse as an int, both stay true, so the ID is left unchanged
            // and only the name is stored.
            int symbolID = -2;
            bool flag = true;
            bool flag2 = true;
            if (Int32.TryParse(mc_textBoxID.Text, out symbolID))
            {
                // Parsing can succeed while the box still reports an error, for example 0, which
                // is below MinInt32Value of 1. The message shows the allowed range and OK is
                // refused.
                if (mc_textBoxID.CurrentErrorType != NumericOnlyTextBox.ErrorType.ET_NONE)
                {
                    MessageBox.Show(
                        string.Format(
                            SuperMap.UI.Properties.StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDError,
                            mc_textBoxID.MinInt32Value,
                            mc_textBoxID.MaxInt32Value), SuperMap.UI.Properties.StringResources.String_MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    flag = false;
                }
                if (flag)
                {
                    // If the ID is unchanged, the library check and SetID are skipped.
                    if (symbolID != this.m_symbolPipeNode.ID)
                    {
                        if (_isNeedMessage)
                        {
                            if (Resources.MarkerLibrary.Contains(symbolID))
                            {
                                string message = string.Format(SuperMap.UI.Properties.StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver1 + System.Environment.NewLine + SuperMap.UI.Properties.StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver2, symbolID);
                                // Cancel is the default button (Button3). Yes and No both go on to
                                // SetID and differ only in CanOverride. Cancel puts the original
                                // ID back in the text box and refuses OK.
                                DialogResult result = MessageBox.Show(message, SuperMap.UI.Properties.StringResources.String_MessageBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button3);

                                switch (result)
                                {
                                    case DialogResult.Yes:
                                        m_canOverride = true;
                                        break;
                                    case DialogResult.No:
                                        m_canOverride = false;
                                        break;
                                    case DialogResult.Cancel:
                                        mc_textBoxID.Text = m_symbolPipeNode.ID.ToString();
                                        flag2 = false;
                                        flag = false;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        if (flag2)
                        {
                            // Reached when IsNeedMessage is false, when no library symbol uses the
                            // ID, or after the user answers Yes or No.
                            this.m_symbolPipeNode.SetID(symbolID, true);
                        }
                    }
                }
            }
            if (flag)
            {
                if (flag2)
                {
                    this.m_symbolPipeNode.Name = mc_textBoxName.Text;
                }
            }

            return flag;
        }

        //设置渲染缩略图
        private void mc_buttonSetThumbnail_Click(object sender, EventArgs e)
        {
            // Captures the scene as currently drawn, with the current camera and setting values.
            m_thumbnail = this.m_sceneControlPreview.Scene.OutputSceneToBitmap();
            ChangePreviewThumbnail();
        }
        //清空渲染缩略图
        private void mc_buttonClearThumbnail_Click(object sender, EventArgs e)
        {
            // After Clear, OK captures a new scene image instead of saving the symbol without a
            // thumbnail.
            m_thumbnail = null;
            ChangePreviewThumbnail();
        }


        //获取参数:
        private void mc_doubleUpDownLength_ValueChanged(object sender, EventArgs e)
        {
            SetSettingValue("CoverLength", this.mc_doubleUpDownLength.Value);
        }
        private void mc_intUpDownCount_ValueChanged(object sender, EventArgs e)
        {
            SetSettingValue("SliceNum", this.mc_intUpDownCount.Value);
        }
        /// <summary>
        /// True while the form loads values into its own controls, so SetSettingValue ignores the
        /// ValueChanged events this causes.
        /// </summary>
        bool m_isInitialize;
        /// <summary>
        /// Does nothing while m_isInitialize is true or when the symbol has no setting with this
        /// name. Otherwise the stored setting gets the raw control value and the preview is
        /// redrawn; for example, setting the length control to 2.5 sets the CoverLength Value to
        /// 2.5 and calls RefreshPreview.
        /// </summary>
        private void SetSettingValue(string settingName, object value)
        {
            if (!m_isInitialize)
            {
                SymbolPipeNodeSetting setting = null;
                if (m_nameSettingDic.ContainsKey(settingName))
                {
                    setting = m_nameSettingDic[settingName];

                    setting.Value = value;
                    RefreshPreview();
                }
            }
        }

        #endregion

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxPreview;
        private System.Windows.Forms.GroupBox groupBoxAdvanced;
        private System.Windows.Forms.GroupBox groupBoxBaseSetting;
        /// <summary>
        /// Accepts integers only, with at most 8 characters and a minimum of 1; SetSymbolIDAndName
        /// reads its CurrentErrorType and range.
        /// </summary>
        private NumericOnlyTextBox mc_textBoxID;
        private System.Windows.Forms.TextBox mc_textBoxName;
        private System.Windows.Forms.Label mc_labelName;
        private System.Windows.Forms.Label mc_labelID;
        private System.Windows.Forms.GroupBox m_groupBoxSetThumbnail;
        private System.Windows.Forms.PictureBox mc_pictureBoxThumbnail;
        private System.Windows.Forms.Button mc_buttonClearThumbnail;
        private System.Windows.Forms.Button mc_buttonSetThumbnail;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonResumeDefault;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label mc_labelLength;
        private System.Windows.Forms.Label mc_labelCount;
        private DoubleUpDownControl mc_doubleUpDownLength;
        private IntegerUpDownControl mc_intUpDownCount;

        /// <summary>
        /// The ranges and values set here for the two up-down controls are overwritten by each
        /// setting's own range and value in InitializeSymbolPipeNode when the symbol has settings
        /// with those names.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymbolPipeNodeEditorForm));
            this.groupBoxPreview = new System.Windows.Forms.GroupBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.m_toolStripButtonResumeDefault = new System.Windows.Forms.ToolStripButton();
            this.groupBoxAdvanced = new System.Windows.Forms.GroupBox();
            this.mc_intUpDownCount = new IntegerUpDownControl();
            this.mc_doubleUpDownLength = new DoubleUpDownControl();
            this.mc_labelLength = new System.Windows.Forms.Label();
            this.mc_labelCount = new System.Windows.Forms.Label();
            this.groupBoxBaseSetting = new System.Windows.Forms.GroupBox();
            this.mc_textBoxID = new NumericOnlyTextBox();
            this.mc_textBoxName = new System.Windows.Forms.TextBox();
            this.mc_labelName = new System.Windows.Forms.Label();
            this.mc_labelID = new System.Windows.Forms.Label();
            this.m_groupBoxSetThumbnail = new System.Windows.Forms.GroupBox();
            this.mc_pictureBoxThumbnail = new System.Windows.Forms.PictureBox();
            this.mc_buttonClearThumbnail = new System.Windows.Forms.Button();
            this.mc_buttonSetThumbnail = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.groupBoxPreview.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBoxAdvanced.SuspendLayout();
            this.groupBoxBaseSetting.SuspendLayout();
            this.m_groupBoxSetThumbnail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mc_pictureBoxThumbnail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxPreview
            // 
            this.groupBoxPreview.Controls.Add(this.toolStrip1);
            this.groupBoxPreview.Location = new System.Drawing.Point(12, 12);
            this.groupBoxPreview.Name = "groupBoxPreview";
            this.groupBoxPreview.Size = new System.Drawing.Size(253, 261);
            this.groupBoxPreview.TabIndex = 0;
            this.groupBoxPreview.TabStop = false;
            this.groupBoxPreview.Text = "Preview";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonResumeDefault});
            this.toolStrip1.Location = new System.Drawing.Point(3, 17);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(247, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_toolStripButtonResumeDefault
            // 
            this.m_toolStripButtonResumeDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonResumeDefault.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonResumeDefault.Image")));
            this.m_toolStripButtonResumeDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonResumeDefault.Name = "m_toolStripButtonResumeDefault";
            this.m_toolStripButtonResumeDefault.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonResumeDefault.Text = "DefaultCamera";
            // 
            // groupBoxAdvanced
            // 
            this.groupBoxAdvanced.Controls.Add(this.mc_intUpDownCount);
            this.groupBoxAdvanced.Controls.Add(this.mc_doubleUpDownLength);
            this.groupBoxAdvanced.Controls.Add(this.mc_labelLength);
            this.groupBoxAdvanced.Controls.Add(this.mc_labelCount);
            this.groupBoxAdvanced.Location = new System.Drawing.Point(277, 183);
            this.groupBoxAdvanced.Name = "groupBoxAdvanced";
            this.groupBoxAdvanced.Size = new System.Drawing.Size(219, 90);
            this.groupBoxAdvanced.TabIndex = 0;
            this.groupBoxAdvanced.TabStop = false;
            this.groupBoxAdvanced.Text = "AdvancedSetting";
            // 
            // mc_intUpDownCount
            // 
            this.mc_intUpDownCount.Increment = 1;
            this.mc_intUpDownCount.Location = new System.Drawing.Point(97, 55);
            this.mc_intUpDownCount.Margin = new System.Windows.Forms.Padding(0);
            this.mc_intUpDownCount.MaxValue = 255;
            this.mc_intUpDownCount.MinValue = 0;
            this.mc_intUpDownCount.Name = "mc_intUpDownCount";
            this.mc_intUpDownCount.Size = new System.Drawing.Size(116, 23);
            this.mc_intUpDownCount.TabIndex = 6;
            this.mc_intUpDownCount.Value = 0;
            this.mc_intUpDownCount.ValueChanged += new System.EventHandler(this.mc_intUpDownCount_ValueChanged);
            // 
            // mc_doubleUpDownLength
            // 
            this.mc_doubleUpDownLength.Digits = 4;
            this.mc_doubleUpDownLength.Increment = 0.01;
            this.mc_doubleUpDownLength.Location = new System.Drawing.Point(97, 23);
            this.mc_doubleUpDownLength.Margin = new System.Windows.Forms.Padding(0);
            this.mc_doubleUpDownLength.MaxValue = 100D;
            this.mc_doubleUpDownLength.MinValue = 1D;
            this.mc_doubleUpDownLength.Name = "mc_doubleUpDownLength";
            this.mc_doubleUpDownLength.Size = new System.Drawing.Size(116, 23);
            this.mc_doubleUpDownLength.TabIndex = 5;
            this.mc_doubleUpDownLength.Value = 1D;
            this.mc_doubleUpDownLength.ValueChanged += new System.EventHandler(this.mc_doubleUpDownLength_ValueChanged);
            // 
            // mc_labelLength
            // 
            this.mc_labelLength.AutoSize = true;
            this.mc_labelLength.Location = new System.Drawing.Point(16, 27);
            this.mc_labelLength.Name = "mc_labelLength";
            this.mc_labelLength.Size = new System.Drawing.Size(47, 12);
            this.mc_labelLength.TabIndex = 0;
            this.mc_labelLength.Text = "Length:";
            // 
            // mc_labelCount
            // 
            this.mc_labelCount.AutoSize = true;
            this.mc_labelCount.Location = new System.Drawing.Point(16, 59);
            this.mc_labelCount.Name = "mc_labelCount";
            this.mc_labelCount.Size = new System.Drawing.Size(41, 12);
            this.mc_labelCount.TabIndex = 1;
            this.mc_labelCount.Text = "Count:";
            // 
            // groupBoxBaseSetting
            // 
            this.groupBoxBaseSetting.Controls.Add(this.mc_textBoxID);
            this.groupBoxBaseSetting.Controls.Add(this.mc_textBoxName);
            this.groupBoxBaseSetting.Controls.Add(this.mc_labelName);
            this.groupBoxBaseSetting.Controls.Add(this.mc_labelID);
            this.groupBoxBaseSetting.Location = new System.Drawing.Point(277, 12);
            this.groupBoxBaseSetting.Name = "groupBoxBaseSetting";
            this.groupBoxBaseSetting.Size = new System.Drawing.Size(219, 79);
            this.groupBoxBaseSetting.TabIndex = 0;
            this.groupBoxBaseSetting.TabStop = false;
            this.groupBoxBaseSetting.Text = "BaseSetting";
            // 
            // mc_textBoxID
            // 
            this.mc_textBoxID.AllowSpace = false;
            this.mc_textBoxID.DoubleValue = 0D;
            this.mc_textBoxID.IntValue = 0;
            this.mc_textBoxID.Location = new System.Drawing.Point(79, 24);
            this.mc_textBoxID.MaxLength = 8;
            this.mc_textBoxID.MinInt32Value = 1;
            this.mc_textBoxID.Name = "mc_textBoxID";
            this.mc_textBoxID.NumbericType = NumericOnlyTextBox.NumericType.NT_INTEGER;
            this.mc_textBoxID.ShowErrorTip = true;
            this.mc_textBoxID.Size = new System.Drawing.Size(134, 21);
            this.mc_textBoxID.TabIndex = 1;
            this.mc_textBoxID.Text = "";
            this.mc_textBoxID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // mc_textBoxName
            // 
            this.mc_textBoxName.Location = new System.Drawing.Point(79, 51);
            this.mc_textBoxName.Name = "mc_textBoxName";
            this.mc_textBoxName.Size = new System.Drawing.Size(134, 21);
            this.mc_textBoxName.TabIndex = 2;
            // 
            // mc_labelName
            // 
            this.mc_labelName.AutoSize = true;
            this.mc_labelName.Location = new System.Drawing.Point(16, 54);
            this.mc_labelName.Name = "mc_labelName";
            this.mc_labelName.Size = new System.Drawing.Size(35, 12);
            this.mc_labelName.TabIndex = 1;
            this.mc_labelName.Text = "Name:";
            // 
            // mc_labelID
            // 
            this.mc_labelID.AutoSize = true;
            this.mc_labelID.Location = new System.Drawing.Point(16, 27);
            this.mc_labelID.Name = "mc_labelID";
            this.mc_labelID.Size = new System.Drawing.Size(23, 12);
            this.mc_labelID.TabIndex = 0;
            this.mc_labelID.Text = "ID:";
            // 
            // m_groupBoxSetThumbnail
            // 
            this.m_groupBoxSetThumbnail.Controls.Add(this.mc_pictureBoxThumbnail);
            this.m_groupBoxSetThumbnail.Controls.Add(this.mc_buttonClearThumbnail);
            this.m_groupBoxSetThumbnail.Controls.Add(this.mc_buttonSetThumbnail);
            this.m_groupBoxSetThumbnail.Location = new System.Drawing.Point(277, 97);
            this.m_groupBoxSetThumbnail.Name = "m_groupBoxSetThumbnail";
            this.m_groupBoxSetThumbnail.Size = new System.Drawing.Size(219, 80);
            this.m_groupBoxSetThumbnail.TabIndex = 0;
            this.m_groupBoxSetThumbnail.TabStop = false;
            this.m_groupBoxSetThumbnail.Text = "SetThumbnail";
            // 
            // mc_pictureBoxThumbnail
            // 
            this.mc_pictureBoxThumbnail.BackColor = System.Drawing.Color.White;
            this.mc_pictureBoxThumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mc_pictureBoxThumbnail.Location = new System.Drawing.Point(140, 19);
            this.mc_pictureBoxThumbnail.Name = "mc_pictureBoxThumbnail";
            this.mc_pictureBoxThumbnail.Size = new System.Drawing.Size(52, 52);
            this.mc_pictureBoxThumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mc_pictureBoxThumbnail.TabIndex = 2;
            this.mc_pictureBoxThumbnail.TabStop = false;
            // 
            // mc_buttonClearThumbnail
            // 
            this.mc_buttonClearThumbnail.Location = new System.Drawing.Point(22, 49);
            this.mc_buttonClearThumbnail.Name = "mc_buttonClearThumbnail";
            this.mc_buttonClearThumbnail.Size = new System.Drawing.Size(84, 23);
            this.mc_buttonClearThumbnail.TabIndex = 4;
            this.mc_buttonClearThumbnail.Text = "Clear";
            this.mc_buttonClearThumbnail.UseVisualStyleBackColor = true;
            this.mc_buttonClearThumbnail.Click += new System.EventHandler(this.mc_buttonClearThumbnail_Click);
            // 
            // mc_buttonSetThumbnail
            // 
            this.mc_buttonSetThumbnail.Location = new System.Drawing.Point(22, 20);
            this.mc_buttonSetThumbnail.Name = "mc_buttonSetThumbnail";
            this.mc_buttonSetThumbnail.Size = new System.Drawing.Size(84, 23);
            this.mc_buttonSetThumbnail.TabIndex = 3;
            this.mc_buttonSetThumbnail.Text = "Set";
            this.mc_buttonSetThumbnail.UseVisualStyleBackColor = true;
            this.mc_buttonSetThumbnail.Click += new System.EventHandler(this.mc_buttonSetThumbnail_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(423, 291);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 8;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(342, 291);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 7;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pictureBox3.Location = new System.Drawing.Point(11, 281);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(487, 1);
            this.pictureBox3.TabIndex = 11;
            this.pictureBox3.TabStop = false;
            // 
            // SymbolPipeNodeEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 324);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxSetThumbnail);
            this.Controls.Add(this.groupBoxBaseSetting);
            this.Controls.Add(this.groupBoxAdvanced);
            this.Controls.Add(this.groupBoxPreview);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SymbolPipeNodeEditorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SymbolPipeNodeEditorForm";
            this.groupBoxPreview.ResumeLayout(false);
            this.groupBoxPreview.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBoxAdvanced.ResumeLayout(false);
            this.groupBoxAdvanced.PerformLayout();
            this.groupBoxBaseSetting.ResumeLayout(false);
            this.groupBoxBaseSetting.PerformLayout();
            this.m_groupBoxSetThumbnail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mc_pictureBoxThumbnail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
