/*
 * A ToolStripMenuItem that adds only a parameterless constructor.
 */
using System.Windows.Forms;
namespace SuperMap.UI
{ 
    class ColorDropDownItem : ToolStripMenuItem
    {
        public ColorDropDownItem() : base() { } 
    }
}
