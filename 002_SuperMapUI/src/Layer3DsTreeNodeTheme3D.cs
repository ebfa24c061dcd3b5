/*
 * Shows a 3D thematic dataset layer as a node whose children are its theme items, and defines the
 * node classes for range and unique items. UpdateChildNode reads the theme type and adds one item
 * node per unique, range or graph item; other theme types get no children. Each item node draws
 * its type image as a swatch built from the layer's dataset type and the item's style. Clicking an
 * item's visibility icon flips the item and then calls UpdateData on the layer held in the parent
 * node's Tag. The layer node offers visibility and selectability icons only while the layer has a
 * dataset.
 */
namespace SuperMap.UI
{
    using System;
    using System.Drawing;
    using SuperMap.Data;
    using SuperMap.Realspace;

    /// <summary>
    /// 二三维图层管理器中的三维专题图层节点
    /// </summary>
    internal class Layer3DsTreeNodeTheme3D : Layer3DsTreeNodeLayer3D
    {
        internal Layer3DsTreeNodeTheme3D(Layer3DDataset layer3DDataset)
            : base(layer3DDataset)
        {
            // The theme-specific image and item children are set after the base constructor has
            // run. UpdateChildNode clears first, so the children are never doubled.
            this.Image = this.GetTypeBitmap();
            UpdateChildNode();
        }

        #region 事件处理
        
        /// <summary>
        /// 获取节点类型图片
        /// </summary>
        internal override Image GetTypeBitmap()
        {
            Image image = null;

            try
            {
                // When there is a dataset, the image is looked up in the shared image list by the
                // theme type's enum name; for example, Theme3DType.RANGE gives the key "RANGE".
                // Without a dataset, the base layer image is used.
                if(Layer3DDataset.Dataset!=null)
                {
                    image = Layer3DsTree.g_ImageList.Images[((layer3D_ as SuperMap.Realspace.Layer3DDataset).Theme.Type).ToString()];
                }
                else
                {
                    image = base.GetTypeBitmap();
                }
            }
            catch
            {
            }

            // A missing key returns null, and a throwing lookup leaves image as null, so both
            // cases end with the base layer image.
            if(image == null)
            {
                image = base.GetTypeBitmap();
            }
            return image;
        }

        /// <summary>
        /// Visible and Selectable are offered only while the layer has a dataset, and each also
        /// depends on the tree's Icons flags. TypeIcon depends only on those flags. For example, a
        /// layer with no dataset in a tree showing all icons gets just TypeIcon.
        /// </summary>
        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes icons = TreeIconTypes.None;

