/*
 * Tree node for a WMS layer whose children are sub-layer nodes, one for each name in AllSubLayers.
 * Every sub-layer node holds the same Layer3DWMS and derives its visibility from whether its name
 * is in VisibleSubLayers. A click on a sub-layer's visibility icon rewrites that name list for all
 * selected sub-layers together, repaints the row and calls UpdateData on the layer. Both node
 * types show only the visibility and type icons and use the WMS image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// 三维图层WMS树节点
    /// </summary>
    class Layer3DsTreeNodeLayer3DWMS : Layer3DsTreeNodeLayer3D
    {
        private SuperMap.Realspace.Layer3DWMS layer3DWMS_;

        public Layer3DsTreeNodeLayer3DWMS(SuperMap.Realspace.Layer3DWMS layer3D)
            : base(layer3D)
        {
            // Must be assigned before UpdateChildNode, which reads AllSubLayers from this field.
            layer3DWMS_ = layer3D;
            UpdateChildNode();
        }

        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes icons = TreeIconTypes.None;

            try
            {
                TreeIconTypes ownerIcons = (this.TreeView as Layer3DsTree).Icons;

                if ((ownerIcons & TreeIconTypes.Visible) == TreeIconTypes.Visible)
                {
                    icons |= TreeIconTypes.Visible;
                }

                if ((ownerIcons & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                {
                    icons |= TreeIconTypes.TypeIcon;
                }
            }
            catch (Exception ee)
            {
                TraceMessage.Show(ee);
            }

            return icons;
        }

        internal override Image GetTypeBitmap()
        {
            Image image = null;

            try
            {
                try
                {
                    image = Properties.ControlsResources.Image_Dataset_WMS_Normal;
                }
                catch (Exception ee)
                {
                    TraceMessage.Show(ee);
                }
            }
            catch
            {
                image = base.GetTypeBitmap();
            }

            return image;
        }

        internal override void UpdateChildNode()
        {
            Nodes.Clear();
            // Each entry becomes one child node, so an empty array leaves the node with no
            // children.
            string[] subLayers = layer3DWMS_.AllSubLayers;
            foreach (string subLayerName in subLayers)
            {
                Nodes.Add(new Layer3DsTreeNodeLayer3DWMSSubLayer(layer3DWMS_, subLayerName));
            }
        }
    }

    /// <summary>
    ///三维图层WMS子节点
    /// </summary>
    class Layer3DsTreeNodeLayer3DWMSSubLayer : Layer3DsTreeNodeLayer3D
    {
        /// <summary>
        /// Name of the WMS sub-layer this node controls; it is matched by exact string equality
        /// against VisibleSubLayers.
        /// </summary>
        protected string subLayerName_;
        protected SuperMap.Realspace.Layer3DWMS layer3DWMS_;

        public override object GetData()
        {
            // Returns the sub-layer name string rather than a layer object.
            return this.SubLayerName;
        }

        public string SubLayerName
        {
            get
            {
                return subLayerName_;
            }
        }

        /// <summary>
        /// The base constructor first sets Text from the WMS layer's caption and fills KML children
        /// if Features exists. Text and Name are then replaced with the sub-layer name.
        /// </summary>
        public Layer3DsTreeNodeLayer3DWMSSubLayer(SuperMap.Realspace.Layer3DWMS layer3D, string name)
            : base(layer3D)
        {
            layer3DWMS_ = layer3D;
            subLayerName_ = name;
            Text = name;
            Name = Text;
        }

        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes icons = TreeIconTypes.None;

            try
            {
                TreeIconTypes ownerIcons = (this.TreeView as Layer3DsTree).Icons;

                if ((ownerIcons & TreeIconTypes.Visible) == TreeIconTypes.Visible)
                {
                    icons |= TreeIconTypes.Visible;
                }

                if ((ownerIcons & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                {
                    icons |= TreeIconTypes.TypeIcon;
                }
            }
            catch (Exception ee)
            {
                TraceMessage.Show(ee);
            }

            return icons;
        }

        internal override Image GetTypeBitmap()
        {
            Image image = null;

            try
            {
                try
                {
                    image = Properties.ControlsResources.Image_Dataset_WMS_Normal;
                }
                catch (Exception ee)
                {
                    TraceMessage.Show(ee);
                }
            }
            catch
            {
                image = base.GetTypeBitmap();
            }

            return image;
        }
        /// <summary>
        /// Sub-layer nodes cannot be deleted.
        /// </summary>
        internal override bool CanDelete
        {
            get
            {
                return false;
            }
        }

        internal override Image GetVisibleBitmap()
        {
            // The sub-layer counts as visible only if its name appears in VisibleSubLayers. A read
            // failure leaves it counted as hidden.
            bool visible = false;
            try
            {
                string[] visibleLayers = layer3DWMS_.VisibleSubLayers;
                foreach (string visibleLayerName in visibleLayers)
                {
                    if (subLayerName_.Equals(visibleLayerName))
                    {
                        visible = true;
                        break;
                    }
                }
            }
            catch (Exception ee)
            {
                TraceMessage.Show(ee);
            }


            return GetDefaultVisibleBitmap(visible);
        }

        internal override void OnClickVisibleBitmap()
        {
            try
            {
                // This node's current state decides the direction for the whole selection. For
                // example, with visible names {a,b,c}, clicking visible b with b and c selected
                // leaves {a}. Clicking hidden d with d and a selected gives {a,b,c,d}.
                bool visible = false;
                List<string> alStr = new List<string>();
                alStr.AddRange(layer3DWMS_.VisibleSubLayers);
                foreach (string visibleLayerName in alStr)
                {
                    if (subLayerName_.Equals(visibleLayerName))
                    {
                        visible = true;
                        break;
                    }
                }
                Layer3DsTree tree = this.TreeView as Layer3DsTree;
                string tmpLayerName = null;
                if (visible)
                {
                    List<TreeNode> treeNodes = new List<TreeNode>();
                    treeNodes.AddRange(tree.SelectedNodesList.ToArray());
                    foreach (TreeNode treeNodeTmp in treeNodes)
                    {
                        tmpLayerName = (treeNodeTmp as Layer3DsTreeNodeLayer3DWMSSubLayer).SubLayerName;
                        if (alStr.Contains(tmpLayerName))
                        {
                            alStr.Remove(tmpLayerName);
                        }
                    }
                    layer3DWMS_.VisibleSubLayers = alStr.ToArray();
                }
                else
                {
                    foreach (TreeNode treeNodeTmp in tree.SelectedNodes)
                    {
                        tmpLayerName = (treeNodeTmp as Layer3DsTreeNodeLayer3DWMSSubLayer).SubLayerName;
                        if (!alStr.Contains(tmpLayerName))
                        {
                            alStr.Add(tmpLayerName);
                        }
                    }
                    layer3DWMS_.VisibleSubLayers = alStr.ToArray();
                }
                // Bounds is widened by IMAGEWIDTH for each icon from GetIcons, so the repainted
                // area also covers the icon images.
                Rectangle rect = Bounds;
                rect.Width += (ImageBuilder.IMAGEWIDTH * GetIcons().Length);
                tree.Invalidate(rect);
                // Called after VisibleSubLayers is assigned, so the layer works from the new name
                // list.
                layer3DWMS_.UpdateData();
            }
            catch (Exception ee)
            {
                TraceMessage.Show(ee);
            }
        }
    }
}
