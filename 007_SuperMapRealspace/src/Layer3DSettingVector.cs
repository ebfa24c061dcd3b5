/*
 * Holds a layer's vector 3D settings: a 3D style plus twelve attribute field names for height,
 * altitude, texture, tiling, birth and death time and symbol scale. Instances come from the
 * default constructor, which starts every name empty, or from the copy constructor. Reset
 * overwrites an existing instance from another one. ClearHandle releases the style before the base
 * state, after which Style reads null and ToXML throws. ToXML writes the style and most field
 * names as a layer style template.
 */
using System;
using System.Linq;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public partial class Layer3DSettingVector : Layer3DSetting
    {
        Effect3D m_effect;
        /// <summary>
        /// Each instance owns its own style object. Copies load values into it rather than sharing
        /// the source's instance, and ClearHandle sets it to null.
        /// </summary>
        GeoStyle3D m_geoStyle3D;
        /// <summary>
        /// The default constructor sets each of these twelve names to an empty string, so none
        /// starts out null.
        /// </summary>
        string m_topHeightField;
        string m_bottomHeightField;
        string m_topTextureField;
        string m_sideTextureField;
        string m_tilingUField;
        string m_tilingVField;
        string m_toptilingUField;
        string m_toptilingVField;
        string m_birthTimeField;
        string m_deathTimeField;
        string m_ScaleXField;
        string m_ScaleYField;

        /// <summary>
        /// Copy constructor: it gives the new object a fresh managed style loaded from the source's
        /// Style, then copies all twelve field names through their property setters, in the same
        /// order Reset uses.
        /// </summary>
        public Layer3DSettingVector(Layer3DSettingVector layerSettingVector)
        {
            m_geoStyle3D = GeoStyle3D.CreateObjectsManagedInstance();
            m_geoStyle3D.Reset(layerSettingVector.Style);

            ExtendedHeightField = layerSettingVector.ExtendedHeightField;
            BottomAltitudeField = layerSettingVector.BottomAltitudeField;
            TopTextureField = layerSettingVector.TopTextureField;
            SideTextureField = layerSettingVector.SideTextureField;
            TilingUField = layerSettingVector.TilingUField;
            TilingVField = layerSettingVector.TilingVField;
            TopTilingUField = layerSettingVector.TopTilingUField;
            TopTilingVField = layerSettingVector.TopTilingVField;
            BirthTimeField = layerSettingVector.BirthTimeField;
            DeathTimeField = layerSettingVector.DeathTimeField;
            SymbolScaleXField = layerSettingVector.SymbolScaleXField;
            SymbolScaleYField = layerSettingVector.SymbolScaleYField;
        }

        public Layer3DSettingVector()
        {
            m_geoStyle3D = GeoStyle3D.CreateObjectsManagedInstance();
            m_topHeightField = string.Empty;
            m_bottomHeightField = string.Empty;
            m_topTextureField = string.Empty;
            m_sideTextureField = string.Empty;
            m_tilingUField = string.Empty;
            m_tilingVField = string.Empty;
            m_toptilingUField = string.Empty;
            m_toptilingVField = string.Empty;
            m_birthTimeField = string.Empty;
            m_deathTimeField = string.Empty;
            m_ScaleXField = string.Empty;
            m_ScaleYField = string.Empty;
          
        }

        /// <summary>
        /// 清理对象内持有的指针所指向的非托管资源。
        /// </summary>      
        internal override unsafe void ClearHandle()
        {
            // A repeated call skips the style, because the field is already null; the base class
            // is always cleared after the style.
            if (m_geoStyle3D != null)
            {
                m_geoStyle3D.ClearHandle();
                m_geoStyle3D = null;
            }

            base.ClearHandle();
        }

        /// <summary>
        /// The cast throws InvalidCastException for any setting that is not a Layer3DSettingVector,
        /// so Layer3DVectorFile.AdditionalSetting compares Type before calling this. Style values
        /// go through Reset(GeoStyle3D), then the twelve names are copied.
        /// </summary>
        internal override void Reset(Layer3DSetting layserSetting3D)
        {
            Layer3DSettingVector layerSettingVector = (Layer3DSettingVector)layserSetting3D;
            Reset(layerSettingVector.Style);
            ExtendedHeightField = layerSettingVector.ExtendedHeightField;
            BottomAltitudeField = layerSettingVector.BottomAltitudeField;
            TopTextureField = layerSettingVector.TopTextureField;
            SideTextureField = layerSettingVector.SideTextureField;
            TilingUField = layerSettingVector.TilingUField;
            TilingVField = layerSettingVector.TilingVField;
            TopTilingUField = layerSettingVector.TopTilingUField;
            TopTilingVField = layerSettingVector.TopTilingVField;
            BirthTimeField = layerSettingVector.BirthTimeField;
            DeathTimeField = layerSettingVector.DeathTimeField;
            SymbolScaleXField = layerSettingVector.SymbolScaleXField;
            SymbolScaleYField = layerSettingVector.SymbolScaleYField;
        }

        /// <summary>
        /// 获得 3D 图层自身的类型。
        /// </summary>
        public override Layer3DSettingType Type
        {
            get
            {
                // The disposal check comes first, so even this constant answer throws after
                // disposal; otherwise the result is always Vector.
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer3DSettingVector", RS.GetString(RS.HasDisposed));
                }

                return Layer3DSettingType.Vector;
            }
        }

        /// <summary>
        /// 获取3D矢量图层的三维风格。
        /// </summary>

        public GeoStyle3D Style
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer3DSettingVector", RS.GetString(RS.HasDisposed));
                }

                // Returns the owned instance itself, so edits made through it change this setting.
                return m_geoStyle3D;
            }
        }

        /// <summary>
        /// 获取地理特效对象
        /// </summary>
        public Effect3D Effect
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer3DSettingVector", RS.GetString(RS.HasDisposed));
                }

                return m_effect;
            }
        }

        /// <summary>
        /// 将对象转换成 xml 字符串。
        /// </summary>
        /// <returns>转换后的 xml 字符串。</returns>
        public string ToXML()
        {
            // Style is null once ClearHandle has run, and that case is reported as a disposed
            // style.
            if (this.Style == null)
                throw new ObjectDisposedException("GeoStyle3D", RS.GetString(RS.HasDisposed));
            // Layout: the style's own XML first, then a Region2DTo3D element holding ten
            // field-name elements in fixed order; BirthTimeField and DeathTimeField are not
            // written. BottomAltitudeField maps to BaseHeightField, ExtendedHeightField to
            // ExtendHeightField, and the tiling fields to the URepeat and VRepeat elements.
            string style = this.Style.ToXML();
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<sml:LayerStyleTemplate xmlns:sml=\"supermap\">");
            sb.AppendLine(style);
            sb.AppendLine("<sml:Region2DTo3D>");
            sb.Append("<sml:BaseHeightField>");
            // Names are inserted as they are, so an empty name produces an element with only its
            // opening and closing tags.
            sb.Append(this.BottomAltitudeField.ToString());
            sb.AppendLine("</sml:BaseHeightField>");
            sb.Append("<sml:ExtendHeightField>");
            sb.Append(this.ExtendedHeightField.ToString());
            sb.AppendLine("</sml:ExtendHeightField>");
            sb.Append("<sml:TopTextureField>");
            sb.Append(this.TopTextureField.ToString());
            sb.AppendLine("</sml:TopTextureField>");
            sb.Append("<sml:SideTextureField>");
            sb.Append(this.SideTextureField.ToString());
            sb.AppendLine("</sml:SideTextureField>");
            sb.Append("<sml:URepeatField>");
            sb.Append(this.TilingUField.ToString());
            sb.AppendLine("</sml:URepeatField>");
            sb.Append("<sml:VRepeatField>");
            sb.Append(this.TilingVField.ToString());
            sb.AppendLine("</sml:VRepeatField>");
            sb.Append("<sml:TopURepeatField>");
            sb.Append(this.TopTilingUField.ToString());
            sb.AppendLine("</sml:TopURepeatField>");
            sb.Append("<sml:TopVRepeatField>");
            sb.Append(this.TopTilingVField.ToString());
            sb.AppendLine("</sml:TopVRepeatField>");
            sb.Append("<sml:ScaleXField>");
            sb.Append(this.SymbolScaleXField.ToString());
            sb.AppendLine("</sml:ScaleXField>");
            sb.Append("<sml:ScaleYField>");
            sb.Append(this.SymbolScaleYField.ToString());
            sb.AppendLine("</sml:ScaleYField>");
            sb.AppendLine("</sml:Region2DTo3D>");
            // The closing tag is appended without a trailing line break, unlike the lines before
            // it.
            sb.Append("</sml:LayerStyleTemplate>");
            return sb.ToString();
        }
    }
}