            try
            {
                TreeIconTypes visibleIcons = (TreeView as Layer3DsTree).Icons;

                if (this.Layer3DDataset.Dataset != null)
                {
                    if ((visibleIcons & TreeIconTypes.Visible) == TreeIconTypes.Visible)
                    {
                        icons |= TreeIconTypes.Visible;
                    }
                    if ((visibleIcons & TreeIconTypes.Selectable) == TreeIconTypes.Selectable)
                    {
                        icons |= TreeIconTypes.Selectable;
                    }
                }

                if ((visibleIcons & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                {
                    icons |= TreeIconTypes.TypeIcon;
                }

            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return icons;
        }    
        
        /// <summary>
        /// 鼠标点击节点可编辑图标
        /// </summary>
        internal override void OnClickEditableBitmap()
        {
        }        

        /// <summary>
        ///根据图层表示的数据源和节点类型更新子节点
        /// </summary>
        internal override void UpdateChildNode()
        {
            // Clearing first lets this run again after a theme change without duplicating items.
            Nodes.Clear();
            // A layer without a dataset gives its items the unknown type, whose swatch falls back
            // to the generic image.
            DatasetType datasetType = Layer3DDataset.Dataset != null ? Layer3DDataset.Dataset.Type : DatasetType.Unknown;
            // The theme type decides which item node class is built. The datasetType chosen above
            // is passed to every item for its swatch.
            switch ((layer3D_ as SuperMap.Realspace.Layer3DDataset).Theme.Type)
            {
                case Theme3DType.UNIQUE:
                    // For example, a unique theme with 5 items produces children 0 to 4 in theme
                    // order, so the indexer below maps child index to theme item index.
                    Theme3DUnique themeUnique = Layer3DDataset.Theme as Theme3DUnique;
                    int uniqueCount =themeUnique.Count ;

                    for (int i = 0; i <uniqueCount ; i++)
                    {
                        Nodes.Add(new Layer3DsTreeNodeTheme3DUniqueItem(themeUnique[i], datasetType));
                    }
                    break;
                case Theme3DType.RANGE:
                    Theme3DRange themeRange = Layer3DDataset.Theme as Theme3DRange;
                    int rangeCount = themeRange.Count;

                    for (int i = 0; i < rangeCount; i++)
                    {
                        Nodes.Add(new Layer3DsTreeNodeTheme3DRangeItem(themeRange[i], datasetType));
                    }
                    break;
                case Theme3DType.GRAPH:
                    Theme3DGraph themeGraph = Layer3DDataset.Theme as Theme3DGraph;
                    int graphCount = themeGraph.Count;

                    for (int i = 0; i < graphCount; i++)
                    {
                        Nodes.Add(new Layer3DsTreeNodeTheme3DGraphItem(themeGraph[i], datasetType));
                    }
                    break;
                // Any other theme type leaves the node with no children.
                default:
                    break;
            }
        }
        #endregion

        #region 公共属性
        /// <summary>
        /// 节点关联的三维专题图层
        /// </summary>
        public Layer3DDataset Layer3DDataset
        {
            get
            {
                // Returns the base class's layer field cast to Layer3DDataset, or null if it holds
                // another layer type.
                return (layer3D_ as SuperMap.Realspace.Layer3DDataset);
            }
        }

        /// <summary>
        /// Returns the child at index as a theme item node, or null if it is another node type.
        /// </summary>
        public Layer3DsTreeNodeTheme3DItem this[int index]
        {
            get
            {
                return Nodes[index] as Layer3DsTreeNodeTheme3DItem;
            }
        }
        #endregion

    }

    #region 专题项节点
    /// <summary>
    /// 图层管理器专题项节点
    /// </summary>
    internal class Layer3DsTreeNodeTheme3DRangeItem : Layer3DsTreeNodeTheme3DItem
    {
        /// <summary>
        /// The range item this node shows; the label, Tag, visibility and swatch all come from it.
        /// </summary>
        private Theme3DRangeItem m_Theme3DRangeItem;

        internal Layer3DsTreeNodeTheme3DRangeItem(Theme3DRangeItem theme3DRangeItem, DatasetType datasetType)
            : base(Layer3DsTreeNodeDataType.Theme3DRangeItem, datasetType)
        {
            m_Theme3DRangeItem = theme3DRangeItem;
            // The label and visibility are copied once here. Rename and OnClickVisibleBitmap keep
            // them in step afterwards.
            Text = m_Theme3DRangeItem.Caption;
            Name = Text;
            Image = GetTypeBitmap();
            Tag = m_Theme3DRangeItem;
            ObjectVisible = m_Theme3DRangeItem.IsVisible;
        }

        //重命名专题项节点
        internal override void Rename(string strName)
        {
            // Writes the caption to the theme item and updates the label directly, keeping Name
            // equal to Text.
            Theme3DRangeItem.Caption = strName;
            Text = strName;
            Name = Text;
        }

        /// <summary>
        /// 鼠标点击节点可视化图标
        /// </summary>
        internal override void OnClickVisibleBitmap()
        {
            try
            {
                // The item flag is flipped first and ObjectVisible copies the result, so the icon
                // and the item agree. The layer taken from the parent's Tag then gets UpdateData.
                // If the Tag is not a Layer3DDataset, the resulting exception is reported by
                // TraceMessage.
                Theme3DRangeItem.IsVisible = !Theme3DRangeItem.IsVisible;
                ObjectVisible = Theme3DRangeItem.IsVisible;
                Layer3DDataset layer3DDataset = (Parent.Tag as Layer3DDataset);
                layer3DDataset.UpdateData();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        internal override Image GetVisibleBitmap()
        {
            // With no TreeView, or outside SimpleMode, the visible/unvisible pair is used;
            // SimpleMode selects the checked/unchecked pair.
            if (TreeView != null && (TreeView as Layer3DsTree).SimpleMode)
            {
                if (!m_Theme3DRangeItem.IsVisible)
                {
                    return Properties.ControlsResources.Image_Layer_UnChecked;
                }
                else
                {
                    return Properties.ControlsResources.Image_Layer_Checked;
                }
            }

            if (!m_Theme3DRangeItem.IsVisible)
            {
                return Properties.ControlsResources.Image_Layer_Unvisible;
            }
            else
            {
                return Properties.ControlsResources.Image_Layer_Visible;
            }
        }
       
        /// <summary>
        /// 返回此节点类型的图片对象
        /// </summary>
        /// <returns>此节点类型的图片对象</returns>
        internal override Image GetTypeBitmap()
        {
            Image image = null;
            try
            {
                // With a ParentTree, the swatch is built from the dataset type, the tree's
                // Resources, the item's Style and the node's BackColor. Without a ParentTree, or
                // if building throws, the base type image is used.
                if (ParentTree != null)
                {
                    image = ImageBuilder.BuildImage(
                        m_DatasetType,//专题项节点的parent节点代表的是数据集类型
                        (ParentTree as Layer3DsTree).Resources,
                        m_Theme3DRangeItem.Style, this.BackColor);
                }
                else
                {
                    image = base.GetTypeBitmap();
                }
            }
            catch
            {
                image = base.GetTypeBitmap();
            }

            return image;
        }

        public Theme3DRangeItem Theme3DRangeItem
        {
            get { return m_Theme3DRangeItem; }
        }

        /// <summary>
        /// 获取此节点的数据
        /// </summary>
        /// <returns>此节点的数据</returns>
        public override object GetData()
        {
            return this.Theme3DRangeItem;
        }
    }

    internal class Layer3DsTreeNodeTheme3DUniqueItem : Layer3DsTreeNodeTheme3DItem
    {
        private Theme3DUniqueItem m_Theme3DUniqueItem;

        internal Layer3DsTreeNodeTheme3DUniqueItem(Theme3DUniqueItem themeUnique3DItem, DatasetType datasetType)
            : base(Layer3DsTreeNodeDataType.Theme3DUniqueItem, datasetType)
        {
            m_Theme3DUniqueItem = themeUnique3DItem;
            Text = m_Theme3DUniqueItem.Caption;
            Name = Text;
            Image = GetTypeBitmap();
            Tag = m_Theme3DUniqueItem;
            ObjectVisible = m_Theme3DUniqueItem.IsVisible;
        }

        internal override void Rename(string strName)
        {
            Theme3DUniqueItem.Caption = strName;
            Text = strName;
            Name = Text;
        }

        /// <summary>
        /// Deleting does nothing for unique items, matching CanDelete returning false.
        /// </summary>
        internal override void Delete(bool showWarning)
        {
        }

        internal override bool CanDelete
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 鼠标点击节点可视化图标
        /// </summary>
        internal override void OnClickVisibleBitmap()
        {
            try
            {
                // Uses the same toggle order as the range item: flip the item, copy the result to
                // ObjectVisible, then call UpdateData on the parent's layer.
                Theme3DUniqueItem.IsVisible = !Theme3DUniqueItem.IsVisible;
                ObjectVisible = Theme3DUniqueItem.IsVisible;
                Layer3DDataset layer3DDataset = (Parent.Tag as Layer3DDataset);
                layer3DDataset.UpdateData();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        internal override Image GetVisibleBitmap()
        {
            if (TreeView != null && (TreeView as Layer3DsTree).SimpleMode)
            {
                if (!m_Theme3DUniqueItem.IsVisible)
                {
                    return Properties.ControlsResources.Image_Layer_UnChecked;
                }
                else
                {
                    return Properties.ControlsResources.Image_Layer_Checked;
                }
            }

            if (!m_Theme3DUniqueItem.IsVisible)
            {
                return Properties.ControlsResources.Image_Layer_Unvisible;
            }
            else
            {
                return Properties.ControlsResources.Image_Layer_Visible;
            }
        }

        /// <summary>
        /// 返回此节点类型的图片对象
        /// </summary>
        /// <returns>此节点类型的图片对象</returns>
        internal override Image GetTypeBitmap()
        {
            Image image = null;
            try
            {
                // Follows the same swatch rule as the range item, using the unique item's Style.
                if (ParentTree != null)
                {
                    image = ImageBuilder.BuildImage(
                        m_DatasetType,//专题项节点的parent节点代表的是数据集类型
                        (ParentTree as Layer3DsTree).Resources,
                        m_Theme3DUniqueItem.Style, this.BackColor);
                }
                else
                {
                    image = base.GetTypeBitmap();
                }
            }
            catch
            {
                image = base.GetTypeBitmap();
            }

            return image;
        }

        public Theme3DUniqueItem Theme3DUniqueItem
        {
            get { return m_Theme3DUniqueItem; }
        }

        /// <summary>
        /// 获取此节点的数据
        /// </summary>
        /// <returns>此节点的数据</returns>
        public override object GetData()
        {
            return this.Theme3DUniqueItem;
        }
    }

    #endregion
}
