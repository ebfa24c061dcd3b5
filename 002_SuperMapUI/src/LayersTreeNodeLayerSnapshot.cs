/*
 * Shows a snapshot layer as a tree node. It reuses the layer group node for children and
 * behaviour, but switches the type tag to snapshot and uses the snapshot image.
 */
using System;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    internal class LayersTreeNodeLayerSnapshot : LayersTreeNodeLayerGroup
    {
        private LayerSnapshot m_layerSnapshot;

        internal LayersTreeNodeLayerSnapshot(Map map, LayerSnapshot layerSnapshot, TreeView owner)
            : base(map, layerSnapshot, owner)
        {
            // Overwrites the LayerGroup type set by the base constructor; the children and the
            // tree's group lookup entry have already been created by then.
            this.m_type = LayersTreeNodeDataType.LayerSnapShot;
            this.m_layerSnapshot = layerSnapshot;
        }

        /// <summary>
        /// 结点对应的图层组。
        /// </summary>        
        public LayerSnapshot LayerSnapshot
        {
            get { return this.m_layerSnapshot; }
        }

        public override object GetData()
        {
            // Returns the snapshot object, which is the same object the base node holds as its
            // group.
            return this.LayerSnapshot;
        }

        protected override void BuildImage()
        {
            try
            {
                this.m_image = ControlsResources.Image_Layer_LayerSnapshot;
            }
            catch (System.Exception exception)
            {
                TraceMessage.Show(exception);
            }
        }
    }
}
