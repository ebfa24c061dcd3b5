/*
 * Defines event-argument classes for changes to 3D layers: added, removed, caption, selectable,
 * editable, visible, shadow-enabled and always-render. All derive from Layer3DEventArgs, which
 * holds the layer plus optional position data: index, parent group, and whether the layer is a
 * group. Only the four-argument base constructor fills that position data; the one-argument
 * constructor leaves the index at -1, the group null and the group flag false. Added and removed
 * arguments that take an index but use the short base constructor write the protected m_index
 * field directly, while the other subclasses pass just the layer and add one value of their own.
 */
using System;

namespace SuperMap.Realspace
{
    public class Layer3DEventArgs : EventArgs
    {
        private Layer3D m_layer;
        private Layer3DGroup m_layerGroup;
        private bool m_isLayerGroup;
        /// <summary>
        /// -1 marks that no index was supplied; it stays so for every constructor that neither
        /// passes an index to the base nor assigns this field, for example
        /// Layer3DAddedEventArgs(layer).
        /// </summary>
        protected int m_index = -1;

        /// <summary>
        /// Protected, so only subclasses build arguments; this overload leaves the group data
        /// unset.
        /// </summary>
        protected Layer3DEventArgs(Layer3D layer)
        {
            m_layer = layer;
        }

        /// <summary>
        /// Fills all four values; used by the full Added and Removed constructors.
        /// </summary>
        protected Layer3DEventArgs(Layer3D layer, int index, Layer3DGroup parentGroup, bool isLayerGroup)
        {
            m_layer = layer;
            m_index = index;
            m_layerGroup = parentGroup;
            m_isLayerGroup = isLayerGroup;
        }

        public Layer3D Layer
        {
            get { return m_layer; }
        }

        /// <summary>The group holding the layer, or null for a layer at the top of the scene.</summary>
        public Layer3DGroup LayerGroup
        {
            get { return m_layerGroup; }
        }

        /// <summary>
        /// Reads -1 unless a constructor supplied an index.
        /// </summary>
        public int Index
        {
            get { return m_index; }
        }

        public bool IsLayerGroup
        {
            get { return m_isLayerGroup; }
        }
    }

    /// <summary>
    /// 三维图层已添加事件参数类。
    /// </summary>
    public class Layer3DAddedEventArgs : Layer3DEventArgs
    {
        // 构造方法。
        public Layer3DAddedEventArgs(Layer3D layer, int index, Layer3DGroup parentGroup, bool isLayerGroup)
            : base(layer, index, parentGroup, isLayerGroup)
        {
        }
        /// <summary>
        /// base(layer) cannot take an index, so it is stored here afterwards; LayerGroup stays null
        /// and IsLayerGroup false.
        /// </summary>
        public Layer3DAddedEventArgs(Layer3D layer, int index)
            : base(layer)
        {
            m_index = index;
        }
        public Layer3DAddedEventArgs(Layer3D layer)
            : base(layer)
        {
        }
    }

    /// <summary>
    /// 三维图层移除事件参数类
    /// </summary>
    public class Layer3DRemovedEventArgs : Layer3DEventArgs
    {
        /// <summary>
        /// Null when the (layer, index) constructor is used, since that constructor never assigns a
        /// name.
        /// </summary>
        private String m_name;

        public Layer3DRemovedEventArgs(Layer3D layer, String name, int index, Layer3DGroup parentGroup, bool isLayerGroup)
            :
            base(layer, index, parentGroup, isLayerGroup)
        {
            m_name = name;
        }
        /// <summary>
        /// Leaves Name null; Index comes from the argument and the group data stays unset.
        /// </summary>
        public Layer3DRemovedEventArgs(Layer3D layer, int index)
            : base(layer)
        {
            m_index = index;
        }
        public Layer3DRemovedEventArgs(Layer3D layer, String name, int index)
            : base(layer)
        {
            m_name = name;
            m_index = index;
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
    /// 三维图层标题改变事件参数类。
    /// </summary>
    public class Layer3DCaptionChangedEventArgs : Layer3DEventArgs
    {
        private String m_oldCaption;
        private String m_newCaption;

        /// <summary>
        /// Old and new captions are stored as given, with no check that they differ; Index reads
        /// -1.
        /// </summary>
        public Layer3DCaptionChangedEventArgs(Layer3D layer, String oldCaption, String newCaption)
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
    /// 三维图层可选性改变事件参数类。
    /// </summary>
    public class Layer3DSelectableChangedEventArgs : Layer3DEventArgs
    {
        private bool m_isSelectable;

        /// <summary>
        /// Like the other single-value subclasses, Index reads -1 and LayerGroup null because only
        /// the layer reaches the base.
        /// </summary>
        public Layer3DSelectableChangedEventArgs(Layer3D layer, bool isSelectable)
            : base(layer)
        {
            m_isSelectable = isSelectable;
        }

        /// <summary>
        /// 图层是否可选
        /// </summary>
        public bool IsSelectable
        {
            get
            {
                return m_isSelectable;
            }
        }
    }

    /// <summary>
    /// 三维图层可编辑性改变事件参数类。
    /// </summary>
    public class Layer3DEditableChangedEventArgs : Layer3DEventArgs
    {
        private bool m_isEditable;

        public Layer3DEditableChangedEventArgs(Layer3D layer, bool isEditable)
            : base(layer)
        {
            m_isEditable = isEditable;
        }

        /// <summary>
        /// 图层是否可编辑
        /// </summary>
        public bool IsEditable
        {
            get
            {
                return m_isEditable;
            }
        }
    }

    /// <summary>
    /// 三维图层的可见性改变事件参数类。
    /// </summary>
    public class Layer3DVisibleChangedEventArgs : Layer3DEventArgs
    {
        private bool m_isVisible;

        public Layer3DVisibleChangedEventArgs(Layer3D layer, bool isVisible)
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

    /// <summary>
    /// 图层阴影改变触发的事件参数类
    /// </summary>
    public class Layer3DShadowEnabledChangedEventArgs : Layer3DEventArgs
    {
        private bool m_isShadowEnabled;

        public Layer3DShadowEnabledChangedEventArgs(Layer3D layer, bool isShadowEnabled)
            : base(layer)
        {
            m_isShadowEnabled = isShadowEnabled;
        }

        /// <summary>
        /// 图层阴影的启用状态
        /// </summary>
        public bool IsShadowEnabled
        {
            get
            {
                return m_isShadowEnabled;
            }
        }
    }

    /// <summary>
    /// 图层AlwaysRender类型改变触发的事件参数类
    /// </summary>
    public class Layer3DAlwaysRenderChangedEventArgs : Layer3DEventArgs
    {
        private bool m_isAlwaysRender;

        public Layer3DAlwaysRenderChangedEventArgs(Layer3D layer, bool isAlwaysRender)
            : base(layer)
        {
            m_isAlwaysRender = isAlwaysRender;
        }

        /// <summary>
        /// 图层的AlwaysRender类型
        /// </summary>
        public bool IsAlwaysRender
        {
            get
            {
                return m_isAlwaysRender;
            }
        }
    }
}
