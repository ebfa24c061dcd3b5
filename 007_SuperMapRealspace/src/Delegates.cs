using System;

namespace SuperMap.Realspace
{
    // The event handler types of the part's events, each named after its arguments class.
    public delegate void Layer3DAddedEventHandler(object sender, Layer3DAddedEventArgs e);
    /// <summary>
    /// Every handler takes the sender and an arguments object, so one method with a matching
    /// signature can serve as the handler for several sources of the same event.
    /// </summary>
    public delegate void Layer3DRemovedEventHandler(object sender, Layer3DRemovedEventArgs e);
    public delegate void Layer3DCaptionChangedEventHandler(object sender, Layer3DCaptionChangedEventArgs e);
    public delegate void Layer3DSelectableChangedEventHandler(object sender, Layer3DSelectableChangedEventArgs e);
    public delegate void Layer3DEditableChangedEventHandler(object sender, Layer3DEditableChangedEventArgs e);
    public delegate void Layer3DVisibleChangedEventHandler(object sender, Layer3DVisibleChangedEventArgs e);
    public delegate void Layer3DShadowEnabledChangedEventHandler(object sender, Layer3DShadowEnabledChangedEventArgs e);
    public delegate void Layer3DAlwaysRenderChangedEventHandler(object sender, Layer3DAlwaysRenderChangedEventArgs e);
    public delegate void ScreenLayer3DAddedEventHandler(object sender, ScreenLayer3DAddedEventArgs e);
    public delegate void ScreenLayer3DRemovedEventHandler(object sender, ScreenLayer3DRemovedEventArgs e);
    public delegate void ScreenLayer3DGeometryChangedEventHandler(object sender, ScreenLayer3DGeometryChangedEventArgs e);
    public delegate void ScreenLayer3DTagChangedEventHandler(object sender, ScreenLayer3DTagChangedEventArgs e);
    public delegate void ScreenLayer3DSelectedIndexChangedEventHandler(object sender, ScreenLayer3DSelectedIndexChangedEventArgs e);
    public delegate void ScreenLayer3DVisibleChangedEventHandler(object sender, ScreenLayer3DVisibleChangedEventArgs e);
    public delegate void TerrainLayerAddedEventHandler(object sender, TerrainLayerAddedEventArgs e);
    public delegate void TerrainLayerRemovedEventHandler(object sender, TerrainLayerRemovedEventArgs e);
    public delegate void TerrainLayerCaptionChangedEventHandler(object sender, TerrainLayerCaptionChangedEventArgs e);
    public delegate void TerrainLayerVisibleChangedEventHandler(object sender, TerrainLayerVisibleChangedEventArgs e);
    public delegate void PropertiesChangedEventHandler(object sender, PropertiesChangedEventArgs e);
    public delegate void StatusChangedEventHandler(object sender, StatusChangedEventArgs e);
    public delegate void StopArrivedEventHandler(object sender, StopArrivedEventArgs e);
    public delegate void SplitRatioChangedEventHandler(object sender, SplitRatioChangedEventArgs e);
    public delegate void ValueChangedEventHandler(object sender, ValueChangedEventArgs e);
    public delegate void RibbonTrailKeyPosReachedEventHandler(object sender, RibbonTrailKeyPosReachedEventArgs e);
    /// <summary>
    /// The screen layer cleared, scene opened and scene closed events carry no data beyond the
    /// sender. Their handlers therefore take plain EventArgs rather than an arguments class of
    /// their own.
    /// </summary>
    public delegate void ScreenLayer3DClearedEventHandler(object sender, EventArgs e);
    public delegate void SceneOpenedEventHandler(object sender, EventArgs e);
    public delegate void SceneClosedEventHandler(object sender, EventArgs e);
}
