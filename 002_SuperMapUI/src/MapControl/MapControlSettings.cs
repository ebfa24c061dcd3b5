// Settings a map control holds: they keep what is set on them.
using System.Collections.Generic;
using System.Drawing;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    /// <summary>Which snaps are on while tracking, and their limits.</summary>
    public class SnapSetting
    {
        private readonly Dictionary<SnapMode, bool> m_modes;

        public SnapSetting()
        {
            m_modes = new Dictionary<SnapMode, bool>();
        }

        public SnapSetting(SnapSetting snapSetting)
        {
            m_modes = new Dictionary<SnapMode, bool>(snapSetting.m_modes);
            Tolerance = snapSetting.Tolerance;
            FixedAngle = snapSetting.FixedAngle;
            FixedLength = snapSetting.FixedLength;
            MaxSnappedCount = snapSetting.MaxSnappedCount;
            MinSnappedLength = snapSetting.MinSnappedLength;
            IsSnappedLineBroken = snapSetting.IsSnappedLineBroken;
        }

        public bool this[SnapMode mode]
        {
            get => m_modes.TryGetValue(mode, out bool on) && on;
            set => m_modes[mode] = value;
        }

        public int Tolerance { get; set; }
        public double FixedAngle { get; set; }
        public double FixedLength { get; set; }
        public int MaxSnappedCount { get; set; }
        public int MinSnappedLength { get; set; }
        public bool IsSnappedLineBroken { get; set; }
    }

    /// <summary>How the handles of an edited geometry are shown.</summary>
    public class EditHandleOptions
    {
    }

    /// <summary>How a raster layer is traced into vectors.</summary>
    public class VectorizationSetting
    {
        public bool AutoPan { get; set; }
        public Color BackgroundColor { get; set; }
        public int ColorTolerance { get; set; }
        public double Filter { get; set; }
        public Layer RasterLayer { get; set; }
        public int Smoothness { get; set; }
    }
}
