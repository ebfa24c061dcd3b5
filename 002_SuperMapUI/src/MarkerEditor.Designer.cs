using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    partial class MarkerEditor
    {
        #region InitializeComponent

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            #region m_timer

            this.m_keyBoardTimer = new System.Windows.Forms.Timer(this.components);

            #endregion

            #region toolStripEdit

            this.toolStripEdit = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonVertexAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonVertexEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonVertexBreak = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonCut = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonUndo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRedo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonLineConvertToRegion = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRegionConvertToLine = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSplit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonClip = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonFill = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOrigin = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRulerUnit = new System.Windows.Forms.ToolStripButton();

            // 
            // toolStripEdit
            //
            this.toolStripEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonVertexAdd,
            this.toolStripButtonVertexEdit,
            this.toolStripButtonVertexBreak,
            this.toolStripSeparator1,
            this.toolStripButtonCut,
            this.toolStripButtonCopy,
            this.toolStripButtonPaste,
            this.toolStripButtonDelete,
            this.toolStripSeparator15,
            this.toolStripButtonUndo,
            this.toolStripButtonRedo,
            this.toolStripSeparator4,
            this.toolStripButtonLineConvertToRegion,
            this.toolStripButtonRegionConvertToLine,
            this.toolStripSeparator5,
            this.toolStripButtonSplit,
            this.toolStripButtonClip,
            this.toolStripSeparator13,
            this.toolStripButtonFill,
            this.toolStripButtonOrigin,
            this.toolStripButtonRulerUnit});

            // 
            // toolStripButtonVertexAdd
            //
            this.toolStripButtonVertexAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonVertexAdd.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_AddVertex;
            this.toolStripButtonVertexAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonVertexAdd.Size = new System.Drawing.Size(26, 28);
            this.toolStripButtonVertexAdd.Name = "toolStripButtonVertexAdd";
            this.toolStripButtonVertexAdd.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_AddNode;
            this.toolStripButtonVertexAdd.Click += new System.EventHandler(this.toolStripButtonVertexAdd_Click);

            // 
            // toolStripButtonVertexEdit
            // 
            this.toolStripButtonVertexEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonVertexEdit.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_ModifyVertex;
            this.toolStripButtonVertexEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonVertexEdit.Size = new System.Drawing.Size(26, 28);
            this.toolStripButtonVertexEdit.Name = "toolStripButtonVertexEdit";
            this.toolStripButtonVertexEdit.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_EditNodes;
            this.toolStripButtonVertexEdit.Click += new System.EventHandler(this.toolStripButtonVertexEdit_Click);

            // 
            // toolStripButtonVertexBreak
            // 
            this.toolStripButtonVertexBreak.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonVertexBreak.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_BreakVertex;
            this.toolStripButtonVertexBreak.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonVertexBreak.Size = new System.Drawing.Size(26, 20);
            this.toolStripButtonVertexBreak.Name = "toolStripButtonVertexBreak";
            this.toolStripButtonVertexBreak.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_BreakNodes;
            this.toolStripButtonVertexBreak.Click += new System.EventHandler(this.toolStripButtonVertexBreak_Click);

            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Size = new System.Drawing.Size(26, 6);
            this.toolStripSeparator1.Name = "toolStripSeparator1";

            // 
            // toolStripButtonCut
            // 
            this.toolStripButtonCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCut.Image = global::SuperMap.UI.Properties.ControlsResources.Image_Clipboard_Cut;
            this.toolStripButtonCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCut.Size = new System.Drawing.Size(26, 20);
            this.toolStripButtonCut.Name = "toolStripButtonCut";
            this.toolStripButtonCut.Text = global::SuperMap.UI.Properties.StringResources.String_Cut;
            this.toolStripButtonCut.ToolTipText = global::SuperMap.UI.Properties.StringResources.String_Cut;
            this.toolStripButtonCut.Click += new System.EventHandler(this.toolStripButtonCut_Click);

            // 
            // toolStripButtonCopy
            // 
            this.toolStripButtonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCopy.Image = global::SuperMap.UI.Properties.ControlsResources.Image_Clipboard_Copy;
            this.toolStripButtonCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCopy.Size = new System.Drawing.Size(26, 20);
            this.toolStripButtonCopy.Name = "toolStripButtonCopy";
            this.toolStripButtonCopy.Text = global::SuperMap.UI.Properties.StringResources.String_Copy;
            this.toolStripButtonCopy.ToolTipText = global::SuperMap.UI.Properties.StringResources.String_Copy;
            this.toolStripButtonCopy.Click += new System.EventHandler(this.toolStripButtonCopy_Click);

            // 
            // toolStripButtonPaste
            // 
            this.toolStripButtonPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPaste.Image = global::SuperMap.UI.Properties.ControlsResources.Image_Clipboard_Paste;
            this.toolStripButtonPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPaste.Size = new System.Drawing.Size(26, 20);
            this.toolStripButtonPaste.Name = "toolStripButtonPaste";
            this.toolStripButtonPaste.Text = global::SuperMap.UI.Properties.StringResources.String_Paste;
            this.toolStripButtonPaste.ToolTipText = global::SuperMap.UI.Properties.StringResources.String_Paste;
            this.toolStripButtonPaste.Click += new System.EventHandler(this.toolStripButtonPaste_Click);

            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDelete.Image = global::SuperMap.UI.Properties.ControlsResources.Image_Clipboard_Delete;
            this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDelete.Size = new System.Drawing.Size(26, 19);
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Text = global::SuperMap.UI.Properties.StringResources.String_Delete;
            this.toolStripButtonDelete.ToolTipText = global::SuperMap.UI.Properties.StringResources.String_Delete;
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);

            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(26, 6);

            // 
            // toolStripButtonUndo
            // 
            this.toolStripButtonUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUndo.Image = global::SuperMap.UI.Properties.ControlsResources.Image_Clipboard_Undo;
            this.toolStripButtonUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUndo.Size = new System.Drawing.Size(26, 20);
            this.toolStripButtonUndo.Name = "toolStripButtonUndo";
            this.toolStripButtonUndo.Text =  global::SuperMap.UI.Properties.StringResources.String_Undo;
            this.toolStripButtonUndo.ToolTipText = global::SuperMap.UI.Properties.StringResources.String_Undo;
            this.toolStripButtonUndo.Click += new System.EventHandler(this.toolStripButtonUndo_Click);

            // 
            // toolStripButtonRedo
            // 
            this.toolStripButtonRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRedo.Image = global::SuperMap.UI.Properties.ControlsResources.Image_Clipboard_Redo;
            this.toolStripButtonRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRedo.Size = new System.Drawing.Size(26, 20);
            this.toolStripButtonRedo.Name = "toolStripButtonRedo";
            this.toolStripButtonRedo.Text =  global::SuperMap.UI.Properties.StringResources.String_Redo;
            this.toolStripButtonRedo.ToolTipText = global::SuperMap.UI.Properties.StringResources.String_Redo;
            this.toolStripButtonRedo.Click += new System.EventHandler(this.toolStripButtonRedo_Click);

            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(26, 6);

            // 
            // toolStripButtonLineConvertToRegion
            // 
            this.toolStripButtonLineConvertToRegion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLineConvertToRegion.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_LineToRegion;
            this.toolStripButtonLineConvertToRegion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLineConvertToRegion.Size = new System.Drawing.Size(26, 20);
            this.toolStripButtonLineConvertToRegion.Name = "toolStripButtonLineConvertToRegion";
            this.toolStripButtonLineConvertToRegion.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_ConvertToRegion;
            this.toolStripButtonLineConvertToRegion.Click += new System.EventHandler(this.toolStripButtonLineConvertToRegion_Click);

            // 
            // toolStripButtonRegionConvertToLine
            // 
            this.toolStripButtonRegionConvertToLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRegionConvertToLine.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_RegionToLine;
            this.toolStripButtonRegionConvertToLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRegionConvertToLine.Size = new System.Drawing.Size(26, 20);
            this.toolStripButtonRegionConvertToLine.Name = "toolStripButtonRegionConvertToLine";
            this.toolStripButtonRegionConvertToLine.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_ConvertToLine;
            this.toolStripButtonRegionConvertToLine.Click += new System.EventHandler(this.toolStripButtonRegionConvertToLine_Click);

            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(26, 6);

            // 
            // toolStripButtonSplit
            // 
            this.toolStripButtonSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSplit.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_SplitRegionByLine;
            this.toolStripButtonSplit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSplit.Size = new System.Drawing.Size(26, 20);
            this.toolStripButtonSplit.Name = "toolStripButtonSplit";
            this.toolStripButtonSplit.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_Split;
            this.toolStripButtonSplit.Click += new System.EventHandler(this.toolStripButtonSplit_Click);

            // 
            // toolStripButtonClip
            // 
            this.toolStripButtonClip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonClip.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_SplitByRegion;
            this.toolStripButtonClip.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonClip.Size = new System.Drawing.Size(26, 20);
            this.toolStripButtonClip.Name = "toolStripButtonClip";
            this.toolStripButtonClip.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_Clip;
            this.toolStripButtonClip.Click += new System.EventHandler(this.toolStripButtonClip_Click);

            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(26, 6);

            // 
            // toolStripButtonFill
            // 
            this.toolStripButtonFill.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFill.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_FillMarker;
            this.toolStripButtonFill.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFill.Size = new System.Drawing.Size(26, 20);
            this.toolStripButtonFill.Name = "toolStripButtonFill";
            this.toolStripButtonFill.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_FillSize;
            this.toolStripButtonFill.Click += new System.EventHandler(this.toolStripButtonFill_Click);

            // 
            // toolStripButtonOrigin
            // 
            this.toolStripButtonOrigin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOrigin.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_Origin;
            this.toolStripButtonOrigin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOrigin.Size = new System.Drawing.Size(26, 20);
            this.toolStripButtonOrigin.Name = "toolStripButtonOrigin";
            this.toolStripButtonOrigin.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_SetOrigin;
            this.toolStripButtonOrigin.Click += new System.EventHandler(this.toolStripButtonOrigin_Click);

            // 
            // toolStripButtonRulerUnit
            // 
            this.toolStripButtonRulerUnit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRulerUnit.Image = global::SuperMap.UI.Properties.ControlsResources.Image_RulerReal;
            this.toolStripButtonRulerUnit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRulerUnit.Size = new System.Drawing.Size(26, 20);
            this.toolStripButtonRulerUnit.Name = "toolStripButtonRulerUnit";
            this.toolStripButtonRulerUnit.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_MarkerSizeRuler;
            this.toolStripButtonRulerUnit.Click += new System.EventHandler(this.toolStripButtonRulerUnit_Click);

            //
            // toolStripEdit
            //
            this.toolStripEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStripEdit.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripEdit.Location = new System.Drawing.Point(453, 55);
            this.toolStripEdit.Name = "toolStripEdit";
            this.toolStripEdit.Size = new System.Drawing.Size(29, 445);
            this.toolStripEdit.TabIndex = 2;
            #endregion

            #region toolStripMapActions
            //
            // toolStripMapActions
            //
            this.toolStripMapActions = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPan = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoomIn = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoomFree = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEntirView = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSnapable = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSnapSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonGridImageSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonLineStyle = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonFillStyle = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonTextStyle = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonLargeView = new System.Windows.Forms.ToolStripButton();
            this.m_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_toolStripMenuItemDraw = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparatorDraw = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemCombine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSeparate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAlign = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAlignLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAlignVMiddle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAlignRight = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemAlignUp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAlignHMiddle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAlignBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSame = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSameWidth = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSameHeight = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSameBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSpace = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHSpace = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVSpace = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSpaceSame = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemCenters = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBothCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRotate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAnticlockwise = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRotate15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRotate30 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRotate45 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRotate60 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRotate90 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRotate180 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBoxCustomRotateAngle = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripMenuItemTransform = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTransformHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTransformVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMirror = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSpiltLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemClipRegion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCombineRegions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripCreatingActions = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonCreatePoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCreatePolyline = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCreateArc3P = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCreateCircle = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCreateEllipse = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCreateParallelogram = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCreatePolygon = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCreateRectangle = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCreateRoundRectangle = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCreateText = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonTrigon = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSquare = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPentagram = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHexagram = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAdvanced = new System.Windows.Forms.ToolStripButton();
            this.m_markerEditField = new SuperMap.UI.MarkerEditField();
            this.toolStripEdit.SuspendLayout();
            this.toolStripMapActions.SuspendLayout();
            this.m_contextMenuStrip.SuspendLayout();
            this.toolStripCreatingActions.SuspendLayout();
            this.SuspendLayout();

            // 
            // toolStripMapActions
            // 
            this.toolStripMapActions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMapActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSelect,
            this.toolStripButtonPan,
            this.toolStripButtonZoomIn,
            this.toolStripButtonZoomOut,
            this.toolStripButtonZoomFree,
            this.toolStripButtonEntirView,
            this.toolStripButtonRefresh,
            this.toolStripSeparator2,
            this.toolStripButtonSnapable,
            this.toolStripButtonSnapSetting,
            this.toolStripButtonGridImageSetting,
            this.toolStripSeparator11,
            this.m_toolStripButtonLineStyle,
            this.m_toolStripButtonFillStyle,
            this.m_toolStripButtonTextStyle,
            this.toolStripSeparator3,
            this.toolStripButtonLargeView});
            this.toolStripMapActions.Location = new System.Drawing.Point(0, 0);
            this.toolStripMapActions.Name = "toolStripMapActions";
            this.toolStripMapActions.MinimumSize = new System.Drawing.Size(0, 30);
            this.toolStripMapActions.Size = new System.Drawing.Size(482, 30);
            this.toolStripMapActions.TabIndex = 0;
            // 
            // toolStripButtonSelect
            // 
            this.toolStripButtonSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSelect.Image = global::SuperMap.UI.Properties.ControlsResources.Image_MapBrowse_Select;
            this.toolStripButtonSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSelect.Size = new System.Drawing.Size(23, 27);
            this.toolStripButtonSelect.Name = "toolStripButtonSelect";
            this.toolStripButtonSelect.Text = global::SuperMap.UI.Properties.StringResources.String_Select;
            this.toolStripButtonSelect.ToolTipText = global::SuperMap.UI.Properties.StringResources.String_Select;
            this.toolStripButtonSelect.Click += new System.EventHandler(this.toolStripButtonSelect_Click);
            //
            // toolStripButtonPan
            //
            this.toolStripButtonPan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPan.Image = global::SuperMap.UI.Properties.ControlsResources.Image_MapBrowse_Pan;
            this.toolStripButtonPan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPan.Size = new System.Drawing.Size(23, 27);
            this.toolStripButtonPan.Name = "toolStripButtonPan";
            this.toolStripButtonPan.Text = global::SuperMap.UI.Properties.StringResources.String_Pan;
            this.toolStripButtonPan.ToolTipText = global::SuperMap.UI.Properties.StringResources.String_Pan;
            this.toolStripButtonPan.Click += new System.EventHandler(this.toolStripButtonPan_Click);
            //
            // toolStripButtonZoomIn
            //
            this.toolStripButtonZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoomIn.Image = global::SuperMap.UI.Properties.ControlsResources.Image_MapBrowse_ZoomIn;
            this.toolStripButtonZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoomIn.Size = new System.Drawing.Size(23, 27);
            this.toolStripButtonZoomIn.Name = "toolStripButtonZoomIn";
            this.toolStripButtonZoomIn.Text = global::SuperMap.UI.Properties.StringResources.String_ZoomIn;
            this.toolStripButtonZoomIn.ToolTipText = global::SuperMap.UI.Properties.StringResources.String_ZoomIn;
            this.toolStripButtonZoomIn.Click += new System.EventHandler(this.toolStripButtonZoomIn_Click);
            //
            // toolStripButtonZoomOut
            //
            this.toolStripButtonZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoomOut.Image = global::SuperMap.UI.Properties.ControlsResources.Image_MapBrowse_ZoomOut;
            this.toolStripButtonZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoomOut.Size = new System.Drawing.Size(23, 27);
            this.toolStripButtonZoomOut.Name = "toolStripButtonZoomOut";
            this.toolStripButtonZoomOut.Text = global::SuperMap.UI.Properties.StringResources.String_ZoomOut;
            this.toolStripButtonZoomOut.ToolTipText = global::SuperMap.UI.Properties.StringResources.String_ZoomOut;
            this.toolStripButtonZoomOut.Click += new System.EventHandler(this.toolStripButtonZoomOut_Click);
            //
            // toolStripButtonZoomFree
            //
            this.toolStripButtonZoomFree.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoomFree.Image = global::SuperMap.UI.Properties.ControlsResources.Image_MapBrowse_ZoomFree;
            this.toolStripButtonZoomFree.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoomFree.Size = new System.Drawing.Size(23, 27);
            this.toolStripButtonZoomFree.Name = "toolStripButtonZoomFree";
            this.toolStripButtonZoomFree.Text = global::SuperMap.UI.Properties.StringResources.String_ZoomFree;
            this.toolStripButtonZoomFree.ToolTipText = global::SuperMap.UI.Properties.StringResources.String_ZoomFree;
            this.toolStripButtonZoomFree.Click += new System.EventHandler(this.toolStripButtonZoomFree_Click);
            //
            // toolStripButtonEntirView
            //
            this.toolStripButtonEntirView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEntirView.Image = global::SuperMap.UI.Properties.ControlsResources.Image_MapBrowse_Entire;
            this.toolStripButtonEntirView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEntirView.Size = new System.Drawing.Size(23, 27);
            this.toolStripButtonEntirView.Name = "toolStripButtonEntirView";
            this.toolStripButtonEntirView.Text = global::SuperMap.UI.Properties.StringResources.String_EntirView;
            this.toolStripButtonEntirView.ToolTipText = global::SuperMap.UI.Properties.StringResources.String_EntirView;
            this.toolStripButtonEntirView.Click += new System.EventHandler(this.toolStripButtonEntirView_Click);
            //
            // toolStripButtonRefresh
            //
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = global::SuperMap.UI.Properties.ControlsResources.Image_MapBrowse_Refresh;
            this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRefresh.Size = new System.Drawing.Size(23, 27);
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Text = global::SuperMap.UI.Properties.StringResources.String_Refresh;
            this.toolStripButtonRefresh.ToolTipText = global::SuperMap.UI.Properties.StringResources.String_Refresh;
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
            //
            // toolStripButtonSnapable
            //
            this.toolStripButtonSnapable.CheckOnClick = true;
            this.toolStripButtonSnapable.Checked = true;
            this.toolStripButtonSnapable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonSnapable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSnapable.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_Snapable;
            this.toolStripButtonSnapable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSnapable.Size = new System.Drawing.Size(23, 27);
            this.toolStripButtonSnapable.Name = "toolStripButtonSnapable";
            this.toolStripButtonSnapable.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_SanpOnOff;
            this.toolStripButtonSnapable.Click += new System.EventHandler(this.toolStripButtonSnapable_Click);
            //
            // toolStripButtonSnapSetting
            //
            this.toolStripButtonSnapSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSnapSetting.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_SnapSetting;
            this.toolStripButtonSnapSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSnapSetting.Size = new System.Drawing.Size(23, 27);
            this.toolStripButtonSnapSetting.Name = "toolStripButtonSnapSetting";
            this.toolStripButtonSnapSetting.Text = global::SuperMap.UI.Properties.StringResources.String_SnapDetailsSetting;
            this.toolStripButtonSnapSetting.Click += new System.EventHandler(this.toolStripButtonSnapSetting_Click);
            //
            // toolStripButtonGridImageSetting
            //
            this.toolStripButtonGridImageSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonGridImageSetting.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_Image;
            this.toolStripButtonGridImageSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonGridImageSetting.Size = new System.Drawing.Size(23, 27);
            this.toolStripButtonGridImageSetting.Name = "toolStripButtonGridImageSetting";
            this.toolStripButtonGridImageSetting.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_WorkspaceBackSetting;
            this.toolStripButtonGridImageSetting.Click += new System.EventHandler(this.toolStripButtonGridImageSetting_Click);
            //
            // toolStripSeparator11
            //
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 30);
            // 
            // toolStripButtonLineStyle
            // 
            this.m_toolStripButtonLineStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonLineStyle.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_LineStyle;
            this.m_toolStripButtonLineStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonLineStyle.Size = new System.Drawing.Size(23, 27);
            this.m_toolStripButtonLineStyle.Name = "m_toolStripButtonLineStyle";
            this.m_toolStripButtonLineStyle.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_LineStyle;
            this.m_toolStripButtonLineStyle.Click += new System.EventHandler(this.m_toolStripButtonLineStyle_Click);
            // 
            // toolStripButtonFillStyle
            // 
            this.m_toolStripButtonFillStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonFillStyle.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_RegionStyle;
            this.m_toolStripButtonFillStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonFillStyle.Size = new System.Drawing.Size(23, 27);
            this.m_toolStripButtonFillStyle.Name = "m_toolStripButtonFillStyle";
            this.m_toolStripButtonFillStyle.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_FillStyle;
            this.m_toolStripButtonFillStyle.Click += new System.EventHandler(this.m_toolStripButtonFillStyle_Click);
            // 
            // toolStripButtonTextStyle
            // 
            this.m_toolStripButtonTextStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonTextStyle.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_TextStyle;
            this.m_toolStripButtonTextStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonTextStyle.Size = new System.Drawing.Size(23, 27);
            this.m_toolStripButtonTextStyle.Name = "m_toolStripButtonTextStyle";
            this.m_toolStripButtonTextStyle.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_TextStyle;
            this.m_toolStripButtonTextStyle.Click += new System.EventHandler(this.m_toolStripButtonTextStyle_Click);
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 30);
            //
            // toolStripButtonLargeView
            //
            this.toolStripButtonLargeView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLargeView.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_LargeView;
            this.toolStripButtonLargeView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLargeView.Size = new System.Drawing.Size(23, 27);
            this.toolStripButtonLargeView.Name = "toolStripButtonLargeView";
            this.toolStripButtonLargeView.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_ChangeToLarge;
            this.toolStripButtonLargeView.Click += new System.EventHandler(this.toolStripButtonLargeView_Click);
            //
            // m_contextMenuStrip
            //
            this.m_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemDraw,
            this.m_toolStripSeparatorDraw,
            this.toolStripMenuItemUndo,
            this.toolStripMenuItemRedo,
            this.toolStripSeparator10,
            this.toolStripMenuItemCut,
            this.toolStripMenuItemCopy,
            this.toolStripMenuItemPaste,
            this.toolStripMenuItemDelete,
            this.toolStripSeparator6,
            this.toolStripMenuItemCombine,
            this.toolStripMenuItemSeparate,
            this.toolStripMenuItemAlign,
            this.toolStripMenuItemSame,
            this.toolStripMenuItemSpace,
            this.toolStripSeparator9,
            this.toolStripMenuItemCenters,
            this.toolStripMenuItemRotate,
            this.toolStripMenuItemTransform,
            this.toolStripMenuItemSpiltLine,
            this.toolStripMenuItemClipRegion,
            this.toolStripMenuItemCombineRegions,
            this.toolStripSeparator12,
            this.toolStripMenuItemProperty});
            this.m_contextMenuStrip.Name = "m_contextMenuStrip";
            this.m_contextMenuStrip.Size = new System.Drawing.Size(168, 452);

            // m_toolStripMenuItemDraw
            //
            this.m_toolStripMenuItemDraw.Name = "m_toolStripMenuItemDraw";
            this.m_toolStripMenuItemDraw.Size = new System.Drawing.Size(167, 22);
            this.m_toolStripMenuItemDraw.Text = "DrawItem";
            this.m_toolStripMenuItemDraw.Click += new System.EventHandler(this.m_toolStripMenuItemDraw_Click);
            // 
            // m_toolStripSeparatorDraw
            // 
            this.m_toolStripSeparatorDraw.Name = "m_toolStripSeparatorDraw";
            this.m_toolStripSeparatorDraw.Size = new System.Drawing.Size(164, 6);
            // 
            // toolStripMenuItemUndo
            // 
            this.toolStripMenuItemUndo.Image = global::SuperMap.UI.Properties.ControlsResources.Image_Clipboard_Undo;
            this.toolStripMenuItemUndo.Name = "toolStripMenuItemUndo";
            this.toolStripMenuItemUndo.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemUndo.Text = global::SuperMap.UI.Properties.StringResources.String_Undo;
            this.toolStripMenuItemUndo.Click += new System.EventHandler(this.toolStripMenuItemUndo_Click);
            // 
            // toolStripMenuItemRedo
            // 
            this.toolStripMenuItemRedo.Image = global::SuperMap.UI.Properties.ControlsResources.Image_Clipboard_Redo;
            this.toolStripMenuItemRedo.Name = "toolStripMenuItemRedo";
            this.toolStripMenuItemRedo.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemRedo.Text = global::SuperMap.UI.Properties.StringResources.String_Redo;
            this.toolStripMenuItemRedo.Click += new System.EventHandler(this.toolStripMenuItemRedo_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(164, 6);
            // 
            // toolStripMenuItemCut
            // 
            this.toolStripMenuItemCut.Image = global::SuperMap.UI.Properties.ControlsResources.Image_Clipboard_Cut;
            this.toolStripMenuItemCut.Name = "toolStripMenuItemCut";
            this.toolStripMenuItemCut.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemCut.Text = global::SuperMap.UI.Properties.StringResources.String_Cut;
            this.toolStripMenuItemCut.Click += new System.EventHandler(this.toolStripButtonCut_Click);
            // 
            // toolStripMenuItemCopy
            // 
            this.toolStripMenuItemCopy.Image = global::SuperMap.UI.Properties.ControlsResources.Image_Clipboard_Copy;
            this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
            this.toolStripMenuItemCopy.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemCopy.Text = global::SuperMap.UI.Properties.StringResources.String_Copy;
            this.toolStripMenuItemCopy.Click += new System.EventHandler(this.toolStripButtonCopy_Click);
            // 
            // toolStripMenuItemPaste
            // 
            this.toolStripMenuItemPaste.Image = global::SuperMap.UI.Properties.ControlsResources.Image_Clipboard_Paste;
            this.toolStripMenuItemPaste.Name = "toolStripMenuItemPaste";
            this.toolStripMenuItemPaste.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemPaste.Text = global::SuperMap.UI.Properties.StringResources.String_Paste;
            this.toolStripMenuItemPaste.Click += new System.EventHandler(this.toolStripButtonPaste_Click);
            //
            // toolStripMenuItemDelete
            //
            this.toolStripMenuItemDelete.Image = global::SuperMap.UI.Properties.ControlsResources.Image_Clipboard_Delete;
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemDelete.Text = global::SuperMap.UI.Properties.StringResources.String_Delete;
            this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(164, 6);
            // 
            // toolStripMenuItemCombine
            // 
            this.toolStripMenuItemCombine.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_Combine;
            this.toolStripMenuItemCombine.Name = "toolStripMenuItemCombine";
            this.toolStripMenuItemCombine.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemCombine.Text = global::SuperMap.UI.Properties.StringResources.String_Merge;
            this.toolStripMenuItemCombine.Click += new System.EventHandler(this.toolStripMenuItemCombine_Click);
            // 
            // toolStripMenuItemSeparate
            // 
            this.toolStripMenuItemSeparate.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_Separate;
            this.toolStripMenuItemSeparate.Name = "toolStripMenuItemSeparate";
            this.toolStripMenuItemSeparate.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemSeparate.Text = global::SuperMap.UI.Properties.StringResources.String_CancelMerge;
            this.toolStripMenuItemSeparate.Click += new System.EventHandler(this.toolStripMenuItemSeparate_Click);
            // 
            // toolStripMenuItemAlign
            // 
            this.toolStripMenuItemAlign.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAlignLeft,
            this.toolStripMenuItemAlignVMiddle,
            this.toolStripMenuItemAlignRight,
            this.toolStripSeparator7,
            this.toolStripMenuItemAlignUp,
            this.toolStripMenuItemAlignHMiddle,
            this.toolStripMenuItemAlignBottom});
            this.toolStripMenuItemAlign.Name = "toolStripMenuItemAlign";
            this.toolStripMenuItemAlign.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemAlign.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_Align;
            // 
            // toolStripMenuItemAlignLeft
            // 
            this.toolStripMenuItemAlignLeft.Image = global::SuperMap.UI.Properties.ControlsResources.Image_DisplayLayout_AlignLeft;
            this.toolStripMenuItemAlignLeft.Name = "toolStripMenuItemAlignLeft";
            this.toolStripMenuItemAlignLeft.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemAlignLeft.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_AlignLeft;
            this.toolStripMenuItemAlignLeft.Click += new System.EventHandler(this.toolStripMenuItemAlignLeft_Click);
            // 
            // toolStripMenuItemAlignVMiddle
            // 
            this.toolStripMenuItemAlignVMiddle.Image = global::SuperMap.UI.Properties.ControlsResources.Image_DisplayLayout_VerticalMiddles;
            this.toolStripMenuItemAlignVMiddle.Name = "toolStripMenuItemAlignVMiddle";
            this.toolStripMenuItemAlignVMiddle.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemAlignVMiddle.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_AlignVMiddle;
            this.toolStripMenuItemAlignVMiddle.Click += new System.EventHandler(this.toolStripMenuItemAlignVMiddle_Click);
            // 
            // toolStripMenuItemAlignRight
            // 
            this.toolStripMenuItemAlignRight.Image = global::SuperMap.UI.Properties.ControlsResources.Image_DisplayLayout_AlignRight;
            this.toolStripMenuItemAlignRight.Name = "toolStripMenuItemAlignRight";
            this.toolStripMenuItemAlignRight.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemAlignRight.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_AlignRight;
            this.toolStripMenuItemAlignRight.Click += new System.EventHandler(this.toolStripMenuItemAlignRight_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(149, 6);
            // 
            // toolStripMenuItemAlignUp
            // 
            this.toolStripMenuItemAlignUp.Image = global::SuperMap.UI.Properties.ControlsResources.Image_DisplayLayout_AlignTop;
            this.toolStripMenuItemAlignUp.Name = "toolStripMenuItemAlignUp";
            this.toolStripMenuItemAlignUp.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemAlignUp.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_AlignTop;
            this.toolStripMenuItemAlignUp.Click += new System.EventHandler(this.toolStripMenuItemAlignUp_Click);
            // 
            // toolStripMenuItemAlignHMiddle
            // 
            this.toolStripMenuItemAlignHMiddle.Image = global::SuperMap.UI.Properties.ControlsResources.Image_DisplayLayout_HorizontalMiddles;
            this.toolStripMenuItemAlignHMiddle.Name = "toolStripMenuItemAlignHMiddle";
            this.toolStripMenuItemAlignHMiddle.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemAlignHMiddle.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_AlignHMiddle;
            this.toolStripMenuItemAlignHMiddle.Click += new System.EventHandler(this.toolStripMenuItemAlignHMiddle_Click);
            // 
            // toolStripMenuItemAlignBottom
            // 
            this.toolStripMenuItemAlignBottom.Image = global::SuperMap.UI.Properties.ControlsResources.Image_DisplayLayout_AlignBottom;
            this.toolStripMenuItemAlignBottom.Name = "toolStripMenuItemAlignBottom";
            this.toolStripMenuItemAlignBottom.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemAlignBottom.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_AlignBottom;
            this.toolStripMenuItemAlignBottom.Click += new System.EventHandler(this.toolStripMenuItemAlignBottom_Click);
            // 
            // toolStripMenuItemSame
            // 
            this.toolStripMenuItemSame.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSameWidth,
            this.toolStripMenuItemSameHeight,
            this.toolStripMenuItemSameBoth});
            this.toolStripMenuItemSame.Name = "toolStripMenuItemSame";
            this.toolStripMenuItemSame.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemSame.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_Same;
            // 
            // toolStripMenuItemSameWidth
            // 
            this.toolStripMenuItemSameWidth.Image = global::SuperMap.UI.Properties.ControlsResources.Image_DisplayLayout_SameWidth;
            this.toolStripMenuItemSameWidth.Name = "toolStripMenuItemSameWidth";
            this.toolStripMenuItemSameWidth.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemSameWidth.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_SameWidth;
            this.toolStripMenuItemSameWidth.Click += new System.EventHandler(this.toolStripMenuItemSameWidth_Click);
            // 
            // toolStripMenuItemSameHeight
            // 
            this.toolStripMenuItemSameHeight.Image = global::SuperMap.UI.Properties.ControlsResources.Image_DisplayLayout_SameHeight;
            this.toolStripMenuItemSameHeight.Name = "toolStripMenuItemSameHeight";
            this.toolStripMenuItemSameHeight.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemSameHeight.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_SameHeight;
            this.toolStripMenuItemSameHeight.Click += new System.EventHandler(this.toolStripMenuItemSameHeight_Click);
            // 
            // toolStripMenuItemSameBoth
            // 
            this.toolStripMenuItemSameBoth.Image = global::SuperMap.UI.Properties.ControlsResources.Image_DisplayLayout_SameSize;
            this.toolStripMenuItemSameBoth.Name = "toolStripMenuItemSameBoth";
            this.toolStripMenuItemSameBoth.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemSameBoth.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_SameBoth;
            this.toolStripMenuItemSameBoth.Click += new System.EventHandler(this.toolStripMenuItemSameBoth_Click);
            // 
            // toolStripMenuItemSpace
            // 
            this.toolStripMenuItemSpace.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemHSpace,
            this.toolStripMenuItemVSpace,
            this.toolStripMenuItemSpaceSame});
            this.toolStripMenuItemSpace.Name = "toolStripMenuItemSpace";
            this.toolStripMenuItemSpace.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemSpace.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_Space;
            // 
            // toolStripMenuItemHSpace
            // 
            this.toolStripMenuItemHSpace.Image = global::SuperMap.UI.Properties.ControlsResources.Image_DisplayLayout_HorizontalSpacingEqual;
            this.toolStripMenuItemHSpace.Name = "toolStripMenuItemHSpace";
            this.toolStripMenuItemHSpace.Size = new System.Drawing.Size(205, 22);
            this.toolStripMenuItemHSpace.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_HSpace;
            this.toolStripMenuItemHSpace.Click += new System.EventHandler(this.toolStripMenuItemHSpace_Click);
            // 
            // toolStripMenuItemVSpace
            // 
            this.toolStripMenuItemVSpace.Image = global::SuperMap.UI.Properties.ControlsResources.Image_DisplayLayout_VerticalSpacingEqual;
            this.toolStripMenuItemVSpace.Name = "toolStripMenuItemVSpace";
            this.toolStripMenuItemVSpace.Size = new System.Drawing.Size(205, 22);
            this.toolStripMenuItemVSpace.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_VSpace;
            this.toolStripMenuItemVSpace.Click += new System.EventHandler(this.toolStripMenuItemVSpace_Click);
            // 
            // toolStripMenuItemSpaceSame
            // 
            this.toolStripMenuItemSpaceSame.Image = global::SuperMap.UI.Properties.ControlsResources.Image_DisplayLayout_SpacingEqual;
            this.toolStripMenuItemSpaceSame.Name = "toolStripMenuItemSpaceSame";
            this.toolStripMenuItemSpaceSame.Size = new System.Drawing.Size(205, 22);
            this.toolStripMenuItemSpaceSame.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_SpaceBoth;
            this.toolStripMenuItemSpaceSame.Click += new System.EventHandler(this.toolStripMenuItemSpaceSame_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(164, 6);
            // 
            // toolStripMenuItemCenters
            // 
            this.toolStripMenuItemCenters.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemHCenter,
            this.toolStripMenuItemVCenter,
            this.toolStripMenuItemBothCenter});
            this.toolStripMenuItemCenters.Name = "toolStripMenuItemCenters";
            this.toolStripMenuItemCenters.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemCenters.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_Centers;
            // 
            // toolStripMenuItemHCenter
            // 
            this.toolStripMenuItemHCenter.Image = global::SuperMap.UI.Properties.ControlsResources.Image_DisplayLayout_CenterHorizontal;
            this.toolStripMenuItemHCenter.Name = "toolStripMenuItemHCenter";
            this.toolStripMenuItemHCenter.Size = new System.Drawing.Size(187, 22);
            this.toolStripMenuItemHCenter.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_HCenter;
            this.toolStripMenuItemHCenter.Click += new System.EventHandler(this.toolStripMenuItemHMiddle_Click);
            // 
            // toolStripMenuItemVCenter
            // 
            this.toolStripMenuItemVCenter.Image = global::SuperMap.UI.Properties.ControlsResources.Image_DisplayLayout_CenterVertical;
            this.toolStripMenuItemVCenter.Name = "toolStripMenuItemVCenter";
            this.toolStripMenuItemVCenter.Size = new System.Drawing.Size(187, 22);
            this.toolStripMenuItemVCenter.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_VCenter;
            this.toolStripMenuItemVCenter.Click += new System.EventHandler(this.toolStripMenuItemVMiddle_Click);
            // 
            // toolStripMenuItemBothCenter
            // 
            this.toolStripMenuItemBothCenter.Image = global::SuperMap.UI.Properties.ControlsResources.Image_DisplayLayout_Center;
            this.toolStripMenuItemBothCenter.Name = "toolStripMenuItemBothCenter";
            this.toolStripMenuItemBothCenter.Size = new System.Drawing.Size(187, 22);
            this.toolStripMenuItemBothCenter.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_BothCenter;
            this.toolStripMenuItemBothCenter.Click += new System.EventHandler(this.toolStripMenuItemMiddle_Click);
            // 
            // toolStripMenuItemRotate
            // 
            this.toolStripMenuItemRotate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAnticlockwise,
            this.toolStripMenuItemRotate15,
            this.toolStripMenuItemRotate30,
            this.toolStripMenuItemRotate45,
            this.toolStripMenuItemRotate60,
            this.toolStripMenuItemRotate90,
            this.toolStripMenuItemRotate180,
            this.toolStripTextBoxCustomRotateAngle});
            this.toolStripMenuItemRotate.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_Rotate;
            this.toolStripMenuItemRotate.Name = "toolStripMenuItemRotate";
            this.toolStripMenuItemRotate.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemRotate.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_Rotation;
            // 
            // toolStripMenuItemAnticlockwise
            // 
            this.toolStripMenuItemAnticlockwise.Checked = true;
            this.toolStripMenuItemAnticlockwise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemAnticlockwise.Name = "toolStripMenuItemAnticlockwise";
            this.toolStripMenuItemAnticlockwise.Size = new System.Drawing.Size(153, 22);
            this.toolStripMenuItemAnticlockwise.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_Anticlockwise;
            this.toolStripMenuItemAnticlockwise.Click += new System.EventHandler(this.toolStripMenuItemAnticlockwise_Click);
            // 
            // toolStripMenuItemRotate15
            // 
            this.toolStripMenuItemRotate15.Name = "toolStripMenuItemRotate15";
            this.toolStripMenuItemRotate15.Size = new System.Drawing.Size(153, 22);
            this.toolStripMenuItemRotate15.Text = global::SuperMap.UI.Properties.StringResources.String_Revolve15Degree;
            this.toolStripMenuItemRotate15.Click += new System.EventHandler(this.toolStripMenuItemRotate15_Click);
            // 
            // toolStripMenuItemRotate30
            // 
            this.toolStripMenuItemRotate30.Name = "toolStripMenuItemRotate30";
            this.toolStripMenuItemRotate30.Size = new System.Drawing.Size(153, 22);
            this.toolStripMenuItemRotate30.Text = global::SuperMap.UI.Properties.StringResources.String_Revolve30Degree;
            this.toolStripMenuItemRotate30.Click += new System.EventHandler(this.toolStripMenuItemRotate30_Click);
            // 
            // toolStripMenuItemRotate45
            // 
            this.toolStripMenuItemRotate45.Name = "toolStripMenuItemRotate45";
            this.toolStripMenuItemRotate45.Size = new System.Drawing.Size(153, 22);
            this.toolStripMenuItemRotate45.Text = global::SuperMap.UI.Properties.StringResources.String_Revolve45Degree;
            this.toolStripMenuItemRotate45.Click += new System.EventHandler(this.toolStripMenuItemRotate45_Click);
            // 
            // toolStripMenuItemRotate60
            // 
            this.toolStripMenuItemRotate60.Name = "toolStripMenuItemRotate60";
            this.toolStripMenuItemRotate60.Size = new System.Drawing.Size(153, 22);
            this.toolStripMenuItemRotate60.Text = global::SuperMap.UI.Properties.StringResources.String_Revolve60Degree;
            this.toolStripMenuItemRotate60.Click += new System.EventHandler(this.toolStripMenuItemRotate60_Click);
            // 
            // toolStripMenuItemRotate90
            // 
            this.toolStripMenuItemRotate90.Name = "toolStripMenuItemRotate90";
            this.toolStripMenuItemRotate90.Size = new System.Drawing.Size(153, 22);
            this.toolStripMenuItemRotate90.Text = global::SuperMap.UI.Properties.StringResources.String_Revolve90Degree;
            this.toolStripMenuItemRotate90.Click += new System.EventHandler(this.toolStripMenuItemRotate90_Click);
            // 
            // toolStripMenuItemRotate180
            // 
            this.toolStripMenuItemRotate180.Name = "toolStripMenuItemRotate180";
            this.toolStripMenuItemRotate180.Size = new System.Drawing.Size(153, 22);
            this.toolStripMenuItemRotate180.Text = global::SuperMap.UI.Properties.StringResources.String_Revolve180Degree;
            this.toolStripMenuItemRotate180.Click += new System.EventHandler(this.toolStripMenuItemRotate180_Click);
            // 
            // toolStripTextBoxCustomRotateAngle
            // 
            this.toolStripTextBoxCustomRotateAngle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.toolStripTextBoxCustomRotateAngle.Name = "toolStripTextBoxCustomRotateAngle";
            this.toolStripTextBoxCustomRotateAngle.Size = new System.Drawing.Size(70, 23);
            this.toolStripTextBoxCustomRotateAngle.Text = "Custom";
            this.toolStripTextBoxCustomRotateAngle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(toolStripTextBoxCustomRotateAngle_KeyPress);
            this.toolStripTextBoxCustomRotateAngle.MouseDown += new System.Windows.Forms.MouseEventHandler(toolStripTextBoxCustomRotateAngle_MouseDown);
            this.toolStripTextBoxCustomRotateAngle.MouseLeave += new System.EventHandler(this.toolStripTextBoxCustomRotateAngle_MouseLeave);
            // 
            // toolStripMenuItemTransform
            // 
            this.toolStripMenuItemTransform.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemTransformHorizontal,
            this.toolStripMenuItemTransformVertical,
            this.toolStripMenuItemMirror});
            this.toolStripMenuItemTransform.Name = "toolStripMenuItemTransform";
            this.toolStripMenuItemTransform.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemTransform.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_Transform;
            // 
            // toolStripMenuItemTransformHorizontal
            // 
            this.toolStripMenuItemTransformHorizontal.Name = "toolStripMenuItemTransformHorizontal";
            this.toolStripMenuItemTransformHorizontal.Size = new System.Drawing.Size(164, 22);
            this.toolStripMenuItemTransformHorizontal.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_TransformHorizontal;
            this.toolStripMenuItemTransformHorizontal.Click += new System.EventHandler(this.toolStripMenuItemTransformHorizontal_Click);
            // 
            // toolStripMenuItemTransformVertical
            // 
            this.toolStripMenuItemTransformVertical.Name = "toolStripMenuItemTransformVertical";
            this.toolStripMenuItemTransformVertical.Size = new System.Drawing.Size(164, 22);
            this.toolStripMenuItemTransformVertical.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_TransformVertical;
            this.toolStripMenuItemTransformVertical.Click += new System.EventHandler(this.toolStripMenuItemTransformVertical_Click);
            // 
            // toolStripMenuItemMirror
            // 
            this.toolStripMenuItemMirror.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_Mirror;
            this.toolStripMenuItemMirror.Name = "toolStripMenuItemMirror";
            this.toolStripMenuItemMirror.Size = new System.Drawing.Size(164, 22);
            this.toolStripMenuItemMirror.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_Mirror;
            this.toolStripMenuItemMirror.Click += new System.EventHandler(this.toolStripMenuItemMirror_Click);
            // 
            // toolStripMenuItemSpiltLine
            // 
            this.toolStripMenuItemSpiltLine.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_SplitRegionByLine;
            this.toolStripMenuItemSpiltLine.Name = "toolStripMenuItemSpiltLine";
            this.toolStripMenuItemSpiltLine.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemSpiltLine.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_SplitVisibleRegions;
            this.toolStripMenuItemSpiltLine.Click += new System.EventHandler(this.toolStripMenuItemSpiltLine_Click);
            // 
            // toolStripMenuItemClipRegion
            // 
            this.toolStripMenuItemClipRegion.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_SplitByRegion;
            this.toolStripMenuItemClipRegion.Name = "toolStripMenuItemClipRegion";
            this.toolStripMenuItemClipRegion.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemClipRegion.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_ClipVisibleRegions;
            this.toolStripMenuItemClipRegion.Click += new System.EventHandler(this.toolStripMenuItemClipRegion_Click);
            // 
            // toolStripMenuItemCombineRegions
            // 
            this.toolStripMenuItemCombineRegions.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_Combin;
            this.toolStripMenuItemCombineRegions.Name = "toolStripMenuItemCombineRegions";
            this.toolStripMenuItemCombineRegions.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemCombineRegions.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_UnitRegions;
            this.toolStripMenuItemCombineRegions.Click += new System.EventHandler(this.toolStripMenuItemCombineRegions_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(164, 6);
            // 
            // toolStripMenuItemProperty
            // 
            this.toolStripMenuItemProperty.Name = "toolStripMenuItemProperty";
            this.toolStripMenuItemProperty.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemProperty.Text = global::SuperMap.UI.Properties.StringResources.String_Property;
            this.toolStripMenuItemProperty.Click += new System.EventHandler(this.toolStripMenuItemProperty_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(149, 6);
            // 
            // toolStripCreatingActions
            // 
            this.toolStripCreatingActions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripCreatingActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCreatePoint,
            this.toolStripButtonCreatePolyline,
            this.toolStripButtonCreateArc3P,
            this.toolStripButtonCreateCircle,
            this.toolStripButtonCreateEllipse,
            this.toolStripButtonCreateParallelogram,
            this.toolStripButtonCreatePolygon,
            this.toolStripButtonCreateRectangle,
            this.toolStripButtonCreateRoundRectangle,
            this.toolStripButtonCreateText,
            this.toolStripSeparator14,
            this.toolStripButtonTrigon,
            this.toolStripButtonSquare,
            this.toolStripButtonPentagram,
            this.toolStripButtonHexagram,
            this.toolStripButtonAdvanced});
            this.toolStripCreatingActions.Location = new System.Drawing.Point(0, 30);
            this.toolStripCreatingActions.Name = "toolStripCreatingActions";
            this.toolStripCreatingActions.Size = new System.Drawing.Size(482, 25);
            this.toolStripCreatingActions.TabIndex = 1;
            this.toolStripCreatingActions.Text = "toolStrip1";
            // 
            // toolStripButtonCreatePoint
            // 
            this.toolStripButtonCreatePoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCreatePoint.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_PointButton;
            this.toolStripButtonCreatePoint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCreatePoint.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonCreatePoint.Name = "toolStripButtonCreatePoint";
            this.toolStripButtonCreatePoint.Text = global::SuperMap.UI.Properties.StringResources.String_GeometryType_GeoPoint;
            this.toolStripButtonCreatePoint.Click += new System.EventHandler(this.m_picButtonPoint_Click);

            //
            // toolStripButtonCreatePolyline
            //
            this.toolStripButtonCreatePolyline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCreatePolyline.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_CreatePolyline;
            this.toolStripButtonCreatePolyline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCreatePolyline.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonCreatePolyline.Name = "toolStripButtonCreatePolyline";
            this.toolStripButtonCreatePolyline.Text = global::SuperMap.UI.Properties.StringResources.String_GeometryType_GeoLine;
            this.toolStripButtonCreatePolyline.Click += new System.EventHandler(this.PictureItem_Click);
            //
            // toolStripButtonCreateArc3P
            //
            this.toolStripButtonCreateArc3P.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCreateArc3P.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_CreateArc3P;
            this.toolStripButtonCreateArc3P.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCreateArc3P.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonCreateArc3P.Name = "toolStripButtonCreateArc3P";
            this.toolStripButtonCreateArc3P.Text =  global::SuperMap.UI.Properties.StringResources.String_GeometryType_GeoArc;
            this.toolStripButtonCreateArc3P.Click += new System.EventHandler(this.PictureItem_Click);
            //
            // toolStripButtonCreateCircle
            //
            this.toolStripButtonCreateCircle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCreateCircle.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_CreateCircle;
            this.toolStripButtonCreateCircle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCreateCircle.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonCreateCircle.Name = "toolStripButtonCreateCircle";
            this.toolStripButtonCreateCircle.Text = global::SuperMap.UI.Properties.StringResources.String_GeometryType_GeoCircle;
            this.toolStripButtonCreateCircle.Click += new System.EventHandler(this.PictureItem_Click);
            //
            // toolStripButtonCreateEllipse
            //
            this.toolStripButtonCreateEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCreateEllipse.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_CreateEllipse;
            this.toolStripButtonCreateEllipse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCreateEllipse.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonCreateEllipse.Name = "toolStripButtonCreateEllipse";
            this.toolStripButtonCreateEllipse.Text =  global::SuperMap.UI.Properties.StringResources.String_GeometryType_GeoEllipse;
            this.toolStripButtonCreateEllipse.Click += new System.EventHandler(this.PictureItem_Click);
            //
            // toolStripButtonCreateParallelogram
            //
            this.toolStripButtonCreateParallelogram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCreateParallelogram.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_CreateParallelogram;
            this.toolStripButtonCreateParallelogram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCreateParallelogram.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonCreateParallelogram.Name = "toolStripButtonCreateParallelogram";
            this.toolStripButtonCreateParallelogram.Text =  global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_Parallelogram;
            this.toolStripButtonCreateParallelogram.Click += new System.EventHandler(this.PictureItem_Click);
            //
            // toolStripButtonCreatePolygon
            //
            this.toolStripButtonCreatePolygon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCreatePolygon.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_CreatePolygon;
            this.toolStripButtonCreatePolygon.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCreatePolygon.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonCreatePolygon.Name = "toolStripButtonCreatePolygon";
            this.toolStripButtonCreatePolygon.Text = global::SuperMap.UI.Properties.StringResources.String_GeometryType_GeoRegion;
            this.toolStripButtonCreatePolygon.Click += new System.EventHandler(this.PictureItem_Click);
            //
            // toolStripButtonCreateRectangle
            //
            this.toolStripButtonCreateRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCreateRectangle.Image =  global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_CreateRectangle;
            this.toolStripButtonCreateRectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCreateRectangle.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonCreateRectangle.Name = "toolStripButtonCreateRectangle";
            this.toolStripButtonCreateRectangle.Text = global::SuperMap.UI.Properties.StringResources.String_GeometryType_GeoRectangle;
            this.toolStripButtonCreateRectangle.Click += new System.EventHandler(this.PictureItem_Click);
            //
            // toolStripButtonCreateRoundRectangle
            //
            this.toolStripButtonCreateRoundRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCreateRoundRectangle.Image =  global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_CreateRoundRectangle;
            this.toolStripButtonCreateRoundRectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCreateRoundRectangle.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonCreateRoundRectangle.Name = "toolStripButtonCreateRoundRectangle";
            this.toolStripButtonCreateRoundRectangle.Text =  global::SuperMap.UI.Properties.StringResources.String_GeometryType_GeoRoundRectangle;
            this.toolStripButtonCreateRoundRectangle.Click += new System.EventHandler(this.PictureItem_Click);
            //
            // toolStripButtonCreateText
            //
            this.toolStripButtonCreateText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCreateText.Image =  global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_CreateText;
            this.toolStripButtonCreateText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCreateText.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonCreateText.Name = "toolStripButtonCreateText";
            this.toolStripButtonCreateText.Text =  global::SuperMap.UI.Properties.StringResources.String_GeometryType_GeoText;
            this.toolStripButtonCreateText.Click += new System.EventHandler(this.m_pictureItemText_Click);
            //
            // toolStripSeparator14
            //
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            //
            // toolStripButtonTrigon
            //
            this.toolStripButtonTrigon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTrigon.Image = global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_3Point;
            this.toolStripButtonTrigon.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTrigon.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonTrigon.Name = "toolStripButtonTrigon";
            this.toolStripButtonTrigon.Text =  global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_Trigon;
            this.toolStripButtonTrigon.Click += new System.EventHandler(this.toolStripButtonTrigon_Click);
            //
            // toolStripButtonSquare
            //
            this.toolStripButtonSquare.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSquare.Image =  global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_4Point;
            this.toolStripButtonSquare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSquare.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSquare.Name = "toolStripButtonSquare";
            this.toolStripButtonSquare.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_Square;
            this.toolStripButtonSquare.Click += new System.EventHandler(this.toolStripButtonSquare_Click);
            //
            // toolStripButtonPentagram
            //
            this.toolStripButtonPentagram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPentagram.Image =  global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_5Point;
            this.toolStripButtonPentagram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPentagram.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPentagram.Name = "toolStripButtonPentagram";
            this.toolStripButtonPentagram.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_Pentagram;
            this.toolStripButtonPentagram.Click += new System.EventHandler(this.toolStripButtonPentagram_Click);
            //
            // toolStripButtonHexagram
            //
            this.toolStripButtonHexagram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHexagram.Image =  global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_6Point;
            this.toolStripButtonHexagram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHexagram.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonHexagram.Name = "toolStripButtonHexagram";
            this.toolStripButtonHexagram.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_Hexagram;
            this.toolStripButtonHexagram.Click += new System.EventHandler(this.toolStripButtonHexagram_Click);
            //
            // toolStripButtonAdvanced
            //
            this.toolStripButtonAdvanced.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAdvanced.Image =  global::SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_RegionAdvance;
            this.toolStripButtonAdvanced.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAdvanced.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonAdvanced.Name = "toolStripButtonAdvanced";
            this.toolStripButtonAdvanced.Text = global::SuperMap.UI.Properties.StringResources.String_MarkerEditor_RegionAdvanced;
            this.toolStripButtonAdvanced.Click += new System.EventHandler(this.toolStripButtonAdvanced_Click);
            #endregion

            #region m_markerEditField

            this.m_markerEditField.Location = new System.Drawing.Point(0, 58);
            this.m_markerEditField.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_markerEditField.Name = "m_markerEditField";
            this.m_markerEditField.Size = new System.Drawing.Size(450, 442);
            this.m_markerEditField.TabIndex = 3;
            this.m_markerEditField.GreatView = false;
            #endregion
            
            #region MarkerEditor控件

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_markerEditField);
            this.Controls.Add(this.toolStripEdit);
            this.Controls.Add(this.toolStripCreatingActions);
            this.Controls.Add(this.toolStripMapActions);
            this.Name = "MarkerEditor";
            this.Size = new System.Drawing.Size(482, 500);

            #endregion

            this.toolStripEdit.ResumeLayout(false);
            this.toolStripEdit.PerformLayout();
            this.toolStripMapActions.ResumeLayout(false);
            this.toolStripMapActions.PerformLayout();
            this.m_contextMenuStrip.ResumeLayout(false);
            this.toolStripCreatingActions.ResumeLayout(false);
            this.toolStripCreatingActions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
