/*
 * Carries a Line3DBaseType value as an event payload; the value is fixed at construction and
 * exposed read-only.
 */
using System;

namespace SuperMap.UI
{
    internal class Line3DBaseTypeEventArgs : EventArgs
    {
        Line3DBaseType m_type;

        public Line3DBaseType Line3DBaseType
        {
            get
            {
                return m_type;
            }
        }

        public Line3DBaseTypeEventArgs(Line3DBaseType type)
        {
            m_type = type;
        }
    }
}
