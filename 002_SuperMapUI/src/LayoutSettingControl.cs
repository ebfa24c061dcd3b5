using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Layout;

namespace SuperMap.UI
{
    /// <summary>
    /// The page settings of a layout, edited on a copy of it: LayoutSettingForm hands the layout
    /// in through InternalMapLayout and, on OK or Apply, writes the copy's description back into
    /// the layout it was given.
    /// </summary>
    internal class LayoutSettingControl : UserControl
    {
        private MapLayout m_internalMapLayout;
        private Size m_sizeValue;

        /// <summary>
        /// Setting a layout keeps a copy of it, made from its description; the copy is what the
        /// control edits and what the getter returns.
        /// </summary>
        public MapLayout InternalMapLayout
        {
            get
            {
                return m_internalMapLayout;
            }
            set
            {
                m_internalMapLayout = null;
                if (value != null)
                {
                    m_internalMapLayout = new MapLayout();
                    m_internalMapLayout.FromXML(value.ToXML());
                }
            }
        }

        /// <summary>
        /// The page size shown, in layout units.
        /// </summary>
        public Size SizeValue
        {
            get
            {
                return m_sizeValue;
            }
            set
            {
                m_sizeValue = value;
            }
        }
    }
}
