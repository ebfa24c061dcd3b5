using System;
using System.Drawing;

namespace SuperMap.Data
{
    public partial class GeoStyle3D
    {
        /// <summary>
        /// 点符号的颜色。
        /// </summary>
        public unsafe Color MarkerColor
        {
            // Every accessor checks m_pStyle first, so a disposed style throws
            // ObjectDisposedException rather than passing a null handle on.
            get
            {
                if (m_pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Color is a struct, so changing the returned value does not change the style;
                // assign MarkerColor to do that.
                return Convertor.ToColor(UGContainer.GetMarkerColor(m_pStyle));
            }
            set
            {
                if (m_pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGContainer.SetMarkerColor(m_pStyle, Convertor.ToUGColor(value));
            }
        }

        /// <summary>
        /// 填充前景色。
        /// </summary>
        public unsafe Color FillForeColor
        {
            get
            {
                if (m_pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return Convertor.ToColor(UGContainer.GetFillForeColor(m_pStyle));
            }
            set
            {
                if (m_pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGContainer.SetFillForeColor(m_pStyle, Convertor.ToUGColor(value));
            }
        }

        /// <summary>
        /// 线的颜色。
        /// </summary>
        public unsafe Color LineColor
        {
            get
            {
                if (m_pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return Convertor.ToColor(UGContainer.GetLineColor(m_pStyle));
            }
            set
            {
                if (m_pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGContainer.SetLineColor(m_pStyle, Convertor.ToUGColor(value));
            }
        }

        /// <summary>
        /// 三维点符号所用模型或图片文件的路径。
        /// </summary>
        public unsafe string MarkerFile
        {
            get
            {
                if (m_pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGContainer.GetMarkerFile(m_pStyle);
            }
            set
            {
                if (m_pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // A null path is stored as an empty string.
                UGContainer.SetMarkerFile(m_pStyle, value ?? string.Empty);
            }
        }

        /// <summary>
        /// 拉伸体顶面纹理文件的路径。
        /// </summary>
        public unsafe string TopTextureFile
        {
            get
            {
                if (m_pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGContainer.GetTopTextureFile(m_pStyle);
            }
            set
            {
                if (m_pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // A null path is stored as an empty string.
                UGContainer.SetTopTextureFile(m_pStyle, value ?? string.Empty);
            }
        }

        /// <summary>
        /// 拉伸体侧面纹理文件的路径。
        /// </summary>
        public unsafe string[] SideTextureFiles
        {
            get
            {
                if (m_pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The setter is the only path shown that writes the side textures, so assign a
                // whole array to change them.
                return UGContainer.GetSideTextureFiles(m_pStyle);
            }
            set
            {
                if (m_pStyle == null)
                {
                    throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // A null array is replaced by an empty array, so the native side never receives
                // null.
                UGContainer.SetSideTextureFiles(m_pStyle, value ?? new string[0]);
            }
        }

        /// <summary>
        /// 返回风格的 XML 描述。
        /// </summary>
        public unsafe string ToXML()
        {
            if (m_pStyle == null)
            {
                throw new ObjectDisposedException("GeoStyle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Throws on a disposed style, like every other member here.
            return UGContainer.StyleToXML(m_pStyle);
        }
    }
}
