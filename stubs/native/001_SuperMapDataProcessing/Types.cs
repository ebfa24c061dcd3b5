// Stands in for the absent native engine: the object layouts and value sets of its cache builders
// that only SuperMap.Data.Processing uses. Objects are opaque blocks; enums carry the values the
// managed converters map to.
using System.Runtime.InteropServices;

namespace UGC
{
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGMap { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGSpatialRef { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGGlobalCacheBuilder { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGGridTerrainCacheBuilder { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGOSGBVolumeCacheBuilder { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGPointCloudCacheBuilder { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGPointCloudSpatialIndex { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGOSGBVectorCacheBuilder { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 2416)] internal struct UGVectorExtrudeCacheBuilder { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 2040)] internal struct UGVoxelGridCacheBuilder { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGModelCacheBuilder { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGMapCacheFile { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGTileVersion { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGMergeParams { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGDiscretParam { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGCombineParam { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGModifyParam { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGCompressTextureParam { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGClipParam { private long storage; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UGTextureRemappingParam { private long storage; }
    /// <summary>A native list of strings (the field names a vector cache builder reports).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct sm { private long storage; }

    /// <summary>An image cache builder: its colour table and grid value table sit inside it.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct UGImageCacheBuilder { private long storage; internal OgdcColorTable colorTable; internal OgdcColorTable gridValueTable; }

    [StructLayout(LayoutKind.Sequential)]
    internal struct UGGlobalImageCacheBuilder { private long storage; internal OgdcColorTable gridValueTable; }

    /// <summary>A 3D cache builder from models or from point-linked models: its tile parameters sit inside it.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct UGOSGBCacheBuilder { private long storage; internal UGVectorCacheParamater param; }

    [StructLayout(LayoutKind.Sequential)]
    internal struct UGPoint3DLinkModelCacheBuilder { private long storage; internal UGVectorCacheParamater param; }

    /// <summary>A 3D map cache: its store type is read through the pointer the engine hands out.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct UGMapCache3D { internal int storageType; }

    /// <summary>The store kinds of the engine's caches, numbered as the managed StorageType.</summary>
    internal enum StoreType { Original = 0, Compact = 1, Single = 2, MongoDB = 3, GPKG = 4 }

    internal enum TileType { Local = 0, Global = 1 }

    internal enum UGMapCacheStrategy { UMCSINVALID = 0, UMCSUGC = 1, UMCSISDOTNET = 2, UMCSiServer2 = 3 }

    internal enum UGMapCacheVersion
    {
        Version_UNKNOWN = 0, Version_10 = 10, Version_20 = 20, Version_21 = 21, Version_30 = 30, Version_31 = 31,
        Version_40 = 40, Version_50 = 50,
    }

    /// <summary>File types; the image codes are the ones a map cache stores as its tile format. A fresh
    /// object reads jpg, the first of them, as its image type.</summary>
    internal struct UGFileType
    {
        internal enum EmType { jpg = 122, png = 123, gif = 124, dxtz = 126, pvrz = 127, ktxz = 128, jpg_png = 147, webp = 517 }
    }

    internal enum UGPyramidSplitType { QuadTree = 0, Octree = 1 }

    internal enum UGProcessFileType { process_normal = 0, process_add = 1 }

    internal enum UGLimitTextureSize { TEXTURE_LIMITBUILD_NONE = 0, TEXTURE_LIMITBUILD_1024 = 1, TEXTURE_LIMITBUILD_2048 = 2, TEXTURE_LIMITBUILD_4096 = 3 }

    internal enum UGTextureProcessing { Texture_Sitching = 0, Texture_Remapping = 1, Texture_SitchingAndRemapping = 2 }

    internal enum UGVertexOptimizationType { UGVON_VERTEX_WELD = 0, UGVON_VERTEX_COMPRESS = 1 }

    internal enum UGVertexWeightMode { UGVWTM_NONE = 0, UGVWTM_DATASET_FIELD = 1, UGVWTM_EDGE_LENGTH_MIN = 2, UGVWTM_ORIGINAL_CATEGORY = 3 }

    internal enum UGVtxOptimizationType { UGVTXOptimization_None = 0, UGVTXOptimization_CLOD = 1 }

    internal enum UGUVWMappingMode { UV_LINEAR_MAPPING = 0, UV_XYZ_MAPPING = 1, UV_FIELD_MAPPING = 2, UV_FIELD_MAPPING_CONST_NUM = 3 }

    internal enum UGTextureRepeatMode { UGTRM_REPEAT = 0, UGTRM_STRETCH = 1 }

    internal enum UGInterpolationMethod { Proximity = 0, Bilinear = 1 }

    internal enum UGGridCacheBuilderDataType
    {
        GTGridCacheBuilderDataTypeDEM = 0, GTGridCacheBuilderDataTypeAttribute = 1, GTGridCacheBuilderDataTypeSlope = 2,
        GTGridCacheBuilderDataTypeAspect = 3,
    }

    internal enum GridCacheBuilderModel { ENTERPRISE_MODEL = 1 }

    internal enum TilingScheme { TS_INDEXED = 0, TS_LOCATION = 1 }

    internal enum SCTStorageType { Original = 0, Compact = 1, Single = 2 }

    /// <summary>Vertex tags of the 3D mesh format; the managed MeshCompressType takes the same values.</summary>
    internal enum S3MBVertexTag { }

    /// <summary>Codes of the 3D cache file types (kept by the builders as plain ints).</summary>
    /// <summary>The 3D cache file codes; a fresh builder reads OSGB, the first of them.</summary>
    internal enum UGOSGBCacheFileType { OSGB = 505 }

    internal enum PointCloudDataType
    {
        InfoType_XYZ = 0, InfoType_XYZ_Reflectance, InfoType_XYZ_Reflectance_RGB, InfoType_XYZ_Reflectance_Normal,
        InfoType_XYZ_Reflectance_RGB_Normal, InfoType_XYZ_Reflectance_Normal_RGB, InfoType_XYZ_RGB, InfoType_XYZ_RGB_Reflectance,
        InfoType_XYZ_RGB_Normal, InfoType_XYZ_RGB_Reflectance_Normal, InfoType_XYZ_RGB_Normal_Reflectance, InfoType_XYZ_Normal,
        InfoType_XYZ_Normal_RGB, InfoType_XYZ_Normal_Reflectance, InfoType_XYZ_Normal_Reflectance_RGB, InfoType_XYZ_Normal_RGB_Reflectance,
    }

    internal enum PointCloudSeparator { PS_COMMA = 0, PS_SPACE = 1, PS_COLON = 2 }

    internal enum PointCloudRGBMode { RGB_0_1 = 0, RGB_0_255 = 1 }

    internal enum PointCloudUnit { Meter = 0, Centimeter, Millimeter, Foot, Inch, Degree }

    /// <summary>Parameters of a vector cache; its value sets.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct UGVectorCacheParamater
    {
        private long storage;
        internal enum TileStorageType { CacheOriginal = 0, CacheCompact = 1, CacheSingle = 2 }
        internal enum TileSplitType { SplitByWH = 0, SplitByWorldLL = 1, Abosulte = 2, STS_TILED_DYNAMIC = 3 }
    }

    /// <summary>A vector cache builder: its parameters sit inside it.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct UGVectorCacheBuilder
    {
        private long storage;
        internal UGVectorCacheParamater param;
        internal enum BuildTileType { BUILD_TILE_GEOMETRY = 0, BUILD_TILE_ATTIBUE = 1, BUILD_TILE_GEOMETRYANDATTIBUE = 2 }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct UGSCTParser
    {
        private long storage;
        internal enum ExtFileType { None = 0, Gzip = 1 }
    }
}

namespace OGDC
{
    /// <summary>A date and time as the engine keeps it: days since 30 December 1899, as a double.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct OgdcTime
    {
        private double m_time;

        internal int GetYear() => System.DateTime.FromOADate(m_time).Year;
        internal int GetMonth() => System.DateTime.FromOADate(m_time).Month;
        internal int GetDay() => System.DateTime.FromOADate(m_time).Day;
        internal int GetHour() => System.DateTime.FromOADate(m_time).Hour;
        internal int GetMinute() => System.DateTime.FromOADate(m_time).Minute;
        internal int GetSecond() => System.DateTime.FromOADate(m_time).Second;
        internal void SetTime(int year, int month, int day, int hour, int minute, int second) =>
            m_time = new System.DateTime(year, month, day, hour, minute, second).ToOADate();
    }
}
