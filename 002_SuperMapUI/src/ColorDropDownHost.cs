/*
 * Hosts a control as a tool strip item sized to that control when constructed, with AutoSize off
 * so that size is kept.
 */
using System.Windows.Forms;

namespace SuperMap.UI
{
    class ColorDropDownHost : ToolStripControlHost
     {
        public ColorDropDownHost(Control c) : base(c)
        {
            AutoSize = false;
            Size = c.Size;
        }
        public ColorDropDownHost(Control c, string name) : base(c, name)
        {
            AutoSize = false;
            Size = c.Size;
        } 
    }
}
