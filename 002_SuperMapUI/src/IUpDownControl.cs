/*
 * Integer up/down control with range, step and value; Initialize sets the range and value in one
 * call, and IsInitialize exposes the initialization state.
 */
using System;

namespace SuperMap.UI
{
    internal interface IUpDownControl
    {
        int MaxValue { get; set; }
        int MinValue { get; set; }
        int Value { get; set; }
        bool IsInitialize { get; }
        int Increment { get; set; }
        event EventHandler Click;
        event EventHandler ValueChanged;

        void Initialize(int minValue, int maxValue, int value);
    }
}
