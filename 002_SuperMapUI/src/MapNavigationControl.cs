/*
 * Builds a navigation overlay of picture controls (direction pad, zoom-in and zoom-out buttons,
 * zoom track and draggable zoom bar), places it inside a MapControl's Controls and uses it to pan
 * and zoom that control's Map. Assigning MapControl moves the overlay to the new map and
 * subscribes to its events, while Location, Anchor and the map's SizeChanged keep the five
 * children together. A mouse-down sets the active string and starts a 250 ms timer whose ticks
 * repeat the pan or one-level zoom. Mouse-up stops the timer, sets active to drawing and
 * refreshes, and Map_DrawContinuing reads active to decide whether to cancel redraws. Each
 * zoom-bar level maps to a scale through the map's visible scale list or through a geometric
 * series around m_defaultScale.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    /// <summary>
    /// 地图导航控件。支持地图的上下左右平移和缩放。
    /// </summary>
    [ToolboxBitmap(typeof(MapNavigationControl))]
    public class MapNavigationControl : Component
    {
        /// <summary>
        /// 地图平移缩放地图默认系数，放大系数基定为2
        /// </summary>
        private static readonly double DefaultZoomInRatio = 2.0;

        /// <summary>
        /// 地图平移缩放地图默认系数，缩小系数基定为0.5
        /// </summary>
        private static readonly double DefaultZoomOutRatio = 0.5;
        /// <summary>
        /// 地图按钮闪烁动画时间
        /// </summary>
        private static readonly int DefaultTimerInterval = 250;
        /// <summary>
        /// MapControl 控件
        /// </summary>
        private MapControl m_mapControl;
        /// <summary>
        /// 导航控件停留的相对父控件 MapControl 的位置
        /// </summary>
        private AnchorStyles m_navigationAnchor;
        /// <summary>
        /// 导航控件的位置
        /// </summary>
        private Point m_navigationLocation;
        /// <summary>
        /// 控件是否可见
        /// </summary>
        private bool m_navigationVisible;
        /// <summary>
        /// 控件平移时候地图移动百分比
        /// </summary>
        private int m_movePercent;
        /// <summary>
        /// 控件缩放条上端代表最大的地图视图比例尺
        /// </summary>
        private double m_maxZoomScale;
        /// <summary>
        /// 控件缩放条下端代表最小的地图视图比例尺
        /// </summary>
        private double m_minZoomScale;
        /// <summary>
        /// 控件缩放条上显示比例尺的提示窗体
        /// </summary>
        private ToolTip m_toolTip;
        /// <summary>
        /// 自维护的长宽大小，因为Anchor会干扰Location
        /// </summary>
        private Size m_relativeSize;
        /// <summary>
        /// 地图平移的距离
        /// </summary>
        private double m_moveMapLength;
        /// <summary>
        /// 构件绘制容器
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 控件方向按钮面板
        /// </summary>
        private DirectionPanel m_directionPanel;
        /// <summary>
        /// 控件缩放放大按钮
        /// </summary>
        private PictureItem m_zoom_in;
        /// <summary>
        /// 控件缩放条背景图
        /// </summary>
        private System.Windows.Forms.PictureBox m_zoom;
        /// <summary>
        /// 控件缩放缩小按钮
        /// </summary>
        private PictureItem m_zoom_out;
        /// <summary>
        /// 控件缩放按钮, 可移动的缩放条
        /// </summary>
        private DragablePicItem m_zoom_bar;
        /// <summary>
        /// 按钮的闪烁和移动的定时闹钟
        /// </summary>
        private System.Windows.Forms.Timer m_timer;
        /// <summary>
        /// 当前激活的按钮页
        /// </summary>
        private string active = string.Empty;
        /// <summary>
        /// 地图视图比例尺
        /// </summary>
        private double _mapScale;
        /// <summary>
        /// 是否启用地图显示比例尺
        /// </summary>
        private bool _isMapVisibleScaleEnabled;
        /// <summary>
        /// 保存用户原来设置的等待鼠标状态
        /// </summary>
        private bool _isUserSetWaitCursourEnabled;
        /// <summary>
        /// 上次方向单击时间
        /// </summary>
        private DateTime _oldTime;
        /// <summary>
        /// 缩放条提示内容
        /// </summary>
        private string m_toolTipText;
        /// <summary>
        /// 缩放条初始状态的基准比例尺
        /// </summary>
        private double m_initScale;
        /// <summary>
        /// 缩放条默认比例尺
        /// </summary>
        private double m_defaultScale;
        /// <summary>
        /// 缩放条放大百份比
        /// </summary>
        private double m_zoomInRatio;
        /// <summary>
        /// 缩放条缩小百份比
        /// </summary>
        private double m_zoomOutRatio;

        /// <summary>
        /// 导航控件绑定的地图控件
        /// </summary>
        public MapControl MapControl
        {
            get { return m_mapControl; }
            set
            {
                // Re-assigning the current control neither detaches nor re-subscribes anything, so
                // the handlers are never attached twice to one map through this path.
                if (m_mapControl != value)
                {
                    // The handlers detached here mirror the subscriptions added further down one
                    // for one. A handler added there without a matching removal here would keep
                    // firing for a map that is no longer bound.
                    if (m_mapControl != null)
                    {
                        m_mapControl.Map.Opened -= new MapOpenedEventHandler(Map_Opened);
                        m_mapControl.Map.DrawContinuing -= new MapDrawContinuingEventHandler(Map_DrawContinuing);
                        m_mapControl.Map.Drawn -= new MapDrawnEventHandler(Map_Drawn);
                        m_mapControl.Map.VisibleScalesEnabledChanged -= new EventHandler(Map_VisibleScalesEnabledChanged);
                        m_mapControl.Map.VisibleScalesChanged -= new EventHandler(Map_VisibleScalesChanged);
                        m_mapControl.ActionChanged -= m_mapControl_ActionChanged;
                        m_mapControl.SizeChanged -= new EventHandler(m_mapControl_SizeChanged);
                        // The five children are only removed from the old collection, never
                        // recreated, so the same instances can be added to the next map below.
                        m_mapControl.Controls.Remove(m_zoom_bar);
                        m_mapControl.Controls.Remove(m_zoom_out);
                        m_mapControl.Controls.Remove(m_zoom);
                        m_mapControl.Controls.Remove(m_zoom_in);       
                        m_mapControl.Controls.Remove(m_directionPanel);           
                    }
                    // Assigning null stops after this point, leaving the overlay unattached and
                    // CanAction false, so the setters and handlers that check it do nothing.
                    m_mapControl = value;

                    //当MapControl为空时，panel、zoomin、zoomout、zooombar也不显示
                    if (m_mapControl != null)
                    {
                        //把导航的各个子控件加到MapControl中,让其可根据MapControl的大小位置变化
                        m_mapControl.Controls.Add(m_zoom_bar);
                        // The bar is added before the track. WinForms draws lower collection
                        // indexes on top, so the draggable bar sits in front of the track it
                        // slides on.
                        m_mapControl.Controls.Add(m_zoom_out);
                        m_mapControl.Controls.Add(m_zoom_in);
                        m_mapControl.Controls.Add(m_zoom);
                        m_mapControl.Controls.Add(m_directionPanel);
                        // The map's current scale becomes both the base scale and the level-0
                        // scale. _mapScale is seeded with the same value, so the first Drawn event
                        // moves the bar only if the scale has changed since binding.
                        m_initScale = m_mapControl.Map.Scale;
                        m_defaultScale = m_initScale;
                        _mapScale = m_defaultScale;     
                        //将已存在的属性重新赋值一次，在设置了这几个属性时可以获得正确的关系
                        this.Anchor = this.Anchor;
                        // Location = Location shifts nothing because the delta is zero. Now that a
                        // map exists, it lets SetRelativeSize record the edge distances that
                        // m_mapControl_SizeChanged depends on, as the Anchor line above also does.
                        this.Location = this.Location;
                        this.Visible = this.Visible;
                        this.PanPercent = this.PanPercent;
                        // Re-assigning the scale limits runs CalcuteZoomScale against the new
                        // map's initial scale. When the limits form a usable pair, or are both
                        // zero, this also writes the derived level-0 scale into Map.Scale.
                        this.MaxScale = this.MaxScale;
                        this.MinScale = this.MinScale;
                        m_mapControl.Map.Opened += new MapOpenedEventHandler(Map_Opened);
                        m_mapControl.Map.DrawContinuing += new MapDrawContinuingEventHandler(Map_DrawContinuing);
                        m_mapControl.Map.Drawn += new MapDrawnEventHandler(Map_Drawn);
                        m_mapControl.Map.VisibleScalesEnabledChanged += new EventHandler(Map_VisibleScalesEnabledChanged);
                        m_mapControl.Map.VisibleScalesChanged += new EventHandler(Map_VisibleScalesChanged);
                        m_mapControl.ActionChanged += new ActionChangedEventHandler(m_mapControl_ActionChanged);
                        //地图控件尺寸的改变
                        m_mapControl.SizeChanged += new EventHandler(m_mapControl_SizeChanged);
                    }
                }
            }
        }

        /// <summary>
        /// 导航控件停留的位置
        /// </summary>
        public AnchorStyles Anchor
        {
            get { return m_navigationAnchor; }
            set
            {
                // Combinations of three or four edges are ignored silently and the previous anchor
                // is kept. Single edges and any two edges, including Left|Right and Top|Bottom,
                // are accepted. For Left|Right the Right rule wins, because it is applied after
                // Left.
                if (value != (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right)
                    && value != (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right)
                    && value != (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)
                    && value != (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left)
                    && value != (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right))
                {                    
                    m_navigationAnchor = value;
                    // SetRelativeSize returns early until a MapControl is bound, which is why the
                    // MapControl setter assigns Anchor again after binding.
                    SetRelativeSize();
                }
            }
        }
        /// <summary>
        /// 导航控件的位置
        /// </summary>
        public Point Location
        {
            get { return m_navigationLocation; }
            set
            {                
                //设置控件相对位置并设置自己的位置
                SetControlsLocation(value);
                // The edge distances are recomputed after the children have moved, because
                // SetRelativeSize reads the already updated Location.
                SetRelativeSize();
            }
        }
        
        /// <summary>
        /// 控件是否可见
        /// </summary>
        public bool Visible
        {
            get { return m_navigationVisible; }
            // The component itself has no visual of its own, so visibility is pushed to each of
            // the five child controls in SetVisible.
            set { SetVisible(value); }
        }
        /// <summary>
        /// 控件平移时候的百分位
        /// </summary>
        public int PanPercent
        {
            get { return m_movePercent; }
            set
            {
                // Only values from 0 to 100 are kept, and only while CanAction holds. Anything
                // else, including a value set before a map with a workspace or layers is bound, is
                // dropped without error, leaving the default 25.
                if (CanAction() && value >= 0 && value <= 100 && m_movePercent != value)
                {
                    m_movePercent = value;
                }
            }
        }
        /// <summary>
        /// 控件缩放条上端代表的最大地图比例尺
        /// </summary>
        public double MaxScale
        {
            get { return m_maxZoomScale; }
            set 
            {
                // Each assignment recalculates at once. Setting only one limit while the other is
                // still 0 leaves the ratios and m_defaultScale unchanged, because CalcuteZoomScale
                // acts only when both limits are positive and ordered, or both are zero.
                m_maxZoomScale = value;
                CalcuteZoomScale(); 
            }
        }
        /// <summary>
        /// 控件缩放条下端代表的最小地图比例尺
        /// </summary>
        public double MinScale
        {
            get { return m_minZoomScale; }
            set
            {
                // Same rule as MaxScale: MinScale takes effect only once MaxScale is also set and
                // larger, or once both are back at zero.
                m_minZoomScale = value;
                CalcuteZoomScale(); 
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public MapNavigationControl()
        {
            // InitializeComponent must run first, because InitializeControls creates the timer and
            // tooltip inside the components container that it builds.
            this.InitializeComponent();
            this.InitializeControls();
            //初始化地图平移的百分比
            m_movePercent = 25;
            // The default ratios give a factor of 2 per level. One level in doubles the scale
            // relative to the previous level, and one level out halves it, measured from
            // m_defaultScale.
            m_zoomInRatio = DefaultZoomInRatio;
            m_zoomOutRatio = DefaultZoomOutRatio;
            //初始化地图导航控件的停留位置
            m_navigationLocation = new Point(20, 20);
            m_navigationAnchor = (AnchorStyles.Top | AnchorStyles.Left);
            // The edge distances start at (20, 20), matching the Top|Left default anchor. A map
            // resize before any Location is set therefore keeps the overlay at 20, 20.
            m_relativeSize = new Size(m_navigationLocation);
            m_navigationVisible = true;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mapControl">控件绑定的地图</param>
        public MapNavigationControl(MapControl mapControl)
            : this()
        {
            // Assigning through the property, rather than the field, is what adds the children to
            // the map and attaches the map's event handlers.
            this.MapControl = mapControl;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="container">控件的绘制容器</param>
        public MapNavigationControl(System.ComponentModel.IContainer container)
            : this()
        {
            // Registering with the container means the container's disposal reaches Dispose below.
            container.Add(this);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeControls()
        {
            // The timer and tooltip are created inside the components container, so
            // components.Dispose in Dispose covers them as well.
            m_timer = new Timer(this.components);
            m_toolTip = new ToolTip(this.components);
            m_directionPanel = new DirectionPanel();
            m_zoom_in = new PictureItem();
            m_zoom = new PictureBox();
            m_zoom_out = new PictureItem();
            m_zoom_bar = new DragablePicItem();
            ((System.ComponentModel.ISupportInitialize)(m_directionPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_zoom_in)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_zoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_zoom_out)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_zoom_bar)).BeginInit();

            //
            // m_timer
            //
            this.m_timer.Tick += new System.EventHandler(this.m_timer_Tick);
            //
            // m_directionPanel
            //
            this.m_directionPanel.ActiveImage = null;
            this.m_directionPanel.ClickedImage = null;
            this.m_directionPanel.Image = Properties.ControlsResources.Image_DirectionPanel_Normal;
            // The direction panel's initial position equals the initial m_navigationLocation of
            // (20, 20). SetControlsLocation moves every child by deltas from that point, so all
            // coordinates below are laid out relative to it.
            this.m_directionPanel.Location = new System.Drawing.Point(20, 20);
            this.m_directionPanel.Name = "m_directionPanel";
            this.m_directionPanel.Size = new System.Drawing.Size(66, 66);
            this.m_directionPanel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.m_directionPanel.TabIndex = 0;
            this.m_directionPanel.TabStop = false;
            this.m_directionPanel.UseOfficeRender = false;
            // DirectionClicked starts a pan and the repeat timer, and MouseUp on the same panel
            // stops both.
            this.m_directionPanel.DirectionClicked += new DirectionClickedEventHandler(this.m_directionPanel_DirectionClicked);
            this.m_directionPanel.MouseUp += new MouseEventHandler(this.m_directionPanel_MouseUp);
            //
            // m_zoom_in
            //
            this.m_zoom_in.ActiveImage = Properties.ControlsResources.Image_Zoom_In_Active;
            this.m_zoom_in.BackColor = System.Drawing.Color.Transparent;
            this.m_zoom_in.ClickedImage = Properties.ControlsResources.Image_Zoom_In_Click;
            this.m_zoom_in.Image = Properties.ControlsResources.Image_Zoom_In;
            this.m_zoom_in.Location = new System.Drawing.Point(42, 92);
            this.m_zoom_in.Name = "m_zoomIn";
            this.m_zoom_in.Size = new System.Drawing.Size(21, 21);
            this.m_zoom_in.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_zoom_in.TabIndex = 1;
            this.m_zoom_in.TabStop = false;
            this.m_zoom_in.UseOfficeRender = false;
            this.m_zoom_in.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_zoom_in_MouseDown);
            this.m_zoom_in.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_zoom_in_MouseUp);
            this.m_zoom_in.MouseEnter += new System.EventHandler(this.m_zoom_in_MouseEnter);
            this.m_zoom_in.MouseLeave += new System.EventHandler(this.m_zoom_in_MouseLeave);
            //
            // m_zoom
            //         
            this.m_zoom.Image = Properties.ControlsResources.Image_Zoom;
            this.m_zoom.BackColor = System.Drawing.Color.Transparent;
            // The 150-pixel track starts at y 113, directly below the 21-pixel zoom-in button at y
            // 92, and ends at y 263, where the zoom-out button at y 262 begins. MapVisibleScale
            // divides this height among the visible scales.
            this.m_zoom.Location = new System.Drawing.Point(49, 113);
            this.m_zoom.Name = "m_zoom";
            this.m_zoom.Size = new System.Drawing.Size(7, 150);
            this.m_zoom.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_zoom.TabIndex = 2;
            this.m_zoom.TabStop = false;
            this.m_zoom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_zoom_MouseDown);
            this.m_zoom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_zoom_MouseUp);
            this.m_zoom.MouseEnter += new System.EventHandler(this.m_zoom_MouseEnter);
            this.m_zoom.MouseLeave += new System.EventHandler(this.m_zoom_MouseLeave);       
            //
            // m_zoom_out
            //
            this.m_zoom_out.ActiveImage = Properties.ControlsResources.Image_Zoom_Out_Active;
            this.m_zoom_out.BackColor = System.Drawing.Color.Transparent;
            this.m_zoom_out.ClickedImage = Properties.ControlsResources.Image_Zoom_Out_Click;
            this.m_zoom_out.Image = Properties.ControlsResources.Image_Zoom_Out;
            this.m_zoom_out.Location = new System.Drawing.Point(42, 262);
            this.m_zoom_out.Name = "m_zoomOut";
            this.m_zoom_out.Size = new System.Drawing.Size(21, 21);
            this.m_zoom_out.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_zoom_out.TabIndex = 3;
            this.m_zoom_out.TabStop = false;
            this.m_zoom_out.UseOfficeRender = false;
            this.m_zoom_out.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_zoom_out_MouseDown);
            this.m_zoom_out.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_zoom_out_MouseUp);
            this.m_zoom_out.MouseEnter += new System.EventHandler(this.m_zoom_out_MouseEnter);
            this.m_zoom_out.MouseLeave += new System.EventHandler(this.m_zoom_out_MouseLeave);
            //
            // m_zoom_bar
            //
            this.m_zoom_bar.ActiveImage = Properties.ControlsResources.Image_ZoomBar_Active;
            this.m_zoom_bar.BackColor = System.Drawing.Color.Transparent;
            this.m_zoom_bar.ClickedImage = Properties.ControlsResources.Image_ZoomBar_Click;
            // DefaultPoint is the bar's level-0 position. Its y of 183 lies 70 pixels below the
            // track top at 113, which is exactly UpLevel 10 times IntervalPixel 7. Another 70
            // pixels reach y 253, so the bar's 9-pixel height ends at 262.
            this.m_zoom_bar.DefaultPoint = new System.Drawing.Point(42, 183);
            this.m_zoom_bar.DownLevel = 10;
            this.m_zoom_bar.Image = Properties.ControlsResources.Image_ZoomBar;
            this.m_zoom_bar.IntervalPixel = 7;
            this.m_zoom_bar.Location = new System.Drawing.Point(42, 183);
            this.m_zoom_bar.Name = "m_zoomBar";
            this.m_zoom_bar.Size = new System.Drawing.Size(21, 9);
            this.m_zoom_bar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_zoom_bar.TabIndex = 4;
            this.m_zoom_bar.TabStop = false;
            this.m_zoom_bar.UpLevel = 10;
            this.m_zoom_bar.UseOfficeRender = false;
            // LevelChanged is where a bar level set by dragging or by a track click becomes an
            // actual Map.Zoom call.
            this.m_zoom_bar.LevelChanged += new System.EventHandler(this.m_zoom_bar_LevelChanged);
            this.m_zoom_bar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_zoom_bar_MouseDown);
            this.m_zoom_bar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_zoom_bar_MouseUp);
            this.m_zoom_bar.MouseEnter += new System.EventHandler(this.m_zoom_bar_MouseEnter);
            this.m_zoom_bar.MouseLeave += new System.EventHandler(this.m_zoom_bar_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(m_directionPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_zoom_in)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_zoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_zoom_out)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_zoom_bar)).EndInit();
        }

        /// <summary>
        /// 正在绘制地图
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        private unsafe void Map_DrawContinuing(object sender, MapDrawContinuingEventArgs e)
        {
            // A redraw may be cancelled only during a pan, a zoom, or the refresh that follows
            // release. Exceptions are swallowed, leaving e.Cancel at whatever value it already
            // held.
            try
            {
                // With active empty, no branch runs and every draw proceeds.
                if (active.Contains("drawing") || active.Contains("arrow") || active.Contains("zoom"))
                {
                    //如果是方向键或者缩放键按住的话，则取消重绘
                    IntPtr handle = m_mapControl.Handle;
                    // The Toolkit.IsLButtonDown result for the map control's handle becomes the
                    // cancel decision, and it is the only test in the drawing state. The unsafe
                    // context exists only for handle.ToPointer().
                    bool cancel = Toolkit.IsLButtonDown(handle.ToPointer());
                    //如果是方向键或者缩放键按住的话，则取消重绘
                    if (active.Contains("arrow") || active.Contains("zoom"))
                    {
                        if (!cancel)
                        {
                            DateTime Newtime = DateTime.Now;
                            // For held arrows and zoom buttons, a draw not cancelled by the button
                            // test is still cancelled once 250 ms have passed since _oldTime,
                            // which the direction click and each timer tick reset. For example, a
                            // tick at t followed by a draw check at t + 260 ms cancels.
                            if ((Newtime - this._oldTime).TotalMilliseconds >= DefaultTimerInterval)
                            {
                                cancel = true;
                            }
                        }
                    }
                    e.Cancel = cancel;
                }
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// 地图控件尺寸改变
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        void m_mapControl_SizeChanged(object sender, EventArgs e)
        {
            // Starting from the current location lets an axis with no anchor edge keep its
            // coordinate unchanged.
            Point newLocation = m_navigationLocation;
            //Anchor的处理放在这里是因为Location和Anchor属性之间的影响
            if ((m_navigationAnchor & AnchorStyles.Left) == AnchorStyles.Left)
            {
                newLocation.X = m_relativeSize.Width;
            }
            //优先级上面有，下面重新设置
            if ((m_navigationAnchor & AnchorStyles.Top) == AnchorStyles.Top)
            {
                newLocation.Y = m_relativeSize.Height;
            }
            //优先级上面有，下面重新设置
            if ((m_navigationAnchor & AnchorStyles.Right) == AnchorStyles.Right)
            {
                Size controlsize = m_mapControl.Size;
                // A Right anchor preserves the distance to the right edge. With a map 800 wide and
                // m_relativeSize.Width 100 the overlay sits at x 700, and widening the map to 1000
                // moves it to x 900.
                newLocation.X = controlsize.Width - m_relativeSize.Width;
            }
            //优先级上面有，下面重新设置
            if ((m_navigationAnchor & AnchorStyles.Bottom) == AnchorStyles.Bottom)
            {
                // A Bottom anchor works the same way vertically and overrides Top when both are
                // set, because it is applied last.
                newLocation.Y = m_mapControl.Size.Height - m_relativeSize.Height;
            }
            //位置有改变
            if (newLocation != m_navigationLocation)
            {
                // SetControlsLocation is called directly rather than through Location, so the
                // stored edge distances are not recomputed from the shifted position and keep
                // their original values.
                SetControlsLocation(newLocation);
            }
        }
        /// <summary>
        /// 地图操作变化
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        void m_mapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            // Switching to the ZoomIn action saves the user's IsWaitCursorEnabled and turns it
            // off. Switching to any other action writes the saved value back.
            if (m_mapControl.Action == Action.ZoomIn)
            {
                _isUserSetWaitCursourEnabled = m_mapControl.IsWaitCursorEnabled;
                m_mapControl.IsWaitCursorEnabled = false;
            }
            else
            {
                m_mapControl.IsWaitCursorEnabled = _isUserSetWaitCursourEnabled;
            }
        }

        /// <summary>
        /// 地图绘制完成
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        private void Map_Drawn(object sender, MapDrawnEventArgs e)
        {
            try
            {
                double newScale = m_mapControl.Map.Scale;
                // A map bound or opened with scale 0 has no base yet. The first non-zero drawn
                // scale becomes both the base and the level-0 scale.
                if (m_defaultScale == 0 && newScale != 0)
                {
                    m_initScale = newScale;
                    m_defaultScale = m_initScale;

                    // Setting _mapScale to 1 makes the comparison below differ for any drawn scale
                    // other than 1, so the bar is placed for the new base.
                    this._mapScale = 1;
                }

                if (_mapScale != newScale)
                {
                    _mapScale = newScale;
                    // Example with the default ratios: m_defaultScale 0.0001 and a drawn scale of
                    // 0.0004 give log base 2 of 4, which is 2, negated to level -2.
                    int level = this.CalcuteLevel(_mapScale);
                    m_zoom_bar.MoveToLevel(level, false);
                }

                if (this.CanAction())
                {
                    m_toolTipText = string.Empty;
                    if (newScale > 0)
                    {
                        double tempScale = 1 / newScale;
                        if (tempScale >= 1)
                        {
                            // Scales of at most 1 show a whole-number denominator. A scale of
                            // 0.0001 gives 1 / 0.0001 = 10000 and the text 1:10000.
                            m_toolTipText = "1:" + ((ulong)Math.Round(tempScale, 0, MidpointRounding.AwayFromZero)).ToString();
                        }
                        else
                        {
                            // Scales above 1 keep up to eight decimals, so a scale of 2 gives
                            // 1:0.5.
                            m_toolTipText = "1:" + Math.Round(tempScale, 8, MidpointRounding.AwayFromZero).ToString();
                        }
                    }
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// 地图打开成功后
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        private void Map_Opened(object sender, MapOpenedEventArgs e)
        {
            if (this.CanAction())
            {
                // The opened map's scale replaces both the base and the level-0 scale, whatever
                // ratios MaxScale and MinScale produced earlier.
                m_initScale = m_mapControl.Map.Scale;
                m_defaultScale = m_initScale;

                // The value 1 makes the next Drawn event see a change and place the bar again.
                this._mapScale = 1;
            }
        }

        /// <summary>
        /// Turning visible scales on or off and changing the list both lead to MapVisibleScale,
        /// which rebuilds the bar's levels from scratch.
        /// </summary>
        private void Map_VisibleScalesEnabledChanged(object sender, EventArgs e)
        {
            MapVisibleScale();
        }

        private void Map_VisibleScalesChanged(object sender, EventArgs e)
        {
            MapVisibleScale();
        }

        private void MapVisibleScale()
        {
            // Visible-scale mode needs the map's flag on and at least one scale. Otherwise the
            // else branch returns the bar to ratio mode.
            int count = m_mapControl.Map.VisibleScales.Length;
            if ((m_mapControl.Map.IsVisibleScalesEnabled) && (count > 0))
            {
                int[] vScales = new int[count];
                if (count == 1)
                {
                    // A single scale gives one level 0 with no room to move. UpLevel and DownLevel
                    // are both 0, and one step spans the whole track height.
                    vScales[0] = 0;
                    m_zoom_bar.UpLevel = 0;
                    m_zoom_bar.DownLevel = 0;
                    m_zoom_bar.IntervalPixel = m_zoom.Height;
                }
                else
                {
                    // Spreads count levels over the track height minus the bar height, so the bar
                    // still fits at the last level. Example: height 150, bar height 9 and count 5
                    // give 141 / 4 = 35.25 pixels per level.
                    double tempinterval = (m_zoom.Height - m_zoom_bar.Height) / (double)(count - 1);
                    for (int j = 0; j < count; j++)
                    {
                        Point p = m_zoom.Location;
                        double d = p.Y + tempinterval * j;
                        int i = (int)Math.Round(d, 0, MidpointRounding.AwayFromZero);
                        // Each entry is the level's y offset from the bar's DefaultPoint. With the
                        // track at y 113 and DefaultPoint y 183, level 0 is 113 - 183 = -70, level
                        // 1 is round(148.25) - 183 = -35, and level 4 is 254 - 183 = 71.
                        vScales[j] = i - m_zoom_bar.DefaultPoint.Y;
                    }
                    // Levels now run from 0 at the top to count - 1 at the bottom. Unlike ratio
                    // mode, there are no negative levels.
                    m_zoom_bar.UpLevel = 0;
                    m_zoom_bar.DownLevel = count - 1;
                    // IntervalPixel is an integer, so 35.25 is stored as 35, while the offsets in
                    // vScales were rounded per level.
                    m_zoom_bar.IntervalPixel = (int)Math.Round(tempinterval, 0, MidpointRounding.AwayFromZero);
                }
                _isMapVisibleScaleEnabled = true;
                m_zoom_bar.SetVisibleScale(_isMapVisibleScaleEnabled, vScales);
                // Finds the visible scale nearest the map's current scale. Ties keep the lower
                // index, because only a strictly smaller difference replaces the current best.
                int recentIndex = 0;
                //得到最接近可视比例尺的索引值
                double recentDelta = Math.Abs(m_mapControl.Map.VisibleScales[0] - m_mapControl.Map.Scale);
                for (int i = 1; i < count; i++)
                {
                    double delta = Math.Abs(m_mapControl.Map.VisibleScales[i] - m_mapControl.Map.Scale);

                    if (delta < recentDelta)
                    {
                        recentDelta = delta;
                        recentIndex = i;
                    }
                }
                // Level and list index run in opposite directions: level = count - index - 1, the
                // inverse of the VisibleScales[Length - level - 1] lookups used when zooming. For
                // example, count 5 and nearest index 1 give level 3.
                m_zoom_bar.MoveToLevel(count - recentIndex - 1, true);
            }
            else
            {
                // Leaving visible-scale mode is guarded by the flag, so it happens once. The bar
                // gets back the initial 10 levels up, 10 levels down and 7-pixel steps, and is
                // then placed by the ratio formula.
                if (_isMapVisibleScaleEnabled)
                {
                    _isMapVisibleScaleEnabled = false; 
                    m_zoom_bar.SetVisibleScale(_isMapVisibleScaleEnabled, m_zoom_bar.VisibleScales);
                    m_zoom_bar.UpLevel = 10;
                    m_zoom_bar.DownLevel = 10;
                    m_zoom_bar.IntervalPixel = 7;
                    int i = this.CalcuteLevel(m_mapControl.Map.Scale);
                    m_zoom_bar.MoveToLevel(i, true);
                }
            }
        }

        /// <summary>
        /// 响应方向按钮按下事件
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="args">事件的参数</param>
        private void m_directionPanel_DirectionClicked(object sender, DirectionClickedEventArgs args)
        {
            if (CanAction())
            {
                // _oldTime marks the start of the pan, so Map_DrawContinuing can measure its 250
                // ms window from here.
                _oldTime = DateTime.Now;
                switch (args.Direction)
                {
                    case DirectionPanel.Direction.Left:
                        active = "arrowW";
                        // The pan length is stored so that every timer tick repeats exactly this
                        // step. It is recomputed only on the next click.
                        m_moveMapLength = MoveLength(m_movePercent, true);
                        // Left pans by +length on x and Right by -length. Up uses -length and Down
                        // +length on y, and m_timer_Tick repeats these signs per active value.
                        m_mapControl.Map.Pan(m_moveMapLength, 0);
                        break;

                    case DirectionPanel.Direction.Right:
                        active = "arrowE";
                        m_moveMapLength = MoveLength(m_movePercent, true);
                        m_mapControl.Map.Pan(-m_moveMapLength, 0);
                        break;

                    case DirectionPanel.Direction.Up:
                        active = "arrowN";
                        m_moveMapLength = MoveLength(m_movePercent, false);
                        m_mapControl.Map.Pan(0, -m_moveMapLength);
                        break;

                    case DirectionPanel.Direction.Down:
                        active = "arrowS";
                        m_moveMapLength = MoveLength(m_movePercent, false);
                        m_mapControl.Map.Pan(0, m_moveMapLength);
                        break;

                    case DirectionPanel.Direction.None:
                        // A None click changes nothing and leaves active as it was, yet the timer
                        // below is still started.
                        break;
                }
                // The repeat interval equals the 250 ms window that Map_DrawContinuing uses, so
                // each tick falls at the edge of that window.
                m_timer.Interval = DefaultTimerInterval;
                m_timer.Enabled = true;
                m_timer.Start();

            }
        }

        /// <summary>
        /// 方向按钮被释放启动定时器闪烁结束
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        private void m_directionPanel_MouseUp(object sender, MouseEventArgs e)
        {
            // The timer is stopped first, so no tick pans after release. Only arrow states switch
            // to drawing and trigger the single full refresh.
            m_timer.Stop();
            m_timer.Enabled = false;
            if (CanAction() && active.Contains("arrow"))
            {
                active = "drawing";
                m_mapControl.Map.Refresh();
            }
        }

        /// <summary>
        /// 响应缩放条上放大图标按下事件
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        private void m_zoom_in_MouseDown(object sender, MouseEventArgs e)
        {
            //定时器未启动且缩放条尚未到达最大放大等级
            if (m_timer.Enabled == false && m_zoom_bar.NowLevel > -m_zoom_bar.UpLevel && m_zoom_bar.NowLevel <= m_zoom_bar.DownLevel && CanAction())
            {
                 // The guard requires the bar to be below its top level (NowLevel > -UpLevel), so
                 // MoveLevel(-1) stays in range; that top is -10 in ratio mode and 0 in
                 // visible-scale mode. The map's refresh timer stays off while the button is held.
                 m_mapControl.SetRefreshTimer(false);
                //缩放级别 -1
                m_zoom_bar.MoveLevel(-1);
                //如果是有显示比例尺的话，则字缩放比例尺变化成与其相应的数值
                if (m_mapControl.Map.Scale != 0)
                {
                    // The plain ratio is replaced below by target scale divided by current scale.
                    // The zoom therefore lands on the level's own scale instead of compounding
                    // from wherever the map currently is.
                    double tempZoomInRatio = m_zoomInRatio;
                    if (_isMapVisibleScaleEnabled)
                    {
                        // Level L reads VisibleScales[Length - L - 1]. With 5 scales, level 2
                        // reads index 2 and level 0 reads index 4.
                        double nextScale = m_mapControl.Map.VisibleScales[m_mapControl.Map.VisibleScales.Length - m_zoom_bar.NowLevel - 1];
                        tempZoomInRatio = nextScale / m_mapControl.Map.Scale;
                    }
                    else
                    {
                        //根据当前的级别适当增大地图的显示比例
                        if (m_defaultScale != 0)
                        {
                            if (m_zoom_bar.NowLevel >= 0)
                            {
                                // A level L of 0 or more targets m_defaultScale ×
                                // m_zoomOutRatio^L. With a base of 0.0001 and the default 0.5,
                                // level 1 targets 0.00005.
                                tempZoomInRatio = m_defaultScale * Math.Pow(m_zoomOutRatio, m_zoom_bar.NowLevel) / m_mapControl.Map.Scale;
                            }
                            else if (m_zoom_bar.NowLevel < 0)
                            {
                                // Negative levels target m_defaultScale × m_zoomInRatio^(-L).
                                // Level -1 targets 0.0002, and dividing by a current scale of
                                // 0.0001 gives a ratio of 2.
                                tempZoomInRatio = m_defaultScale * Math.Pow(m_zoomInRatio, -m_zoom_bar.NowLevel) / m_mapControl.Map.Scale;
                            }
                        }
                    }
                    // A non-positive ratio skips the zoom, but active and the repeat timer are
                    // still set below.
                    if (tempZoomInRatio > 0)
                    {
                        //根据当前地图显示比例的基础上增大地图的显示比例
                        m_mapControl.Map.Zoom(tempZoomInRatio);
                        // _mapScale follows the new scale, so Map_Drawn does not move the bar a
                        // second time for this zoom.
                        _mapScale = m_mapControl.Map.Scale;
                    }
                }
                active = "zoom_in";
                m_timer.Interval = DefaultTimerInterval;
                m_timer.Enabled = true;
                m_timer.Start();
            }
        }

        /// <summary>
        /// 响应缩放条上放大图标弹起事件
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        private void m_zoom_in_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                //计时器起动，缩放等级已经到达可缩放级别
                if (m_timer.Enabled && m_zoom_bar.NowLevel >= -m_zoom_bar.UpLevel && m_zoom_bar.NowLevel <= m_zoom_bar.DownLevel)
                {
                    // Release acts only if the timer is running and the level is within range. It
                    // then ends the repeat, switches to drawing and, with a usable map, turns the
                    // refresh timer back on and redraws once.
                    m_timer.Stop();
                    m_timer.Enabled = false;
                    active = "drawing";
                    if (this.CanAction())
                    {
                        m_mapControl.SetRefreshTimer(true);
                        m_mapControl.Map.Refresh();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 响应当鼠标进入放大按钮范围时的事件
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        private void m_zoom_in_MouseEnter(object sender, EventArgs e)
        {
            // The sender is the entered control itself, so the hand cursor is set on whichever
            // button raised the event.
            Control control = sender as Control;
            //把鼠标变成小手,鼠标事件effective
            control.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// 响应当鼠标离开放大按钮范围时的事件
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        private void m_zoom_in_MouseLeave(object sender, EventArgs e)
        {
            Control control = sender as Control;
            //恢复默认鼠标
            control.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 响应缩放条上缩小按钮按下事件
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        private void m_zoom_out_MouseDown(object sender, MouseEventArgs e)
        {
            //计时器未启动且缩放条尚未到达最小缩小等级
            if (m_timer.Enabled == false && m_zoom_bar.NowLevel >= -m_zoom_bar.UpLevel && m_zoom_bar.NowLevel < m_zoom_bar.DownLevel && CanAction())
            {
                // Mirrors zoom-in with the bounds reversed. NowLevel must be below DownLevel so
                // MoveLevel(1) stays in range, and the ratio is derived the same way from the new
                // level's target scale.
                m_mapControl.SetRefreshTimer(false);
                //改变缩放等级加1
                m_zoom_bar.MoveLevel(1);
                if (m_mapControl.Map.Scale != 0)
                {
                    double tempZoomOutRatio = m_zoomOutRatio;
                    if (_isMapVisibleScaleEnabled)
                    {
                        double nextScale = m_mapControl.Map.VisibleScales[m_mapControl.Map.VisibleScales.Length - m_zoom_bar.NowLevel - 1];
                        tempZoomOutRatio = nextScale / m_mapControl.Map.Scale;
                    }
                    else
                    {
                        if (m_defaultScale != 0)
                        {
                            if (m_zoom_bar.NowLevel >= 0)
                            {
                                tempZoomOutRatio = m_defaultScale * Math.Pow(m_zoomOutRatio, m_zoom_bar.NowLevel) / m_mapControl.Map.Scale;
                            }
                            else if (m_zoom_bar.NowLevel < 0)
                            {
                                tempZoomOutRatio = m_defaultScale * Math.Pow(m_zoomInRatio, -m_zoom_bar.NowLevel) / m_mapControl.Map.Scale;
                            }
                        }
                    }
                    if (tempZoomOutRatio > 0)
                    {
                        m_mapControl.Map.Zoom(tempZoomOutRatio);
                        _mapScale = m_mapControl.Map.Scale;
                    }
                }
                active = "zoom_out";
                m_timer.Interval = DefaultTimerInterval;
                m_timer.Enabled = true;
                m_timer.Start();
            }
        }

        /// <summary>
        /// 响应缩放条上缩小按钮弹起事件
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        private void m_zoom_out_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Same release rule as zoom-in: stop the repeat, switch to drawing, and refresh
                // once with the map's refresh timer re-enabled.
                if (m_timer.Enabled && m_zoom_bar.NowLevel >= -m_zoom_bar.UpLevel && m_zoom_bar.NowLevel <= m_zoom_bar.DownLevel)
                {
                    m_timer.Stop();
                    m_timer.Enabled = false;
                    active = "drawing";
                    if (this.CanAction())
                    {
                        m_mapControl.SetRefreshTimer(true);
                        m_mapControl.Map.Refresh();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 响应当鼠标进入缩小按钮范围时的事件
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        private void m_zoom_out_MouseEnter(object sender, EventArgs e)
        {
            Control control = sender as Control;
            //把鼠标变成小手,鼠标事件effective
            control.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// 响应当鼠标离开缩小按钮范围时的事件
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        private void m_zoom_out_MouseLeave(object sender, EventArgs e)
        {
            Control control = sender as Control;
            //恢复默认鼠标
            control.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 捕捉DragablePicItem类的级别变化事件
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        private void m_zoom_bar_LevelChanged(object sender, EventArgs e)
        {
            try
            {
                DragablePicItem dragablePicItem = sender as DragablePicItem;
                // Runs for every bar level change, including drags and track clicks. It needs a
                // usable map with a non-zero scale, because the ratio divides by that scale.
                if (dragablePicItem != null && CanAction() && m_mapControl.Map.Scale != 0)
                {
                    // Starting at 1 means that in ratio mode with no base (m_defaultScale 0) the
                    // zoom uses ratio 1.
                    double tempZoomRatio = 1;
                    if (_isMapVisibleScaleEnabled)
                    {
                        // Uses the same level-to-index mapping as the zoom buttons, so the bar and
                        // the buttons agree on which visible scale a level means.
                        double nextScale = m_mapControl.Map.VisibleScales[m_mapControl.Map.VisibleScales.Length - dragablePicItem.NowLevel - 1];
                        tempZoomRatio = nextScale / m_mapControl.Map.Scale;
                    }
                    else
                    {
                        if (m_defaultScale != 0)
                        {
                            if (dragablePicItem.NowLevel >= 0)
                            {
                                tempZoomRatio = m_defaultScale * Math.Pow(m_zoomOutRatio, dragablePicItem.NowLevel) / m_mapControl.Map.Scale;
                            }
                            else if (dragablePicItem.NowLevel < 0)
                            {
                                tempZoomRatio = m_defaultScale * Math.Pow(m_zoomInRatio, -dragablePicItem.NowLevel) / m_mapControl.Map.Scale;
                            }
                        }
                    }
                    if (tempZoomRatio > 0)
                    {
                        m_mapControl.Map.Zoom(tempZoomRatio);
                        _mapScale = m_mapControl.Map.Scale;
                    }
                    m_toolTipText = string.Empty;
                    // The tooltip text uses the same formatting as Map_Drawn, so hovering later
                    // shows the scale reached by this change.
                    if (_mapScale > 0)
                    {
                        double tempScale = 1 / _mapScale;
                        if (tempScale >= 1)
                        {
                            m_toolTipText = "1:" + ((ulong)Math.Round(tempScale, 0, MidpointRounding.AwayFromZero)).ToString();
                        }
                        else
                        {
                            m_toolTipText = "1:" + Math.Round(tempScale, 8, MidpointRounding.AwayFromZero).ToString();
                        }
                    }
                    if (!string.IsNullOrEmpty(m_toolTipText))
                    {
                        // Width is estimated from the text: 7 pixels per character after the 1:
                        // prefix plus 23, minus 4 when there is a decimal point. For example,
                        // 1:10000 has 7 characters, giving 5 × 7 + 23 = 58.
                        int width = (m_toolTipText.Length - 2) * 7 + 23;
                        if (m_toolTipText.Contains("."))
                        {
                            width -= 4;
                        }
                        Point p = new Point(m_zoom_bar.Width + 2, -6);
                        // If the tip would pass the right edge of the primary screen's working
                        // area, it moves to the bar's left side, width + 2 pixels out.
                        if (m_zoom_bar.PointToScreen(p).X + width > Screen.PrimaryScreen.WorkingArea.Right)
                        {
                            p = new Point(-width - 2, -6);
                        }
                        // The position is relative to the bar, 6 pixels above its top edge, and
                        // the tip hides itself after 2000 ms.
                        m_toolTip.Show(m_toolTipText, m_zoom_bar, p.X, p.Y, 2000);
                    }
                }
            }
            catch
            { 
            }
        }

        /// <summary>
        /// 响应缩放条按钮按下事件
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        private void m_zoom_bar_MouseDown(object sender, MouseEventArgs e)
        {
            //缩放条按下的时候不能够刷新地图，以保证效率
            if (this.CanAction())
            {
                // Map refresh pauses for the drag. LevelChanged still calls Map.Zoom for each
                // level, and the full redraw waits for MouseUp.
                m_mapControl.SetRefreshTimer(false);
            }            
        }

        /// <summary>
        /// 响应缩放条按钮弹起事件
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        private void m_zoom_bar_MouseUp(object sender, MouseEventArgs e)
        {
            if (CanAction())
            {
                // Hides the tip, resumes the refresh timer and sets active to drawing before the
                // single Refresh. Map_DrawContinuing then cancels that redraw only as
                // Toolkit.IsLButtonDown reports.
                m_toolTip.Hide(m_zoom_bar);

                m_mapControl.SetRefreshTimer(true);
                active = "drawing";
                m_mapControl.Map.Refresh();
            }   
        }

        /// <summary>
        /// 响应当鼠标进入缩放条按钮范围时的事件
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        private void m_zoom_bar_MouseEnter(object sender, EventArgs e)
        {
            Control control = sender as Control;
            //把鼠标变成小手,鼠标事件effective
            control.Cursor = Cursors.Hand;
            // Reuses the last text built by Map_Drawn or LevelChanged, with the same width
            // estimate and left-side flip as LevelChanged.
            if (!string.IsNullOrEmpty(m_toolTipText))
            {
                int width = (m_toolTipText.Length - 2) * 7 + 23;
                if (m_toolTipText.Contains("."))
                {
                    width -= 4;
                }
                Point p = new Point(m_zoom_bar.Width + 2, -6);
                if (m_zoom_bar.PointToScreen(p).X + width > Screen.PrimaryScreen.WorkingArea.Right)
                {
                    p = new Point(-width - 2, -6);                    
                }
                m_toolTip.Show(m_toolTipText, m_zoom_bar, p.X, p.Y, 2000);
            }
        }
        
        /// <summary>
        /// 响应当鼠标离开缩放条按钮范围时的事件
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        private void m_zoom_bar_MouseLeave(object sender, EventArgs e)
        {
            Control control = sender as Control;
            //恢复默认鼠标
            control.Cursor = Cursors.Default;
            // Hides the tip at once instead of waiting for the 2000 ms timeout.
            m_toolTip.Hide(m_zoom_bar);
        }

        /// <summary>
        /// 响应缩放条背景按下事件
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        private void m_zoom_MouseDown(object sender, MouseEventArgs e)
        {
            //  缩放条按下的时候不能够刷新地图，以保证效率
            if (CanAction())
            {
                m_mapControl.SetRefreshTimer(false);
                int level = 0;
                if (_isMapVisibleScaleEnabled)
                {
                    Point p = m_zoom.Location;
                    // e.Y is relative to the track, so adding the track's top converts it to
                    // parent coordinates before the offset from DefaultPoint is taken, the same
                    // basis as the stored offsets. Example: track top 113, click at 40,
                    // DefaultPoint 183 give 153 - 183 = -30, nearest level 1's -35.
                    int tempy = p.Y + e.Y;
                    int realy = tempy - m_zoom_bar.DefaultPoint.Y;
                    int k = Math.Abs(m_zoom_bar.VisibleScales[0] - realy);
                    for (int i = 1; i < m_zoom_bar.VisibleScales.Length; i++)
                    {
                        int temp = Math.Abs(m_zoom_bar.VisibleScales[i] - realy);
                        if (temp < k)
                        {
                            k = temp;
                            // Only a strictly closer offset replaces the best, so a click exactly
                            // between two levels picks the upper one.
                            level = i;
                        }
                    }
                }
                else
                {
                    //显示比例尺不可用
                    int tempy = e.Y - m_zoom.Height / 2;
                    // In ratio mode the offset is measured from the track's vertical middle. With
                    // height 150, a click at y 110 is 35 pixels below the middle, giving 35 / 7 =
                    // level 5; a click at y 5 gives -70 / 7 = level -10.
                    double templevel = tempy / (double)m_zoom_bar.IntervalPixel;
                    level = (int)Math.Round(templevel, 0, MidpointRounding.AwayFromZero);
                }
                //PictureItem类的级别操作，对父类不造成效果
                m_zoom_bar.MoveToLevel(level, true);
                // Both controls are repainted immediately after the bar moves, while the map's own
                // refresh is still paused.
                m_zoom.Refresh();
                m_zoom_bar.Refresh();
            }
        }

        /// <summary>
        /// 响应缩放条背景弹起事件
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        private void m_zoom_MouseUp(object sender, MouseEventArgs e)
        {
            //  缩放条弹起的时候恢复地图刷新
            if (CanAction())
            {
                // Releasing on the track restores map refresh and does the one full redraw for the
                // new level.
                m_mapControl.SetRefreshTimer(true);
                active = "drawing";
                m_mapControl.Map.Refresh(); 
            }
        }

        /// <summary>
        /// 响应当鼠标进入缩放条背景时的事件
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        private void m_zoom_MouseEnter(object sender, EventArgs e)
        {
            Control control = sender as Control;
            //把鼠标变成小手,鼠标事件effective
            control.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// 响应当鼠标离开缩放条背景时的事件
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        private void m_zoom_MouseLeave(object sender, EventArgs e)
        {
            Control control = sender as Control;
            //恢复默认鼠标
            control.Cursor = Cursors.Default;
        }
       

        private void m_zoom_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// 响应定时器起动和激活时间的方法
        /// </summary>
        /// <param name="sender">事件的发送对象</param>
        /// <param name="e">事件的参数</param>
        private void m_timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Resetting _oldTime on each tick makes Map_DrawContinuing measure its 250 ms from
                // the latest repeat.
                _oldTime = DateTime.Now;
                // The drawing and empty values match no case, so ticks that arrive in those states
                // do nothing.
                switch (active)
                {
                    case "arrowW":
                        // Arrow cases reuse m_moveMapLength from the click, with the same signs as
                        // m_directionPanel_DirectionClicked.
                        m_mapControl.Map.Pan(m_moveMapLength, 0);
                        break;
                    case "arrowN":
                        m_mapControl.Map.Pan(0, -m_moveMapLength);
                        break;
                    case "arrowE":
                        m_mapControl.Map.Pan(-m_moveMapLength, 0);
                        break;
                    case "arrowS":
                        m_mapControl.Map.Pan(0, m_moveMapLength);
                        break;
                    case "zoom_in":
                        //为了只有按下一次则执行一次，所以得加入下面四行代码
                        if (m_timer.Enabled && m_zoom_bar.NowLevel > -m_zoom_bar.UpLevel && m_zoom_bar.NowLevel <= m_zoom_bar.DownLevel )
                        {
                            // Each tick moves one level and recomputes the target ratio exactly as
                            // m_zoom_in_MouseDown does. Once the top level is reached the guard
                            // fails and further ticks do nothing until release.
                            m_zoom_bar.MoveLevel(-1);
                            //是有显示比例尺的话，则缩放比例尺变化成与其相应的数值
                            if (m_mapControl.Map.Scale != 0)
                            {
                                double tempZoomInRatio = m_zoomInRatio;
                                if (_isMapVisibleScaleEnabled)
                                {
                                    double nextScale = m_mapControl.Map.VisibleScales[m_mapControl.Map.VisibleScales.Length - m_zoom_bar.NowLevel - 1];
                                    tempZoomInRatio = nextScale / m_mapControl.Map.Scale;
                                }
                                else
                                {
                                    //根据当前的级别适当增大地图的显示比例
                                    if (m_defaultScale != 0)
                                    {
                                        if (m_zoom_bar.NowLevel >= 0)
                                        {
                                            tempZoomInRatio = m_defaultScale * Math.Pow(m_zoomOutRatio, m_zoom_bar.NowLevel) / m_mapControl.Map.Scale;
                                        }
                                        else if (m_zoom_bar.NowLevel < 0)
                                        {
                                            tempZoomInRatio = m_defaultScale * Math.Pow(m_zoomInRatio, -m_zoom_bar.NowLevel) / m_mapControl.Map.Scale;
                                        }
                                    }
                                }
                                if (tempZoomInRatio > 0)
                                {
                                    //根据当前地图显示比例的基础上增大地图的显示比例
                                    m_mapControl.Map.Zoom(tempZoomInRatio);
                                    _mapScale = m_mapControl.Map.Scale;
                                }
                            }
                        }
                        break;
                    case "zoom_out":
                        //为了只有按下一次则执行一次
                        if (m_timer.Enabled && m_zoom_bar.NowLevel >= -m_zoom_bar.UpLevel && m_zoom_bar.NowLevel < m_zoom_bar.DownLevel)
                        {
                            // Each tick moves one level down, until NowLevel reaches DownLevel;
                            // the ratio is derived the same way as in m_zoom_out_MouseDown.
                            m_zoom_bar.MoveLevel(1);
                            if (m_mapControl.Map.Scale != 0)
                            {
                                double tempZoomOutRatio  = m_zoomOutRatio;
                                if (_isMapVisibleScaleEnabled)
                                {
                                    double nextScale = m_mapControl.Map.VisibleScales[m_mapControl.Map.VisibleScales.Length - m_zoom_bar.NowLevel - 1];
                                    tempZoomOutRatio = nextScale / m_mapControl.Map.Scale;
                                }
                                else
                                {
                                    if (m_defaultScale != 0)
                                    {
                                        if (m_zoom_bar.NowLevel >= 0)
                                        {
                                            tempZoomOutRatio = m_defaultScale * Math.Pow(m_zoomOutRatio, m_zoom_bar.NowLevel) / m_mapControl.Map.Scale;
                                        }
                                        else if (m_zoom_bar.NowLevel < 0)
                                        {
                                            tempZoomOutRatio = m_defaultScale * Math.Pow(m_zoomInRatio, -m_zoom_bar.NowLevel) / m_mapControl.Map.Scale;
                                        }
                                    }
                                }
                                if (tempZoomOutRatio > 0)
                                {
                                    m_mapControl.Map.Zoom(tempZoomOutRatio);
                                    _mapScale = m_mapControl.Map.Scale;
                                }
                            }
                        }
                        break;
                }
            }
            catch
            {
            }
        }
        #region 私有内部方法
        /// <summary>
        /// 计算水平方向和垂直方向的平移距离
        /// </summary>
        /// <param name="percent">地图移动占屏幕的百分比</param>
        /// <param name="isHorizontal">是不是水平方向，否则为垂直方向</param>
        /// <returns>移动的距离</returns>
        private double MoveLength(int percent, bool isHorizontal)
        {
            // Returns 0 when there is no usable map, so the pan that follows moves nothing.
            double length = 0;
            if (this.CanAction())
            {
                int viewSize = 0;
                if (isHorizontal)
                {
                    // Integer arithmetic truncates, so a width of 801 at 25 percent gives 200
                    // pixels.
                    viewSize = m_mapControl.Width * percent / 100;
                }
                else
                {
                    viewSize = m_mapControl.Height * percent / 100;
                }
                Point2D original = m_mapControl.Map.PixelToMap(new Point(0, 0));
                // Both directions convert the same pixel offset (viewSize, viewSize) and measure
                // only the X difference from pixel (0, 0), so the vertical length is also taken
                // along the map's X axis.
                length = m_mapControl.Map.PixelToMap(new Point(viewSize, viewSize)).X - original.X;
            }
            return length;
        }

        /// <summary>
        /// 可以操作的条件
        /// </summary>
        /// <returns>是不是可以操作某些功能</returns>
        private bool CanAction()
        {
            // Ready means a bound control with a Map that has a workspace or at least one layer.
            // Most user actions and several property setters check this first.
            return (m_mapControl != null && m_mapControl.Map != null && (m_mapControl.Map.Workspace != null || m_mapControl.Map.Layers.Count>0));
        }

        /// <summary>
        /// 根据该比例尺，计算它所在的级别
        /// </summary>
        /// <param name="scale">地图比例尺</param>
        /// <returns>该比例尺所在的级别</returns>
        private int CalcuteLevel(double scale)
        {
            int level = 0;
            if (_isMapVisibleScaleEnabled)
            {
                for (int i = 0; i < m_mapControl.Map.VisibleScales.Length; i++)
                {
                    // Visible-scale mode matches only an exactly equal scale. With no match, level
                    // stays 0, and the conversion below turns it into count - 1.
                    if (m_mapControl.Map.VisibleScales[i] == scale)
                    {
                        level = i;
                        break;
                    }
                }
                // Converts a list index into a bar level, so index 0 of 5 becomes level 4.
                level = m_mapControl.Map.VisibleScales.Length - level - 1;
            }
            else
            {
                if (m_defaultScale != 0)
                {
                    double tempRatio = 0;
                    // Scales at or above the base use the zoom-in ratio and come out negative;
                    // smaller scales use the zoom-out ratio and stay positive. Example: base
                    // 0.0001, scale 0.000025 and ratio 0.5 give log base 0.5 of 0.25, which is 2,
                    // so level 2.
                    if (scale >= m_defaultScale)
                    {
                        tempRatio = m_zoomInRatio;
                    }
                    else if (scale < m_defaultScale)
                    {
                        tempRatio = m_zoomOutRatio;
                    }
                    double tempdValue = scale / m_defaultScale;
                    double tempValue = Math.Log(tempdValue, tempRatio);
                    // Rounding snaps a scale between levels to the nearest one. A scale 3 times
                    // the base with ratio 2 gives log 1.585, which rounds to 2 and becomes level
                    // -2.
                    level = (int)Math.Round(tempValue, 0, MidpointRounding.AwayFromZero);

                    //放大的情况下级别取负值
                    if (scale >= m_defaultScale)
                    {
                        level = -level;
                    }
                }
            }
            return level;
        }

        /// <summary>
        /// 当当前地图视图比例尺大于或等于initScale时,zoomInRatio 为maxZoomScale和initScale的相对比值的开（zoomBar.UpLevel）次方根,零级时比例尺为maxZoomScale。
        /// 当当前地图视图比例尺小于initScale时，zoomOutRatio为minZoomScale和initScale的相对比值的开（zoomBar.DownLevel）次方根，最后一级时比例尺为minZoomScale。
        /// 同一级比例尺之间的相对比值=zoomInRatio/zoomOutRatio
        /// </summary>
        private void CalcuteZoomScale()
        {
            bool isSet = false;
            //如果两个比例尺都设置了的话，那么以设置的为准
            if (m_maxZoomScale > 0 && m_minZoomScale > 0 && m_maxZoomScale > m_minZoomScale)
            {
                //以比例尺等级为单位的倍数
                m_zoomInRatio = Math.Pow(m_maxZoomScale / m_minZoomScale, 1.0 / (m_zoom_bar.UpLevel + m_zoom_bar.DownLevel));
                // Example: MaxScale 0.001 and MinScale 0.00001 differ by a factor of 100 over
                // UpLevel + DownLevel = 20 levels, so the zoom-in ratio is 100^(1/20) ≈ 1.2589 and
                // the zoom-out ratio is its inverse, ≈ 0.7943.
                m_zoomOutRatio = 1 / m_zoomInRatio;
                // Level 0 lies UpLevel steps below the maximum: 0.001 / 1.2589^10 = 0.001 / 10 =
                // 0.0001. Level -10 then maps to MaxScale and level 10 to MinScale, using whatever
                // level counts the bar currently has.
                m_defaultScale = m_maxZoomScale / Math.Pow(m_zoomInRatio, m_zoom_bar.UpLevel);
                isSet = true;
            }
            //两个都没有设置的话，则重置
            else if (m_maxZoomScale == 0 && m_minZoomScale == 0)
            {
                // Clearing both limits returns to a factor of 2 per level around the scale
                // captured at binding or opening.
                m_defaultScale = m_initScale;
                m_zoomInRatio = DefaultZoomInRatio;
                m_zoomOutRatio = DefaultZoomOutRatio;
                isSet = true;
            }
            //只设置了最大值或者最小值并不进行操作
            try
            {
                // Only the two recognized cases change Map.Scale. Max not above Min, a single
                // positive limit or negative values leave everything as it was, and exceptions
                // from setting the scale are swallowed.
                if (isSet && CanAction())
                {
                    m_mapControl.Map.Scale = m_defaultScale;
                }
            }
            catch
            {
            
            }
        }        

        /// <summary>
        /// 设置控件是不是可见
        /// </summary>
        /// <param name="isVisible">是不是可见</param>
        private void SetVisible(bool isVisible)
        {
            // The flag is stored before the children change, so the Visible getter reports the new
            // state even if setting a child throws.
            m_navigationVisible = isVisible;
            m_directionPanel.Visible = isVisible;
            m_zoom_in.Visible = isVisible;
            m_zoom_out.Visible = isVisible;
            m_zoom.Visible = isVisible;
            m_zoom_bar.Visible = isVisible;
        }

        /// <summary>
        /// 把子控件的坐标基于DirectionPanel的左上角点进行比较的相对位置整体移动
        /// </summary>
        /// <param name="location">移动到新的位置</param>
        private void SetControlsLocation(Point location)
        {
            // Moves every child by the same delta from the previous location, so the layout is
            // kept. DefaultPoint moves too, keeping level offsets relative to the shifted track;
            // from (20, 20) to (50, 30) the zoom-in button goes from (42, 92) to (72, 102).
            int xDelta = location.X - m_navigationLocation.X;
            int yDelta = location.Y - m_navigationLocation.Y;
            m_navigationLocation = location;
            m_directionPanel.Location = new Point(m_directionPanel.Location.X + xDelta, m_directionPanel.Location.Y + yDelta);
            m_zoom_in.Location = new Point(m_zoom_in.Location.X + xDelta, m_zoom_in.Location.Y + yDelta);
            m_zoom_out.Location = new Point(m_zoom_out.Location.X + xDelta, m_zoom_out.Location.Y + yDelta);
            m_zoom.Location = new Point(m_zoom.Location.X + xDelta, m_zoom.Location.Y + yDelta);
            m_zoom_bar.Location = new Point(m_zoom_bar.Location.X + xDelta, m_zoom_bar.Location.Y + yDelta);
            m_zoom_bar.DefaultPoint = new Point(m_zoom_bar.DefaultPoint.X + xDelta, m_zoom_bar.DefaultPoint.Y + yDelta);
        }
        /// <summary>
        /// 计算停留位置的相对MapControl大小
        /// </summary>
        private void SetRelativeSize()
        {
            // With no bound map there is no size to measure from, so the stored edge distances
            // stay as they were.
            if (m_mapControl == null)
            {
                return;
            }
            //Anchor的处理放在这里是因为Location和Anchor属性之间的影响
            if ((m_navigationAnchor & AnchorStyles.Left) == AnchorStyles.Left)
            {
                // Left and Top record the coordinate itself, and Right and Bottom, checked later,
                // overwrite it with the distance to the far edge. Example: a map 800 wide, x 700
                // and a Right anchor give a width of 100.
                m_relativeSize.Width = this.Location.X;
            }
            //优先级上面有，下面重新设置
            if ((m_navigationAnchor & AnchorStyles.Top) == AnchorStyles.Top)
            {
                m_relativeSize.Height = this.Location.Y;
            }
            //优先级上面有，下面重新设置
            if ((m_navigationAnchor & AnchorStyles.Right) == AnchorStyles.Right)
            {
                m_relativeSize.Width = m_mapControl.Size.Width - this.Location.X;
            }
            //优先级上面有，下面重新设置
            if ((m_navigationAnchor & AnchorStyles.Bottom) == AnchorStyles.Bottom)
            {
                m_relativeSize.Height = m_mapControl.Size.Height - this.Location.Y;
            }
        }

        /// <summary>
        /// 释放控件
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // The timer and tooltip belong to components. The explicit steps below also stop the
            // timer, clear the tooltip's entries and set both fields to null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (m_timer != null)
            {
                m_timer.Stop();
                m_timer.Dispose();
                m_timer = null;
            }
            if (m_toolTip != null)
            {
                m_toolTip.RemoveAll();
                m_toolTip.Dispose();
                m_toolTip = null;
            }
            if (m_mapControl != null)
            {
                // The setter detaches the event handlers and removes the buttons from the map's
                // Controls before dropping the reference.
                this.MapControl = null;
            }
            // The base disposal runs last, after the overlay has been detached from the map.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion


        
    }
}
