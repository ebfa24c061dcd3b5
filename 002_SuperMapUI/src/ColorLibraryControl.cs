/*
 * Builds a three-pane color library editor: a tree of swatches on the left, a palette of color
 * patches in the middle and a color setting control on the right. Choosing a tree node loads that
 * node's swatch into the palette. Choosing a patch copies its color cell into the setting control.
 * Edits made in the setting control are written back to the selected patch and mark the control as
 * modified. Toolbar clicks are passed on to the tree view or the palette. The child controls are
 * created in the constructor, and the Library and AlphaEnabled setters forward to them, so those
 * setters need the constructor to have run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    internal class ColorLibraryControl : UserControl
    {
        /// <summary>
        /// Kept here and also handed to the tree view, which is the part that displays the library.
        /// </summary>
        ColorLibrary m_library;
        bool m_alphaEnabled;
        /// <summary>
        /// Records only color edits made through the setting control; the Modified property
        /// combines it with the change flags of the tree view and the palette.
        /// </summary>
        bool m_modified;

        private ColorSettingControl m_colorSettingControl;
        private ColorTreeView m_colorTreeView;
        private ColorPalette m_colorPalette;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelSetting;
        private System.Windows.Forms.ToolStrip toolStripColorLibrary;
        private System.Windows.Forms.ToolStripButton toolStripButtonLibraryNewSwatch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonLibraryImport;
        private System.Windows.Forms.ToolStripButton toolStripButtonLibraryExport;
        private System.Windows.Forms.ToolStripButton toolStripButtonLibraryFromImage;
        private System.Windows.Forms.ToolStripButton toolStripButtonLibraryFromCSV;
        private System.Windows.Forms.ToolStrip toolStripColorSwatch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonSwatchNewPatch;
        private System.Windows.Forms.ToolStripButton toolStripButtonSwatchDeletePatch;
        private System.Windows.Forms.ToolStripButton toolStripButtonSwatchDeleteRepeatPatch;
        private System.Windows.Forms.ToolStripButton toolStripButtonSwatchSortPatch;
        private System.Windows.Forms.ToolStripButton toolStripButtonSwatchImport;
        private System.Windows.Forms.ToolStripButton toolStripButtonSwatchExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Panel panelLibrary;
        private System.Windows.Forms.Panel panelSwatch;
        private System.Windows.Forms.Panel panelTreeView;
        private System.Windows.Forms.Panel panelPalette;
        private System.Windows.Forms.Panel panelMiddle;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelLeft;

        /// <summary>
        /// The setter also hands the library to the tree view, so the tree is rebuilt from whatever
        /// is assigned here.
        /// </summary>
        public ColorLibrary Library
        {
            get
            {
                return m_library;
            }
            set
            {
                m_library = value;
                m_colorTreeView.ColorLibrary = value;
            }
        }

        /// <summary>
        /// Pushed straight to the setting control, so the alpha setting takes effect there as soon
        /// as it is set.
        /// </summary>
        public bool AlphaEnabled
        {
            get
            {
                return m_alphaEnabled;
            }

            set
            {
                m_alphaEnabled = value;
                m_colorSettingControl.AlphaEnabled = value;
            }
        }

        /// <summary>
        /// 是否已修改
        /// </summary>
        internal bool Modified
        {
            get
            {
                // Reports true if this control or either child reports a change, so clearing the
                // local flag alone does not make the result false.
                return m_modified || m_colorTreeView.Modified || m_colorPalette.Modified;
            }

            private set
            {
                // Only the local flag is written; the children's Modified flags are left as they
                // are.
                m_modified = value;
            }
        }

        public ColorLibraryControl()
        {
            InitializeComponent();

            // Safe to run before the children exist, because the setter touches only the local
            // field.
            Modified = false;

            //去掉圆角，否则圆角太难看了
            (this.toolStripColorLibrary.Renderer as ToolStripProfessionalRenderer).RoundedEdges = false;
            (this.toolStripColorSwatch.Renderer as ToolStripProfessionalRenderer).RoundedEdges = false;
            // Gives both toolbars the same deep background, while the side margin panels are set
            // to white below.
            this.toolStripColorLibrary.BackColor = ColorParameter.StyleDeepBackColor;
            this.toolStripColorSwatch.BackColor = ColorParameter.StyleDeepBackColor;

            panelLeft.BackColor = Color.White;
            panelRight.BackColor = Color.White;

            //图标本地化

            //库 中的按钮
            this.toolStripButtonLibraryNewSwatch.Image = ControlsResources.Image_ColorButton_Swatch;
            this.toolStripButtonLibraryFromImage.Image = ControlsResources.Image_ColorButton_AddSwatchFromPicture;
            this.toolStripButtonLibraryFromCSV.Image = ControlsResources.Image_ColorButton_AddSwatchFromCSV;
            this.toolStripButtonLibraryImport.Image = ControlsResources.Image_ColorButton_ImportLibrary;
            this.toolStripButtonLibraryExport.Image = ControlsResources.Image_ColorButton_ExportLibrary;

            //色板 中的按钮
            this.toolStripButtonSwatchNewPatch.Image = ControlsResources.Image_ColorButton_AddPatch;
            this.toolStripButtonSwatchDeletePatch.Image = ControlsResources.Image_ColorButton_DeletePatch;
            this.toolStripButtonSwatchDeleteRepeatPatch.Image = ControlsResources.Image_ColorButton_DeleteRepeat;
            this.toolStripButtonSwatchSortPatch.Image = ControlsResources.Image_ColorButton_ColorSort;
            this.toolStripButtonSwatchImport.Image = ControlsResources.Image_ColorButton_ImportSwatch;
            this.toolStripButtonSwatchExport.Image = ControlsResources.Image_ColorButton_ExportSwatch;


            //文字本地化

            //库 中的按钮
            this.toolStripButtonLibraryNewSwatch.Text = StringResources.String_ColorButton_NewSwatch;
            this.toolStripButtonLibraryFromImage.Text = StringResources.String_ColorButton_SwatchFromImage;
            this.toolStripButtonLibraryFromCSV.Text = StringResources.String_ColorButton_SwatchFromCSV;
            this.toolStripButtonLibraryImport.Text = StringResources.String_ColorButton_ImportColorLibrary;
            this.toolStripButtonLibraryExport.Text = StringResources.String_ColorButton_ExportColorLibrary;

            //色板 中的按钮
            this.toolStripButtonSwatchNewPatch.Text = StringResources.String_ColorButton_NewPatch;
            this.toolStripButtonSwatchDeletePatch.Text = StringResources.String_ColorButton_DeletePatch;
            this.toolStripButtonSwatchDeleteRepeatPatch.Text = StringResources.String_ColorButton_DeleteRepeatPatch;
            this.toolStripButtonSwatchSortPatch.Text = StringResources.String_ColorButton_SortPatch;
            this.toolStripButtonSwatchImport.Text = StringResources.String_ColorButton_ImportSwatch;
            this.toolStripButtonSwatchExport.Text = StringResources.String_ColorButton_ExportSwatch;


            // The tree view is created in code rather than in InitializeComponent; its AfterSelect
            // event is what feeds a swatch to the palette.
            m_colorTreeView = new ColorTreeView();
            m_colorTreeView.Font = ColorParameter.DefaultTextFont;
            m_colorTreeView.Name = "m_colorTreeView";
            m_colorTreeView.Dock = DockStyle.Fill;
            m_colorTreeView.AfterSelect += m_colorTreeView_AfterSelect;
            this.panelTreeView.Controls.Add(m_colorTreeView);

            m_colorPalette = new ColorPalette();
            m_colorPalette.Name = "m_colorPalette";
            m_colorPalette.BackColor = ColorParameter.StyleLightBackColor;
            m_colorPalette.Dock = DockStyle.Fill;
            m_colorPalette.SelectOnly = false;
            m_colorPalette.SelectedChanged += m_colorPalette_SelectedChanged;
            // ControlAdded and ControlRemoved keep the repeat-delete and sort buttons in step with
            // the number of child controls in the palette.
            m_colorPalette.ControlAdded += m_colorPalette_ControlAdded;
            m_colorPalette.ControlRemoved += m_colorPalette_ControlRemoved;
            this.panelPalette.Controls.Add(m_colorPalette);

            m_colorSettingControl = new ColorSettingControl();
            m_colorSettingControl.Dock = DockStyle.Fill;
            // Starts with white so that New Patch, which copies this cell, has a color even before
            // any patch is selected.
            m_colorSettingControl.ColorCell = new ColorCell(Color.White);
            m_colorSettingControl.BringToFront();
            m_colorSettingControl.ColorCellChanged += m_colorSettingControl_ColorCellChanged;
            m_colorSettingControl.ColorSettingEndEdit += m_colorSettingControl_ColorSettingEndEdit;
            this.panelSetting.Controls.Add(m_colorSettingControl);

            // Scales the image sizes of both toolbars for high DPI; only the library toolbar's
            // height is also scaled.
            this.toolStripColorSwatch.ImageScalingSize = ObjectsToolkit.GetHighDPISize(this.toolStripColorSwatch.ImageScalingSize);
            this.toolStripColorLibrary.ImageScalingSize = ObjectsToolkit.GetHighDPISize(this.toolStripColorLibrary.ImageScalingSize);
            this.toolStripColorLibrary.Size = new Size(this.toolStripColorLibrary.Size.Width, ObjectsToolkit.GetHighDPIValue(this.toolStripColorLibrary.Size.Height));
        }

        /// <summary>
        /// A null node disables the whole swatch toolbar and clears the palette; otherwise the
        /// toolbar is enabled and the swatch is loaded.
        /// </summary>
        void m_colorTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null)
            {
                //禁用工具栏按钮
                this.toolStripColorSwatch.Enabled = false;
                m_colorPalette.ColorSwatch = null;
            }
            else
            {
                this.toolStripColorSwatch.Enabled = true;
                //初始时，删除色块按钮是不允许使用。
                this.toolStripButtonSwatchDeletePatch.Enabled = false;

                // The node's Tag carries the swatch that the palette will show.
                ColorSwatch colorSwatch = e.Node.Tag as ColorSwatch;
                //当只有一个色块的时候，不允许多余色块删除和色块排序 计数0或1的时候都禁用
                this.toolStripButtonSwatchDeleteRepeatPatch.Enabled = this.toolStripButtonSwatchSortPatch.Enabled = colorSwatch.Count > 1;

                // Assigned after the buttons are set, so any ControlAdded or ControlRemoved events
                // raised while the palette loads recompute the repeat and sort buttons from the
                // real control count.
                m_colorPalette.ColorSwatch = colorSwatch;
            }
        }

        /// <summary>
        /// Keeps the delete button tied to whether a patch is selected, and loads the selected
        /// patch's color into the setting control.
        /// </summary>
        void m_colorPalette_SelectedChanged(object sender, EventArgs e)
        {
            if (m_colorPalette.SelectedColorPatch != null)
            {
                //在有选中色块时，允许删除色块
                this.toolStripButtonSwatchDeletePatch.Enabled = true;

                //当没有选中项时，是不允许进行取色操作的。
                m_colorSettingControl.ColorCell = m_colorPalette.SelectedColorPatch.ColorCell;
            }
            else
            {
              this.toolStripButtonSwatchDeletePatch.Enabled = false;
            }
        }

        void m_colorPalette_ControlAdded(object sender, ControlEventArgs e)
        {
            // Enabled only with more than one child control: two patches enable both buttons, and
            // removing one so that a single patch remains disables them again.
            this.toolStripButtonSwatchDeleteRepeatPatch.Enabled = this.toolStripButtonSwatchSortPatch.Enabled = m_colorPalette.Controls.Count > 1;
        }

        void m_colorPalette_ControlRemoved(object sender, ControlEventArgs e)
        {
            this.toolStripButtonSwatchDeleteRepeatPatch.Enabled = this.toolStripButtonSwatchSortPatch.Enabled = m_colorPalette.Controls.Count > 1;
        }

        /// <summary>
        /// Writes the edited cell back only when a patch is selected; with no selection, the edit
        /// stays in the setting control and becomes the color used by the next New Patch.
        /// </summary>
        void m_colorSettingControl_ColorCellChanged(object sender, EventArgs e)
        {
            if (m_colorPalette.SelectedColorPatch != null)
            {
                m_colorPalette.SelectedColorPatch.ColorCell = m_colorSettingControl.ColorCell;
                m_colorPalette.RefreshColorPatchToolTip(m_colorPalette.SelectedColorPatch);

                // This is the only place the local modified flag is set to true.
                this.Modified = true;
            }
        }

        void m_colorSettingControl_ColorSettingEndEdit(object sender, EventArgs e)
        {
            // Assigns the palette's current selection to itself once editing ends, so the
            // palette's selection setter runs again for the same patch.
            m_colorPalette.SelectedColorPatch = m_colorPalette.SelectedColorPatch;
        }


        #region 按钮响应方法
        private void toolStripButtonLibraryNewSwatch_Click(object sender, EventArgs e)
        {
            m_colorTreeView.NewSwatch();
        }

        private void toolStripButtonLibraryFromImage_Click(object sender, EventArgs e)
        {
            m_colorTreeView.NewSwatchFromImage();
        }

        private void toolStripButtonLibraryFromCSV_Click(object sender, EventArgs e)
        {
            m_colorTreeView.NewSwatchFromCSV();
        }

        private void toolStripButtonLibraryImport_Click(object sender, EventArgs e)
        {
            m_colorTreeView.ImportColorLibrary();
        }

        private void toolStripButtonLibraryExport_Click(object sender, EventArgs e)
        {
           m_colorTreeView.ExportColorLibrary();    
        }

        private void toolStripButtonSwatchNewPatch_Click(object sender, EventArgs e)
        {
            // The new patch takes the setting control's current cell, which is white until a patch
            // is selected or an edit is made.
            m_colorPalette.NewPatch(m_colorSettingControl.ColorCell, true);
        }

        private void toolStripButtonSwatchDeletePatch_Click(object sender, EventArgs e)
        {
            // The button is enabled only while SelectedChanged sees a selected patch, so a
            // selection exists when this is clicked.
            m_colorPalette.DeletePatch(m_colorPalette.SelectedColorPatch);
        }

        private void toolStripButtonSwatchDeleteRepeatPatch_Click(object sender, EventArgs e)
        {
            m_colorPalette.DeleteRepeatPatch();
        }

        private void toolStripButtonSwatchSortPatch_Click(object sender, EventArgs e)
        {
           m_colorPalette.SortPatch();
        }

        private void toolStripButtonSwatchImport_Click(object sender, EventArgs e)
        {
            // The palette reads the imported swatch, and the tree view then gets both the swatch
            // currently shown and the imported one.
            ColorSwatch colorSwatch = m_colorPalette.ImportColorSwatch();
            m_colorTreeView.ImportColorSwatch(m_colorPalette.ColorSwatch, colorSwatch);
        }

        private void toolStripButtonSwatchExport_Click(object sender, EventArgs e)
        {
            m_colorPalette.ExportColorSwatch();
        }
        #endregion

        /// <summary>
        /// Designer components are disposed only when disposing is true, but the three child
        /// controls are disposed and set to null in every case; the null checks make a second call
        /// skip them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (m_colorTreeView != null)
            {
                m_colorTreeView.Dispose();
                m_colorTreeView = null;
            }

            if (m_colorPalette != null)
            {
                m_colorPalette.Dispose();
                m_colorPalette = null;
            }

            if (m_colorSettingControl != null)
            {
                m_colorSettingControl.Dispose();
                m_colorSettingControl = null;
            }

            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Docking depends on the order controls are added: the setting panel docks right, the
        /// library panel docks left and the swatch panel fills the rest. Swatch toolbar items are
        /// right-aligned, so they appear in reverse of their order in Items. The constructor later
        /// replaces the images and texts set here with localized ones.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorLibraryControl));
            this.panelSetting = new System.Windows.Forms.Panel();
            this.toolStripColorLibrary = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonLibraryNewSwatch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonLibraryFromImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLibraryFromCSV = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonLibraryImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLibraryExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripColorSwatch = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSwatchExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSwatchImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSwatchSortPatch = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSwatchDeleteRepeatPatch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSwatchDeletePatch = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSwatchNewPatch = new System.Windows.Forms.ToolStripButton();
            this.panelLibrary = new System.Windows.Forms.Panel();
            this.panelTreeView = new System.Windows.Forms.Panel();
            this.panelSwatch = new System.Windows.Forms.Panel();
            this.panelMiddle = new System.Windows.Forms.Panel();
            this.panelPalette = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.toolStripColorLibrary.SuspendLayout();
            this.toolStripColorSwatch.SuspendLayout();
            this.panelLibrary.SuspendLayout();
            this.panelSwatch.SuspendLayout();
            this.panelMiddle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSetting
            // 
            this.panelSetting.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelSetting.Location = new System.Drawing.Point(486, 0);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(143, 370);
            this.panelSetting.TabIndex = 1;
            // 
            // toolStripColorLibrary
            // 
            this.toolStripColorLibrary.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripColorLibrary.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonLibraryNewSwatch,
            this.toolStripSeparator1,
            this.toolStripButtonLibraryFromImage,
            this.toolStripButtonLibraryFromCSV,
            this.toolStripSeparator2,
            this.toolStripButtonLibraryImport,
            this.toolStripButtonLibraryExport});
            this.toolStripColorLibrary.Location = new System.Drawing.Point(0, 0);
            this.toolStripColorLibrary.Name = "toolStripColorLibrary";
            this.toolStripColorLibrary.Size = new System.Drawing.Size(130, 25);
            this.toolStripColorLibrary.TabIndex = 0;
            this.toolStripColorLibrary.Text = "toolStrip1";
            // 
            // toolStripButtonLibraryNewSwatch
            // 
            this.toolStripButtonLibraryNewSwatch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLibraryNewSwatch.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLibraryNewSwatch.Image")));
            this.toolStripButtonLibraryNewSwatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLibraryNewSwatch.Name = "toolStripButtonLibraryNewSwatch";
            this.toolStripButtonLibraryNewSwatch.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonLibraryNewSwatch.Text = "NewSwatch";
            this.toolStripButtonLibraryNewSwatch.Click += new System.EventHandler(this.toolStripButtonLibraryNewSwatch_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonLibraryFromImage
            // 
            this.toolStripButtonLibraryFromImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLibraryFromImage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLibraryFromImage.Image")));
            this.toolStripButtonLibraryFromImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLibraryFromImage.Name = "toolStripButtonLibraryFromImage";
            this.toolStripButtonLibraryFromImage.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonLibraryFromImage.Text = "FromImage";
            this.toolStripButtonLibraryFromImage.Click += new System.EventHandler(this.toolStripButtonLibraryFromImage_Click);
            // 
            // toolStripButtonLibraryFromCSV
            // 
            this.toolStripButtonLibraryFromCSV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLibraryFromCSV.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLibraryFromCSV.Image")));
            this.toolStripButtonLibraryFromCSV.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLibraryFromCSV.Name = "toolStripButtonLibraryFromCSV";
            this.toolStripButtonLibraryFromCSV.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonLibraryFromCSV.Text = "FromCSV";
            this.toolStripButtonLibraryFromCSV.Click += new System.EventHandler(this.toolStripButtonLibraryFromCSV_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonLibraryImport
            // 
            this.toolStripButtonLibraryImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLibraryImport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLibraryImport.Image")));
            this.toolStripButtonLibraryImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLibraryImport.Name = "toolStripButtonLibraryImport";
            this.toolStripButtonLibraryImport.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonLibraryImport.Text = "Import";
            this.toolStripButtonLibraryImport.Click += new System.EventHandler(this.toolStripButtonLibraryImport_Click);
            // 
            // toolStripButtonLibraryExport
            // 
            this.toolStripButtonLibraryExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLibraryExport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLibraryExport.Image")));
            this.toolStripButtonLibraryExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLibraryExport.Name = "toolStripButtonLibraryExport";
            this.toolStripButtonLibraryExport.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonLibraryExport.Text = "Export";
            this.toolStripButtonLibraryExport.Click += new System.EventHandler(this.toolStripButtonLibraryExport_Click);
            // 
            // toolStripColorSwatch
            // 
            this.toolStripColorSwatch.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripColorSwatch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSwatchExport,
            this.toolStripButtonSwatchImport,
            this.toolStripSeparator4,
            this.toolStripButtonSwatchSortPatch,
            this.toolStripButtonSwatchDeleteRepeatPatch,
            this.toolStripSeparator3,
            this.toolStripButtonSwatchDeletePatch,
            this.toolStripButtonSwatchNewPatch});
            this.toolStripColorSwatch.Location = new System.Drawing.Point(0, 0);
            this.toolStripColorSwatch.Name = "toolStripColorSwatch";
            this.toolStripColorSwatch.Size = new System.Drawing.Size(336, 25);
            this.toolStripColorSwatch.TabIndex = 0;
            this.toolStripColorSwatch.Text = "toolStrip2";
            // 
            // toolStripButtonSwatchExport
            // 
            this.toolStripButtonSwatchExport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonSwatchExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSwatchExport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSwatchExport.Image")));
            this.toolStripButtonSwatchExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSwatchExport.Name = "toolStripButtonSwatchExport";
            this.toolStripButtonSwatchExport.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSwatchExport.Text = "Export";
            this.toolStripButtonSwatchExport.Click += new System.EventHandler(this.toolStripButtonSwatchExport_Click);
            // 
            // toolStripButtonSwatchImport
            // 
            this.toolStripButtonSwatchImport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonSwatchImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSwatchImport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSwatchImport.Image")));
            this.toolStripButtonSwatchImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSwatchImport.Name = "toolStripButtonSwatchImport";
            this.toolStripButtonSwatchImport.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSwatchImport.Text = "Import";
            this.toolStripButtonSwatchImport.Click += new System.EventHandler(this.toolStripButtonSwatchImport_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonSwatchSortPatch
            // 
            this.toolStripButtonSwatchSortPatch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonSwatchSortPatch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSwatchSortPatch.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSwatchSortPatch.Image")));
            this.toolStripButtonSwatchSortPatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSwatchSortPatch.Name = "toolStripButtonSwatchSortPatch";
            this.toolStripButtonSwatchSortPatch.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSwatchSortPatch.Text = "SortPatch";
            this.toolStripButtonSwatchSortPatch.Click += new System.EventHandler(this.toolStripButtonSwatchSortPatch_Click);
            // 
            // toolStripButtonSwatchDeleteRepeatPatch
            // 
            this.toolStripButtonSwatchDeleteRepeatPatch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonSwatchDeleteRepeatPatch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSwatchDeleteRepeatPatch.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSwatchDeleteRepeatPatch.Image")));
            this.toolStripButtonSwatchDeleteRepeatPatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSwatchDeleteRepeatPatch.Name = "toolStripButtonSwatchDeleteRepeatPatch";
            this.toolStripButtonSwatchDeleteRepeatPatch.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSwatchDeleteRepeatPatch.Text = "DeleteRepeat";
            this.toolStripButtonSwatchDeleteRepeatPatch.Click += new System.EventHandler(this.toolStripButtonSwatchDeleteRepeatPatch_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonSwatchDeletePatch
            // 
            this.toolStripButtonSwatchDeletePatch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonSwatchDeletePatch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSwatchDeletePatch.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSwatchDeletePatch.Image")));
            this.toolStripButtonSwatchDeletePatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSwatchDeletePatch.Name = "toolStripButtonSwatchDeletePatch";
            this.toolStripButtonSwatchDeletePatch.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSwatchDeletePatch.Text = "DeletePatch";
            this.toolStripButtonSwatchDeletePatch.Click += new System.EventHandler(this.toolStripButtonSwatchDeletePatch_Click);
            // 
            // toolStripButtonSwatchNewPatch
            // 
            this.toolStripButtonSwatchNewPatch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonSwatchNewPatch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSwatchNewPatch.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSwatchNewPatch.Image")));
            this.toolStripButtonSwatchNewPatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSwatchNewPatch.Name = "toolStripButtonSwatchNewPatch";
            this.toolStripButtonSwatchNewPatch.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSwatchNewPatch.Text = "NewSwatch";
            this.toolStripButtonSwatchNewPatch.Click += new System.EventHandler(this.toolStripButtonSwatchNewPatch_Click);
            // 
            // panelLibrary
            // 
            this.panelLibrary.Controls.Add(this.panelTreeView);
            this.panelLibrary.Controls.Add(this.toolStripColorLibrary);
            this.panelLibrary.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLibrary.Location = new System.Drawing.Point(0, 0);
            this.panelLibrary.Name = "panelLibrary";
            this.panelLibrary.Size = new System.Drawing.Size(130, 370);
            this.panelLibrary.TabIndex = 2;
            // 
            // panelTreeView
            // 
            this.panelTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTreeView.Location = new System.Drawing.Point(0, 25);
            this.panelTreeView.Name = "panelTreeView";
            this.panelTreeView.Size = new System.Drawing.Size(130, 345);
            this.panelTreeView.TabIndex = 1;
            // 
            // panelSwatch
            // 
            this.panelSwatch.Controls.Add(this.panelMiddle);
            this.panelSwatch.Controls.Add(this.panelRight);
            this.panelSwatch.Controls.Add(this.panelLeft);
            this.panelSwatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSwatch.Location = new System.Drawing.Point(130, 0);
            this.panelSwatch.Name = "panelSwatch";
            this.panelSwatch.Size = new System.Drawing.Size(356, 370);
            this.panelSwatch.TabIndex = 3;
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.panelPalette);
            this.panelMiddle.Controls.Add(this.toolStripColorSwatch);
            this.panelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMiddle.Location = new System.Drawing.Point(10, 0);
            this.panelMiddle.Name = "panelMiddle";
            this.panelMiddle.Size = new System.Drawing.Size(336, 370);
            this.panelMiddle.TabIndex = 2;
            // 
            // panelPalette
            // 
            this.panelPalette.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPalette.Location = new System.Drawing.Point(0, 25);
            this.panelPalette.Name = "panelPalette";
            this.panelPalette.Size = new System.Drawing.Size(336, 345);
            this.panelPalette.TabIndex = 1;
            // 
            // panelRight
            // 
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(346, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(10, 370);
            this.panelRight.TabIndex = 1;
            // 
            // panelLeft
            // 
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(10, 370);
            this.panelLeft.TabIndex = 0;
            // 
            // ColorLibraryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelSwatch);
            this.Controls.Add(this.panelLibrary);
            this.Controls.Add(this.panelSetting);
            this.Name = "ColorLibraryControl";
            this.Size = new System.Drawing.Size(629, 370);
            this.toolStripColorLibrary.ResumeLayout(false);
            this.toolStripColorLibrary.PerformLayout();
            this.toolStripColorSwatch.ResumeLayout(false);
            this.toolStripColorSwatch.PerformLayout();
            this.panelLibrary.ResumeLayout(false);
            this.panelLibrary.PerformLayout();
            this.panelSwatch.ResumeLayout(false);
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
