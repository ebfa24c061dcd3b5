/*
 * Owns one native UGModelTexture allocated as an 88-byte block and constructed in place, either
 * empty or as a copy of a texture passed in from the native layer. ugcHandle exposes the raw
 * pointer for internal callers. Dispose destructs and frees the native object and nulls the
 * pointer. ClearHandle only forgets the pointer, so a later Dispose frees nothing.
 */
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    /// <summary>
    /// 模型数据属性
    /// </summary>
    public class TextureData : System.IDisposable
    {
        #region Attributes

        private unsafe UGC.UGModelTexture* m_pTexutreData;
        #endregion

        #region Construct Dispose

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public unsafe TextureData()
        {
            // The raw block is allocated first and the texture is constructed inside it; if
            // construction throws, the finally block frees the block.
            UGC.UGModelTexture* pMemory = (UGC.UGModelTexture*)Module1.@new(88ul);
            UGC.UGModelTexture* pTexture = null;
            bool constructed = false;
            try
            {
                if (pMemory != null)
                {
                    pTexture = Module1.ConstructModelTexture(pMemory);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    // Reached only when ConstructModelTexture threw; the exception still
                    // propagates after the raw memory is released.
                    Module1.delete(pMemory);
                }
            }
            m_pTexutreData = pTexture;
        }

        /// <summary>
        /// 内部函数：用UGC层传递来的一个UGModelTexture对象值构造一个SuperMap.Data逻辑层的TextureData对象。
        /// </summary>
        /// <param name="pTexture">UGC层的一个UGModelTexture对象指针</param>
        internal unsafe TextureData(UGC.UGModelTexture* pTexture)
        {
            UGC.UGModelTexture* pMemory = (UGC.UGModelTexture*)Module1.@new(88ul);
            UGC.UGModelTexture* pCopy = null;
            bool constructed = false;
            try
            {
                if (pMemory != null)
                {
                    // Copy-constructs from pTexture, so this wrapper owns its own native texture
                    // instead of the caller's.
                    pCopy = Module1.ConstructModelTexture(pMemory, pTexture);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Module1.delete(pMemory);
                }
            }
            m_pTexutreData = pCopy;
        }
        #endregion

        internal unsafe UGC.UGModelTexture* ugcHandle
        {
            get { return m_pTexutreData; }
        }

        internal unsafe void ClearHandle()
        {
            // Drops the pointer without destructing or freeing the native texture.
            m_pTexutreData = null;
        }

        #region Dispose
        private unsafe void ReleaseTexture()
        {
            var it = m_pTexutreData;
            // After release the pointer is null, so a second Dispose or release does nothing.
            if (it != null)
            {
                var d = it;
                Module1.DestructModelTexture(d);
                Module1.delete(d);
                m_pTexutreData = null;
            }
        }

        private void DisposeTexture()
        {
            ReleaseTexture();
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in ReleaseTexture.
            if (disposing)
            {
                DisposeTexture();
            }
            else
            {
                ReleaseTexture();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppresses finalization once the native texture has been released.
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
