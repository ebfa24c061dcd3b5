/*
 * Shows a mosaic group as a tree node. It reuses the layer group node, but lists image-layer
 * members as mosaic nodes and every other member as a plain mosaic layer node, expands them all,
 * and refuses drops. Its constructor stores the group and its own owner, then rebuilds the
 * children.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    internal class LayersTreeNodeLayerMosaicGroup : LayersTreeNodeLayerGroup
    {
        /// <summary>
        /// Same object as the base class's group, kept under its mosaic type for the
        /// LayerMosaicGroup property and GetData.
        /// </summary>
        private LayerMosaicGroup m_layerMosaicGroup;

        internal LayersTreeNodeLayerMosaicGroup(Map map, LayerMosaicGroup layerMosaicGroup, TreeView owner)
            : base(map, layerMosaicGroup, owner)
        {
            m_layerMosaicGroup = layerMosaicGroup;
            this.Owner = owner;
            // The base constructor built the children before Owner was set, so they are built again.
            UpdateChildNode();
        }

        /// <summary>
        /// 结点对应的图层组。
        /// </summary>        
        internal LayerMosaicGroup LayerMosaicGroup
        {
            get { return this.m_layerMosaicGroup; }
        }

        /// <summary>
        /// 结点真正的所属容器 
        /// </summary>
        private TreeView Owner
        {
            // Separate from the base class's private Owner, which this class cannot read; it is
            // still null while the base constructor runs.
            get;
            set;
        }

        /// <summary>
        /// 从当前结点获取数据。
        /// </summary>        
        public override object GetData()
        {
            return this.LayerMosaicGroup;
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
                this.m_image = ControlsResources.Image_Layer_MosaicGroup;
            }
            catch (System.Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }

        internal override void UpdateChildNode()
        {
            this.Nodes.Clear();
            LayersTreeNodeBase node = null;
            // Enumerates the base LayerGroup, which refers to the same object as
            // m_layerMosaicGroup.
            foreach (Layer subLayer in this.LayerGroup)
            {
                // Image layers get a mosaic node, which lists the display bands as children; all
                // other sub-layer types get a node with no children of its own.
                if (subLayer.GetSubLayerType() == LayerType.IMAGELAYER)
                {
                    node = new LayersTreeNodeLayerMosaic(this.Map, subLayer, this.Owner);
                }
                else
                {
                    node = new LayersTreeNodeMosaicNormalLayer(this.Map, subLayer, this.Owner);
                }

                if (node != null)
                {
                    this.Nodes.Add(node);
                }
            }

            // Expands the new children right away, so band nodes under mosaic children show
            // without user action.
            this.ExpandAll();
        }

        internal override bool CanDropIn
        {
            get
            {
                return false;
            }
        }
    }
}
