using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    public partial class Material
    {
        /// <summary>材质的名称。</summary>
        public unsafe string Name
        {
            get
            {
                if (this.m_pMaterial == null)
                {
                    throw new ObjectDisposedException("Material", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGNamespace.UGMaterial.GetName(this.m_pMaterial);
            }
            set
            {
                if (this.m_pMaterial == null)
                {
                    throw new ObjectDisposedException("Material", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGNamespace.UGMaterial.SetName(this.m_pMaterial, value);
            }
        }

        /// <summary>材质所用纹理图片的文件路径；为空表示没有纹理。</summary>
        public unsafe string TextureFile
        {
            get
            {
                if (this.m_pMaterial == null)
                {
                    throw new ObjectDisposedException("Material", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Never null, so callers such as GetTextureData can read Length directly.
                return UGNamespace.UGMaterial.GetTextureFile(this.m_pMaterial) ?? string.Empty;
            }
            set
            {
                if (this.m_pMaterial == null)
                {
                    throw new ObjectDisposedException("Material", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGNamespace.UGMaterial.SetTextureFile(this.m_pMaterial, value);
            }
        }

        /// <summary>纹理图片；没有纹理或纹理文件不存在时为 null。</summary>
        public Bitmap GetTextureData()
        {
            string file = this.TextureFile;
            // The caller owns the returned Bitmap. While that Bitmap is alive, GDI+ keeps the
            // texture file open.
            return (file.Length > 0 && System.IO.File.Exists(file)) ? new Bitmap(file) : null;
        }

        // The engine keeps a colour as red, green, blue and alpha floats from 0 to 1; with three
        // values the colour is opaque.
        private static unsafe Color ToColor(float* values, int count)
        {
            // Color.Empty stands for "no colour" and differs from transparent black.
            if (values == null)
            {
                return Color.Empty;
            }
            // The pointer must hold at least three floats. A fourth float is read only when count
            // says it exists.
            int alpha = count > 3 ? ToByte(values[3]) : 255;
            return Color.FromArgb(alpha, ToByte(values[0]), ToByte(values[1]), ToByte(values[2]));
        }

        private static int ToByte(float value)
        {
            // Clamps to 0..1 before scaling, so 1.2 gives 255 and -0.1 gives 0. The value 0.5
            // gives Math.Round(127.5), which is 128.
            return (int)Math.Round(Math.Max(0f, Math.Min(1f, value)) * 255f);
        }

        /// <summary>Four floats in unmanaged memory; the caller frees them with FreeHGlobal.</summary>
        private static unsafe float* ToUGfloatArray(Color color)
        {
            // Alpha is always written, so the engine gets four floats. The caller must free the
            // memory even if the native call that uses it throws.
            float* values = (float*)Marshal.AllocHGlobal(4 * sizeof(float));
            // 128 becomes 0.50196, and ToByte turns it back into 128, so a colour survives the
            // round trip.
            values[0] = color.R / 255f;
            values[1] = color.G / 255f;
            values[2] = color.B / 255f;
            values[3] = color.A / 255f;
            return values;
        }
    }
}
