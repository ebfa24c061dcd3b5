/*
 * A ComboBox whose drop-down shows a TreeView hosted in a ToolStripDropDown instead of the native
 * list. WndProc takes over left-button presses, toggling the popup and tracking it in m_bDropDown.
 * It swallows double-clicks and passes every other message to the base class. Clicking a node
 * copies its text into Text and closes the popup; selecting a node also copies its text. After
 * each message, DrawImage paints the selected node's image and text directly onto the control's
 * window.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.UI
{
    internal class TreeViewComboBox : ComboBox
    {
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_LBUTTONDBLCLK = 0x203;
        private const int WM_PAINT = 0xF;
        private const int WM_CHAR = 0x102;
        private const int WM_GETTEXT = 0xD;
        private const int WM_GETTEXTLENGTH = 0xE;

        private ToolStripControlHost m_treeViewHost;
        private ToolStripDropDown m_dropDown;
        private Boolean m_bDropDown;
        
        public TreeViewComboBox()
        {
            TreeView view = new TreeView();
            view.NodeMouseClick += new TreeNodeMouseClickEventHandler(TreeView_NodeMouseClick);
            view.AfterSelect += new TreeViewEventHandler(TreeView_AfterSelect);
            view.BorderStyle = BorderStyle.None;

            m_treeViewHost = new ToolStripControlHost(view);
            
            m_dropDown = new ToolStripDropDown();
            // Popup width comes from the combo box width at construction. ShowDropDown resizes the
            // hosted tree each time the popup opens.
            m_dropDown.Width = Width;
            m_dropDown.Items.Add(m_treeViewHost);

            DroppedDown = false;
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.Simple;
        }

        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                // Font and ForeColor changes are copied to the tree so the popup matches the
                // control.
                TreeView.Font = value;
            }
        }

        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                TreeView.ForeColor = value;
            }
        }

        public TreeView TreeView
        {
            get
            {
                return m_treeViewHost.Control as TreeView;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Listen for operating system messages.
            if (m.Msg == WM_LBUTTONDOWN)
            {
                // Left presses never reach the base class, so the native list does not open. Each
                // press alternates between closing and showing the popup.
                if (m_bDropDown)
                {
                    m_dropDown.Close();
                    m_bDropDown = false;
                }
                else
                {
                    ShowDropDown();
                    m_bDropDown = true;
                }
            }
            else if (m.Msg == WM_LBUTTONDBLCLK)
            {

            }
            else
            {
                base.WndProc(ref m);
            }

            // ensure text is always drawn
            DrawImage();
        }

        private void TreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            Text = e.Node.Text;
            m_dropDown.Close();
            m_bDropDown = false;
        }

        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Text = e.Node.Text;
            Invalidate();
        }

        private void ShowDropDown()
        {
            if (m_dropDown != null)
            {
                m_treeViewHost.Size = new Size(DropDownWidth - 2, DropDownHeight);
                // Opens directly below the control, at y = Height in control coordinates.
                m_dropDown.Show(this, 0, Height);
            }
        }
        //效果：左边画图右边文字
        private void DrawImage()
        {
            // Runs after every message and draws nothing when no node is selected. It paints with
            // a Graphics taken from the window handle and disposed at the end.
            TreeNode node = TreeView.SelectedNode;
            if (node != null)
            {
                Graphics graph = Graphics.FromHwnd(Handle);
                if (graph != null)
                {
                    Int32 positionX = 0;
                    Int32 index = node.ImageIndex;
                    if (TreeView.ImageList != null
                        && index >= 0
                        && index < TreeView.ImageList.Images.Count)
                    {
                        // The image is drawn at (2, 2) and the text starts 2 pixels past it, so a
                        // 16-pixel image puts the text at x = 18. Without a valid image index, the
                        // text starts at x = 0.
                        positionX = TreeView.ImageList.Images[index].Width + 2;
                        graph.DrawImage(TreeView.ImageList.Images[index], 2, 2);

                    }
                    Point p = new Point(positionX, 2);

                    // A node without its own font uses the control's font.
                    Font font = node.NodeFont;
                    if (font == null)
                    {
                        font = Font;
                    }

                    Color fontColor = node.ForeColor;
                    // The node's color is used unless it is empty or equal to the background,
                    // where it would not show; then the control's ForeColor applies.
                    if (fontColor.IsEmpty || fontColor == this.BackColor)
                    {
                        fontColor = ForeColor;
                    }

                    using (SolidBrush brush = new SolidBrush(fontColor))
                    {
                        graph.DrawString(node.Text, font, brush, p);
                    }
                    graph.Flush();
                    graph.Dispose();
                }
            }
        }
    }
}
