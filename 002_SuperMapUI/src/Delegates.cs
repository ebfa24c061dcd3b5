/*
 * Declares the delegate types for the UI's events. Each has the (object sender, args) shape, with
 * an event-args type specific to its event, and the four internal ones are visible only inside
 * this assembly.
 */
using System;

namespace SuperMap.UI
{
    public delegate void AfterFileOpenEventHandler(object sender, AfterFileOpenEventArgs e);

    public delegate void AfterTreeIconClickEventHandler(object sender, AfterIconClickEventArgs e);

    public delegate void BeforeFileOpenEventHandler(object sender, BeforeFileOpenEventArgs e);

    /// <summary>
    /// This and the next delegate are marked [Obsolete], so any use draws a build-time warning;
    /// BeforeTreeIconClickEventHandler has the same shape with the general
    /// BeforeIconClickEventArgs.
    /// </summary>
    [Obsolete]
    public delegate void BeforeLayer3DsTreeIconClickEventHandler(object sender, BeforeLayer3DsTreeIconClickEventArgs e);

    [Obsolete]
    public delegate void BeforeLayersTreeIconClickEventHandler(object sender, BeforeLayersTreeIconClickEventArgs e);

    public delegate void BeforeNodeContextMenuStripShowEventHandler(object sender, BeforeNodeContextMenuStripShowEventArgs e);

    public delegate void BeforeTreeIconClickEventHandler(object sender, BeforeIconClickEventArgs e);

    internal delegate void ChildEventHandler(object sender, ChildEventArgs e);

    internal delegate void ChildNodeAddingEventHandler(object sender, ChildNodeAddingEventArgs e);

    internal delegate void ChildrenEventHandler(object sender, ChildrenEventArgs e);

    internal delegate void DirectionClickedEventHandler(object sender, DirectionClickedEventArgs args);

    public delegate void GeoStyle3DChangedEventHandler(object sender, GeoStyle3DChangedEventArgs e);

    public delegate void GeoStyleChangedEventHandler(object sender, GeoStyleChangedEventArgs e);
}
