/*
 * Holds one native terrain mesh object that describes which cached tile to fetch.
 * CacheBuilderTIN.GetTINTile checks IsValid and then casts ugcHandle back to the mesh type.
 * Dispose frees the native object and nulls the handle, so repeated calls do nothing.
 */
using System;
using UGC;
using System.Runtime.CompilerServices;

namespace SuperMap.Data.Processing
{
    public class TerrainCacheInfo : IDisposable
    {

#pragma warning disable 1591
        /// <summary>
        /// Raw pointer for other classes in this assembly. It is null after Dispose.
        /// </summary>
        internal unsafe void* ugcHandle
        {
            get { return m_pHandle; }
        }
        #region 构造函数

        unsafe public TerrainCacheInfo()
        {
          m_pHandle = UGTINMesh.Initialize();
        }
        #endregion

        #region 释放对象

        unsafe private void ReleaseHandle()
        {
            UGTINMesh* pInfo = this.m_pHandle;
            if( null != pInfo )
            {
                UGTINMesh.Dispose( pInfo );
            }
            this.m_pHandle = null;
        }

        protected virtual void Dispose( bool disposing )
        {
            // With no finalizer, only an explicit Dispose frees the native mesh.
            if( disposing )
            {
                ReleaseHandle();
            }
        }

        #endregion
#pragma warning restore 1591

        #region 公共方法

        #region IsValid
        /// <summary>
        /// 瓦片信息是否有效。
        /// </summary>
        public unsafe bool IsValid()
        {
            return UGTINMesh.IsValid( m_pHandle ) != 0;

        }
        #endregion

        /// <summary>
        /// 释放该对象所占用的所有资源。
        /// </summary>
        public void Dispose()
        {
            this.Dispose( true );
            GC.SuppressFinalize( this );
        }

        #endregion


        private unsafe UGTINMesh* m_pHandle;
    }
}
