/*
 * A CIE XYZ colour value that converts to other colour spaces. toRGB applies the sRGB matrix and
 * gamma curve to components on a 0–100 scale. CMY and CMYK are reached by chaining through RGB.
 * toCIELab normalises against the D65, 2° reference white and applies the Lab curve.
 */
using System;

namespace SuperMap.UI.ColorSpace
{
    /// <summary>
    /// XYZ色彩空间
    /// </summary>
    internal class XYZ : AbstractColor
    {

        /// <summary>
        /// X
        /// </summary>
        public double x;

        /// <summary>
        /// Y
        /// </summary>
        public double y;

        /// <summary>
        /// Z
        /// </summary>
        public double z;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="x">X</param>
        /// <param name="y">Y</param>
        /// <param name="z">Z</param>
        public XYZ(double x, double y, double z)
        {
            // Each component passes through the base class's roundDec with argument 3 before being
            // stored.
            this.toSelf = ConversionMethod.toXYZ; ;
            this.x = this.roundDec(x, 3);
            this.y = this.roundDec(y, 3);
            this.z = this.roundDec(z, 3);
        }

        /// <summary>
        /// 转成RGB
        /// </summary>
        /// <returns>RGB</returns>
        public override RGB toRGB()
        {
            // Dividing by 100 moves the inputs to a 0–1 scale; the matrix below is the standard
            // XYZ-to-linear-sRGB transform.
            double var_X = x / 100;
            double var_Y = y / 100;
            double var_Z = z / 100;
            double var_R = var_X * 3.2406 + var_Y * (-1.5372) + var_Z * (-0.4986);
            double var_G = var_X * (-0.9689) + var_Y * 1.8758 + var_Z * 0.0415;
            double var_B = var_X * 0.0557 + var_Y * (-0.2040) + var_Z * 1.0570;

            // sRGB companding: a linear value above 0.0031308 becomes 1.055·v^(1/2.4)−0.055, and
            // smaller values use 12.92·v. For example, v=0.5 gives about 0.7354, which becomes 188
            // after scaling by 255.
            if (var_R > 0.0031308)
            {
                var_R = 1.055 * (Math.Pow(var_R, 1 / 2.4)) - 0.055;
            }
            else
            {
                var_R = 12.92 * var_R;
            }

            if (var_G > 0.0031308)
            {
                var_G = 1.055 * (Math.Pow(var_G, 1 / 2.4)) - 0.055;
            }
            else
            {
                var_G = 12.92 * var_G;
            }

            if (var_B > 0.0031308)
            {
                var_B = 1.055 * (Math.Pow(var_B, 1 / 2.4)) - 0.055;
            }
            else
            {
                var_B = 12.92 * var_B;
            }

            // No clamping happens here, so out-of-gamut input can yield channel values below 0 or
            // above 255, which are passed to RGB unchanged.
            int R = Convert.ToInt32(Math.Round(var_R * 255));
            int G = Convert.ToInt32(Math.Round(var_G * 255));
            int B = Convert.ToInt32(Math.Round(var_B * 255));

            return new RGB(R, G, B);
        }

        /// <summary>
        /// 转成XYZ色彩空间
        /// </summary>
        /// <returns></returns>
        public override XYZ toXYZ()
        {
            return this;
        }

        /// <summary>
        /// 转CMY
        /// </summary>
        /// <returns>CMY</returns>
        public override CMY toCMY()
        {
            // Both CMY and CMYK go through toRGB, so they carry its integer rounding.
            return toRGB().toCMY();
        }

        /// <summary>
        /// 转CMYK
        /// </summary>
        /// <returns>CMYK</returns>
        public override CMYK toCMYK()
        {
            return toCMY().toCMYK();
        }

        /// <summary>
        /// 转CIELab
        /// </summary>
        /// <returns>CIELab</returns>
        public override CIELab toCIELab()
        {
            // (Observer = 2°, Illuminant = D65)
            double ReferenceX = 95.047;
            double ReferenceY = 100.000;
            double ReferenceZ = 108.883;

            double var_X = x / ReferenceX;
            double var_Y = y / ReferenceY;
            double var_Z = z / ReferenceZ;

            // The cube root is used above 0.008856; below it, the linear segment 7.787·t+16/116
            // keeps the curve finite near zero.
            if (var_X > 0.008856)
            {
                var_X = Math.Pow(var_X, 1.0 / 3.0);
            }
            else
            {
                var_X = (7.787 * var_X) + (16.0 / 116.0);
            }

            if (var_Y > 0.008856)
            {
                var_Y = Math.Pow(var_Y, 1.0 / 3.0);
            }
            else
            {
                var_Y = (7.787 * var_Y) + (16.0 / 116.0);
            }

            if (var_Z > 0.008856)
            {
                var_Z = Math.Pow(var_Z, 1.0 / 3.0);
            }
            else
            {
                var_Z = (7.787 * var_Z) + (16.0 / 116.0);
            }

            double L;
            // Reference white, with Y=100, gives var_Y=1 and so L=100.
            if (var_Y > 0.008856)
            {
                L = 116 * var_Y - 16;
            }
            else
            {
                L = 903.3 * var_Y;
            }

            // Equal transformed X, Y and Z, as for a neutral colour at the reference-white ratios,
            // give a=0 and b=0.
            double a = 500.0 * (var_X - var_Y);
            double b = 200 * (var_Y - var_Z);

            return new CIELab(L, a, b);
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>字符串</returns>
        public override string ToString()
        {
            return string.Format("{0},{1},{2}", this.x, this.y, this.z);
        }
    }
}
