using System;

namespace SuperMap.Data.Processing
{
    public partial class ObliquePhotogrammetryBuilder
    {
        public unsafe ObliquePhotogrammetryBuilder()
        {
            // Each flag is the first byte of its native parameter block.
            m_pMergeParam = (UGC.UGMergeParams*)Module1.@new((ulong)sizeof(UGC.UGMergeParams));
            m_pDiscretParam = (UGC.UGDiscretParam*)Module1.@new((ulong)sizeof(UGC.UGDiscretParam));
            m_pCombineParam = (UGC.UGCombineParam*)Module1.@new((ulong)sizeof(UGC.UGCombineParam));
            m_pModifyCenterParam = (UGC.UGModifyParam*)Module1.@new((ulong)sizeof(UGC.UGModifyParam));
            m_pCompressTextureParam = (UGC.UGCompressTextureParam*)Module1.@new((ulong)sizeof(UGC.UGCompressTextureParam));
            m_pClipParam = (UGC.UGClipParam*)Module1.@new((ulong)sizeof(UGC.UGClipParam));
            m_pRemapParam = (UGC.UGTextureRemappingParam*)Module1.@new((ulong)sizeof(UGC.UGTextureRemappingParam));
        }

        private unsafe void ClearHandle()
        {
            Module1.delete(m_pMergeParam);
            Module1.delete(m_pDiscretParam);
            Module1.delete(m_pCombineParam);
            Module1.delete(m_pModifyCenterParam);
            Module1.delete(m_pCompressTextureParam);
            Module1.delete(m_pClipParam);
            Module1.delete(m_pRemapParam);
            m_pMergeParam = null;
            m_pDiscretParam = null;
            m_pCombineParam = null;
            m_pModifyCenterParam = null;
            m_pCompressTextureParam = null;
            m_pClipParam = null;
            m_pRemapParam = null;
        }
    }
}
