/*
 * Static entry points that native scene code calls, each turning an integer handle back into the
 * managed object that should hear about the event and forwarding the data to it. Most callbacks
 * treat pWnd as a GCHandle pointer, but ToFlyManager treats it as a Windows Forms window handle
 * instead. When the lookup yields null, the callback does nothing. Helpers also convert between
 * native and managed 3D graph theme enums in both directions, and any value they do not map raises
 * InvalidEnumArgumentException.
 */
using System;
using System.Runtime.InteropServices;
using UGC;
using SuperMap.UI;
using SuperMap.Realspace;
using System.ComponentModel;
using SuperMap.Data;
using Splitter = SuperMap.Realspace.Splitter;

#region SceneControl回调
internal partial class Module1
{

	/// <summary>
	/// Wraps the native bubble pointer and dispatches on nType: 0 raises OnBubbleInitialize, 1
	/// raises OnBubbleResize and 2 raises OnBubbleClose. Any other code is ignored.
	/// </summary>
	internal static unsafe void OnBubbleEventFunc(long pWnd, long pBubble, long nType)
	{
		SceneControl sc = ToSceneControl(pWnd);
		if (sc != null)
		{
			// A zero bubble pointer raises no event at all, so handlers never receive a wrapper
			// around a null native object.
			if (pBubble != 0)
			{
				BubbleEventArgs e = new BubbleEventArgs(Bubble.CreateUGCManagedInstance((UGC.UGBubble*)pBubble, false));
				switch (nType)
				{
					case 0:                //Initialize
						sc.OnBubbleInitialize(e);
						break;
					case 1:                //Resize
						sc.OnBubbleResize(e);
						break;
					case 2:               //Close
						sc.OnBubbleClose(e);
						break;
					default:
						break;
				}
			}
		}
	}


	/// <summary>
	/// Passes the native selected-geometry count straight into the event args without checking it.
	/// </summary>
	internal static void ObjectSelectedCallBack(long pWnd, int nSelectedGeometryCount)
	{
		SceneControl sc = ToSceneControl(pWnd);
		if (sc != null)
		{
			ObjectSelectedEventArgs e = new ObjectSelectedEventArgs(nSelectedGeometryCount);
			sc.OnObjectSelected(e);
		}
	}


	internal static void ObjectSelectChangedCallBack(long pWnd, int nSelectedGeometryCount)
	{
		SceneControl sc = ToSceneControl(pWnd);
		if (sc != null)
		{
			ObjectSelectChangedEventArgs e = new ObjectSelectChangedEventArgs(nSelectedGeometryCount);
			sc.OnObjectSelectChanged(e);
		}
	}


	/// <summary>
	/// Refreshes the scene before handlers run, so they see it already redrawn for the new action.
	/// The enum cast keeps the numeric value, so the UGC and Action3D members must line up value
	/// for value.
	/// </summary>
	internal static void ActionChangedCallBack(long pWnd, UGC.UGSceneUserAction oldAction, UGC.UGSceneUserAction newAction)
	{
		SceneControl sc = ToSceneControl(pWnd);
		if (sc != null)
		{
			sc.Scene.Refresh();
			Action3DChangedEventArgs e = new Action3DChangedEventArgs((Action3D)oldAction, (Action3D)newAction);
			sc.OnActionChanged(e);
		}
	}


	/// <summary>
	/// The coordinates are forwarded unchanged, and no projection or conversion happens here.
	/// </summary>
	internal static void PointInputCallBack(long pWnd, double x, double y, double z)
	{

		SceneControl sc = ToSceneControl(pWnd);
		if (sc != null)
		{
			PointInput3DEventArgs e = new PointInput3DEventArgs(x, y, z);
			sc.OnPointInput(e);
		}
	}

	
	internal static void VRControllerHandleCallBack(long pWnd, int nButtonID)
	{
		SceneControl sc = ToSceneControl(pWnd);
		if (sc != null)
		{
			VREventArgs e = new VREventArgs(nButtonID);
			sc.OnVRControllerHandle(e);
		}
	}

}
#endregion

#region Slider回调传入Slider，需进行强制转换
internal partial class Module1
{

