namespace SuperMap.Realspace
{
    using System.Drawing;
    using Module1 = global::Module1;

    public partial class Layer3DSettingGrid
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
            // With a layer attached, the write goes only to the layer and m_isTransparent keeps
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
                // Colours cross to native code as 32-bit ARGB integers, through ToArgb on write
                // and FromArgb on read, so alpha survives the round trip.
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

        /// <summary>
        /// The setting of a grid layer: its colour table is the layer's own native table.
        /// </summary>
        internal unsafe Layer3DSettingGrid(Layer3D layer3D)
            : base(layer3D)
        {
            // The colour table wraps the layer's own native table, so edits to it change the layer
            // directly. Grid values start as an empty list, not null.
            m_colors = SuperMap.Data.Colors.CreateUGCManagedInstance(Module1.GetLayer3DColorTableNative(layer3D.ugcHandle));
            m_listGridValues = new System.Collections.Generic.List<double>();
        }

        /// <summary>
        /// 栅格特殊值的颜色。
        /// </summary>
        public unsafe Color SpecialValueColor
        {
            get
            {
                // Read from the layer when one is attached. Otherwise the locally stored
                // m_noValueColor is returned.
                return m_layer3D != null ? Color.FromArgb(Module1.GetSpecialValueColorNative(m_layer3D.ugcHandle)) : m_noValueColor;
            }
            set
            {
                if (m_layer3D != null)
                {
                    Module1.SetSpecialValueColorNative(m_layer3D.ugcHandle, value.ToArgb());
                }
                else
                {
                    m_noValueColor = value;
                }
            }
        }
    }
}
