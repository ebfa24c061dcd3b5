/*
 * Builds the control's toolbar, menus, side library bar and split tree-and-list panes, and wires
 * their event handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// 符号库控件
    /// </summary>  
    internal partial class SymbolLibraryControl : UserControl
    {
        #region 隐藏控件的方法和属性
        /// <summary>
        /// Layout stays suspended while children are configured, then resumes once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_viewBackButton = new System.Windows.Forms.ToolStripButton();
            this.m_viewForwardButton = new System.Windows.Forms.ToolStripButton();
            this.m_toolBarButtonHistory = new System.Windows.Forms.ToolStripSplitButton();
            this.m_textBoxSymbolSearch = new ToolStripIconTextBox();
            this.toolStripFile = new System.Windows.Forms.ToolStrip();
            this.m_toolBarFileDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_toolBarMenuItemOpenLibFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarMenuItemLoadDefaultLib = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripMenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarMenuItemImportLibFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarMenuItemImportSymbols = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolBarMenuItemImportTrueTypeSymbol = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarMenuItemImportSymbolFromImageFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarMenuItemImportSymbolFromSVGFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemImportAutoCADFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarMenuItemExportLibFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarMenuItemExportLibFileV6R = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemSaveOldVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarMenuItemExportSymbolToImageFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarMenuItemExportSymbolToSVGFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripMenuItemInlineMarkerLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolBarMenuItemProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarEditDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_toolBarMenuItemCreateSymbol = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarMenuItemCreateSymbol2D = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarMenuItemCreateSolidSymbolFill = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarMenuItemCreateSymbol3D = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarMenuItemCreateSymbolRibbonTrail = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarMenuItemCreateSymbolPipeNode = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarMenuItemEditSymbol = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolBarMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolBarMenuItemNewGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolBarMenuItemRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolBarMenuItemRename = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSplitButtonView = new System.Windows.Forms.ToolStripSplitButton();
            this.m_toolStripMenuItemLarge = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_panelTreeView = new System.Windows.Forms.Panel();
            this.m_treeViewSymbolGroup = new System.Windows.Forms.TreeView();
            this.m_panelListView = new System.Windows.Forms.Panel();
            this.m_listViewSymbol = new SymbolListView();
            this.m_treeImageList = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel0 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.m_toolStripMenuItemCreateMarker = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemCreateMarker3D = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuStripGroupClass = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_treeViewMenuItemRootNewGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.m_treeViewMenuItemRootRename = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_treeViewMenuItemRootPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.m_treeViewMenuItemRootExport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_treeViewMenuItemRootImport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuStripGroupItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_treeViewMenuItemNewGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.m_treeViewMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_treeViewMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.m_treeViewMenuItemRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.m_treeViewMenuItemRename = new System.Windows.Forms.ToolStripMenuItem();
            this.m_treeViewMenuItemCombine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_treeViewMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_listViewMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_listViewMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.m_listViewMenuItemRename = new System.Windows.Forms.ToolStripMenuItem();
            this.m_listViewMenuItemRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.m_listViewMenuItemImportSymbolFromImageFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_listViewMenuItemExportSymbolToImageFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_listViewMenuItemExportSymbolAsLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuStripSymbol = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_listViewMenuItemIconStyle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_listViewMenuItemLargeIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.m_listViewMenuItemDetailIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.m_listViewMenuItemMoveTo = new System.Windows.Forms.ToolStripMenuItem();
            this.m_symbolExternalLibrary = new ExternalSymbolLibraryBar();

            this.toolStripFile.SuspendLayout();
            this.m_panelTreeView.SuspendLayout();
            this.m_panelListView.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.m_menuStripGroupClass.SuspendLayout();
            this.m_menuStripGroupItem.SuspendLayout();
            this.m_MenuStripSymbol.SuspendLayout();
            this.SuspendLayout();
            //
            // m_viewBackButton
            //
            this.m_viewBackButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_viewBackButton.Enabled = false;
            this.m_viewBackButton.Image = SuperMap.UI.Properties.ControlsResources.Image_back;
            this.m_viewBackButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_viewBackButton.Name = "m_viewBackButton";
            this.m_viewBackButton.Size = new System.Drawing.Size(28, 28);
            this.m_viewBackButton.Text = SuperMap.UI.Properties.StringResources.String_Back;
            this.m_viewBackButton.Click += m_viewBackButton_Click;
            //
            // m_viewForwardButton
            //
            this.m_viewForwardButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_viewForwardButton.Enabled = false;
            this.m_viewForwardButton.Image = SuperMap.UI.Properties.ControlsResources.Image_forward;
            this.m_viewForwardButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_viewForwardButton.Name = "m_viewForwardButton";
            this.m_viewForwardButton.Size = new System.Drawing.Size(28, 28);
            this.m_viewForwardButton.Text = SuperMap.UI.Properties.StringResources.String_Forward;
            this.m_viewForwardButton.Click += m_viewForwardButton_Click;
            //
            // m_toolBarButtonHistory
            //
            this.m_toolBarButtonHistory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_toolBarButtonHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.m_toolBarButtonHistory.Enabled = false;
            this.m_toolBarButtonHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolBarButtonHistory.Name = "m_toolBarButtonHistory";
            this.m_toolBarButtonHistory.Size = new System.Drawing.Size(16, 28);
            this.m_toolBarButtonHistory.Text = SuperMap.UI.Properties.StringResources.String_History;
            this.m_toolBarButtonHistory.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.m_toolStripSplitButtonHistory_DropDownItemClicked);
            //
            // m_textBoxSymbolSearch
            //
            this.m_textBoxSymbolSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_textBoxSymbolSearch.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.m_textBoxSymbolSearch.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.m_textBoxSymbolSearch.AutoSize = false;
            this.m_textBoxSymbolSearch.BackColor = System.Drawing.Color.White;
            this.m_textBoxSymbolSearch.IconSizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_textBoxSymbolSearch.ImageFile = SuperMap.UI.Properties.ControlsResources.Image_SearchLibrary;
            this.m_textBoxSymbolSearch.ImageFileActive = SuperMap.UI.Properties.ControlsResources.Image_SearchLibrary_Active;
            this.m_textBoxSymbolSearch.IconTooltipText = SuperMap.UI.Properties.StringResources.String_SearchInLib;
            this.m_textBoxSymbolSearch.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.m_textBoxSymbolSearch.Name = "m_textBoxSymbolSearch";
            this.m_textBoxSymbolSearch.Size = new System.Drawing.Size(260, 22);
            this.m_textBoxSymbolSearch.WatermarkText = SuperMap.UI.Properties.StringResources.String_SearchBoxWatermark;
            this.m_textBoxSymbolSearch.IconClicked += new System.EventHandler( this.m_textBoxSymbolSearch_IconClicked );
            this.m_textBoxSymbolSearch.KeyDown += new System.Windows.Forms.KeyEventHandler( this.m_textBoxSymbolSearch_KeyDown );
            this.m_textBoxSymbolSearch.TextChanged += new System.EventHandler(this.m_textBoxSymbolSearch_TextChanged);
            //
            // toolStripFile
            //
            this.toolStripFile.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolBarFileDropDownButton,
            this.m_toolBarEditDropDownButton,
            this.m_toolStripSplitButtonView,
            this.toolStripSeparator11,
            this.m_textBoxSymbolSearch});
            this.toolStripFile.Location = new System.Drawing.Point(0, 0);
            this.toolStripFile.Name = "toolStripFile";
            this.toolStripFile.Size = new System.Drawing.Size(723, 25);
            this.toolStripFile.TabIndex = 1;
            this.toolStripFile.Text = "toolStrip1";
            //
            // m_toolBarFileDropDownButton
            //
            this.m_toolBarFileDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_toolBarFileDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                this.m_toolBarMenuItemOpenLibFile,
                                                                this.m_toolBarMenuItemLoadDefaultLib,
                                                                this.toolStripSeparator7,
                                                                this.m_toolStripMenuItemImport,
                                                                this.m_toolStripMenuItemExport,
                                                                this.toolStripSeparator14,
                                                                this.m_toolStripMenuItemInlineMarkerLibrary,
                                                                this.toolStripSeparator8,
                                                                this.m_toolBarMenuItemProperty});
            this.m_toolBarFileDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolBarFileDropDownButton.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.m_toolBarFileDropDownButton.Name = "m_toolBarFileDropDownButton";
            this.m_toolBarFileDropDownButton.Size = new System.Drawing.Size(58, 22);
            this.m_toolBarFileDropDownButton.Text = SuperMap.UI.Properties.StringResources.String_File;
            this.m_toolBarFileDropDownButton.Click += new System.EventHandler(this.m_toolBarFileDropDownButton_Click);
            //
            // m_toolBarMenuItemOpenLibFile
            //
            this.m_toolBarMenuItemOpenLibFile.Name = "m_toolBarMenuItemOpenLibFile";
            this.m_toolBarMenuItemOpenLibFile.Size = new System.Drawing.Size(280, 22);
            this.m_toolBarMenuItemOpenLibFile.Text = SuperMap.UI.Properties.StringResources.String_OpenSymbolMarkerLibrary;
            this.m_toolBarMenuItemOpenLibFile.Click += new System.EventHandler(this.m_toolBarMenuItemOpenLibFile_Click);
            //
            // m_toolBarMenuItemLoadDefaultLib
            //
            this.m_toolBarMenuItemLoadDefaultLib.Name = "m_toolBarMenuItemLoadDefaultLib";
            this.m_toolBarMenuItemLoadDefaultLib.Size = new System.Drawing.Size(280, 22);
            this.m_toolBarMenuItemLoadDefaultLib.Text = "LoadDefaultLibray";
            this.m_toolBarMenuItemLoadDefaultLib.Click += new System.EventHandler(this.m_toolBarMenuItemImportDefaultLib_Click);
            //
            // toolStripSeparator7
            //
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(277, 6);
            //
            // m_toolStripMenuItemImport
            //
            this.m_toolStripMenuItemImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                this.m_toolBarMenuItemImportLibFile,
                                                                this.m_toolBarMenuItemImportSymbols,
                                                                this.toolStripSeparator1,
                                                                this.m_toolBarMenuItemImportTrueTypeSymbol,
                                                                this.m_toolBarMenuItemImportSymbolFromImageFile,
                                                                this.m_toolBarMenuItemImportSymbolFromSVGFile,
                                                                this.m_toolStripMenuItemImportAutoCADFile});
            this.m_toolStripMenuItemImport.Name = "m_toolStripMenuItemImport";
            this.m_toolStripMenuItemImport.Size = new System.Drawing.Size(280, 22);
            this.m_toolStripMenuItemImport.Text = SuperMap.UI.Properties.StringResources.String_Import;
            //
            // m_toolBarMenuItemImportLibFile
            //
            this.m_toolBarMenuItemImportLibFile.Name = "m_toolBarMenuItemImportLibFile";
            this.m_toolBarMenuItemImportLibFile.Size = new System.Drawing.Size(263, 22);
            this.m_toolBarMenuItemImportLibFile.Text = SuperMap.UI.Properties.StringResources.String_ImportSymbolMarkerLibrary;
            this.m_toolBarMenuItemImportLibFile.Click += m_toolBarMenuItemImportLibFile_Click;
            //
            // m_toolBarMenuItemImportSymbols
            //
            this.m_toolBarMenuItemImportSymbols.Name = "m_toolBarMenuItemImportSymbols";
            this.m_toolBarMenuItemImportSymbols.Size = new System.Drawing.Size(263, 22);
            this.m_toolBarMenuItemImportSymbols.Text = SuperMap.UI.Properties.StringResources.String_ImportSymbolFromLibary;
            this.m_toolBarMenuItemImportSymbols.Click += m_toolBarMenuItemImportSymbols_Click;
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(260, 6);
            //
            // m_toolBarMenuItemImportTrueTypeSymbol
            //
            this.m_toolBarMenuItemImportTrueTypeSymbol.Name = "m_toolBarMenuItemImportTrueTypeSymbol";
            this.m_toolBarMenuItemImportTrueTypeSymbol.Size = new System.Drawing.Size(263, 22);
            this.m_toolBarMenuItemImportTrueTypeSymbol.Text = SuperMap.UI.Properties.StringResources.String_InputTureType;
            this.m_toolBarMenuItemImportTrueTypeSymbol.Click += new System.EventHandler(this.m_toolBarMenuItemImportTrueTypeSymbol_Click);
            //
            // m_toolBarMenuItemImportSymbolFromImageFile
            //
            this.m_toolBarMenuItemImportSymbolFromImageFile.Name = "m_toolBarMenuItemImportSymbolFromImageFile";
            this.m_toolBarMenuItemImportSymbolFromImageFile.Size = new System.Drawing.Size(263, 22);
            this.m_toolBarMenuItemImportSymbolFromImageFile.Text = SuperMap.UI.Properties.StringResources.String_ImportSymbol;
            this.m_toolBarMenuItemImportSymbolFromImageFile.Click += new System.EventHandler(this.m_toolBarMenuItemImportSymbolFromImageFile_Click);
            //
            // m_toolBarMenuItemImportSymbolFromSVGFile
            //
            this.m_toolBarMenuItemImportSymbolFromSVGFile.Name = "m_toolBarMenuItemImportSymbolFromSVGFile";
            this.m_toolBarMenuItemImportSymbolFromSVGFile.Size = new System.Drawing.Size(263, 22);
            this.m_toolBarMenuItemImportSymbolFromSVGFile.Text = SuperMap.UI.Properties.StringResources.String_ImportSymbol;
            this.m_toolBarMenuItemImportSymbolFromSVGFile.Click += new System.EventHandler(this.m_toolBarMenuItemImportSymbolFromSVGFile_Click);
            //
            // m_toolStripMenuItemImportAutoCADFile
            //
            this.m_toolStripMenuItemImportAutoCADFile.Name = "m_toolStripMenuItemImportAutoCADFile";
            this.m_toolStripMenuItemImportAutoCADFile.Size = new System.Drawing.Size(263, 22);
            this.m_toolStripMenuItemImportAutoCADFile.Text = SuperMap.UI.Properties.StringResources.String_SymbolLibraryControl_ImportCADFile;
            this.m_toolStripMenuItemImportAutoCADFile.Click += new System.EventHandler(this.m_toolStripMenuItemImportAutoCADFile_Click);
            //
            // m_toolStripMenuItemExport
            //
            this.m_toolStripMenuItemExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                   this.m_toolBarMenuItemExportLibFile,
                                                                    this.m_toolBarMenuItemExportLibFileV6R,
                                                                    this.m_toolStripMenuItemSaveOldVersion,
                                                                    this.m_toolBarMenuItemExportSymbolToImageFile,
                                                                    this.m_toolBarMenuItemExportSymbolToSVGFile});
            this.m_toolStripMenuItemExport.Name = "m_toolStripMenuItemExport";
            this.m_toolStripMenuItemExport.Size = new System.Drawing.Size(280, 22);
            this.m_toolStripMenuItemExport.Text = SuperMap.UI.Properties.StringResources.String_Export;
            //
            // m_toolBarMenuItemExportLibFile
            //
            this.m_toolBarMenuItemExportLibFile.Name = "m_toolBarMenuItemExportLibFile";
            this.m_toolBarMenuItemExportLibFile.Size = new System.Drawing.Size(341, 22);
            this.m_toolBarMenuItemExportLibFile.Text = SuperMap.UI.Properties.StringResources.String_ExportSymbolMarkerLibrary;
            this.m_toolBarMenuItemExportLibFile.Click += new System.EventHandler(this.m_toolStripMenuItemSaveNewVersion_Click);
            //
            // m_toolBarMenuItemExportLibFileV6R
            //
            this.m_toolBarMenuItemExportLibFileV6R.Name = "m_toolBarMenuItemExportLibFileV6R";
            this.m_toolBarMenuItemExportLibFileV6R.Size = new System.Drawing.Size(341, 22);
            this.m_toolBarMenuItemExportLibFileV6R.Text = SuperMap.UI.Properties.StringResources.String_ExportSymbolLibraryAsV6R;
            this.m_toolBarMenuItemExportLibFileV6R.Visible = false;
            this.m_toolBarMenuItemExportLibFileV6R.Click += new System.EventHandler(this.m_toolStripMenuItemSaveAs6RVersion_Click);
            //
            // m_toolStripMenuItemSaveOldVersion
            //
            this.m_toolStripMenuItemSaveOldVersion.Name = "m_toolStripMenuItemSaveOldVersion";
            this.m_toolStripMenuItemSaveOldVersion.Size = new System.Drawing.Size(341, 22);
            this.m_toolStripMenuItemSaveOldVersion.Text = "ExportSymbolMarkerLibraryAsSuperMap5File";
            this.m_toolStripMenuItemSaveOldVersion.Click += new System.EventHandler(this.m_toolStripMenuItemSaveOldVersion_Click);
            //
            // m_toolBarMenuItemExportSymbolToImageFile
            //
            this.m_toolBarMenuItemExportSymbolToImageFile.Name = "m_toolBarMenuItemExportSymbolToImageFile";
            this.m_toolBarMenuItemExportSymbolToImageFile.Size = new System.Drawing.Size(341, 22);
            this.m_toolBarMenuItemExportSymbolToImageFile.Text = SuperMap.UI.Properties.StringResources.String_ExportSymbolToBitmap;
            this.m_toolBarMenuItemExportSymbolToImageFile.Click += new System.EventHandler(this.m_toolBarMenuItemExportSymbolToImageFile_Click);
            //
            // m_toolBarMenuItemExportSymbolToSVGFile
            //
            this.m_toolBarMenuItemExportSymbolToSVGFile.Name = "m_toolBarMenuItemExportSymbolToSVGFile";
            this.m_toolBarMenuItemExportSymbolToSVGFile.Size = new System.Drawing.Size(341, 22);
            this.m_toolBarMenuItemExportSymbolToSVGFile.Text = SuperMap.UI.Properties.StringResources.String_ExportSymbolToSVG;
            this.m_toolBarMenuItemExportSymbolToSVGFile.Click += new System.EventHandler(this.m_toolBarMenuItemExportSymbolToSVGFile_Click);
            //
            // toolStripSeparator14
            //
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(277, 6);
            //
            // m_toolStripMenuItemInlineMarkerLibrary
            //
            this.m_toolStripMenuItemInlineMarkerLibrary.Name = "m_toolStripMenuItemInlineMarkerLibrary";
            this.m_toolStripMenuItemInlineMarkerLibrary.Size = new System.Drawing.Size(280, 22);
            this.m_toolStripMenuItemInlineMarkerLibrary.Text = SuperMap.UI.Properties.StringResources.String_InlineMarkerLibrary_LineLibrary;
            this.m_toolStripMenuItemInlineMarkerLibrary.Click += new System.EventHandler(m_toolStripMenuItemInlineMarkerLibrary_Click);
            //
            // toolStripSeparator8
            //
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(277, 6);
            //
            // m_toolBarMenuItemProperty
            //
            this.m_toolBarMenuItemProperty.Name = "m_toolBarMenuItemProperty";
            this.m_toolBarMenuItemProperty.Size = new System.Drawing.Size(280, 22);
            this.m_toolBarMenuItemProperty.Text = SuperMap.UI.Properties.StringResources.String_Exit;
            this.m_toolBarMenuItemProperty.Click += new System.EventHandler(this.m_toolBarMenuItemProperty_Click);
            //
            // m_toolBarEditDropDownButton
            //
            this.m_toolBarEditDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_toolBarEditDropDownButton.DropDownItems.AddRange(new ToolStripItem[] {
                                                                this.m_toolBarMenuItemCreateSymbol,
                                                                this.m_toolBarMenuItemEditSymbol,
                                                                this.toolStripSeparator15,                                                                    
                                                                this.m_toolBarMenuItemCopy,
                                                                this.m_toolBarMenuItemPaste,
                                                                this.toolStripSeparator9,
                                                                this.m_toolBarMenuItemNewGroup,
                                                                this.toolStripSeparator10,
                                                                this.m_toolBarMenuItemRemove,
                                                                this.m_toolBarMenuItemRename});
            this.m_toolBarEditDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolBarEditDropDownButton.Margin = new System.Windows.Forms.Padding(5, 1, 15, 2);
            this.m_toolBarEditDropDownButton.Name = "m_toolBarEditDropDownButton";
            this.m_toolBarEditDropDownButton.Size = new System.Drawing.Size(62, 22);
            this.m_toolBarEditDropDownButton.Text = SuperMap.UI.Properties.StringResources.String_Edit;
            this.m_toolBarEditDropDownButton.Click += new System.EventHandler(this.m_toolBarEditDropDownButton_Click);
            //
            // m_toolBarMenuItemCreateSymbol
            //
            this.m_toolBarMenuItemCreateSymbol.DropDownItems.AddRange(new ToolStripItem[]{
                                                              this.m_toolBarMenuItemCreateSymbol2D,
                                                              this.m_toolBarMenuItemCreateSolidSymbolFill,
                                                              this.m_toolBarMenuItemCreateSymbol3D,
                                                              this.m_toolBarMenuItemCreateSymbolRibbonTrail,
                                                              this.m_toolBarMenuItemCreateSymbolPipeNode});

            this.m_toolBarMenuItemCreateSymbol.Name = "m_toolBarMenuItemCreateSymbol";
            this.m_toolBarMenuItemCreateSymbol.Size = new System.Drawing.Size(161, 22);
            this.m_toolBarMenuItemCreateSymbol.Text = SuperMap.UI.Properties.StringResources.String_CreateSymbol;
            this.m_toolBarMenuItemCreateSymbol.Click += new System.EventHandler(this.m_toolBarMenuItemCreateSymbol_Click);
            //
            // m_toolBarMenuItemCreateSymbol2D
            //
            this.m_toolBarMenuItemCreateSymbol2D.Name = "m_toolBarMenuItemCreateSymbol2D";
            this.m_toolBarMenuItemCreateSymbol2D.Size = new System.Drawing.Size(336, 22);

            //创建2D符号
            this.m_toolBarMenuItemCreateSymbol2D.Text = SuperMap.UI.Properties.StringResources.String_CreateSymbol_ThreeDot;
            this.m_toolBarMenuItemCreateSymbol2D.Click += new System.EventHandler(m_toolBarMenuItemCreateSymbol2D_Click);
            //
            // m_toolBarMenuItemCreateSymbolSolidFill
            //
            this.m_toolBarMenuItemCreateSolidSymbolFill.Name = "m_toolBarMenuItemCreateSolidSymbolFill";
            this.m_toolBarMenuItemCreateSolidSymbolFill.Size = new System.Drawing.Size(336, 22);
            this.m_toolBarMenuItemCreateSolidSymbolFill.Text = SuperMap.UI.Properties.StringResources.String_SymbolLibary_AddSolidSymbolFill;
            this.m_toolBarMenuItemCreateSolidSymbolFill.Click += new System.EventHandler(this.m_toolBarMenuItemCreateSolidSymbolFill_Click);
            //
            // m_toolBarMenuItemCreateSymbol3D
            //
            this.m_toolBarMenuItemCreateSymbol3D.Name = "m_toolBarMenuItemCreateSymbol3D";
            this.m_toolBarMenuItemCreateSymbol3D.Size = new System.Drawing.Size(336, 22);
            this.m_toolBarMenuItemCreateSymbol3D.Text = SuperMap.UI.Properties.StringResources.String_SymbolLibary_AddSymbolMarker3D;
            this.m_toolBarMenuItemCreateSymbol3D.Click += new System.EventHandler(this.m_toolBarMenuItemCreateSymbol3D_Click);
            //
            // m_toolBarMenuItemCreateSymbolRibbonTrail
            //
            this.m_toolBarMenuItemCreateSymbolRibbonTrail.Name = "m_toolBarMenuItemCreateSymbolRibbonTrail";
            this.m_toolBarMenuItemCreateSymbolRibbonTrail.Size = new System.Drawing.Size(336, 22);
            this.m_toolBarMenuItemCreateSymbolRibbonTrail.Text = SuperMap.UI.Properties.StringResources.String_SymbolLibary_AddSymbolRibbonTrail;
            this.m_toolBarMenuItemCreateSymbolRibbonTrail.Click += new System.EventHandler(this.m_toolBarMenuItemCreateSymbolRibbonTrail_Click);
            //
            // m_toolBarMenuItemCreateSymbolPipeNode
            //
            this.m_toolBarMenuItemCreateSymbolPipeNode.Name = "m_toolBarMenuItemCreateSymbolPipeNode";
            this.m_toolBarMenuItemCreateSymbolPipeNode.Size = new System.Drawing.Size(336, 22);
            this.m_toolBarMenuItemCreateSymbolPipeNode.Text = SuperMap.UI.Properties.StringResources.String_SymbolLibary_AddSymbolPipeNode;
            this.m_toolBarMenuItemCreateSymbolPipeNode.Click += new System.EventHandler(this.m_toolBarMenuItemCreateSymbolPipeNode_Click);
            //
            // m_toolBarMenuItemEditSymbol
            //
            this.m_toolBarMenuItemEditSymbol.Name = "m_toolBarMenuItemEditSymbol";
            this.m_toolBarMenuItemEditSymbol.Size = new System.Drawing.Size(161, 22);
            this.m_toolBarMenuItemEditSymbol.Text = SuperMap.UI.Properties.StringResources.String_EditSymbol_ThreeDot;
            this.m_toolBarMenuItemEditSymbol.Click += new System.EventHandler(this.m_toolBarMenuItemEditSymbol_Click);
            //
            //toolStripSeparator15
            //
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(158, 6);
            //
            // m_toolBarMenuItemCopy
            //
            this.m_toolBarMenuItemCopy.Name = "m_toolBarMenuItemCopy";
            this.m_toolBarMenuItemCopy.Size = new System.Drawing.Size(161, 22);
            this.m_toolBarMenuItemCopy.Text = SuperMap.UI.Properties.StringResources.String_CopySymbolOrGroup;
            this.m_toolBarMenuItemCopy.Click += new System.EventHandler(this.m_toolBarMenuItemCopy_Click);
            //
            // m_toolBarMenuItemPaste
            //
            this.m_toolBarMenuItemPaste.Name = "m_toolBarMenuItemPaste";
            this.m_toolBarMenuItemPaste.Size = new System.Drawing.Size(161, 22);
            this.m_toolBarMenuItemPaste.Text = SuperMap.UI.Properties.StringResources.String_PasteSymbolOrGroup;
            this.m_toolBarMenuItemPaste.Click += new System.EventHandler(this.m_toolBarMenuItemPaste_Click);
            //
            // toolStripSeparator9
            //
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(158, 6);
            //
            // m_toolBarMenuItemNewGroup
            //
            this.m_toolBarMenuItemNewGroup.Name = "m_toolBarMenuItemNewGroup";
            this.m_toolBarMenuItemNewGroup.Size = new System.Drawing.Size(161, 22);
            this.m_toolBarMenuItemNewGroup.Text = SuperMap.UI.Properties.StringResources.String_NewGroup;
            this.m_toolBarMenuItemNewGroup.Click += new System.EventHandler(this.m_toolBarMenuItemNewGroup_Click);
            //
            // toolStripSeparator10
            //
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(158, 6);
            //
            // m_toolBarMenuItemRemove
            //
            this.m_toolBarMenuItemRemove.Name = "m_toolBarMenuItemRemove";
            this.m_toolBarMenuItemRemove.Size = new System.Drawing.Size(161, 22);
            this.m_toolBarMenuItemRemove.Text = SuperMap.UI.Properties.StringResources.String_RemoveSymbolOrGroup;
            this.m_toolBarMenuItemRemove.Click += new System.EventHandler(this.m_toolBarMenuItemRemove_Click);
            //
            // m_toolBarMenuItemRename
            //
            this.m_toolBarMenuItemRename.Name = "m_toolBarMenuItemRename";
            this.m_toolBarMenuItemRename.Size = new System.Drawing.Size(161, 22);
            this.m_toolBarMenuItemRename.Text = SuperMap.UI.Properties.StringResources.String_RenameSymbolOrGroup;
            this.m_toolBarMenuItemRename.Click += new System.EventHandler(this.m_toolBarMenuItemRename_Click);
            //
            // m_toolStripSplitButtonView
            //
            this.m_toolStripSplitButtonView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_toolStripSplitButtonView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripSplitButtonView.DropDownItems.AddRange(new ToolStripItem[] {
                                                   this.m_toolStripMenuItemLarge,
                                                   this.m_toolStripMenuItemDetails});
            this.m_toolStripSplitButtonView.Image = SuperMap.UI.Properties.ControlsResources.Image_arrange_Large;
            this.m_toolStripSplitButtonView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripSplitButtonView.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.m_toolStripSplitButtonView.Name = "m_toolStripSplitButtonView";
            this.m_toolStripSplitButtonView.Size = new System.Drawing.Size(32, 22);
            this.m_toolStripSplitButtonView.Text = "View";
            this.m_toolStripSplitButtonView.ButtonClick += new System.EventHandler(this.m_toolStripSplitButtonView_ButtonClick);
            //
            // m_toolStripMenuItemLarge
            //
            this.m_toolStripMenuItemLarge.Image = SuperMap.UI.Properties.ControlsResources.Image_arrange_Large;
            this.m_toolStripMenuItemLarge.Name = "m_toolStripMenuItemLarge";
            this.m_toolStripMenuItemLarge.Size = new System.Drawing.Size(144, 22);
            this.m_toolStripMenuItemLarge.Text = SuperMap.UI.Properties.StringResources.String_LargeIcon;
            this.m_toolStripMenuItemLarge.Click += new System.EventHandler(this.m_toolStripMenuItemLarge_Click);
            //
            // m_toolStripMenuItemDetails
            //
            this.m_toolStripMenuItemDetails.Image = SuperMap.UI.Properties.ControlsResources.Image_arrange_Detail;
            this.m_toolStripMenuItemDetails.Name = "m_toolStripMenuItemDetails";
            this.m_toolStripMenuItemDetails.Size = new System.Drawing.Size(144, 22);
            this.m_toolStripMenuItemDetails.Text = SuperMap.UI.Properties.StringResources.String_Details;
            this.m_toolStripMenuItemDetails.Click += new System.EventHandler(this.m_toolStripMenuItemDetails_Click);
            //
            // toolStripSeparator11
            //
            this.toolStripSeparator11.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            //
            // m_panelTreeView
            //
            this.m_panelTreeView.BackColor = System.Drawing.Color.White;
            this.m_panelTreeView.Controls.Add(this.m_treeViewSymbolGroup);
            this.m_panelTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelTreeView.Location = new System.Drawing.Point(3, 3);
            this.m_panelTreeView.Name = "m_panelTreeView";
            this.m_panelTreeView.Size = new System.Drawing.Size(174, 485);
            this.m_panelTreeView.TabIndex = 0;
            //
            // m_treeViewSymbolGroup
            //
            this.m_treeViewSymbolGroup.AllowDrop = true;

            this.m_treeViewSymbolGroup.BackColor = System.Drawing.SystemColors.Window;

            this.m_treeViewSymbolGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_treeViewSymbolGroup.HideSelection = false;
            this.m_treeViewSymbolGroup.Location = new System.Drawing.Point(0, 0);
            this.m_treeViewSymbolGroup.Name = "m_treeViewSymbolGroup";
            this.m_treeViewSymbolGroup.Size = new System.Drawing.Size(174, 485);
            this.m_treeViewSymbolGroup.TabIndex = 0;
            //
            // m_panelListView
            //
            this.m_panelListView.BackColor = System.Drawing.Color.White;
            this.m_panelListView.Controls.Add(this.m_listViewSymbol);
            this.m_panelListView.Dock = System.Windows.Forms.DockStyle.Fill; 
            this.m_panelListView.Location = new System.Drawing.Point(3, 3);
            this.m_panelListView.Name = "m_panelListView";
            this.m_panelListView.Size = new System.Drawing.Size(512, 485);
            this.m_panelListView.TabIndex = 0;
            //
            // m_listViewSymbol
            //
            this.m_listViewSymbol.CurSelSymbolID = 0;
            this.m_listViewSymbol.DisplaySymbolName = true;
            this.m_listViewSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listViewSymbol.Filter = "";
            this.m_listViewSymbol.FullRowSelect = true;
            this.m_listViewSymbol.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_listViewSymbol.HideSelection = false;
            this.m_listViewSymbol.IsSymbolSelector = false;
            this.m_listViewSymbol.Location = new System.Drawing.Point(0, 0);
            this.m_listViewSymbol.Name = "m_listViewSymbol";
            this.m_listViewSymbol.OriginSelID = 0;
            this.m_listViewSymbol.OwnerDraw = true;
            this.m_listViewSymbol.Resources = null;
            this.m_listViewSymbol.ShowItemToolTips = true;
            this.m_listViewSymbol.Size = new System.Drawing.Size(512, 485);
            this.m_listViewSymbol.SymbolGroup = null;
            this.m_listViewSymbol.SymbolID = 0;
            this.m_listViewSymbol.SymbolType = SuperMap.Data.SymbolType.Marker;
            this.m_listViewSymbol.SystemSymbolShown = false;
            this.m_listViewSymbol.TabIndex = 0;
            this.m_listViewSymbol.UseCompatibleStateImageBehavior = false;
            this.m_listViewSymbol.VirtualMode = true;
            this.m_listViewSymbol.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.m_listViewSymbol_AfterLabelEdit);
            this.m_listViewSymbol.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.m_listViewSymbol_RetrieveVirtualItem);
            this.m_listViewSymbol.VisibleChanged += new System.EventHandler(this.m_listViewSymbol_VisibleChanged);
            this.m_listViewSymbol.DoubleClick += new System.EventHandler(this.m_listViewSymbol_DoubleClick);
            this.m_listViewSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_listViewSymbol_KeyDown);
            this.m_listViewSymbol.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_listViewSymbol_MouseUp);
            //
            // m_treeImageList
            //
            this.m_treeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_treeImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.m_treeImageList.TransparentColor = System.Drawing.Color.Transparent;
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.m_panelListView, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(518, 491);
            this.tableLayoutPanel1.TabIndex = 0;
            //
            // tableLayoutPanel0
            //
            this.tableLayoutPanel0.ColumnCount = 1;
            this.tableLayoutPanel0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel0.Controls.Add(this.m_panelTreeView, 0, 0);
            this.tableLayoutPanel0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel0.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel0.Name = "tableLayoutPanel0";
            this.tableLayoutPanel0.RowCount = 1;
            this.tableLayoutPanel0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel0.Size = new System.Drawing.Size(180, 491);
            this.tableLayoutPanel0.TabIndex = 0;         
            //
            // splitContainer
            //
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(24, 25);
            this.splitContainer.Name = "splitContainer";
            //
            // splitContainer.Panel1
            //
            this.splitContainer.Panel1.Controls.Add(this.tableLayoutPanel0);
            //
            // splitContainer.Panel2
            //
            this.splitContainer.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer.Panel1MinSize = 80;
            this.splitContainer.Panel2MinSize = 350;
            this.splitContainer.Size = new System.Drawing.Size(699, 491);
            this.splitContainer.SplitterDistance = 180;
            this.splitContainer.SplitterWidth = 1;
            this.splitContainer.TabIndex = 2;
            this.splitContainer.TabStop = false;
            //            
            // m_toolStripMenuItemCreateMarker
            //            
            this.m_toolStripMenuItemCreateMarker.Name = "m_toolStripMenuItemCreateMarker";
            this.m_toolStripMenuItemCreateMarker.Size = new System.Drawing.Size(81, 18);
            //            
            // m_toolStripMenuItemCreateMarker3D
            //            
            this.m_toolStripMenuItemCreateMarker3D.Name = "m_toolStripMenuItemCreateMarker3D";
            this.m_toolStripMenuItemCreateMarker3D.Size = new System.Drawing.Size(81, 18);
            //
            // m_menuStripGroupClass
            //
            this.m_menuStripGroupClass.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                 this.m_treeViewMenuItemRootNewGroup,
                                                 this.m_treeViewMenuItemRootRename,
                                                 this.toolStripSeparator2,
                                                 this.m_treeViewMenuItemRootPaste,
                                                 this.toolStripSeparator13,
                                                 this.m_treeViewMenuItemRootExport,
                                                 this.m_treeViewMenuItemRootImport});
            this.m_menuStripGroupClass.Name = "m_menuStripGroupClass";
            this.m_menuStripGroupClass.Size = new System.Drawing.Size(144, 126);
            //
            // m_treeViewMenuItemRootNewGroup
            //
            this.m_treeViewMenuItemRootNewGroup.Name = "m_treeViewMenuItemRootNewGroup";
            this.m_treeViewMenuItemRootNewGroup.Size = new System.Drawing.Size(143, 22);
            this.m_treeViewMenuItemRootNewGroup.Text = SuperMap.UI.Properties.StringResources.String_NewGroup;
            this.m_treeViewMenuItemRootNewGroup.Click += new System.EventHandler(this.m_treeViewMenuItemNewGroup_Click);
            //
            // m_treeViewMenuItemRootRename
            //
            this.m_treeViewMenuItemRootRename.Name = "m_treeViewMenuItemRootRename";
            this.m_treeViewMenuItemRootRename.Size = new System.Drawing.Size(143, 22);
            this.m_treeViewMenuItemRootRename.Text = SuperMap.UI.Properties.StringResources.String_RenameSymbolOrGroup;
            this.m_treeViewMenuItemRootRename.Click += new System.EventHandler(this.m_treeViewMenuItemRename_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(140, 6);
            //
            // m_treeViewMenuItemRootPaste
            //
            this.m_treeViewMenuItemRootPaste.Name = "m_treeViewMenuItemRootPaste";
            this.m_treeViewMenuItemRootPaste.Size = new System.Drawing.Size(143, 22);
            this.m_treeViewMenuItemRootPaste.Text = SuperMap.UI.Properties.StringResources.String_PasteSymbolOrGroup;
            this.m_treeViewMenuItemRootPaste.Click += new System.EventHandler(this.m_treeViewMenuItemPaste_Click);
            //
            // toolStripSeparator13
            //
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(140, 6);
            //
            // m_treeViewMenuItemRootExport
            //
            this.m_treeViewMenuItemRootExport.Name = "m_treeViewMenuItemRootExport";
            this.m_treeViewMenuItemRootExport.Size = new System.Drawing.Size(143, 22);
            this.m_treeViewMenuItemRootExport.Text = SuperMap.UI.Properties.StringResources.String_ExportSymbol;
            this.m_treeViewMenuItemRootExport.Click += new System.EventHandler(this.m_treeViewMenuItemRootExportLibFile_Click);
            //
            // m_treeViewMenuItemRootImport
            //
            this.m_treeViewMenuItemRootImport.Name = "m_treeViewMenuItemRootImport";
            this.m_treeViewMenuItemRootImport.Size = new System.Drawing.Size(143, 22);
            this.m_treeViewMenuItemRootImport.Text = SuperMap.UI.Properties.StringResources.String_ImportSymbol;
            this.m_treeViewMenuItemRootImport.Click += new System.EventHandler(this.m_treeViewMenuItemRootImport_Click);
            //
            // m_menuStripGroupItem
            //
            this.m_menuStripGroupItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                  this.m_treeViewMenuItemNewGroup,
                                                  this.m_treeViewMenuItemCopy,
                                                  this.m_treeViewMenuItemPaste,
                                                  this.m_treeViewMenuItemRemove,
                                                  this.m_treeViewMenuItemRename,
                                                  this.m_treeViewMenuItemCombine,
                                                  this.toolStripSeparator4,
                                                  this.m_treeViewMenuItemExport});
            this.m_menuStripGroupItem.Name = "contextMenuStrip1";
            this.m_menuStripGroupItem.Size = new System.Drawing.Size(144, 164);
            this.m_menuStripGroupItem.Opening += new System.ComponentModel.CancelEventHandler(this.m_menuStripGroupItem_Opening);
            //
            // m_treeViewMenuItemNewGroup
            //
            this.m_treeViewMenuItemNewGroup.Name = "m_treeViewMenuItemNewGroup";
            this.m_treeViewMenuItemNewGroup.Size = new System.Drawing.Size(143, 22);
            this.m_treeViewMenuItemNewGroup.Text = SuperMap.UI.Properties.StringResources.String_NewGroup;
            this.m_treeViewMenuItemNewGroup.Click += new System.EventHandler(this.m_treeViewMenuItemNewGroup_Click);
            //
            // m_treeViewMenuItemCopy
            //
            this.m_treeViewMenuItemCopy.Name = "m_treeViewMenuItemCopy";
            this.m_treeViewMenuItemCopy.Size = new System.Drawing.Size(143, 22);
            this.m_treeViewMenuItemCopy.Text = SuperMap.UI.Properties.StringResources.String_CopySymbolOrGroup;
            this.m_treeViewMenuItemCopy.Click += new System.EventHandler(this.m_treeViewMenuItemCopy_Click);
            //
            // m_treeViewMenuItemPaste
            //
            this.m_treeViewMenuItemPaste.Name = "m_treeViewMenuItemPaste";
            this.m_treeViewMenuItemPaste.Size = new System.Drawing.Size(143, 22);
            this.m_treeViewMenuItemPaste.Text = SuperMap.UI.Properties.StringResources.String_PasteSymbolOrGroup;
            this.m_treeViewMenuItemPaste.Click += new System.EventHandler(this.m_treeViewMenuItemPaste_Click);
            //
            // m_treeViewMenuItemRemove
            //
            this.m_treeViewMenuItemRemove.Name = "m_treeViewMenuItemRemove";
            this.m_treeViewMenuItemRemove.Size = new System.Drawing.Size(143, 22);
            this.m_treeViewMenuItemRemove.Text = SuperMap.UI.Properties.StringResources.String_RemoveSymbolOrGroup;
            this.m_treeViewMenuItemRemove.Click += new System.EventHandler(this.m_treeViewMenuItemRemove_Click);
            //
            // m_treeViewMenuItemRename
            //
            this.m_treeViewMenuItemRename.Name = "m_treeViewMenuItemRename";
            this.m_treeViewMenuItemRename.Size = new System.Drawing.Size(143, 22);
            this.m_treeViewMenuItemRename.Text = SuperMap.UI.Properties.StringResources.String_RenameSymbolOrGroup;
            this.m_treeViewMenuItemRename.Click += new System.EventHandler(this.m_treeViewMenuItemRename_Click);
            //
            // m_treeViewMenuItemCombine
            //
            this.m_treeViewMenuItemCombine.Name = "m_treeViewMenuItemCombine";
            this.m_treeViewMenuItemCombine.Size = new System.Drawing.Size(143, 22);
            this.m_treeViewMenuItemCombine.Text = "Combine";
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(140, 6);
            //
            // m_treeViewMenuItemExport
            //
            this.m_treeViewMenuItemExport.Name = "m_treeViewMenuItemExport";
            this.m_treeViewMenuItemExport.Size = new System.Drawing.Size(143, 22);
            this.m_treeViewMenuItemExport.Text = SuperMap.UI.Properties.StringResources.String_ExportSymbol;
            this.m_treeViewMenuItemExport.Click += new System.EventHandler(this.m_treeViewMenuItemExport_Click);
            //
            // m_listViewMenuItemCopy
            //
            this.m_listViewMenuItemCopy.Name = "m_listViewMenuItemCopy";
            this.m_listViewMenuItemCopy.Size = new System.Drawing.Size(231, 22);
            this.m_listViewMenuItemCopy.Text = SuperMap.UI.Properties.StringResources.String_CopySymbolOrGroup;
            this.m_listViewMenuItemCopy.Click += new System.EventHandler(this.m_listViewMenuItemCopy_Click);
            //
            // m_listViewMenuItemPaste
            //
            this.m_listViewMenuItemPaste.Name = "m_listViewMenuItemPaste";
            this.m_listViewMenuItemPaste.Size = new System.Drawing.Size(231, 22);
            this.m_listViewMenuItemPaste.Text = SuperMap.UI.Properties.StringResources.String_PasteSymbolOrGroup;
            this.m_listViewMenuItemPaste.Click += new System.EventHandler(this.m_listViewMenuItemPaste_Click);
            //
            // m_listViewMenuItemRename
            //
            this.m_listViewMenuItemRename.Name = "m_listViewMenuItemRename";
            this.m_listViewMenuItemRename.Size = new System.Drawing.Size(231, 22);
            this.m_listViewMenuItemRename.Text = SuperMap.UI.Properties.StringResources.String_RenameSymbolOrGroup;
            this.m_listViewMenuItemRename.Click += new System.EventHandler(this.m_listViewMenuItemRename_Click);
            //
            // m_listViewMenuItemRemove
            //
            this.m_listViewMenuItemRemove.Name = "m_listViewMenuItemRemove";
            this.m_listViewMenuItemRemove.Size = new System.Drawing.Size(231, 22);
            this.m_listViewMenuItemRemove.Text = SuperMap.UI.Properties.StringResources.String_RemoveSymbolOrGroup;
            this.m_listViewMenuItemRemove.Click += new System.EventHandler(this.m_listViewMenuItemRemove_Click);
            //
            // toolStripSeparator12
            //
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(228, 6);
            //
            // m_listViewMenuItemImportSymbolFromImageFile
            //
            this.m_listViewMenuItemImportSymbolFromImageFile.Name = "m_listViewMenuItemImportSymbolFromImageFile";
            this.m_listViewMenuItemImportSymbolFromImageFile.Size = new System.Drawing.Size(231, 22);
            this.m_listViewMenuItemImportSymbolFromImageFile.Text = SuperMap.UI.Properties.StringResources.String_ImportGridSymbolMarker;
            this.m_listViewMenuItemImportSymbolFromImageFile.Click += new System.EventHandler(this.m_listViewMenuItemImportSymbolFromImageFile_Click);
            //
            // m_listViewMenuItemExportSymbolToImageFile
            //
            this.m_listViewMenuItemExportSymbolToImageFile.Name = "m_listViewMenuItemExportSymbolToImageFile";
            this.m_listViewMenuItemExportSymbolToImageFile.Size = new System.Drawing.Size(231, 22);
            this.m_listViewMenuItemExportSymbolToImageFile.Text = SuperMap.UI.Properties.StringResources.String_ExportSymbolToBitmap;
            this.m_listViewMenuItemExportSymbolToImageFile.Click += new System.EventHandler(this.m_listViewMenuItemExportSymbolToImageFile_Click);
            //
            // m_listViewMenuItemExportSymbolAsLibrary
            //
            this.m_listViewMenuItemExportSymbolAsLibrary.Name = "m_listViewMenuItemExportSymbolAsLibrary";
            this.m_listViewMenuItemExportSymbolAsLibrary.Size = new System.Drawing.Size(231, 22);
            this.m_listViewMenuItemExportSymbolAsLibrary.Text = SuperMap.UI.Properties.StringResources.String_ExportSymbolMarkerAsLibrary;
            this.m_listViewMenuItemExportSymbolAsLibrary.Click += new System.EventHandler(this.m_listViewMenuItemExportSymbolAsLibrary_Click);
            //
            // m_MenuStripSymbol
            //
            this.m_MenuStripSymbol.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                             this.m_listViewMenuItemIconStyle,
                                             this.m_listViewMenuItemCopy,
                                             this.m_listViewMenuItemPaste,
                                             this.m_listViewMenuItemRename,
                                             this.m_listViewMenuItemRemove,
                                             this.m_listViewMenuItemMoveTo,
                                             this.toolStripSeparator12,
                                             this.m_listViewMenuItemImportSymbolFromImageFile,
                                             this.m_listViewMenuItemExportSymbolToImageFile,
                                             this.m_listViewMenuItemExportSymbolAsLibrary});
            this.m_MenuStripSymbol.Name = "m_MenuStripSymbol";
            this.m_MenuStripSymbol.Size = new System.Drawing.Size(232, 208);
            this.m_MenuStripSymbol.Opening += new System.ComponentModel.CancelEventHandler(this.m_MenuStripSymbol_Opening);
            //
            // m_listViewMenuItemIconStyle
            //
            this.m_listViewMenuItemIconStyle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                  this.m_listViewMenuItemLargeIcon,
                                                  this.m_listViewMenuItemDetailIcon});
            this.m_listViewMenuItemIconStyle.Name = "m_listViewMenuItemIconStyle";
            this.m_listViewMenuItemIconStyle.Size = new System.Drawing.Size(231, 22);
            this.m_listViewMenuItemIconStyle.Text = SuperMap.UI.Properties.StringResources.String_ShowStyle;
            //
            // m_listViewMenuItemLargeIcon
            //
            this.m_listViewMenuItemLargeIcon.Checked = this.m_toolStripMenuItemLarge.Checked;
            this.m_listViewMenuItemLargeIcon.Name = "m_listViewMenuItemLargeIcon";
            this.m_listViewMenuItemLargeIcon.Size = new System.Drawing.Size(144, 22);
            this.m_listViewMenuItemLargeIcon.Text = SuperMap.UI.Properties.StringResources.String_ArrayLargeIcon;
            this.m_listViewMenuItemLargeIcon.Click += new System.EventHandler(this.m_toolStripMenuItemLarge_Click);
            //
            // m_listViewMenuItemDetailIcon
            //
            this.m_listViewMenuItemDetailIcon.Checked = this.m_toolStripMenuItemDetails.Checked;
            this.m_listViewMenuItemDetailIcon.Name = "m_listViewMenuItemDetailIcon";
            this.m_listViewMenuItemDetailIcon.Size = new System.Drawing.Size(144, 22);
            this.m_listViewMenuItemDetailIcon.Text = SuperMap.UI.Properties.StringResources.String_ArrayDetail;
            this.m_listViewMenuItemDetailIcon.Click += new System.EventHandler(this.m_toolStripMenuItemDetails_Click);
            //
            // m_listViewMenuItemMoveTo
            //
            this.m_listViewMenuItemMoveTo.Name = "m_listViewMenuItemMoveTo";
            this.m_listViewMenuItemMoveTo.Size = new System.Drawing.Size(231, 22);
            this.m_listViewMenuItemMoveTo.Text = SuperMap.UI.Properties.StringResources.String_SymbolMoveTo;                
            //
            // m_symbolExternalLibrary
            //            
            this.m_symbolExternalLibrary.BackColor = System.Drawing.SystemColors.Control;
            this.m_symbolExternalLibrary.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_symbolExternalLibrary.Font = new Font("Arial", 9F);
            this.m_symbolExternalLibrary.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_symbolExternalLibrary.Location = new System.Drawing.Point(0, 25);
            this.m_symbolExternalLibrary.Name = "m_symbolExternalLibrary";
            this.m_symbolExternalLibrary.OwnLibrary = null;
            this.m_symbolExternalLibrary.SelectedLibrary = null;
            this.m_symbolExternalLibrary.Size = new System.Drawing.Size(24, 491);
            this.m_symbolExternalLibrary.SymbolType = SuperMap.Data.SymbolType.Marker;
            this.m_symbolExternalLibrary.TabIndex = 3;
            this.m_symbolExternalLibrary.Text = "symbolExternalLibrary";
            this.m_symbolExternalLibrary.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            //
            // SymbolLibraryControl
            //
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.m_symbolExternalLibrary);
            this.Controls.Add(this.toolStripFile);
            this.Name = "SymbolLibraryControl";
            this.Size = new System.Drawing.Size(723, 516);
            this.toolStripFile.ResumeLayout(false);
            this.toolStripFile.PerformLayout();
            this.m_panelTreeView.ResumeLayout(false);
            this.m_panelListView.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel0.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.m_menuStripGroupClass.ResumeLayout(false);
            this.m_menuStripGroupItem.ResumeLayout(false);
            this.m_MenuStripSymbol.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
