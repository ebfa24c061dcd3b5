/*
 * Derives from ToolStripDropDown with an internal constructor and open and close overrides that
 * only call the base, so it acts as its base.
 */
namespace SuperMap.UI
{
    using System;
    using System.Windows.Forms;

    internal class CustomizeToolStripDropDown : ToolStripDropDown
    {
        internal CustomizeToolStripDropDown()
        {
        }

        protected override void OnOpened(EventArgs e)
        {
            base.OnOpened(e);
        }

        protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
        {
            base.OnClosed(e);
        }
    }
}
