/*
 * Lets a caller hand an exception to an implementation for display.
 */
using System;

namespace SuperMap.UI
{
    internal interface IExceptionOutput
    {
        void Show(Exception exception);
    }
}
