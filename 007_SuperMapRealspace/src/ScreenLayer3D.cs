/*
 * Managed side of a screen layer: it holds a native layer pointer, its owning scene and the
 * backing delegates of seven events. Internal On* methods fire the matching event with this layer
 * as sender, and the protected raise_* methods do the same with a sender the caller chooses.
 * Subscribing and unsubscribing are synchronized on the instance. Each raise copies the delegate
 * into a local before testing it. ClearHandle nulls both the pointer and the scene, after which
 * GetObjVisibleInViewport throws ObjectDisposedException. CheckIndex and CheckTag are the shared
 * argument checks.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SuperMap.Data;

namespace SuperMap.Realspace {
    public partial class ScreenLayer3D {
        /// <summary>
        /// Native layer. Null after ClearHandle or when constructed with null.
        /// </summary>
        private unsafe UGC.UGScreenLayer3D* m_pUGScreenLayer;
        /// <summary>
        /// Owning scene, set once at construction and cleared by ClearHandle.
        /// </summary>
        private Scene m_scene;
        /// <summary>
        /// Together with the next six fields, holds the multicast delegate behind one public event.
        /// Each field is changed only under the instance lock and read once per raise.
        /// </summary>
        private ScreenLayer3DAddedEventHandler m_added;
        private ScreenLayer3DRemovedEventHandler m_removed;
        private ScreenLayer3DGeometryChangedEventHandler m_geometryChanged;
        private ScreenLayer3DTagChangedEventHandler m_tagChanged;
        private ScreenLayer3DClearedEventHandler m_cleared;
        private ScreenLayer3DSelectedIndexChangedEventHandler m_selectedIndexChanged;
        private ScreenLayer3DVisibleChangedEventHandler m_visibleChanged;

        /// <summary>
        /// Valid indices run from 0 to Count - 1. With Count 3, both 3 and -1 throw
        /// ArgumentOutOfRangeException. Count is read fresh on every call.
        /// </summary>
        private void CheckIndex (int index) {
            if (index < 0 || index >= Count) {
                throw new ArgumentOutOfRangeException("index", RS.GetString(RS.ArgumentOutOfRange));
            }
        }

        /// <summary>
        /// A null tag throws ArgumentNullException. A blank tag such as "  " trims to length 0 and
        /// throws ArgumentException. The tag itself is only inspected, not changed.
        /// </summary>
        private void CheckTag (string tag) {
            if (null == tag) {
                throw new ArgumentNullException("tag", RS.GetString(RS.ArgumentIsNull));
            }
            if (0 == tag.Trim().Length) {
                throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "tag");
            }
        }

        /// <summary>
        /// Forwards fixed values false and true for the two extra arguments and returns the
        /// four-argument Add's result unchanged.
        /// </summary>
        public int Add (Geometry geometry, string tag) {
            return Add(geometry, tag, false, true);
        }

        /// <summary>
        /// Neither argument is validated. A null pointer makes the layer behave as disposed from
        /// the start.
        /// </summary>
        internal unsafe ScreenLayer3D (UGC.UGScreenLayer3D* pUGScreenLayer, Scene scene) {
            m_pUGScreenLayer = pUGScreenLayer;
            m_scene = scene;
        }

        /// <summary>
        /// Event subscriptions are kept. Only the native link and the scene are dropped.
        /// </summary>
        internal unsafe void ClearHandle () {
            m_pUGScreenLayer = null;
            m_scene = null;
        }

        /// <summary>
        /// Reading the field once means a handler removed on another thread between the test and
        /// the call still runs this time, but the call can never hit a null delegate.
        /// </summary>
        internal void OnAdded (ScreenLayer3DAddedEventArgs args) {
            ScreenLayer3DAddedEventHandler h = m_added;
            if (null != h) {
                h(this, args);
            }
        }

        internal void OnRemoved (ScreenLayer3DRemovedEventArgs args) {
            ScreenLayer3DRemovedEventHandler h = m_removed;
            if (null != h) {
                h(this, args);
            }
        }

        internal void OnGeometryChanged (ScreenLayer3DGeometryChangedEventArgs args) {
            ScreenLayer3DGeometryChangedEventHandler h = m_geometryChanged;
            if (null != h) {
                h(this, args);
            }
        }

        internal void OnTagChanged (ScreenLayer3DTagChangedEventArgs args) {
            ScreenLayer3DTagChangedEventHandler h = m_tagChanged;
            if (null != h) {
                h(this, args);
            }
        }

        /// <summary>
        /// Cleared carries plain EventArgs rather than a layer-specific argument type.
        /// </summary>
        internal void OnCleared (EventArgs args) {
            ScreenLayer3DClearedEventHandler h = m_cleared;
            if (null != h) {
                h(this, args);
            }
        }

        internal void OnSelectedIndexChanged (ScreenLayer3DSelectedIndexChangedEventArgs args) {
            ScreenLayer3DSelectedIndexChangedEventHandler h = m_selectedIndexChanged;
            if (null != h) {
                h(this, args);
            }
        }

        internal void OnVisibleChanged (ScreenLayer3DVisibleChangedEventArgs args) {
            ScreenLayer3DVisibleChangedEventHandler h = m_visibleChanged;
            if (null != h) {
                h(this, args);
            }
        }

        /// <summary>
        /// Synchronized accessors lock on this instance. Without the lock, two threads combining
        /// delegates at once could each overwrite the other's result and lose a subscriber.
        /// </summary>
        public event ScreenLayer3DAddedEventHandler Added {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { m_added = (ScreenLayer3DAddedEventHandler)Delegate.Combine(m_added, value); }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { m_added = (ScreenLayer3DAddedEventHandler)Delegate.Remove(m_added, value); }
        }

        /// <summary>
        /// Unlike OnAdded, the sender comes from the caller instead of always being this layer.
        /// </summary>
        protected void raise_Added(object value0, ScreenLayer3DAddedEventArgs value1) {
            ScreenLayer3DAddedEventHandler e = m_added;
            if (e != null) {
                e(value0, value1);
            }
        }
        public event ScreenLayer3DRemovedEventHandler Removed {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { m_removed = (ScreenLayer3DRemovedEventHandler)Delegate.Combine(m_removed, value); }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { m_removed = (ScreenLayer3DRemovedEventHandler)Delegate.Remove(m_removed, value); }
        }

        protected void raise_Removed(object value0, ScreenLayer3DRemovedEventArgs value1) {
            ScreenLayer3DRemovedEventHandler e = m_removed;
            if (e != null) {
                e(value0, value1);
            }
        }
        public event ScreenLayer3DGeometryChangedEventHandler GeometryChanged {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { m_geometryChanged = (ScreenLayer3DGeometryChangedEventHandler)Delegate.Combine(m_geometryChanged, value); }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { m_geometryChanged = (ScreenLayer3DGeometryChangedEventHandler)Delegate.Remove(m_geometryChanged, value); }
        }

        protected void raise_GeometryChanged(object value0, ScreenLayer3DGeometryChangedEventArgs value1) {
            ScreenLayer3DGeometryChangedEventHandler e = m_geometryChanged;
            if (e != null) {
                e(value0, value1);
            }
        }
        public event ScreenLayer3DTagChangedEventHandler TagChanged {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { m_tagChanged = (ScreenLayer3DTagChangedEventHandler)Delegate.Combine(m_tagChanged, value); }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { m_tagChanged = (ScreenLayer3DTagChangedEventHandler)Delegate.Remove(m_tagChanged, value); }
        }

        protected void raise_TagChanged(object value0, ScreenLayer3DTagChangedEventArgs value1) {
            ScreenLayer3DTagChangedEventHandler e = m_tagChanged;
            if (e != null) {
                e(value0, value1);
            }
        }
        public event ScreenLayer3DClearedEventHandler Cleared {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { m_cleared = (ScreenLayer3DClearedEventHandler)Delegate.Combine(m_cleared, value); }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { m_cleared = (ScreenLayer3DClearedEventHandler)Delegate.Remove(m_cleared, value); }
        }

        protected void raise_Cleared(object value0, System.EventArgs value1) {
            ScreenLayer3DClearedEventHandler e = m_cleared;
            if (e != null) {
                e(value0, value1);
            }
        }
        public event ScreenLayer3DSelectedIndexChangedEventHandler SelectedIndexChanged {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { m_selectedIndexChanged = (ScreenLayer3DSelectedIndexChangedEventHandler)Delegate.Combine(m_selectedIndexChanged, value); }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { m_selectedIndexChanged = (ScreenLayer3DSelectedIndexChangedEventHandler)Delegate.Remove(m_selectedIndexChanged, value); }
        }

        protected void raise_SelectedIndexChanged(object value0, ScreenLayer3DSelectedIndexChangedEventArgs value1) {
            ScreenLayer3DSelectedIndexChangedEventHandler e = m_selectedIndexChanged;
            if (e != null) {
                e(value0, value1);
            }
        }
        public event ScreenLayer3DVisibleChangedEventHandler VisibleChanged {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { m_visibleChanged = (ScreenLayer3DVisibleChangedEventHandler)Delegate.Combine(m_visibleChanged, value); }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { m_visibleChanged = (ScreenLayer3DVisibleChangedEventHandler)Delegate.Remove(m_visibleChanged, value); }
        }

        protected void raise_VisibleChanged(object value0, ScreenLayer3DVisibleChangedEventArgs value1) {
            ScreenLayer3DVisibleChangedEventHandler e = m_visibleChanged;
            if (e != null) {
                e(value0, value1);
            }
        }
        /// <summary>
        /// Both indices go to the native call as given. Any nonzero native result becomes true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetObjVisibleInViewport (int objIndex, short viewPortIndex) {
            UGC.UGScreenLayer3D* pUGC = m_pUGScreenLayer;
            if (null == pUGC) {
                throw new ObjectDisposedException("ScreenLayer3D", RS.GetString(RS.HasDisposed));
            }
            return Convert.ToBoolean(Module1.GetObjVisibleInViewport(pUGC, objIndex, viewPortIndex));
        }
    }
}
