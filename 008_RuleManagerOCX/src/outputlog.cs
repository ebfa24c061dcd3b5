using System;
using System.Diagnostics;

namespace RuleManagerOCX
{
    /// <summary>
    /// The control's log: one timestamped line a message, to the trace listeners the host has.
    /// </summary>
    internal static class outputlog
    {
        public static void i(string message)
        {
            Trace.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message);
        }
    }
}
