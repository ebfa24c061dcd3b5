/*
 * Shows a heat map layer in the layers tree, using the layer's caption as text and name and the
 * heat map image as its type icon.
 */
using System;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    /// <summary>
    /// 当前结点对应数据的类型，创建热力图。
    /// </summary>        
    internal class LayersTreeNodeLayerHeatMap : LayersTreeNodeLayer
    {
        /// <summary>
        /// 该方法继承自父类
        /// </summary>
        /// <returns>保存的数据。</returns>        
        public override Object GetData()
        {
            return this.Layer;
        }

        public LayerHeatmap LayerHeatmap
        {
            get
            {
                // The cast throws InvalidCastException if the node was built for a layer that is
                // not a LayerHeatmap.
                return (LayerHeatmap)(this.Layer);
            }
        }

        internal LayersTreeNodeLayerHeatMap(Map map, Layer layer, TreeView owner)
            : base(map, layer, owner)
        {
            this.Text = this.Layer.Caption;
            this.Name = this.Text;
        }

        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes type = TreeIconTypes.None;
            // Both icons are returned whatever the tree's Icons setting is, unlike the group node,
            // which filters by it.
            type |= TreeIconTypes.Visible | TreeIconTypes.TypeIcon;
            return type;
        }

        protected override void BuildImage()
        {
            this.m_image = ControlsResources.Image_Layer_Heatmap;
        }
    }
}
