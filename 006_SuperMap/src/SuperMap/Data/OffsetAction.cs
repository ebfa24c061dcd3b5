/*
 * Builds a native offset action and stores it in the inherited m_pGeoAction handle; the three
 * constructors pass three, two or no offset values to the matching native Create.
 */
namespace SuperMap.Data
{
    using System;

    internal class OffsetAction : RelatedObjectAction
    {
        // Methods
        public unsafe OffsetAction(double dx, double dy, double dz)
        {
            try
            {
                UGNamespace.UGOffsetAction* action = UGNamespace.UGOffsetAction.New();
                if (action != null)
                {
                    this.m_pGeoAction = UGNamespace.UGOffsetAction.Create(action, dx, dy, dz);
                }
                else
                {
                    // A null allocation leaves the handle null instead of throwing.
                    this.m_pGeoAction = null;
                }
            }
            catch (Exception)
            {
                // If native construction fails, whatever the base class holds is released before
                // the exception is rethrown, because the caller never receives the half-built
                // object.
                base.Dispose(true);
                throw;
            }
        }

        public unsafe OffsetAction(double dx, double dy)
        {
            try
            {
                UGNamespace.UGOffsetAction* action = UGNamespace.UGOffsetAction.New();
                if (action != null)
                {
                    this.m_pGeoAction = UGNamespace.UGOffsetAction.Create(action, dx, dy);
                }
                else
                {
                    this.m_pGeoAction = null;
                }
            }
            catch (Exception)
            {
                base.Dispose(true);
                throw;
            }
        }

        public unsafe OffsetAction()
        {
            try
            {
                UGNamespace.UGOffsetAction* action = UGNamespace.UGOffsetAction.New();
                if (action != null)
                {
                    this.m_pGeoAction = UGNamespace.UGOffsetAction.Create(action);
                }
                else
                {
                    this.m_pGeoAction = null;
                }
            }
            catch (Exception)
            {
                base.Dispose(true);
                throw;
            }
        }
    }
}
