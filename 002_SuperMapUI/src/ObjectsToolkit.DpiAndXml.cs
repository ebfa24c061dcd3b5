using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml;

namespace SuperMap.UI
{
    /// <summary>
    /// The helpers of ObjectsToolkit that need only Windows Forms: screen scaling and XML.
    /// </summary>
    internal partial class ObjectsToolkit
    {
        public static XmlNode GetRootNode(string xml)
        {
            XmlNode node = null;
            try
            {
                XmlDocument doc = new XmlDocument();
                // A null XmlResolver stops external DTDs and entities from being fetched while the
                // XML is loaded.
                doc.XmlResolver = null;
                doc.LoadXml(xml);
                // ChildNodes[1] assumes the first child is the XML declaration. Without a
                // declaration this returns the second top-level node, or null.
                node = doc.ChildNodes[1];
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return node;
        }

        public static XmlNode GetXMLNode(string xml, string xpath)
        {
            XmlNode node = null;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(xml);
                node = doc.SelectSingleNode(xpath);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return node;
        }

        private static double m_systemDisplayPercent = -1;
        /// <summary>
        /// get the system display(zoom in/out) percentange
        /// </summary>
        internal static double SystemDisplayPercent
        {
            get
            {
                // The -1 sentinel works because a real ratio is always positive. A throwaway Form
                // is created only to get a Graphics that reports the screen DPI.
                if (m_systemDisplayPercent == -1)
                {
                    Form form = new Form();
                    Graphics graphics = form.CreateGraphics();
                    // Cached after the first read as DpiX over 96, the 100% baseline. At 144 DPI
                    // this gives 1.5. A changed DPI setting is not picked up until the process
                    // restarts, because -1 is the only value that triggers a new read.
                    m_systemDisplayPercent = graphics.DpiX / 96f;
                    graphics.Dispose();
                    form.Dispose();
                }
                return m_systemDisplayPercent;
            }
        }

        /// <summary>
        /// enlarge the value according to the display
        /// </summary>
        /// <param name="value">original value</param>
        /// <returns></returns>
        public static int GetHighDPIValue(int value)
        {
            int newValue = value;
            try
            {
                double displayPercentage = SystemDisplayPercent;
                if (displayPercentage > 1)
                {
                    // Values only ever grow. At 100% or below the input is returned unchanged.
                    // Example: 16 at 1.25 becomes 20, and 15 at 1.25 gives 18.75, which rounds to
                    // 19.
                    newValue = Convert.ToInt32(value * displayPercentage);
                }
            }
            catch { }

            return newValue;
        }

        /// <summary>
        /// enlarge size
        /// </summary>
        /// <param name="size">original size</param>
        /// <returns></returns>
        public static Size GetHighDPISize(Size size)
        {
            Size newSize = size;
            try
            {
                int width = GetHighDPIValue(size.Width);
                int height = GetHighDPIValue(size.Height);
                newSize = new Size(width, height);
            }
            catch { }

            return newSize;
        }

        /// <summary>
        /// 图像大小调整
        /// </summary>
        /// <param name="sourceImage">sourceImage</param>
        /// <returns>目标图像</returns>
        public static Bitmap ZoomImage(Bitmap sourceImage)
        {
            Bitmap destImage = null;
            try
            {
                // Both sides are scaled by the same DPI ratio, so the aspect ratio is kept apart
                // from rounding. A 16x16 icon at 150% becomes 24x24.
                Size size = GetHighDPISize(sourceImage.Size);

                destImage = new Bitmap(size.Width, size.Height);
                Graphics graphics = Graphics.FromImage(destImage);
                graphics.Clear(Color.Transparent);
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

                graphics.DrawImage(sourceImage,
                    new Rectangle(0, 0, size.Width, size.Height),
                    0, 0, sourceImage.Width, sourceImage.Height,
                    GraphicsUnit.Pixel);

                graphics.Dispose();

                // These encoder parameters are built but never passed to any save or encode call,
                // so they do not affect the returned bitmap.
                EncoderParameters encodeParams = new EncoderParameters();
                long[] quality = new long[1];
                quality[0] = 100;

                EncoderParameter encoderParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                encodeParams.Param[0] = encoderParam;
                // The caller's source bitmap is disposed here. Callers must not use it after this
                // call and must use the returned image instead.
                sourceImage.Dispose();
            }
            catch (Exception error)
            {
                // This rethrows with "throw error", which resets the stack trace to this method.
                // Callers see any failure as coming from ZoomImage.
                throw error;
            }

            return destImage;
        }
    }
}
