using System.Runtime.InteropServices;

namespace RuleManagerOCX
{
    /// <summary>
    /// Removed-object panel: the mirror of the abandoned-object one, with the same hidden time
    /// threshold read from the loaded rule (default 30 seconds).
    /// </summary>
    [ComVisible(false)]
    internal class ObjectRemovalProperties : ObjectAbandonProperties
    {
    }
}
