/*
 * A ToolStripDropDown that only stores two flags, DropDownOpeningCancel and DropDownClosingCancel;
 * both stay false until set, and nothing in this class reads them.
 */
using System.Windows.Forms;
namespace SuperMap.UI
{ 
    class ColorDropDownBase : ToolStripDropDown
    {
        private bool m_dropDownOpeningCancel;
        private bool m_dropDownClosingCancel;
        public bool DropDownOpeningCancel
        {
            get
            {
                return m_dropDownOpeningCancel;
            }
            set
            {
                m_dropDownOpeningCancel = value;
            }
        }
        public bool DropDownClosingCancel
        {
            get
            {
                return m_dropDownClosingCancel;
            }
            set
            {
                m_dropDownClosingCancel = value;
            }
        } 
    }
}
