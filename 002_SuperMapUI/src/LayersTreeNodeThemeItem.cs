/*
 * Common base for theme item nodes: it limits their icons to the visible and type slots the owning
 * tree enables, refuses removal from the tree, allows renaming, and sets their image offset to 36.
 */
using System;
using SuperMap.Mapping;
using System.Windows.Forms;

namespace SuperMap.UI
{
    internal abstract class LayersTreeNodeThemeItem : LayersTreeNodeBase
    {
        internal LayersTreeNodeThemeItem(Map map, Layer layer, LayersTreeNodeDataType type)
            : base(map, layer, type)
        { }

        /// <summary>
        /// Outside a LayersTree all icons count as enabled, so the item shows both slots; inside
        /// one, Selectable, Editable and Snapable are dropped even when the tree enables them.
        /// Example: tree Icons of Visible, Editable and TypeIcon give Visible and TypeIcon.
        /// </summary>
        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes type = TreeIconTypes.None;
            try
            {
                TreeIconTypes parentType = TreeIconTypes.AllIcon;
                LayersTree layerTree = this.TreeView as LayersTree;
                if (layerTree != null)
                {
                    parentType = layerTree.Icons;
                }

                if ((parentType & TreeIconTypes.Visible) == TreeIconTypes.Visible)
                {
                    type |= TreeIconTypes.Visible;
                }
                if ((parentType & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                {
                    type |= TreeIconTypes.TypeIcon;
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
            return type;
        }

        /// <summary>
        /// Overrides the base removal with a no-op whatever showWarning says; CanRemove below
        /// reports false to match.
        /// </summary>
        internal override void Remove(bool showWarning)
        {
            //拒绝从树上删除
            return;
        }

        internal override bool CanRemove
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// Theme items report an image offset of 36 instead of the base 0.
        /// </summary>
        internal override int ImageOffset
        {
            get { return 36; }
        }

        internal override bool CanRename
        {
            get
            {
                return true;
            }
        }
    }
}
