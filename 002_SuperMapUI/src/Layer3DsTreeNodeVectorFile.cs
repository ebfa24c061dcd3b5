/*
 * A tree node for a vector-file 3D layer. It takes its icons from the owning Layer3DsTree's Icons
 * flags, without the editable icon, and builds its type image from the layer's data type and style
 * on a common background. Two event argument classes in the file carry a changed 2D or 3D style.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.ComponentModel.Design;

using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Mapping;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    class Layer3DsTreeNodeVectorFile : Layer3DsTreeNodeLayer3D
    {
        private Layer3DVectorFile m_layer3DVectorFile;
        public Layer3DsTreeNodeVectorFile(Layer3DVectorFile layer3D)
            : base(layer3D)
        {
            // Kept for reading the layer's DataType and Style when building the type image.
            m_layer3DVectorFile = layer3D;
        }

        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes iconTypes = TreeIconTypes.None;
            try
            {
                // Visible, type and selectable icons are copied from the tree's Icons flags, and
                // editable is never shown: tree Icons of Visible, Editable and TypeIcon give
                // Visible and TypeIcon. A tree that is not a Layer3DsTree makes the cast throw,
                // which is traced and leaves None.
                TreeIconTypes parentType = ((Layer3DsTree)this.TreeView).Icons;
                if ((parentType & TreeIconTypes.Visible) == TreeIconTypes.Visible)
                {
                    iconTypes |= TreeIconTypes.Visible;
                }
                if ((parentType & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                {
                    iconTypes |= TreeIconTypes.TypeIcon;
                }
                if ((parentType & TreeIconTypes.Selectable) == TreeIconTypes.Selectable)
                {
                    iconTypes |= TreeIconTypes.Selectable;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

            return iconTypes;
        }


        internal override Image GetTypeBitmap()
        {
            Image image = null;
            try
            {
                SuperMap.Data.GeoStyle3D style = this.m_layer3DVectorFile.Style;
                bool colorSelected = false;
                // Model files get a fixed model icon; point files whose marker file exists load
                // that image; every other type builds an image from the dataset type, the tree's
                // resources and the style.
                if (this.m_layer3DVectorFile.DataType == Layer3DVectorFileDataType.Model)
                    image = Properties.ControlsResources.Image_Layer3DManager_VectorModelCache;
                else if (this.m_layer3DVectorFile.DataType == Layer3DVectorFileDataType.Point && System.IO.File.Exists(style.MarkerFile))
                {
                    image = new Bitmap(style.MarkerFile);
                    colorSelected = true;
                }
                else
                {
                    image = ImageBuilder.BuildImage(
                        this.ConverToDatasetType(this.m_layer3DVectorFile.DataType),
                        ((Layer3DsTree)this.ParentTree).Resources,
                        style,
                        BackColor);
                }
                // A marker image has the background image drawn over it at IMAGEWIDTH size. Any
                // other image is drawn onto a copy of the background, and the original is
                // disposed.
                if (colorSelected)
                {
                    Graphics g = Graphics.FromImage(image);
                    g.DrawImage(
                        Properties.ControlsResources.Image_Layer3DManager_VectorModelCache_Back,
                        new System.Drawing.Rectangle(0, 0, ImageBuilder.IMAGEWIDTH, ImageBuilder.IMAGEWIDTH));

                    g.Dispose();
                }
                else
                {
                    Bitmap resultImage = new Bitmap(Properties.ControlsResources.Image_Layer3DManager_VectorModelCache_Back);
                    Graphics g = Graphics.FromImage(resultImage);
                    g.DrawImage(
                        image,
                        new System.Drawing.Rectangle(0, 0, ImageBuilder.IMAGEWIDTH, ImageBuilder.IMAGEWIDTH));

                    g.Dispose();
                    image.Dispose();
                    image = resultImage;
                }
            }
            catch
            {
                // Any failure falls back to the base class's type image.
                image = base.GetTypeBitmap();
            }
            return image;
        }

        private DatasetType ConverToDatasetType(Layer3DVectorFileDataType dataType)
        {
            // A plain numeric cast, so each Layer3DVectorFileDataType value must have the same
            // number as the matching DatasetType.
            return (DatasetType)dataType;

        }

    }
    #region 样式变更

    /// <summary>
    /// 二维样式变更事件的参数类
    /// </summary>
    public class GeoStyleChangedEventArgs : System.EventArgs
    {
        private GeoStyle m_geoStyle;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="geoStyle"></param>
        public GeoStyleChangedEventArgs(GeoStyle geoStyle)
        {
            m_geoStyle = geoStyle;
        }

       
        /// <summary>
        /// 变更的二维样式
        /// </summary>
        public GeoStyle GeoStyle
        {
            get { return m_geoStyle; }
        }
    }

    /// <summary>
    /// 三维样式变更事件的参数类
    /// </summary>
    public class GeoStyle3DChangedEventArgs:System.EventArgs
    {
        private GeoStyle3D m_geoStyle3D;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="geoStyle3D"></param>
        public GeoStyle3DChangedEventArgs(GeoStyle3D geoStyle3D)
        {
            m_geoStyle3D = geoStyle3D;
        }
       /// <summary>
        /// 变更的三维样式
        /// </summary>
        public GeoStyle3D GeoStyle3D
        {
            get { return m_geoStyle3D; }
        }
    }
    #endregion
}
