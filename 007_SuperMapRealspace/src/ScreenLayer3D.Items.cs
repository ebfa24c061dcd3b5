using System;
using SuperMap.Data;

namespace SuperMap.Realspace {
    public partial class ScreenLayer3D {
        /// <summary>
        /// 屏幕图层中对象的个数。
        /// </summary>
        public unsafe int Count {
            get {
                // Every member checks the native layer pointer first, so use after disposal throws
                // instead of reaching the engine.
                if (null == m_pUGScreenLayer) {
                    throw new ObjectDisposedException("ScreenLayer3D", RS.GetString(RS.HasDisposed));
                }
                return Module1.GetScreenLayerCount(m_pUGScreenLayer);
            }
        }

        /// <summary>
        /// 屏幕图层是否可见。
        /// </summary>
        public unsafe bool IsVisible {
            get {
                if (null == m_pUGScreenLayer) {
                    throw new ObjectDisposedException("ScreenLayer3D", RS.GetString(RS.HasDisposed));
                }
                return Module1.IsScreenLayerVisible(m_pUGScreenLayer) != 0;
            }
            set {
                if (null == m_pUGScreenLayer) {
                    throw new ObjectDisposedException("ScreenLayer3D", RS.GetString(RS.HasDisposed));
                }
                // Convert.ToByte maps true to 1 and false to 0 for the engine.
                Module1.SetScreenLayerVisible(m_pUGScreenLayer, Convert.ToByte(value));
                // VisibleChanged is raised on every set, even when the value does not change.
                OnVisibleChanged(new ScreenLayer3DVisibleChangedEventArgs(value));
            }
        }

        /// <summary>
        /// 向屏幕图层添加一个带标签的几何对象，返回它的索引。
        /// </summary>
        public unsafe int Add (Geometry geometry, string tag, bool isSelected, bool isVisible) {
            if (null == m_pUGScreenLayer) {
                throw new ObjectDisposedException("ScreenLayer3D", RS.GetString(RS.HasDisposed));
            }
            if (null == geometry) {
                throw new ArgumentNullException("geometry", RS.GetString(RS.ArgumentIsNull));
            }
            // The tag is checked before anything is added, so a rejected tag leaves the layer
            // unchanged and raises no Added event.
            CheckTag(tag);
            // The index is the one the engine assigns; it is passed to Added and returned
            // unchanged.
            int index = Module1.AddScreenGeometry(m_pUGScreenLayer, geometry, tag, Convert.ToByte(isSelected), Convert.ToByte(isVisible));
            // Added is raised after the native add, so handlers can already read the object at
            // that index.
            OnAdded(new ScreenLayer3DAddedEventArgs(index, geometry, tag));
            return index;
        }

        /// <summary>
        /// 返回指定索引处几何对象的副本。
        /// </summary>
        public unsafe Geometry Get (int index) {
            if (null == m_pUGScreenLayer) {
                throw new ObjectDisposedException("ScreenLayer3D", RS.GetString(RS.HasDisposed));
            }
            // CheckIndex runs before any native access in every member that takes an index.
            CheckIndex(index);
            return Module1.GetScreenGeometry(m_pUGScreenLayer, index);
        }

        /// <summary>
        /// 设置指定索引处对象的标签。
        /// </summary>
        public unsafe void SetTag (int index, string tag) {
            if (null == m_pUGScreenLayer) {
                throw new ObjectDisposedException("ScreenLayer3D", RS.GetString(RS.HasDisposed));
            }
            CheckIndex(index);
            // The index and then the tag are checked before the native call, so a failing check
            // keeps the old tag and raises no TagChanged.
            CheckTag(tag);
            Module1.SetScreenGeometryTag(m_pUGScreenLayer, index, tag);
            OnTagChanged(new ScreenLayer3DTagChangedEventArgs(index, tag));
        }

        /// <summary>
        /// 指定索引处的对象是否被选中。
        /// </summary>
        public unsafe bool IsSelected (int index) {
            if (null == m_pUGScreenLayer) {
                throw new ObjectDisposedException("ScreenLayer3D", RS.GetString(RS.HasDisposed));
            }
            CheckIndex(index);
            return Module1.IsScreenGeometrySelected(m_pUGScreenLayer, index) != 0;
        }

        /// <summary>
        /// 选中或取消选中指定索引处的对象。
        /// </summary>
        public unsafe void SetSelected (int index, bool isSelected) {
            if (null == m_pUGScreenLayer) {
                throw new ObjectDisposedException("ScreenLayer3D", RS.GetString(RS.HasDisposed));
            }
            CheckIndex(index);
            Module1.SetScreenGeometrySelected(m_pUGScreenLayer, index, Convert.ToByte(isSelected));
            // SelectedIndexChanged is raised even when the object was already in that state.
            OnSelectedIndexChanged(new ScreenLayer3DSelectedIndexChangedEventArgs(index, isSelected));
        }

        /// <summary>
        /// 移除指定索引处的对象。
        /// </summary>
        public unsafe bool Remove (int index) {
            if (null == m_pUGScreenLayer) {
                throw new ObjectDisposedException("ScreenLayer3D", RS.GetString(RS.HasDisposed));
            }
            CheckIndex(index);
            // A bad index throws from CheckIndex, so this method only ever returns true, unlike
            // TerrainLayers.Remove.
            Module1.RemoveScreenGeometry(m_pUGScreenLayer, index);
            OnRemoved(new ScreenLayer3DRemovedEventArgs(index));
            return true;
        }

        /// <summary>
        /// 返回指定索引处对象的标签。
        /// </summary>
        public unsafe string GetTag (int index) {
            if (null == m_pUGScreenLayer) {
                throw new ObjectDisposedException("ScreenLayer3D", RS.GetString(RS.HasDisposed));
            }
            CheckIndex(index);
            return Module1.GetScreenGeometryTag(m_pUGScreenLayer, index);
        }
    }
}
