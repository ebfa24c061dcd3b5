/*
 * Shows a layer inside a mosaic group that is not an image layer. It returns its layer as data and
 * refuses rename, removal, copy and drag, with nothing else changed from the base layer node.
 */
using System;
using System.Windows.Forms;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    internal class LayersTreeNodeMosaicNormalLayer : LayersTreeNodeLayer
    {
        /// <summary>
        /// 获取试图中当前结点保存的数据，该方法继承自父类
        /// </summary>        
        public override Object GetData()
        {
            // Returns the base Layer itself, with no narrower type.
            return this.Layer;
        }

        internal LayersTreeNodeMosaicNormalLayer(Map map, Layer layer, TreeView owner)
            : base(map, layer, owner)
        {
        }

        internal override bool CanRename
        {
            get
            {
                return false;
            }
        }

        internal override bool CanRemove
        {
            get
            {
                return false;
            }
        }

        internal override bool CanCopy
        {
            get
            {
                return false;
            }
        }

        internal override bool CanDrag
        {
            get
            {
                return false;
            }
        }
    }
}
