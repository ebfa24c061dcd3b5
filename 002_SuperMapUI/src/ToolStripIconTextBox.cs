/*
 * Tool strip text box that draws a clickable icon inside the right end of its edit box. While the
 * box is empty and unfocused, a gray watermark label covers its left part. The icon and the label
 * are child controls of the hosted TextBox, and TextBox_SizeChanged recomputes both from the box's
 * size. Focus and text events decide whether the label is visible, clicks on the label pass focus
 * to the text box, and a mouse click on the icon raises IconClicked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel.Design;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    internal class ToolStripIconTextBox:ToolStripTextBox
    {
        PictureItem m_pictureBox;
        System.Windows.Forms.ToolTip m_toolTip;
        System.Windows.Forms.Label m_watermarkLabel;

        public event EventHandler IconClicked;

        public Image ImageFile
        {
            get
            {
                return m_pictureBox.Image;
            }
            set
            {
                // The assigned image is copied into a new Bitmap and passed through
                // ObjectsToolkit.ZoomImage, so the getter returns what ZoomImage produced, not the
                // object that was set.
                m_pictureBox.Image = ObjectsToolkit.ZoomImage(new Bitmap(value));
            }
        }

        public Image ImageFileActive
        {
            get
            {
                return m_pictureBox.ActiveImage;
            }
            set
            {
                m_pictureBox.ActiveImage = value;
            }
        }
        /// <summary>
        /// 图标的排列方式
        /// </summary>
        public PictureBoxSizeMode IconSizeMode
        {
            get
            {
                // Reports AutoSize when no icon exists, and the setter is ignored in that case.
                PictureBoxSizeMode m_mode = PictureBoxSizeMode.AutoSize;
                if (null != m_pictureBox)
                {
                    m_mode = m_pictureBox.SizeMode;
                }
                return m_mode;
            }
            set
            {
                if (null != m_pictureBox)
                {
                    m_pictureBox.SizeMode = value;
                }
            }
        }

        public string IconTooltipText
        {
            get
            {
                // The tooltip text is attached to the icon only, so it appears when hovering the
                // icon, not the text.
                return m_toolTip.GetToolTip(m_pictureBox);
            }
            set
            {
                m_toolTip.SetToolTip(m_pictureBox, value);
            }
        }

        public string WatermarkText
        {
            get
            {
                return m_watermarkLabel.Text;
            }
            set
            {
                m_watermarkLabel.Text = value;
            }
        }

        public ToolStripIconTextBox()
        {
            this.BackColor = Color.White;

            m_pictureBox = new PictureItem();
            // The icon is a square Height - 4 pixels wide, right-aligned and vertically centred
            // less one pixel; for a 100×21 box it is 17×17 at (83, 1).
            m_pictureBox.Size = new Size(TextBox.Height - 4, TextBox.Height - 4);
            m_pictureBox.Location = new Point(
                TextBox.Width - m_pictureBox.Width,
                ((TextBox.Height - m_pictureBox.Height) / 2 )-1);
            m_pictureBox.Margin=new Padding(2);
            m_pictureBox.BorderStyle = BorderStyle.None;
            m_pictureBox.Image = ObjectsToolkit.ZoomImage(ControlsResources.Image_SearchLibrary);
            m_pictureBox.Cursor = Cursors.Arrow;
            m_pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;

            m_pictureBox.MouseClick += new MouseEventHandler(m_pictureBox_MouseClick);

            // Added to the TextBox's own Controls so the icon sits inside the edit area instead of
            // beside it.
            TextBox.Controls.Add(m_pictureBox);

            m_toolTip = new System.Windows.Forms.ToolTip();
            m_toolTip.InitialDelay = 500;
            m_toolTip.ReshowDelay = 500;
            // ShowAlways lets the icon tooltip appear even when the owning form is not active.
            m_toolTip.ShowAlways = true;
            m_toolTip.UseAnimation = true;
            m_toolTip.UseFading = true;

            m_watermarkLabel = new Label();
            m_watermarkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            m_watermarkLabel.BorderStyle = BorderStyle.None;
            m_watermarkLabel.BackColor = Color.White;
            m_watermarkLabel.ForeColor = Color.Gray;
            m_watermarkLabel.MouseDown += new MouseEventHandler(m_watermarkLabel_MouseDown);
            m_watermarkLabel.GotFocus += new EventHandler(m_watermarkLabel_GotFocus);
            m_watermarkLabel.Location = new Point(0, 0);
            // The label leaves room for the icon: with a 100×21 box it is 77 wide (100 - 21 - 2)
            // and 17 high at the top-left corner.
            m_watermarkLabel.Size = new Size(TextBox.Width - TextBox.Height-2, TextBox.Height - 4);
            // 9-point regular text in the item's own font family.
            m_watermarkLabel.Font = new System.Drawing.Font(this.Font.FontFamily.Name, 9, System.Drawing.FontStyle.Regular);
            TextBox.Controls.Add(m_watermarkLabel);

            TextBox.GotFocus += new EventHandler(TextBox_GotFocus);
            TextBox.LostFocus += new EventHandler(TextBox_LostFocus);
            TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
            TextBox.SizeChanged += new EventHandler(TextBox_SizeChanged);
        }

        void TextBox_SizeChanged(object sender, EventArgs e)
        {
            // Same formulas as the constructor except for a further 4-pixel inset from the right;
            // a 100×21 box now puts the icon at (79, 1).
            m_pictureBox.Size = new Size(TextBox.Height - 4, TextBox.Height - 4);
            m_pictureBox.Location = new Point(
                TextBox.Width - m_pictureBox.Width-4,
                ((TextBox.Height - m_pictureBox.Height) / 2) - 1 );
            m_watermarkLabel.Location = new Point(0, 0);
            m_watermarkLabel.Size = new Size(TextBox.Width - TextBox.Height-2, TextBox.Height - 4);
        }

        void m_watermarkLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks and focus on the overlay label are redirected to the text box, whose GotFocus
            // handler then hides the label.
            TextBox.Focus();
        }

        void m_watermarkLabel_GotFocus(object sender, EventArgs e)
        {
            TextBox.Focus();
        }

        void TextBox_LostFocus(object sender, EventArgs e)
        {
            // The watermark comes back on leaving only if the box is empty and a watermark text
            // has been set.
            if (!string.IsNullOrEmpty(Text) || string.IsNullOrEmpty(m_watermarkLabel.Text))
            {
                return;
            }
            m_watermarkLabel.Visible = true;
        }

        void TextBox_GotFocus(object sender, EventArgs e)
        {
            m_watermarkLabel.Visible = false;
            // Existing text is selected on entry, so typing replaces it.
            if (!string.IsNullOrEmpty(Text))
            {
                SelectAll();
            }
        }

        void TextBox_TextChanged(object sender, EventArgs e)
        {
            // This handler shows the placeholder when the text is cleared while unfocused, and
            // hides it when the text becomes non-empty.
            if (!string.IsNullOrEmpty(Text))
            {
                m_watermarkLabel.Visible = false;
            }
            // While the box has focus, emptying it does not bring the watermark back; it reappears
            // only through TextBox_LostFocus.
            if (TextBox.Focused || !string.IsNullOrEmpty(Text) || string.IsNullOrEmpty(m_watermarkLabel.Text))
            {
                return;
            }
            m_watermarkLabel.Visible = true;
        }

        void m_pictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Raised with this item as sender and an empty EventArgs; the mouse button and
            // position are not passed on.
            if (null != IconClicked)
            {
                IconClicked(this, new EventArgs());
            }
        }        
    }
}
