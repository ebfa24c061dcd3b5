using System;

namespace SuperMap.Data.Processing
{
    /// <summary>
    /// What a map cache build reports (MapCacheBuilder.BuildResult). It wraps the engine's result
    /// and, when it owns it, releases it on Dispose.
    /// </summary>
    public class BuildResultInfo : IDisposable
    {
        private unsafe UGC.UGBuildResultInfo* m_pResult;
        private bool m_isOwner;

        internal unsafe BuildResultInfo(UGC.UGBuildResultInfo* pResult, bool isOwner)
        {
            m_pResult = pResult;
            m_isOwner = isOwner;
        }

        ~BuildResultInfo()
        {
            Dispose(false);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (m_isOwner && m_pResult != null)
            {
                UGC.UGBuildResultInfo.Delete(m_pResult);
            }
            m_pResult = null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
