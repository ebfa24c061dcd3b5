// Stands in for the absent native engine: the type codes its objects report, kept in the shared
// value store like any other value (never set here, so the default code).
using SuperMap.Data;

namespace UGC
{
    internal unsafe partial struct UGAtomicSymbol
    {
        internal static UGAtomicSymbolType GetType(void* symbol) => NativeStore.Get<UGAtomicSymbolType>(symbol, "Type");
    }

    internal unsafe partial struct UGRepresentationElementPro
    {
        internal static int GetType(UGRepresentationElement* element) => NativeStore.Get<int>(element, "Type");
    }

    internal unsafe partial struct UGSpheroid
    {
        internal static tagPJSpheroidType GetType(UGSpheroid* spheroid) => NativeStore.Get<tagPJSpheroidType>(spheroid, "Type");
    }

    internal unsafe partial struct UGProjection
    {
        internal static int GetType(UGProjection* projection) => NativeStore.Get<int>(projection, "Type");
    }

    internal unsafe partial struct UGPrimeMeridian
    {
        internal static tagPJPrimeMeridianType GetType(UGPrimeMeridian* meridian) => NativeStore.Get<tagPJPrimeMeridianType>(meridian, "Type");
    }
}

namespace UGC
{
    // A table's character set as the engine hands it over: read as the charset value it holds.
    internal unsafe partial struct UGCharSet
    {
        public static implicit operator NativeLayouts.OGDCCharset.Charset(UGCharSet charset) => (NativeLayouts.OGDCCharset.Charset)(*(int*)&charset);
    }
}
