// Stands in for the absent native engine: the scene's tracking and screen layers. Each keeps copies
// of the geometries handed to it, with their tags, in order; drawing them is the engine's work.
using System.Collections.Generic;
using SuperMap.Data;

internal unsafe partial class Module1
{
    private sealed class OverlayItem
    {
        internal Geometry Geometry;
        internal string Tag;
        internal bool IsVisible;
        internal bool IsSelected;
    }

    private static List<OverlayItem> Overlay(void* layer)
    {
        List<OverlayItem> items = NativeStore.Get<List<OverlayItem>>(layer, "Items");
        if (items == null) NativeStore.Set(layer, "Items", items = new List<OverlayItem>());
        return items;
    }

    private static int AddOverlay(void* layer, Geometry geometry, string tag, bool isVisible, bool isSelected = false)
    {
        Overlay(layer).Add(new OverlayItem { Geometry = geometry.Clone(), Tag = tag, IsVisible = isVisible, IsSelected = isSelected });
        return Overlay(layer).Count - 1;
    }

    internal static int GetTrackingCount(UGC.UGTrackingLayer3D* layer) => Overlay(layer).Count;
    internal static int AddTrackingGeometry(UGC.UGTrackingLayer3D* layer, Geometry geometry, string tag) => AddOverlay(layer, geometry, tag, true);
    internal static string GetTrackingTag(UGC.UGTrackingLayer3D* layer, int index) => Overlay(layer)[index].Tag;
    internal static void RemoveTrackingGeometry(UGC.UGTrackingLayer3D* layer, int index) => Overlay(layer).RemoveAt(index);

    internal static int GetScreenLayerCount(UGC.UGScreenLayer3D* layer) => Overlay(layer).Count;
    internal static int AddScreenGeometry(UGC.UGScreenLayer3D* layer, Geometry geometry, string tag, byte isSelected, byte isVisible) => AddOverlay(layer, geometry, tag, isVisible != 0, isSelected != 0);
    internal static void SetScreenGeometryTag(UGC.UGScreenLayer3D* layer, int index, string tag) => Overlay(layer)[index].Tag = tag;
    internal static int IsScreenGeometrySelected(UGC.UGScreenLayer3D* layer, int index) => Overlay(layer)[index].IsSelected ? 1 : 0;
    internal static void SetScreenGeometrySelected(UGC.UGScreenLayer3D* layer, int index, byte isSelected) => Overlay(layer)[index].IsSelected = isSelected != 0;
    internal static void RemoveScreenGeometry(UGC.UGScreenLayer3D* layer, int index) => Overlay(layer).RemoveAt(index);
    internal static Geometry GetScreenGeometry(UGC.UGScreenLayer3D* layer, int index) => Overlay(layer)[index].Geometry.Clone();
    internal static string GetScreenGeometryTag(UGC.UGScreenLayer3D* layer, int index) => Overlay(layer)[index].Tag;
    internal static int IsScreenLayerVisible(UGC.UGScreenLayer3D* layer) => NativeStore.Get(layer, "Visible", 1);
    internal static void SetScreenLayerVisible(UGC.UGScreenLayer3D* layer, byte visible) => NativeStore.Set(layer, "Visible", (int)visible);
    // An object's visibility in a viewport: the one it was added with, in every viewport.
    internal static int GetObjVisibleInViewport(UGC.UGScreenLayer3D* layer, int index, short viewport) => index >= 0 && index < Overlay(layer).Count && Overlay(layer)[index].IsVisible ? 1 : 0;
}
