/*
 * Gives a SymbolChildrenTree a fixed look: all nodes expanded, 25-pixel rows, top-level nodes and
 * their direct children in two system colors. Render returns false instead of throwing, and passes
 * any exception to TraceMessage.Show.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.UI
{
    internal class SymbolChildrenTreeStyleRender
    {
        private SymbolChildrenTree m_tree;

        public SymbolChildrenTreeStyleRender(SymbolChildrenTree tree)
        {
            m_tree = tree;
        }

        public bool Render()
        {
            bool isSuccessful = false;

            try
            {
                m_tree.ExpandAll();
                m_tree.ItemHeight = 25;

                foreach (TreeNode groupNode in m_tree.Nodes)
                {
                    groupNode.BackColor = System.Drawing.SystemColors.Control;
                    // Only the second level is styled here; nodes nested deeper keep their
                    // existing colors.
                    foreach (TreeNode style in groupNode.Nodes)
                    {
                        style.BackColor = System.Drawing.SystemColors.ControlLightLight;
                    }
                }

                isSuccessful = true;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }

            // Stays false when an exception stops the styling partway, so some nodes may already
            // be changed.
            return isSuccessful;
        }

    }
}
