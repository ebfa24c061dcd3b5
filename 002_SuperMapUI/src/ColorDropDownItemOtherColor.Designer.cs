using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using SuperMap.UI;

namespace SuperMap.UI
{
    /// <summary>
    /// 颜色下拉菜单中的其他颜色选项
    /// </summary>
    internal class ColorDropDownItemOtherColor : ColorDropDownItem
    {
        private bool _isMouseEnter;

        #region 构造
        public ColorDropDownItemOtherColor()
        {
            AutoSize = false;
            this.Font = ColorParameter.DefaultTextFont;
            Size = ColorParameter.ColorDropDownItemDefaultSize;
            Text = SuperMap.UI.Properties.StringResources.String_ColorButton_OtherColor;

            _isMouseEnter = false;
        }
        #endregion
        #region 绘图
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
        #endregion
    }
}
