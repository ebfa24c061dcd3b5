/*
 * Stores the current zero-comparison precision in the static field temp, and turns native
 * animation handle values back into managed NodeAnimation objects so their time-position and
 * finished events can be raised.
 */
using System;
using System.Runtime.InteropServices;
using SuperMap.Data;

internal partial class Module1
{
    /// <summary>
    /// 缓存判零精度
    /// </summary>
    internal static void CacheMaxEqualZeroPrecision()
    {
        temp = SuperMap.Data.Environment.MaxEqualZeroPrecision;
    }

    /// <summary>
    /// 动画时间位置改变的回调
    /// </summary>
    /// <param name="pWnd">动画对象的句柄</param>
    internal static void TimePositionChangedCallBack(long pWnd)
    {
        IntPtr pointer = new IntPtr(pWnd);
        // pWnd must be a value produced by GCHandle.ToIntPtr for a handle that is still allocated.
        GCHandle handle = GCHandle.FromIntPtr(pointer);
        NodeAnimation animation = (NodeAnimation)handle.Target;
        // If the handle has no target, no event is raised.
        if (animation != null)
        {
            TimePositionChangedEventArgs args = new TimePositionChangedEventArgs(animation.TimePostition);
            animation.OnTimePositionChanged(args);
        }
    }

    /// <summary>
    /// 动画播放结束的回调
    /// </summary>
    /// <param name="pWnd">动画对象的句柄</param>
    internal static void AnimationFinishedCallBack(long pWnd)
    {
        IntPtr pointer = new IntPtr(pWnd);
        // This uses the same handle conversion as TimePositionChangedCallBack.
        GCHandle handle = GCHandle.FromIntPtr(pointer);
        NodeAnimation animation = (NodeAnimation)handle.Target;
        if (animation != null)
        {
            NodeAnimationFinishedEventArgs args = new NodeAnimationFinishedEventArgs();
            animation.OnAnimationFinished(args);
        }
    }
}
