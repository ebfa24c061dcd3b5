/*
 * Tree node for a layer group that rebuilds its children from the layers in the group, using the
 * same factory as top-level layers, so nested groups recurse. Its visibility click can apply one
 * value to every selected node. It offers two ways to rename and remove: SetCaption, and Remove,
 * which deletes by layer object or by name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// Inherits the layer-level behaviour but keeps a typed reference to the group and replaces the
    /// node type, icon set and visibility handling.
    /// </summary>
    class Layer3DsTreeNodeLayer3DGroup : Layer3DsTreeNodeLayer3D
    {
        private SuperMap.Realspace.Layer3DGroup layer3DGroup_;

        internal Layer3DsTreeNodeLayer3DGroup(SuperMap.Realspace.Layer3DGroup layerGroup)
            : base(layerGroup)
        {
            // Replaces the Layer3D data type that the base constructor set with LayerGroup.
            m_type = Layer3DsTreeNodeDataType.LayerGroup;
            layer3DGroup_ = layerGroup;
            // Uses the raw Caption, replacing the Text the base constructor built with
            // MakeSureTextMoreThan6Letter.
            Text = this.layer3DGroup_.Caption;
            Name = Text;
            // layer3DGroup_ has to be assigned first, because UpdateChildNode enumerates it.
            UpdateChildNode();
        }


        internal SuperMap.Realspace.Layer3DGroup Layer3DGroup
        {
            get
            {
                return this.layer3DGroup_;
            }
        }

        public override object GetData()
        {
            return this.Layer3DGroup;
        }

        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes icons = TreeIconTypes.None;
            // Defaults to AllIcon when the tree is not a LayersTree, which lets both the Visible
            // and TypeIcon flags through.
            TreeIconTypes ownerIcons = TreeIconTypes.AllIcon;

            LayersTree tree = this.TreeView as LayersTree;
            if (tree != null)
            {
                ownerIcons = tree.Icons;
            }

            if ((ownerIcons & TreeIconTypes.Visible) == TreeIconTypes.Visible)
            {
                icons |= TreeIconTypes.Visible;
            }

            if ((ownerIcons & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
            {
                icons |= TreeIconTypes.TypeIcon;
            }

            return icons;
        }

        internal override void UpdateChildNode()
        {
            // Clearing first means that repeated calls rebuild the child list rather than
            // appending to it. Layers for which the factory returns null are skipped.
            Nodes.Clear();
            Layer3DsTreeNodeBase layerNode = null;

            foreach (SuperMap.Realspace.Layer3D layer in layer3DGroup_)
            {
                layerNode = Layer3DsTreeNodeLayer3D.BuildLayer3DTreeNode(layer);

                if (layerNode != null)
                {
                    Nodes.Add(layerNode);
                }
            }
        }

        /// <summary>
        /// 获取数据类型图片.
        /// </summary>
        /// <returns></returns>
        internal override Image GetTypeBitmap()
        {
            Image image = null;

            try
            {
                image = Properties.ControlsResources.Image_Layer_LayerGroup;
            }
            catch
            {
                // 如果自定义属性有问题, 则使用默认图片.
                image = base.GetTypeBitmap();
            }

            return image;
        }

        internal override Image GetVisibleBitmap()
        {
            return GetDefaultVisibleBitmap(layer3DGroup_.IsVisible);
        }

        internal override void OnClickVisibleBitmap()
        {
            try
            {
                // The new value comes from this group's own state and is applied to every node it
                // touches. For example, if this group is hidden, every selected node is made
                // visible.
                bool visible = !Layer3D.IsVisible;
                MultiSelectableTree tree = this.TreeView as MultiSelectableTree;
                if (tree.SelectedNodesList.Contains(this))
                {
                    List<TreeNode> treeNodes = new List<TreeNode>();
                    // The loop walks a copied list of the selected nodes, not the tree's live
                    // selection.
                    treeNodes.AddRange(tree.SelectedNodesList.ToArray());

                    SuperMap.Realspace.Layer3D layer3d = null;
                    SuperMap.Realspace.Layer3DGroup layerGroup = null;
                    foreach (TreeNode treeNodeTmp in treeNodes)
                    {
                        // The group test comes first because a group node is also a
                        // Layer3DsTreeNodeLayer3D and would otherwise fall into the layer branch.
                        if (treeNodeTmp is Layer3DsTreeNodeLayer3DGroup)
                        {
                            layerGroup = (treeNodeTmp as Layer3DsTreeNodeLayer3DGroup).Layer3DGroup;
                            layerGroup.IsVisible = visible;
                        }
                        else if (treeNodeTmp is Layer3DsTreeNodeLayer3D)
                        {
                            layer3d = (treeNodeTmp as Layer3DsTreeNodeLayer3D).Layer3D;
                            // Before hiding a layer, its non-empty selection is cleared.
                            if (layer3d.Selection != null && layer3d.Selection.Count > 0 && !visible)
                            {
                                layer3d.Selection.Clear();
                            }
                            layer3d.IsVisible = visible;
                        }
                    }
                }
                else
                {
                    // When this node is not among the selected nodes, only this group changes.
                    layer3DGroup_.IsVisible = visible;
                }
            }
            catch (Exception ee)
            {
                TraceMessage.Show(ee);
            }

        }
        internal bool SetCaption(string caption)
        {
            // Returns true only when the caption was assigned without an exception, and false when
            // Layer3D is null or the assignment failed.
            bool success = false;

            try
            {
                if (Layer3D != null)
                {
                    Layer3D.Caption = caption;
                    success = true;
                }
            }
            catch (Exception ee)
            {
                TraceMessage.Show(ee);
            }

            return success;
        }

        /// <summary>
        /// Same confirmation flow as Delete, but it removes by layer object from the parent group
        /// or by layer Name from the scene, rather than by node Index.
        /// </summary>
        internal void Remove(bool showWarning)
        {
            try
            {
                string strMessage = System.String.Format(Properties.StringResources.String_validateRemoveLayer3DMessage, Text);
                DialogResult result = System.Windows.Forms.DialogResult.OK;
                if (showWarning)
                {
                    result = System.Windows.Forms.MessageBox.Show(
                        strMessage, Properties.StringResources.String_validateRemoveLayer3DTitle,
                        System.Windows.Forms.MessageBoxButtons.OKCancel,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                }

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    Layer3DsTree tree = this.TreeView as Layer3DsTree;
                    if (Layer3D.ParentGroup != null)
                    {
                        Layer3D.ParentGroup.Remove(Layer3D);
                    }
                    else
                    {
                        tree.Scene.Layers.Remove(Layer3D.Name);
                    }

                }
            }
            catch (Exception ee)
            {
                TraceMessage.Show(ee);
            }
        }

    }
}
