/*
 * Defines event-argument classes for terrain layers being added, removed, having their caption
 * changed, or shown and hidden. Each derives from TerrainLayerEventArgs, which holds only the
 * layer; subclasses add their own read-only values through the constructor. Unlike
 * Layer3DEventArgs there is no group data and no -1 index default.
 */
using System;

namespace SuperMap.Realspace
{
    /// <summary>
    /// TerrainLayer 事件参数基类。
    /// </summary>
    public class TerrainLayerEventArgs : EventArgs
    {
        private TerrainLayer m_layer;

        /// <summary>
        /// Protected, so arguments can only be built as one of the subclasses.
        /// </summary>
        protected TerrainLayerEventArgs(TerrainLayer layer)
        {
            m_layer = layer;
        }

        public TerrainLayer Layer
        {
            get { return m_layer; }
        }
    }

    /// <summary>
    /// 添加 TerrainLayer 事件参数类。
    /// </summary>
    public class TerrainLayerAddedEventArgs : TerrainLayerEventArgs
    {
        public TerrainLayerAddedEventArgs(TerrainLayer layer)
            : base(layer)
        {
        }
    }

    /// <summary>
    /// 移除 TerrainLayer 事件参数类。
    /// </summary>
    public class TerrainLayerRemovedEventArgs : TerrainLayerEventArgs
    {
        /// <summary>
        /// Set only from the constructor argument; there is no -1 default as in Layer3DEventArgs.
        /// </summary>
        private int m_index;
        private String m_name;

        /// <summary>
        /// Layer, name and index are stored as given; a null name is kept as null.
        /// </summary>
        public TerrainLayerRemovedEventArgs(TerrainLayer layer, String name, int index)
            : base(layer)
        {
            m_index = index;
            m_name = name;
        }

        public int Index
        {
            get { return m_index; }
        }

        /// <summary>
        /// 图层名
        /// </summary>
        public string Name
        {
            get
            {
                return m_name;
            }
        }
    }

    /// <summary>
    /// TerrainLayer 标题改变事件参数类。
    /// </summary>
    public class TerrainLayerCaptionChangedEventArgs : TerrainLayerEventArgs
    {
        private String m_oldCaption;
        private String m_newCaption;

        /// <summary>
        /// Captions are stored unchecked; equal old and new values are not filtered out.
        /// </summary>
        public TerrainLayerCaptionChangedEventArgs(TerrainLayer layer, String oldCaption, String newCaption)
            : base(layer)
        {
            m_oldCaption = oldCaption;
            m_newCaption = newCaption;
        }

        /// <summary>
        /// 标题修改前
        /// </summary>
        public string OldCaption
        {
            get
            {
                return m_oldCaption;
            }
        }

        /// <summary>
        /// 标题修改后
        /// </summary>
        public string NewCaption
        {
            get
            {
                return m_newCaption;
            }
        }
    }

    /// <summary>
    /// 三维图层的可见性改变事件参数类。
    /// </summary>
    public class TerrainLayerVisibleChangedEventArgs : TerrainLayerEventArgs
    {
        private bool m_isVisible;

        /// <summary>
        /// The flag is stored exactly as the raiser passes it.
        /// </summary>
        public TerrainLayerVisibleChangedEventArgs(TerrainLayer layer, bool isVisible)
            : base(layer)
        {
            m_isVisible = isVisible;
        }

        /// <summary>
        /// 图层是否可见
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return m_isVisible;
            }
        }
    }
}
