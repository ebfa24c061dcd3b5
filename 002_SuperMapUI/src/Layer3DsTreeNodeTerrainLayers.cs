/*
 * Represents the scene's collection of terrain layers as a parent node with one child per layer,
 * in collection order. The constructor hooks the collection's events and then builds the children.
 * Add, remove, clear, caption and visibility events are applied to the child at the matching
 * position. This is also how the child nodes' own Rename, Delete and visibility clicks show up in
 * the tree. The node has no visibility of its own and shows at most the type icon.
 * UnregisterEvents detaches the handlers and must be called when the node is discarded.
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
    /// 二三维图层管理器中地形图层集合节点
    /// </summary>
    internal class Layer3DsTreeNodeTerrainLayers : Layer3DsTreeNodeBase
    {
        private TerrainLayers m_TerrainLayers;

        internal Layer3DsTreeNodeTerrainLayers(TerrainLayers terrainLayers)
            : base(Layer3DsTreeNodeDataType.TerrainLayers,false)
        {
            // The collection is stored before RegisterEvents and UpdateChildNode run, because both
            // read it.
            this.m_TerrainLayers = terrainLayers;
            this.Text = StringResources.String_SceneTerrainLayers;
            this.Name = this.Text;
            this.Image = GetTypeBitmap();
            this.Tag = this.m_TerrainLayers;
            this.RegisterEvents();
            this.UpdateChildNode();
        }

        #region  事件处理

        //注册事件
        private void RegisterEvents()
        {
            m_TerrainLayers.Added += new TerrainLayerAddedEventHandler(m_TerrainLayers_Added);
            m_TerrainLayers.Removed += new TerrainLayerRemovedEventHandler(m_TerrainLayers_Removed);
            m_TerrainLayers.TerrainLayerCaptionChanged += new TerrainLayerCaptionChangedEventHandler(m_TerrainLayers_TerrainLayerCaptionChanged);
            m_TerrainLayers.TerrainLayerVisibleChanged += new TerrainLayerVisibleChangedEventHandler(m_TerrainLayers_TerrainLayerVisibleChanged);
            m_TerrainLayers.TerrainLayersCleared+=new EventHandler(m_TerrainLayers_TerrainLayersCleared);
        }

        /// <summary>
        /// Removes the five handlers attached in RegisterEvents. Fresh delegates match because
        /// delegate equality is by target and method.
        /// </summary>
        internal void UnregisterEvents()
        {
            m_TerrainLayers.Added -= new TerrainLayerAddedEventHandler(m_TerrainLayers_Added);
            m_TerrainLayers.Removed -= new TerrainLayerRemovedEventHandler(m_TerrainLayers_Removed);
            m_TerrainLayers.TerrainLayerCaptionChanged -=new TerrainLayerCaptionChangedEventHandler(m_TerrainLayers_TerrainLayerCaptionChanged);
            m_TerrainLayers.TerrainLayerVisibleChanged -= new TerrainLayerVisibleChangedEventHandler(m_TerrainLayers_TerrainLayerVisibleChanged);
            m_TerrainLayers.TerrainLayersCleared -= new EventHandler(m_TerrainLayers_TerrainLayersCleared);
        }


        //地形图层集合被清除事件
        private void m_TerrainLayers_TerrainLayersCleared(object sender, EventArgs args)
        {
            try
            {
                // Children are dropped and the selection is emptied, so the tree keeps no selected
                // node for a removed layer.
                Nodes.Clear();
                (TreeView as Layer3DsTree).SelectedNodes = new TreeNode[0];
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        
        //添加图层事件
        private void m_TerrainLayers_Added(object sender, TerrainLayerAddedEventArgs args)
        {
            try
            {
                Layer3DsTreeNodeBase newNode = new Layer3DsTreeNodeTerrainLayer(args.Layer);
                // The insert position is found by looking up the new layer's Name in the
                // collection after the add. For example, a layer added at index 1 of three becomes
                // child 1, and the later children move down. The new node is then selected.
                Nodes.Insert(m_TerrainLayers.IndexOf(args.Layer.Name), newNode);
                (TreeView as Layer3DsTree).SelectedNodes = new TreeNode[] { newNode };

            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        //移除图层事件
        private void m_TerrainLayers_Removed(object sender, TerrainLayerRemovedEventArgs args)
        {
            try
            {              
                // The event's index is used directly as the child position, and selection then
                // moves to this collection node.
                Nodes.RemoveAt(args.Index);
                (TreeView as Layer3DsTree).SelectedNodes = new TreeNode[] { this };
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        //改变图层可见性事件
        private void m_TerrainLayers_TerrainLayerVisibleChanged(object sender, TerrainLayerVisibleChangedEventArgs args)
        {
            try
            {
                // The child is found by looking up the layer's Name in the collection, which
                // relies on child order matching collection order. If the index has no matching
                // child, the indexer throws and the error is reported rather than propagated.
                Layer3DsTreeNodeBase node = Nodes[m_TerrainLayers.IndexOf(args.Layer.Name)] as Layer3DsTreeNodeBase;                
                node.ObjectVisible = args.IsVisible;
                //使节点区域无效，强制节点重绘
                Rectangle rect = node.Bounds;
                // Invalidates the child's Bounds widened by IMAGEWIDTH per icon, for example 2 ×
                // IMAGEWIDTH when Visible and TypeIcon are both shown, so its visibility icon is
                // redrawn.
                rect.Width += ImageBuilder.IMAGEWIDTH * node.GetIcons().Length;
                TreeView.Invalidate(rect);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

        }

        //改变地形图层的标题事件
        private void m_TerrainLayers_TerrainLayerCaptionChanged(object sender, TerrainLayerCaptionChangedEventArgs args)
        {
            try
            {
                Layer3DsTreeNodeBase node = Nodes[m_TerrainLayers.IndexOf(args.Layer.Name)] as Layer3DsTreeNodeBase;
                // Name is kept equal to Text after a caption change, matching what the child
                // constructor sets.
                node.Text = args.NewCaption;
                node.Name = node.Text;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

        }      

        /// <summary>
        /// 根据地形图层集合和节点类型更新子节点
        /// </summary>
        internal override void UpdateChildNode()
        {
            try
            {
                // Clearing first keeps repeated calls from duplicating children. The collection's
                // enumeration order sets the child order that the index-based handlers depend on.
                Nodes.Clear();
                foreach(TerrainLayer terrainLayer in m_TerrainLayers)
                {
                    Layer3DsTreeNodeTerrainLayer Node = new Layer3DsTreeNodeTerrainLayer(terrainLayer);
                    Nodes.Add(Node);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>       
        /// 返回节点的显示类型
        /// </summary>
        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes icons = TreeIconTypes.None;

            try
            {
                TreeIconTypes visibleIcons = (TreeView as Layer3DsTree).Icons;

                // Only TypeIcon is passed through; the collection node never offers a visibility
                // or selectability icon.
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
        /// 获取节点类型图片
        /// </summary>
        internal override Image GetTypeBitmap()
        {
            Image image = null;

            try
            {
                // If reading the resource image throws, the base image is used.
                image = ControlsResources.Image_Layer3DManager_TerrainLayers;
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
        /// 地形图层集合
        /// </summary>
        public TerrainLayers TerrainLayers
        {
            get
            {
                return this.m_TerrainLayers;
            }
        }

        public Layer3DsTreeNodeTerrainLayer this[int index]
        {
            get
            {
                // Returns null for a child of another type; an out-of-range index throws.
                return Nodes[index] as Layer3DsTreeNodeTerrainLayer;
            }
        }
        #endregion

        /// <summary>
        /// 获取此节点的数据
        /// </summary>
        /// <returns>此节点的数据</returns>
        public override object GetData()
        {
            return this.TerrainLayers;
        }
    }
}
