/*
 * Shows a map layer group as a node in the layers tree. The constructor records the group, caption
 * and owning tree, registers the node in the tree's group lookup, and then builds one child node
 * per member layer through LayersTreeNodeLayer.CreateNodeLayer. Clicking the visibility icon
 * inverts the group's visibility; when this node is in the current multi-selection, every selected
 * group or layer node gets the same new value, and the reference map is then refreshed. Renaming
 * writes the caption to the layer, and removal detaches the group from its parent group or from
 * the map's layer list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    /// <summary>
    /// 结点类LayersTreeNodeLayerGroup，LayersTreeNodeLayer的子类，显示【LayerGroups】数据集合的数据。</summary>
    /// <remarks>
    /// 由LayersTree的UpdateNodeDatas方法通过Map来创建。
    /// </remarks>
    internal class LayersTreeNodeLayerGroup : LayersTreeNodeLayer
    {
        /// <summary>
        /// Group this node stands for, typed as LayerGroup so its member layers can be enumerated
        /// in UpdateChildNode without casting the base Layer.
        /// </summary>
        private LayerGroup m_layerGroup;

        //保存关联的显示控件.            
        internal LayersTreeNodeLayerGroup(Map map, LayerGroup layerGroup, TreeView owner)
            : base(map, layerGroup, owner)
        {
            m_type = LayersTreeNodeDataType.LayerGroup;
            m_layerGroup = layerGroup;
            this.Text = m_layerGroup.Caption;
            this.Name = this.Text;
            // Owner must be assigned before UpdateChildNode runs below, because each child node is
            // created with it.
            this.Owner = owner;

            // Keys the tree's lookup by the group; a second node for the same group replaces the
            // earlier entry because the indexer overwrites. With a null owner no entry is made.
            if (this.Owner != null)
            {
                (this.Owner as LayersTree).GroupNodeDic[this.m_layerGroup] = this;
            }

            UpdateChildNode();
        }

        /// <summary>
        /// 结点对应的图层组。
        /// </summary>        
        internal LayerGroup LayerGroup
        {
            get { return this.m_layerGroup; }
        }

        /// <summary>
        /// 结点真正的所属容器 
        /// </summary>
        private TreeView Owner
        {
            // Tree passed in at construction, kept apart from TreeView, which stays null until the
            // node is actually added to a tree.
            get;
            set;
        }

        /// <summary>
        /// 从当前结点获取数据。
        /// </summary>        
        public override Object GetData()
        {
            return this.LayerGroup;
        }

        
        /// <summary>
        /// Assumes all icons while the node is not yet in a LayersTree, then keeps only the
        /// visibility and type icons that the tree's Icons flags allow; for example, Icons set to
        /// Visible alone yields just Visible.
        /// </summary>
        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes retValue = TreeIconTypes.None;

            TreeIconTypes types = TreeIconTypes.AllIcon;
            LayersTree tree = this.TreeView as LayersTree;
            if (tree != null)
            {
                types = tree.Icons;
            }

            if ((types & TreeIconTypes.Visible) == TreeIconTypes.Visible)
            {
                retValue |= TreeIconTypes.Visible;
            }

            if ((types & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
            {
                retValue |= TreeIconTypes.TypeIcon;
            }

            return retValue;
        }
        /// <summary>
        /// 按照内部的数据集合按先后顺序添加相关图层。
        /// </summary>       
        internal override void UpdateChildNode()
        {
            // Clears first so that repeated calls rebuild the children rather than append
            // duplicates.
            this.Nodes.Clear();
            LayersTreeNodeBase node = null;
            // Children follow the group's enumeration order; a member for which CreateNodeLayer
            // returns null gets no node.
            foreach (Layer subLayer in m_layerGroup)
            {
                node = LayersTreeNodeLayer.CreateNodeLayer(Map, subLayer, this.Owner);

                if (node != null)
                {
                    this.Nodes.Add(node);
                }
            }
        }
        
        /// <summary>
        /// 生成存储结点的图形
        /// </summary>
        /// <remarks>包括存储类型，名称等信息</remarks>
        /// <seealso cref="LayersTreeNodeBase.BuildImage()"/>
        protected override void BuildImage()
        {
            try
            {
                // Resource failures are reported through TraceMessage instead of being thrown to
                // the tree.
                this.m_image = ControlsResources.Image_Layer_LayerGroup;
            }
            catch (System.Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        internal override Image GetVisibleBitmap()
        {
            return this.GetLayerVisibleBitmap(m_layerGroup.IsVisible);
        }

        internal override void OnClickVisibleBitmap()
        {
            try
            {
                // Read once from this node, so all selected nodes end up with the same value even
                // if they differed; e.g. this group hidden and another selected layer visible
                // makes both visible.
                bool visible = !this.Layer.IsVisible;

                MultiSelectableTree tree = this.TreeView as MultiSelectableTree;
                bool visibleChanged = false;
                // The change spreads to the selection only when the clicked node is part of it;
                // otherwise only this group is toggled.
                if (tree.SelectedNodesList.Contains(this))
                {
                    List<TreeNode> selectedNodes = new List<TreeNode>();
                    // Iterates over a copy of the selection, so the loop does not run over
                    // SelectedNodesList itself while layers change.
                    selectedNodes.AddRange(tree.SelectedNodesList.ToArray());
                    LayerGroup layerGroup = null;
                    Layer layer = null;
                    foreach (TreeNode node in selectedNodes)
                    {
                        // Group nodes are tested first because LayersTreeNodeLayerGroup derives
                        // from LayersTreeNodeLayer and would also match the second branch.
                        if (node is LayersTreeNodeLayerGroup)
                        {
                            layerGroup = (node as LayersTreeNodeLayerGroup).LayerGroup;

                            // NeedVisibleRefresh is consulted only until one node reports true;
                            // the flag then decides whether the reference map is refreshed.
                            if (!visibleChanged)
                            {
                                visibleChanged = ObjectsToolkit.NeedVisibleRefresh(layerGroup, Map);
                            }
                            layerGroup.IsVisible = visible;
                        }
                        else if (node is LayersTreeNodeLayer)
                        {                            
                            layer = (node as LayersTreeNodeLayer).Layer;

                            // Hiding a layer also clears its selection; showing it leaves the
                            // selection alone.
                            if (layer.Selection != null && layer.Selection.Count > 0 && !visible)
                            {
                                layer.Selection.Clear();
                            }

                            if (!visibleChanged)
                            {
                                visibleChanged = ObjectsToolkit.NeedVisibleRefresh(layer, Map);
                            }

                            layer.IsVisible = visible;                            
                        }
                    }
                }
                else
                {
                    // In this branch visibleChanged stays false when passed to
                    // RefreshReferenceMap.
                    this.LayerGroup.IsVisible = visible;                    
                }

                this.RefreshReferenceMap(visibleChanged);
            }
            catch (System.Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        internal override bool SetCaption(string caption)
        {
            bool success = false;
            try
            {
                // Returns false when there is no layer or when setting the caption throws.
                if (this.Layer != null)
                {
                    this.Layer.Caption = caption;
                    success = true;
                }
            }
            catch (System.Exception exception)
            {
                TraceMessage.Show(exception);
            }
            return success;
        }

        internal override bool CanRename
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Virtual so that derived group nodes, such as the mosaic group node, can refuse drops.
        /// </summary>
        internal virtual bool CanDropIn
        {
            get
            {
                return true;
            }
        }

        internal override void Remove(bool showWarning)
        {
            try
            {
                string message = string.Format(StringResources.String_validateRemoveLayer3DMessage, this.Text);
                // With showWarning false the group is removed at once; otherwise only after the
                // user confirms with OK.
                if (!showWarning || MessageBox.Show(message, StringResources.String_validateRemoveLayer3DTitle,
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    LayersTree parent = this.TreeView as LayersTree;
                    // A nested group is removed from its parent group, a top-level one from the
                    // map's layer collection.
                    if(this.Layer.ParentGroup!=null)
                    {
                        this.Layer.ParentGroup.Remove(this.Layer);
                    }
                    else
                    {
                        parent.Map.Layers.Remove(this.Layer);
                    }
                }
            }
            catch (System.Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

    }
}
