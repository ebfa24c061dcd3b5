/*
 * Builds and maintains the layer tree node for one map layer: a factory picks the node subclass
 * from the layer's kind, and the node shows the layer's caption, status icons and child items.
 * Reset sets the caption, rebuilds the children through UpdateChildNode, and subscribes to the
 * theme's reset event so that theme children are refilled later. Theme children are built by
 * static fill routines chosen from a ThemeType-keyed dictionary set up once in the static
 * constructor. Clicking the visible, selectable, editable or snapable icon toggles that flag
 * either on this layer alone or on every selected node, and then invalidates the row and the
 * reference map. Cache and grid aggregation layers use small subclasses with a fixed icon set and
 * a fixed image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Layout;
using System.Collections.Generic;

namespace SuperMap.UI
{
    internal class LayersTreeNodeLayer : LayersTreeNodeBase
    {
        /// <summary>
        /// Fills the child nodes of layerNode for one theme type; each registered routine reads
        /// layerNode.Layer.Theme and adds to layerNode.Nodes.
        /// </summary>
        internal delegate void FillThemeLayerNodesDelegate(LayersTreeNodeLayer layerNode);
        /// <summary>
        /// Shared by all instances and filled once by the static constructor; FillThemeLayerNodes
        /// looks up the current theme type here, so a theme type with no key raises
        /// KeyNotFoundException, which FillThemeLayerNodes catches and reports.
        /// </summary>
        internal static Dictionary<ThemeType, FillThemeLayerNodesDelegate> FillThemeLayerNodesDictionary;

        static LayersTreeNodeLayer()
        {
            // GraduatedSymbol and DotDensity are registered with routines that add nothing, while
            // Unknown is registered with null; in each case the theme gets no children, but the
            // lookup does not throw.
            FillThemeLayerNodesDictionary = new Dictionary<ThemeType, FillThemeLayerNodesDelegate>();
            FillThemeLayerNodesDictionary.Add(ThemeType.Graduatedsymbol, new FillThemeLayerNodesDelegate(FillGraduatedSymbolThemeLayerNodes));
            FillThemeLayerNodesDictionary.Add(ThemeType.GridRange, new FillThemeLayerNodesDelegate(FillGridRangeThemeLayerNodes));
            FillThemeLayerNodesDictionary.Add(ThemeType.GridUnique, new FillThemeLayerNodesDelegate(FillGridUniqueThemeLayerNodes));
            FillThemeLayerNodesDictionary.Add(ThemeType.Range, new FillThemeLayerNodesDelegate(FillRangeThemeLayerNodes));
            FillThemeLayerNodesDictionary.Add(ThemeType.Unique, new FillThemeLayerNodesDelegate(FillUniqueThemeLayerNodes));
            FillThemeLayerNodesDictionary.Add(ThemeType.Graph, new FillThemeLayerNodesDelegate(FillGraphThemeLayerNodes));
            FillThemeLayerNodesDictionary.Add(ThemeType.Label, new FillThemeLayerNodesDelegate(FillLabelThemeLayerNodes));
            FillThemeLayerNodesDictionary.Add(ThemeType.Dotdensity, new FillThemeLayerNodesDelegate(FillDotDensityThemeLayerNodes));
            FillThemeLayerNodesDictionary.Add(ThemeType.Unknown, null);
        }

        public override object GetData()
        {
            return Layer;
        }

        /// <summary>
        /// Group layers skip Reset and are not added to the owner's LayerNodeDic here, so their
        /// caption, children and registration are left to the group node subclasses.
        /// </summary>
        internal LayersTreeNodeLayer(Map map, Layer layer, TreeView owner)
            : base(map, layer, LayersTreeNodeDataType.Layer)
        {
            if (!(layer is LayerGroup))
            {
                Reset();

                // Registers this node under its layer in the owning LayersTree, so the tree can
                // find the node for a Layer; a non-null owner that is not a LayersTree makes the
                // cast yield null and the indexer throw.
                if (owner != null)
                {
                    (owner as LayersTree).LayerNodeDic[this.Layer] = this;
                }
            }
        }

        /// <summary>
        /// Picks the node class from the layer's runtime type first and only then from
        /// GetSubLayerType; a LayerMosaicGroup or LayerSnapshot is tested before LayerGroup, so
        /// those kinds get their own node types rather than the generic group node.
        /// </summary>
        public static LayersTreeNodeLayer CreateNodeLayer(Map map, Layer layer, TreeView owner)
        {
            LayersTreeNodeLayer layerNode = null;
            if (layer is LayerMosaicGroup)
            {
                LayerMosaicGroup lmg = layer as LayerMosaicGroup;
                layerNode = new LayersTreeNodeLayerMosaicGroup(map, lmg, owner);
            }
            else if (layer is LayerSnapshot)
            {
                layerNode = new LayersTreeNodeLayerSnapshot(map, layer as LayerSnapshot, owner);
            }
            else if (layer is LayerGroup)
            {
                layerNode = new LayersTreeNodeLayerGroup(map, layer as LayerGroup, owner);
            }
            else
            {
                // Sub-types with no case of their own, including ordinary vector and raster
                // layers, fall through to the base LayersTreeNodeLayer.
                switch (layer.GetSubLayerType())
                {
                    case Layer.LayerSubType.Cache:
                        layerNode = new LayersTreeNodeLayerCache(map, layer, owner);
                        break;
                    case Layer.LayerSubType.HeatMap:
                        layerNode = new LayersTreeNodeLayerHeatMap(map, layer, owner);
                        break;
                    case Layer.LayerSubType.Mosaic:
                        layerNode = new LayersTreeNodeLayerMosaic(map, layer, owner);
                        break;
                    case Layer.LayerSubType.GridAggregation:
                        layerNode = new LayersTreeNodeLayerGridAggregation(map, layer, owner);
                        break;
                    default:
                        layerNode = new LayersTreeNodeLayer(map, layer, owner);
                        break;
                }
            }
            return layerNode;
        }

        /// <summary>
        /// Name is set to the caption as well, so a lookup by key in a TreeNodeCollection finds the
        /// node by the layer's caption.
        /// </summary>
        internal void Reset()
        {
            this.Text = this.Layer.Caption;
            this.Name = this.Text;
            this.UpdateChildNode();
            // Each call adds one more ThemeReseted handler, so a reset theme triggers one
            // FillThemeLayerNodes call per subscription.
            if (this.Layer.Theme != null)
            {
                this.Layer.Theme.ThemeReseted += new EventHandler(Theme_ThemeReseted);
            }
        }

        /// <summary>
        /// Starts from the tree's allowed icon set, then narrows it to what this layer supports;
        /// any exception is reported and None is returned, which leaves the row with no icons.
        /// </summary>
        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes iconType = TreeIconTypes.None;

            try
            {
                // Defaults to every icon when the node sits in neither a LayersTree nor a
                // Layer3DsTree, for example before it has been added to a tree.
                TreeIconTypes iconTypes = TreeIconTypes.AllIcon;
                LayersTree tree = this.TreeView as LayersTree;
                if (tree != null)
                {
                    iconTypes = tree.Icons;
                }
                else
                {
                    Layer3DsTree tree3D = this.TreeView as Layer3DsTree;
                    if (tree3D != null)
                    {
                        // The 3D tree never shows the snap icon for a layer, whatever its Icons
                        // setting contains.
                        iconTypes = tree3D.Icons & (~TreeIconTypes.Snapable);
                    }
                }

                // 数据集非空
                if (this.Layer != null && !this.Layer.IsDisposed && this.Layer.Dataset != null)
                {
                    DatasetVector dataset = this.Layer.Dataset as DatasetVector;
                    if (dataset != null)
                    {
                        // Vector layers get every icon the tree allows; for example, with AllIcon
                        // they show visible, selectable, editable, snapable and type icons, unless
                        // the network or theme checks below narrow the set.
                        iconType = iconTypes;
                        if (dataset.Type == DatasetType.Network || dataset.Type == DatasetType.Network3D)
                        {
                            if (dataset.ChildDataset != null)
                            {
                                if (dataset.ChildDataset.Type == DatasetType.Point3D || dataset.ChildDataset.Type == DatasetType.Line3D || dataset.ChildDataset.Type == DatasetType.Region3D)
                                {
                                    // A network whose child dataset is a 3D point, line or region
                                    // set gets this fixed set, which has no snap icon and ignores
                                    // the tree's Icons setting.
                                    iconType = TreeIconTypes.Visible | TreeIconTypes.Selectable | TreeIconTypes.Editable | TreeIconTypes.TypeIcon;
                                }
                            }
                        }
                        // The same fixed set applies from the other side: a 3D point, line or
                        // region dataset whose parent is a network.
                        if ((dataset.Type == DatasetType.Point3D || dataset.Type == DatasetType.Line3D || dataset.Type == DatasetType.Region3D)
                            && dataset.ParentDataset != null
                            && (dataset.ParentDataset.Type == DatasetType.Network || dataset.ParentDataset.Type == DatasetType.Network3D))
                        {
                            iconType = TreeIconTypes.Visible | TreeIconTypes.Selectable | TreeIconTypes.Editable | TreeIconTypes.TypeIcon;
                        }
                    }
                    else
                    {
                        // Non-vector datasets such as grids or images can show at most the visible
                        // and type icons, and each appears only if the tree allows it.
                        if ((iconTypes & TreeIconTypes.Visible) == TreeIconTypes.Visible)
                        {
                            iconType |= TreeIconTypes.Visible;
                        }
                        if ((iconTypes & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                        {
                            iconType |= TreeIconTypes.TypeIcon;
                        }
                    }

                    if (this.Layer.Theme != null)
                    {
                        ThemeType themeType = this.Layer.Theme.Type;
                        // Themes other than Unique and Range drop the edit icon; for example, a
                        // Label theme on a vector layer in a tree with AllIcon keeps visible,
                        // selectable, snapable and type icons but loses editable.
                        if (themeType != ThemeType.Unique
                            && themeType != ThemeType.Range
                            && themeType != ThemeType.Unknown)
                        {
                            iconType &= ~TreeIconTypes.Editable;
                        }
                    }
                }
                else  // 图表图层判断
                {
                    // With no usable dataset, the icons depend on the layer class: chart layers
                    // get visible and selectable only when they have a dataset group, and
                    // otherwise only the type icon.
                    if (this.Layer != null && this.Layer is LayerChart)
                    {
                        LayerChart chartLayer = this.Layer as LayerChart;
                        if (chartLayer.DatasetGroup != null)
                        {
                            if ((iconTypes & TreeIconTypes.Visible) == TreeIconTypes.Visible)
                            {
                                iconType |= TreeIconTypes.Visible;
                            }

                            if ((iconTypes & TreeIconTypes.Selectable) == TreeIconTypes.Selectable)
                            {
                                iconType |= TreeIconTypes.Selectable;
                            }
                            if ((iconTypes & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                            {
                                iconType |= TreeIconTypes.TypeIcon;
                            }
                        }
                        else
                        {
                            if ((iconTypes & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                            {
                                iconType |= TreeIconTypes.TypeIcon;
                            }
                        }
                    }
                    else if (this.Layer != null && this.Layer is LayerExtensionBase)
                    {
                        // Extension layers always get visible and selectable, even if the tree's
                        // Icons setting excludes them, and they get no type icon.
                        iconType |= TreeIconTypes.Visible | TreeIconTypes.Selectable;
                    }
                    else
                    {
                        if ((iconTypes & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                        {
                            iconType |= TreeIconTypes.TypeIcon;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

            return iconType;
        }

        /// <summary>
        /// Sets m_image, the picture drawn for the node; chart layers use fixed resources and every
        /// other layer gets an image rendered by ImageBuilder against the tree's background color.
        /// </summary>
        protected override void BuildImage()
        {
            LayerChart chartLayer = this.Layer as LayerChart;
            if (chartLayer != null)
            {
                // 图表图层为空时，使用图表图层为空的图标。
                if (chartLayer.DatasetGroup == null)
                {
                    m_image = Properties.ControlsResources.Image_Dataset_Unknown_Normal;
                    return;
                }

                // The chart image is enabled for an ULT product with any chart license state
                // except NoLicense, for BASIC with an active or evaluation license, and for
                // DEVELOP only with an active license; any other product or license state shows
                // the disabled image.
                if (Toolkit.ChartLicenseState != ComponentLicense.NoLicense && Toolkit.CurrentProduction == ComponentProduction.ULT
                    || (Toolkit.CurrentProduction == ComponentProduction.BASIC && (Toolkit.ChartLicenseState == ComponentLicense.ActiveLicense || Toolkit.ChartLicenseState == ComponentLicense.Evaluation))
                    || (Toolkit.CurrentProduction == ComponentProduction.DEVELOP && Toolkit.ChartLicenseState == ComponentLicense.ActiveLicense))
                {
                    m_image = Properties.ControlsResources.Image_Layer_Chart;
                }
                else
                {
                    m_image = Properties.ControlsResources.Image_LayerChart_Disable;
                }
            }
            else
            {
                m_image = ImageBuilder.BuildImage(Layer, this.Map, this.TreeView.BackColor);
            }
        }

        /// <summary>
        /// Returns true once the new caption has been written to the layer; a null layer or an
        /// exception from the setter returns false, and the node's Text is not changed here.
        /// </summary>
        internal override bool SetCaption(string caption)
        {
            bool isSet = false;

            try
            {
                if (this.Layer != null)
                {
                    this.Layer.Caption = caption;
                    isSet = true;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

            return isSet;
        }

        internal override bool CanRename
        {
            get { return true; }
        }

        /// <summary>
        /// With showWarning false the layer is removed without a prompt; with true, only OK on the
        /// confirmation box removes it.
        /// </summary>
        internal override void Remove(bool showWarning)
        {
            try
            {
                string warningMessage = string.Format(Properties.StringResources.String_validateRemoveLayer3DMessage, this.Text);
                if (!showWarning || (MessageBox.Show(warningMessage, Properties.StringResources.String_validateRemoveLayer3DTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK))
                {
                    LayersTree tree = this.TreeView as LayersTree;
                    // A layer inside a group is removed from that group, and a top-level layer
                    // from the map's layer list; the top-level case needs the node to be in a
                    // LayersTree.
                    if (this.Layer.ParentGroup != null)
                    {
                        this.Layer.ParentGroup.Remove(this.Layer);
                    }
                    else
                    {
                        tree.Map.Layers.Remove(this.Layer);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Rebuilds the children from scratch: theme item nodes come first, then nodes from the
        /// layer's additional settings; a layer with no dataset ends up with no children, and any
        /// exception stops the rebuild part-way and is reported.
        /// </summary>
        internal override void UpdateChildNode()
        {
            try
            {
                this.Nodes.Clear();

                if (this.Layer.Dataset != null)
                {
                    // 更新专题图子节点
                    if (this.Layer.Theme != null)
                    {
                        // FillThemeLayerNodes clears Nodes itself, which does no harm here because
                        // it runs before any settings nodes are added.
                        FillThemeLayerNodes();
                    }

                    // 更新附属设置子节点
                    if (this.Layer.AdditionalSetting != null)
                    {
                        // The image-settings view is used by the Image and WMS branches; the Grid
                        // branch reads the same object as grid settings instead.
                        LayerSettingImage lsi = this.Layer.AdditionalSetting as LayerSettingImage;
                        if (this.Layer.Dataset.Type == DatasetType.Grid)
                        {
                            LayerSettingGrid lsg = this.Layer.AdditionalSetting as LayerSettingGrid;
                            // A non-empty color dictionary takes precedence over the color table;
                            // each key becomes one child labeled with its value, for example 120.5
                            // becomes "120.5".
                            if (lsg.ColorDictionary.Count > 0)
                            {
                                SuperMap.Data.ColorDictionary cd = lsg.ColorDictionary;
                                double[] keys = cd.Keys();
                                foreach (double altitude in keys)
                                {
                                    this.Nodes.Add(new LayersTreeNodeRasterColorItem(this.Map, this.Layer, cd[altitude], altitude.ToString()));
                                }
                            }
                            else if (lsg.ColorTable.Count > 0)
                            {
                                // Color table entries are labeled with their position, so three
                                // colors produce children "0", "1" and "2".
                                SuperMap.Data.Colors colors = lsg.ColorTable;
                                int i = 0;
                                foreach (Color color in colors)
                                {
                                    this.Nodes.Add(new LayersTreeNodeRasterColorItem(this.Map, this.Layer, color, i.ToString()));
                                    i++;
                                }
                            }
                        }
                        else if (this.Layer.Dataset.Type == DatasetType.Image)
                        {
                            // Multi-band images list the displayed bands, while single-band images
                            // list colors instead.
                            if ((this.Layer.Dataset as DatasetImage).BandCount > 1)
                            {
                                int[] indexes = lsi.DisplayBandIndexes;

                                // A single display band gets a blank channel letter.
                                if (indexes.Length == 1)
                                {
                                    this.Nodes.Add(new LayersTreeNodeDisplayBandIndex(this.Map, this.Layer, ' ', indexes[0]));
                                }
                                else
                                {
                                    int i = 0;
                                    // Each character of the color space's name is paired with the
                                    // band index at the same position; for a three-letter name,
                                    // the letters map to indexes[0], indexes[1] and indexes[2], so
                                    // the index array must be at least as long as the name.
                                    char[] tempChars = lsi.DisplayColorSpace.ToString().ToCharArray();
                                    foreach (char t in tempChars)
                                    {
                                        this.Nodes.Add(new LayersTreeNodeDisplayBandIndex(this.Map, this.Layer, t, indexes[i++]));
                                    }
                                }
                            }
                            else
                            {
                                SuperMap.Data.Colors colors = null;
                                DatasetImage image = this.Layer.Dataset as DatasetImage;

                                // The layer's own color table is preferred, and the dataset's
                                // palette 0 is used only when that table is empty; both list
                                // colors labeled by position.
                                if (lsi.ColorTable.Count > 0)
                                {
                                    colors = lsi.ColorTable;
                                    int i = 0;
                                    foreach (Color color in colors)
                                    {
                                        this.Nodes.Add(new LayersTreeNodeRasterColorItem(this.Map, this.Layer, color, i.ToString()));
                                        i++;
                                    }
                                }
                                else if (image != null && image.GetPalette(0).Count > 0)
                                {
                                    colors = image.GetPalette(0);
                                    int i = 0;
                                    foreach (Color color in colors)
                                    {
                                        this.Nodes.Add(new LayersTreeNodeRasterColorItem(this.Map, this.Layer, color, i.ToString()));
                                        i++;
                                    }
                                }
                            }
                        }
                        else if (this.Layer.Dataset.Type == DatasetType.WMS)
                        {
                            // WMS layers get one child per sub-layer name, in the order
                            // AllSubLayers returns them.
                            string[] subLayers = lsi.AllSubLayers;
                            foreach (string subLayerName in subLayers)
                            {
                                this.Nodes.Add(new LayersTreeNodeWMSSublayer(this.Map, this.Layer, subLayerName));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 更新专题图子节点
        /// </summary>
        internal void FillThemeLayerNodes()
        {
            try
            {
                this.Nodes.Clear();

                FillThemeLayerNodesDelegate func = FillThemeLayerNodesDictionary[this.Layer.Theme.Type];
                if (func != null)
                {
                    func.Invoke(this);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Registered so that the dictionary lookup succeeds; graduated symbol themes show no item
        /// nodes.
        /// </summary>
        private static void FillGraduatedSymbolThemeLayerNodes(LayersTreeNodeLayer layerNode)
        {
            // Graduated Symbol 专题图不解析子节点
        }

        /// <summary>
        /// Adds one child per grid range item, in index order from 0 to Count - 1.
        /// </summary>
        private static void FillGridRangeThemeLayerNodes(LayersTreeNodeLayer layerNode)
        {
            try
            {
                Layer layer = layerNode.Layer;

                ThemeGridRange range = layer.Theme as ThemeGridRange;
                for (int i = 0; i < range.Count; i++)
                {
                    LayersTreeNodeGridRangeThemeItem node = new LayersTreeNodeGridRangeThemeItem(layerNode.Map, layer, range[i]);
                    layerNode.Nodes.Add(node);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Adds one child per grid unique item, in index order.
        /// </summary>
        private static void FillGridUniqueThemeLayerNodes(LayersTreeNodeLayer layerNode)
        {
            try
            {
                Layer layer = layerNode.Layer;

                ThemeGridUnique unique = layer.Theme as ThemeGridUnique;
                for (int i = 0; i < unique.Count; i++)
                {
                    LayersTreeNodeGridUniqueThemeItem node = new LayersTreeNodeGridUniqueThemeItem(layerNode.Map, layer, unique[i]);
                    layerNode.Nodes.Add(node);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Adds one child per range item, in index order; an empty theme leaves the node with no
        /// children.
        /// </summary>
        private static void FillRangeThemeLayerNodes(LayersTreeNodeLayer layerNode)
        {
            try
            {
                Layer layer = layerNode.Layer;

                ThemeRange range = layer.Theme as ThemeRange;
                for (int i = 0; i < range.Count; i++)
                {
                    LayersTreeNodeRangeThemeItem node = new LayersTreeNodeRangeThemeItem(layerNode.Map, layer, range[i]);
                    layerNode.Nodes.Add(node);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Adds one child per unique value item, in index order.
        /// </summary>
        private static void FillUniqueThemeLayerNodes(LayersTreeNodeLayer layerNode)
        {
            try
            {
                Layer layer = layerNode.Layer;

                ThemeUnique unique = layer.Theme as ThemeUnique;
                for (int i = 0; i < unique.Count; i++)
                {
                    LayersTreeNodeUniqueThemeItem node = new LayersTreeNodeUniqueThemeItem(layerNode.Map, layer, unique[i]);
                    layerNode.Nodes.Add(node);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Adds one child per graph item, in index order.
        /// </summary>
        private static void FillGraphThemeLayerNodes(LayersTreeNodeLayer layerNode)
        {
            try
            {
                Layer layer = layerNode.Layer;

                ThemeGraph graph = layer.Theme as ThemeGraph;
                for (int i = 0; i < graph.Count; i++)
                {
                    LayersTreeNodeGraphThemeItem node = new LayersTreeNodeGraphThemeItem(layerNode.Map, layer, graph[i]);
                    layerNode.Nodes.Add(node);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Unique label items take precedence, and range label items are listed only when there are
        /// no unique items; with neither, no children are added.
        /// </summary>
        private static void FillLabelThemeLayerNodes(LayersTreeNodeLayer layerNode)
        {
            try
            {
                Layer layer = layerNode.Layer;

                ThemeLabel label = layer.Theme as ThemeLabel;
                if (label.UniqueItems.Count > 0)
                {
                    for (int i = 0; i < label.UniqueItems.Count; i++)
                    {
                        LayersTreeNodeLabelUniqueThemeItem node = new LayersTreeNodeLabelUniqueThemeItem(layerNode.Map, layer, label.UniqueItems[i]);
                        layerNode.Nodes.Add(node);
                    }
                }
                else if (label.RangeItems.Count > 0)
                {
                    for (int i = 0; i < label.RangeItems.Count; i++)
                    {
                        LayersTreeNodeLabelRangeThemeItem node = new LayersTreeNodeLabelRangeThemeItem(layerNode.Map, layer, label.RangeItems[i]);
                        layerNode.Nodes.Add(node);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Registered so that the lookup succeeds; dot density themes show no item nodes.
        /// </summary>
        private static void FillDotDensityThemeLayerNodes(LayersTreeNodeLayer layerNode)
        {
            // 点密度专题图不解析子节点
        }

        /// <summary>
        /// Uses the shared layer visibility image from the base class, chosen by the layer's
        /// IsVisible flag.
        /// </summary>
        internal override Image GetVisibleBitmap()
        {
            return GetLayerVisibleBitmap(this.Layer.IsVisible);
        }

        /// <summary>
        /// The selectable image is shown only when the layer is both visible and selectable; if
        /// reading the flags throws, the unselectable image is kept.
        /// </summary>
        internal override Image GetSelectableBitmap()
        {
            Image image = Properties.ControlsResources.Image_Layer_Unselectable;

            try
            {
                if (this.Layer.IsVisible && this.Layer.IsSelectable)
                {
                    image = Properties.ControlsResources.Image_Layer_Selectable;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

            return image;
        }

        /// <summary>
        /// As with the selectable icon, the editable image needs the layer to be visible too, and
        /// any exception keeps the uneditable image.
        /// </summary>
        internal override Image GetEditableBitmap()
        {
            Image image = Properties.ControlsResources.Image_Layer_Uneditable;

            try
            {
                if (this.Layer.IsVisible && this.Layer.IsEditable)
                {
                    image = Properties.ControlsResources.Image_Layer_Editable;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

            return image;
        }

        /// <summary>
        /// The snapable image also needs visibility, and any exception keeps the unsnapable image.
        /// </summary>
        internal override Image GetSnapableBitmap()
        {
            Image image = Properties.ControlsResources.Image_Layer_Unsnapable;

            try
            {
                if (this.Layer.IsVisible && this.Layer.IsSnapable)
                {
                    image = Properties.ControlsResources.Image_Layer_Snapable;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

            return image;
        }

        /// <summary>
        /// When this node is among the selected nodes, the new visibility, the opposite of this
        /// layer's current state, is applied to every selected layer; otherwise only this layer is
        /// toggled.
        /// </summary>
        internal override void OnClickVisibleBitmap()
        {
            try
            {
                MultiSelectableTree tree = this.TreeView as MultiSelectableTree;
                bool hasChanged = true;
                // Every selected node is cast to LayersTreeNodeLayer here; if any is not one, the
                // exception is caught and reported.
                if (tree.SelectedNodesList.Contains(this))//当前节点为选中节点
                {
                    bool isVisibleChanged = !this.Layer.IsVisible;

                    // The loop walks a copy of the selected nodes rather than the live
                    // SelectedNodesList.
                    List<TreeNode> nodelessObj = new List<TreeNode>();
                    nodelessObj.AddRange(tree.SelectedNodesList.ToArray());
                    Layer layer = null;
                    bool needVisibleRefresh = false;
                    foreach (TreeNode selectedNode in nodelessObj)
                    {
                        layer = (selectedNode as LayersTreeNodeLayer).Layer;
                        // The selection is cleared only when layers are being hidden, because
                        // isVisibleChanged is the new visibility and false means hide.
                        if (layer.Selection != null && layer.Selection.Count > 0 && !isVisibleChanged)
                        {
                            layer.Selection.Clear();
                        }

                        // Only the first layer that is at top level or inside a visible group is
                        // asked whether a refresh is needed, and the check runs before that
                        // layer's visibility changes; once the answer is true, no further layers
                        // are checked.
                        if (!needVisibleRefresh)
                        {
                            if (layer.ParentGroup == null || layer.ParentGroup.IsVisible)
                            {
                                needVisibleRefresh = ObjectsToolkit.NeedVisibleRefresh(layer, Map);
                            }
                        }
                        layer.IsVisible = isVisibleChanged;
                    }

                    // For a multi-node toggle, the reference map is refreshed only if
                    // NeedVisibleRefresh said so; a single-node toggle always refreshes it.
                    hasChanged = needVisibleRefresh;
                }
                else
                {
                    this.Layer.IsVisible = !this.Layer.IsVisible;
                }

                RefreshMe();

                // 根据 map 可视状态刷新 ReferenceMap
                if (hasChanged)
                {
                    RefreshReferenceMap(true);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Invalidates the row's text bounds widened by one IMAGEWIDTH for each icon GetIcons
        /// returns; for example, three icons widen the area by 3 × IMAGEWIDTH.
        /// </summary>
        public void RefreshMe()
        {
            Rectangle targetRect = Bounds;
            if (this != null)
            {
                targetRect.Width += ImageBuilder.IMAGEWIDTH * GetIcons().Length;
            }
            TreeView.Invalidate(targetRect);
        }

        /// <summary>
        /// When this node is selected, every selected visible layer gets the opposite of this
        /// layer's selectable state, and hidden layers keep theirs; an unselected node toggles only
        /// itself, and only while visible.
        /// </summary>
        internal override void OnClickSelectableBitmap()
        {
            try
            {
                MultiSelectableTree tree = this.TreeView as MultiSelectableTree;
                if (tree.SelectedNodesList.Contains(this))//当前节点为选中节点
                {
                    bool isSelectableChanged = !this.Layer.IsSelectable;

                    List<TreeNode> nodelessObj = new List<TreeNode>();
                    nodelessObj.AddRange(tree.SelectedNodesList.ToArray());
                    LayersTreeNodeLayer node;
                    foreach (TreeNode selectedNode in nodelessObj)
                    {
                        node = selectedNode as LayersTreeNodeLayer;
                        if (node.Layer.IsVisible)
                        {
                            // Selections are cleared only when selectability is being switched
                            // off.
                            if (node.Layer.Selection != null && !isSelectableChanged)
                            {
                                node.Layer.Selection.Clear();
                            }
                            node.Layer.IsSelectable = isSelectableChanged;
                        }
                    }

                    // These refreshes run only in the multi-node branch; the single-node branch
                    // does not call RefreshMe or RefreshReferenceMap here.
                    RefreshMe();
                    RefreshReferenceMap(false);
                }
                else
                {
                    // 如果图层不可见, 则不能被选择, 而且按钮为灰色按钮
                    if (this.Layer.IsVisible)
                    {
                        this.Layer.IsSelectable = !this.Layer.IsSelectable;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Sets editability on every selected visible layer, using the opposite of this layer's
        /// current state, and then may narrow the result to this layer alone.
        /// </summary>
        internal override void OnClickEditableBitmap()
        {
            try
            {
                LayersTree tree = this.TreeView as LayersTree;
                if (tree.SelectedNodesList.Contains(this))//当前节点为选中节点
                {
                    bool isEditableChanged = !this.Layer.IsEditable;

                    List<TreeNode> nodelessObj = new List<TreeNode>();
                    nodelessObj.AddRange(tree.SelectedNodesList.ToArray());
                    LayersTreeNodeLayer selectedNode;
                    foreach (TreeNode node in nodelessObj)
                    {
                        selectedNode = node as LayersTreeNodeLayer;
                        if (selectedNode.Layer.IsVisible)
                        {
                            selectedNode.Layer.IsEditable = isEditableChanged;
                        }
                    }

                    // When turning editing on for more than one node and the first selected layer
                    // did not end up editable, editing is switched off on every selected layer and
                    // switched on only for this one. For example, if A is hidden and B and C are
                    // visible, clicking C turns B and C on, sees that A is still off, then turns B
                    // and C off and C back on.
                    if (isEditableChanged && nodelessObj.Count > 1 && ((nodelessObj[0] as LayersTreeNodeLayer).Layer.IsEditable != isEditableChanged))
                    {
                        foreach (TreeNode node in nodelessObj)
                        {
                            LayersTreeNodeLayer s = node as LayersTreeNodeLayer;
                            if (s.Layer.IsEditable)
                            {
                                s.Layer.IsEditable = !isEditableChanged;
                            }
                        }
                        this.Layer.IsEditable = isEditableChanged;
                    }
                    RefreshMe();
                    RefreshReferenceMap(false);
                }
                else
                {
                    // 如果图层不可见, 则不能被选择, 而且按钮为灰色按钮
                    if (this.Layer.IsVisible)
                    {
                        this.Layer.IsEditable = !this.Layer.IsEditable;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Follows the same pattern as the selectable toggle, but neither branch invalidates the
        /// row or the reference map afterwards.
        /// </summary>
        internal override void OnClickSnapableBitmap()
        {
            try
            {
                LayersTree tree = this.TreeView as LayersTree;
                if (tree.SelectedNodesList.Contains(this))//当前节点为选中节点
                {
                    bool isSnapableChanged = !this.Layer.IsSnapable;

                    List<TreeNode> nodelessObj = new List<TreeNode>();
                    nodelessObj.AddRange(tree.SelectedNodesList.ToArray());
                    LayersTreeNodeLayer node;
                    foreach (TreeNode selectNode in nodelessObj)
                    {
                        node = selectNode as LayersTreeNodeLayer;
                        if (node.Layer.IsVisible)
                        {
                            node.Layer.IsSnapable = isSnapableChanged;
                        }
                    }
                }
                else
                {
                    // 如果图层不可见, 则不能被选择, 而且按钮为灰色按钮
                    if (this.Layer.IsVisible)
                    {
                        this.Layer.IsSnapable = !this.Layer.IsSnapable;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        internal override void OnClickTypeBitmap()
        {
            // LayersTreeNodeLayer 类型方法为空
        }

        #region 所有主题图________________________________________________________

        /// <summary>
        /// Runs on every ThemeReseted event subscribed in Reset and rebuilds the node's children
        /// from the theme.
        /// </summary>
        private void Theme_ThemeReseted(object sender, EventArgs e)
        {
            FillThemeLayerNodes();
        }

        #endregion

        /// <summary>
        /// Fixed pixel offset of 20 reported to the base class for this node's image.
        /// </summary>
        internal override int ImageOffset
        {
            get { return 20; }
        }
    }

    /// <summary>
    /// Cache layers show a fixed cache image and only the visible and type icons, whatever the tree
    /// allows.
    /// </summary>
    internal class LayersTreeNodeLayerCache : LayersTreeNodeLayer
    {
        public override object GetData()
        {
            return Layer;
        }

        #region 实现_______________________

        public LayerCache LayerCache
        {
            get { return (LayerCache)this.Layer; }
        }

        /// <summary>
        /// Text and Name are set again after the base constructor, which already set them through
        /// Reset, since a cache layer is not a LayerGroup.
        /// </summary>
        internal LayersTreeNodeLayerCache(Map map, Layer layer, TreeView owner)
            : base(map, layer, owner)
        {
            this.Text = this.Layer.Caption;
            this.Name = this.Text;
        }

        /// <summary>
        /// Ignores the tree's Icons setting and the dataset, and always returns visible plus type
        /// icon.
        /// </summary>
        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes iconType = TreeIconTypes.None;
            iconType |= TreeIconTypes.Visible | TreeIconTypes.TypeIcon;

            return iconType;
        }

        protected override void BuildImage()
        {
            this.m_image = Properties.ControlsResources.Image_Layer_Cache;
        }

        #endregion
    }

    /// <summary>
    /// Grid aggregation layers follow the same fixed-icon pattern as cache layers, but with their
    /// own image.
    /// </summary>
    internal class LayersTreeNodeLayerGridAggregation : LayersTreeNodeLayer
    {
        public override object GetData()
        {
            return Layer;
        }

        #region 实现_______________________

        public LayerGridAggregation LayerGridAggregation
        {
            get { return (LayerGridAggregation)this.Layer; }
        }

        /// <summary>
        /// As with the cache node, the caption is written again after the base constructor's Reset
        /// has already set it.
        /// </summary>
        internal LayersTreeNodeLayerGridAggregation(Map map, Layer layer, TreeView owner)
            : base(map, layer, owner)
        {
            this.Text = this.Layer.Caption;
            this.Name = this.Text;
        }

        /// <summary>
        /// Always returns visible plus type icon, without consulting the tree's Icons setting.
        /// </summary>
        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes iconType = TreeIconTypes.None;
            iconType |= TreeIconTypes.Visible | TreeIconTypes.TypeIcon;

            return iconType;
        }

        protected override void BuildImage()
        {
            this.m_image = Properties.ControlsResources.Image_Layer_GridAggregation;
        }
        #endregion
    }
}
