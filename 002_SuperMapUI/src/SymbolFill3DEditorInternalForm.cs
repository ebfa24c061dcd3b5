/*
 * Hosts an editing dialog for a 3D fill symbol. It keeps a working SymbolFill3D built from the
 * assigned symbol and feeds that symbol's model's first material setting to two property editors.
 * It renders the symbol on a fixed square region in an embedded SceneControl preview. Resources
 * must be set before the window handle is created, because the scene is built on HandleCreated and
 * destroyed on HandleDestroyed; every property edit re-renders the preview. OK writes the typed ID
 * and name back into the symbol, asks about ID clashes in the fill library, and attaches a
 * thumbnail, capturing one from the scene on a short timer when none is set.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using System.Collections.Generic;
using SuperMap.Realspace;
using System.IO;
using System.Drawing;

namespace SuperMap.UI
{
	/// <summary>
	/// 面状 3D 符号编辑窗口。
	/// </summary>
	internal class SymbolFill3DEditorInternalForm : Form, ISymbolEditorForm
	{
        //内带一个模型
        static readonly string MODEL_TAG = "Model";

        /// <summary>
        /// Created in the constructor and given the working symbol by the SymbolFill3D setter;
        /// RefreshControls reads its material setting at index 0 for both property editors.
        /// </summary>
        private SymbolFill3DModel m_symbolFill3DModel;
        /// <summary>
        /// Working symbol edited by the dialog; null until a non-null symbol is assigned, and OK
        /// writes ID, name and thumbnail into it.
        /// </summary>
        private SymbolFill3D m_symbolFill3D = null;
        private Resources m_resources;
        /// <summary>
        /// Set only when the user answers Yes or No to the duplicate-ID prompt in
        /// SetSymbolIDAndName; keeps its previous value otherwise.
        /// </summary>
        private bool m_canOverride;
        /// <summary>
        /// When false, SetSymbolIDAndName skips the fill-library duplicate check and applies the
        /// new ID directly.
        /// </summary>
        private bool _isNeedMessage = true;
        /// <summary>
        /// Preview scene created by CreateSceneControl on HandleCreated and disposed on
        /// HandleDestroyed; null outside that span, which RefreshPreview checks before rendering.
        /// </summary>
        private SceneControl m_preSceneControl = null;
        /// <summary>
        /// Style passed to Scene.Render; its FillSymbolID is refreshed from the working symbol on
        /// each render.
        /// </summary>
        private GeoStyle3D m_preGeoStyle3D = null;
        /// <summary>
        /// Closed square used as the geometry for the preview render; built once and disposed
        /// together with the scene.
        /// </summary>
        private GeoRegion m_previewGeoRegion = null;
        /// <summary>
        /// Fixed view applied when the scene is created and again by the DefaultView button; the
        /// same instance is reused both times.
        /// </summary>
        private Camera _camera;
        /// <summary>
        /// Full-size thumbnail to store on OK; null means OK must capture one from the scene. The
        /// picture box shows a scaled copy, not this bitmap.
        /// </summary>
        private Bitmap m_thumbnail;
        /// <summary>
        /// One-shot timer for a deferred scene capture; each tick handler disposes its timer and
        /// clears this field only when it still refers to that timer.
        /// </summary>
        private System.Windows.Forms.Timer m_timerCamera;
        /// <summary>
        /// Material setting names split between the two tabs; the same list instance is given to
        /// both property controls.
        /// </summary>
        private List<string> m_settingList;

		/// <summary>
		/// 面状 3D 符号。
		/// </summary>
		public SymbolFill3D SymbolFill3D
		{
			get
			{
                return m_symbolFill3D;
			}
			set
			{
                // A null value clears the working symbol but leaves the model, text boxes and
                // preview as they were.
                if (value != null)
                {
                    // The editor works on a new SymbolFill3D built from the passed symbol, and the
                    // model is given that same instance.
                    m_symbolFill3D = new SymbolFill3D(value);
                    m_symbolFill3DModel.SymbolFill3D = m_symbolFill3D;

                    // 刷新基本参数
                    RefreshControls();
                    RefreshPreview();
                }
                else
                {
                    m_symbolFill3D = null;
                }
			}
		}

		/// <summary>
		/// 初始化面状 3D 符号控件的新实例。
		/// </summary>
		public SymbolFill3DEditorInternalForm()
		{
			// 初始化组件。
			this.InitializeComponent();

            // 设置界面的文本。
            this.Text = UI.Properties.StringResources.String_SymbolFill3DEditor;
            groupBoxSceneControl.Text = SuperMap.UI.Properties.StringResources.String_Preview;
            m_groupBoxProperty.Text = SuperMap.UI.Properties.StringResources.String_SymbolFillEdit_SymbolInfo;
            m_labelSymbolID.Text = SuperMap.UI.Properties.StringResources.String_SymbolNumber;
            m_labelSymbolName.Text = SuperMap.UI.Properties.StringResources.String_SymbolName;
            m_groupBoxThumbnail.Text = SuperMap.UI.Properties.StringResources.String_SymbolMarker3DEditor_ThumbnailSettings;
            m_buttonSetThumbnail.Text = SuperMap.UI.Properties.StringResources.String_SymbolMarker3DEditor_SetThumbnail;
            m_buttonClearThumbnail.Text = SuperMap.UI.Properties.StringResources.String_SymbolMarker3DEditor_ClearThumbnail;
            groupBoxSetting.Text = SuperMap.UI.Properties.StringResources.String_ParameterSetting;
            buttonOK.Text = SuperMap.UI.Properties.StringResources.String_Button_OK;
            buttonCancel.Text = SuperMap.UI.Properties.StringResources.String_Button_Cancel;
            this.toolStripButtonDefaultView.Image = SuperMap.UI.Properties.ControlsResources.Image_DefaultCamera;
            this.toolStripButtonDefaultView.Text = SuperMap.UI.Properties.StringResources.String_DefaultCamera;
            this.tabPageBase.Text = SuperMap.UI.Properties.StringResources.String_BasicSetting;
            this.tabPageAdvance.Text = SuperMap.UI.Properties.StringResources.String_Advanced;

            // Must exist before the SymbolFill3D setter runs, since the setter assigns into it.
            m_symbolFill3DModel = new SymbolFill3DModel();
            _isNeedMessage = true;

            // 设置相机
            _camera = new Camera(-0.00013341297175, 0.000549171245188, 32.27313284948);
            _camera.Heading = 18.870477161094;
            _camera.Tilt = 78.1019338110787;

            // 设置预览对象样式
            m_preGeoStyle3D = new GeoStyle3D();
            // FillSymbolID is left unset here; RefreshPreview copies the symbol ID in before every
            // render.
            m_preGeoStyle3D.AltitudeMode = AltitudeMode.Absolute;
            m_preGeoStyle3D.BottomAltitude = 1;

            // 控件事件绑定
            this.HandleCreated += new EventHandler(SymbolFill3DEditorInternalForm_HandleCreated);
            // Scene lifetime follows the window handle: it is built when the handle is created and
            // torn down when it is destroyed.
            this.HandleDestroyed += new EventHandler(SymbolFill3DEditorInternalForm_HandleDestroyed);
            // Shown fires after HandleCreated, so the first preview render happens once the scene
            // exists.
            this.Shown += new EventHandler(SymbolFill3DEditorInternalForm_Shown);
            // Both tabs share one handler, so any edit on either tab re-renders the preview.
            this.m_fill3DBasePropertyControl.ValueChanged += new EventHandler(Fill3DEditorPropertyControl_ValueChanged);
            this.m_fill3DAdvancePropertyControl.ValueChanged += new EventHandler(Fill3DEditorPropertyControl_ValueChanged);
            // Only relabels the button; adding or removing the model is done in the Click handler.
            toolStripButtonDisableModel.CheckedChanged += new EventHandler(toolStripButtonDisableModel_CheckedChanged);

            // 基本设置中不显示水面属性设置
            m_settingList = new List<string>();
            m_settingList.Add("WaterColour");
            m_settingList.Add("MinFresnel");
            m_settingList.Add("MaxFresnel");
            m_settingList.Add("FresnelPower");
            // Set after InitializeComponent, replacing the ListMode All that the designer assigns
            // to both controls.
            m_fill3DBasePropertyControl.SettingList = m_settingList;
            m_fill3DBasePropertyControl.ListMode = SymbolFill3DEditorPropertyControl.SettingListMode.ExcludeList;

            // 设置只显示水面属性设置
            m_fill3DAdvancePropertyControl.SettingList = m_settingList;
            m_fill3DAdvancePropertyControl.ListMode = SymbolFill3DEditorPropertyControl.SettingListMode.OnlyList;
        }

        #region ToolStrip按钮事件
        /// <summary>
        /// Runs whenever Checked changes, including when CreateSceneControl sets it to true in
        /// code.
        /// </summary>
        void toolStripButtonDisableModel_CheckedChanged(object sender, EventArgs e)
        {
            if (toolStripButtonDisableModel.Checked)
            {
                toolStripButtonDisableModel.Text = SuperMap.UI.Properties.StringResources.String_SymbolFill3DEditorInternalForm_ModelDisaible;
            }
            else
            {
                toolStripButtonDisableModel.Text = SuperMap.UI.Properties.StringResources.String_SymbolFill3DEditorInternalForm_ModelVisible;
            }

        }
        #endregion

        #region 内部事件
        void Fill3DEditorPropertyControl_ValueChanged(object sender, EventArgs e)
        {
            RefreshPreview();
        }

        void SymbolFill3DEditorInternalForm_Shown(object sender, EventArgs e)
        {
            RefreshPreview();
        }

        void SymbolFill3DEditorInternalForm_HandleCreated(object sender, EventArgs e)
        {
            CreateSceneControl();
        }

        void SymbolFill3DEditorInternalForm_HandleDestroyed(object sender, EventArgs e)
        {
            DisposeSceneControl();
        }

        #endregion

        #region 预览内部方法

        /// <summary>
        /// 创建预览场景
        /// </summary>
        void CreateSceneControl()
        {
            // Both checks matter: an existing scene is not rebuilt, and without Resources no scene
            // is created at all. Since this runs only from HandleCreated, Resources has to be
            // assigned before the handle exists for a preview to appear.
            if (m_preSceneControl == null && m_resources != null)
            {
                m_preSceneControl = new SceneControl(true);
                groupBoxSceneControl.Controls.Add(m_preSceneControl);
                m_preSceneControl.Dock = DockStyle.Fill;
                // The preview scene reads from the same workspace as the symbol resources.
                m_preSceneControl.Scene.Workspace = m_resources.Workspace;
                m_preSceneControl.Scene.ShowPermissionLogo = false; //关闭显示授权标志

                // 此控件只显示 3D 符号
                m_preSceneControl.Scene.IsAxesAndGridVisible = false;

                // 设置显示的相机
                m_preSceneControl.Scene.Camera = _camera;

                #region 加载预览用的天空模型
                // The sky model is stored as embedded bytes; it is written to a fixed-name file in
                // the temp folder so GeoModel.CreateInstanceFromFile can load it, then the file is
                // removed. The same name is overwritten on each creation.
                string filePath = Path.Combine(Path.GetTempPath(), "File_Fill3DPerviewSky");
                File.WriteAllBytes(filePath, SuperMap.UI.Properties.ControlsResources.File_Fill3DPerviewSky);
                if (File.Exists(filePath))
                {
                    GeoModel skyGeoModel = GeoModel.CreateInstanceFromFile(filePath);
                    // Sky goes to the tracking layer under its own tag, so removing the MODEL_TAG
                    // entry leaves it in place.
                    m_preSceneControl.Scene.TrackingLayer.Add(skyGeoModel, "SKY");
                    File.Delete(filePath); //创建完之后就删除
                }
                #endregion

                // Checking the button fires CheckedChanged to set its label; the Click handler is
                // then called by hand because setting Checked in code does not raise Click, and
                // that handler adds the preview model.
                toolStripButtonDisableModel.Checked = true;
                toolStripButtonDisableModel_Click(null, null);
            }

            // Runs even when no scene was created, so the region is ready for any later render.
            if (m_previewGeoRegion == null)
            {
                //400*400米的一块面。
                Point2Ds point2Ds = new Point2Ds();
                point2Ds.Add(new Point2D(-200, -200));
                point2Ds.Add(new Point2D(-200, 200));
                point2Ds.Add(new Point2D(200, 200));
                point2Ds.Add(new Point2D(200, -200));
                // Fifth point repeats the first to close the ring; with corners at ±200 each side
                // is 400 units long.
                point2Ds.Add(new Point2D(-200, -200));

                m_previewGeoRegion = new GeoRegion();
                m_previewGeoRegion.AddPart(point2Ds);
            }
        }

        /// <summary>
        /// 销毁预览场景
        /// </summary>
        void DisposeSceneControl()
        {
            // Any exception from disposal is reported through TraceMessage.Show and not rethrown,
            // so handle destruction carries on.
            try
            {
                if (m_preSceneControl != null)
                {
                    m_preSceneControl.Dispose();
                    m_preSceneControl = null;
                }

                if (m_previewGeoRegion != null)
                {
                    m_previewGeoRegion.Dispose();
                    m_previewGeoRegion = null;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            
            
        }

        /// <summary>
        /// 刷新控件一些基本参数
        /// </summary>
        void RefreshControls()
        {
            // Called only from the SymbolFill3D setter after a non-null symbol is stored, so
            // m_symbolFill3D is set here.
            m_textBoxID.Text = m_symbolFill3D.ID.ToString();
            m_textBoxName.Text = m_symbolFill3D.Name;

            // Both property editors share the model's first material setting; when the model
            // reports no bases, they keep whatever setting they had before.
            if (m_symbolFill3DModel.GetBaseCount() > 0)
            {
                m_fill3DBasePropertyControl.MaterialSettingManager = m_symbolFill3DModel.GetMaterialSetting(0);
                m_fill3DAdvancePropertyControl.MaterialSettingManager = m_symbolFill3DModel.GetMaterialSetting(0);
            }

            // Loads the symbol's stored thumbnail; if this gives null, OK will later capture one
            // from the scene.
            m_thumbnail = m_symbolFill3D.GetThumbnail();
            ChangePreviewThumbnail();
		}
		#endregion

        #region ISymbolEditorForm 接口实现
        /// <summary>
		/// 面状 3D 符号。
		/// </summary>
		public Symbol Symbol
        {
            get
            {
                return this.SymbolFill3D;
            }
            set
            {
                // Any Symbol that is not a SymbolFill3D becomes null through the as cast, which
                // clears the working symbol.
                this.SymbolFill3D = value as SymbolFill3D;
            }
        }

        /// <summary>
		/// 预览符号时采用的样式。
		/// </summary>
		public GeoStyle PreviewStyle
        {
            get
            {
                // No GeoStyle is used by this editor; reads give null and assignments are ignored.
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// 获取或设置符号为符号的基本资源文件。
        /// </summary>
        public Resources Resources
        {
            get
            {
                return m_resources;
            }
            set
            {
                // Plain assignment; the scene is only built from this value when the handle is
                // created.
                m_resources = value;
            }
        }

        /// <summary>
		/// 是否能已存在的符号覆盖当前符号。
		/// </summary>
		public bool CanOverride
        {
            get
            {
                return m_canOverride;
            }
        }

        /// <summary>
		/// 是否需要提示消息。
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
		/// 是否是新建的符号。
		/// </summary>
		public bool IsNewSymbol
        {
            get;
            set;
        }

        /// <summary>
		/// 刷新编辑预览窗口。
		/// </summary>
		public void RefreshEditingPreview()
        {
        }

        /// <summary>
		/// 刷新预览窗口。
		/// </summary>
		public void RefreshPreview()
        {
            try
            {
                // Renders only when the scene, the working symbol and Resources are all present;
                // otherwise the call does nothing, which covers edits made before the handle
                // exists.
                if (m_preSceneControl != null
                    && this.SymbolFill3D != null
                    && m_resources != null)
                {
                    // Set before each render so the style refers to the current symbol ID.
                    m_preGeoStyle3D.FillSymbolID = this.SymbolFill3D.ID;
                    m_preSceneControl.Scene.Render(m_previewGeoRegion, this.SymbolFill3D, m_preGeoStyle3D, m_resources);
                }
            }
            catch (Exception ex)
            {
                // Render failures are reported and swallowed, so one bad setting leaves the dialog
                // open and usable.
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 显示模式窗口。
        /// </summary>
        /// <param name="owner">父窗口。</param>
        /// <returns></returns>
        public DialogResult FormShowDialog( IWin32Window owner )
        {
            // Modal display; the OK and Cancel handlers close it by setting DialogResult.
            return ShowDialog(owner);
        }

        /// <summary>
		/// 释放窗口。
		/// </summary>
		public void DisposeForm()
        {
            Dispose();
        }
        #endregion

        #region 内建的按钮事件处理方法

        /// <summary>
		/// 根据界面上的数据，设置符号的 ID 和名称。
		/// </summary>
		/// <returns>操作成功返回 true 否则返回 false。</returns>
		private bool SetSymbolIDAndName()
        {
            // TryParse always overwrites id, so this starting value is never used as an ID.
            int id = -2;
            bool bSetID = true, bSetName = true;

            // If the text does not parse as an Int32, the whole ID branch is skipped, bSetID stays
            // true, the name is still written and the method returns true with the ID unchanged.
            if (Int32.TryParse(this.m_textBoxID.Text, out id))
            {
                // A parsed value the box flags as an error, for example 0 when MinInt32Value is 1,
                // shows the allowed range and blocks both the ID and the name, so the method
                // returns false.
                if (this.m_textBoxID.CurrentErrorType != NumericOnlyTextBox.ErrorType.ET_NONE)
                {
                    MessageBox.Show(string.Format(SuperMap.UI.Properties.StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDError, this.m_textBoxID.MinInt32Value, this.m_textBoxID.MaxInt32Value),
                        SuperMap.UI.Properties.StringResources.String_MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    bSetID = false;
                }

                // 两个 ID 相同不需要进一步操作。
                if (bSetID && id != this.m_symbolFill3D.ID)
                {
                    // The duplicate prompt appears only when messages are enabled and the fill
                    // library already holds the new ID; otherwise the ID is applied directly.
                    if (_isNeedMessage && Resources.FillLibrary.Contains(id))
                    {
                        // ID 重复，需要重新设置
                        string tempString = String.Format(SuperMap.UI.Properties.StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver1
                            + System.Environment.NewLine +
                            SuperMap.UI.Properties.StringResources.String_SymbolMarkerEditorInternalForm_MessageBoxMessage_IDOver2, id);

                        DialogResult dr = MessageBox.Show(tempString,
                        SuperMap.UI.Properties.StringResources.String_MessageBoxCaption,
                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button3);

                        // Yes and No both go on to apply the ID and differ only in m_canOverride;
                        // Cancel restores the old ID text and makes the method return false with
                        // ID and name unchanged.
                        switch (dr)
                        {
                            case DialogResult.Yes:
                                this.m_canOverride = true;
                                break;
                            case DialogResult.No:
                                this.m_canOverride = false;
                                break;
                            case DialogResult.Cancel:
                                this.m_textBoxID.Text = this.m_symbolFill3D.ID.ToString();
                                bSetName = false;
                                bSetID = false;
                                break;
                        }
                    }

                    if (bSetName)
                    {
                        // bSetName is false only after Cancel, so the new ID is applied in every
                        // other case.
                        this.m_symbolFill3D.SetID(id, true);
                    }
                }
            }

            if (bSetID)
            {
                if (bSetName && m_symbolFill3D != null)
                {
                    m_symbolFill3D.Name = m_textBoxName.Text;
                }
            }

            // False makes buttonOK_Click leave the dialog open.
            return bSetID;
        }

        /// <summary>
        /// 确定按钮的 Click 事件处理方法。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e) 
        {
            // The dialog closes only when the ID and name step succeeds.
            if (SetSymbolIDAndName())
            {
                // With no thumbnail, axes and grid are hidden, capture is deferred to a 60 ms
                // one-shot timer, and the dialog closes from the tick; otherwise the stored bitmap
                // is attached and the dialog closes at once.
                if (m_thumbnail == null)
                {
                     m_preSceneControl.Scene.IsAxesAndGridVisible = false;
                    m_timerCamera = new System.Windows.Forms.Timer();
                    m_timerCamera.Interval = 60;
                    m_timerCamera.Tick += new EventHandler(_timerCamera_Tick_Close);
                    m_timerCamera.Start();
                }
                else
                {
                    m_symbolFill3D.SetThumbnail(m_thumbnail);
                    // Setting DialogResult on a modal form closes it.
                    DialogResult = DialogResult.OK;
                }
            }
        }

        private void _timerCamera_Tick_Close(object sender, EventArgs e)
        {
            // Unhooked, stopped and disposed first so this tick runs only once.
            System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)sender;
            timer.Tick -= new EventHandler(_timerCamera_Tick_Close);
            timer.Stop();
            timer.Dispose();
            if (m_timerCamera == timer)
            {
                m_timerCamera = null;
            }

            // Captures the current scene image as the thumbnail, stores it on the symbol, then
            // closes with OK.
            m_thumbnail = m_preSceneControl.Scene.OutputSceneToBitmap();
            m_symbolFill3D.SetThumbnail(m_thumbnail);

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消按钮的 Click 事件处理方法。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e) 
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 设置缩略图的 Click 事件处理方法。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonSetThumbnail_Click(object sender, EventArgs e)
        {
            // Axes and grid are hidden before the capture and shown again by _timerCamera_Tick
            // after it.
            m_preSceneControl.Scene.IsAxesAndGridVisible = false;
            GetThumbnail();
        }

        private void GetThumbnail()
        {
            // Each call makes a new 60 ms timer; the capture happens in the tick, after this click
            // handler has returned.
            m_timerCamera = new System.Windows.Forms.Timer();
            m_timerCamera.Interval = 60;
            m_timerCamera.Tick += new EventHandler(_timerCamera_Tick);
            m_timerCamera.Start();
        }

        private void _timerCamera_Tick(object sender, EventArgs e)
        {
            System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)sender;
            timer.Tick -= new EventHandler(_timerCamera_Tick);
            timer.Stop();
            timer.Dispose();
            if (m_timerCamera == timer)
            {
                m_timerCamera = null;
            }

            // The captured bitmap only updates the dialog's thumbnail field and preview; it
            // reaches the symbol when OK is pressed.
            m_thumbnail = m_preSceneControl.Scene.OutputSceneToBitmap();
            ChangePreviewThumbnail();
            
            // From here on the scene shows axes and grid, unlike its state when the scene was
            // created.
            m_preSceneControl.Scene.IsAxesAndGridVisible = true;
        }

        /// <summary>
        /// 清除缩略图的 Click 事件处理方法。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonClearThumbnail_Click(object sender, EventArgs e)
        {
            // With the thumbnail cleared, OK captures a fresh one from the scene instead of
            // keeping the symbol's old one.
            m_thumbnail = null;
            ChangePreviewThumbnail();
        }

        /// <summary>
        /// GetThumbnailImage requires an abort callback; returning false never asks it to stop.
        /// </summary>
        private static bool ThumbnailCallback()
        {
            return false;
        }

        private void ChangePreviewThumbnail()
        {
            // 清空图片
            if (m_pictureBoxThumbnail.Image != null)
            {
                // The picture box holds its own scaled copy, so disposing it leaves m_thumbnail
                // intact.
                m_pictureBoxThumbnail.Image.Dispose();
                m_pictureBoxThumbnail.Image = null;
            }

            // 设置新的图片。
            if (m_thumbnail != null)
            {
                // Scaled to the picture box size, 64 by 64 as laid out by the designer.
                m_pictureBoxThumbnail.Image = m_thumbnail.GetThumbnailImage(
                    m_pictureBoxThumbnail.Width, m_pictureBoxThumbnail.Height,
                    ThumbnailCallback, IntPtr.Zero);
            }
        }

        private void toolStripButtonDefaultView_Click(object sender, EventArgs e)
        {
            // Restores the view to the camera object set up in the constructor.
            m_preSceneControl.Scene.Camera = _camera;
        }

        private void toolStripButtonDisableModel_Click(object sender, EventArgs e)
        {
            // CheckOnClick toggles Checked before Click runs, so Checked here is the new state:
            // checked adds the model, unchecked removes it.
            if (toolStripButtonDisableModel.Checked)
            {
                // Loaded like the sky model: embedded bytes are written to a temp file, read into
                // a GeoModel, and the file is deleted.
                string filePath = Path.Combine(Path.GetTempPath(), "File_Fill3DPerviewModel");
                File.WriteAllBytes(filePath, SuperMap.UI.Properties.ControlsResources.File_Fill3DPerviewModel);
                if (File.Exists(filePath))
                {
                    GeoModel geoModel = GeoModel.CreateInstanceFromFile(filePath);
                    m_preSceneControl.Scene.TrackingLayer.Add(geoModel, MODEL_TAG);
                    File.Delete(filePath); //创建完之后就删除
                }
            }
            else
            {
                // Only the first entry tagged MODEL_TAG is found and removed; a missing tag gives
                // -1 and nothing is removed.
                int index = m_preSceneControl.Scene.TrackingLayer.IndexOf(MODEL_TAG);
                if (index > -1)
                {
                    m_preSceneControl.Scene.TrackingLayer.Remove(index);
                }
            }
        }

        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// Container for designer components, disposed in Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox m_groupBoxThumbnail;
        private System.Windows.Forms.Button m_buttonSetThumbnail;
        private System.Windows.Forms.PictureBox m_pictureBoxThumbnail;
        private System.Windows.Forms.Button m_buttonClearThumbnail;
        private System.Windows.Forms.GroupBox m_groupBoxProperty;
        private NumericOnlyTextBox m_textBoxID;
        private System.Windows.Forms.TextBox m_textBoxName;
        private System.Windows.Forms.Label m_labelSymbolName;
        private System.Windows.Forms.Label m_labelSymbolID;
        private System.Windows.Forms.GroupBox groupBoxSetting;
        private SymbolFill3DEditorPropertyControl m_fill3DBasePropertyControl;
        private System.Windows.Forms.GroupBox groupBoxSceneControl;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonDefaultView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonDisableModel;
        private System.Windows.Forms.TabControl tabControlSetting;
        private System.Windows.Forms.TabPage tabPageBase;
        private System.Windows.Forms.TabPage tabPageAdvance;
        private SymbolFill3DEditorPropertyControl m_fill3DAdvancePropertyControl;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the scene is released earlier by the
            // HandleDestroyed handler.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The ID box accepts integers only, at most 8 characters, with a minimum
        /// of 1; these limits feed the range message in SetSymbolIDAndName. Both property controls
        /// get ListMode All here, which the constructor then replaces. The preview SceneControl is
        /// not created here; CreateSceneControl docks it in groupBoxSceneControl at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxThumbnail = new System.Windows.Forms.GroupBox();
            this.m_buttonSetThumbnail = new System.Windows.Forms.Button();
            this.m_pictureBoxThumbnail = new System.Windows.Forms.PictureBox();
            this.m_buttonClearThumbnail = new System.Windows.Forms.Button();
            this.m_groupBoxProperty = new System.Windows.Forms.GroupBox();
            this.m_textBoxID = new NumericOnlyTextBox();
            this.m_textBoxName = new System.Windows.Forms.TextBox();
            this.m_labelSymbolName = new System.Windows.Forms.Label();
            this.m_labelSymbolID = new System.Windows.Forms.Label();
            this.groupBoxSetting = new System.Windows.Forms.GroupBox();
            this.tabControlSetting = new System.Windows.Forms.TabControl();
            this.tabPageBase = new System.Windows.Forms.TabPage();
            this.m_fill3DBasePropertyControl = new SymbolFill3DEditorPropertyControl();
            this.tabPageAdvance = new System.Windows.Forms.TabPage();
            this.m_fill3DAdvancePropertyControl = new SymbolFill3DEditorPropertyControl();
            this.groupBoxSceneControl = new System.Windows.Forms.GroupBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonDefaultView = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDisableModel = new System.Windows.Forms.ToolStripButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.m_groupBoxThumbnail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxThumbnail)).BeginInit();
            this.m_groupBoxProperty.SuspendLayout();
            this.groupBoxSetting.SuspendLayout();
            this.tabControlSetting.SuspendLayout();
            this.tabPageBase.SuspendLayout();
            this.tabPageAdvance.SuspendLayout();
            this.groupBoxSceneControl.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxThumbnail
            // 
            this.m_groupBoxThumbnail.Controls.Add(this.m_buttonSetThumbnail);
            this.m_groupBoxThumbnail.Controls.Add(this.m_pictureBoxThumbnail);
            this.m_groupBoxThumbnail.Controls.Add(this.m_buttonClearThumbnail);
            this.m_groupBoxThumbnail.Location = new System.Drawing.Point(479, 94);
            this.m_groupBoxThumbnail.Name = "m_groupBoxThumbnail";
            this.m_groupBoxThumbnail.Size = new System.Drawing.Size(203, 89);
            this.m_groupBoxThumbnail.TabIndex = 3;
            this.m_groupBoxThumbnail.TabStop = false;
            this.m_groupBoxThumbnail.Text = "Thumbnail";
            // 
            // m_buttonSetThumbnail
            // 
            this.m_buttonSetThumbnail.Location = new System.Drawing.Point(89, 20);
            this.m_buttonSetThumbnail.Name = "m_buttonSetThumbnail";
            this.m_buttonSetThumbnail.Size = new System.Drawing.Size(100, 23);
            this.m_buttonSetThumbnail.TabIndex = 1;
            this.m_buttonSetThumbnail.Text = "SetThumbnail";
            this.m_buttonSetThumbnail.UseVisualStyleBackColor = true;
            this.m_buttonSetThumbnail.Click += new System.EventHandler(this.m_buttonSetThumbnail_Click);
            // 
            // m_pictureBoxThumbnail
            // 
            this.m_pictureBoxThumbnail.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_pictureBoxThumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_pictureBoxThumbnail.Location = new System.Drawing.Point(8, 19);
            this.m_pictureBoxThumbnail.Name = "m_pictureBoxThumbnail";
            this.m_pictureBoxThumbnail.Size = new System.Drawing.Size(64, 64);
            this.m_pictureBoxThumbnail.TabIndex = 3;
            this.m_pictureBoxThumbnail.TabStop = false;
            // 
            // m_buttonClearThumbnail
            // 
            this.m_buttonClearThumbnail.Location = new System.Drawing.Point(89, 54);
            this.m_buttonClearThumbnail.Name = "m_buttonClearThumbnail";
            this.m_buttonClearThumbnail.Size = new System.Drawing.Size(100, 23);
            this.m_buttonClearThumbnail.TabIndex = 2;
            this.m_buttonClearThumbnail.Text = "ClearThumbnail";
            this.m_buttonClearThumbnail.UseVisualStyleBackColor = true;
            this.m_buttonClearThumbnail.Click += new System.EventHandler(this.m_buttonClearThumbnail_Click);
            // 
            // m_groupBoxProperty
            // 
            this.m_groupBoxProperty.Controls.Add(this.m_textBoxID);
            this.m_groupBoxProperty.Controls.Add(this.m_textBoxName);
            this.m_groupBoxProperty.Controls.Add(this.m_labelSymbolName);
            this.m_groupBoxProperty.Controls.Add(this.m_labelSymbolID);
            this.m_groupBoxProperty.Location = new System.Drawing.Point(479, 12);
            this.m_groupBoxProperty.Name = "m_groupBoxProperty";
            this.m_groupBoxProperty.Size = new System.Drawing.Size(203, 76);
            this.m_groupBoxProperty.TabIndex = 2;
            this.m_groupBoxProperty.TabStop = false;
            this.m_groupBoxProperty.Text = "Property";
            // 
            // m_textBoxID
            // 
            this.m_textBoxID.AllowSpace = false;
            this.m_textBoxID.DecimalDigits = 0;
            this.m_textBoxID.DoubleValue = 0D;
            this.m_textBoxID.IntValue = 0;
            this.m_textBoxID.Location = new System.Drawing.Point(89, 20);
            this.m_textBoxID.MaxLength = 8;
            this.m_textBoxID.MinInt32Value = 1;
            this.m_textBoxID.Name = "m_textBoxID";
            this.m_textBoxID.NumbericType = NumericOnlyTextBox.NumericType.NT_INTEGER;
            this.m_textBoxID.ShowErrorTip = true;
            this.m_textBoxID.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxID.TabIndex = 1;
            this.m_textBoxID.Text = "";
            this.m_textBoxID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_textBoxName
            // 
            this.m_textBoxName.Location = new System.Drawing.Point(89, 47);
            this.m_textBoxName.Name = "m_textBoxName";
            this.m_textBoxName.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxName.TabIndex = 3;
            // 
            // m_labelSymbolName
            // 
            this.m_labelSymbolName.AutoSize = true;
            this.m_labelSymbolName.Location = new System.Drawing.Point(6, 50);
            this.m_labelSymbolName.Name = "m_labelSymbolName";
            this.m_labelSymbolName.Size = new System.Drawing.Size(35, 12);
            this.m_labelSymbolName.TabIndex = 2;
            this.m_labelSymbolName.Text = "Name:";
            // 
            // m_labelSymbolID
            // 
            this.m_labelSymbolID.AutoSize = true;
            this.m_labelSymbolID.Location = new System.Drawing.Point(6, 23);
            this.m_labelSymbolID.Name = "m_labelSymbolID";
            this.m_labelSymbolID.Size = new System.Drawing.Size(23, 12);
            this.m_labelSymbolID.TabIndex = 0;
            this.m_labelSymbolID.Text = "ID:";
            // 
            // groupBoxSetting
            // 
            this.groupBoxSetting.Controls.Add(this.tabControlSetting);
            this.groupBoxSetting.Location = new System.Drawing.Point(479, 189);
            this.groupBoxSetting.Name = "groupBoxSetting";
            this.groupBoxSetting.Size = new System.Drawing.Size(203, 343);
            this.groupBoxSetting.TabIndex = 3;
            this.groupBoxSetting.TabStop = false;
            this.groupBoxSetting.Text = "Setting";
            // 
            // tabControlSetting
            // 
            this.tabControlSetting.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlSetting.Controls.Add(this.tabPageBase);
            this.tabControlSetting.Controls.Add(this.tabPageAdvance);
            this.tabControlSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlSetting.Location = new System.Drawing.Point(3, 17);
            this.tabControlSetting.Name = "tabControlSetting";
            this.tabControlSetting.SelectedIndex = 0;
            this.tabControlSetting.Size = new System.Drawing.Size(197, 323);
            this.tabControlSetting.TabIndex = 0;
            // 
            // tabPageBase
            // 
            this.tabPageBase.Controls.Add(this.m_fill3DBasePropertyControl);
            this.tabPageBase.Location = new System.Drawing.Point(4, 24);
            this.tabPageBase.Name = "tabPageBase";
            this.tabPageBase.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBase.Size = new System.Drawing.Size(189, 295);
            this.tabPageBase.TabIndex = 0;
            this.tabPageBase.Text = "Base";
            this.tabPageBase.UseVisualStyleBackColor = true;
            // 
            // m_fill3DBasePropertyControl
            // 
            this.m_fill3DBasePropertyControl.AutoScroll = true;
            this.m_fill3DBasePropertyControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_fill3DBasePropertyControl.ListMode = SymbolFill3DEditorPropertyControl.SettingListMode.All;
            this.m_fill3DBasePropertyControl.Location = new System.Drawing.Point(3, 3);
            this.m_fill3DBasePropertyControl.Name = "m_fill3DBasePropertyControl";
            this.m_fill3DBasePropertyControl.Size = new System.Drawing.Size(183, 289);
            this.m_fill3DBasePropertyControl.TabIndex = 0;
            // 
            // tabPageAdvance
            // 
            this.tabPageAdvance.Controls.Add(this.m_fill3DAdvancePropertyControl);
            this.tabPageAdvance.Location = new System.Drawing.Point(4, 24);
            this.tabPageAdvance.Name = "tabPageAdvance";
            this.tabPageAdvance.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAdvance.Size = new System.Drawing.Size(189, 295);
            this.tabPageAdvance.TabIndex = 1;
            this.tabPageAdvance.Text = "Advance";
            this.tabPageAdvance.UseVisualStyleBackColor = true;
            // 
            // m_fill3DAdvancePropertyControl
            // 
            this.m_fill3DAdvancePropertyControl.AutoScroll = true;
            this.m_fill3DAdvancePropertyControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_fill3DAdvancePropertyControl.ListMode = SymbolFill3DEditorPropertyControl.SettingListMode.All;
            this.m_fill3DAdvancePropertyControl.Location = new System.Drawing.Point(3, 3);
            this.m_fill3DAdvancePropertyControl.Name = "m_fill3DAdvancePropertyControl";
            this.m_fill3DAdvancePropertyControl.Size = new System.Drawing.Size(183, 289);
            this.m_fill3DAdvancePropertyControl.TabIndex = 1;
            // 
            // groupBoxSceneControl
            // 
            this.groupBoxSceneControl.Controls.Add(this.toolStrip1);
            this.groupBoxSceneControl.Location = new System.Drawing.Point(12, 12);
            this.groupBoxSceneControl.Name = "groupBoxSceneControl";
            this.groupBoxSceneControl.Size = new System.Drawing.Size(461, 520);
            this.groupBoxSceneControl.TabIndex = 0;
            this.groupBoxSceneControl.TabStop = false;
            this.groupBoxSceneControl.Text = "Scene";
            // 
            // toolStrip1
            // 
            this.toolStrip1.AllowMerge = false;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonDefaultView,
            this.toolStripSeparator1,
            this.toolStripButtonDisableModel});
            this.toolStrip1.Location = new System.Drawing.Point(3, 17);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(455, 25);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonDefaultView
            // 
            this.toolStripButtonDefaultView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDefaultView.Name = "toolStripButtonDefaultView";
            this.toolStripButtonDefaultView.Size = new System.Drawing.Size(68, 22);
            this.toolStripButtonDefaultView.Text = "DefaultView";
            this.toolStripButtonDefaultView.Click += new System.EventHandler(this.toolStripButtonDefaultView_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonDisableModel
            // 
            this.toolStripButtonDisableModel.CheckOnClick = true;
            this.toolStripButtonDisableModel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDisableModel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDisableModel.Name = "toolStripButtonDisableModel";
            this.toolStripButtonDisableModel.Size = new System.Drawing.Size(73, 22);
            this.toolStripButtonDisableModel.Text = "DisableModel";
            this.toolStripButtonDisableModel.Click += new System.EventHandler(this.toolStripButtonDisableModel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(516, 538);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "Ok";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(602, 538);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // SymbolFill3DEditorInternalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 575);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxSetting);
            this.Controls.Add(this.groupBoxSceneControl);
            this.Controls.Add(this.m_groupBoxThumbnail);
            this.Controls.Add(this.m_groupBoxProperty);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SymbolFill3DEditorInternalForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SymbolFill3DEditorInternalForm";
            this.m_groupBoxThumbnail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxThumbnail)).EndInit();
            this.m_groupBoxProperty.ResumeLayout(false);
            this.m_groupBoxProperty.PerformLayout();
            this.groupBoxSetting.ResumeLayout(false);
            this.tabControlSetting.ResumeLayout(false);
            this.tabPageBase.ResumeLayout(false);
            this.tabPageAdvance.ResumeLayout(false);
            this.groupBoxSceneControl.ResumeLayout(false);
            this.groupBoxSceneControl.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
