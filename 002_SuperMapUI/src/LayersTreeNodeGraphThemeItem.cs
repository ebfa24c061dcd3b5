/*
 * Presents one chart-theme sub-item as a layer-tree node. The constructor copies the item's
 * Caption into the node's Text and Name. SetCaption writes a new caption back to the item and
 * re-reads it. BuildImage draws the item's UniformStyle as a region-type icon from a fill symbol
 * library. GetIconType offers at most the type icon and no visibility icon, so there is no
 * show/hide toggle for this node kind.
 */
using System;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Mapping;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// 图层树图表主题图层子项节点
    /// </summary>
    internal class LayersTreeNodeGraphThemeItem : LayersTreeNodeThemeItem
    {
        /// <summary>
        /// 所包含的主题数据
        /// </summary>
        private SuperMap.Mapping.ThemeGraphItem m_themeGraphItem;

        /// <summary>
        /// Returns the same ThemeGraphItem reference the node was constructed with, so changes made
        /// through the returned object reach the wrapped item.
        /// </summary>
        public override object GetData()
        {
            return this.ThemeGraphItem;
        }

        public SuperMap.Mapping.ThemeGraphItem ThemeGraphItem
        {
            get 
            {
                return this.m_themeGraphItem;
            }
        }

        /// <summary>
        /// 构造和初始化图表主题图层子项节点
        /// </summary>
        /// <param name="map">图层树对应的地图对象</param>
        /// <param name="layer">图层</param>
        /// <param name="item">主题图层图表子项</param>
        internal LayersTreeNodeGraphThemeItem(SuperMap.Mapping.Map map, SuperMap.Mapping.Layer layer, ThemeGraphItem item)
            : base(map, layer, LayersTreeNodeDataType.ThemeGraphItem)
        {
            // The caption is copied only once here; later renames have to go through SetCaption to
            // keep Text, Name and the item's Caption in step.
            this.Text = item.Caption;
            this.Name = this.Text;
            this.m_themeGraphItem = item;
        }

        internal override bool SetCaption(string caption)
        {
            bool result = false;
            try
            {
                this.m_themeGraphItem.Caption = caption;
                // Text is read back from the item rather than taken from the argument, so the node
                // shows whatever caption the item actually stored. If the assignment throws, Text
                // and Name stay unchanged and false is returned.
                this.Text = this.m_themeGraphItem.Caption;
                this.Name = this.Text;
                result = true;
            }
            catch (System.Exception exception)
            {
                TraceMessage.Show(exception);
            }
            return result;
        }

        /// <summary>
        /// 父子节点实现相同接口的函数，且功能不同,需要子节点实现复写
        /// </summary>
        protected override void BuildImage()
        {
            try
            {
                SuperMap.Data.SymbolLibrary fillLibrary = null;
                // The map's own fill library is preferred. When the map has no Resources, or those
                // Resources have no FillLibrary, the workspace's fill library is used instead.
                if (this.Map.Resources != null && this.Map.Resources.FillLibrary != null)
                {
                    fillLibrary = this.Map.Resources.FillLibrary;
                }
                else
                {
                    fillLibrary = this.Map.Workspace.Resources.FillLibrary;
                }
                //用FILL库
                m_image = ImageBuilder.BuildImage(DatasetType.Region,
                                                  fillLibrary,
                                                  this.ThemeGraphItem.UniformStyle,
                                                  TreeView.BackColor);
            }
            catch (System.Exception exception)
            {
                // If anything above throws, m_image is not assigned here and keeps whatever it
                // held before.
                TraceMessage.Show(exception);
            }
        }

        internal override TreeIconTypes GetIconType()
        {
            // Starts empty and adds only TypeIcon, and only when the host LayersTree enables it.
            // For example, a tree Icons value of Visible|TypeIcon yields just TypeIcon for this
            // node.
            TreeIconTypes type = TreeIconTypes.None;
            try
            {
                TreeIconTypes iconType = (this.TreeView as LayersTree).Icons;
                if ((iconType & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                {
                    type = type | TreeIconTypes.TypeIcon;
                }               
            }
            catch (System.Exception exception)
            {
                // Any exception, including one from reading Icons on a host that is not a
                // LayersTree, leaves the result as None.
                TraceMessage.Show(exception);
            }
            return type;
        }        
    }
}
