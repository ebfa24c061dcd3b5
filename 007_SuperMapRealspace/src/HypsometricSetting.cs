/*
 * Defines three managed wrappers over native terrain objects. HypsometricSetting forwards
 * interval, display style, analysis mode and texture filtering to a native setting. Its nested
 * enums are cast straight to native enums, so their numbers must match the native ones.
 * ModifyTerrainObject owns a native modify-region info: it builds it in the constructor and
 * destroys it on Dispose. ModifyTerrainSetting borrows a TIN terrain pointer and, on each call,
 * fetches the terrain's modify-region collection to clear, count, get or remove entries. Get
 * returns a new ModifyTerrainObject holding its own native info, which the caller must dispose.
 */
using System;
using SuperMap.Data;
using UGC;

namespace SuperMap.Realspace
{
	/// <summary>
	///  数据集数据高程设置对象。
	/// </summary>
	public unsafe partial class HypsometricSetting:System.IDisposable
	{
        /// <summary>
        /// Null after ClearHandle. Every property checks for that and throws
        /// ObjectDisposedException.
        /// </summary>
        private UGHypsometricSetting* m_pUGHypsometricSetting;

        internal UGHypsometricSetting* ugcHandle
        {
            get
            {
                return m_pUGHypsometricSetting;
            }
        }

        /// <summary>
        /// Releasing goes entirely through ClearHandle, the same call the explicit Dispose path
        /// makes.
        /// </summary>
        private void unsafe_Dispose()
        {
            ClearHandle();
        }

        

