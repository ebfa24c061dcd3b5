using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// 点符号编辑场: the drawing area of the marker editors, a map control over a memory
    /// workspace that the MarkerEditorModel fills with the grid and the edited geometries, with a
    /// ruler above it and one on its left.
    /// </summary>
    internal class MarkerEditField : UserControl
    {
        private const string BASE_MARKER_TAG = "MarkerEditField_BaseMarker";
        // The rulers mark the drawing area in twentieths of its side.
        private const int GRADUATION_COUNT = 20;

        private Workspace m_workspace;
        private MapControl m_mapControl;
        private MarkerEditorModel m_markerEditorModel;
        private Rule m_ruleHorizontal;
        private Rule m_ruleVertical;
        private bool m_greatView;

        public MarkerEditField()
        {
            InitializeComponent();
            // The memory workspace passes the licence check first; without a licence the editor
            // cannot be made.
            m_workspace = new Workspace();
            m_mapControl.Map.Workspace = m_workspace;
            m_markerEditorModel = new MarkerEditorModel(m_workspace, m_mapControl);
            m_markerEditorModel.PaintGrid(m_greatView);
            m_mapControl.Map.Drawn += new SuperMap.Mapping.MapDrawnEventHandler(Map_Drawn);
            m_mapControl.SizeChanged += new EventHandler(MapControl_SizeChanged);
        }

        public MapControl MapControl
        {
            get
            {
                return m_mapControl;
            }
        }

        public MarkerEditorModel MarkerEditorModel
        {
            get
            {
                return m_markerEditorModel;
            }
        }

        /// <summary>
        /// Starts a tracking action on the map, such as picking a point.
        /// </summary>
        public Action TrackAction
        {
            set
            {
                m_mapControl.TrackMode = TrackMode.Track;
                m_mapControl.Action = value;
            }
        }

        /// <summary>
        /// Starts an editing action on the map, such as drawing a shape or moving vertices.
        /// </summary>
        public Action EditAction
        {
            set
            {
                m_mapControl.TrackMode = TrackMode.Edit;
                m_mapControl.Action = value;
            }
        }

        /// <summary>
        /// Whether the editor is in its full-screen view; the grid is drawn again for it.
        /// </summary>
        public bool GreatView
        {
            get
            {
                return m_greatView;
            }
            set
            {
                m_greatView = value;
                try
                {
                    if (m_markerEditorModel != null)
                    {
                        m_markerEditorModel.PaintGrid(m_greatView);
                    }
                    RefreshGraduations();
                }
                catch (Exception ex)
                {
                    TraceMessage.Show(ex);
                }
            }
        }

        /// <summary>
        /// Marks the base point of the marker, given in parts of the drawing area from its bottom
        /// left corner (0.5, 0.5 is the centre), on the tracking layer.
        /// </summary>
        public void ChangeBaseMarker(Point2D basePoint)
        {
            try
            {
                SuperMap.Mapping.TrackingLayer trackingLayer = m_mapControl.Map.TrackingLayer;
                int index = trackingLayer.IndexOf(BASE_MARKER_TAG);
                while (index > -1)
                {
                    trackingLayer.Remove(index);
                    index = trackingLayer.IndexOf(BASE_MARKER_TAG);
                }
                double bounds = UIBase.SymbolMarker.MAP_VIEWBOUNDS;
                GeoPoint point = new GeoPoint(basePoint.X * bounds, bounds - basePoint.Y * bounds);
                GeoStyle style = new GeoStyle();
                style.MarkerSize = new Size2D(4, 4);
                style.LineColor = Color.Red;
                point.Style = style;
                trackingLayer.Add(point, BASE_MARKER_TAG);
                m_mapControl.Map.RefreshTrackingLayer();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// The rulers count the drawing area in the marker's size: a size of 100 marks it 0 to 100.
        /// </summary>
        public void RefreshRuler(int markerSize)
        {
            m_ruleHorizontal.RulerValue = markerSize;
            m_ruleVertical.RulerValue = markerSize;
            RefreshGraduations();
        }

        private void Map_Drawn(object sender, SuperMap.Mapping.MapDrawnEventArgs e)
        {
            RefreshGraduations();
        }

        private void MapControl_SizeChanged(object sender, EventArgs e)
        {
            RefreshGraduations();
        }

        /// <summary>
        /// Places the graduations where the map draws the twentieths of the drawing area, counted
        /// from its top left corner.
        /// </summary>
        private void RefreshGraduations()
        {
            try
            {
                double bounds = UIBase.SymbolMarker.MAP_VIEWBOUNDS;
                Point origin = m_mapControl.Map.MapToPixel(new Point2D(0, bounds));
                List<int> horizontal = new List<int>();
                List<int> vertical = new List<int>();
                for (int i = 0; i <= GRADUATION_COUNT; i++)
                {
                    Point pixel = m_mapControl.Map.MapToPixel(new Point2D(i * bounds / GRADUATION_COUNT, bounds - i * bounds / GRADUATION_COUNT));
                    horizontal.Add(pixel.X - origin.X);
                    vertical.Add(pixel.Y - origin.Y);
                }
                m_ruleHorizontal.RuleStartLocation = new Point(m_ruleVertical.Width + origin.X, 0);
                m_ruleVertical.RuleStartLocation = new Point(0, origin.Y);
                m_ruleHorizontal.AllGraduation = horizontal;
                m_ruleVertical.AllGraduation = vertical;
                m_ruleHorizontal.Invalidate();
                m_ruleVertical.Invalidate();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_markerEditorModel != null)
                {
                    m_markerEditorModel.Dispose();
                    m_markerEditorModel = null;
                }
                if (m_mapControl != null)
                {
                    m_mapControl.Dispose();
                    m_mapControl = null;
                }
                if (m_workspace != null)
                {
                    m_workspace.Close();
                    m_workspace.Dispose();
                    m_workspace = null;
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_mapControl = new MapControl();
            this.m_ruleHorizontal = new Rule();
            this.m_ruleVertical = new Rule();
            this.SuspendLayout();
            // 
            // m_ruleHorizontal
            // 
            this.m_ruleHorizontal.Dock = DockStyle.Top;
            this.m_ruleHorizontal.Name = "m_ruleHorizontal";
            this.m_ruleHorizontal.BackColor = Color.White;
            // 
            // m_ruleVertical
            // 
            this.m_ruleVertical.RuleDiretion = Rule.RuleDirection.Vertical;
            this.m_ruleVertical.Dock = DockStyle.Left;
            this.m_ruleVertical.Name = "m_ruleVertical";
            this.m_ruleVertical.BackColor = Color.White;
            // 
            // m_mapControl
            // 
            this.m_mapControl.Dock = DockStyle.Fill;
            this.m_mapControl.Name = "m_mapControl";
            // 
            // MarkerEditField
            // 
            this.Controls.Add(this.m_mapControl);
            this.Controls.Add(this.m_ruleVertical);
            this.Controls.Add(this.m_ruleHorizontal);
            this.Name = "MarkerEditField";
            this.Size = new Size(UIBase.SymbolMarker.SMALL_VIEW_SIZE, UIBase.SymbolMarker.SMALL_VIEW_SIZE);
            this.ResumeLayout(false);
        }
    }
}
