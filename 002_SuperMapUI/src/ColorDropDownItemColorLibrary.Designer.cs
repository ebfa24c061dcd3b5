#pragma warning disable 1591

using System;
using System.Windows.Forms;
using System.Drawing;

using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using SuperMap.UI;

namespace SuperMap.UI
{
    /// <summary>
    /// 主界面上显示的颜色库条目
    /// </summary>
    internal class ColorDropDownItemColorLibrary : ColorDropDownItem
    {
        //父窗体
        private Control m_parent;

        //判断鼠标是否在该控件内
        private bool _isMouseEnter;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parent">父控件</param>
        public ColorDropDownItemColorLibrary(Control parent)
        {
            m_parent = parent;

            AutoSize = false;
            this.Font = ColorParameter.DefaultTextFont;
            Size = ColorParameter.ColorDropDownItemDefaultSize;
            Text = SuperMap.UI.Properties.StringResources.String_ColorButton_ColorLibrary + "...";

            _isMouseEnter = false;
            Click += new EventHandler(ColorDropDownItemColorLibrary_Click);
        }

        private void ColorDropDownItemColorLibrary_Click(object sender, EventArgs e)
        {
            ColorLibraryForm newColorLibraryForm = new ColorLibraryForm();
            newColorLibraryForm.Library = ColorDropDown.ColorLibrary;
            newColorLibraryForm.AlphaEnabled = ((ColorDropDown)Parent).AlphaEnabled;
            //临时文件
            string tempFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetTempFileName());
            //记录原头库位置
            int savedIndex = ColorDropDown.ColorLibrary.IndexOf(ColorDropDown.CurrentSwatch);

            ColorDropDown.ColorLibrary.ToFile(tempFile);

            //是否点击OK
            DialogResult okResult = DialogResult.None;
            if (m_parent == null)
            {
                newColorLibraryForm.StartPosition = FormStartPosition.CenterParent;
                okResult = newColorLibraryForm.ShowDialog();
            }
            else
            {
                okResult = newColorLibraryForm.ShowDialog(m_parent.FindForm());
            }

            ColorDropDown colorDropDown = ((ColorDropDown)Parent);
            if (okResult == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(ColorDropDown.XmlFilePath))
                {
                    ColorDropDown.ColorLibrary.ToFile(ColorDropDown.XmlFilePath);
                }
                colorDropDown.RefreshPallate();
            }
            else if (okResult == DialogResult.Cancel)
            {
                ColorDropDown.ColorLibrary.FromFile(tempFile);
                ColorDropDown.CurrentSwatch = ColorDropDown.ColorLibrary[savedIndex];
            }
            colorDropDown.RefreshCurrentSwatch();

            newColorLibraryForm.Dispose();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _isMouseEnter = true;
            base.OnMouseEnter(e);
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _isMouseEnter = false;
            base.OnMouseLeave(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_isMouseEnter)
            {
                e.Graphics.FillRectangle(ColorParameter.ColorDropDownItemDefaultEnterBackbrush, e.ClipRectangle);
                e.Graphics.DrawRectangle(ColorParameter.ColorDropDownItemDefauleBackPen, new Rectangle(0, 0, e.ClipRectangle.Width - 1, e.ClipRectangle.Height - 1));
            }
            else
            {
                e.Graphics.FillRectangle(ColorParameter.ColorDropDownItemDefaultBackbrush, e.ClipRectangle);
            }
            TextRenderer.DrawText(e.Graphics, Text, this.Font, e.ClipRectangle, Color.Black);
        }
    }
}
