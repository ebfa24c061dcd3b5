/*
 * Owns one native tile object, either created by the parameterless constructor or taken from a
 * pointer passed to the internal one. Both Dispose() and the finalizer end in ReleaseTile.
 * ReleaseTile frees the native tile and nulls the pointer, so the tile is freed at most once
 * through these paths.
 */
using System;
using UGC;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data.Processing
{
    /// <summary>
    ///   <para>
    /// 瓦片结点图层的各种数据对象都是以瓦片的方式进行组织管理的。瓦片就是数据子集，它是以子集块的方式来记录数据集的内部结构。
    /// 通过瓦片可以将图层各种数据类型（矢量数据、栅格数据、文本数据等）按照瓦片序列号从大到小的顺序保存起来，以有效提高数据管
    /// 理、显示的速度。
    /// </para><para>在大数据量网络分布式图层中，瓦片扮演着数据载体的角色。系统将用户数据加载到内存后，按照瓦片定义的格式，
    /// 以字节流的方式进行 IO 实现数据的传输，保证了客户端数据读取的灵活性和加载效率。</para>
    /// </summary>
    public class Tile : IDisposable
    {
#pragma warning disable 1591

        /// <summary>
        /// Takes ownership: the pointer given here is freed by this object's Dispose or finalizer.
        /// </summary>
        unsafe internal Tile( UGTile* pTile )
        {
            m_pUGTile = pTile;
        }

        /// <summary>
        /// Initializes a new instance of the Tile class. 
        /// </summary>
        unsafe protected internal Tile()
        {
            m_pUGTile = UGTile.Initialize();
        }

        ~Tile()
        {
            Dispose( false );
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose( bool disposing )
        {
            // The disposing path goes through Release, and the finalizer path goes straight to
            // ReleaseTile. Both free the native tile in the same way.
            if( disposing )
            {
                this.Release();
            }
            else
            {
                this.ReleaseTile();
            }
        }

        private void Release()
        {
            ReleaseTile();
        }

        unsafe private void ReleaseTile()
        {
            // The pointer is copied to a local, checked, freed and then cleared, so a second call
            // finds null and does nothing.
            UGTile * temp = m_pUGTile;
            if (temp != null )
            {
                UGTile.Dispose(temp,1);
                m_pUGTile = null;
            }
        }

        /// <summary>
        /// Releases all resources used by the tile. 
        /// </summary>
        public void Dispose()
        {
            this.Dispose( true );
            GC.SuppressFinalize( this );
        }

#pragma warning restore 1591

        private unsafe UGTile* m_pUGTile;

    }
}
