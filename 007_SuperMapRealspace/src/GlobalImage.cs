/*
 * Exposes a native UGGlobalImage through a managed wrapper: transparency, excavation regions, box
 * clipping and depth bias. Instances are created only through CreateUGCManagedInstance. The
 * wrapper only borrows the pointer: ClearHandle nulls it and nothing here frees it. After that,
 * every public member throws ObjectDisposedException. Transparency converts between an integer
 * percentage used by callers and the native fractional value, using the formula 1 - percent/100 in
 * both directions.
 */
using System;
using UGC;
using SuperMap.Data;

namespace SuperMap.Realspace
{
	/// <summary>
	/// 影像图对象。
	/// </summary>
	public unsafe class GlobalImage
	{
        /// <summary>
        /// Borrowed native pointer. It is never freed here, and it is null after ClearHandle.
        /// </summary>
        private UGGlobalImage* m_pUGGlobalImage;

        private GlobalImage(UGGlobalImage* pUGGlobalImage)
        {
            m_pUGGlobalImage = pUGGlobalImage;
        } 

        /// <summary>
        /// Valid indexes are 0 to ExcavationRegionCount - 1. With no regions, every index throws.
        /// The count read itself throws ObjectDisposedException on a disposed wrapper.
        /// </summary>
        private void CheckIndex(int index)
        {
            if (index < 0 || index >= ExcavationRegionCount)
            {
                throw new System.ArgumentOutOfRangeException("index",SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
            }
        }

        internal static GlobalImage CreateUGCManagedInstance(UGGlobalImage* pUGGlobalImage)
        {
            return new GlobalImage(pUGGlobalImage);
        }

        internal UGGlobalImage* ugcHandle
        {
            get{
                return m_pUGGlobalImage;
            }
        }

        internal void ClearHandle()
        {
            m_pUGGlobalImage = null;
        }

        /// <summary>
        /// Copies the other image's native state into this image's native object. Neither pointer
        /// is null-checked, so both wrappers must still hold handles.
        /// </summary>
        internal void Reset(GlobalImage globalImage)
        {
            m_pUGGlobalImage->Copy(globalImage.m_pUGGlobalImage);
        }

		/// <summary>
        /// 影像图透明度，取值范围：0~100
		/// </summary>
		public int Transparency
        {
            get{
                UGGlobalImage* self = m_pUGGlobalImage;
                if (self == null)
                {
                    throw new System.ObjectDisposedException("GlobalImage",
                        SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // The native value runs the opposite way from Transparency. Example: native 0.333
                // gives (1 - 0.333) * 100 = 66.7, and adding 0.5 then truncating yields 67. Native
                // 1.0 gives 0.
                double dtemp =  self->GetTransparency();
                double dValue= (1 - dtemp) * 100;
                // Rounds half away from zero. The branch for negative values keeps that symmetric
                // if the native value ever exceeds 1.
                return (int)(dValue > 0 ? dValue + 0.5 : dValue - 0.5);
            }

            set{
                UGGlobalImage* self = m_pUGGlobalImage;
                if (self == null)
                {
                    throw new System.ObjectDisposedException("GlobalImage",
                        SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                if(value < 0 || value > 100)
                {
                    throw new ArgumentOutOfRangeException("value",value,SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
                }
                // Dividing by 100.0 keeps the arithmetic in double. Example: 30 stores 0.7.
                // Integer division would turn every value below 100 into a native 1.
                self->SetTransparency( 1 - value/100.0);
            }
		}

        
        /// <summary>
        /// 开挖面区域个数。
        /// </summary>
        public int ExcavationRegionCount
        {
            get{
                UGGlobalImage* self = m_pUGGlobalImage;
                if (self == null)
                {
                    throw new System.ObjectDisposedException("GlobalImage",
                        SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return self->GetExcavationRegionCount();
            }
        }

        /// <summary>
        /// 清空开挖面
        /// </summary>
        public void ClearExcavationRegions()
        {
            UGGlobalImage* self = m_pUGGlobalImage;
            if (self == null)
            {
                throw new System.ObjectDisposedException("GlobalImage",
                    SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            self->ClearExcavationRegions();
        }

        /// <summary>
        /// 移除的指定开挖面
        /// </summary>
        /// <param name="index">开挖面的index</param>
        /// 
        public bool RemoveExcavationRegion(int index)
        {
            if (m_pUGGlobalImage == null)
            {
                throw new System.ObjectDisposedException("GlobalImage"
                    , SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            CheckIndex(index);
            // The native call returns an int. Only 1 maps to true; any other value is reported as
            // false.
            return m_pUGGlobalImage->RemoveExcavationRegion(index) == 1 ? true : false;
        }

        /// <summary>
        /// 影像图裁剪。
        /// </summary>
        /// <param name="box">进行裁剪的GeoBox。</param>
        /// <param name="part">影像裁剪部分。</param>
        public void ClipByBox(GeoBox box, BoxClipPart part)
        {
            if (m_pUGGlobalImage == null)
            {
                throw new System.ObjectDisposedException("GlobalImage",
                    SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            // Hands the box's native handle and the converted clip mode to the native image. The
            // clip applies to the whole image.
            m_pUGGlobalImage->ClipByBox((UGGeoBox*)box.ugcHandle, Layer3D.ToUGPlaneClipMode(part));
        }

        /// <summary>
        /// 返回影像图最近的裁剪方式。
        /// </summary>
        /// <returns></returns>
        public BoxClipPart GetBoxClipPart()
        {
            UGGlobalImage* self = m_pUGGlobalImage;
            if (self == null)
            {
                throw new System.ObjectDisposedException("GlobalImage",
                    SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            // Reads back the clip mode stored by the native image and converts it with the same
            // Layer3D helpers that ClipByBox uses.
            return Layer3D.ToBoxClipePart(self->GetBoxClipMode());
        }

        /// <summary>
        /// 影响图深度偏移，保证影像图显示在最上层。
        /// </summary>
        /// <param name="fConstant">偏移常数，推荐设置为-1.0f。</param>
        /// <param name="fScale">偏移比例，推荐设置为-1.0f。</param>
        public void SetDepthBias(float fConstant, float fScale)
        {
            UGGlobalImage* self = m_pUGGlobalImage;
            if (self == null)
            {
                throw new System.ObjectDisposedException("GlobalImage",
                    SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            // Both values are passed unchanged to the native image. No range is checked here.
            self->SetDepthBias(fConstant, fScale);
        }
	}
}