	/// <summary>
	/// pWnd holds a GCHandle pointer to the Slider, not a window handle. The "as" cast yields null
	/// for any other target type, so a mismatched handle is ignored rather than throwing.
	/// </summary>
	internal static void ValueChangedCallBack(long pWnd, double dValue)
	{
        IntPtr handle = new System.IntPtr(pWnd);
        System.Runtime.InteropServices.GCHandle gch = System.Runtime.InteropServices.GCHandle.FromIntPtr(handle);
		Slider slider = gch.Target as Slider;

        if (slider != null)
		{
			slider.SendValueChanged(dValue);
		}
	}

}
#endregion

#region 东拉西扯
internal partial class Module1
{


	//转换方法
	//获取分级规则
	internal static GraduatedMode3D ConvertToGraduatedMode3D(UGC.UGTheme3DGraph.UGTheme3DGraduatedMode mode)
	{
		// Maps by name, so SquareRoot becomes GraduatedMode3D.SquareRoot. Any other native value
		// throws instead of falling back to a default.
		switch (mode)
		{
			case UGC.UGTheme3DGraph.UGTheme3DGraduatedMode.Constant:
				return GraduatedMode3D.Constant;
			case UGC.UGTheme3DGraph.UGTheme3DGraduatedMode.SquareRoot:
				return GraduatedMode3D.SquareRoot;
			case UGC.UGTheme3DGraph.UGTheme3DGraduatedMode.Logarithm:
				return GraduatedMode3D.Logarithm;
			default:
				throw new System.ComponentModel.InvalidEnumArgumentException("mode", (int)mode, typeof(GraduatedMode3D));
		}
	}
	//设置分级规则
	internal static UGC.UGTheme3DGraph.UGTheme3DGraduatedMode ConvertFromGraduatedMode3D(GraduatedMode3D mode)
	{
		// Inverse of ConvertToGraduatedMode3D. A GraduatedMode3D value outside the three named
		// members, such as (GraduatedMode3D)99, throws InvalidEnumArgumentException.
		switch (mode)
		{
			case GraduatedMode3D.Constant:
				return UGTheme3DGraph.UGTheme3DGraduatedMode.Constant;
			case GraduatedMode3D.SquareRoot:
				return UGTheme3DGraph.UGTheme3DGraduatedMode.SquareRoot;
			case GraduatedMode3D.Logarithm:
				return UGTheme3DGraph.UGTheme3DGraduatedMode.Logarithm;
			default:
				throw new System.ComponentModel.InvalidEnumArgumentException("mode", (int)mode, typeof(GraduatedMode3D));
		}
	}
	//获取图表文本格式
	internal static Theme3DGraphTextFormat ConvertToTheme3DGraphTextFormat(UGC.UGTheme3DGraph.UGGraph3DTextFormat textFormat)
	{
		// Covers five text formats. An unlisted native value throws, reporting the
		// Theme3DGraphTextFormat type.
		switch (textFormat)
		{
			case UGC.UGTheme3DGraph.UGGraph3DTextFormat.Percent:
				return Theme3DGraphTextFormat.Percent;
			case UGC.UGTheme3DGraph.UGGraph3DTextFormat.Value:
				return Theme3DGraphTextFormat.Value;
			case UGC.UGTheme3DGraph.UGGraph3DTextFormat.Caption:
				return Theme3DGraphTextFormat.Caption;
			case UGC.UGTheme3DGraph.UGGraph3DTextFormat.CaptionPercent:
				return Theme3DGraphTextFormat.CaptionPercent;
			case UGC.UGTheme3DGraph.UGGraph3DTextFormat.CaptionValue:
				return Theme3DGraphTextFormat.CaptionValue;
			default:
				throw new InvalidEnumArgumentException("textFormat", (int)textFormat, typeof(Theme3DGraphTextFormat));
		}
	}
	//设置图表文本格式
	internal static UGC.UGTheme3DGraph.UGGraph3DTextFormat ConvertFromTheme3DGraphTextFormat(Theme3DGraphTextFormat textFormat)
	{
		// Exact inverse of ConvertToTheme3DGraphTextFormat, so converting a value there and back
		// returns the same member.
		switch (textFormat)
		{
			case Theme3DGraphTextFormat.Percent:
				return UGTheme3DGraph.UGGraph3DTextFormat.Percent;
			case Theme3DGraphTextFormat.Value:
				return UGTheme3DGraph.UGGraph3DTextFormat.Value;
			case Theme3DGraphTextFormat.Caption:
				return UGTheme3DGraph.UGGraph3DTextFormat.Caption;
			case Theme3DGraphTextFormat.CaptionPercent:
				return UGTheme3DGraph.UGGraph3DTextFormat.CaptionPercent;
			case Theme3DGraphTextFormat.CaptionValue:
				return UGTheme3DGraph.UGGraph3DTextFormat.CaptionValue;
			default:
				throw new InvalidEnumArgumentException("textFormat", (int)textFormat, typeof(Theme3DGraphTextFormat));
		}
	}

}
#endregion

