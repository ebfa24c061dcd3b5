/*
 * Defines the managed side of a 3D tracking layer and the event-argument classes for screen-layer
 * changes. TrackingLayer3D holds native tracking-layer and scene pointers plus a scene-window
 * pointer. ClearHandle sets the tracking-layer and scene pointers to null but leaves the window
 * pointer as it is. Each argument class stores the values passed to its constructor and returns
 * them through read-only properties, so handlers cannot change them.
 */
using System;
using System.Text;
using SuperMap.Data;
using UGC;
using System.Runtime.InteropServices;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 跟踪图层对象。
    /// 跟踪图层管理模块用于管理跟踪图层对象。
    /// 可以在三维场景中，通过向跟踪图层管理模块添加点、线、矩形和文本等对象构成跟踪图层。
    /// 在场景中，用户可以创建多个跟踪图层，设置跟踪图层是否可见，控制跟踪图层的显示和隐藏，以及对跟踪图层中不同的地物应用三维特效渲染等操作。
    /// 使用跟踪图层对象，可以实现用户自定义地物的目标查询等操作。
    /// 默认情况下，图层管理模块提供一个默认的跟踪图层，用于承载用户添加的在整个漫游过程中都不会消失的跟踪对象（如文本等）。
    /// </summary>
    public partial class TrackingLayer3D
    {
        private unsafe UGC.UGTrackingLayer3D* m_pTrackingLayer;
        private unsafe UGC.UGScene3D* m_pScene3D;
        /// <summary>
        /// Internal, so other code in the assembly can read or assign it; neither the constructor
        /// nor ClearHandle touches it.
        /// </summary>
        internal unsafe UGC.UGSceneEditorWnd* m_pUGSceneWindow;

        //检查索引是否有效
        private void CheckIndex(int index)
        {
            // Valid indices run from 0 to Count - 1, so an empty layer rejects every index.
            if (index < 0 || index >= this.Count)
            {
                // Uses the two-argument constructor, so the rejected value is not part of the
                // exception.
                throw new ArgumentOutOfRangeException("index", RS.GetString(RS.ArgumentOutOfRange));
            }
        }

        internal unsafe TrackingLayer3D(UGC.UGTrackingLayer3D* pTrackingLayer, UGC.UGScene3D* pScene3D)
        {
            // Only stores the two pointers; m_pUGSceneWindow is not set here.
            m_pTrackingLayer = pTrackingLayer;
            m_pScene3D = pScene3D;
        }
      
        internal unsafe void ClearHandle()
        {
            // Leaves m_pUGSceneWindow as it is.
            m_pTrackingLayer = null;
            m_pScene3D = null;
        }

    }

    /// <summary>
    /// 屏幕图层可见事件相关属性类。
    /// </summary>
    public class ScreenLayer3DVisibleChangedEventArgs : EventArgs
    {
        private bool m_isVisible;

        /// <summary>
        /// 使用指定的参数初始化类的新实例。
        /// </summary>
        /// <param name="isVisible">屏幕图层是否可见。</param>
        public ScreenLayer3DVisibleChangedEventArgs([MarshalAs(UnmanagedType.U1)]bool isVisible)
        {
            // The U1 attribute marks the bool as a single byte when it is marshalled.
            this.m_isVisible = isVisible;
        }

        /// <summary>
        /// 屏幕图层是否可见。
        /// </summary>
        public bool IsVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_isVisible;
            }
        }
    }

    /// <summary>
    /// 屏幕图层项添加事件相关属性类。
    /// </summary>
    public class ScreenLayer3DAddedEventArgs : EventArgs
    {
        private int m_index;
        private Geometry m_geometry;
        private string m_tag;
        /// <summary>
        /// 使用指定的参数初始化类的新实例。
        /// </summary>
        public ScreenLayer3DAddedEventArgs(int index, Geometry geometry, string tag)
        {
            // Stores all three values as given, with no null or range checks.
            this.m_index = index;
            this.m_geometry = geometry;
            this.m_tag = tag;
        }

        /// <summary>
        /// 屏幕图层中项的位置。
        /// </summary>
        public int Index
        {
            // The position of the added item in the screen layer.
            get
            {
                return this.m_index;
            }
        }

        /// <summary>
        /// 屏幕图层中项几何对象。
        /// </summary>
        public Geometry Geometry
        {
            get
            {
                return this.m_geometry;
            }
        }

        /// <summary>
        /// 屏幕图层中项的属性字符串。
        /// </summary>
        public string Tag
        {
            get
            {
                return this.m_tag;
            }
        }
    }

    /// <summary>
    /// 屏幕图层项删除事件相关属性类。
    /// </summary>
    public class ScreenLayer3DRemovedEventArgs : EventArgs
    {
        private int m_index;
        /// <summary>
        /// 使用指定的参数初始化类的新实例。
        /// </summary>
        public ScreenLayer3DRemovedEventArgs(int index)
        {
            // The position the item had before it was removed.
            this.m_index = index;
        }
        /// <summary>
        /// 屏幕图层中删除项的位置。
        /// </summary>
        public int Index
        {
            get
            {
                return this.m_index;
            }
        }
    }

    /// <summary>
    /// 屏幕图层项修改事件相关属性类。
    /// </summary>
    public class ScreenLayer3DGeometryChangedEventArgs : EventArgs
    {
        private int m_index;
        private Geometry m_geometry;
        /// <summary>
        /// 使用指定的参数初始化类的新实例。
        /// </summary>
        public ScreenLayer3DGeometryChangedEventArgs(int index, Geometry geometry)
        {
            // Stores the index and the geometry as given.
            this.m_index = index;
            this.m_geometry = geometry;
        }
        /// <summary>
        /// 屏幕图层中修改项的位置。
        /// </summary>
        public int Index
        {
            get
            {
                return this.m_index;
            }
        }

        /// <summary>
        /// 屏幕图层中修改项的几何对象。
        /// </summary>
        public Geometry Geometry
        {
            get
            {
                return this.m_geometry;
            }
        }
    }

    /// <summary>
    /// 屏幕图层项修改 Tag 事件相关属性类。
    /// </summary>
    public class ScreenLayer3DTagChangedEventArgs : EventArgs
    {
        private int m_index;
        private string m_tag;
        /// <summary>
        /// 使用指定的参数初始化类的新实例。
        /// </summary>
        public ScreenLayer3DTagChangedEventArgs(int index, string tag)
        {
            // Stores the index and the new tag as given.
            this.m_index = index;
            this.m_tag = tag;
        }
        /// <summary>
        /// 屏幕图层中修改项的位置。
        /// </summary>
        public int Index
        {
            get
            {
                return this.m_index;
            }
        }

        /// <summary>
        /// 屏幕图层中修改的Tag属性。
        /// </summary>
        public string Tag
        {
            get
            {
                return this.m_tag;
            }
        }
    }

    /// <summary>
    /// 屏幕图层项修改 SelectedIndex 事件相关属性类。
    /// </summary>
    public class ScreenLayer3DSelectedIndexChangedEventArgs : EventArgs
    {
        private int m_index;
        private bool m_isSelected;
        /// <summary>
        /// 使用指定的参数初始化类的新实例。
        /// </summary>
        public ScreenLayer3DSelectedIndexChangedEventArgs(int index, [MarshalAs(UnmanagedType.U1)]bool isSelected)
        {
            // Stores the index and the new selection state.
            this.m_index = index;
            this.m_isSelected = isSelected;
        }
        /// <summary>
        /// 屏幕图层中修改项的位置。
        /// </summary>
        public int Index
        {
            get
            {
                return this.m_index;
            }
        }
        /// <summary>
        /// 屏幕图层中修改项的选择状态。
        /// </summary>
        public bool IsSelected
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_isSelected;
            }
        }
    }
}
