/*
 * Shows an image layer as a tree node; it cannot be renamed, removed, copied or dragged. Its
 * children list the display bands of the layer's image setting, pairing each channel letter of the
 * display color space with a band index, or adding a single band node when there is only one band.
 */
using System;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    /// <summary>
    /// 栅格图层结点类，LayersTreeNodeLayer子类，显示【LayerMosaics】数据集合的数据。
    /// </summary>        
    /// <seealso cref="LayersTreeNodeLayer"/>
    internal class LayersTreeNodeLayerMosaic : LayersTreeNodeLayer
    {
        /// <summary>
        /// 获取试图中当前结点保存的数据，该方法继承自父类
        /// </summary>        
        public override Object GetData()
        {
            return this.Layer;
        }

        /// <summary>
        /// 结点对应的栅格图层。
        /// </summary>                
        public LayerMosaic LayerMosaic
        {
            get
            {
                // The cast throws InvalidCastException if the layer is not a LayerMosaic.
                return (LayerMosaic)(this.Layer);
            }
        }

        internal LayersTreeNodeLayerMosaic(Map map, Layer layer, TreeView owner)
            : base(map, layer, owner)
        {
            this.Text = this.Layer.Caption;
            this.Name = this.Text;
        }

        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes type = TreeIconTypes.None;
            // Both icons are always returned, regardless of the tree's Icons flags.
            type |= TreeIconTypes.Visible | TreeIconTypes.TypeIcon;
            return type;
        }
        
        protected override void BuildImage()
        {
            this.m_image = ControlsResources.Image_Dataset_Mosaic_Normal;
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

        internal override void  UpdateChildNode()
        {
            try
            {
                // Cleared first so that a rebuild replaces the band nodes instead of adding to
                // them.
                this.Nodes.Clear();
                LayerSettingImage setting = this.LayerMosaic.SettingImage;
                // Without an image setting the node is left with no children.
                if (setting != null)
                {
                    int[] bandIndexes = setting.DisplayBandIndexes;
                    // With several bands, each character of the color space's name is paired with
                    // the band at the same position; e.g. a color space named RGB with bands {2,
                    // 1, 0} gives children R→2, G→1, B→0.
                    if (bandIndexes.Length > 1)
                    {
                        int i = 0;
                        char[] colors = setting.DisplayColorSpace.ToString().ToCharArray();
                        foreach (char color in colors)
                        {
                            this.Nodes.Add(new LayersTreeNodeDisplayBandIndex(this.Map, this.Layer, setting, color, bandIndexes[i++]));
                        }
                    }
                    else
                    {
                        // A single band has no channel letter, so a space is passed as its color
                        // character.
                        this.Nodes.Add(new LayersTreeNodeDisplayBandIndex(this.Map, this.Layer, setting, ' ', bandIndexes[0]));
                    }
                }
            }
            catch(System.Exception exception)
            {
                // Any failure while reading the setting or building band nodes is reported here,
                // leaving whatever children were added before it.
                TraceMessage.Show(exception);
            }
        }
    }
}
