/*
 * Builds the nodes of a 3D scene layer tree: one group node that tracks a scene's layer
 * collection, nodes for several kinds of 3D layer, KML feature collections, and geometries held by
 * a screen layer. The group node subscribes to the collection's events and inserts, removes,
 * renames or repaints its child nodes as layers change, while each UpdateChildNode override
 * rebuilds a node's children from the model. Feature collection nodes call FillKMLNodes from their
 * constructors, so building one node builds its whole feature subtree. Each node chooses which
 * icons to draw by masking the owning Layer3DsTree's Icons flags, and most type icons fall back to
 * the base image when loading the resource throws. Errors inside handlers and overrides are caught
 * and passed to TraceMessage.Show rather than propagated to the caller.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Security.Permissions;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;

namespace SuperMap.UI
{
    /// <summary>
    /// 三维图层要素类型结点类。
    /// </summary>
    internal class Layer3DsTreeNodeFeature3Ds : Layer3DsTreeNodeBase
    {
        /// <summary>
        /// Feature collection wrapped by this node; it is also stored in Tag and supplies the
        /// node's name, visibility and children.
        /// </summary>
        private Feature3Ds m_Feature3Ds;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="feature3D">要素</param>
        internal Layer3DsTreeNodeFeature3Ds(Feature3Ds feature3D)
            : base(Layer3DsTreeNodeDataType.Feature3Ds)
        {
            m_Feature3Ds = feature3D;
            // Text and Name both take the collection's name, so lookups by key in the parent's
            // Nodes match the text shown.
            this.Text = m_Feature3Ds.Name;
            this.Name = this.Text;
            this.Image = GetTypeBitmap();
            this.Tag = m_Feature3Ds;
            // ObjectVisible copies the model's visibility once here; after that only
            // OnClickVisibleBitmap refreshes it from this node.
            this.ObjectVisible = m_Feature3Ds.IsVisible;
            // Children are built eagerly, so a nested collection builds its whole subtree while
            // its constructor runs.
            this.UpdateChildNode();
        }

        /// <summary>
        /// Appends one child node per item of feature3Ds to treeNode in index order and does not
        /// clear existing children, so callers clear first. A nested Feature3Ds becomes a
        /// Layer3DsTreeNodeFeature3Ds, which fills itself again through this method, and a single
        /// Feature3D becomes a Layer3DsTreeNodeFeature3D. Items of any other type get no node. If
        /// an item throws, the nodes already added stay and the rest are skipped.
        /// </summary>
        internal static void FillKMLNodes(Feature3Ds feature3Ds, Layer3DsTreeNodeBase treeNode)
        {
            try
            {
                object o = null;
                for (int i = 0; i < feature3Ds.Count; i++)
                {
                    o = feature3Ds[i];

                    if (o is Feature3Ds)
                    {
                        Feature3Ds f3di = o as Feature3Ds;
                        Layer3DsTreeNodeBase f3diCNode = new Layer3DsTreeNodeFeature3Ds(f3di);
                        treeNode.Nodes.Add(f3diCNode);
                    }
                    if (o is Feature3D)
                    {
                        Feature3D f3d = o as Feature3D;
                        Layer3DsTreeNodeBase f3dCNode = new Layer3DsTreeNodeFeature3D(f3d);
                        treeNode.Nodes.Add(f3dCNode);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Discards every child and rebuilds the list from the collection's current contents, so
        /// any state held by the old child nodes is lost.
        /// </summary>
        internal override void UpdateChildNode()
        {
            this.Nodes.Clear();
            Layer3DsTreeNodeFeature3Ds.FillKMLNodes(m_Feature3Ds, this);
        }

        internal override bool CanRename()
        {
            return true;
        }

        /// <summary>
        /// The model is renamed first. If that throws, control skips the text update, so the tree
        /// keeps the old name.
        /// </summary>
        internal override void Rename(string strName)
        {
            try
            {
                m_Feature3Ds.Name = strName;
                this.Text = strName;
                this.Name = this.Text;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// With showWarning false the collection is deleted without asking; otherwise only an OK
        /// answer deletes it. The owning collection comes from the parent node: a parent Feature3Ds
        /// node's own collection, or the Features of a KML layer node when this node sits directly
        /// under the layer. The model removal runs before the tree removal, so a failing Remove
        /// leaves the node in the tree.
        /// </summary>
        internal override void Delete(bool showWarning)
        {
            try
            {
                string strMessage = string.Format(SuperMap.UI.Properties.StringResources.String_validateKMLDeleteFeature3DsMessage, this.Text);
                if (!showWarning || MessageBox.Show(strMessage, SuperMap.UI.Properties.StringResources.String_validateKMLDeleteTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    Layer3DsTreeNodeBase parent = this.Parent as Layer3DsTreeNodeBase;
                    Feature3Ds f3Ds = null;
                    if (parent.Type == Layer3DsTreeNodeDataType.Feature3Ds)
                    {
                        f3Ds = ((Layer3DsTreeNodeFeature3Ds)parent).Feature3Ds;
                    }
                    else if (parent.Type == Layer3DsTreeNodeDataType.Layer3D)
                    {
                        f3Ds = ((Layer3DsTreeNodeLayer3DKML)parent).Layer3D.Features;
                    }
                    f3Ds.Remove(this.Feature3Ds);
                    this.Remove();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// True only when the enclosing 3D layer is a KML layer that is editable. If finding or
        /// reading the layer throws, the error is reported and false is returned.
        /// </summary>
        internal override bool CanDelete
        {
            get
            {
                bool canDelete = false;
                try
                {
                    Layer3D _layer3D = this.GetLayer3D();
                    canDelete = (_layer3D.Type == Layer3DType.KML && _layer3D.IsEditable);
                }
                catch (Exception ex)
                {
                    TraceMessage.Show(ex);
                }
                return canDelete;
            }
        }

        /// <summary>
        /// Flips visibility in the model, then copies the new value into ObjectVisible so the node
        /// draws the matching icon.
        /// </summary>
        internal override void OnClickVisibleBitmap()
        {
            try
            {
                this.Feature3Ds.IsVisible = !this.Feature3Ds.IsVisible;
                this.ObjectVisible = this.Feature3Ds.IsVisible;
                // Rectangle.Union takes the smallest left and top, so starting from
                // Rectangle.Empty the area also reaches the origin. For example, children at
                // (20,40,100,16) and (20,56,100,16) give (0,0,120,72).
                Rectangle rect = Rectangle.Empty;
                foreach (TreeNode tnode in this.Nodes)
                {
                    rect = Rectangle.Union(rect, tnode.Bounds);
                }
                this.TreeView.Invalidate(rect);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Keeps only the Visible and TypeIcon bits of the tree's Icons setting. For example, Icons
        /// = Visible | Selectable | TypeIcon yields Visible | TypeIcon, so selectable and editable
        /// icons never appear on this node. If the cast of TreeView throws, the error is reported
        /// and None is returned.
        /// </summary>
        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes iconTypes = TreeIconTypes.None;
            try
            {
                TreeIconTypes userssetTypes = ((Layer3DsTree)this.TreeView).Icons;
                if ((userssetTypes & TreeIconTypes.Visible) == TreeIconTypes.Visible)
                {
                    iconTypes |= TreeIconTypes.Visible;
                }

                if ((userssetTypes & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                {
                    iconTypes |= TreeIconTypes.TypeIcon;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return iconTypes;
        }

        /// <summary>
        /// Reads IsVisible from the model rather than from ObjectVisible. SimpleMode selects the
        /// checked or unchecked images; otherwise the visible or unvisible images are used.
        /// </summary>
        internal override Image GetVisibleBitmap()
        {
            if (((Layer3DsTree)this.TreeView).SimpleMode)
            {
                if (!m_Feature3Ds.IsVisible)
                {
                    return SuperMap.UI.Properties.ControlsResources.Image_Layer_UnChecked;
                }
                else
                {
                    return SuperMap.UI.Properties.ControlsResources.Image_Layer_Checked;
                }
            }
            else
            {
                if (!m_Feature3Ds.IsVisible)
                {
                    return SuperMap.UI.Properties.ControlsResources.Image_Layer_Unvisible;
                }
                else
                {
                    return SuperMap.UI.Properties.ControlsResources.Image_Layer_Visible;
                }
            }
        }

        /// <summary>
        /// Uses the fixed feature collection icon, or the base image if reading the resource
        /// throws.
        /// </summary>
        internal override Image GetTypeBitmap()
        {
            Image image = null;
            try
            {
                image = SuperMap.UI.Properties.ControlsResources.Image_Layer3DManager_Feature3Ds;
            }
            catch
            {
                image = base.GetTypeBitmap();
            }
            return image;
        }

        #region 属性

        /// <summary>
        /// 获取层次树型控件中的三维要素集合（Feature3Ds）。
        /// </summary>
        public Feature3Ds Feature3Ds
        {
            get { return m_Feature3Ds; }
        }

        /// <summary>
        /// 获取指定索引处的子结点。
        /// </summary>
        public new Layer3DsTreeNodeBase this[int index]
        {
            // Returns null for a child that is not a Layer3DsTreeNodeBase. An index out of range
            // throws from Nodes.
            get { return this.Nodes[index] as Layer3DsTreeNodeBase; }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 得到节点显示的数据。
        /// </summary>
        /// <returns>节点显示的数据。</returns>
        public override object GetData()
        {
            // Returns the same collection object that was stored in Tag.
            return this.Feature3Ds;
        }

        #endregion
    }

    /// <summary>
    /// 三维图层图片类子节点
    /// </summary>
    internal class Layer3DsTreeNodeLayer3DImageFile : Layer3DsTreeNodeLayer3D
    {
        /// <summary>
        /// 图片类型。
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "SCI", Justification = "SCI filetype")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "SIT", Justification = "SIT filetype")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "SCIGE", Justification = "SCIGE filetype")]
        [SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames", Justification = "the Layer3DImageFile does so")]
        internal enum ImageFileType
        {
            /// <summary>
            /// SCI3D格式图片。
            /// </summary>
            SCI3D,

            /// <summary>
            /// SCI2D格式图片。
            /// </summary>
            SCI2D,

            /// <summary>
            /// SIT格式图片。
            /// </summary>
            SIT,

            /// <summary>
            /// SCIGE格式图片。
            /// </summary>
            SCIGE
        };

        /// <summary>
        /// Layer3DsTreeNodeLayer3DImageFile构造函数
        /// </summary>
        /// <param name="layer3D">三维图层</param>
        /// <param name="type"></param>
        internal Layer3DsTreeNodeLayer3DImageFile(Layer3D layer3D, ImageFileType type)
            : base(layer3D)
        {
            this.Image = GetTypeBitmap();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="layer3D"></param>
        internal Layer3DsTreeNodeLayer3DImageFile(Layer3D layer3D)
            : base(layer3D)
        {
            this.Image = GetTypeBitmap();
        }

        /// <summary>
        /// Every instance of this node uses the 2D image cache icon.
        /// </summary>
        internal override Image GetTypeBitmap()
        {
            return SuperMap.UI.Properties.ControlsResources.Image_Layer3DManager_ImageCache2D;
        }

        /// <summary>
        /// Uses the same Visible and TypeIcon masking as the feature collection node, so selectable
        /// and editable icons are not drawn for this layer.
        /// </summary>
        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes iconTypes = TreeIconTypes.None;
            try
            {
                TreeIconTypes userssetTypes = ((Layer3DsTree)this.TreeView).Icons;
                if ((userssetTypes & TreeIconTypes.Visible) == TreeIconTypes.Visible)
                {
                    iconTypes |= TreeIconTypes.Visible;
                }

                if ((userssetTypes & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                {
                    iconTypes |= TreeIconTypes.TypeIcon;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return iconTypes;
        }

        /// <summary>
        /// Clicking the editable icon does nothing for this node, in place of the base behaviour.
        /// </summary>
        internal override void OnClickEditableBitmap()
        {
        }

        #region 属性

        /// <summary>
        /// 获取层次树型控件中的三维图层图片缓存图层（Layer3DImageFile）。
        /// </summary>
        public Layer3DImageFile Layer3DImageFile
        {
            // Null when the wrapped layer is not a Layer3DImageFile.
            get { return this.layer3D_ as Layer3DImageFile; }
        }

        #endregion
    }

    /// <summary>
    /// 场景分组类型结点类
    /// </summary>
    internal class Layer3DsTreeNodeLayer3Ds : Layer3DsTreeNodeBase
    {
        /// <summary>
        /// The scene's layer collection. Its events drive every later change to this node's
        /// children.
        /// </summary>
        private Layer3Ds m_Layer3Ds;  //场景分组

        /// <summary>
        /// Layer3DsTreeNodeLayer3Ds构造函数
        /// </summary>
        /// <param name="layer3Ds">场景分组</param>
        internal Layer3DsTreeNodeLayer3Ds(Layer3Ds layer3Ds)
            : base(Layer3DsTreeNodeDataType.Layer3Ds, false)
        {
            m_Layer3Ds = layer3Ds;
            // The group node shows a fixed resource caption rather than a layer name.
            this.Text = SuperMap.UI.Properties.StringResources.String_SceneGeneralLayers;
            this.Name = this.Text;
            this.Image = GetTypeBitmap();
            this.Tag = m_Layer3Ds;
            // Handlers are attached before the first fill. The collection's event lists keep this
            // node reachable and receiving events until UnregisterEvents runs.
            RegisterEvents();
            UpdateChildNode();
        }

        private void RegisterEvents()
        {
            this.m_Layer3Ds.Layer3DAdded += new Layer3DAddedEventHandler(m_Layer3Ds_Layer3DAdded);
            this.m_Layer3Ds.Layer3DRemoved += new Layer3DRemovedEventHandler(m_Layer3Ds_Layer3DRemoved);
            this.m_Layer3Ds.Layer3DCaptionChanged += new Layer3DCaptionChangedEventHandler(m_Layer3Ds_Layer3DCaptionChanged);
            this.m_Layer3Ds.Layer3DSelectableChanged += new Layer3DSelectableChangedEventHandler(m_Layer3Ds_Layer3DSelectableChanged);
            this.m_Layer3Ds.Layer3DEditableChanged += new Layer3DEditableChangedEventHandler(m_Layer3Ds_Layer3DEditableChanged);
            this.m_Layer3Ds.Layer3DVisibleChanged += new Layer3DVisibleChangedEventHandler(m_Layer3Ds_Layer3DVisibleChanged);
            this.m_Layer3Ds.Layer3DAlwaysRenderChanged += new Layer3DAlwaysRenderChangedEventHandler(m_Layer3Ds_Layer3DAlwaysRenderChanged);
        }

        /// <summary>
        /// Removes each handler that RegisterEvents added. A new delegate for the same method and
        /// target compares equal, so each -= removes one earlier subscription.
        /// </summary>
        internal void UnregisterEvents()
        {
            this.m_Layer3Ds.Layer3DAdded -= new Layer3DAddedEventHandler(m_Layer3Ds_Layer3DAdded);
            this.m_Layer3Ds.Layer3DRemoved -= new Layer3DRemovedEventHandler(m_Layer3Ds_Layer3DRemoved);
            this.m_Layer3Ds.Layer3DCaptionChanged -= new Layer3DCaptionChangedEventHandler(m_Layer3Ds_Layer3DCaptionChanged);
            this.m_Layer3Ds.Layer3DSelectableChanged -= new Layer3DSelectableChangedEventHandler(m_Layer3Ds_Layer3DSelectableChanged);
            this.m_Layer3Ds.Layer3DEditableChanged -= new Layer3DEditableChangedEventHandler(m_Layer3Ds_Layer3DEditableChanged);
            this.m_Layer3Ds.Layer3DVisibleChanged -= new Layer3DVisibleChangedEventHandler(m_Layer3Ds_Layer3DVisibleChanged);
            this.m_Layer3Ds.Layer3DAlwaysRenderChanged -= new Layer3DAlwaysRenderChangedEventHandler(m_Layer3Ds_Layer3DAlwaysRenderChanged);
        }

        /// <summary>
        /// Depth-first search for the first node whose Tag is the same object as layer3D. A node's
        /// descendants are searched before the node itself is compared, and parentNode itself is
        /// never compared. The result is null when nothing matches. The comparison is by reference,
        /// so a different object for the same layer does not match.
        /// </summary>
        private TreeNode FindLayer3DNode(TreeNode parentNode, Layer3D layer3D)
        {
            TreeNode layer3DNode = null;
            foreach (TreeNode node in parentNode.Nodes)
            {
                layer3DNode = FindLayer3DNode(node, layer3D);
                if (layer3DNode != null)
                {
                    break;
                }
                else if (object.ReferenceEquals(node.Tag as Layer3D, layer3D))
                {
                    layer3DNode = node;
                    break;
                }
            }
            return layer3DNode;
        }

        /// <summary>
        /// Builds the node for the new layer and inserts it at the layer's position, then selects
        /// it. If the group node cannot be found, the new node is selected but never inserted.
        /// </summary>
        private void m_Layer3Ds_Layer3DAdded(object sender, Layer3DAddedEventArgs args)
        {
            try
            {
                Layer3DsTreeNodeBase node = Layer3DsTreeNodeLayer3D.BuildLayer3DTreeNode(args.Layer);

                if (args.LayerGroup != null)
                {
                    TreeNode parentNode = FindLayer3DNode(this, args.LayerGroup);
                    if (parentNode != null)
                    {
                        // The position comes from the group's IndexOf, so the group node's
                        // children must keep the same order as the group's layers for the node to
                        // land in the right place.
                        parentNode.Nodes.Insert(args.LayerGroup.IndexOf(args.Layer), node);
                    }
                }
                else
                {
                    // The position is looked up by name in the top-level collection. For example,
                    // a layer that lands third in the collection is inserted as the third child,
                    // which holds only while the child order mirrors m_Layer3Ds.
                    this.Nodes.Insert(m_Layer3Ds.IndexOf(args.Layer.Name), node);
                }
                ((Layer3DsTree)this.TreeView).SelectedNodes = new TreeNode[] { node };

                // Forces a full garbage collection after every insertion.
                GC.Collect();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Chooses the node to select afterwards, then removes the layer's node. Layers in a group
        /// are removed by args.Index within the group node; top-level layers are found through
        /// their Tag. A null layer ends the handler without any change.
        /// </summary>
        private void m_Layer3Ds_Layer3DRemoved(object sender, Layer3DRemovedEventArgs args)
        {
            try
            {
                if (args.Layer == null)
                {
                    return;
                }

                TreeNode tnode = this;
                // The replacement selection is taken from the siblings of the currently selected
                // node, not of the removed node: the previous sibling, else the next sibling, else
                // this group node.
                if (this.TreeView.SelectedNode != null)
                {
                    if (this.TreeView.SelectedNode.PrevNode != null)
                    {
                        tnode = this.TreeView.SelectedNode.PrevNode;
                    }
                    else if (this.TreeView.SelectedNode.NextNode != null)
                    {
                        tnode = this.TreeView.SelectedNode.NextNode;
                    }
                }

                if (args.LayerGroup != null)
                {
                    TreeNode parentNode = FindLayer3DNode(this, args.LayerGroup);
                    // An Index of -1, or one at or beyond the child count, removes nothing.
                    if (parentNode != null && args.Index > -1 && args.Index < parentNode.Nodes.Count)
                    {
                        parentNode.Nodes.RemoveAt(args.Index);
                    }
                }
                else
                {
                    TreeNode layer3DNode = FindLayer3DNode(this, args.Layer);
                    if (layer3DNode != null)
                    {
                        layer3DNode.Remove();
                    }
                }
                ((Layer3DsTree)this.TreeView).SelectedNodes = new TreeNode[] { tnode };

                GC.Collect();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// The child is located by the layer's position in the top-level collection, so only
        /// top-level layers are updated. A name not found there makes the indexer throw, and that
        /// error is reported. Name is kept equal to Text.
        /// </summary>
        private void m_Layer3Ds_Layer3DCaptionChanged(object sender, Layer3DCaptionChangedEventArgs args)
        {
            try
            {
                TreeNode node = this.Nodes[m_Layer3Ds.IndexOf(args.Layer.Name)];
                node.Text = args.NewCaption;
                node.Name = node.Text;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Repaints only the layer's row. The node bounds cover the text alone, so the width grows
        /// by IMAGEWIDTH for each icon drawn; with three icons it grows by 3 × IMAGEWIDTH.
        /// </summary>
        private void m_Layer3Ds_Layer3DSelectableChanged(object sender, Layer3DSelectableChangedEventArgs args)
        {
            try
            {
                TreeNode node = this.Nodes[m_Layer3Ds.IndexOf(args.Layer.Name)];
                Rectangle rect = node.Bounds;

                if (node is Layer3DsTreeNodeBase)
                {
                    rect.Width += ImageBuilder.IMAGEWIDTH * (node as Layer3DsTreeNodeBase).GetIcons().Length;
                }

                this.TreeView.Invalidate(rect);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Editable changes hand the repaint to InvalidateIcons on this group node instead of
        /// widening a single row.
        /// </summary>
        private void m_Layer3Ds_Layer3DEditableChanged(object sender, Layer3DEditableChangedEventArgs args)
        {
            try
            {
                this.InvalidateIcons(null);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Copies the new visibility into the child's ObjectVisible before repainting, so the icon
        /// drawn matches the event's value.
        /// </summary>
        private void m_Layer3Ds_Layer3DVisibleChanged(object sender, Layer3DVisibleChangedEventArgs args)
        {
            try
            {
                Layer3DsTreeNodeBase node = this.Nodes[m_Layer3Ds.IndexOf(args.Layer.Name)] as Layer3DsTreeNodeBase;
                node.ObjectVisible = args.IsVisible;
                Rectangle rect = node.Bounds;
                rect.Width += ImageBuilder.IMAGEWIDTH * node.GetIcons().Length;

                this.TreeView.Invalidate(rect);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Repaints the row in the same way as the selectable handler, since only the icon strip
        /// changes.
        /// </summary>
        private void m_Layer3Ds_Layer3DAlwaysRenderChanged(object sender, Layer3DAlwaysRenderChangedEventArgs args)
        {
            try
            {
                TreeNode node = this.Nodes[m_Layer3Ds.IndexOf(args.Layer.Name)];
                Rectangle rect = node.Bounds;

                if (node is Layer3DsTreeNodeBase)
                {
                    rect.Width += ImageBuilder.IMAGEWIDTH * (node as Layer3DsTreeNodeBase).GetIcons().Length;
                }

                this.TreeView.Invalidate(rect);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Rebuilds one child per layer in enumeration order. The handlers above that index into
        /// Nodes by collection position rely on this order. If a layer throws, the children built
        /// so far are kept.
        /// </summary>
        internal override void UpdateChildNode()
        {
            try
            {
                this.Nodes.Clear();
                foreach (Layer3D layer3D in this.m_Layer3Ds)
                {
                    this.Nodes.Add(Layer3DsTreeNodeLayer3D.BuildLayer3DTreeNode(layer3D));
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// The group row draws only its type icon and no visibility or selection toggles.
        /// </summary>
        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes iconTypes = TreeIconTypes.None;
            try
            {
                TreeIconTypes userssetTypes = ((Layer3DsTree)this.TreeView).Icons;
                if ((userssetTypes & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                {
                    iconTypes |= TreeIconTypes.TypeIcon;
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
                image = SuperMap.UI.Properties.ControlsResources.Image_Layer3DManager_GeneralLayers;
            }
            catch
            {
                image = base.GetTypeBitmap();
            }
            return image;
        }

        #region 属性

        /// <summary>
        /// 获取层次树型的场景图层分组（Layer3Ds）。
        /// </summary>
        public Layer3Ds Layer3Ds
        {
            get { return m_Layer3Ds; }
        }

        /// <summary>
        /// 获取层次树型控件中的三维图层（Layer3D）。
        /// </summary>
        public new Layer3DsTreeNodeLayer3D this[int index]
        {
            // Returns null for a child that is not a Layer3DsTreeNodeLayer3D.
            get { return this.Nodes[index] as Layer3DsTreeNodeLayer3D; }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 得到节点显示的数据
        /// </summary>
        /// <returns>节点显示的数据</returns>
        public override object GetData()
        {
            return this.Layer3Ds;
        }

        #endregion
    }

    #region Geometry子点

    /// <summary>
    /// 三维SceneControl的Geometry类型结点类。
    /// </summary>
    internal class Layer3DsTreeNodeGeometry : Layer3DsTreeNodeBase
    {
        /// <summary>
        /// Geometry shown by this node. Its Type selects the icon.
        /// </summary>
        private Geometry m_Geomery;    //几何对象

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="geometry">几何对象</param>
        internal Layer3DsTreeNodeGeometry(Geometry geometry, string tag)
            : base(Layer3DsTreeNodeDataType.Geometry, false)
        {
            // The tag string passed in becomes the text, and the node is always marked visible.
            m_Geomery = geometry;
            this.Image = GetTypeBitmap();
            this.Tag = m_Geomery;
            this.ObjectVisible = true;
            this.Text = tag;
            this.Name = this.Text;
        }

        internal override bool CanRename()
        {
            return true;
        }

        /// <summary>
        /// Acts only under a ScreenLayer3D parent, and writes the new name as the tag at this
        /// node's Index, its position among its siblings. That position must therefore match the
        /// geometry's position in the screen layer. The node's own text is not changed here.
        /// </summary>
        internal override void Rename(string strName)
        {
            try
            {
                Layer3DsTreeNodeBase p = this.Parent as Layer3DsTreeNodeBase;
                if (p.Type == Layer3DsTreeNodeDataType.ScreenLayer3D)
                {
                    ScreenLayer3D screenLayer3D = (p as Layer3DsTreeNodeScreenLayer3D).ScreenLayer3D;
                    screenLayer3D.SetTag(Index, strName);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Under a ScreenLayer3D parent, clears the geometry's selection, then removes the geometry
        /// at this node's position. The tree node itself is not removed by this method.
        /// </summary>
        internal override void Delete(bool showWarning)
        {
            try
            {
                string strMessage = string.Format(SuperMap.UI.Properties.StringResources.String_validateRemoveGeomeryMessage, this.Text);
                if (!showWarning || MessageBox.Show(strMessage, SuperMap.UI.Properties.StringResources.String_validateRemoveGeomeryTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    Layer3DsTreeNodeBase parent = this.Parent as Layer3DsTreeNodeBase;
                    if (parent.Type == Layer3DsTreeNodeDataType.ScreenLayer3D)
                    {
                        ScreenLayer3D screenLayer3D = (parent as Layer3DsTreeNodeScreenLayer3D).ScreenLayer3D;
                        // Index is read once, so the selection check, the deselect and the removal
                        // all use the same position.
                        int index = Index;
                        if (screenLayer3D.IsSelected(index))
                        {
                            screenLayer3D.SetSelected(index, false);
                        }
                        screenLayer3D.Remove(index);
                    }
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
                return true;
            }
        }

        /// <summary>
        /// Geometry rows draw only their type icon.
        /// </summary>
        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes iconTypes = TreeIconTypes.None;
            try
            {
                TreeIconTypes userssetTypes = ((Layer3DsTree)this.TreeView).Icons;
                if ((userssetTypes & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                {
                    iconTypes |= TreeIconTypes.TypeIcon;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return iconTypes;
        }

        /// <summary>
        /// Looks up the shared image list by the name of the geometry type. A missing key returns
        /// null from ImageList rather than throwing, so the base fallback is used only when the
        /// lookup itself throws.
        /// </summary>
        internal override Image GetTypeBitmap()
        {
            Image image = null;
            try
            {
                image = Layer3DsTree.g_ImageList.Images[m_Geomery.Type.ToString()];
            }
            catch
            {
                image = base.GetTypeBitmap();
            }
            return image;
        }

        #region 属性

        /// <summary>
        /// 三维场景图层里的几何对象（Geomery）。
        /// </summary>
        public Geometry Geometry
        {
            get { return m_Geomery; }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 得到节点显示的数据
        /// </summary>
        /// <returns>节点显示的数据</returns>
        public override object GetData()
        {
            return this.Geometry;
        }

        #endregion
    }

    #endregion

    /// <summary>
    /// 三维图层数据类型子点
    /// </summary>
    internal class Layer3DsTreeNodeLayer3DDataset : Layer3DsTreeNodeLayer3D
    {
        internal Layer3DsTreeNodeLayer3DDataset(Layer3DDataset layer3DDataset)
            : base(layer3DDataset)
        {
            this.Image = GetTypeBitmap();
        }

        /// <summary>
        /// Vector datasets other than text, network and two other excluded type codes get an icon
        /// drawn from their style. All other datasets use the shared image list keyed by the
        /// dataset type name. Any exception falls back to the base image.
        /// </summary>
        internal override Image GetTypeBitmap()
        {
            Image image = null;
            try
            {
                DatasetVector dv = Layer3DDataset.Dataset as DatasetVector;
                if (dv != null && (dv.Type != DatasetType.Text && (int)dv.Type != 149) && (dv.Type != DatasetType.Network) && ((int)dv.Type != 35))
                {
                    GeoStyle3D style = null;
                    // The style comes from the layer's vector setting when there is one, otherwise
                    // from a default GeoStyle3D.
                    Layer3DSettingVector vectorSetting = Layer3DDataset.AdditionalSetting as Layer3DSettingVector;
                    if (vectorSetting != null)
                    {
                        style = vectorSetting.Style;
                    }
                    else
                    {
                        style = new GeoStyle3D();
                    }
                    string filepath = style.MarkerFile;
                    // File.Exists is false for a null or empty path, so a point dataset without a
                    // marker file falls through to the parent and style branches.
                    if (dv.Type == DatasetType.Point && File.Exists(filepath))
                    {
                        // The extension check ignores case, so ".SGM" and ".3ds" both select the
                        // model icon; any other existing marker file is loaded as a bitmap.
                        if (string.Compare(Path.GetExtension(filepath), ".sgm", true) == 0
                            || string.Compare(Path.GetExtension(filepath), ".3ds", true) == 0)
                        {
                            image = SuperMap.UI.Properties.ControlsResources.Image_Layer3DManager_3DModel;
                        }
                        else
                        {
                            image = new Bitmap(style.MarkerFile);
                        }
                    }
                    else if (dv.ParentDataset != null)
                    {
                        // A child dataset whose parent is neither kind of network leaves image
                        // null, and the ImageBuilder branch is not reached for it.
                        if (dv.ParentDataset.Type == DatasetType.Network)
                        {
                            image = SuperMap.UI.Properties.ControlsResources.Image_Layer_NetPoint;
                        }
                        else if (dv.ParentDataset.Type == DatasetType.Network3D)
                        {
                            image = SuperMap.UI.Properties.ControlsResources.Image_Layer_NetPoint3D;
                        }
                    }
                    else
                    {
                        // Draws the icon from the dataset type and style on this node's background
                        // colour, using the tree's resources.
                        image = ImageBuilder.BuildImage(dv.Type, ((Layer3DsTree)this.ParentTree).Resources, style, this.BackColor);
                    }
                }
                else
                {
                    image = Layer3DsTree.g_ImageList.Images[Layer3DDataset.Dataset.Type.ToString()];
                }
            }
            catch
            {
                image = base.GetTypeBitmap();
            }
            return image;
        }

        /// <summary>
        /// Editing toggles are ignored for image and grid datasets; every other dataset type uses
        /// the base behaviour.
        /// </summary>
        internal override void OnClickEditableBitmap()
        {
            try
            {
                if (Layer3DDataset.Dataset.Type != DatasetType.Image && Layer3DDataset.Dataset.Type != DatasetType.Grid)
                {
                    base.OnClickEditableBitmap();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Vector datasets take the base icon set. Image and grid datasets get Visible and
        /// TypeIcon, volume datasets also get Editable, and other dataset kinds start from None. A
        /// layer with no dataset shows only its type icon.
        /// </summary>
        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes iconTypes = TreeIconTypes.None;
            try
            {
                Dataset ds = this.Layer3DDataset.Dataset;
                if (ds != null)
                {
                    if (ds is DatasetVector)
                    {
                        iconTypes = base.GetIconType();
                    }
                    else if (ds is DatasetImage || ds is DatasetGrid)
                    {
                        TreeIconTypes userssetTypes = ((Layer3DsTree)this.TreeView).Icons;
                        if ((userssetTypes & TreeIconTypes.Visible) == TreeIconTypes.Visible)
                        {
                            iconTypes |= TreeIconTypes.Visible;
                        }

                        if ((userssetTypes & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                        {
                            iconTypes |= TreeIconTypes.TypeIcon;
                        }
                    }
                    else if (ds is DatasetVolume)
                    {
                        TreeIconTypes userssetTypes = ((Layer3DsTree)this.TreeView).Icons;
                        if ((userssetTypes & TreeIconTypes.Visible) == TreeIconTypes.Visible)
                        {
                            iconTypes |= TreeIconTypes.Visible;
                        }

                        if ((userssetTypes & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                        {
                            iconTypes |= TreeIconTypes.TypeIcon;
                        }

                        if ((userssetTypes & TreeIconTypes.Editable) == TreeIconTypes.Editable)
                        {
                            iconTypes |= TreeIconTypes.Editable;
                        }
                    }

                    // Selectable is then cleared for every type outside the listed ones. For
                    // example, a 2D line dataset loses any Selectable bit from the base set, while
                    // a region dataset keeps it.
                    if ((int)ds.Type != 149 && ds.Type != DatasetType.Region3D && ds.Type != DatasetType.Region && ds.Type != DatasetType.Model && ds.Type != DatasetType.Point3D && ds.Type != DatasetType.Line3D && (int)ds.Type != 89)
                    {
                        iconTypes = iconTypes & ~TreeIconTypes.Selectable;
                    }
                }
                else
                {
                    TreeIconTypes userssetTypes = ((Layer3DsTree)this.TreeView).Icons;
                    if ((userssetTypes & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                    {
                        iconTypes |= TreeIconTypes.TypeIcon;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return iconTypes;
        }

        #region 属性

        /// <summary>
        /// 获取三维里的数据集图层（Layer3DDataSet）。
        /// </summary>
        public Layer3DDataset Layer3DDataset
        {
            // Null when the wrapped layer is not a Layer3DDataset.
            get { return this.layer3D_ as Layer3DDataset; }
        }

        #endregion
    }

    /// <summary>
    /// 三维图层类型子点
    /// </summary>
    internal class Layer3DsTreeNodeLayer3DKML : Layer3DsTreeNodeLayer3D
    {
        /// <summary>
        /// Layer3DsTreeNodeLayer3DKML构造函数
        /// </summary>
        /// <param name="layer3D">三维图层</param>
        internal Layer3DsTreeNodeLayer3DKML(Layer3D layer3D)
            : base(layer3D)
        {
            this.Image = GetTypeBitmap();
        }

        internal override Image GetTypeBitmap()
        {
            Image image = null;
            try
            {
                // Fixed KML layer icon, or the base image if reading the resource throws.
                image = SuperMap.UI.Properties.ControlsResources.Image_Layer3DManager_KMLLayer;
            }
            catch
            {
                image = base.GetTypeBitmap();
            }
            return image;
        }

        /// <summary>
        /// Fills from the layer's Features with the same filler that nested collections use.
        /// Top-level features therefore sit directly under this node, which is the parent
        /// relationship Delete on a feature collection node relies on.
        /// </summary>
        internal override void UpdateChildNode()
        {
            this.Nodes.Clear();
            Layer3DsTreeNodeFeature3Ds.FillKMLNodes(this.layer3D_.Features, this);
        }

        #region 属性

        /// <summary>
        /// 获取三维KML图层(Layer3DKML)
        /// </summary>
        public Layer3DKML Layer3DKML
        {
            // Null when the wrapped layer is not a Layer3DKML.
            get { return this.layer3D_ as Layer3DKML; }
        }

        /// <summary>
        /// 得到当前结点下索引为index的结点，index为整数。
        /// </summary>
        /// <param name="index">结点的索引。</param>
        /// <returns>指定索引处的结点。</returns>
        public new Layer3DsTreeNodeBase this[int index]
        {
            // Returns null for a child that is not a Layer3DsTreeNodeBase.
            get { return this.Nodes[index] as Layer3DsTreeNodeBase; }
        }

        #endregion
    }

    //内嵌三维图层类型子节点类
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Layer3DMap", Justification = "Layer3DMap is the name of class in public API")]
    internal class Layer3DsTreeNodeLayer3DMap : Layer3DsTreeNodeLayer3D
    {
        /// <summary>
        /// Layer3DsTreeNodeLayer3DMap构造函数
        /// </summary>
        /// <param name="layer3DMap">内嵌三维图层</param>
        internal Layer3DsTreeNodeLayer3DMap(Layer3DMap layer3DMap)
            : base(layer3DMap)
        {
            this.Image = GetTypeBitmap();
            // A temporary LayersTree over the embedded map builds the nodes for its 2D layers.
            // Those nodes are copied into an array and cleared from the temporary tree before
            // being added here, because a TreeNode cannot be added to a second tree while it still
            // belongs to the first.
            LayersTree layerTree = new LayersTree();
            layerTree.Map = layer3DMap.Map;
            TreeNode[] newNodes = new TreeNode[layerTree.Nodes.Count];
            layerTree.Nodes.CopyTo(newNodes, 0);
            layerTree.Nodes.Clear();
            // The temporary tree's event handlers are unregistered once its nodes have been moved
            // here.
            layerTree.UnregisterEvents();
            this.Nodes.AddRange(newNodes);
        }

        /// <summary>
        /// Grants Visible, Selectable and TypeIcon but never Editable, which matches the empty
        /// editable click handler below.
        /// </summary>
        internal override TreeIconTypes GetIconType()
        {
            TreeIconTypes iconTypes = TreeIconTypes.None;
            try
            {
                TreeIconTypes userssetTypes = ((Layer3DsTree)this.TreeView).Icons;
                if ((userssetTypes & TreeIconTypes.Visible) == TreeIconTypes.Visible)
                {
                    iconTypes |= TreeIconTypes.Visible;
                }
                if ((userssetTypes & TreeIconTypes.Selectable) == TreeIconTypes.Selectable)
                {
                    iconTypes |= TreeIconTypes.Selectable;
                }
                if ((userssetTypes & TreeIconTypes.TypeIcon) == TreeIconTypes.TypeIcon)
                {
                    iconTypes |= TreeIconTypes.TypeIcon;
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
                // Uses the image dataset icon, or the base image if reading the resource throws.
                image = SuperMap.UI.Properties.ControlsResources.Image_Dataset_Image_Normal;
            }
            catch
            {
                image = base.GetTypeBitmap();
            }
            return image;
        }

        internal override void OnClickEditableBitmap()
        {
            //Do nothing
        }

        #region 属性

        /// <summary>
        /// 获取层次树型的三维内嵌三维图层（Layer3DMap）。
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "Layer3DMap is public class")]
        public Layer3DMap Layer3DMap
        {
            // Null when the wrapped layer is not a Layer3DMap.
            get { return layer3D_ as Layer3DMap; }
        }

        #endregion
    }

    /// <summary>
    /// 三维图层模型子点
    /// </summary>
    internal class Layer3DsTreeNodeLayer3DModel : Layer3DsTreeNodeLayer3D
    {
        /// <summary>
        /// Layer3DsTreeNodeLayer3DModel构造函数
        /// </summary>
        /// <param name="layer3D">三维图层</param>
        internal Layer3DsTreeNodeLayer3DModel(Layer3D layer3D)
            : base(layer3D)
        {
            this.Image = GetTypeBitmap();
        }

        /// <summary>
        /// Fixed model layer icon, or the base image if reading the resource throws.
        /// </summary>
        internal override Image GetTypeBitmap()
        {
            Image image = null;
            try
            {
                image = SuperMap.UI.Properties.ControlsResources.Image_Layer3DManager_Model;
            }
            catch
            {
                image = base.GetTypeBitmap();
            }
            return image;
        }

        #region 属性

        /// <summary>
        /// 获取层次树型控件中的三维模型图层(Layer3DModel)。
        /// </summary>
        public Layer3DModel Layer3DModel
        {
            // Null when the wrapped layer is not a Layer3DModel.
            get { return layer3D_ as Layer3DModel; }
        }

        #endregion
    }
}
