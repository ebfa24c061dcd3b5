/*
 * Holds the transparency settings of an image layer: whether transparency is on, which color is
 * transparent and how far a pixel may differ from it. An object can stand alone or be bound to a
 * Layer3D through the internal constructor. Reset takes the same three settings from another image
 * setting.
 */
namespace SuperMap.Realspace
{
    using System.Data;
    using System;
    using System.Drawing;
    using SuperMap.Data;

    /// <summary>
    /// 影像图层设置类。
    /// </summary>
    public partial class Layer3DSettingImage : Layer3DSetting
    {
        #region 字段

        private bool m_isTransparent;

        private Color m_transparentColor;

        private int m_transparentColorTolerance;

        private int m_dOpaqueRate;

        #endregion 字段

        #region 构造函数

        /// <summary>
        /// 影像图层设置类。
        /// </summary>
        /// <param name="layer3DSettingImage">影像图层设置类。</param>
        public Layer3DSettingImage(Layer3DSettingImage layer3DSettingImage)
        {
            // Only the three transparency settings are copied, through the property setters.
            IsTransparent = layer3DSettingImage.IsTransparent;
            Color color = layer3DSettingImage.TransparentColor;
            TransparentColor = color;
            TransparentColorTolerance = layer3DSettingImage.TransparentColorTolerance;
        }

        /// <summary>
        /// 影像图层设置类。
        /// </summary>
        public Layer3DSettingImage()
        {
            m_isTransparent = false;
            // Defaults are opaque white as the transparent color, a tolerance of 24, an opaque
            // rate of 100 and transparency off.
            Color color = Color.FromArgb(255, 255, 255, 255);
            m_transparentColor = color;
            m_transparentColorTolerance = 24;
            m_dOpaqueRate = 100;
        }
        /// <summary>
        /// 影像图层设置类。
        /// </summary>
        /// <param name="layer3D">Layer3D</param>
        internal Layer3DSettingImage(Layer3D layer3D)
            : base()
        {
            // Binds to an existing layer after base construction. This class's fields keep their
            // type defaults here rather than the white color and tolerance of 24 set by the
            // parameterless constructor.
            m_layer3D = layer3D;
        }

        #endregion 构造函数

        #region 内部方法

        /// <summary>
        /// 重置影像读取类。
        /// </summary>
        /// <param name="layserSetting3D">影像读取配置设置类。</param>
        internal override void Reset(Layer3DSetting layserSetting3D)
        {
            // The cast throws InvalidCastException for a setting of another kind, so only image
            // settings may be passed.
            Layer3DSettingImage layer3DSettingImage = (Layer3DSettingImage)layserSetting3D;
            IsTransparent = layer3DSettingImage.IsTransparent;
            Color color = layer3DSettingImage.TransparentColor;
            TransparentColor = color;
            TransparentColorTolerance = layer3DSettingImage.TransparentColorTolerance;
        }

        #endregion 内部方法

        #region 属性

        /// <summary>
        /// 获取影像读取配置类型。
        /// </summary>
        public override Layer3DSettingType Type
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(
                        nameof(Layer3DSettingImage),
                        RS.GetString(RS.HasDisposed));
                }
                return Layer3DSettingType.Image;
            }
        }
        #endregion
    }
}
