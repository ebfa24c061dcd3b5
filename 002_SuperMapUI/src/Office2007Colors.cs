using System.Drawing;

namespace SuperMap.UI
{
    /// <summary>
    /// The Office 2007 blue colour set of the themed buttons.
    /// </summary>
    internal class Office2007Colors : IColors
    {
        /// <summary>
        /// FromArgb with three components gives full alpha, so every colour here is opaque; each
        /// read builds a new Color value.
        /// </summary>
        public Color BorderColorNormal { get { return Color.FromArgb(141, 178, 227); } }
        public Color BackColorNormalStart { get { return Color.FromArgb(227, 239, 255); } }
        public Color BackColorNormalEnd { get { return Color.FromArgb(175, 210, 255); } }
        public Color BorderColorHot { get { return Color.FromArgb(255, 189, 105); } }
        public Color BackColorHotStart { get { return Color.FromArgb(255, 245, 204); } }
        public Color BackColorHotEnd { get { return Color.FromArgb(255, 219, 117); } }
        public Color BorderColorDisable { get { return Color.FromArgb(177, 187, 198); } }
        public Color BackColorDisableStart { get { return Color.FromArgb(237, 242, 248); } }
        public Color BackColorDisableEnd { get { return Color.FromArgb(222, 230, 240); } }
        public Color BorderColorPushed { get { return Color.FromArgb(251, 140, 60); } }
        public Color BackColorPushedStart { get { return Color.FromArgb(248, 181, 106); } }
        public Color BackColorPushedEnd { get { return Color.FromArgb(255, 208, 134); } }
        /// <summary>
        /// Arrow and text use the same values in each state, so changing one without the other
        /// makes them stop matching.
        /// </summary>
        public Color ArrowColorNormal { get { return Color.FromArgb(21, 66, 139); } }
        public Color ArrowColorDisable { get { return Color.FromArgb(141, 141, 141); } }
        public Color TextColorNormal { get { return Color.FromArgb(21, 66, 139); } }
        public Color TextColorDisable { get { return Color.FromArgb(141, 141, 141); } }
    }
}
