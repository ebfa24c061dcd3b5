// Stands in for the absent native engine: an image's size and 32-bit ARGB pixels kept in the
// shared value store, and the typed symbol entries whose results the callers take through "var".
// Adding a symbol to a library is the engine's own work and fails here (-1).
using SuperMap.Data;

namespace UGC
{
    internal unsafe partial struct UGImageData
    {
        internal static UGImageData* New() => (UGImageData*)NativeStore.Alloc(sizeof(UGImageData));
        internal static void SetSize(UGImageData* image, int width, int height) { NativeStore.Set(image, "Width", width); NativeStore.Set(image, "Height", height); }
        internal static int GetWidth(UGImageData* image) => NativeStore.Get<int>(image, "Width");
        internal static int GetHeight(UGImageData* image) => NativeStore.Get<int>(image, "Height");
        internal static int[] GetPixels(UGImageData* image) => NativeStore.Get<int[]>(image, "Pixels");
        internal static void SetPixels(UGImageData* image, int[] pixels) => NativeStore.Set(image, "Pixels", pixels);
    }

    internal unsafe partial struct SymbolLibrary
    {
        internal static int AddSymbol(UGSymbolLib* library, UGSymbol* symbol, UGSymbolGroup* group) => -1;
    }

    internal unsafe partial struct MarkerLibrary
    {
        internal static UGMarkerSymStroke* GetStroke(UGMarkerSymbol* marker, int index) => null;
    }

    internal unsafe partial struct UGFillSymbol
    {
        internal static UGFillSymbolBase* GetAtomicSymbol(UGFillSymbol* fill, int index) => null;
    }
}

namespace UGC
{
    internal unsafe partial struct UGFillSymbol
    {
        internal static UGFillSymbolBase* Get(UGFillSymbol* fill, int index) => null;
    }
}
