/*
 * Wraps a Realspace Layer3D in a layer-tree node and also serves as the factory that picks a node
 * subclass for each layer type. The constructor copies the layer's caption and visibility onto the
 * node and, when the layer has a Features collection, hangs KML feature nodes under it. The icon
 * members work as a set: GetIconType chooses which icon columns the node shows from the owning
 * tree's Icons flags, the Get*Bitmap methods pick an image from the layer's current state, and the
 * OnClick* methods flip the matching layer flag. Selectable and editable state only count, and can
 * only be toggled, while the layer is visible. Exceptions are reported through TraceMessage.Show
 * and then swallowed, so callers get a default value instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// 三维图层树节点.
    /// </summary>
    class Layer3DsTreeNodeLayer3D : Layer3DsTreeNodeBase
    {
        /// <summary>
        /// Protected, so nodes come from BuildLayer3DTreeNode or from subclass constructors. Tag
        /// holds the layer itself. Text is the caption after
        /// ObjectsToolkit.MakeSureTextMoreThan6Letter, and Name is set to match it.
        /// </summary>
        protected Layer3DsTreeNodeLayer3D(SuperMap.Realspace.Layer3D layer3D)
            : base(Layer3DsTreeNodeDataType.Layer3D)
        {
            layer3D_ = layer3D;
            Tag = layer3D_;
            Text = ObjectsToolkit.MakeSureTextMoreThan6Letter(layer3D_.Caption);
            Name = Text;
            ObjectVisible = layer3D_.IsVisible;

            // Only layers that expose a Features collection get child nodes here; FillKMLNodes
            // adds them beneath this node.
            if (layer3D_.Features != null)
            {
                Layer3DsTreeNodeFeature3Ds.FillKMLNodes(layer3D_.Features, this);
            }
        }

        /// <summary>
        /// 生成图层树节点对象.
        /// </summary>
        /// <param name="layer3D"></param>
        /// <returns></returns>
        internal static Layer3DsTreeNodeBase BuildLayer3DTreeNode(SuperMap.Realspace.Layer3D layer3D)
        {
            // Stays null if the chosen constructor throws. The catch reports the error, so callers
            // must check for null, as UpdateChildNode in the group node does.
            Layer3DsTreeNodeBase layer3DNode = null;

            try
            {
                switch (layer3D.Type)
                {
                    case SuperMap.Realspace.Layer3DType.KML:
                        layer3DNode = new Layer3DsTreeNodeLayer3DKML(layer3D);
                        break;

                    case SuperMap.Realspace.Layer3DType.LOCAL:
                        // LOCAL layers are cast to Layer3DDataset. A layer with a Theme becomes a
                        // theme node and one without becomes a plain dataset node. If the cast
                        // yields null, reading Theme throws into the catch and the method returns
                        // null.
                        SuperMap.Realspace.Layer3DDataset layerDataset = layer3D as SuperMap.Realspace.Layer3DDataset;
                        if (layerDataset.Theme != null)
                        {
                            layer3DNode = new Layer3DsTreeNodeTheme3D(layerDataset);
                        }
                        else
                        {
                            layer3DNode = new Layer3DsTreeNodeLayer3DDataset(layerDataset);
                        }
                        break;

                    case SuperMap.Realspace.Layer3DType.IMAGE:
                        layer3DNode = new Layer3DsTreeNodeLayer3DImageFile(layer3D);
                        break;

                    case SuperMap.Realspace.Layer3DType.MODEL:
                        layer3DNode = new Layer3DsTreeNodeLayer3DModel(layer3D);
                        break;

                    case SuperMap.Realspace.Layer3DType.MAP_MEMORY:
                        SuperMap.Realspace.Layer3DMap layer3DMap = layer3D as SuperMap.Realspace.Layer3DMap;
                        layer3DNode = new Layer3DsTreeNodeLayer3DMap(layer3DMap);
                        break;

                    case SuperMap.Realspace.Layer3DType.VECTORFILE:
                        SuperMap.Realspace.Layer3DVectorFile layer3DVectorFile = layer3D as SuperMap.Realspace.Layer3DVectorFile;
                        layer3DNode = new Layer3DsTreeNodeVectorFile(layer3DVectorFile);
                        break;

                    case SuperMap.Realspace.Layer3DType.OSGBCACHE:
                        layer3DNode = new Layer3DsTreeNodeOSGB(layer3D);
                        break;

                    case SuperMap.Realspace.Layer3DType.WMS:
                        SuperMap.Realspace.Layer3DWMS layer3DWMS = layer3D as SuperMap.Realspace.Layer3DWMS;
                        layer3DNode = new Layer3DsTreeNodeLayer3DWMS(layer3DWMS);
                        break;

                    case SuperMap.Realspace.Layer3DType.WMTS:
                        SuperMap.Realspace.Layer3DWMTS layer3DWMTS = layer3D as SuperMap.Realspace.Layer3DWMTS;
                        layer3DNode = new Layer3DsTreeNodeLayer3DWMTS(layer3DWMTS);
                        break;

                    case SuperMap.Realspace.Layer3DType.DYNAMIC_OBJECT:
                        SuperMap.Realspace.Layer3DDynamicObject layer3dDynamicObject = layer3D as SuperMap.Realspace.Layer3DDynamicObject;
                        layer3DNode = new Layer3DsTreeNodeLayer3DDynamicModel(layer3dDynamicObject);
                        break;

                    case SuperMap.Realspace.Layer3DType.Volume:
                        SuperMap.Realspace.Layer3DVolumeFile layer3DVolume = layer3D as SuperMap.Realspace.Layer3DVolumeFile;
                        layer3DNode = new Layer3DsTreeNodeLayer3DVolumeFile(layer3DVolume);
                        break;

                    case SuperMap.Realspace.Layer3DType.Group:
                        SuperMap.Realspace.Layer3DGroup layer3DGroup = layer3D as SuperMap.Realspace.Layer3DGroup;
                        layer3DNode = new Layer3DsTreeNodeLayer3DGroup(layer3DGroup);
                        break;

                    case SuperMap.Realspace.Layer3DType.GRID:
                        SuperMap.Realspace.Layer3DGrid layer3DGridCache = layer3D as SuperMap.Realspace.Layer3DGrid;
                        layer3DNode = new Layer3DsTreeNodeLayer3DGridCache(layer3DGridCache);
                        break;

                    default:
                        // Layer types that have no case above get this plain base node.
                        layer3DNode = new Layer3DsTreeNodeLayer3D(layer3D);
                        break;
                }

            }
            catch (Exception ee)
            {
                TraceMessage.Show(ee);
            }

            return layer3DNode;
        }

        internal override bool CanRename()
        {
            return true;
        }

        internal override void Rename(string strName)
        {
            try
            {
                // Only the layer's Caption is assigned here. Errors raised by the layer are
                // reported and do not propagate.
                this.layer3D_.Caption = strName;
            }
            catch (Exception ee)
            {
                TraceMessage.Show(ee);
            }
        }

        /// <summary>
        /// With showWarning false no dialog appears and the layer is removed straight away. With
        /// showWarning true, only an OK answer removes it.
        /// </summary>
        internal override void Delete(bool showWarning)
        {
            try
            {
                string strMessage = System.String.Format(Properties.StringResources.String_validateRemoveLayer3DMessage, Text);
                // Starts at OK so that the path without a warning goes on to remove the layer.
                DialogResult result = System.Windows.Forms.DialogResult.OK;
                if (showWarning)
                {
                    result = System.Windows.Forms.MessageBox.Show(
                        strMessage, Properties.StringResources.String_validateRemoveLayer3DTitle,
                        System.Windows.Forms.MessageBoxButtons.OKCancel,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                }

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // A nested layer is removed from its ParentGroup and a top-level layer from
                    // the scene's Layers. Both removals use the node's Index, which relies on the
                    // node's position among its siblings matching the layer's position in that
                    // collection. For example, the third child node (Index 2) removes the layer at
                    // position 2.
                    if (layer3D_.ParentGroup != null)
                    {
                        layer3D_.ParentGroup.Remove(Index);
                    }
                    else
                    {
                        // Requires the node to be in a Layer3DsTree; any other TreeView makes the
                        // cast null, and the exception is caught and reported.
                        SuperMap.Realspace.Layer3Ds layers = (this.TreeView as Layer3DsTree).Scene.Layers;
                        layers.Remove(Index);
                    }
                }
            }
            catch (Exception ee)
            {
                TraceMessage.Show(ee);
            }
        }

        internal override bool CanDelete
        {
            get
            {
                return true;
            }
        }

        internal override TreeIconTypes GetIconType()
        {
            // Copies only the Visible, Selectable, Editable and TypeIcon flags from the tree's
            // Icons, and drops any other flags. For example, tree Icons of Visible|Editable gives
            // Visible|Editable. If the tree cannot be read, the method returns None.
            TreeIconTypes icons = TreeIconTypes.None;

            try
            {
                TreeIconTypes ownerIcons = (this.TreeView as Layer3DsTree).Icons;

                if ((ownerIcons & TreeIconTypes.Visible) == TreeIconTypes.Visible)
                {
                    icons |= TreeIconTypes.Visible;
                }

                if ((ownerIcons & TreeIconTypes.Selectable) == TreeIconTypes.Selectable)
                {
                    icons |= TreeIconTypes.Selectable;
                }

                if ((ownerIcons & TreeIconTypes.Editable) == TreeIconTypes.Editable)
                {
                    icons |= TreeIconTypes.Editable;
                }

                if ((ownerIcons & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                {
                    icons |= TreeIconTypes.TypeIcon;
                }
            }
            catch (Exception ee)
            {
                TraceMessage.Show(ee);
            }

            return icons;
        }

        internal override Image GetVisibleBitmap()
        {
            return GetDefaultVisibleBitmap(layer3D_.IsVisible);
        }

        internal Image GetDefaultVisibleBitmap(bool isVisible)
        {
            // SimpleMode chooses the Checked/UnChecked image pair; otherwise the Visible/Unvisible
            // pair is used. Subclasses call this with their own notion of visibility.
            if ((this.TreeView as Layer3DsTree).SimpleMode)
            {
                if (!isVisible)
                {
                    return Properties.ControlsResources.Image_Layer_UnChecked;
                }
                else
                {
                    return Properties.ControlsResources.Image_Layer_Checked;
                }
            }
            else
            {
                if (!isVisible)
                {
                    return Properties.ControlsResources.Image_Layer_Unvisible;
                }
                else
                {
                    return Properties.ControlsResources.Image_Layer_Visible;
                }
            }
        }

        internal override Image GetSelectableBitmap()
        {
            // Starts from the Unselectable image. A hidden layer shows Unselectable even when
            // IsSelectable is true.
            Image image = Properties.ControlsResources.Image_Layer_Unselectable;

            try
            {
                if (layer3D_.IsVisible && layer3D_.IsSelectable)
                {
                    image = Properties.ControlsResources.Image_Layer_Selectable;
                }
            }
            catch (Exception ee)
            {
                TraceMessage.Show(ee);
            }

            return image;
        }

        internal override Image GetEditableBitmap()
        {
            // Same rule as the selectable image: Editable is shown only when the layer is both
            // visible and editable.
            Image image = Properties.ControlsResources.Image_Layer_Uneditable;

            try
            {
                if (layer3D_.IsVisible && layer3D_.IsEditable)
                {
                    image = Properties.ControlsResources.Image_Layer_Editable;
                }
            }
            catch (Exception ee)
            {
                TraceMessage.Show(ee);
            }

            return image;
        }

        internal override void OnClickVisibleBitmap()
        {
            layer3D_.IsVisible = !layer3D_.IsVisible;
        }

        internal override void OnClickSelectableBitmap()
        {
            // Clicks on a hidden layer are ignored, which matches GetSelectableBitmap showing it
            // as unselectable.
            if (layer3D_.IsVisible)
            {
                layer3D_.IsSelectable = !layer3D_.IsSelectable;
            }
        }

        internal override void OnClickEditableBitmap()
        {
            try
            {
                // Clicks on a hidden layer are ignored; the editable flag is only flipped on a
                // visible layer.
                if (layer3D_.IsVisible)
                {
                    bool isEditable = layer3D_.IsEditable;
                    layer3D_.IsEditable = !isEditable;
                }
            }
            catch (Exception ee)
            {
                TraceMessage.Show(ee);
            }
        }

        #region 添加外部访问的属性
        /// <summary>
        /// Exposes the wrapped layer; GetData returns the same object for callers that work with
        /// Layer3DsTreeNodeBase.
        /// </summary>
        public SuperMap.Realspace.Layer3D Layer3D
        {
            get
            {
                return layer3D_;
            }
        }

        public override object GetData()
        {
            return this.Layer3D;
        }
        #endregion

        #region 成员变量
        /// <summary>
        /// Set once in the constructor. Subclasses read it and cast it to their specific layer
        /// type.
        /// </summary>
        protected SuperMap.Realspace.Layer3D layer3D_;
        #endregion
    }
}
