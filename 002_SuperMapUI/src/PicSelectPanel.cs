/*
 * Lays out fixed-size picture boxes in a flow panel and reports which one was pressed, by its
 * position among the panel's controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// PictureBox 的 Panel
    /// </summary>
    internal class PicSelectPanel : FlowLayoutPanel
    {
        private int Count_In_Row = 4;
        private static readonly int ItemSize = 18;
        private static readonly int Item_Margin = 2;

        #region Event

        public event PicSelectedEventHandler PicSelected;

        #endregion

        public void AddImage(Image image)
        {
            PictureBox pictureBox = new PictureBox();
            pictureBox.Size = new System.Drawing.Size(ItemSize, ItemSize);
            pictureBox.Margin = new Padding(Item_Margin);
            pictureBox.Image = image;
            pictureBox.MouseDown += new MouseEventHandler(pictueItem_MouseDown);

            this.Controls.Add(pictureBox);

            // Columns grow to keep the grid near square: the 17th image makes 5 columns and the
            // 26th makes 6. With 5 columns the width is (18 + 4) * 5 + 2 = 112.
            if (this.Controls.Count > Count_In_Row * Count_In_Row)
            {
                Count_In_Row++;
            }
            this.Width = (ItemSize + Item_Margin * 2) * Count_In_Row + 2;
        }

        private void pictueItem_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a single left press raises PicSelected; Index equals the order in which that
            // picture box was added.
            if (e.Clicks == 1 && e.Button == MouseButtons.Left && PicSelected != null)
            {
                PicSelectedEventArgs arg = new PicSelectedEventArgs();
                arg.Index = this.Controls.IndexOf(sender as Control);
                PicSelected(arg);
            }
        }
    }

    internal delegate void PicSelectedEventHandler(PicSelectedEventArgs e);

    internal class PicSelectedEventArgs
    {
        public int Index { get; set; }
    }
}
