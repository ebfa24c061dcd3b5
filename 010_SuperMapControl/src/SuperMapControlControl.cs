/*
 * A Windows Forms user control that shows a SuperMap main map next to a smaller eagle-eye overview
 * map in a bottom-left panel, with both maps bound to one shared workspace when the main map
 * loads. Three public open methods clear both maps and the workspace, then open an Oracle
 * workspace, a local workspace file or an iServer REST datasource. Each loads the first map or
 * first dataset into both controls and sets the overview to non-selectable, query-mode display.
 * Toolbar buttons switch the main map's mouse action. The event handlers keep the two maps in
 * step: a main-map redraw outlines its view bounds on the overview, and a left click on the
 * overview recentres the main map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace SuperMapControl
{
    public partial class SuperMapControlControl : UserControl
    {
        public ValueType m_engleRectangle;//小矩形（area）的相关坐标
        /// <summary>
        /// Holds a boxed Point written by the overview's left mouse-down handler, so reading it
        /// back needs an unboxing cast to Point.
        /// </summary>
        public ValueType m_pointBefore;//小矩形（area）移动之前的坐标
        /// <summary>
        /// Read by the main-map redraw handler and the overview mouse-up handler; every left
        /// mouse-up resets it to false.
        /// </summary>
        public bool m_isMoveEngleRect;//是否移动了小矩形
        public bool m_isMoveMainMap;//在移动主rMapContrl时是否也移动小矩形rectangle.
        public int m_selectScaleIndex;//选择的比例尺，默认为0
        public bool m_isUseMagnifierChecked;//是否使用放大镜的标记
        #region 控件窗体对象
  
        public MapControl mapControl1;
        /// <summary>
        /// Constructed with the components container and shared by both map controls, so one open
        /// call feeds both views.
        /// </summary>
        public Workspace workspace1;
        public ToolStrip toolStrip1;
        public ToolStripButton toolStripButton_Select;
        public ToolStripButton toolStripButton_Pan;
        public ToolStripButton toolStripButton_EnterView;
        public ToolStripButton toolStripButton_ZoomIn;
        public ToolStripButton toolStripButton_ZoomOut;
        public MapNavigationControl mapNavigationControl_SuperMap;
        public Panel m_MapEaglePan;
        /// <summary>
        /// Docked to fill m_MapEaglePan, so resizing the panel resizes the overview map.
        /// </summary>
        public MapControl mapControl_eagleEye;

        #endregion

        // 必需的设计器变量。
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// 清理所有正在使用的资源。 
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // When disposing, the container is disposed inside try so base.Dispose(true) still
            // runs even if a contained component throws.
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path only the base class is released; managed components are
                // not touched.
                base.Dispose(false);
            }
        }
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuperMapControlControl));
            this.mapControl1 = new SuperMap.UI.MapControl();
            this.workspace1 = new SuperMap.Data.Workspace(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_Select = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Pan = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_EnterView = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ZoomIn = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ZoomOut = new System.Windows.Forms.ToolStripButton();
            this.mapNavigationControl_SuperMap = new SuperMap.UI.MapNavigationControl(this.components);
            this.m_MapEaglePan = new System.Windows.Forms.Panel();
            this.mapControl_eagleEye = new SuperMap.UI.MapControl();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mapControl1
            // 
            this.mapControl1.Action = SuperMap.UI.Action.Select;
            this.mapControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mapControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mapControl1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.mapControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mapControl1.InteractionMode = SuperMap.UI.InteractionMode.Default;
            this.mapControl1.IsCursorCustomized = false;
            this.mapControl1.IsWaitCursorEnabled = true;
            this.mapControl1.Location = new System.Drawing.Point(0, 0);
            this.mapControl1.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.mapControl1.MarginPanEnabled = true;
            this.mapControl1.MarginPanPercent = 0.5;
            this.mapControl1.Name = "mapControl1";
            this.mapControl1.RefreshAtTracked = true;
            this.mapControl1.RefreshInInvalidArea = false;
            this.mapControl1.RollingWheelWithoutDelay = false;
            this.mapControl1.SelectionMode = SuperMap.UI.SelectionMode.Default;
            this.mapControl1.SelectionPixelTolerance = 1;
            this.mapControl1.Size = new System.Drawing.Size(632, 408);
            this.mapControl1.TabIndex = 0;
            this.mapControl1.TrackMode = SuperMap.UI.TrackMode.Default;
            this.mapControl1.Load += new System.EventHandler(this.mapControl1_Load);
            // 
            // workspace1
            // 
            this.workspace1.Caption = "UntitledWorkspace";
            this.workspace1.Description = "";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Select,
            this.toolStripButton_Pan,
            this.toolStripButton_EnterView,
            this.toolStripButton_ZoomIn,
            this.toolStripButton_ZoomOut});
            this.toolStrip1.Location = new System.Drawing.Point(608, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(24, 408);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton_Select
            // 
            this.toolStripButton_Select.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Select.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Select.Image")));
            this.toolStripButton_Select.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Select.Name = "toolStripButton_Select";
            this.toolStripButton_Select.Size = new System.Drawing.Size(21, 20);
            this.toolStripButton_Select.Text = "Select";
            this.toolStripButton_Select.Click += new System.EventHandler(this.toolStripButton_Select_Click);
            // 
            // toolStripButton_Pan
            // 
            this.toolStripButton_Pan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Pan.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Pan.Image")));
            this.toolStripButton_Pan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Pan.Name = "toolStripButton_Pan";
            this.toolStripButton_Pan.Size = new System.Drawing.Size(21, 20);
            this.toolStripButton_Pan.Text = "Move";
            this.toolStripButton_Pan.Click += new System.EventHandler(this.toolStripButton_Pan_Click);
            // 
            // toolStripButton_EnterView
            // 
            this.toolStripButton_EnterView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_EnterView.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_EnterView.Image")));
            this.toolStripButton_EnterView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_EnterView.Name = "toolStripButton_EnterView";
            this.toolStripButton_EnterView.Size = new System.Drawing.Size(21, 20);
            this.toolStripButton_EnterView.Text = "ViewEntire";
            this.toolStripButton_EnterView.Click += new System.EventHandler(this.toolStripButton_EnterView_Click);
            // 
            // toolStripButton_ZoomIn
            // 
            this.toolStripButton_ZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ZoomIn.Image")));
            this.toolStripButton_ZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ZoomIn.Name = "toolStripButton_ZoomIn";
            this.toolStripButton_ZoomIn.Size = new System.Drawing.Size(21, 20);
            this.toolStripButton_ZoomIn.Text = "ZoomIn";
            this.toolStripButton_ZoomIn.Click += new System.EventHandler(this.toolStripButton_ZoomIn_Click);
            // 
            // toolStripButton_ZoomOut
            // 
            this.toolStripButton_ZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ZoomOut.Image")));
            this.toolStripButton_ZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ZoomOut.Name = "toolStripButton_ZoomOut";
            this.toolStripButton_ZoomOut.Size = new System.Drawing.Size(21, 20);
            this.toolStripButton_ZoomOut.Text = "ZoomOut";
            this.toolStripButton_ZoomOut.Click += new System.EventHandler(this.toolStripButton_ZoomOut_Click);
            // 
            // mapNavigationControl_SuperMap
            // 
            this.mapNavigationControl_SuperMap.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mapNavigationControl_SuperMap.Location = new System.Drawing.Point(0, 0);
            this.mapNavigationControl_SuperMap.MapControl = null;
            this.mapNavigationControl_SuperMap.MaxScale = 0;
            this.mapNavigationControl_SuperMap.MinScale = 0;
            this.mapNavigationControl_SuperMap.PanPercent = 0;
            this.mapNavigationControl_SuperMap.Visible = false;
            // 
            // m_MapEaglePan
            // 
            this.m_MapEaglePan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_MapEaglePan.Location = new System.Drawing.Point(3, 181);
            this.m_MapEaglePan.Name = "m_MapEaglePan";
            this.m_MapEaglePan.Size = new System.Drawing.Size(449, 226);
            this.m_MapEaglePan.TabIndex = 3;
            // 
            // mapControl_eagleEye
            // 
            this.mapControl_eagleEye.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_MapEaglePan.Controls.Add(this.mapControl_eagleEye);
            // 
            // SuperMapControlControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_MapEaglePan);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.mapControl1);
            this.Name = "SuperMapControlControl";
            this.Size = new System.Drawing.Size(632, 408);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region 地图控件
        /// <summary>
        /// 的地图控件的装载
        /// </summary>
        public void mapControl1_Load(object sender, EventArgs e)
        {

            //地图控件装载时与工作空间关联
            mapControl1.Map.Workspace = workspace1;
            // The open methods below read maps and datasets from workspace1, so both controls are
            // tied to it here before any of them runs.
            mapControl_eagleEye.Map.Workspace = workspace1;
        }

        /// <summary>
        /// 打开Oracle地图
        /// </summary>
        /// <param name="strServer"></param>
        /// <param name="strDatabase"></param>
        /// <param name="strName"></param>
        /// <param name="strUser"></param>
        /// <param name="strPwd"></param>
        public void mapControl1_OpenOracleMap(string strServer, string strDatabase, string strName, string strUser, string strPwd)
        {
            // Both maps are closed and refreshed before the workspace closes, so neither control
            // keeps showing content from the workspace being replaced.
            mapControl1.Map.Close();
            mapControl1.Map.Refresh();
            mapControl_eagleEye.Map.Close();
            mapControl_eagleEye.Map.Refresh();
            workspace1.Close();

            WorkspaceConnectionInfo info = new WorkspaceConnectionInfo();
            info.Server = strServer;
            info.Type = WorkspaceType.Oracle;
            info.Database = strDatabase;
            info.Name = strName;
            info.User = strUser;
            info.Password=strPwd;

            // On failure a message box appears and the method returns, leaving both maps empty
            // after the closes above.
            if (!workspace1.Open(info))
            {
                MessageBox.Show("打开工作空间失败！");
                return;
            }
            else
            {
                // Only the first map is opened; a workspace with zero maps opens successfully but
                // leaves both controls blank without any message.
                if (workspace1.Maps.Count > 0)
                {
                    mapControl1.Map.Open(workspace1.Maps[0]);
                   
                    mapControl1.Map.Refresh();

                    mapControl_eagleEye.Map.Open(workspace1.Maps[0]);
                  
                    // Every overview layer is made non-selectable, so clicks on the overview do
                    // not select features there.
                    for (int i = 0; i < mapControl_eagleEye.Map.Layers.Count; i++)
                    {
                        mapControl_eagleEye.Map.Layers[i].IsSelectable = false;
                    }
                    // The overview shows the whole extent, so the main map's view bounds can be
                    // outlined anywhere inside it.
                    mapControl_eagleEye.Map.ViewEntire();
                    mapControl_eagleEye.Map.Refresh();
                    mapControl_eagleEye.MarginPanEnabled = false;
                    mapControl_eagleEye.IsWaitCursorEnabled = false;//不允许出现星状的等待提示图片
                    // Query mode plus disabled margin panning and an arrow cursor keep the
                    // overview as a static reference view.
                    mapControl_eagleEye.InteractionMode = InteractionMode.Query;
                    mapControl_eagleEye.Cursor = Cursors.Arrow;

                }
            }

        }
        /// <summary>
        /// 打开SMsapworkspace类型的地图
        /// </summary>
        /// <param name="strFileName"></param>
        public void mapControl1_OpenLocalMap(string strFileName)
        {
            mapControl1.Map.Close();
            mapControl1.Map.Refresh();

            mapControl_eagleEye.Map.Close();
            mapControl_eagleEye.Map.Refresh();



            workspace1.Close();
            WorkspaceConnectionInfo info = new WorkspaceConnectionInfo();
            info.Server = strFileName;
            // The type comes from the file name's ending: "city.smwu" gives SMWU, "city.sxwu"
            // gives SXWU, "city.sxw" gives SXW, and any other ending, including ".smw", falls
            // through to SMW; a name shorter than four characters makes Substring throw
            // ArgumentOutOfRangeException.
            if (strFileName.Substring(strFileName.Length - 4, 4).ToUpper().Equals("SMWU"))
                info.Type = WorkspaceType.SMWU;
            else if (strFileName.Substring(strFileName.Length - 4, 4).ToUpper().Equals("SXWU"))
                info.Type = WorkspaceType.SXWU;
            else if (strFileName.Substring(strFileName.Length - 3, 3).ToUpper().Equals("SXW"))
                info.Type = WorkspaceType.SXW;
            else
                info.Type = WorkspaceType.SMW;

            // Failure handling and the first-map loading below match the Oracle method.
            if (!workspace1.Open(info))
            {
                MessageBox.Show("打开工作空间失败！");
                return;
            }
            else
            {
                if (workspace1.Maps.Count > 0)
                {
                    mapControl1.Map.Open(workspace1.Maps[0]);
                    mapControl1.Map.Refresh();

                    mapControl_eagleEye.Map.Open(workspace1.Maps[0]);
                  
                    for (int i = 0; i < mapControl_eagleEye.Map.Layers.Count; i++)
                    {
                        mapControl_eagleEye.Map.Layers[i].IsSelectable = false;
                    }
                    mapControl_eagleEye.Map.ViewEntire();
                    mapControl_eagleEye.Map.Refresh();
                    mapControl_eagleEye.MarginPanEnabled = false;
                    mapControl_eagleEye.IsWaitCursorEnabled = false;//不允许出现星状的等待提示图片
                    mapControl_eagleEye.InteractionMode = InteractionMode.Query;
                    mapControl_eagleEye.Cursor = Cursors.Arrow;

                }
            }

        }
        /// <summary>
        /// 打开iServer发布的地图
        /// </summary>
        /// <param name="strServer"></param>
        public bool mapControl1_OpenMap(string strServer)
        {
            mapControl1.Map.Close();
            mapControl1.Map.Refresh();

            mapControl_eagleEye.Map.Close();
            mapControl_eagleEye.Map.Refresh();
            // The workspace is closed here, and the REST datasource is then opened into its
            // now-empty datasource collection.
            workspace1.Close();

            int i;
            DatasourceConnectionInfo info = new DatasourceConnectionInfo();
            // The datasource is registered under the alias "iServerRest".
            info.EngineType = SuperMap.Data.EngineType.IServerREST;//REST
            info.Server = strServer;
            info.Alias = "iServerRest";
            Dataset datasetRest;
            Datasource datasource = workspace1.Datasources.Open(info);
            // A null datasource means the open failed; the method reports it and returns false.
            if (null == datasource)
            {
                MessageBox.Show("ds is null");
                return false;
            }
            else
            {
                // Only the first dataset is shown, as one layer in each map; a datasource with no
                // datasets returns false.
                if (datasource.Datasets.Count > 0)
                {
                    datasetRest = datasource.Datasets[0];
                    if (null == datasetRest)
                    {
                        MessageBox.Show("dt is null");
                        return false;
                    }
                    Layer layer = mapControl1.Map.Layers.Add(datasetRest, false);
                    // Both layers get the same opacity value of 60, so the overview looks like the
                    // main map.
                    layer.OpaqueRate = 60;
                    mapControl1.Map.Refresh();

                    // Unlike the workspace open methods, the overview is not set to its entire
                    // extent here, so it keeps whatever view the added layer gives it.
                    Layer layer_eagleEye = mapControl_eagleEye.Map.Layers.Add(datasetRest, false);
                    layer_eagleEye.OpaqueRate = 60;
                    for (i = 0; i < mapControl_eagleEye.Map.Layers.Count; i++)
                    {
                        mapControl_eagleEye.Map.Layers[i].IsSelectable = false;
                    }
                    mapControl_eagleEye.Map.Refresh();
                    mapControl_eagleEye.MarginPanEnabled = false;
                    mapControl_eagleEye.IsWaitCursorEnabled = false;//不允许出现星状的等待提示图片
                    mapControl_eagleEye.InteractionMode = InteractionMode.Query;
                    mapControl_eagleEye.Cursor = Cursors.Arrow;
                    // True is returned only after layers have been added to both maps.
                    return true;
                }
                else
                {
                    MessageBox.Show("dt's count is 0");
                    return false;
                }
            }
        }
        #endregion
        #region 地图操作
        /// <summary>
        /// Each toolbar handler sets the main map's mouse action, which stays in effect until
        /// another button is pressed.
        /// </summary>
        private void toolStripButton_Select_Click(object sender, EventArgs e)
        {
            this.mapControl1.Action = SuperMap.UI.Action.Select;
        }
        private void toolStripButton_ZoomOut_Click(object sender, EventArgs e)
        {
            this.mapControl1.Action = SuperMap.UI.Action.ZoomOut;

        }

        private void toolStripButton_ZoomIn_Click(object sender, EventArgs e)
        {
            this.mapControl1.Action = SuperMap.UI.Action.ZoomIn;

        }

        private void toolStripButton_EnterView_Click(object sender, EventArgs e)
        {
            // ViewEntire acts at once and leaves the current action unchanged.
            this.mapControl1.Map.ViewEntire();
        }

        private void toolStripButton_Pan_Click(object sender, EventArgs e)
        {
            this.mapControl1.Action = SuperMap.UI.Action.Pan;
        }
        #endregion
        #region 地图控件事件
        /// <summary>
        /// 功能 :当 mapControl_main 画面发生变化时，将 mapControl_main 的 ViewBounds 
        /// 以小矩形的形式在mapControl_eagle鹰眼地图中实时动画显示。
        /// 当地图状态发生改变,如地图中心点,地图比例尺,地图状态等发生改变时,会触发MapDrawn事件
        /// </summary>
        private void MainMapDrawnHandler(object sender, MapDrawnEventArgs e)
        {
            // While the rectangle is being dragged on the overview, the redraw does not reposition
            // it, so the drag is not overwritten.
            if (!m_isMoveEngleRect)//如果是在鹰眼地图上拖动矩形，则不再重画矩形
            {
                // The main map's current view bounds in map coordinates are handed to DisplayRect
                // to be drawn on the overview.
                Rectangle2D rect2D = mapControl1.Map.ViewBounds;//矩形坐标
                this.DisplayRect(rect2D);
            }

        }
        /// <summary>
        /// 功能:在鹰眼地图上拖动矩形改变主地图的ViewBounds的功能
        /// MouseDown事件处理
        /// </summary>
        private void EagleEyeMapMouseDownHandler(object sender, MouseEventArgs e)
        {
            // Only the left button starts a possible drag; other buttons leave m_pointBefore as it
            // was.
            if (e.Button == MouseButtons.Left) 
            {
                Point pointBefore = e.Location;
                this.m_pointBefore = pointBefore;//当前鼠标的坐标
            }
        }
        /// <summary>
        /// 功能:在鹰眼地图上点击改变主地图的中心
        /// MouseUp事件的处理器
        /// </summary>
        private void EagleEyeMapMouseUpHandler(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // A left release without a drag counts as a click: the pixel position is
                    // converted to overview map coordinates and becomes the main map's centre.
                    if (!m_isMoveEngleRect)
                    {
                        Point2D point2D;
                        Point e2 = e.Location;
                        point2D = this.mapControl_eagleEye.Map.PixelToMap(e2);
                        mapControl1.Map.Center = point2D;//设置主矩形的中心
                        mapControl1.Map.Refresh();
                    }
                    // Cleared on every left release so the next main-map redraw outlines the view
                    // again.
                    m_isMoveEngleRect = false;
                }
            }
            catch (Exception e1)
            {
                // Errors from the coordinate conversion or recentring are traced and not rethrown,
                // so a bad click does not escape the event handler.
                Trace.WriteLine(e1.Message);
            }

        }
        /// <summary>
        /// 鹰眼地图的光标设置为十字形
        /// </summary>
        private void EagleEyeMapCursorChangedHandler(object sender, ActionCursorChangingEventArgs e)
        {
            // Whatever action cursor the overview would switch to is replaced with a cross.
            e.FollowingCursor = Cursors.Cross;
        }
        #endregion
        #region 矩形偏移
        /// <summary>
        /// 功能:点的偏移,返回偏移后的点的坐标
        /// 备注：参照系为mapControl_eagle鹰眼地图的坐标系
        /// </summary>
        /// <param name="point">偏移点的坐标</param>
        /// <param name="dx">横坐标偏移量</param>
        /// <param name="dy">纵坐标偏移量</param>
        /// <returns>:参考系为mapControl_eagle鹰眼地图的偏移之后点的坐标</returns>
        private Point2D OffsetPoint(Point2D point, double dx, double dy)
        {
            // Shifts the point by dx and dy in overview map units, for example (10, 20) with dx 5
            // and dy -3 gives (15, 17).
            Point2D point2D = point;
            point2D.Offset(dx, dy);
            return point2D;

        }
        #endregion
    }
}
