/*
 * Edits a SymbolRibbonTrail in a modal dialog with a live 3D preview. Assigning the
 * SymbolRibbonTrail (or Symbol) property builds the instance the form edits, maps its
 * SymbolLine3DSetting entries by name to editor controls, loads their values and labels, and
 * renders the preview. After that, each control's handler writes its value back into the matching
 * setting and re-renders. The preview SceneControl and its line geometry exist only while the
 * window handle exists, and rendering also needs Resources to be set. OK validates the ID and
 * name, takes a thumbnail from the scene if none was chosen, and closes the dialog with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.UI
{
    /// <summary>
    /// <para>${ui_ribbontrail_Class_SymbolRibbonTrailEditorForm_Title}</para> 
    /// <para>${ui_ribbontrail_Class_SymbolRibbonTrailEditorForm_Description}</para>
    /// </summary>
    public partial class SymbolRibbonTrailEditorForm : Form, ISymbolEditorForm
    {
        /// <summary>
        /// SymbolRibbonTrail
        /// </summary>
        private SymbolRibbonTrail m_symbolRibbonTrail;

        /// <summary>
        /// Maps setting name to the SymbolLine3DSetting of the current symbol. It is rebuilt on
        /// every InitializeSymbolRibbonTrail call, and every handler looks its setting up here, so
        /// names the symbol does not report are silently ignored.
        /// </summary>
        private Dictionary<string, SymbolLine3DSetting> m_nameSettingDic;

        /// <summary>
        /// Maps setting name to the editor control that shows it, so InitializeSymbolRibbonTrail
        /// can fill controls generically by the setting's Type.
        /// </summary>
        private Dictionary<string, Control> m_nameControlDic;

        /// <summary>
        /// Maps setting name to the label whose text is replaced by the setting's Label. It holds
        /// only the settings whose caption is a separate Label; for check boxes, the caption is set
        /// on the control itself.
        /// </summary>
        private Dictionary<string, Label> m_nameLabelDic;

        /// <summary>
        /// 预览控件
        /// </summary>
        private SceneControl m_sceneControlPreview = null;

        /// <summary>
        /// 标记是否可以覆盖
        /// </summary>
        private bool m_canOverride = false;

        /// <summary>
        /// 预览几何对象
        /// </summary>
        private GeoLine m_previewGeoLine = null;

        /// <summary>
        /// 初始化相机
        /// </summary>
        private Camera _camera;

        /// <summary>
        /// 设置的缩略图
        /// </summary>
        private Bitmap m_thumbnail = null;

        /// <summary>
        /// Style passed to every preview Render call: black line colour, with LineSymbolID set to
        /// the edited symbol's ID in the SymbolRibbonTrail setter.
        /// </summary>
        private GeoStyle3D m_preGeoStyle3D;

        /// <summary>
        /// While true, value-changed handlers do not write into the settings. It is true from
        /// construction until the first SymbolRibbonTrail assignment finishes, and true again
        /// during each later assignment, so filling controls from the symbol does not echo back
        /// into it.
        /// </summary>
        private bool m_isInitialize = false;

        /// <summary>
        /// When true, SetSymbolIDAndName asks the user before taking an ID that already exists in
        /// the line library.
        /// </summary>
        private bool _isNeedMessage;

        /// <summary>
        /// Resources
        /// </summary>
        private Resources m_resources;

        /// <summary>
        /// Tied to handle destruction rather than Dispose alone, so the native scene control is
        /// released whenever the window goes away.
        /// </summary>
        private void SymbolRibbonTrailEditorForm_HandleDestroyed(object sender, EventArgs e)
        {
            // Nulls both preview fields, so a later HandleCreated can build fresh ones.
            DisposeSceneControl();
        }

        /// <summary>
        /// The scene control is built only once a handle exists. Any symbol assigned earlier is
        /// rendered here, because RefreshPreview did nothing while m_sceneControlPreview was null.
        /// </summary>
        private void SymbolLine3DRibbonTrailEditorForm_HandleCreated(object sender, EventArgs e)
        {
            // Does nothing to the control if Resources is still null; RefreshPreview then also
            // skips, and the preview stays empty.
            CreateSceneControl();
            RefreshPreview();
            if (m_sceneControlPreview != null)
            {
                // Hides the axes and grid so that only the ribbon trail shows in the preview.
                m_sceneControlPreview.Scene.IsAxesAndGridVisible = false;
            }
        }

        #region 构造函数

        /// <summary>
        /// Set before InitializeComponent so that events raised while the designer builds the
        /// controls, and any before a symbol is assigned, are ignored. m_nameSettingDic is still
        /// null at this point.
        /// </summary>
        public SymbolRibbonTrailEditorForm()
        {
            m_isInitialize = true;
            InitializeComponent();
            InitializeTextAndImage();

            this.HandleCreated += new EventHandler(SymbolLine3DRibbonTrailEditorForm_HandleCreated);
            this.HandleDestroyed += new EventHandler(SymbolRibbonTrailEditorForm_HandleDestroyed);
            // Wired here rather than in the designer file. The handler restores the camera stored
            // in _camera below.
            m_toolStripButtonResumeDefault.Click += new EventHandler(m_toolStripButtonResumeDefault_Click);
            m_preGeoStyle3D = new GeoStyle3D();
            m_preGeoStyle3D.LineColor = Color.Black;
            // Fixed default view used both when the scene is created and when the reset toolbar
            // button is pressed. The same Camera object is reassigned each time.
            _camera = new Camera(0, 0, 68.2422936782241);
            _camera.Heading = 34.958677689504;
            _camera.Tilt = 58.1012658227849;
        }
        #endregion

        #region 设置属性
        /// <summary>
        /// 获取或设置对话框的SymbolRibbonTrail属性。
        /// </summary>
        public SymbolRibbonTrail SymbolRibbonTrail
        {
            // Returns the instance the form built and edits, not the object that was assigned.
            get
            {
                return this.m_symbolRibbonTrail;
            }
            set
            {
                // Raises the flag for the whole assignment so that setting control values in
                // InitializeSymbolRibbonTrail does not trigger write-backs into the new settings.
                m_isInitialize = true;
                if (value != null)
                {
                    // The form edits this newly constructed instance from here on; every later
                    // handler and the OK button act on it.
                    this.m_symbolRibbonTrail = new SymbolRibbonTrail(value);

                    this.mc_textBoxID.Text = m_symbolRibbonTrail.ID.ToString();
                    this.mc_textBoxName.Text = m_symbolRibbonTrail.Name;

                    // Loaded before ChangePreviewThumbnail below, which shows whatever m_thumbnail
                    // holds. A null result leaves the thumbnail box empty.
                    this.m_thumbnail = this.m_symbolRibbonTrail.GetThumbnail();

                    // Makes the preview style point at the edited symbol's ID.
                    this.m_preGeoStyle3D.LineSymbolID = this.m_symbolRibbonTrail.ID;
                }
                else
                {
                    // With null, InitializeSymbolRibbonTrail sees an empty settings array, so the
                    // dictionaries are rebuilt but no control values change, and RefreshPreview
                    // skips rendering.
                    this.m_symbolRibbonTrail = null;
                }
                // Order matters: the settings dictionary must exist before the flag is cleared,
                // because handlers read it as soon as m_isInitialize is false.
                InitializeSymbolRibbonTrail();
                ChangePreviewThumbnail();
                RefreshPreview();
                // Only after this do control changes reach the symbol's settings.
                m_isInitialize = false;
            }
        }

        /// <summary>
        /// 获取或设置对话框的Symbol属性。
        /// </summary>
        public Symbol Symbol
        {
            get
            {
                // Exposes the ribbon trail through the general Symbol type of ISymbolEditorForm.
                return this.SymbolRibbonTrail;
            }
            set
            {
                // The as-cast turns any symbol that is not a SymbolRibbonTrail into null, which
                // clears the form's symbol instead of throwing.
                this.SymbolRibbonTrail = value as SymbolRibbonTrail;
            }
        }

        /// <summary>
        /// 获取或设置对话框的PreviewStyle属性。
        /// </summary>
        public GeoStyle PreviewStyle
        {
            get
            {
                // This editor has no 2D preview style; the getter always returns null and the
                // setter ignores its value.
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// 获取或设置对话框的Resources属性。
        /// </summary>
        public Resources Resources
        {
            get
            {
                // Used for the preview workspace, for rendering, and for the line-library ID check
                // on OK; the scene control is not created while it is null.
                return this.m_resources;
            }
            set
            {
                // Should be set before the handle is created, because CreateSceneControl checks it
                // only at that point.
                this.m_resources = value;
            }
        }

        /// <summary>
        /// 返回一个值，指定用户已选择的 ID 和 Name 组合是否可以覆盖一个现有的 SuperMap.Data.Symbol 的可选中 ID 和 Name 组合。
        /// </summary>
        public bool CanOverride
        {
            get
            {
                // Set only in SetSymbolIDAndName, from the user's Yes or No answer when the new ID
                // already exists. It stays false if no prompt was shown.
                return this.m_canOverride;
            }
        }

        /// <summary>
        /// 请求编辑符号对话框显示符号是新符号情况下替换库中相同的符号时消息提示。
        /// </summary>
        public bool IsNeedMessage
        {
            get
            {
                return _isNeedMessage;
            }
            set
            {
                // Read at OK time, so it can be changed any time before the user confirms.
                _isNeedMessage = value;
            }
        }

        #endregion

        /// <summary>
        /// 刷新预览
        /// </summary>
        public void RefreshEditingPreview()
        {
            //空方法
            //en:empty method
        }

        /// <summary>
        /// 刷新预览
        /// </summary>
        public void RefreshPreview()
        {
            // Needs all three: the scene control (exists only while the handle does), a symbol,
            // and resources. Missing any of them makes this a no-op rather than an error.
            if (m_sceneControlPreview != null && SymbolRibbonTrail != null && m_resources != null)
            {
                // Renders the fixed preview line with the edited symbol and preview style. Every
                // setting change reaches the view through this call.
                m_sceneControlPreview.Scene.Render(m_previewGeoLine, SymbolRibbonTrail, m_preGeoStyle3D, m_resources);
            }
        }

        /// <summary>
        /// 用户定制的符号对话框显示方法，参数为所属窗口。
        /// </summary>
        /// <param name="owner">字符对话框显示支持父类的对象实例</param>
        public DialogResult FormShowDialog(IWin32Window owner)
        {
            // Shows the form modally; the result is the DialogResult that the OK or Cancel handler
            // sets.
            return ShowDialog(owner);
        }

        /// <summary>
        /// 释放用户对话框的资源。
        /// </summary>
        public void DisposeForm()
        {
            // Disposing the form destroys its handle, which runs the HandleDestroyed handler and
            // releases the preview scene control and line.
            Dispose();
        }

        /// <summary>
        /// 获取或设置一个值，该值表示当前修改的符号是否是新添加的符号。true:新添加的符号;false:修改符号库中原有符号。
        /// </summary>
        public bool IsNewSymbol { get; set; }

        #region 辅助方法

        /// <summary>
        /// 初始化符号飘带对话框UI的控件，图片，以及UI界面的原始值
        /// </summary>
        private void InitializeSymbolRibbonTrail()
        {
            // 界面上每个控件和符号名子的对应关系
            this.m_nameControlDic = new Dictionary<string, Control>();
            // Only settings with a separate caption label appear here. Check-box and picture
            // settings are absent because their caption is the control itself or there is none.
            this.m_nameLabelDic = new Dictionary<string, Label>();

            // Keys must equal the Name values reported by the symbol's settings. A key with no
            // matching setting leaves its control at its designer default.
            this.m_nameControlDic["InitColor"] = mc_colorButtonInitColor;
            this.m_nameLabelDic["InitColor"] = mc_labelInitColor;

            this.m_nameControlDic["InitWidth"] = mc_doubleUpDownInitWidth;
            this.m_nameLabelDic["InitWidth"] = mc_labelInitWidth;

            this.m_nameControlDic["WidthChange"] = mc_doubleUpDownWidthChange;
            this.m_nameLabelDic["WidthChange"] = mc_labelWidthChange;

            this.m_nameControlDic["TimeLength"] = mc_doubleUpDownTimeLength;
            this.m_nameLabelDic["TimeLength"] = mc_labelTimeLength;

            this.m_nameControlDic["IsLoop"] = mc_checkBoxIsLoop;
            this.m_nameControlDic["IsInverse"] = mc_checkBoxIsInverse;
            this.m_nameControlDic["IsShowBaseLine"] = mc_checkBoxIsShowBaseLine;
            // Used by the bool branch, which writes both the caption and the checked state into
            // the check box.
            this.m_nameControlDic["IsNeedHeadTexture"] = mc_checkBoxIsNeedHeadTexture;

            this.m_nameControlDic["HeadTextureWidth"] = mc_doubleUpDownHeadTextureWidth;
            this.m_nameLabelDic["HeadTextureWidth"] = mc_labelHeadTextureWidth;

            this.m_nameControlDic["HeadTextureHeight"] = mc_doubleUpDownHeadTextureHeight;
            this.m_nameLabelDic["HeadTextureHeight"] = mc_labelHeadTextureHeight;

            // Texture settings map to picture boxes; the Bitmap branch assigns the setting's Value
            // as the box's Image.
            this.m_nameControlDic["HeadTexture"] = mc_pictureBoxHeadTexture;

            this.m_nameControlDic["TailTexture"] = mc_pictureBoxTailTexture;

            // A null symbol yields an empty array, so the loop below does nothing and the controls
            // keep their current values.
            SymbolLine3DSetting[] settings = m_symbolRibbonTrail != null ? m_symbolRibbonTrail.GetSymbolLine3DSettings() : new SymbolLine3DSetting[0];
            this.m_nameSettingDic = new Dictionary<string, SymbolLine3DSetting>();
            SymbolLine3DSetting settingTemp = null;
            string nameTemp = string.Empty;
            IntegerUpDownControl intUpDownTemp = null;
            DoubleUpDownControl doubleUpDownTemp = null;
            CheckBox checkBoxTemp = null;
            PictureBox pictureBoxTemp = null;
            for (int i = 0; i < settings.Length; i++)
            {
                settingTemp = settings[i];
                nameTemp = settings[i].Name;
                // Every setting is stored, even one without a mapped control, so handlers can
                // still find it by name. A repeated name keeps the last entry.
                this.m_nameSettingDic[nameTemp] = settingTemp;
                Type type = settingTemp.Type;
                // Dispatch is by the setting's declared Type, and each branch unboxes Value,
                // MinValue and MaxValue to exactly that type.
                if (type == typeof(double))
                {
                    if (this.m_nameControlDic.ContainsKey(nameTemp))
                    {
                        doubleUpDownTemp = this.m_nameControlDic[nameTemp] as DoubleUpDownControl;
                        // Range is set before Value so the control accepts a value outside its
                        // designer range of 1 to 100.
                        doubleUpDownTemp.MinValue = (double)settingTemp.MinValue;
                        doubleUpDownTemp.MaxValue = (double)settingTemp.MaxValue;
                        doubleUpDownTemp.Value = (double)settingTemp.Value;
                    }
                    if (this.m_nameLabelDic.ContainsKey(nameTemp))
                    {
                        this.m_nameLabelDic[nameTemp].Text = settingTemp.Label;
                    }
                }
                else if (type == typeof(int))
                {
                    // Same steps as the double branch, for IntegerUpDownControl editors.
                    if (this.m_nameControlDic.ContainsKey(nameTemp))
                    {
                        intUpDownTemp = this.m_nameControlDic[nameTemp] as IntegerUpDownControl;
                        intUpDownTemp.MinValue = (int)settingTemp.MinValue;
                        intUpDownTemp.MaxValue = (int)settingTemp.MaxValue;
                        intUpDownTemp.Value = (int)settingTemp.Value;
                    }
                    if (this.m_nameLabelDic.ContainsKey(nameTemp))
                    {
                        this.m_nameLabelDic[nameTemp].Text = settingTemp.Label;
                    }
                }
                else if (type == typeof(bool))
                {
                    if (this.m_nameControlDic.ContainsKey(nameTemp))
                    {
                        checkBoxTemp = this.m_nameControlDic[nameTemp] as CheckBox;
                        checkBoxTemp.Text = settingTemp.Label;
                        // Runs while m_isInitialize is true, so the CheckedChanged handler fires
                        // but writes nothing back.
                        checkBoxTemp.Checked = (bool)settingTemp.Value;
                    }
                }
                else if (type == typeof(Bitmap))
                {
                    if (this.m_nameControlDic.ContainsKey(nameTemp))
                    {
                        pictureBoxTemp = this.m_nameControlDic[nameTemp] as PictureBox;
                        // The picture box and the setting now refer to the same Bitmap.
                        // SetSettingImage and ClearSettingImage later dispose this image through
                        // the picture box.
                        pictureBoxTemp.Image = (Bitmap)settingTemp.Value;
                    }
                }
                else if (type == typeof(Color))
                {
                    // Colour settings are matched by name rather than through m_nameControlDic,
                    // because ColorChange is spread over four spinners.
                    if (nameTemp == "InitColor")
                    {
                        this.mc_colorButtonInitColor.Color = (Color)settingTemp.Value;
                        this.mc_labelInitColor.Text = settingTemp.Label;
                    }
                    else if (nameTemp == "ColorChange")
                    {
                        // Splits one colour into four 0–255 spinners; for example, ARGB (128, 10,
                        // 20, 30) sets R=10, G=20, B=30 and A=128.
                        Color color = (Color)settingTemp.Value;
                        this.mc_intUpDownColorChangeR.Value = color.R;
                        this.mc_intUpDownColorChangeG.Value = color.G;
                        this.mc_intUpDownColorChangeB.Value = color.B;
                        this.mc_intUpDownColorChangeA.Value = color.A;
                    }
                }
            }
        }

        /// <summary>
        /// 初始化页面的可见文本资源和图片资源。
        /// </summary>
        private void InitializeTextAndImage()
        {
            // Replaces the designer's placeholder captions with localised strings. It is called
            // once from the constructor, before any symbol is loaded; setting labels later
            // override some of these captions.
            this.Text = SuperMap.UI.Properties.StringResources.String_SymbolRibbonTrailEditorForm;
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

            this.mc_labelColorChangeR.Text = SuperMap.UI.Properties.StringResources.String_ColorChageValueR;
            this.mc_labelColorChangeG.Text = SuperMap.UI.Properties.StringResources.String_ColorChageValueG;
            this.mc_labelColorChangeB.Text = SuperMap.UI.Properties.StringResources.String_ColorChageValueB;
            this.mc_labelColorChangeA.Text = SuperMap.UI.Properties.StringResources.String_ColorChageValueA;

            this.groupBoxColorSetting.Text = SuperMap.UI.Properties.StringResources.String_RibbonTarilForm_ColorSetting;
            this.groupBoxMotionSetting.Text = SuperMap.UI.Properties.StringResources.String_RibbonTarilForm_MotionSetting;
            this.mc_groupBoxTailTexture.Text = SuperMap.UI.Properties.StringResources.String_RibbonTarilForm_TailTexture;

            this.mc_buttonSetHeadTexture.Text = SuperMap.UI.Properties.StringResources.String_SetPicture;
            this.mc_buttonClearHeadTexture.Text = SuperMap.UI.Properties.StringResources.String_ClearPicture;
            this.mc_buttonSetTailTexture.Text = SuperMap.UI.Properties.StringResources.String_SetPicture;
            this.mc_buttonClearTailTexture.Text = SuperMap.UI.Properties.StringResources.String_ClearPicture;
        }

        /// <summary>
        /// 创建符号飘带UI的三维预览控件并设置三维预览控件。
        /// </summary>
        private void CreateSceneControl()
        {
            // Created once per handle lifetime. Without resources there is no workspace to attach,
            // so no control is built, although the preview line below is still created.
            if (this.m_sceneControlPreview == null && m_resources != null)
            {
                this.m_sceneControlPreview = new SceneControl(true);
                this.groupBoxPreview.Controls.Add(this.m_sceneControlPreview);
                // Puts the toolbar at the back of the z-order so it docks first along the top, and
                // the Fill-docked scene control then takes only the remaining space.
                this.toolStrip1.SendToBack();
                this.m_sceneControlPreview.Dock = DockStyle.Fill;
                this.m_sceneControlPreview.Scene.Workspace = this.m_resources.Workspace;
                m_sceneControlPreview.Scene.ShowPermissionLogo = false;
                // Starts from the shared default camera, the same object the reset button
                // reassigns.
                m_sceneControlPreview.Scene.Camera = _camera;
            }
            // The preview geometry is a single straight part from x = -50 to x = 50 at y = 0,
            // built once and reused for every render until the handle is destroyed.
            if (m_previewGeoLine == null)
            {
                Point2Ds point2Ds = new Point2Ds();
                Point2D pt1 = new Point2D(-50, 0);
                Point2D pt2 = new Point2D(50, 0);
                point2Ds.Add(pt1);
                point2Ds.Add(pt2);
                m_previewGeoLine = new GeoLine();
                m_previewGeoLine.AddPart(point2Ds);
            }
        }

        /// <summary>
        /// 释放符号飘带UI的三维预览控件。
        /// </summary>
        private void DisposeSceneControl()
        {
            // Errors while releasing native objects are reported through TraceMessage instead of
            // escaping the HandleDestroyed event.
            try
            {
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
            catch (Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        /// <summary>
        /// 更改预览 
        /// </summary>
        private void ChangePreviewThumbnail()
        {
            // The picture box owns a separate scaled copy, so the old one is disposed here while
            // m_thumbnail itself is kept.
            if (this.mc_pictureBoxThumbnail.Image != null)
            {
                this.mc_pictureBoxThumbnail.Image.Dispose();
                this.mc_pictureBoxThumbnail.Image = null;
            }
            if (this.m_thumbnail != null)
            {
                // Scales the thumbnail to the 52×52 box. GetThumbnailImage requires an abort
                // callback, and this one never aborts.
                this.mc_pictureBoxThumbnail.Image = m_thumbnail.GetThumbnailImage(this.mc_pictureBoxThumbnail.Width, this.mc_pictureBoxThumbnail.Height, new Image.GetThumbnailImageAbort(SymbolRibbonTrailEditorForm.ThumbnailCallback), IntPtr.Zero);
            }

        }

        /// <summary>
        /// 缩略图回调
        /// </summary>
        /// <returns></returns>
        private static bool ThumbnailCallback()
        {
            // Returning false tells GetThumbnailImage to continue; it is only a required argument.
            return false;
        }
        #endregion

        #region 事件响应
        /// <summary>
        /// 取消按钮的单击事件。
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog. Setting edits already made on the
            // form's symbol instance are not undone here.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 确定按钮的单击事件。设置符号ID和名称，并设置缩略图。
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Nothing is committed and the dialog stays open when the ID check fails or the user
            // cancels the overwrite prompt.
            if (this.SetSymbolIDAndName())
            {
                if (this.m_thumbnail == null && this.m_sceneControlPreview != null)
                {
                    // With no chosen thumbnail, the current scene view is captured. If the scene
                    // control does not exist either, m_thumbnail stays null and SetThumbnail
                    // receives null.
                    this.m_thumbnail = this.m_sceneControlPreview.Scene.OutputSceneToBitmap();
                }
                this.m_symbolRibbonTrail.SetThumbnail(this.m_thumbnail);
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 设置符号ID和名称
        /// </summary>
        /// <returns>符号ID设置是否成功</returns>
        private bool SetSymbolIDAndName()
        {
            // TryParse overwrites this initial value; on a parse failure the out value is 0, but
            // then the ID branch is skipped.
            int newSymbolID = -2;
            // isSuccess ends false only for an invalid ID or a cancelled overwrite prompt.
            // doSetValue is false only in the cancel case.
            bool isSuccess = true;
            bool doSetValue = true;

            //设置符号ID
            if (Int32.TryParse(this.mc_textBoxID.Text, out newSymbolID))
            {
                // The numeric text box reports range errors, such as values below MinInt32Value (1
                // in the designer), via CurrentErrorType. A parsable but out-of-range ID is
                // rejected here with its allowed range.
                if (this.mc_textBoxID.CurrentErrorType != NumericOnlyTextBox.ErrorType.ET_NONE)
                {
                    System.Windows.Forms.MessageBox.Show(String.Format(Properties.StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDError, this.mc_textBoxID.MinInt32Value, this.mc_textBoxID.MaxInt32Value), Properties.StringResources.String_MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    isSuccess = false;
                }
                // An unchanged ID needs no checks. For example, a symbol with ID 5 and text "5"
                // goes straight on to setting the name.
                if (isSuccess && newSymbolID != this.m_symbolRibbonTrail.ID)
                {
                    //是否需要消息提醒  并且  线符号库中已经存在将要添加的符号的ID
                    if (this._isNeedMessage && this.m_resources.LineLibrary.Contains(newSymbolID))
                    {
                        string message = String.Format(Properties.StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver1 + System.Environment.NewLine +
                            Properties.StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver2,
                            newSymbolID);
                        // Cancel is the default button, and closing the box also returns Cancel,
                        // so the safe choice is to keep the old ID.
                        DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(message, Properties.StringResources.String_MessageBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button3);
                        switch (dialogResult)
                        {
                            case DialogResult.Yes:
                                // Yes and No both go on to SetID below. They differ only in what
                                // CanOverride later reports to the caller.
                                this.m_canOverride = true;
                                break;
                            case DialogResult.No:
                                this.m_canOverride = false;
                                break;
                            case DialogResult.Cancel:
                                // Restores the old ID in the text box. The method then returns
                                // false, so neither the ID nor the name is changed and the dialog
                                // stays open.
                                this.mc_textBoxID.Text = this.m_symbolRibbonTrail.ID.ToString();
                                doSetValue = false;
                                isSuccess = false;
                                break;
                        }
                    }
                    // Example: ID 5 changed to 7, with 7 already in the library and the user
                    // answering No, gives m_canOverride = false. SetID(7, true) still runs, the
                    // name is set, and the method returns true.
                    if (doSetValue)
                    {
                        //进行ID的设置
                        this.m_symbolRibbonTrail.SetID(newSymbolID, true);
                    }
                }
            }
            // A text that does not parse as an integer skips the ID step without failing, so only
            // the name is updated.
            if (isSuccess)
            {
                //设置符号名称
                if (doSetValue)
                {
                    this.m_symbolRibbonTrail.Name = this.mc_textBoxName.Text;
                }
            }
            // Callers treat false as "do not close"; m_buttonOK_Click leaves the dialog open.
            return isSuccess;
        }

        /// <summary>
        /// 预览场景控件的原始相机按钮的单击事件，回复默认视角。
        /// </summary>
        private void m_toolStripButtonResumeDefault_Click(object sender, EventArgs e)
        {
            // No-op while no preview exists, for example when Resources was never set.
            if (m_sceneControlPreview != null)
            {
                // Reassigns the same Camera instance set at creation, so the view jumps back to
                // the constructor's heading, tilt and position.
                m_sceneControlPreview.Scene.Camera = _camera;
            }
        }


        /// <summary>
        /// 获取和设置多种颜色
        /// </summary>
        /// <param name="sender">发送事件的对象</param>
        /// <param name="e">触发事件的事件的对象</param>
        private void mc_colorButtonInitColor_ColorChanged(object sender, EventArgs e)
        {
            // Ignored while controls are being filled from the symbol. The colour button has alpha
            // disabled in the designer, so only RGB is picked here.
            if (!m_isInitialize)
            {
                Color colorTemp = mc_colorButtonInitColor.Color;
                SymbolLine3DSetting settingTemp = null;
                string nameTemp = "InitColor";
                if (m_nameSettingDic.ContainsKey(nameTemp))
                {
                    settingTemp = m_nameSettingDic[nameTemp];
                    // Replaces the whole colour; a symbol without an InitColor setting makes this
                    // handler do nothing.
                    settingTemp.Value = colorTemp;
                    RefreshPreview();
                }
            }
        }


        /// <summary>
        /// 获取和设置多种颜色
        /// </summary>
        /// <param name="sender">发送事件的对象</param>
        /// <param name="e">触发事件的事件的对象</param>
        private void mc_intUpDownColorChangeR_ValueChanged(object sender, EventArgs e)
        {
            // The four channel handlers share one pattern: read the stored ColorChange colour,
            // replace one channel, and store it back.
            if (!m_isInitialize)
            {
                int intTemp = mc_intUpDownColorChangeR.Value;
                SymbolLine3DSetting settingTemp = null;
                string nameTemp = "ColorChange";
                if (m_nameSettingDic.ContainsKey(nameTemp))
                {
                    settingTemp = m_nameSettingDic[nameTemp];
                    Color color = (Color)settingTemp.Value;
                    // Example: stored ARGB (255, 10, 20, 30) with R changed to 200 becomes (255,
                    // 200, 20, 30). The spinner range 0–255 keeps FromArgb within its valid
                    // arguments.
                    settingTemp.Value = Color.FromArgb(color.A, intTemp, color.G, color.B);
                    RefreshPreview();
                }
            }
        }

        /// <summary>
        /// 获取和设置多种颜色
        /// </summary>
        /// <param name="sender">发送事件的对象</param>
        /// <param name="e">触发事件的事件的对象</param>
        private void mc_intUpDownColorChangeG_ValueChanged(object sender, EventArgs e)
        {
            if (!m_isInitialize)
            {
                int intTemp = mc_intUpDownColorChangeG.Value;
                SymbolLine3DSetting settingTemp = null;
                string nameTemp = "ColorChange";
                if (m_nameSettingDic.ContainsKey(nameTemp))
                {
                    settingTemp = m_nameSettingDic[nameTemp];
                    Color color = (Color)settingTemp.Value;
                    // Same rebuild as the R handler, replacing only the green channel.
                    settingTemp.Value = Color.FromArgb(color.A, color.R, intTemp, color.B);
                    RefreshPreview();
                }
            }
        }

        /// <summary>
        /// 获取和设置多种颜色
        /// </summary>
        /// <param name="sender">发送事件的对象</param>
        /// <param name="e">触发事件的事件的对象</param>
        private void mc_intUpDownColorChangeB_ValueChanged(object sender, EventArgs e)
        {
            if (!m_isInitialize)
            {
                int intTemp = mc_intUpDownColorChangeB.Value;
                SymbolLine3DSetting settingTemp = null;
                string nameTemp = "ColorChange";
                if (m_nameSettingDic.ContainsKey(nameTemp))
                {
                    settingTemp = m_nameSettingDic[nameTemp];
                    Color color = (Color)settingTemp.Value;
                    // Same rebuild, replacing only the blue channel.
                    settingTemp.Value = Color.FromArgb(color.A, color.R, color.G, intTemp);
                    RefreshPreview();
                }
            }
        }

        /// <summary>
        /// 获取和设置多种颜色
        /// </summary>
        /// <param name="sender">发送事件的对象</param>
        /// <param name="e">触发事件的事件的对象</param>
        private void mc_intUpDownColorChangeA_ValueChanged(object sender, EventArgs e)
        {
            if (!m_isInitialize)
            {
                int intTemp = mc_intUpDownColorChangeA.Value;
                SymbolLine3DSetting settingTemp = null;
                string nameTemp = "ColorChange";
                if (m_nameSettingDic.ContainsKey(nameTemp))
                {
                    settingTemp = m_nameSettingDic[nameTemp];
                    Color color = (Color)settingTemp.Value;
                    // Alpha is the first FromArgb argument, so only transparency changes here.
                    settingTemp.Value = Color.FromArgb(intTemp, color.R, color.G, color.B);
                    RefreshPreview();
                }
            }
        }

        /// <summary>
        /// mc_doubleUpDownInitWidth_ValueChanged
        /// </summary>
        /// <param name="sender">发送事件的对象</param>
        /// <param name="e">触发事件的事件的对象</param>
        private void mc_doubleUpDownInitWidth_ValueChanged(object sender, EventArgs e)
        {
            // The value is boxed as a double, matching the setting type that the double branch
            // unboxed when loading.
            SetSettingValue("InitWidth", mc_doubleUpDownInitWidth.Value);
        }

        /// <summary>
        /// mc_doubleUpDownWidthChange_ValueChanged
        /// </summary>
        /// <param name="sender">发送事件的对象</param>
        /// <param name="e">触发事件的事件的对象</param>
        private void mc_doubleUpDownWidthChange_ValueChanged(object sender, EventArgs e)
        {
            SetSettingValue("WidthChange", mc_doubleUpDownWidthChange.Value);
        }

        /// <summary>
        /// mc_doubleUpDownTimeLength_ValueChanged
        /// </summary>
        /// <param name="sender">发送事件的对象</param>
        /// <param name="e">触发事件的事件的对象</param>
        private void mc_doubleUpDownTimeLength_ValueChanged(object sender, EventArgs e)
        {
            SetSettingValue("TimeLength", mc_doubleUpDownTimeLength.Value);
        }

        /// <summary>
        /// mc_checkBoxIsLoop_CheckedChanged
        /// </summary>
        /// <param name="sender">发送事件的对象</param>
        /// <param name="e">触发事件的事件的对象</param>
        private void mc_checkBoxIsLoop_CheckedChanged(object sender, EventArgs e)
        {
            // Boxed as a bool, the type the bool branch read when filling the check box.
            SetSettingValue("IsLoop", mc_checkBoxIsLoop.Checked);
        }

        private void mc_checkBoxIsInverse_CheckedChanged(object sender, EventArgs e)
        {
            SetSettingValue("IsInverse", mc_checkBoxIsInverse.Checked);
        }

        private void mc_checkBoxIsShowBaseLine_CheckedChanged(object sender, EventArgs e)
        {
            SetSettingValue("IsShowBaseLine", mc_checkBoxIsShowBaseLine.Checked);
        }

        /// <summary>
        /// 设置头部贴图纹理的高度
        /// </summary>
        /// <param name="sender">发送事件的对象</param>
        /// <param name="e">触发事件的事件的对象</param>
        private void mc_doubleUpDownHeadTextureHeight_ValueChanged(object sender, EventArgs e)
        {
            SetSettingValue("HeadTextureHeight", mc_doubleUpDownHeadTextureHeight.Value);
        }


        /// <summary>
        /// 设置头部贴图纹理的宽度
        /// </summary>
        /// <param name="sender">发送事件的对象</param>
        /// <param name="e">触发事件的事件的对象</param>
        private void mc_doubleUpDownHeadTextureWidth_ValueChanged(object sender, EventArgs e)
        {
            SetSettingValue("HeadTextureWidth", mc_doubleUpDownHeadTextureWidth.Value);
        }

        /// <summary>
        /// IsNeedHeadTexture
        /// </summary>
        /// <param name="sender">发送事件的对象</param>
        /// <param name="e">触发事件的事件的对象</param>
        private void mc_checkBoxIsNeedHeadTexture_CheckedChanged(object sender, EventArgs e)
        {
            // Stores only the flag. The head texture spinners and picture stay enabled regardless
            // of the check box.
            SetSettingValue("IsNeedHeadTexture", mc_checkBoxIsNeedHeadTexture.Checked);
        }

        /// <summary>
        /// 清除尾部图片
        /// </summary>
        /// <param name="sender">发送事件的对象</param>
        /// <param name="e">触发事件的事件的对象</param>
        private void mc_buttonClearTailTexture_Click(object sender, EventArgs e)
        {
            // Clearing goes through the shared helper, which disposes the shown image and nulls
            // the setting.
            ClearSettingImage("TailTexture", mc_pictureBoxTailTexture);
        }

        /// <summary>
        /// 设置尾部图片
        /// </summary>
        /// <param name="sender">发送事件的对象</param>
        /// <param name="e">触发事件的事件的对象</param>
        private void mc_buttonSetTailTexture_Click(object sender, EventArgs e)
        {
            SetSettingImage("TailTexture", mc_pictureBoxTailTexture);
        }

        /// <summary>
        /// 清除头部图片
        /// </summary>
        /// <param name="sender">发送事件的对象</param>
        /// <param name="e">触发事件的事件的对象</param>
        private void mc_buttonClearHeadTexture_Click(object sender, EventArgs e)
        {
            ClearSettingImage("HeadTexture", mc_pictureBoxHeadTexture);
        }


        /// <summary>
        /// 设置头部图片
        /// </summary>
        /// <param name="sender">发送事件的对象</param>
        /// <param name="e">触发事件的事件的对象</param>
        private void mc_buttonSetHeadTexture_Click(object sender, EventArgs e)
        {
            // Head and tail textures share the same set and clear helpers and differ only in
            // setting name and picture box.
            SetSettingImage("HeadTexture", mc_pictureBoxHeadTexture);
        }

        /// <summary>
        /// 设置符号飘带UI的图片
        /// </summary>
        /// <param name="settingName">图片对应的设置项名称</param>
        /// <param name="pictureBox">被设置图片控件</param>
        private void SetSettingImage(String settingName, PictureBox pictureBox)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            openFileDialog1.Title = SuperMap.UI.Properties.StringResources.String_Title_ImportImageSymbolFill;
            openFileDialog1.Filter = UI.Properties.StringResources.String_PictureFileFilter;
            // A cancelled file dialog leaves both the setting and the picture unchanged.
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // Loads the chosen file as a Bitmap; the same object becomes both the setting's
                // Value and the picture box's Image below.
                Bitmap bitmap = new Bitmap(openFileDialog1.FileName);
                SymbolLine3DSetting settingTemp = null;
                if (this.m_nameSettingDic.ContainsKey(settingName))
                {
                    settingTemp = m_nameSettingDic[settingName];
                    // The setting is pointed at the new bitmap before the old image is disposed.
                    // The old image is the one placed in the box from this setting, either at load
                    // or on the last Set.
                    settingTemp.Value = bitmap;
                    if (pictureBox.Image != null)
                    {
                        pictureBox.Image.Dispose();
                        pictureBox.Image = null;
                    }
                    pictureBox.Image = bitmap;
                    RefreshPreview();
                }
            }
        }


        /// <summary>
        /// 清除符号飘带UI的图片
        /// </summary>
        /// <param name="settingName">图片对应的设置项名称</param>
        /// <param name="pictureBox">被清除图片控件</param>
        private void ClearSettingImage(String settingName, PictureBox pictureBox)
        {
            // Like SetSettingValue, this ignores unknown setting names, but it does not check
            // m_isInitialize.
            SymbolLine3DSetting settingTemp = null;
            if (this.m_nameSettingDic.ContainsKey(settingName))
            {
                settingTemp = m_nameSettingDic[settingName];
                if (pictureBox.Image != null)
                {
                    pictureBox.Image.Dispose();
                    pictureBox.Image = null;
                }
                // A null Value removes the texture from the symbol's setting; the next render
                // shows the trail without it.
                settingTemp.Value = null;
                RefreshPreview();
            }
        }

        /// <summary>
        /// 给控件赋值的公共方法
        /// </summary>
        /// <param name="settingName">要赋值控件的类型名称</param>
        /// <param name="value">更改的属性值的大小</param>
        private void SetSettingValue(String settingName, object value)
        {
            // Shared by the double and bool handlers. The flag check stops the loading pass in
            // InitializeSymbolRibbonTrail from writing values back.
            if (!m_isInitialize)
            {
                SymbolLine3DSetting settingTemp = null;
                if (this.m_nameSettingDic.ContainsKey(settingName))
                {
                    settingTemp = m_nameSettingDic[settingName];
                    // The value is stored untyped, so each caller must pass the same boxed type
                    // that the setting reports.
                    settingTemp.Value = value;
                    RefreshPreview();
                }
            }
        }

        /// <summary>
        /// 清除缩略图
        /// </summary>
        /// <param name="sender">发送事件的对象</param>
        /// <param name="e">触发事件的事件的对象</param>
        private void mc_buttonClearThumbnail_Click(object sender, EventArgs e)
        {
            // With no thumbnail, OK will capture the scene as the thumbnail instead.
            this.m_thumbnail = null;
            ChangePreviewThumbnail();
        }

        /// <summary>
        /// 设置缩略图
        /// </summary>
        /// <param name="sender">发送事件的对象</param>
        /// <param name="e">触发事件的事件的对象</param>
        private void mc_buttonSetThumbnail_Click(object sender, EventArgs e)
        {
            if (this.m_sceneControlPreview != null)
            {
                // Captures the preview exactly as currently shown, including any camera movement.
                // Without a scene control, the previous thumbnail is kept and only redisplayed.
                this.m_thumbnail = this.m_sceneControlPreview.Scene.OutputSceneToBitmap();
            }
            ChangePreviewThumbnail();
        }
        #endregion
    }
}
