using UGC;

namespace SuperMap.Data
{
    public partial class TextPart
    {
        private void Initializer(string text, double x, double y, double rotation)
        {
            // Without dynamic text the part gets an empty string.
            this.Initializer(text, x, y, rotation, string.Empty);
        }

        /// <summary>
        /// Makes the part's own native sub-text and gives it its text, anchor, rotation and
        /// dynamic text.
        /// </summary>
        private unsafe void Initializer(string text, double x, double y, double rotation, string dynamicText)
        {
            // The native sub-text must exist before the setters below run, since they write to it
            // through Handler.
            this.m_pSubText = UGSubText.New();
            // The anchor point is kept on the managed side only.
            this.m_anchorPoint = new Point2D(x, y);
            this.Text = text;
            this.Rotation = rotation;
            this.DynamicText = dynamicText;
        }

        /// <summary>
        /// 获取或设置文本子对象的文本内容。
        /// </summary>
        public unsafe string Text
        {
            get
            {
                CheckIsNotDisposed();
                return UGSubText.GetText(Handler);
            }
            set
            {
                CheckIsNotDisposed();
                // Null is stored as an empty string.
                UGSubText.SetText(Handler, value ?? string.Empty);
            }
        }

        /// <summary>
        /// 获取或设置文本子对象的动态文本（如字段表达式）。
        /// </summary>
        public unsafe string DynamicText
        {
            get
            {
                CheckIsNotDisposed();
                return UGSubText.GetDynamicText(Handler);
            }
            set
            {
                CheckIsNotDisposed();
                // Null is stored as an empty string, which is also the default from the shorter
                // Initializer.
                UGSubText.SetDynamicText(Handler, value ?? string.Empty);
            }
        }
    }
}
