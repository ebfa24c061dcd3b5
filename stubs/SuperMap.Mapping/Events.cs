// Stands in for the absent map object model: called members only, written from their callers.
// The events of maps and their layers.
using System;
using System.ComponentModel;

namespace SuperMap.Mapping
{
    public delegate void MapOpenedEventHandler(object sender, MapOpenedEventArgs e);
    public delegate void MapClosedEventHandler(object sender, MapClosedEventArgs e);
    public delegate void MapDrawnEventHandler(object sender, MapDrawnEventArgs e);
    public delegate void MapDrawContinuingEventHandler(object sender, MapDrawContinuingEventArgs e);
    public delegate void LayerAddedEventHandler(object sender, LayerAddedEventArgs e);
    public delegate void LayerRemovedEventHandler(object sender, LayerRemovedEventArgs e);
    public delegate void LayerMovedEventHandler(object sender, LayerMovedEventArgs e);
    public delegate void LayerCaptionChangedEventHandler(object sender, LayerCaptionChangedEventArgs e);
    public delegate void LayerVisibleChangedEventHandler(object sender, LayerVisibleChangedEventArgs e);
    public delegate void LayerSelectableChangedEventHandler(object sender, LayerSelectableChangedEventArgs e);
    public delegate void LayerEditableChangedEventHandler(object sender, LayerEditableChangedEventArgs e);
    public delegate void LayerSnapableChangedEventHandler(object sender, LayerSnapableChangedEventArgs e);
    public delegate void LayerDatasetChangedEventHandler(object sender, LayerDatasetChangedEventArgs e);

    public class MapOpenedEventArgs : EventArgs
    {
    }

    public class MapClosedEventArgs : EventArgs
    {
    }

    public class MapDrawnEventArgs : EventArgs
    {
    }

    /// <summary>Raised while the engine draws; a handler may cancel the drawing.</summary>
    public class MapDrawContinuingEventArgs : CancelEventArgs
    {
    }

    /// <summary>The layer the event is about.</summary>
    public abstract class LayerEventArgs : EventArgs
    {
        internal LayerEventArgs(Layer layer)
        {
            Layer = layer;
        }

        public Layer Layer { get; }
    }

    /// <summary>A layer entering or leaving the map, or one of its groups.</summary>
    public abstract class LayerMembershipEventArgs : LayerEventArgs
    {
        internal LayerMembershipEventArgs(Layer layer, LayerGroup group)
            : base(layer)
        {
            LayerGroup = group;
            LayerSnapshot = group as LayerSnapshot;
        }

        /// <summary>The group the layer is in or was in; null for the map's own layers.</summary>
        public LayerGroup LayerGroup { get; }

        /// <summary>That group, when it is a snapshot.</summary>
        public LayerSnapshot LayerSnapshot { get; }

        public bool IsLayerGroup => Layer is LayerGroup;

        public bool IsLayerSnapshot => Layer is LayerSnapshot;
    }

    public class LayerAddedEventArgs : LayerMembershipEventArgs
    {
        internal LayerAddedEventArgs(Layer layer, LayerGroup group, int index)
            : base(layer, group)
        {
            Index = index;
        }

        /// <summary>Where the layer now stands, among the map's layers or in its group.</summary>
        public int Index { get; }
    }

    public class LayerRemovedEventArgs : LayerMembershipEventArgs
    {
        internal LayerRemovedEventArgs(Layer layer, LayerGroup group)
            : base(layer, group)
        {
        }
    }

    public class LayerMovedEventArgs : LayerEventArgs
    {
        internal LayerMovedEventArgs(Layer layer, int srcIndex, int desIndex)
            : base(layer)
        {
            SrcIndex = srcIndex;
            DesIndex = desIndex;
        }

        public int SrcIndex { get; }
        public int DesIndex { get; }
    }

    public class LayerCaptionChangedEventArgs : LayerEventArgs
    {
        internal LayerCaptionChangedEventArgs(Layer layer, string newCaption)
            : base(layer)
        {
            NewCaption = newCaption;
        }

        public string NewCaption { get; }
    }

    public class LayerVisibleChangedEventArgs : LayerEventArgs
    {
        internal LayerVisibleChangedEventArgs(Layer layer) : base(layer) { }
    }

    public class LayerSelectableChangedEventArgs : LayerEventArgs
    {
        internal LayerSelectableChangedEventArgs(Layer layer) : base(layer) { }
    }

    public class LayerEditableChangedEventArgs : LayerEventArgs
    {
        internal LayerEditableChangedEventArgs(Layer layer, bool isEditable)
            : base(layer)
        {
            IsEditable = isEditable;
        }

        public bool IsEditable { get; }
    }

    public class LayerSnapableChangedEventArgs : LayerEventArgs
    {
        internal LayerSnapableChangedEventArgs(Layer layer) : base(layer) { }
    }

    public class LayerDatasetChangedEventArgs : LayerEventArgs
    {
        internal LayerDatasetChangedEventArgs(Layer layer) : base(layer) { }
    }
}
