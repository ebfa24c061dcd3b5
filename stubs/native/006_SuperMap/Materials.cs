// Stands in for the absent native engine: a material's four colours, each kept as its four
// floats (red, green, blue, alpha) in a block the material owns.
using SuperMap.Data;

namespace UGC
{
    internal unsafe partial struct UGMaterial
    {
        private struct Rgba { internal float R, G, B, A; }

        private static float* Colour(UGMaterial* material, string name) => (float*)NativeStore.Child<Rgba>(material, name);

        private static void SetColour(UGMaterial* material, string name, float* values)
        {
            float* colour = Colour(material, name);
            for (int i = 0; i < 4; i++) colour[i] = values[i];
        }

        internal static float* GetDiffuse(UGMaterial* material) => Colour(material, "Diffuse");
        internal static float* GetAmbient(UGMaterial* material) => Colour(material, "Ambient");
        internal static float* GetSpecular(UGMaterial* material) => Colour(material, "Specular");
        internal static float* GetEmission(UGMaterial* material) => Colour(material, "Emission");
        internal static void SetDiffuse(UGMaterial* material, float* values) => SetColour(material, "Diffuse", values);
        internal static void SetAmbient(UGMaterial* material, float* values) => SetColour(material, "Ambient", values);
        internal static void SetSpecular(UGMaterial* material, float* values) => SetColour(material, "Specular", values);
        internal static void SetEmission(UGMaterial* material, float* values) => SetColour(material, "Emission", values);
    }
}