#region Splitter回调传入值
internal partial class Module1
{

/// <summary>
/// Like the Slider callback, this resolves a GCHandle and uses an "as" cast, so a target that is
/// not a Splitter is skipped silently.
/// </summary>
internal static void SplitRatioChangedCallBack(long pWnd, float splitRatio)
    {
        IntPtr handle = new System.IntPtr(pWnd);
        System.Runtime.InteropServices.GCHandle gch = System.Runtime.InteropServices.GCHandle.FromIntPtr(handle);
        Splitter splitter = gch.Target as Splitter;
        if (splitter != null)
        {
            splitter.SendSplitRatioChanged(splitRatio);
        }
    }
}
#endregion

#region 场景与图层回调
internal partial class Module1
{
    /// <summary>
    /// Unlike the "as" lookups, this hard cast throws InvalidCastException if the handle's target
    /// is not a Scene. It returns null only when the target itself is null.
    /// </summary>
    internal static Scene ToScene(long pWnd)
    {
        return (Scene)(global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(pWnd))).Target;
    }

    /// <summary>
    /// Here pWnd is read as a window handle. Control.FromHandle returns null for an unknown handle,
    /// and the "as" cast returns null for a control that is not a SceneControl, so both cases yield
    /// no FlyManager.
    /// </summary>
    internal static SuperMap.Realspace.FlyManager ToFlyManager(long pWnd)
    {
        IntPtr intPtr = new IntPtr(pWnd);
        SuperMap.UI.SceneControl sceneControl = System.Windows.Forms.Control.FromHandle(intPtr) as SuperMap.UI.SceneControl;
        return sceneControl != null ? sceneControl.Scene.FlyManager : null;
    }

    internal static void StatusChangedCallBack(long pWnd, UGC.UGFlyStatus oldStatus, UGC.UGFlyStatus newStatus)
    {
        SuperMap.Realspace.FlyManager flyManager = ToFlyManager(pWnd);
        if (flyManager != null)
        {
            // Forwards the native status values without converting them to managed types.
            flyManager.SendFlyStatusChanged(oldStatus, newStatus);
        }
    }

    internal static void FlownCallBack(long pWnd)
    {
        Scene scene = Module1.ToScene(pWnd);
        if (scene != null)
        {
            // Passes the scene's current Camera to the event args when the native flight-finished
            // notification arrives.
            FlownEventArgs e = new FlownEventArgs(scene.Camera);
            scene.OnFlown(e);
        }
    }

    /// <summary>
    /// Used by every SceneControl callback above. The hard cast throws if the handle targets
    /// another type, and the callers' null checks only cover a null target.
    /// </summary>
    internal static SceneControl ToSceneControl(long pWnd)
    {
        return (SceneControl)(global::System.Runtime.InteropServices.GCHandle.FromIntPtr(new global::System.IntPtr(pWnd))).Target;
    }

	/// <summary>
	/// The layer is recovered with a hard cast, so a handle that does not target a Layer3D throws
	/// here. The raw trail pointer is wrapped in a new RibbonTrailController for each call.
	/// </summary>
	internal unsafe static void RibbonTrailKeyPosReachedCallBack(long pWnd, long pGeometry, int nKeyPosIndex, long pRibbonTrail3D)
	{
		IntPtr value = new IntPtr(pWnd);
		GCHandle gchandle = GCHandle.FromIntPtr(value);
		Layer3D layer3D = (Layer3D)gchandle.Target;
		if (layer3D != null)
		{
			Geometry geometry = Geometry.CreateInstance((UGC.UGGeometry*)pGeometry, true);
			RibbonTrailController ribbonTrail3D = new RibbonTrailController(pRibbonTrail3D);
			RibbonTrailKeyPosReachedEventArgs e = new RibbonTrailKeyPosReachedEventArgs(geometry, nKeyPosIndex, ribbonTrail3D);
			layer3D.OnRibbonTrailKeyPosReached(e);
		}
	}
}
#endregion
