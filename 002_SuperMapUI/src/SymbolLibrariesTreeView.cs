/*
 * Builds a tree of symbol groups for one or more symbol libraries, with one root per library. Each
 * node keeps its group and library, so callers can tell what a selected node refers to. Row height
 * and image size are scaled for high DPI, and the images are disposed together with the control.
 */
using System;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Runtime;
using SuperMap.UI.Properties;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// 符号库图元树
    /// </summary>
    internal class SymbolLibrariesTreeView : TreeView
    {
        public string SelectedSymbolGroupPath
        {
            // Returns null if no node is selected. The setter ignores its value.
            get { return SelectedNode != null ? SelectedNode.FullPath : null; }
            set { }
        }
        private static readonly string ImageKey_SymbolGroup = "SymbolGroup";
        private ImageList m_imageList;
        public SymbolLibrariesTreeView()
        {
            m_imageList = new ImageList();
            m_imageList.Images.Add(ImageKey_SymbolGroup, ControlsResources.Image_Resources_Normal);
            ImageList = m_imageList;
            // ItemHeight and the image size are scaled through ObjectsToolkit for the screen's
            // DPI.
            ItemHeight = ObjectsToolkit.GetHighDPIValue(ItemHeight);
            ImageList.ImageSize = ObjectsToolkit.GetHighDPISize(ImageList.ImageSize);
        }

        /// <summary>
        /// 添加符号符号库
        /// </summary>
        /// <param name="item"></param>
        public void AddSymbolLibrary(SymbolLibrary item)
        {
            // Appends by inserting at the current root count.
            InsertSymbolLibrary(Nodes.Count, item);
        }

        /// <summary>
        /// 指定位置插入符号库
        /// </summary>
        /// <param name="index"></param>
        /// <param name="symbolLibrary"></param>
        public void InsertSymbolLibrary(int index, SymbolLibrary symbolLibrary)
        {
            // Each library becomes one root node whose subtree mirrors its groups. Expand opens
            // only that root, so child groups start collapsed.
            SymbolGroupTreeNode node = BuildSymbolGroupsTreeNodes(symbolLibrary.RootGroup);
            Nodes.Insert(index, node);
            node.Expand();
        }

        /// <summary>
        /// 构建符号图元树根节点
        /// </summary>
        internal SymbolGroupTreeNode BuildSymbolGroupsTreeNodes(SymbolGroup parentGroup)
        {
            // Recurses depth-first over ChildGroups, so the subtree is as deep as the group
            // nesting; every node uses the same group image.
            SymbolGroupTreeNode parentNode = new SymbolGroupTreeNode();
            parentNode.Text = parentGroup.Name;
            parentNode.SymbolGroup = parentGroup;
            parentNode.SymbolLibrary = parentGroup.Library;
            parentNode.ImageKey = SymbolLibrariesTreeView.ImageKey_SymbolGroup;

            foreach (SymbolGroup childGroup in parentGroup.ChildGroups)
            {
                parentNode.Nodes.Add(BuildSymbolGroupsTreeNodes(childGroup));
            }
            return parentNode;
        }

        /// <summary>
        /// 清除符号库
        /// </summary>
        public void ClearSymbolLibrary()
        {
            // Removes only the nodes; the image list stays for libraries added later.
            Nodes.Clear();
        }

        /// <summary>
        /// 释放图片对象
        /// </summary>
        private void ReleaseAllImages(ImageList imageList)
        {
            // Disposes each image and then clears the list; any exception is reported through
            // TraceMessage rather than leaving Dispose.
            if (imageList != null)
            {
                try
                {
                    foreach (Image image in imageList.Images)
                    {
                        image.Dispose();
                    }
                    imageList.Images.Clear();
                }
                catch (Exception ex)
                {
                    TraceMessage.Show(ex);
                }
            }
        }
        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            // A right click on a different node selects it first, so actions that read
            // SelectedNode target the node under the cursor.
            if (e.Button == MouseButtons.Right && e.Node != null && e.Node != SelectedNode)
            {
                SelectedNode = e.Node;
            }
        }

        protected override void Dispose(Boolean disposing)
        {
            // Nodes are cleared before the images they display are disposed.
            Nodes.Clear();
            ReleaseAllImages(m_imageList);
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// 符号库树节点
    /// </summary>
    internal class SymbolGroupTreeNode : TreeNode
    {
        /// <summary>
        /// Group shown by this node, set by BuildSymbolGroupsTreeNodes; null until then.
        /// </summary>
        private SymbolGroup m_symbolGroup;

        /// <summary>
        /// 符号组
        /// </summary>
        public SymbolGroup SymbolGroup
        {
            get
            {
                return m_symbolGroup;
            }
            set
            {
                m_symbolGroup = value;
            }
        }
        /// <summary>
        /// Library the group belongs to, copied from the group's Library when the node is built.
        /// </summary>
        private SymbolLibrary m_symbolLibrary;
        /// <summary>
        /// 符号库
        /// </summary>
        public SymbolLibrary SymbolLibrary
        {
            get
            {
                return m_symbolLibrary;
            }
            set
            {
                m_symbolLibrary = value;
            }
        }

        /// <summary>
        ///  构造函数
        /// </summary>
        public SymbolGroupTreeNode()
        {
            m_symbolGroup = null;
            m_symbolLibrary = null;
        }
    }
}
