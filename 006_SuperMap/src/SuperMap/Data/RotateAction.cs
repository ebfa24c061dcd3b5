/*
 * Builds the native rotate action behind a RelatedObjectAction: native memory is allocated, the
 * native object is constructed in it, and the resulting pointer is stored in m_pGeoAction.
 */
namespace SuperMap.Data
{
    internal class RotateAction : RelatedObjectAction
    {
        public unsafe RotateAction()
        {
            bool success = false;
            try
            {
                UGNamespace.UGRotateAction* pAction = UGMemoryProxy.InternalNew(40UL);
                // Stays false only if ConstructRotateAction throws, and then the finally block
                // frees the raw allocation; a null allocation instead leaves m_pGeoAction null
                // without throwing.
                bool needBreak = false;
                UGNamespace.UGRotateAction* pConstructed;
                try
                {
                    if (pAction != null)
                    {
                        pConstructed = UGDataUtilities.ConstructRotateAction(pAction);
                    }
                    else
                    {
                        pConstructed = null;
                    }
                    needBreak = true;
                }
                finally
                {
                    if (!needBreak)
                    {
                        UGMemoryProxy.InternalDelete(pAction);
                    }
                }
                this.m_pGeoAction = (UGNamespace.UGGeoAction*)pConstructed;
                success = true;
            }
            finally
            {
                // Reached when anything above threw, so the base Dispose(true) releases what was
                // built.
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }
    }
}
