using System.Runtime.InteropServices;

namespace RuleManagerOCX
{
    /// <summary>
    /// Speed (acceleration) panel: only the shared sensitivity settings.
    /// </summary>
    [ComVisible(false)]
    internal class SpeedDetectionProperties : uc_AlarmProperties
    {
    }
}
