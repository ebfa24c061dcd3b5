/*
 * Wraps a native coordinate-transformation parameter block through a raw pointer, together with a
 * flag fixed at construction. ClearHandle detaches the pointer, after which CheckIsNotDisposed
 * throws ObjectDisposedException. Both branches of Dispose(bool) end in
 * Dispose_CoordSysTransParameter; the true branch reaches it through Dispose_InternalState.
 */
using System;
using UGC;

namespace SuperMap.Data
{
	/// <summary>
	/// 坐标系统转换参数类，通称七参数。
	/// </summary>
	/// <remarks>
	/// 该类描述了一个坐标系转换到另外一个坐标系，在二参考椭球体坐标系（三维坐标系）之间转换时
	/// 所选择的众多参数之一，他表示在三维平移旋转过程中所选择的转换参数。
	/// 在两个三维坐标系中，可以通过 x，y，z三个方向上的平移值（tx，ty，tz）和
	/// 三个旋转参数（rx，ry，rz）以及一个平移比例尺ds,即总共七个参数来描述，
	/// 这七个参数称之为七参数。
	/// </remarks>
	public partial class CoordSysTransParameter : IDisposable
	{
        private unsafe UGGeoTransParams* m_pUGGeoTransParams;

        private bool m_disposable;

        public void Dispose()
		{
			this.Dispose(true);
			// Runs only after Dispose(true) returns, so if cleanup throws, finalization is not
			// suppressed.
			GC.SuppressFinalize(this);
		}

        /// <summary>
        /// 该方法检查坐标系掩饰参数是否Dispose掉了
        /// </summary>
        private unsafe void CheckIsNotDisposed()
        {
            if (this.m_pUGGeoTransParams == null)
            {
                throw new ObjectDisposedException("CoordSysTransParameter", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
        }

        /// <summary>
        /// Returns the raw pointer without the disposed check, so callers get null after
        /// ClearHandle rather than an exception.
        /// </summary>
        internal unsafe UGGeoTransParams* ugcHandle
        {
            get
            {
                return this.m_pUGGeoTransParams;
            }
        }

        internal unsafe CoordSysTransParameter(UGGeoTransParams* handle, bool disposable)
        {
            m_pUGGeoTransParams = handle;
            m_disposable = disposable;
        }


        /// <summary>
        /// 内部使用清除 handle
        /// </summary>
        internal unsafe void ClearHandle()
        {
            // Only forgets the pointer; this method releases no native memory, so the block's
            // owner must free it separately.
            this.m_pUGGeoTransParams = null;
        }

        #region IDisposable 成员

        /// <summary>
        /// 释放内部资源。
        /// </summary>
        private void Dispose_InternalState()
        {
            this.Dispose_CoordSysTransParameter();
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // 释放托管资源
                this.Dispose_InternalState();
            }
            else
            {
                // 释放非托管资源
                this.Dispose_CoordSysTransParameter();
            }
        }

        #endregion

	}
}
