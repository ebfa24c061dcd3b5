/*
 * Mirrors a scene's screen layer as a tree node with one geometry child per object in the layer,
 * in the same order as the layer's indices. The constructor subscribes to the layer's events and
 * then builds the children from what the layer holds now. After that, the handlers keep the
 * children, labels, selection and visibility icon in step with the layer, always by index.
 * Clicking the visibility icon only flips the layer's IsVisible; the repaint comes back through
 * the VisibleChanged handler. Whoever discards the node must call UnregisterEvents so the layer
 * stops calling into it.
 */
namespace SuperMap.UI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.Realspace;
    using SuperMap.UI.Properties;

    /// <summary>
    /// 二三维图层管理器中屏幕图层节点
    /// </summary>
    internal class Layer3DsTreeNodeScreenLayer3D : Layer3DsTreeNodeBase
    {
        /// <summary>
        /// The layer this node stands for. It is set once in the constructor and read by every
        /// handler without a null check.
        /// </summary>
        private ScreenLayer3D m_ScreenLayer3D;

        internal Layer3DsTreeNodeScreenLayer3D(ScreenLayer3D screenLayer3D)
            : base(Layer3DsTreeNodeDataType.ScreenLayer3D)
        {
            this.m_ScreenLayer3D = screenLayer3D;
            this.Text = StringResources.String_SceneScreenLayer3D;
            this.Name = this.Text;
            this.Image = this.GetTypeBitmap();
            this.Tag = this.m_ScreenLayer3D;
            this.ObjectVisible = this.m_ScreenLayer3D.IsVisible;
            // Events are hooked before the children are built. The handlers rely on
            // UpdateChildNode having made child i match layer object i.
            this.RegisterEvents();
            this.UpdateChildNode();
        }

        #region 事件处理

        //注册事件
        private void RegisterEvents()
        {
            m_ScreenLayer3D.Added += new ScreenLayer3DAddedEventHandler(m_ScreenLayer3D_Added);
            m_ScreenLayer3D.Removed += new ScreenLayer3DRemovedEventHandler(m_ScreenLayer3D_Removed);
            m_ScreenLayer3D.GeometryChanged += new ScreenLayer3DGeometryChangedEventHandler(m_ScreenLayer3D_GeometryChanged);
            m_ScreenLayer3D.SelectedIndexChanged += new ScreenLayer3DSelectedIndexChangedEventHandler(m_ScreenLayer3D_SelectedIndexChanged);
            m_ScreenLayer3D.TagChanged +=new ScreenLayer3DTagChangedEventHandler(m_ScreenLayer3D_TagChanged);
            m_ScreenLayer3D.Cleared += new ScreenLayer3DClearedEventHandler(m_ScreenLayer3D_Cleared);
            m_ScreenLayer3D.VisibleChanged += new ScreenLayer3DVisibleChangedEventHandler(m_ScreenLayer3D_VisibleChanged);
        }

        /// <summary>
        /// Detaches every handler attached in RegisterEvents. Removing a freshly created delegate
        /// works because delegates compare equal by target and method. Without this call the layer
        /// keeps the node reachable and keeps updating it after it leaves the tree.
        /// </summary>
        internal void UnregisterEvents()
        {
            m_ScreenLayer3D.Added -= new ScreenLayer3DAddedEventHandler(m_ScreenLayer3D_Added);
            m_ScreenLayer3D.Removed -= new ScreenLayer3DRemovedEventHandler(m_ScreenLayer3D_Removed);
            m_ScreenLayer3D.GeometryChanged -= new ScreenLayer3DGeometryChangedEventHandler(m_ScreenLayer3D_GeometryChanged);
            m_ScreenLayer3D.SelectedIndexChanged -= new ScreenLayer3DSelectedIndexChangedEventHandler(m_ScreenLayer3D_SelectedIndexChanged);
            m_ScreenLayer3D.TagChanged -= new ScreenLayer3DTagChangedEventHandler(m_ScreenLayer3D_TagChanged);
            m_ScreenLayer3D.Cleared -= new ScreenLayer3DClearedEventHandler(m_ScreenLayer3D_Cleared);
            m_ScreenLayer3D.VisibleChanged -= new ScreenLayer3DVisibleChangedEventHandler(m_ScreenLayer3D_VisibleChanged);
        }

        //添加对象事件
        private void m_ScreenLayer3D_Added(object sender, ScreenLayer3DAddedEventArgs e)
        {
            try
            {
                // The child is inserted at e.Index so child positions keep matching layer indices.
                // For example, adding at index 2 of 4 moves the old children 2 and 3 to positions
                // 3 and 4, and the new child is then selected.
                Layer3DsTreeNodeBase node = new Layer3DsTreeNodeGeometry(e.Geometry,e.Tag);
                Nodes.Insert(e.Index, node);
                (TreeView as Layer3DsTree).SelectedNodes = new TreeNode[] { node };
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        //移除对象事件
        private void m_ScreenLayer3D_Removed(object sender, ScreenLayer3DRemovedEventArgs e)
        {
            try
            {  
                // Once child e.Index is removed, selection moves to this layer node.
                Nodes.RemoveAt(e.Index);
                (TreeView as Layer3DsTree).SelectedNodes = new TreeNode[] { this };
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        //修改对象事件
        private void m_ScreenLayer3D_GeometryChanged(object sender, ScreenLayer3DGeometryChangedEventArgs e)
        {
            try
            {
                // The child is rebuilt only when the geometry type changes; a change that keeps
                // the same type leaves the existing child as it is. The replacement reads its tag
                // from the layer at the same index so its label is kept. It is selected with the
                // single-node SelectedNode.
                if ((Nodes[e.Index] as Layer3DsTreeNodeGeometry).Geometry.Type != e.Geometry.Type)
                {
                    Nodes.RemoveAt(e.Index);
                    Layer3DsTreeNodeBase node = new Layer3DsTreeNodeGeometry(e.Geometry, m_ScreenLayer3D.GetTag(e.Index));
                    Nodes.Insert(e.Index, node);
                    TreeView.SelectedNode = node;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        //选中对象改变事件
        private void m_ScreenLayer3D_SelectedIndexChanged(object sender, ScreenLayer3DSelectedIndexChangedEventArgs e)
        {
            try
            {
                // Only a selection is copied into the tree; a deselection event leaves the tree's
                // selection unchanged.
                if (e.IsSelected)
                {
                    this.TreeView.SelectedNode = this.Nodes[e.Index];
                }

            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        //对象标记改变事件      
        private void m_ScreenLayer3D_TagChanged(object sender, ScreenLayer3DTagChangedEventArgs e)
        {
            try
            {
                // The tag becomes the child's label, and Name is kept equal to Text.
                Nodes[e.Index].Text = e.Tag;
                Nodes[e.Index].Name = Nodes[e.Index].Text;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        //对象被清除事件
        private void m_ScreenLayer3D_Cleared(object sender, EventArgs e)
        {
            // Drops every child but leaves the selection alone, whereas the terrain collection
            // node empties the selection when it is cleared.
            Nodes.Clear();
        }

        //图层可见性改变事件
        private void m_ScreenLayer3D_VisibleChanged(object sender, ScreenLayer3DVisibleChangedEventArgs e)
        {
            try
            {
                ObjectVisible = e.IsVisible;
                //使节点区域无效，强制节点重绘
                Rectangle rect = Bounds;
                // The repainted area is the node's Bounds widened by one IMAGEWIDTH per icon. With
                // the Visible and TypeIcon icons both shown, it grows by 2 × IMAGEWIDTH, so the
                // icon area is redrawn along with the label.
                rect.Width += ImageBuilder.IMAGEWIDTH * GetIcons().Length;
                TreeView.Invalidate(rect);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 点击可视图标
        /// </summary>
        internal override void OnClickVisibleBitmap()
        {
            try
            {
                // Only the layer changes here; ObjectVisible and the repaint follow from the
                // VisibleChanged handler above.
                ScreenLayer3D.IsVisible = !ScreenLayer3D.IsVisible;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 根据屏幕图层和节点类型更新子节点
        /// </summary>
        internal override void UpdateChildNode()
        {
            try
            {
                // Clearing first lets this run again without duplicating children. Child i is
                // built from object i and its tag, which the index-based handlers depend on.
                Nodes.Clear();
                for (int i = 0; i < m_ScreenLayer3D.Count; i++)
                {
                    Layer3DsTreeNodeGeometry node = new Layer3DsTreeNodeGeometry(m_ScreenLayer3D.Get(i), m_ScreenLayer3D.GetTag(i));                    
                    Nodes.Add(node);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Passes through only Visible and TypeIcon, each only when the tree's Icons flags include
        /// it. If the tree is not a Layer3DsTree, the error is reported and None is returned.
        /// </summary>
        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes icons = TreeIconTypes.None;

            try
            {
                TreeIconTypes visibleIcons = (TreeView as Layer3DsTree).Icons;

                if ((visibleIcons & TreeIconTypes.Visible) == TreeIconTypes.Visible)
                {
                    icons |= TreeIconTypes.Visible;
                }
                if ((visibleIcons & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                {
                    icons |= TreeIconTypes.TypeIcon;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return icons;
        }

        /// <summary>
        /// SimpleMode swaps the visible/unvisible image pair for the checked/unchecked pair. Both
        /// pairs read the layer's own IsVisible rather than ObjectVisible.
        /// </summary>
        internal override Image GetVisibleBitmap()
        {
            if ((TreeView as Layer3DsTree).SimpleMode)
            {
                if (!m_ScreenLayer3D.IsVisible)
                {
                    return ControlsResources.Image_Layer_UnChecked;
                }
                else
                {
                    return ControlsResources.Image_Layer_Checked;
                }
            }

            if (!m_ScreenLayer3D.IsVisible)
            {
                return ControlsResources.Image_Layer_Unvisible;
            }
            else
            {
                return ControlsResources.Image_Layer_Visible;
            }
        }
        
        /// <summary>
        /// 获取节点类型图片
        /// </summary>
        internal override Image GetTypeBitmap()
        {
            Image image = null;

            try
            {
                // If reading the resource image throws, the base class image is used instead.
                image = ControlsResources.Image_Layer3DManager_ScreenLayer3D;
            }
            catch
            {
                image = base.GetTypeBitmap();
            }

            return image;
        }

        #endregion

        #region 公共属性
        /// <summary>
        /// 屏幕图层
        /// </summary>
        public ScreenLayer3D ScreenLayer3D
        {
            get
            {
                return this.m_ScreenLayer3D;
            }
        }

        /// <summary>
        /// Returns the child at index as a geometry node, or null if that child is of another type;
        /// an out-of-range index throws.
        /// </summary>
        public Layer3DsTreeNodeGeometry this[int index]
        {
            get
            {
                return Nodes[index] as Layer3DsTreeNodeGeometry;
            }
        }
        #endregion

        /// <summary>
        /// 获取此节点的数据
        /// </summary>
        /// <returns>此节点的数据</returns>
        public override object GetData()
        {
            return this.ScreenLayer3D;
        }
    }
}