        /// <summary>
        /// 高程分析，数值域的增量。
        /// </summary>
        public double Interval
        {
            get{
                UGHypsometricSetting* self = m_pUGHypsometricSetting;
                if (self == null)
                {
                    throw new System.ObjectDisposedException("HypsometricSetting",
                        SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return self->GetInterval();
            }
            set{
                UGHypsometricSetting* self = m_pUGHypsometricSetting;
                if (self == null)
                {
                    throw new System.ObjectDisposedException("HypsometricSetting",
                        SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                } 
                // The interval is passed through unchecked. Zero or negative values reach the
                // native setting as they are.
                self->SetInterval(value);
            }
        }

        /// <summary>
        /// 高程显示类型。
        /// </summary>
        public DisplayMode DisplayStyle
        {
            get
            {
                UGHypsometricSetting* self = m_pUGHypsometricSetting;
                if (self == null)
                {
                    throw new System.ObjectDisposedException("HypsometricSetting",
                        SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // The native show mode is cast by number. A native value with no DisplayMode
                // member still comes back as an unnamed DisplayMode.
                return (DisplayMode)self->GetShowMode();
            }
            set
            {
                UGHypsometricSetting* self = m_pUGHypsometricSetting;
                if (self == null)
                {
                    throw new System.ObjectDisposedException("HypsometricSetting",
                        SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // The cast relies on DisplayMode numbers matching the native enum: 0 none, 1 face,
                // 2 line, 3 both.
                self->SetShowMode((UGHypsometricSetting.DisplayMode)value);
            }
        }

        /// <summary>
        /// 高程分析类型。
        /// </summary>
        public AnalysisMode AnalstMode            
        { 
            get
            {
                UGHypsometricSetting* self = m_pUGHypsometricSetting;
                if (self == null)
                {
                    throw new System.ObjectDisposedException("HypsometricSetting",
                        SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Same numeric cast: 0 is CONTOUR_MAP and 1 is SLOPE_MAP.
                return (AnalysisMode)self->GetAnalysisMode();
            }
            set
            {
                UGHypsometricSetting* self = m_pUGHypsometricSetting;
                if (self == null)
                {
                    throw new System.ObjectDisposedException("HypsometricSetting",
                        SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                self->SetAnalysisMode((UGHypsometricSetting.AnalysisMode)value);
            }
        }

        /// <summary>
        /// 高程纹理模式。
        /// </summary>
        public TextureFilteringMode FilteringMode
        {
            get{
                UGHypsometricSetting* self = m_pUGHypsometricSetting;
                if (self == null)
                {
                    throw new System.ObjectDisposedException("HypsometricSetting",
                        SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Only native POINT maps to POINT. Any other native filter option is reported as
                // LINEAR.
                return self->GetFilterOption() == FilterOptions.POINT ? TextureFilteringMode.POINT : TextureFilteringMode.LINEAR;
            }
            set{
                UGHypsometricSetting* self = m_pUGHypsometricSetting;
                if (self == null)
                {
                    throw new System.ObjectDisposedException("HypsometricSetting",
                        SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Writes the enum's number (1 or 2) straight into FilterOptions, so these values
                // must match the native option numbers.
                self->SetFilterOption((FilterOptions)value);
            }
        }

        /// <summary>
        /// 高程分析显示模式。
        /// </summary>
        public enum DisplayMode
        {
            /// <summary>
            /// Bit flags: FACE_AND_LINE is 3, which equals FACE (1) | LINE (2).
            /// </summary>
            NONE = 0,
            FACE = 0x00000001,                              
            LINE = 0x00000002,                              
            FACE_AND_LINE = 0x00000003,                
        }

        /// <summary>
        /// 数据高程分析类型。
        /// </summary>
        public enum AnalysisMode
        {
            CONTOUR_MAP = 0,
            SLOPE_MAP = 1,
        }

        /// <summary>
        /// 高程纹理采样模式。
        /// </summary>
        public enum TextureFilteringMode
        {
            POINT = 1,
            LINEAR = 2,
        }

        #region IDispose 成员

        /// <summary>
        /// Only the explicit path (disposing true) does any work. When disposing is false, nothing
        /// happens.
        /// </summary>
        protected virtual void Dispose(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
			bool disposing)
        {
            if (disposing)
            {
               ClearHandle();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }

    /// <summary>
    /// 修改地形数据集对象。
    /// </summary>
    public unsafe class ModifyTerrainObject : IDisposable
    {
        /// <summary>
        /// Owned by this object. It is created in either constructor and destroyed and nulled by
        /// unsafe_Dispose.
        /// </summary>
        private UGModifyRegionInfo* m_pUGModifyRegionInfo;

        internal UGModifyRegionInfo* ugcHandle
        {
            get
            {
                return m_pUGModifyRegionInfo;
            }
        }

        /// <summary>
        /// Allocates a fresh, empty native info that this object must later dispose.
        /// </summary>
        public ModifyTerrainObject()
        {
            m_pUGModifyRegionInfo = UGModifyRegionInfo.Create();
        }

        internal ModifyTerrainObject(UGC.UGModifyRegionInfo* pUGUGModifyRegionInfo)
        {
            if (m_pUGModifyRegionInfo != null)
            {
                m_pUGModifyRegionInfo->Copy(pUGUGModifyRegionInfo);
            }
            else
            {
                // The native info built here from the passed pointer belongs to this object, and
                // unsafe_Dispose destroys it.
                m_pUGModifyRegionInfo = UGModifyRegionInfo.Create(pUGUGModifyRegionInfo);
            }
        }

        /// <summary>
        /// After the first call the field is null, so repeated Dispose calls do nothing.
        /// </summary>
        private void unsafe_Dispose()
        {
            if (m_pUGModifyRegionInfo != null)
            {
                UGModifyRegionInfo.Destroy(m_pUGModifyRegionInfo);
                m_pUGModifyRegionInfo = null;
            }
        }

        /// <summary>
        /// 修改地形的区域
        /// </summary>
        public Geometry ModifyRegion
        {
            // Set-only. The value's native geometry is cloned, and the clone is cast to a 3D
            // region without any check before it is handed to the native info. A null value throws
            // NullReferenceException.
            set
            {
                if (m_pUGModifyRegionInfo == null)
                {
                    throw new System.ObjectDisposedException("ModifyTerrainObject", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                UGC.UGGeometry* pRegion = value.ugcHandle->Clone();
                m_pUGModifyRegionInfo->SetModifyRegion((UGC.UGGeoRegion3D*)pRegion);
            }
        }

        /// <summary>
        /// 修改地形的高程
        /// </summary>
        public double Height
        {
            get
            {
                UGModifyRegionInfo* self = m_pUGModifyRegionInfo;
                if (self == null)
                {
                    throw new System.ObjectDisposedException("ModifyTerrainObject", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return self->GetModifyHeight();
            }
            set
            {
                UGModifyRegionInfo* self = m_pUGModifyRegionInfo;
                if (self == null)
                {
                    throw new System.ObjectDisposedException("ModifyTerrainObject", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                self->SetModifyHeight(value);
            }
        }
        #region IDispose 成员
        /// <summary>
        /// Does nothing when disposing is false. No finalizer is declared here, so the native info
        /// is released only through Dispose().
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                unsafe_Dispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

    }

    /// <summary>
    /// 修改地形对象集合类。
    /// </summary>
    public unsafe class ModifyTerrainSetting
    {
        /// <summary>
        /// Borrowed terrain pointer. This class never frees or nulls it.
        /// </summary>
        private UGGlobalTINTerrain* m_pGlobalTINTerrain;

        internal ModifyTerrainSetting(UGC.UGGlobalTINTerrain* pGlobalTINTerrain)
        {
            m_pGlobalTINTerrain = pGlobalTINTerrain;
        }

        /// <summary>
        /// 清除所有的修改区域对象
        /// </summary>
        public void Clear()
        {
            if (m_pGlobalTINTerrain == null)
            {
                throw new System.ObjectDisposedException("ModifyTerrainSetting", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            // Each member fetches the terrain's modify-region collection again rather than caching
            // it.
            m_pGlobalTINTerrain->GetModifyRegionsFunc()->Clear();
        }

        /// <summary>
        /// 根据序号获取修改区域对象
        /// </summary>
        /// <param name="index">该修改区域的序号。</param>
        /// <returns>该地形数据集下的修改区域对象。</returns>
        public ModifyTerrainObject Get(int index)
        {
            if (m_pGlobalTINTerrain == null)
            {
                throw new System.ObjectDisposedException("ModifyTerrainSetting", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
           // The index is passed to the native collection unchecked. The result is wrapped in a
           // new ModifyTerrainObject that owns its own native info, so each call produces a
           // separate object for the caller to dispose.
           return new ModifyTerrainObject(m_pGlobalTINTerrain->GetModifyRegionsFunc()->Get(index));
        }

        /// <summary>
        /// 根据序号删除修改区域对象
        /// </summary>
        /// <param name="index">该修改区域的序号。</param>
        /// <returns><leader>-</leader>
        /// <para>True：删除成功。</para>
        /// <para>False：删除失败，或者index超过了范围。</para>
        /// </returns>
        public bool Remove(int index)
        {
            if (m_pGlobalTINTerrain == null)
            {
                throw new System.ObjectDisposedException("ModifyTerrainSetting", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            // True only when the native Remove returns 1. The index is not range-checked on the
            // managed side.
            return m_pGlobalTINTerrain->GetModifyRegionsFunc()->Remove(index) == 1 ? true : false;
        }

        /// <summary>
        /// 获取修改区域对象的总个数。
        /// </summary>
        /// <returns>修改区域对象的总个数。</returns>
        public int Count()
        {
            if (m_pGlobalTINTerrain == null)
            {
                throw new System.ObjectDisposedException("ModifyTerrainSetting", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            return m_pGlobalTINTerrain->GetModifyRegionsFunc()->Count();
        }

        /// <summary>
        /// 地形修改边界地方的坡长，单位：米。
        /// </summary>
        public double SlopeWidth
        {
            // Reads and writes go straight to the native collection, with no range check on the
            // value.
            get
            {
                return m_pGlobalTINTerrain->GetModifyRegionsFunc()->GetSlopeWidth();
            }
            set
            {
                m_pGlobalTINTerrain->GetModifyRegionsFunc()->SetSlopeWidth(value);
            }
        }
    }
}
