/*
 * Decides, per implementation, whether a given symbol is enabled.
 */
using SuperMap.Data;

namespace SuperMap.UI
{
    internal interface IJudgeSymbolType
    {
        bool IsEnable(Symbol symbol);
    }
}
