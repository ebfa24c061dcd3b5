/*
 * Represents one terrain layer of the scene as a leaf node that can be renamed, deleted, and shown
 * or hidden. The node subscribes to no events itself. Its methods change the TerrainLayer or the
 * scene's TerrainLayers collection, and the parent collection node's handlers then update this
 * node's label and visibility, or remove it from the tree.
 */
namespace SuperMap.UI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.Realspace;
    using SuperMap.UI.Properties;

    /// <summary>
    /// 二三维图层管理器中地形图层节点
    /// </summary>
    internal class Layer3DsTreeNodeTerrainLayer : Layer3DsTreeNodeBase
    {
        private TerrainLayer m_TerrainLayer;

        internal Layer3DsTreeNodeTerrainLayer(TerrainLayer terrainLayer)
            : base(Layer3DsTreeNodeDataType.TerrainLayer)
        {
            // Caption and visibility are copied once here. Later changes reach the node only
            // through the collection node's handlers.
            this.m_TerrainLayer = terrainLayer;
            this.Text = m_TerrainLayer.Caption;
            this.Name = this.Text;
            this.Image = this.GetTypeBitmap();
            this.Tag = m_TerrainLayer;
            this.ObjectVisible = m_TerrainLayer.IsVisible;
        }

        #region 方法

        /// <summary>
        /// 是否可以被重命名
        /// </summary>
        internal override bool CanRename()
        {
            return true;
        }

        /// <summary>
        /// 重命名
        /// </summary>
        internal override void Rename(string strName)
        {
            // Only the layer caption is set here; the node label follows when the collection node
            // handles TerrainLayerCaptionChanged.
            this.TerrainLayer.Caption = strName;
        }

        /// <summary>
        /// 删除节点
        /// </summary> 
        internal override void Delete(bool showWarning)
        {
            try
            {
                // When showWarning is false, the layer is removed without a dialog. When the
                // dialog is shown, only OK removes the layer.
                string message = string.Format(StringResources.String_validateRemoveTerrainLayerMessage, Text);
                if (!showWarning || (MessageBox.Show(message, StringResources.String_validateRemoveTerrainLayerTitle,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK))
                {
                    TerrainLayers terrainLayers = (TreeView as Layer3DsTree).Scene.TerrainLayers;
                    // Removes by this node's Index, which relies on the collection node's children
                    // being in the same order as the scene's TerrainLayers. The collection's
                    // Removed event then takes this node out of the tree.
                    terrainLayers.Remove(Index);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        #endregion

        #region 事件处理 
        
        /// <summary>
        /// 获取是否可以删除
        /// </summary>
        internal override bool CanDelete
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 鼠标左键点击节点可视化图标
        /// </summary>
        internal override void OnClickVisibleBitmap()
        {
            // Flips the layer only. The collection node's TerrainLayerVisibleChanged handler then
            // updates ObjectVisible and repaints.
            TerrainLayer.IsVisible = !TerrainLayer.IsVisible;
        }


        /// <summary>
        /// Visible and TypeIcon each appear only when the tree's Icons flags include them; a failed
        /// cast is reported and yields None.
        /// </summary>
        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes icons = TreeIconTypes.None;

            try
            {
                TreeIconTypes visibleIcons = (TreeView as Layer3DsTree).Icons;

                if ((visibleIcons & TreeIconTypes.Visible) == TreeIconTypes.Visible)
                {
                    icons |= TreeIconTypes.Visible;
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
        /// SimpleMode selects the checked/unchecked images; otherwise the visible/unvisible images
        /// are used. Both read the layer's IsVisible.
        /// </summary>
        internal override Image GetVisibleBitmap()
        {
            if ((TreeView as Layer3DsTree).SimpleMode)
            {
                if (!m_TerrainLayer.IsVisible)
                {
                    return ControlsResources.Image_Layer_UnChecked;
                }
                else
                {
                    return ControlsResources.Image_Layer_Checked;
                }
            }

            if (!m_TerrainLayer.IsVisible)
            {
                return ControlsResources.Image_Layer_Unvisible;
            }
            else
            {
                return ControlsResources.Image_Layer_Visible;
            }
        }

        /// <summary>
        /// 获取节点类型图片
        /// </summary>
        internal override Image GetTypeBitmap()
        {
            Image image = null;
            
            try
            {
                // A layer with no Dataset gets the terrain-cache image. Any other case, including
                // a null layer, gets the plain terrain image. If the resource read throws, the
                // base image is used.
                if(m_TerrainLayer != null && m_TerrainLayer.Dataset==null)
                {
                    image = ControlsResources.Image_Layer3DManager_TerrainCache;
                }
                else
	            {
                    image = ControlsResources.Image_Layer3DManager_Terrain;
	            }
            }
            catch
            {
                image = base.GetTypeBitmap();
            }

            return image;
        }
        #endregion

        #region 公共属性
        /// <summary>
        /// 本节点表示的地形图层
        /// </summary>
        public TerrainLayer TerrainLayer
        {
            get
            {
                return this.m_TerrainLayer;
            }

        }
        #endregion

        /// <summary>
        /// 获取此节点的数据
        /// </summary>
        /// <returns>此节点的数据</returns>
        public override object GetData()
        {
            return this.TerrainLayer;
        }
    }
}
