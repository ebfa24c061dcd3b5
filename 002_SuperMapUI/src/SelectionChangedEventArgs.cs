/*
 * Carries the nodes selected in a tree, keeping its own list so the array passed in and the arrays
 * handed out stay independent of it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// 编辑功能节点选择改变事件参数类。
    /// </summary>
    public class SelectionChangedEventArgs : System.EventArgs
    {
        #region 构造函数
        /// <summary>
        /// 编辑功能节点选择改变事件参数类的构造函数。
        /// </summary>
		/// <param name="selectedNodes">被选中的节点。</param>
        public SelectionChangedEventArgs(TreeNode[] selectedNodes)
        {
            // Copies the given array into a new list, so later changes to the caller's array do
            // not show here; a null array makes AddRange throw.
            m_selectedNodes = new List<TreeNode>();
            m_selectedNodes.AddRange(selectedNodes);
        }
        #endregion 

        #region 属性
        /// <summary>
        /// 被选中的节点。
        ///</summary>
        public TreeNode[] SelectedNodes
        {
            get
            {
                TreeNode[] tempSelectedNode = null;
                try
                {
                    // Each read returns a new array copy, so callers cannot change the stored
                    // selection.
                    tempSelectedNode = m_selectedNodes.ToArray();
                }
                catch 
                {

            }
                return tempSelectedNode;
            }
        }
        #endregion

        #region 字段
        /// <summary>
        /// 用于存储被选中的节点。
        /// </summary>
        private List<TreeNode> m_selectedNodes;
        #endregion
    }
 }
