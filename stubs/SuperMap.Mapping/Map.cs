// Stands in for the absent map object model: called members only, written from their callers.
// Drawing a map is the engine's work, so nothing is drawn; a refresh only raises Drawn.
using System;
using System.Collections;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    /// <summary>
    /// A map: its layers, tracking and dynamic layers, display settings and view. The view
    /// members (centre, scale, bounds, conversions) and those that name data types are in Map.View.cs.
    /// </summary>
    public partial class Map : IDisposable
    {
        private unsafe void* m_handle;
        private string m_name = string.Empty;
        private double[] m_visibleScales = new double[0];
        private bool m_isVisibleScalesEnabled;

        public event MapOpenedEventHandler Opened;
        public event MapClosedEventHandler Closed;
        public event MapDrawnEventHandler Drawn;
        public event MapDrawContinuingEventHandler DrawContinuing;
        public event EventHandler VisibleScalesChanged;
        public event EventHandler VisibleScalesEnabledChanged;

        public unsafe Map()
        {
            m_handle = NativeStore.Alloc(8);
            Layers = new Layers(this);
        }

        internal unsafe void* ugcHandle => m_handle;

        /// <summary>Detaches the map from its native object; later use finds a null handle.</summary>
        internal unsafe void ClearHandle()
        {
            m_handle = null;
        }

        public unsafe void Dispose()
        {
            NativeStore.Free(m_handle);
            m_handle = null;
        }

        public string Name
        {
            get => m_name;
            set => m_name = value ?? string.Empty;
        }

        public Layers Layers { get; }

        public bool IsModified { get; set; }
        public bool IsAntialias { get; set; }
        public bool IsDisableDynamicEffect { get; set; }
        public bool IsFillMarkerAngleFixed { get; set; }
        public bool IsOverlapDisplayed { get; set; }
        public bool IsSymbolFillIgnored { get; set; }
        public int MaxVisibleVertex { get; set; }
        public double MinScale { get; set; }
        public double MaxScale { get; set; }

        public double[] VisibleScales
        {
            get => (double[])m_visibleScales.Clone();
            set
            {
                m_visibleScales = value == null ? new double[0] : (double[])value.Clone();
                VisibleScalesChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool IsVisibleScalesEnabled
        {
            get => m_isVisibleScalesEnabled;
            set
            {
                if (m_isVisibleScalesEnabled == value) return;
                m_isVisibleScalesEnabled = value;
                VisibleScalesEnabledChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Redraws the map: the engine draws, so only Drawn is raised.</summary>
        public void Refresh()
        {
            Drawn?.Invoke(this, new MapDrawnEventArgs());
        }

        public void RefreshTrackingLayer()
        {
        }

        /// <summary>Whether the map can be drawn to pictures: a map with no chart layer (in a group
        /// too) can; drawing chart layers is the chart engine's, so a map with one can't.</summary>
        public bool IsCanOutputChartPicture()
        {
            bool HasChart(IEnumerable layers)
            {
                foreach (Layer layer in layers)
                {
                    if (layer is LayerChart || (layer is LayerGroup group && HasChart(group))) return true;
                }
                return false;
            }
            return !HasChart(Layers);
        }

        /// <summary>Empties the map: its layers go, and Closed is raised.</summary>
        public void Close()
        {
            Layers.Clear();
            m_name = string.Empty;
            Closed?.Invoke(this, new MapClosedEventArgs());
        }
    }
}
