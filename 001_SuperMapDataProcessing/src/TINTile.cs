/*
 * Wraps one native terrain tile created from a row, column and level. CacheBuilderTIN.GetTINTile
 * passes its m_pTile to native code. The native tile is released only through Dispose, which
 * clears the pointer so a second call does nothing.
 */
using System;
using UGC;
using System.Runtime.CompilerServices;

namespace SuperMap.Data.Processing
{
    /// <summary>
    /// 地形数据的瓦片。
    /// </summary>
    public class TINTile : IDisposable
    {
#pragma warning disable 1591

        unsafe public TINTile( int row, int col, int level )
        {
            m_pTile = UGTINTile.Initialize( row, col, level );
        }

        unsafe private void ReleaseTile()
        {
            UGTINTile* pTile = this.m_pTile;
            if( null != pTile )
            {
                UGTINTile.Dispose( pTile );
            }
            this.m_pTile = null;
        }

        protected virtual void Dispose( bool disposing )
        {
            // Only the disposing path releases the native tile. A call with false releases
            // nothing, and the class has no finalizer.
            if( disposing )
            {
                ReleaseTile();
            }
        }

#pragma warning restore 1591

        /// <summary>
        /// 获取或设置瓦片的行号。
        /// </summary>
        public unsafe int Row
        {
            // Reads and writes the native tile field directly, so it needs a tile that has not
            // been disposed.
            get { return m_pTile->nRow; }
            set { m_pTile->nRow = value; }
        }

        /// <summary>
        /// 瓦片数据是否有效。
        /// </summary>
        public unsafe bool IsValid()
        {
            return UGTINTile.IsValid( m_pTile ) != 0;

        }
        /// <summary>
        /// 设置影像数据集瓦片对象。
        /// </summary>
        /// <param name="grid"></param>
        public unsafe void SetImageGrid( DatasetGrid grid )
        {
            // A null grid is ignored and leaves any earlier grid pointer in place. The grid is not
            // released by Dispose.
            if( grid != null )
            {
                this.m_pGrid = ( UGDatasetRaster* )grid.ugcHandle;
            }
        }

        /// <summary>
        /// 释放该对象所占用的所有资源。
        /// </summary>
        public void Dispose()
        {
            this.Dispose( true );
            GC.SuppressFinalize( this );
        }

        internal unsafe UGTINTile* m_pTile;
        internal unsafe UGDatasetRaster* m_pGrid;

    }
}
