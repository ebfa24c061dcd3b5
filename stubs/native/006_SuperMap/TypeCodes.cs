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

namespace UGC
{
    // The engine's codes for its datasource engines, as the converters in Module1.EngineAndStatisticConverters.cs read them
    // (the public EngineType has the same numbers).
    internal enum UGEngineType
    {
        MongoDB = 401,
        SDE = 4,
        ImgPlugins = 5,
        OracleSpatial = 10,
        OraclePlus = 12,
        SQLPlus = 16,
        DMPlus = 17,
        DB2 = 18,
        Kingbase = 19,
        OGC = 23,
        MySQL = 32,
        VectorFile = 101,
        UDB = 219,
        PostgreSQL = 221,
        GoogleMaps = 223,
        SuperMapCloud = 224,
        iServerRest = 225,
        BaiduMaps = 227,
        OpenStreetMaps = 228,
        SCV = 229,
        BingMaps = 230,
        BeyonDB = 2001,
        GBase = 2002,
        HighGo = 2003,
        Altibase = 2004,
        KDB = 2005,
        MySQLPlus = 2007,
        DRDS = 2008,
        GBase8T = 2009,
        Kadb = 2010,
        ES = 2011,
        SQLSpatial = 2013,
        Tibero = 2014,
        UDBX = 2054,
        ShenTong = 2055,
        HWPostgreSQL = 2056,
        Ganos = 2057,
        AtlasDB = 2059,
        DMSpatial = 2062,
    }
}

namespace UGC
{
    // Fill resolutions are their dots per inch, as Module1.StyleConverters.cs reads them.
    internal unsafe partial struct UGFillSymbolBase
    {
        internal enum FS_RESOLUTION
        {
            DPI72 = 72,
            DPI81 = 81,
            DPI96 = 96,
            DPI127 = 127,
            DPI150 = 150,
            DPI200 = 200,
            DPI254 = 254,
        }
    }

    // Spatial relation codes as Module1.EngineAndStatisticConverters.cs reads them (one below its switch labels).
    internal unsafe partial struct UGRelRule
    {
        internal enum SpatialType
        {
            NONESPATIALREL = -1,
            IDENTITYSPATIALREL = 0,
            DISJOINTSPATIALREL = 1,
            INTERSECTSPATIALREL = 2,
            TOUCHSPATIALREL = 3,
            WITHINSPATIALREL = 6,
            CONTAINSPATIALREL = 7,
        }
    }
}
