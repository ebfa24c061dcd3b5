/*
 * Names each color space or format a conversion can target.
 */
namespace SuperMap.UI.ColorSpace
{
    internal enum ConversionMethod
    {
        toCIELab,
        toCIELCh,
        toXYZ,
        toYxy,
        toRGB,
        toHex,
        toHSV,
        toCMY,
        toCMYK,
    }
}
