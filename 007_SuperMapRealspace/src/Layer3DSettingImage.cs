namespace SuperMap.Realspace
{
    using System.Drawing;
    using Module1 = global::Module1;

    public partial class Layer3DSettingImage
    {
        /// <summary>
        /// 是否使透明色生效。With a layer attached, the layer's native value is used.
        /// </summary>
        public unsafe bool IsTransparent
        {
            get
            {
                // With a layer attached, the layer's native byte is read and any nonzero value
                // counts as true.
                return m_layer3D != null ? Module1.IsLayer3DTransparentNative(m_layer3D.ugcHandle) != 0 : m_isTransparent;
            }
            // With a layer attached, the write goes only to the layer and the local field keeps
            // its earlier value.
            set
            {
                if (m_layer3D != null)
                {
                    Module1.SetLayer3DTransparentNative(m_layer3D.ugcHandle, (byte)(value ? 1 : 0));
                }
                else
                {
                    m_isTransparent = value;
                }
            }
        }

        /// <summary>
        /// 透明色。
        /// </summary>
        public unsafe Color TransparentColor
        {
            get
            {
                // Colours cross as 32-bit ARGB integers, so alpha is kept in both directions.
                return m_layer3D != null ? Color.FromArgb(Module1.GetLayer3DTransparentColorNative(m_layer3D.ugcHandle)) : m_transparentColor;
            }
            set
            {
                if (m_layer3D != null)
                {
                    Module1.SetLayer3DTransparentColorNative(m_layer3D.ugcHandle, value.ToArgb());
                }
                else
                {
                    m_transparentColor = value;
                }
            }
        }

        /// <summary>
        /// 透明色容限。
        /// </summary>
        public unsafe int TransparentColorTolerance
        {
            get
            {
                return m_layer3D != null ? Module1.GetLayer3DTransparentColorToleranceNative(m_layer3D.ugcHandle) : m_transparentColorTolerance;
            }
            // The tolerance is passed through unchanged. No range check is made on this side.
            set
            {
                if (m_layer3D != null)
                {
                    Module1.SetLayer3DTransparentColorToleranceNative(m_layer3D.ugcHandle, value);
                }
                else
                {
                    m_transparentColorTolerance = value;
                }
            }
        }
    }
}
