/*
 * Abstract TreeNode base for the control trees. Its virtual members default to doing nothing
 * (drawing, icons, hit testing, click handling, data), and subclasses such as Layer3DsTreeNodeBase
 * override them. InvalidateIcons asks the TreeView to repaint the nodes beneath this one, widening
 * each rectangle to include the icon strip.
 */
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.UI
{
    /// <summary>
    ///  SuperMap Controls的UI基本类。
    /// </summary>
    public abstract class TreeNodeBase : TreeNode
    {
        /// <summary>
        /// 获取父TreeView
        /// </summary>
        public virtual TreeView ParentTree
        {
            get
            {
                return this.TreeView;
            }
        }

        /// <summary>
        /// 获取子项的数据
        /// </summary>
        /// <returns>当前节点的对象！</returns>
        public virtual object GetData()
        {
            return null;
        }


        /// <summary>
        /// The base node draws nothing, reports no icons, hits no icon and handles no click.
        /// </summary>
        internal virtual void DrawNode(Graphics dc, Rectangle bounds)
        {

        }

        internal virtual Image[] GetIcons()
        {
            return new Image[0];
        }


        internal virtual TreeIconTypes HitTest(int x)
        {
            return TreeIconTypes.None;
        }

        /// <summary>
        /// 判断是否点击可见状态按钮，如果是则切换状态
        /// </summary>
        /// <param name="p">鼠标点击坐标</param>
        /// <returns></returns>
        internal virtual bool MouseClickXPosition(int p)
        {
            return false;
        }

        //刷新指定节点下所有子节点的可见性、可选中性、可编辑图标的方法
        internal virtual void InvalidateIcons(TreeNodeCollection TreeNodes = null)
        {
            // With no argument the walk starts at this node's own children; the node itself is not
            // invalidated.
            if(null == TreeNodes)
            {
                TreeNodes = this.Nodes;
            }
            foreach (TreeNode treeNode in TreeNodes)
            {
                // Only leaf nodes are invalidated; a node with children is recursed into but its
                // own row is not repainted here.
                if (treeNode.Nodes.Count > 0)
                {
                    InvalidateIcons(treeNode.Nodes);
                } 
                else
                {
                    var rect = treeNode.Bounds;
                    if (treeNode is Layer3DsTreeNodeBase)
                    {
                        // Widens the rectangle by one IMAGEWIDTH per icon, because the drawn row
                        // (icons plus text) is wider than the TreeNode's text bounds.
                        rect.Width += ImageBuilder.IMAGEWIDTH * ((Layer3DsTreeNodeBase)treeNode).GetIcons().Length;
                    }
                    this.TreeView.Invalidate(rect);
                }
            }
        }
    }
}
