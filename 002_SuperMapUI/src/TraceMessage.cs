using System;
using System.Diagnostics;

namespace SuperMap.UI
{
    /// <summary>
    /// Reports an exception that a control caught and does not pass on to its caller: it is
    /// written to the trace listeners, so the control goes on working.
    /// </summary>
    internal static class TraceMessage
    {
        internal static void Show(Exception exception)
        {
            if (exception != null)
            {
                Trace.WriteLine(exception.ToString());
            }
        }
    }
}
