/*
 * Index-based edits on a symbol's entries, each returning a bool for success, working against the
 * Symbol and Resources set on it.
 */
using SuperMap.Data;

namespace SuperMap.UI
{
    internal interface ISymbolModel
    {
        bool AddCopy(int index);
        bool ChangeItemType(int index, object type);
        bool Delete(int index);
        bool MoveDown(int index);
        bool MoveToBottom(int index);
        bool MoveToTop(int index);
        bool MoveUp(int index);
        Symbol Symbol { get; set; }
        Resources Resources { get; set; }
    }
}
