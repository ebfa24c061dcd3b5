// The map control's events: their arguments and delegates.
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public delegate void ActionChangedEventHandler(object sender, ActionChangedEventArgs e);
    public delegate void ActionCursorChangingEventHandler(object sender, ActionCursorChangingEventArgs e);
    public delegate void TrackingEventHandler(object sender, TrackingEventArgs e);
    public delegate void TrackedEventHandler(object sender, TrackedEventArgs e);
    public delegate void PointInputEventHandler(object sender, PointInputEventArgs e);
    public delegate void GeometryEventHandler(object sender, GeometryEventArgs e);
    public delegate void GeometrySelectChangedEventHandler(object sender, GeometrySelectChangedEventArgs e);
    public delegate void EditHandleEventHandler(object sender, EditHandleEventArgs e);
    /// <summary>
    /// Undo and redo carry no data, so both use plain EventArgs.
    /// </summary>
    public delegate void UndoneEventHandler(object sender, EventArgs e);
    public delegate void RedoneEventHandler(object sender, EventArgs e);

    public class ActionChangedEventArgs : EventArgs
    {
        internal ActionChangedEventArgs(Action oldAction, Action newAction)
        {
            OldAction = oldAction;
            NewAction = newAction;
        }

        public Action OldAction { get; }
        public Action NewAction { get; }
    }

    /// <summary>Raised before the control shows its action's cursor; a handler may pick another.</summary>
    public class ActionCursorChangingEventArgs : EventArgs
    {
        internal ActionCursorChangingEventArgs(Cursor followingCursor)
        {
            FollowingCursor = followingCursor;
        }

        public Cursor FollowingCursor { get; set; }
    }

    /// <summary>The geometry being tracked, with the measures of its last segment.</summary>
    public class TrackingEventArgs : EventArgs
    {
        internal TrackingEventArgs(Geometry geometry, double currentLength, double totalLength, double currentAngle, double currentAzimuth)
        {
            Geometry = geometry;
            CurrentLength = currentLength;
            TotalLength = totalLength;
            CurrentAngle = currentAngle;
            CurrentAzimuth = currentAzimuth;
        }

        public Geometry Geometry { get; }
        public double CurrentLength { get; }
        public double TotalLength { get; }
        /// <summary>The angle, in degrees, at the vertex between the previous segment and the current one.</summary>
        public double CurrentAngle { get; }
        /// <summary>The bearing of the current segment, in degrees clockwise from north.</summary>
        public double CurrentAzimuth { get; }
    }

    public class TrackedEventArgs : EventArgs
    {
        internal TrackedEventArgs(Geometry geometry, double azimuth)
        {
            Geometry = geometry;
            Azimuth = azimuth;
        }

        public Geometry Geometry { get; }
        public double Azimuth { get; }
    }

    /// <summary>A point put in with the mouse; a handler may move it before it is used.</summary>
    public class PointInputEventArgs : EventArgs
    {
        internal PointInputEventArgs(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }

    public class GeometryEventArgs : EventArgs
    {
        /// <summary>
        /// This constructor is public, unlike most argument types here, so code outside this
        /// assembly can also build these arguments.
        /// </summary>
        public GeometryEventArgs(int id, bool cancel, Layer layer)
        {
            ID = id;
            Cancel = cancel;
            Layer = layer;
        }

        /// <summary>
        /// ID can change after construction through the public SetID, so a value read before
        /// handlers run may differ from one read after.
        /// </summary>
        public int ID { get; private set; }
        /// <summary>
        /// Handlers may write Cancel; the constructor's value is only its starting state.
        /// </summary>
        public bool Cancel { get; set; }
        public Layer Layer { get; }

        public void SetID(int id)
        {
            ID = id;
        }
    }

    public class GeometrySelectChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Public like GeometryEventArgs' constructor, so selection counts can be raised from
        /// outside this assembly.
        /// </summary>
        public GeometrySelectChangedEventArgs(int count)
        {
            Count = count;
        }

        public int Count { get; }
    }

    public class EditHandleEventArgs : EventArgs
    {
        internal EditHandleEventArgs(EditHandle handle, double x, double y, Geometry[] editGeometries)
        {
            Handle = handle;
            X = x;
            Y = y;
            EditGeometries = editGeometries;
        }

        public EditHandle Handle { get; }
        public double X { get; }
        public double Y { get; }
        /// <summary>
        /// The array passed in is returned as is, not copied, so element writes by a handler are
        /// seen by whoever built the arguments.
        /// </summary>
        public Geometry[] EditGeometries { get; }
    }
}
