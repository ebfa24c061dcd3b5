using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public partial class Layer3DSettingVector
    {
        /// <summary>
        /// The setting of a vector layer: its style is the layer's own native style.
        /// </summary>
        internal unsafe Layer3DSettingVector(Layer3D layer)
            : base(layer)
        {
            // The style wraps the layer's native style, so edits reach the layer. Every field name
            // starts as an empty string rather than null, and CheckField keeps that true through
            // every setter.
            m_geoStyle3D = GeoStyle3D.CreateUGCManagedInstance(Module1.GetLayer3DStyle(layer.ugcHandle));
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
        /// Resets the existing style object in place. m_geoStyle3D itself is never replaced, so the
        /// layer keeps the same wrapped style.
        /// </summary>
        private void Reset(GeoStyle3D style)
        {
            m_geoStyle3D.Reset(style);
        }

        /// <summary>
        /// Field names are never null, so ToXML can write each of them.
        /// </summary>
        private static string CheckField(string value)
        {
            // An empty string passes. Only null is rejected, and the exception names the parameter
            // "value" whichever property was set.
            if (value == null)
            {
                throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
            }
            return value;
        }

        /// <summary>
        /// Stored in m_topHeightField. BottomAltitudeField, below, uses m_bottomHeightField.
        /// </summary>
        public string ExtendedHeightField
        {
            get { return m_topHeightField; }
            set { m_topHeightField = CheckField(value); }
        }

        public string BottomAltitudeField
        {
            get { return m_bottomHeightField; }
            set { m_bottomHeightField = CheckField(value); }
        }

        public string TopTextureField
        {
            get { return m_topTextureField; }
            set { m_topTextureField = CheckField(value); }
        }

        public string SideTextureField
        {
            get { return m_sideTextureField; }
            set { m_sideTextureField = CheckField(value); }
        }

        public string TilingUField
        {
            get { return m_tilingUField; }
            set { m_tilingUField = CheckField(value); }
        }

        public string TilingVField
        {
            get { return m_tilingVField; }
            set { m_tilingVField = CheckField(value); }
        }

        public string TopTilingUField
        {
            get { return m_toptilingUField; }
            set { m_toptilingUField = CheckField(value); }
        }

        public string TopTilingVField
        {
            get { return m_toptilingVField; }
            set { m_toptilingVField = CheckField(value); }
        }

        public string BirthTimeField
        {
            get { return m_birthTimeField; }
            set { m_birthTimeField = CheckField(value); }
        }

        public string DeathTimeField
        {
            get { return m_deathTimeField; }
            set { m_deathTimeField = CheckField(value); }
        }

        /// <summary>
        /// Stored in m_ScaleXField. SymbolScaleYField uses m_ScaleYField.
        /// </summary>
        public string SymbolScaleXField
        {
            get { return m_ScaleXField; }
            set { m_ScaleXField = CheckField(value); }
        }

        public string SymbolScaleYField
        {
            get { return m_ScaleYField; }
            set { m_ScaleYField = CheckField(value); }
        }
    }
}
