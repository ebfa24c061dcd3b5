/*
 * Contract for a symbol-editing dialog: callers set the symbol, preview style and resources, show
 * it modally over an owner window, then release it through DisposeForm.
 */
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    internal interface ISymbolEditorForm
    {
        Symbol Symbol { get; set; }
        GeoStyle PreviewStyle { get; set; }
        Resources Resources { get; set; }
        bool CanOverride { get; }
        bool IsNeedMessage { get; set; } //在编辑符号代表的text,marker,line,fill后是否需要马上返回到符号链表
        bool IsNewSymbol { get; set; }

        void RefreshEditingPreview();
        void RefreshPreview();
        DialogResult FormShowDialog(IWin32Window owner);
        void DisposeForm();
    }
}
