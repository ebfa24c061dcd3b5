#pragma warning disable 1591

using System.Windows.Forms;
using System.Drawing;

using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using SuperMap.UI;

namespace SuperMap.UI
{
    /// <summary>
    /// 主界面上显示的最近使用的颜色条目
    /// </summary>
    internal class ColorDropDownItemRecentColor : ColorDropDownItem
    {
        #region 构造

        public ColorDropDownItemRecentColor()
        {
            AutoSize = false;
            this.Font = ColorParameter.DefaultTextFont;
            Size = ColorParameter.ColorDropDownItemDefaultSize;
            Text = SuperMap.UI.Properties.StringResources.String_RecentColor;
        }
        #endregion

        #region 绘图

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(ColorParameter.ColorDropDownItemDefaultBackbrush, e.ClipRectangle);
            TextRenderer.DrawText(e.Graphics, Text, this.Font, e.ClipRectangle, Color.Black);
        }
        #endregion

    }
}
