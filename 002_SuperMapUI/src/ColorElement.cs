/// <summary>
/// 颜色分量
/// </summary>
internal enum ColorElement
{
    /// <summary>
    /// Values run consecutively by model: RGB 0–2, CMYK 3–6, HSB 7–9.
    /// </summary>
    RGB_R = 0,
    RGB_G = 1,
    RGB_B = 2,
    CMYK_C = 3,
    CMYK_M = 4,
    CMYK_Y = 5,
    CMYK_K = 6,
    HSB_H = 7,
    HSB_S = 8,
    HSB_B = 9,
    A = 10,
}
