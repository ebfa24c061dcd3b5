/*
 * Represents one 3D feature as a node in a 3D layers tree, mirroring its name, visibility and
 * geometry-based icon, and writes renames, deletions and visibility toggles back to the feature.
 * Every operation with a try block passes errors to TraceMessage.Show instead of throwing them.
 * Deletion depends on the parent node's type to find the owning feature collection, and icon
 * choices read settings from the Layer3DsTree the node sits in, so those calls need the node to be
 * attached.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    internal class Layer3DsTreeNodeFeature3D : Layer3DsTreeNodeBase
    {
        private SuperMap.Realspace.Feature3D m_Feature3D;

        /// <summary>
        /// Text and Name both take the feature's name, and Tag and GetData expose the feature
        /// itself. GetTypeBitmap works here before the node is in a tree because it reads only the
        /// static image list.
        /// </summary>
        internal Layer3DsTreeNodeFeature3D(SuperMap.Realspace.Feature3D feature3D)
            : base(Layer3DsTreeNodeDataType.Feature3D)
        {
            m_Feature3D = feature3D;
            Text = m_Feature3D.Name;
            Name = Text;
            Image = GetTypeBitmap();
            Tag = m_Feature3D;
            ObjectVisible = m_Feature3D.IsVisible;
        }

        internal override bool CanRename()
        {
            return true;
        }

        /// <summary>
        /// The feature name, the placemark name, the node text and UpdateData run in that order. If
        /// any step throws, the later steps are skipped and the exception is reported.
        /// </summary>
        internal override void Rename(string strName)
        {
            try
            {
                m_Feature3D.Name = strName;
                GeoPlacemark placemark = m_Feature3D.Geometry as GeoPlacemark;
                placemark.Name = strName;
                Text = strName;
                Name = Text;
                m_Feature3D.UpdateData();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        internal override void Delete(bool showWarning)
        {
            try
            {
                string message = string.Format(StringResources.String_validateKMLDeleteFeature3DMessage, Text);
                // With showWarning false the dialog is skipped and removal goes ahead at once.
                // Otherwise only an OK answer proceeds.
                if (!showWarning || MessageBox.Show(message, StringResources.String_validateKMLDeleteTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    // The owning collection depends on the parent node: a Feature3Ds node holds
                    // its own collection, and a KML layer node supplies its layer's Features.
                    Layer3DsTreeNodeBase parentNode = Parent as Layer3DsTreeNodeBase;
                    Feature3Ds features = null;
                    if (parentNode.Type == Layer3DsTreeNodeDataType.Feature3Ds)
                    {
                        features = (parentNode as Layer3DsTreeNodeFeature3Ds).Feature3Ds;
                    }
                    else if (parentNode.Type == Layer3DsTreeNodeDataType.Layer3D)
                    {
                        features = (parentNode as Layer3DsTreeNodeLayer3DKML).Layer3D.Features;
                    }
                    // The feature leaves the data collection before the tree node is detached.
                    features.Remove(Feature3D);
                    Remove();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        internal override bool CanDelete
        {
            get
            {
                // A feature can be deleted only when its containing layer is a KML layer and is
                // editable. Any exception while finding the layer is reported and leaves the
                // answer false.
                bool canDelete = false;
                try
                {
                    Layer3D layer3D = GetLayer3D();
                    canDelete = layer3D.Type == Layer3DType.KML && layer3D.IsEditable;
                }
                catch (Exception ex)
                {
                    TraceMessage.Show(ex);
                }
                return canDelete;
            }
        }

        internal override void OnClickVisibleBitmap()
        {
            try
            {
                Feature3D.IsVisible = !Feature3D.IsVisible;
                ObjectVisible = Feature3D.IsVisible;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes iconType = TreeIconTypes.None;
            try
            {
                // Only the Visible and TypeIcon bits of the tree's Icons setting are kept. For
                // example, a tree showing just Visible gives Visible alone.
                TreeIconTypes treeIcons = (TreeView as Layer3DsTree).Icons;
                if ((treeIcons & TreeIconTypes.Visible) == TreeIconTypes.Visible)
                {
                    iconType |= TreeIconTypes.Visible;
                }
                if ((treeIcons & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                {
                    iconType |= TreeIconTypes.TypeIcon;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return iconType;
        }

        internal override System.Drawing.Image GetVisibleBitmap()
        {
            // In simple mode the tree shows checked and unchecked images; otherwise it uses the
            // visible and unvisible images.
            if ((TreeView as Layer3DsTree).SimpleMode)
            {
                if (!m_Feature3D.IsVisible)
                {
                    return ControlsResources.Image_Layer_UnChecked;
                }
                return ControlsResources.Image_Layer_Checked;
            }
            if (!m_Feature3D.IsVisible)
            {
                return ControlsResources.Image_Layer_Unvisible;
            }
            return ControlsResources.Image_Layer_Visible;
        }

        internal override System.Drawing.Image GetTypeBitmap()
        {
            System.Drawing.Image image = null;
            try
            {
                // The image list is keyed by the type name of the geometry inside the placemark.
                // Only an exception, such as a geometry that is not a GeoPlacemark, leads to the
                // unknown-dataset image.
                image = Layer3DsTree.g_ImageList.Images[(m_Feature3D.Geometry as GeoPlacemark).Geometry.Type.ToString()];
            }
            catch
            {
                image = ControlsResources.Image_Dataset_Unknown_Normal;
            }
            return image;
        }

        public SuperMap.Realspace.Feature3D Feature3D
        {
            get
            {
                return m_Feature3D;
            }
        }

        public override object GetData()
        {
            return Feature3D;
        }
    }
}
