/*
 * Presents one named sub-layer of a WMS layer in the layer tree. The node holds no visibility
 * state of its own: it is visible when its name appears in the VisibleSubLayers array of the
 * layer's LayerSettingImage. Clicking the visibility icon adds or removes the selected nodes'
 * names in that array and writes it back, then refreshes the map. The node cannot be removed, and
 * it always shows the same built-in WMS icon.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Mapping;


namespace SuperMap.UI
{
    /// <summary>
    /// 图层树的WMS子图层数据节点 
    /// </summary>
    internal class LayersTreeNodeWMSSublayer : LayersTreeNodeBase
    {
        /// <summary>
        /// The name serves as the node caption and also as the key that is matched against the
        /// VisibleSubLayers entries.
        /// </summary>
        private string m_name;//WMS图层的名称

        public override object GetData()
        {
            // The node's data is the sub-layer name string itself.
            return this.SubLayerName;           
        }

        public string SubLayerName
        {
            get
            {
                return this.m_name;
            }            
        }

        /// <summary>
        /// 初始化WMS图层子图层数据节点
        /// </summary>
        /// <param name="map">图层树对应的地图对象</param>
        /// <param name="layer">图层</param>
        /// <param name="name">子图层的名称</param>
        internal LayersTreeNodeWMSSublayer(Map map, Layer layer, string name)
            : base(map, layer, LayersTreeNodeDataType.WmsSubLayer)
        {
            // Text and Name both take the sub-layer name, so the caption and the visibility key
            // stay identical.
            this.m_name = name;
            this.Text = name;
            this.Name = this.Text;            
        }

        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes type = TreeIconTypes.None;
            try
            {
                TreeIconTypes iconType = (this.TreeView as LayersTree).Icons;
                // Visible and TypeIcon are each added only when the host LayersTree enables them.
                // For example, a tree Icons value of Visible alone yields just Visible.
                if ((iconType & TreeIconTypes.Visible) == TreeIconTypes.Visible)
                {
                    type = type | TreeIconTypes.Visible;
                }
                if ((iconType & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                {
                    type = type | TreeIconTypes.TypeIcon;
                }
            }
            catch (System.Exception exception)
            {
                TraceMessage.Show(exception);
            }
            return type;
        }

        /// <summary>
        /// Does nothing whatever showWarning is, which matches CanRemove returning false.
        /// </summary>
        internal override void Remove(bool showWarning)
        {
            //WMS子图层不可删 　　
        }
        internal override int ImageOffset
        {
            get
            {
                return 36;
            }
        }
        internal override bool CanRemove
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 获取节点显示图片。
        /// </summary>
        protected override void BuildImage()
        {
            try
            {
                // The icon is a fixed resource image and does not depend on the layer's style.
                m_image = Properties.ControlsResources.Image_Dataset_WMS_Normal;
            }
            catch (System.Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        /// <summary>
        ///设置节点可见性位图
        /// </summary>
        /// <returns></returns>
        internal override Image GetVisibleBitmap()
        {
            // Defaults to hidden, so a missing match, a setting that is not a LayerSettingImage,
            // or any exception during the lookup all show the unchecked icon.
            bool isVisible = false;
            try
            {
                //获取可见状态，用于初始化状态
                LayerSettingImage layerSettingWMSImage = this.Layer.AdditionalSetting as LayerSettingImage;
                foreach (string subLayer in layerSettingWMSImage.VisibleSubLayers)
                {
                    // string.Equals(string) is an ordinal, case-sensitive comparison, so for
                    // example "Roads" does not match "roads".
                    if (m_name.Equals(subLayer))
                    {
                        isVisible = true;
                        break;
                    }
                }
            }
            catch (System.Exception exception)
            {
                TraceMessage.Show(exception);
            }
            return this.GetDefaultVisibleBitmap(isVisible);           
        }        
      
        /// <summary>
        /// 是否可见的设置,而且利用VisibleSubLayers属性设置子图层可见状态
        /// </summary>
        internal override void OnClickVisibleBitmap()
        {
            try
            {
                LayersTree tree = this.TreeView as LayersTree;
                // The current state is judged from this node's name alone and decides the
                // direction applied to the whole selection.
                bool oldVisible = false;
                LayerSettingImage layerSetting = this.Layer.AdditionalSetting as LayerSettingImage;
                List<string> subLayers = new List<string>();
                // Edits are made on a copy of the array; the change takes effect only when the
                // copy is assigned back to VisibleSubLayers.
                subLayers.AddRange(layerSetting.VisibleSubLayers);

                foreach (string subLayer in subLayers)
                {
                    if (m_name.Equals(subLayer))
                    {
                        oldVisible = true;
                        break;
                    }
                }

                if (oldVisible)
                {
                    // When this node was visible, every selected node's name is removed. For
                    // example, with VisibleSubLayers [a, b], this node a, and selection [a, c],
                    // the result is [b]; c is simply not found.
                    List<System.Windows.Forms.TreeNode> nodes = new List<System.Windows.Forms.TreeNode>();
                    nodes.AddRange(tree.SelectedNodesList.ToArray());
                    foreach (System.Windows.Forms.TreeNode node in nodes)
                    {
                        string subLayerName = (node as LayersTreeNodeWMSSublayer).SubLayerName;
                        if (subLayers.Contains(subLayerName))
                        {
                            subLayers.Remove(subLayerName);
                        }
                    }
                    layerSetting.VisibleSubLayers = subLayers.ToArray(); 
                }
                else
                {
                    // When this node was hidden, every selected node's name is added if it is
                    // absent. The Contains check prevents the same name from being listed twice.
                    foreach (System.Windows.Forms.TreeNode node in tree.SelectedNodes)
                    {
                        string subLayerName = (node as LayersTreeNodeWMSSublayer).SubLayerName;
                        if (!subLayers.Contains(subLayerName))
                        {
                          subLayers.Add(subLayerName);
                        }
                    }
                    layerSetting.VisibleSubLayers = subLayers.ToArray();
                }

                // Only this node's row, meaning its bounds widened by one IMAGEWIDTH per icon, is
                // invalidated here.
                System.Drawing.Rectangle rect = this.Bounds;
                rect.Width += ImageBuilder.IMAGEWIDTH * this.GetIcons().Length;
                tree.Invalidate(rect);

                (this.TreeView as LayersTree).Map.Refresh();
            }
            catch (System.Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }
    }
}
