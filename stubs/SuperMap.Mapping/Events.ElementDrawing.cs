// Stands in for the absent map object model: called members only, written from their callers.
using System.ComponentModel;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public delegate void ElementDrawingEventHandler(object sender, ElementDrawingEventArgs e);

    /// <summary>Raised before the engine draws one geometry of a layer; a handler may skip it.</summary>
    public class ElementDrawingEventArgs : CancelEventArgs
    {
        internal ElementDrawingEventArgs(Geometry geometry)
        {
            Geometry = geometry;
        }

        public Geometry Geometry { get; }
    }
}
