using System;
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.UI
{
    /// <summary>The scene control's user actions; the numbers are the engine's own, since its callbacks pass them through.</summary>
    public enum Action3D
    {
    }

    public delegate void FlownEventHandler(object sender, FlownEventArgs e);
    public delegate void Action3DChangedEventHandler(object sender, Action3DChangedEventArgs e);
    /// <summary>
    /// One handler type serves BubbleInitialize, BubbleResize and BubbleClose.
    /// </summary>
    public delegate void BubbleEventHandler(object sender, BubbleEventArgs e);
    public delegate void ObjectSelectedEventHandler(object sender, ObjectSelectedEventArgs e);
    public delegate void ObjectSelectChangedEventHandler(object sender, ObjectSelectChangedEventArgs e);
    public delegate void PointInput3DEventHandler(object sender, PointInput3DEventArgs e);
    public delegate void VREventHandler(object sender, VREventArgs e);

    /// <summary>
    /// Each args class is immutable: values are set in the constructor and exposed read-only.
    /// </summary>
    public class FlownEventArgs : EventArgs
    {
        private readonly Camera m_camera;
        public FlownEventArgs(Camera camera) { m_camera = camera; }
        /// <summary>The scene's camera when the flight ended.</summary>
        public Camera Camera { get { return m_camera; } }
    }

    public class Action3DChangedEventArgs : EventArgs
    {
        private readonly Action3D m_oldAction;
        private readonly Action3D m_newAction;
        /// <summary>
        /// The arguments are the old action first, then the new one.
        /// </summary>
        public Action3DChangedEventArgs(Action3D oldAction, Action3D newAction) { m_oldAction = oldAction; m_newAction = newAction; }
        public Action3D OldAction { get { return m_oldAction; } }
        public Action3D NewAction { get { return m_newAction; } }
    }

    public class BubbleEventArgs : EventArgs
    {
        private readonly Bubble m_bubble;
        public BubbleEventArgs(Bubble bubble) { m_bubble = bubble; }
        public Bubble Bubble { get { return m_bubble; } }
    }

    /// <summary>
    /// Both selection events carry only a count, not the selected objects.
    /// </summary>
    public class ObjectSelectedEventArgs : EventArgs
    {
        private readonly int m_count;
        public ObjectSelectedEventArgs(int count) { m_count = count; }
        /// <summary>The number of objects selected.</summary>
        public int Count { get { return m_count; } }
    }

    public class ObjectSelectChangedEventArgs : EventArgs
    {
        private readonly int m_count;
        public ObjectSelectChangedEventArgs(int count) { m_count = count; }
        /// <summary>The number of objects selected after the change.</summary>
        public int Count { get { return m_count; } }
    }

    public class PointInput3DEventArgs : EventArgs
    {
        private readonly Point3D m_point;
        /// <summary>
        /// The coordinates are wrapped in one Point3D at construction, so every handler reads the
        /// same value.
        /// </summary>
        public PointInput3DEventArgs(double x, double y, double z) { m_point = new Point3D(x, y, z); }
        public Point3D Point { get { return m_point; } }
    }

    public class VREventArgs : EventArgs
    {
        private readonly int m_buttonID;
        public VREventArgs(int buttonID) { m_buttonID = buttonID; }
        /// <summary>The controller button pressed.</summary>
        public int ButtonID { get { return m_buttonID; } }
    }
}
