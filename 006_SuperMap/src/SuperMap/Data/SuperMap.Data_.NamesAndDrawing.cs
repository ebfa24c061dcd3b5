namespace SuperMap.Data
{
    using System;
    using System.Drawing;

    public static partial class Toolkit {

        /// <summary>
        /// Names longer than this are out of range.
        /// </summary>
        private const int MaxNameLength = 30;

        /// <summary>
        /// The rule a field or dataset name must keep: letters, digits and underscores only, at
        /// most 30 of them, not starting with a digit or an underscore, and not with the "Sm"
        /// prefix the system fields take (SmID, SmGeometry, …).
        /// </summary>
        internal static InvalidState CheckFieldInfoOrDatasetName(string name) {
            InvalidState state = CheckDatasetName(name);
            if (state == InvalidState.Valid && name.StartsWith("Sm", StringComparison.OrdinalIgnoreCase)) {
                return InvalidState.PrefixError;
            }
            return state;
        }

        /// <summary>
        /// The name itself when it is not taken, else the name with the first free "_n" suffix.
        /// </summary>
        internal static string GetAvailableName(string name, Predicate<string> isTaken) {
            string result = name;
            for (int i = 1; isTaken(result); i++) {
                result = name + "_" + i;
            }
            return result;
        }

        /// <summary>
        /// The rule of a dataset name: that of a field name without the reserved prefix.
        /// </summary>
        internal static InvalidState CheckDatasetName(string name) {
            if (name == null) {
                return InvalidState.Null;
            }
            if (name.Length == 0) {
                return InvalidState.Empty;
            }
            if (name.Length > MaxNameLength) {
                return InvalidState.OutOfRange;
            }
            foreach (char c in name) {
                if (!char.IsLetterOrDigit(c) && c != '_') {
                    return InvalidState.InvalidChar;
                }
            }
            if (char.IsDigit(name[0]) || name[0] == '_') {
                return InvalidState.PrefixError;
            }
            return InvalidState.Valid;
        }

        internal static unsafe UGC.UGGeometry* UGCloneGeometry(UGC.UGGeometry* pGeometry) {
            return UGC.UGGeometry.Clone(pGeometry);
        }

        internal static void SetCloudLicenseText(string text) {
            Module1.SetCloudLicenseText(text);
        }

        /// <summary>
        /// 获取引擎最近一次的错误信息。
        /// </summary>
        public static unsafe string GetLastError() {
            return Module1.GetLastErrorMessage(Module1.dipb());
        }

        /// <summary>
        /// 解压缓存文件到指定目录，密码为空时按无密码处理。
        /// </summary>
        public static bool ExtractCacheFile(string sourceFileName, string targetFolderName, string password) {
            return Module1.ExtractCacheFile(sourceFileName, targetFolderName, password ?? string.Empty) != 0;
        }

        /// <summary>
        /// 用资源中的符号把几何对象绘制到图片上。
        /// </summary>
        public static unsafe bool Draw(Geometry geometry, Resources resources, Image image) {
            using (Graphics graphics = Graphics.FromImage(image)) {
                return Draw(geometry, resources, graphics, Color.Transparent);
            }
        }

        public static unsafe bool Draw(Geometry geometry, SymbolLibrary library, Image image) {
            return Draw(geometry, library.Resources, image);
        }

        /// <summary>
        /// 用资源中的符号把几何对象绘制到画布上，背景色用于透明区域。
        /// </summary>
        public static unsafe bool Draw(Geometry geometry, Resources resources, Graphics graphics, Color backColor) {
            if (geometry == null) {
                throw new ArgumentNullException("geometry", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            if (resources == null) {
                throw new ArgumentNullException("resources", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            IntPtr hdc = graphics.GetHdc();
            try {
                return UGC.UGGraphics.DrawGeometry(hdc, geometry.ugcHandle, resources.ugcHandle, Convertor.ToUGColor(backColor)) != 0;
            }
            finally {
                graphics.ReleaseHdc(hdc);
            }
        }

        /// <summary>
        /// 用符号按点串和风格绘制到图片上。
        /// </summary>
        public static bool Draw(Symbol symbol, Image image, Point2Ds points, GeoStyle style) {
            if (symbol == null) {
                throw new ArgumentNullException("symbol", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            using (Graphics graphics = Graphics.FromImage(image)) {
                return symbol.Draw(graphics, points, style);
            }
        }

        /// <summary>
        /// The engine's image as a 32-bit ARGB bitmap; null for no image.
        /// </summary>
        internal static unsafe Bitmap UGImageDataToBitMap(UGC.UGImageData* pImageData) {
            if (pImageData == null) {
                return null;
            }
            int width = UGC.UGImageData.GetWidth(pImageData);
            int height = UGC.UGImageData.GetHeight(pImageData);
            int[] pixels = UGC.UGImageData.GetPixels(pImageData);
            if (width <= 0 || height <= 0 || pixels == null || pixels.Length < width * height) {
                return null;
            }
            Bitmap bitmap = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            System.Drawing.Imaging.BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), System.Drawing.Imaging.ImageLockMode.WriteOnly, bitmap.PixelFormat);
            try {
                for (int row = 0; row < height; row++) {
                    System.Runtime.InteropServices.Marshal.Copy(pixels, row * width, data.Scan0 + row * data.Stride, width);
                }
            }
            finally {
                bitmap.UnlockBits(data);
            }
            return bitmap;
        }

        /// <summary>
        /// A new engine image holding the bitmap's pixels as 32-bit ARGB; null for no bitmap.
        /// </summary>
        internal static unsafe UGC.UGImageData* BitMapToUGImageData(Bitmap bitmap) {
            if (bitmap == null) {
                return null;
            }
            int width = bitmap.Width, height = bitmap.Height;
            int[] pixels = new int[width * height];
            using (Bitmap argb = bitmap.Clone(new Rectangle(0, 0, width, height), System.Drawing.Imaging.PixelFormat.Format32bppArgb)) {
                System.Drawing.Imaging.BitmapData data = argb.LockBits(new Rectangle(0, 0, width, height), System.Drawing.Imaging.ImageLockMode.ReadOnly, argb.PixelFormat);
                try {
                    for (int row = 0; row < height; row++) {
                        System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + row * data.Stride, pixels, row * width, width);
                    }
                }
                finally {
                    argb.UnlockBits(data);
                }
            }
            UGC.UGImageData* pImageData = UGC.UGImageData.New();
            UGC.UGImageData.SetSize(pImageData, width, height);
            UGC.UGImageData.SetPixels(pImageData, pixels);
            return pImageData;
        }
    }
}
