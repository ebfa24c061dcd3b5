namespace SuperMap.Data
{
    using System;

    public unsafe partial class TextStyle
    {
        /// <summary>
        /// Puts every setting back to the engine's defaults.
        /// </summary>
        internal void SetDefault()
        {
            // The check comes before the native call so a disposed style throws
            // ObjectDisposedException, not a null-pointer fault.
            if (m_pUGTextStyle == null)
            {
                throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            UGC.UGTextStyle.SetDefault(m_pUGTextStyle);
        }

        /// <summary>
        /// 获取或设置字体名称。
        /// </summary>
        public string FontName
        {
            get
            {
                if (m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGC.UGTextStyle.GetFaceName(m_pUGTextStyle);
            }
            set
            {
                if (m_pUGTextStyle == null)
                {
                    throw new ObjectDisposedException("TextStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // A null font name is stored as an empty string, so the native style never
                // receives null.
                UGC.UGTextStyle.SetFaceName(m_pUGTextStyle, value ?? string.Empty);
            }
        }
    }
}
