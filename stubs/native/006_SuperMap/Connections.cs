// Stands in for the absent native engine: copying the settings of one connection object into
// another, as its assignment operator does.
using SuperMap.Data;

namespace UGC
{
    internal unsafe partial struct UGWorkspaceConnection
    {
        internal static void Copy(UGWorkspaceConnection* target, UGWorkspaceConnection* source) => NativeStore.CopyValues(source, target);
    }
}
