using System.Runtime.InteropServices;

namespace RuleManagerOCX
{
    /// <summary>
    /// Presence panel: only the shared sensitivity settings.
    /// </summary>
    [ComVisible(false)]
    internal class PresenceProperties : uc_AlarmProperties
    {
    }
}
