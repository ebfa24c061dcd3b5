using System.Runtime.InteropServices;

namespace RuleManagerOCX
{
    /// <summary>
    /// Intrusion panel: the zone, the size boxes and the shared sensitivity settings; nothing of its own.
    /// </summary>
    [ComVisible(false)]
    internal class IntrusionDetectionProperties : uc_AlarmProperties
    {
    }
}
