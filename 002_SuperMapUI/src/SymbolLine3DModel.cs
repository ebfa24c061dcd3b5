/*
 * Helpers for symbol-management UI that draw the icon of a 3D line symbol base type, optionally
 * followed by its name.
 */
using System.Drawing;
using System.Drawing.Imaging;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    /// <summary>
    /// 三维线型符号基础类型的绘制辅助类，用于符号管理类 UI 中
    /// </summary>
    internal class SymbolLine3DModel
    {
        /// <summary>
        /// Returns the built-in image for the Model or Marker base type, and null for any other
        /// type.
        /// </summary>
        public static Bitmap DrawLine3DBase(Line3DBaseType baseType, Rectangle bounds)
        {
            Bitmap image = null;
            if (baseType == Line3DBaseType.Model)
            {
                image = ControlsResources.Image_Line3DBaseModle;
            }
            else if (baseType == Line3DBaseType.Marker)
            {
                image = ControlsResources.Image_Line3DBaseMarker2;
            }
            return image;
        }

        /// <summary>
        /// The name is drawn 10 pixels right of nameBounds' left edge and centred vertically; for
        /// example, a height of 30 and a text height of 14 place it 8 pixels down.
        /// </summary>
        public static void DrawLine3DBaseWithName(Graphics graphics, Rectangle imageBounds, Rectangle nameBounds, Line3DBaseType baseType, string name)
        {
            graphics.DrawImage(DrawLine3DBase(baseType, imageBounds), imageBounds);
            Font font = new Font(StringResources.String_SystemDefaultFontName, 9);
            SizeF nameSize = graphics.MeasureString(name, font);
            graphics.DrawString(name, font, Brushes.Black, nameBounds.X + 10, nameBounds.Y + (nameBounds.Height - nameSize.Height) / 2);
        }
    }
}
