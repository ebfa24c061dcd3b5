/*
 * Converts values between the managed processing API and the native UGC/OGDC layer. Most methods
 * are enum pairs, one for each direction, covering cache image types, cache strategies, versions,
 * tiling modes, tile sizes and formats, storage types, vector tile content, pyramid splitting,
 * process-file flags, texture compression, point-cloud import settings and texture processing. A
 * few helpers turn square tile sizes into numbers, move time values across and copy raw byte
 * buffers. Every method works only on its arguments, so there is no shared state and no required
 * call order. For each enum pair the two switches list the same members, so a listed value
 * converted one way and back returns unchanged. Unknown inputs make most methods throw
 * InvalidEnumArgumentException; ToImageHeightWidth returns false instead.
 */
namespace SuperMap.Data.Processing
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using SuperMap.Data;
	using SuperMap.Mapping;
	using SuperMap.Realspace;
	using SuperMap.Data.TileStorage;

	using UGC;
	using OGDC;


	/// <summary>
	/// Holds only static conversion methods and no fields. Because it is internal, only code in the
	/// same assembly can call it.
	/// </summary>
	internal static class ProcessingConvertor
	{
        /// <summary>
        /// 缓存Image类型转换为UGC类型
        /// </summary>
        /// <param name="value">缓存Image类型枚举</param>
        /// <returns>UGC类型枚举</returns>
        public static UGC.UGFileType.EmType ToUGCacheImageType(CacheImageType value)
        {
            // Each case assigns the result and breaks, and the default throws, so the variable is
            // always assigned before the return. For example, CacheImageType.WEBP becomes
            // UGFileType.EmType.webp.
            UGC.UGFileType.EmType e;
            // All eight image kinds map to the native member with the same name in lower case, so
            // JPG_PNG, the mixed kind, stays distinct from plain JPG and PNG.
            switch (value)
            {
                case CacheImageType.JPG_PNG:
                    e = UGFileType.EmType.jpg_png;
                    break;
                case CacheImageType.JPG:
                    e = UGFileType.EmType.jpg;
                    break;
                case CacheImageType.PNG:
                    e = UGFileType.EmType.png;
                    break;
                case CacheImageType.GIF:
                    e = UGFileType.EmType.gif;
                    break;
                case CacheImageType.DXTZ:
                    e = UGFileType.EmType.dxtz;
                    break;
                case CacheImageType.PVRZ:
                    e = UGFileType.EmType.pvrz;
                    break;
                case CacheImageType.WEBP:
                    e = UGFileType.EmType.webp;
                    break;
                case CacheImageType.KTXZ:
                    e = UGFileType.EmType.ktxz;
                    break;

                // Any value outside the eight listed members, such as an arbitrary integer cast to
                // the enum, is rejected here and never reaches the native layer. The exception
                // carries the parameter name, the numeric value and the enum type.
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(CacheImageType));
            }
            return e;

        }

        /// <summary>
        /// UGC类型装换为缓存Image类型
        /// </summary>
        /// <param name="value">Image类型枚举</param>
        /// <returns>CacheImageType</returns>
        public static CacheImageType ToCacheImageType(UGC.UGFileType.EmType value)
        {
            // Inverse of ToUGCacheImageType over the same eight members, so a listed value
            // converted there and back here is unchanged; jpg_png, for instance, comes back as
            // JPG_PNG.
            CacheImageType e;
            switch (value)
            {
                case UGFileType.EmType.jpg_png:
                    e = CacheImageType.JPG_PNG;
                    break;
                case UGFileType.EmType.jpg:
                    e = CacheImageType.JPG;
                    break;
                case UGFileType.EmType.png:
                    e = CacheImageType.PNG;
                    break;
                case UGFileType.EmType.gif:
                    e = CacheImageType.GIF;
                    break;
                case UGFileType.EmType.dxtz:
                    e = CacheImageType.DXTZ;
                    break;
                case UGFileType.EmType.pvrz:
                    e = CacheImageType.PVRZ;
                    break;
                case UGFileType.EmType.webp:
                    e = CacheImageType.WEBP;
                    break;
                case UGFileType.EmType.ktxz:
                    e = CacheImageType.KTXZ;
                    break;
                // Native file types other than the eight image kinds throw here, and the exception
                // reports their numeric value.
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(CacheImageType));
            }
            return e;
        }


        /// <summary>
        /// 缓存策略类型转换为UGC类型
        /// </summary>
        /// <param name="value">缓存策略类型</param>
        /// <returns>UGC类型</returns>
        public static UGC.UGMapCacheStrategy ToUGCacheStrategy(CacheStrategy value)
        {
            UGC.UGMapCacheStrategy e;

            // None is not rejected. It maps to UMCSINVALID, so an unset strategy reaches the
            // native side as that member instead of raising an exception.
            switch (value)
            {
                case CacheStrategy.None:
                    e = UGC.UGMapCacheStrategy.UMCSINVALID;
                    break;
                case CacheStrategy.ISDOTNET:
                    e = UGC.UGMapCacheStrategy.UMCSISDOTNET;
                    break;
                case CacheStrategy.UGC:
                    e = UGC.UGMapCacheStrategy.UMCSUGC;
                    break;
                case CacheStrategy.iServer20:
                    e = UGC.UGMapCacheStrategy.UMCSiServer2;
                    break;
                // Strategies other than the four listed, for example an integer cast to
                // CacheStrategy, throw instead of getting a guessed native value.
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(CacheStrategy));
            }

            return e;
        }

        /// <summary>
        /// UGC类型转换为缓存策略类型
        /// </summary>
        /// <param name="value">UGC类型枚举</param>
        /// <returns>缓存策略类型</returns>
        public static CacheStrategy ToCacheStrategy(UGC.UGMapCacheStrategy value)
        {
            CacheStrategy e;

            // Inverse of ToUGCacheStrategy. UMCSINVALID comes back as None, so None survives a
            // round trip through the native layer.
            switch (value)
            {
                case UGC.UGMapCacheStrategy.UMCSINVALID:
                    e = CacheStrategy.None;
                    break;
                case UGC.UGMapCacheStrategy.UMCSISDOTNET:
                    e = CacheStrategy.ISDOTNET;
                    break;
                case UGC.UGMapCacheStrategy.UMCSUGC:
                    e = CacheStrategy.UGC;
                    break;
                case UGC.UGMapCacheStrategy.UMCSiServer2:
                    e = CacheStrategy.iServer20;
                    break;
                // Any native strategy outside these four throws, so a new native member needs a
                // case here before it can be read.
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(CacheStrategy));
            }

            return e;
        }


        /// <summary>
        /// 切片大小转换为height和width，如果不是已知的大小则返回false。
        /// </summary>
        /// <param name="size">要转换的枚举类型</param>
        /// <param name="height">高度</param>
        /// <param name="width">宽度</param>
        /// <returns>是否转换成功，true表示成功</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ToImageHeightWidth(CacheImageSize size, ref int height, ref int width)
        {
            // Starts as success; only the default branch changes it to false, and the known cases
            // never touch it.
            bool e = true;
            // Every known size is square, so both outputs get the same number. Size512, for
            // example, sets height = 512 and width = 512.
            switch (size)
            {
                case CacheImageSize.Size64:
                    height = 64;
                    width = 64;
                    break;
                case CacheImageSize.Size128:
                    height = 128;
                    width = 128;
                    break;
                case CacheImageSize.Size256:
                    height = 256;
                    width = 256;
                    break;
                case CacheImageSize.Size512:
                    height = 512;
                    width = 512;
                    break;
                case CacheImageSize.Size1024:
                    height = 1024;
                    width = 1024;
                    break;
                case CacheImageSize.Size2048:
                    height = 2048;
                    width = 2048;
                    break;
                // An unlisted size does not throw here. The method returns false and leaves the
                // caller's height and width exactly as they were passed in, so callers must check
                // the result before they use those values.
                default:
                    e = false;
                    break;
            }
            return e;
        }

        /// <summary>
        /// 缓存大小转换为高度宽度组装的枚举类型。
        /// </summary>
        /// <param name="height">高度</param>
        /// <param name="width">宽度</param>
        /// <returns>缓存大小的枚举类型</returns>
        public static CacheImageSize ToCacheImageSize(int height, int width)
        {
            // Only square sizes have an enum member, so a pair such as 256 by 512 throws here
            // before any lookup. The exception reports the height, not the width.
            if (height != width)
            {
                throw new InvalidEnumArgumentException("height", height, typeof(CacheImageSize));
            }

            CacheImageSize e;
            // Height equals width at this point, so switching on height alone picks the member.
            // For example, (1024, 1024) gives Size1024.
            switch (height)
            {
                case 64:
                    e = CacheImageSize.Size64;
                    break;
                case 128:
                    e = CacheImageSize.Size128;
                    break;
                case 256:
                    e = CacheImageSize.Size256;
                    break;
                case 512:
                    e = CacheImageSize.Size512;
                    break;
                case 1024:
                    e = CacheImageSize.Size1024;
                    break;
                case 2048:
                    e = CacheImageSize.Size2048;
                    break;
                // Square sizes outside the six listed, from 64 up to 2048, are rejected; (300,
                // 300) and (4096, 4096) both throw.
                default:
                    throw new InvalidEnumArgumentException("height", height, typeof(CacheImageSize));
            }
            return e;
        }


        /// <summary>
        /// UGTime类型转换为base.DateTime类型。
        /// </summary>
        /// <param name="time">UGTime指针</param>
        /// <returns>base DateTime类型</returns>
        public static unsafe DateTime ToDateTime(OgdcTime* time)
        {
            // Builds a DateTime from year through second, so any sub-second part of the native
            // time is lost. The DateTime constructor throws ArgumentOutOfRangeException for an
            // invalid field such as month 0. The pointer is dereferenced without a check, so it
            // must point at a live OgdcTime.
            DateTime e = new DateTime(time->GetYear(), time->GetMonth(), time->GetDay(),
                time->GetHour(), time->GetMinute(), time->GetSecond());
            return e;
        }


        /// <summary>
        /// base.DateTime类型转换为UGC类型UGTime类型。
        /// </summary>
        /// <param name="time">base.DateTime类型</param>
        /// <returns>UGC类型UGTime类型。</returns>
        public static unsafe OgdcTime* ToUGTime(OgdcTime* e, DateTime time)
        {
            // Writes the six date and time fields into the object the caller supplied and drops
            // milliseconds, so 10:15:30.750 is stored as 10:15:30. No memory is allocated here,
            // and e must point at an existing OgdcTime.
            e->SetTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);
            // Returns the same pointer it received, so the caller keeps ownership of the object
            // and can use the result inline.
            return e;
        }

        /// <summary>
        /// 压缩方式转换为压缩方式枚举。
        /// </summary>
        /// <param name="value">压缩方式</param>
        /// <returns>压缩方式枚举</returns>
        public static CompressType ToCompressType( int value )
        {
            // Only the integer codes 0 and 11 are recognised: 0 becomes NONE and 11 becomes ZIP.
            CompressType type = CompressType.NONE;
            switch ( value )
            {
                case 0:
                    type = CompressType.NONE;
                    break;
                case 11:
                    type = CompressType.ZIP;
                    break;
                // Any other integer, such as 5, throws, and the exception reports that integer.
                default:
                    throw new InvalidEnumArgumentException("value", value, typeof(CompressType));
            }
            return type;
        }


        /// <summary>
        /// 压缩枚举转换为压缩方式。
        /// </summary>
        /// <param name="value">压缩枚举类型</param>
        /// <returns>压缩方式</returns>
        public static int ToUGCompressType(CompressType value)
        {
            int type = 9999;
            // Inverse of ToCompressType: NONE gives 0 and ZIP gives 11, so ToCompressType turns
            // the result back into the same member.
            switch (value)
            {
                case CompressType.NONE:
                    type = 0;
                    break;
                case CompressType.ZIP:
                    type = 11;
                    break;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(CompressType));
            }
            return type;
        }

        /// <summary>
        /// Converts the vector-cache storage enum, which has three kinds. Unlike ToStorageType, it
        /// has no MongoDB or GPKG case.
        /// </summary>
        public static StorageType ToTileStorageType(UGVectorCacheParamater.TileStorageType value)
        {
            StorageType type;
            switch (value)
            {
                case UGVectorCacheParamater.TileStorageType.CacheOriginal:
                    type = StorageType.Original;
                    break;
                case UGVectorCacheParamater.TileStorageType.CacheCompact:
                    type = StorageType.Compact;
                    break;
                case UGVectorCacheParamater.TileStorageType.CacheSingle:
                    type = StorageType.Single;
                    break;
                // Any other vector-cache storage value throws.
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(StorageType));
            }
            return type;
        }

        /// <summary>
        /// Inverse of ToTileStorageType. A StorageType of MongoDB or GPKG reaches the default and
        /// throws, because the vector-cache enum has no matching member; ToStoreType does accept
        /// those two.
        /// </summary>
        public static UGVectorCacheParamater.TileStorageType ToUGTileStorageType(StorageType value)
        {
            UGVectorCacheParamater.TileStorageType type;
            switch (value)
            {
                case StorageType.Original:
                    type = UGVectorCacheParamater.TileStorageType.CacheOriginal;
                    break;
                case StorageType.Compact:
                    type = UGVectorCacheParamater.TileStorageType.CacheCompact;
                    break;
                case StorageType.Single:
                    type = UGVectorCacheParamater.TileStorageType.CacheSingle;
                    break;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(StorageType));
            }
            return type;
        }


        #region 缓存转换
        /// <summary>
        /// Each case returns directly instead of assigning a variable. Version_UNKNOWN is mapped
        /// like any other member and is not rejected.
        /// </summary>
        public static MapCacheVersion ToMapCacheVersion(UGC.UGMapCacheVersion value)
        {
            switch (value)
            { 
                case UGC.UGMapCacheVersion.Version_UNKNOWN :
                    return MapCacheVersion.Version_UNKNOWN;
                case UGMapCacheVersion.Version_10:
                    return MapCacheVersion.Version_10;
                case UGMapCacheVersion.Version_20:
                    return MapCacheVersion.Version_20;
                case UGMapCacheVersion.Version_21:
                    return MapCacheVersion.Version_21;
                case UGMapCacheVersion.Version_30:
                    return MapCacheVersion.Version_30;
                case UGMapCacheVersion.Version_31:
                    return MapCacheVersion.Version_31;
                case UGMapCacheVersion.Version_40:
                    return MapCacheVersion.Version_40;
                case UGMapCacheVersion.Version_50:
                    return MapCacheVersion.Version_50;
                    
                // Native versions other than the eight listed throw, so a new native version needs
                // a case here and in ToUGMapCacheVersion.
                default:  
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(MapCacheVersion));
            }
        }

        /// <summary>
        /// Inverse of ToMapCacheVersion over the same eight members, Version_UNKNOWN included.
        /// </summary>
        public static UGC.UGMapCacheVersion ToUGMapCacheVersion(MapCacheVersion value)
        {

            switch (value)
            {
                case MapCacheVersion.Version_UNKNOWN:
                    return UGC.UGMapCacheVersion.Version_UNKNOWN;
                case MapCacheVersion.Version_10:
                    return UGC.UGMapCacheVersion.Version_10;
                case MapCacheVersion.Version_20:
                    return UGMapCacheVersion.Version_20;
                case MapCacheVersion.Version_21:
                    return UGMapCacheVersion.Version_21;
                case MapCacheVersion.Version_30:
                    return UGMapCacheVersion.Version_30;
                case MapCacheVersion.Version_31:
                    return UGMapCacheVersion.Version_31;
                case MapCacheVersion.Version_40:
                    return UGMapCacheVersion.Version_40;
                case MapCacheVersion.Version_50:
                    return UGMapCacheVersion.Version_50;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(MapCacheVersion));
            }
        }
        #endregion

        #region 切片模式转换
        /// <summary>
        /// 切片模式类型转换。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static MapTilingMode ToMapTilingMode(UGC.TileType value)
        {
            MapTilingMode type;
            // MapTilingMode and MapTileType are both produced from the same native TileType. This
            // method yields the tiling-mode enum, and ToMapTileType yields the other.
            switch (value)
            {
                case TileType.Global:
                    type = MapTilingMode.Global;
                    break;
                case TileType.Local:
                    type = MapTilingMode.Local;
                    break;
                // Native tile types other than Global and Local throw.
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(MapTilingMode));
            }
            return type;
        }

        /// <summary>
        /// 切片模式类型转换。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static UGC.TileType ToUGMapTilingMode(MapTilingMode value)
        {
            UGC.TileType type;
            // Global and Local map to the TileType members with the same name; any other mode
            // throws.
            switch (value)
            {
                case MapTilingMode.Global:
                    type = TileType.Global;
                    break;
                case MapTilingMode.Local:
                    type = TileType.Local;
                    break;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(UGC.TileType));
            }
            return type;
        }


        /// <summary>
        /// Same mapping as ToMapTilingMode but returns MapTileType, so callers choose the method by
        /// the managed enum they need.
        /// </summary>
        public static MapTileType ToMapTileType(UGC.TileType value)
        {
            MapTileType type;
            switch (value)
            {
                case UGC.TileType.Global:
                    type = MapTileType.Global;
                    break;
                case UGC.TileType.Local:
                    type = MapTileType.Local;
                    break;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(UGC.TileType));
            }
            return type;
        }

        /// <summary>
        /// Inverse of ToMapTileType. MapTileType.Local and MapTilingMode.Local both end up as
        /// TileType.Local, so the native side cannot tell which enum a value came from.
        /// </summary>
        public static UGC.TileType ToUGMapTileType(MapTileType value)
        {
            UGC.TileType type;
            switch (value)
            {
                case MapTileType.Global:
                    type = UGC.TileType.Global;
                    break;
                case MapTileType.Local:
                    type = UGC.TileType.Local;
                    break;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(UGC.TileType));
            }
            return type;
        }
        #endregion

        #region 切片属性类型转换

        /// <summary>
        /// 切片尺寸的枚举类型转换为切片尺寸。
        /// </summary>
        /// <param name="size">切片尺寸枚举值</param>
        /// <returns>切片尺寸</returns>
        public static int ToTileHeightWidth( TileSize size)
        {
            // Returns one number that serves as both height and width of a square tile; Size256
            // gives 256.
            int height;
            switch (size)
            {
                case TileSize.Size64:
                    height = 64;
                    break;
                case TileSize.Size128:
                    height = 128;
                    break;
                case TileSize.Size256:
                    height = 256;
                    break;
                case TileSize.Size512:
                    height = 512;
                    break;
                case TileSize.Size1024:
                    height = 1024;
                    break;
                // Sizes outside 64 through 1024 throw. This tile enum stops at 1024, while
                // CacheImageSize goes up to 2048.
                default:
                    throw new InvalidEnumArgumentException("height", 256, typeof(TileSize));
            }
            return height;
        }
        
        /// <summary>
        /// 切片尺寸转换为切片尺寸的枚举类型。
        /// </summary>
        /// <param name="value">切片尺寸</param>
        /// <returns>切片尺寸枚举值</returns>
        public static TileSize ToTileSize(int value)
        {
            TileSize type;

            // Inverse of ToTileHeightWidth: 512 gives Size512, while 2048, 0 or any other unlisted
            // integer throws.
            switch (value)
            {
                case 64:
                    type = TileSize.Size64;
                    break;
                case 128:
                    type = TileSize.Size128;
                    break;
                case 256:
                    type = TileSize.Size256;
                    break;
                case 512:
                    type = TileSize.Size512;
                    break;
                case 1024:
                    type = TileSize.Size1024;
                    break;
                default:
                    throw new InvalidEnumArgumentException("height", value, typeof(TileSize));
            }
            return type;
        }

        /// <summary>
        /// 切片格式转换为切片格式的枚举类型。
        /// </summary>
        /// <param name="value">切片格式</param>
        /// <returns>切片格式枚举类型</returns>
        public static TileFormat ToTileFormat( int value )
        {
            TileFormat type;

            // Tile formats arrive as integer codes. Each of the eight listed codes maps to exactly
            // one member, for example 123 gives PNG and 208 gives PBF.
            switch ( value )
            {
                case 147: type = TileFormat.JPG_PNG; break;
                case 122: type = TileFormat.JPG; break;
                case 123: type = TileFormat.PNG; break;
                case 124: type = TileFormat.GIF; break;
                case 126: type = TileFormat.DXTZ; break;
                case 208: type = TileFormat.PBF; break;
                case 517: type = TileFormat.WEBP; break;
                case 8888: type = TileFormat.PNG8; break;
                // Any other code throws, and the exception reports that integer.
                default:
                    throw new InvalidEnumArgumentException("value", value, typeof(TileFormat));
            }
            return type;
        }

        /// <summary>
        /// 切片格式的枚举类型转换为切片格式。
        /// </summary>
        /// <param name="value">切片格式的枚举类型</param>
        /// <returns>切片格式</returns>
        public static int ToUGTileFormat(TileFormat value)
        {
            int type;

            // Exact inverse of ToTileFormat, so ToTileFormat(ToUGTileFormat(f)) equals f for each
            // listed format; WEBP goes to 517 and back to WEBP. If a code changes, both switches
            // must change together.
            switch (value)
            {
                case TileFormat.JPG_PNG: type = 147; break;
                case TileFormat.JPG: type = 122; break;
                case TileFormat.PNG: type = 123; break;
                case TileFormat.GIF: type = 124; break;
                case TileFormat.DXTZ: type = 126; break;
                case TileFormat.PBF: type = 208; break;
                case TileFormat.WEBP: type = 517; break;
                case TileFormat.PNG8: type = 8888; break;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(TileFormat));
            }
            return type;
        }

        /// <summary>
        /// 存储类型转换为存储类型枚举。
        /// </summary>
        /// <param name="value">存储类型</param>
        /// <returns>存储类型枚举</returns>
        public static StorageType ToStorageType( UGC.StoreType value )
        {
            StorageType type;
            // Handles five storage kinds, including MongoDB and GPKG, which ToTileStorageType does
            // not handle.
            switch ( value )
            {
                case UGC.StoreType.Original:
                    type = StorageType.Original;
                    break;
                case UGC.StoreType.Compact:
                    type = StorageType.Compact;
                    break;
                case UGC.StoreType.Single:
                    type = StorageType.Single;
                    break;
                case UGC.StoreType.MongoDB:
                    type = StorageType.MongoDB;
                    break;
                case UGC.StoreType.GPKG:
                    type = StorageType.GPKG;
                    break;
                // Any other native store type throws.
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(StorageType));
            }
            return type;
        }

        /// <summary>
        /// 存储类型枚举转换为存储类型。
        /// </summary>
        /// <param name="value">存储类型枚举值</param>
        /// <returns>存储类型</returns>
        public static UGC.StoreType ToStoreType(StorageType value)
        {
            UGC.StoreType type;
            // Inverse of ToStorageType: each of the five StorageType members maps to the
            // UGC.StoreType member with the same name.
            switch (value)
            {
                case StorageType.Original:
                    type = UGC.StoreType.Original;
                    break;
                case StorageType.Compact:
                    type = UGC.StoreType.Compact;
                    break;
                case StorageType.Single:
                    type = UGC.StoreType.Single;
                    break;
                case StorageType.MongoDB:
                    type = UGC.StoreType.MongoDB;
                    break;
                case StorageType.GPKG:
                    type = UGC.StoreType.GPKG;
                    break;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(StorageType));
            }
            return type;
        }
        #endregion

        #region 矢量瓦片类型转换
        /// <summary>
        /// 矢量瓦片缓存类型转换。
        /// </summary>
        /// <returns>VectorCacheTileType</returns>
        public static VectorCacheTileType ToVectorCacheTileType(UGVectorCacheBuilder.BuildTileType value)
        {
            // Geometry-only, attribute-only and combined tiles map one to one, and the native
            // member names are matched exactly as they are declared.
            switch (value)
            { 
                case UGVectorCacheBuilder.BuildTileType.BUILD_TILE_GEOMETRY :
                    return VectorCacheTileType.Geometry;
                case UGVectorCacheBuilder.BuildTileType.BUILD_TILE_ATTIBUE:
                    return VectorCacheTileType.Attribute;
                case UGVectorCacheBuilder.BuildTileType.BUILD_TILE_GEOMETRYANDATTIBUE:
                    return VectorCacheTileType.GeometryAndAttribute;
                default :
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(VectorCacheTileType));
            }
        }


        /// <summary>
        /// 矢量瓦片缓存类型转换。
        /// </summary>
        /// <returns>BuildTileType</returns>
        public static UGC.UGVectorCacheBuilder.BuildTileType ToUGVectorCacheTileTypee(VectorCacheTileType value)
        {
            // Inverse of ToVectorCacheTileType over the same three members; any other value
            // throws.
            switch (value)
            { 
                case VectorCacheTileType.Geometry :
                    return UGVectorCacheBuilder.BuildTileType.BUILD_TILE_GEOMETRY ;
                case VectorCacheTileType.Attribute:
                    return UGVectorCacheBuilder.BuildTileType.BUILD_TILE_ATTIBUE;
                case VectorCacheTileType.GeometryAndAttribute:
                    return UGVectorCacheBuilder.BuildTileType.BUILD_TILE_GEOMETRYANDATTIBUE;
                default :
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(VectorCacheTileType));
            }
        }       
        #endregion

        #region 顶层数据存储类型
        /// <summary>
        /// 顶层数据存储类型
        /// </summary>
        /// <param name="value">枚举值</param>
        /// <returns>数据存储类型</returns>
        public static PyramidSplitType ToPyramidSplitType(UGC.UGPyramidSplitType value)
        {
            // QuadTree and Octree are the only split types handled; any other native value throws.
            switch (value)
            { 
                case UGPyramidSplitType.QuadTree :
                    return PyramidSplitType.QuadTree;
                case UGPyramidSplitType.Octree :
                    return PyramidSplitType.Octree;
                default :
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(PyramidSplitType));
            }
        }

        /// <summary>
        /// 顶层数据存储类型
        /// </summary>
        /// <param name="value">数据存储类型</param>
        /// <returns>枚举值</returns>
        public static UGC.UGPyramidSplitType ToUGPyramidSplitType(PyramidSplitType value)
        {
            // Inverse of ToPyramidSplitType, mapping the two split types by name.
            switch (value)
            {
                case PyramidSplitType.QuadTree:
                    return UGPyramidSplitType.QuadTree;
                case PyramidSplitType.Octree:
                    return UGPyramidSplitType.Octree;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(PyramidSplitType));
            }
        }
        #endregion

        #region 使用阈值数据存储模式处理文件标识类型
        /// <summary>
        /// 阈值数据存储模式处理文件标识
        /// </summary>
        /// <param name="value">文件存储标识</param>
        /// <returns>枚举值</returns>
        public static ProcessFileType ToProcessFileType(UGC.UGProcessFileType value)
        {
            // process_normal becomes Normal and process_add becomes Add; any other native flag
            // throws.
            switch (value)
            {
                case UGProcessFileType.process_normal:
                    return ProcessFileType.Normal;
                case UGProcessFileType.process_add:
                    return ProcessFileType.Add;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(ProcessFileType));
            }
        }

        /// <summary>
        /// 阈值数据存储模式处理文件标识
        /// </summary>
        /// <param name="value">枚举值</param>
        /// <returns>文件存储标识</returns>
        public static UGC.UGProcessFileType ToUGProcessFileType(ProcessFileType value)
        {
            // Inverse of ToProcessFileType over the same two flags.
            switch (value)
            {
                case ProcessFileType.Normal:
                    return UGProcessFileType.process_normal;
                case ProcessFileType.Add:
                    return UGProcessFileType.process_add;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(ProcessFileType));
            }
        }
        #endregion

        /// <summary>
        /// Copies nLength bytes from unmanaged memory into a new managed array, so the result stays
        /// usable after the native buffer is released. The caller keeps ownership of pChar.
        /// </summary>
        public static unsafe byte[] ToByteArray( byte* pChar, int nLength )
        {
            // An nLength of 0 gives an empty array. A negative length makes the array allocation
            // throw OverflowException before anything is copied.
            byte[] pBytes = new byte[nLength];
            IntPtr pSrc = new IntPtr( pChar );
            // The source must hold at least nLength readable bytes, because Marshal.Copy reads
            // exactly that many starting at pChar.
            Marshal.Copy( pSrc, pBytes, 0, nLength );
            return pBytes;
        }

        #region 从Local到UGC的纹理压缩方式的转换方式

        /// <summary>
        /// UDCT_BIN is reported as TEXTURECOMPRESS_NONE. The other seven codecs map to the member
        /// with the matching suffix.
        /// </summary>
        public static TextureCompressType ToTextureCompressType(UGDataCodec.CodecType value)
        {
            switch (value)
            {
                case UGDataCodec.CodecType.UDCT_BIN:
                    return TextureCompressType.TEXTURECOMPRESS_NONE;
                case UGDataCodec.CodecType.UDCT_PNG:
                    return TextureCompressType.TEXTURECOMPRESS_PNG;
                case UGDataCodec.CodecType.UDCT_DXT:
                    return TextureCompressType.TEXTURECOMPRESS_DXT;
                case UGDataCodec.CodecType.UDCT_PVR:
                    return TextureCompressType.TEXTURECOMPRESS_PVR;
                case UGDataCodec.CodecType.UDCT_ETC:
                    return TextureCompressType.TEXTURECOMPRESS_ETC;
                case UGDataCodec.CodecType.UDCT_JPG:
                    return TextureCompressType.TEXTURECOMPRESS_JPG;
                case UGDataCodec.CodecType.UDCT_WEBP:
                    return TextureCompressType.TEXTURECOMPRESS_WEBP;
                case UGDataCodec.CodecType.UDCT_CRN_DXT5:
                    return TextureCompressType.TEXTURECOMPRESS_CRN_DXT5;
                // Codecs other than the eight listed throw.
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(TextureCompressType));
            }
        }

        /// <summary>
        /// Inverse of ToTextureCompressType, so TEXTURECOMPRESS_NONE goes out as UDCT_BIN.
        /// </summary>
        public static UGDataCodec.CodecType ToUGTextureCompressType(TextureCompressType value)
        {
            switch (value)
            {
                case TextureCompressType.TEXTURECOMPRESS_NONE:
                    return UGDataCodec.CodecType.UDCT_BIN;
                case TextureCompressType.TEXTURECOMPRESS_PNG:
                    return UGDataCodec.CodecType.UDCT_PNG;
                case TextureCompressType.TEXTURECOMPRESS_DXT:
                    return UGDataCodec.CodecType.UDCT_DXT;
                case TextureCompressType.TEXTURECOMPRESS_PVR:
                    return UGDataCodec.CodecType.UDCT_PVR;
                case TextureCompressType.TEXTURECOMPRESS_ETC:
                    return UGDataCodec.CodecType.UDCT_ETC;
                case TextureCompressType.TEXTURECOMPRESS_JPG:
                    return UGDataCodec.CodecType.UDCT_JPG;
                case TextureCompressType.TEXTURECOMPRESS_WEBP:
                    return UGDataCodec.CodecType.UDCT_WEBP;
                case TextureCompressType.TEXTURECOMPRESS_CRN_DXT5:
                    return UGDataCodec.CodecType.UDCT_CRN_DXT5;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(TextureCompressType));
            }
        }

        #endregion

        #region 从Local到UGC的点云数据类型的转换

        /// <summary>
        /// Each of the sixteen orderings of the optional reflectance, RGB and normal fields after
        /// XYZ is a separate member on both sides, matched by name. Order therefore matters:
        /// XYZ_RGB_Normal and XYZ_Normal_RGB are different values.
        /// </summary>
        public static PointCloudInfoType ToPointCloudInfoType(UGC.PointCloudDataType value)
        {
            switch (value)
            {
                case PointCloudDataType.InfoType_XYZ:
                    return PointCloudInfoType.XYZ;
                case PointCloudDataType.InfoType_XYZ_Reflectance:
                    return PointCloudInfoType.XYZ_Reflectance;
                case PointCloudDataType.InfoType_XYZ_Reflectance_RGB:
                    return PointCloudInfoType.XYZ_Reflectance_RGB;
                case PointCloudDataType.InfoType_XYZ_Reflectance_Normal:
                    return PointCloudInfoType.XYZ_Reflectance_Normal;
                case PointCloudDataType.InfoType_XYZ_Reflectance_RGB_Normal:
                    return PointCloudInfoType.XYZ_Reflectance_RGB_Normal;
                case PointCloudDataType.InfoType_XYZ_Reflectance_Normal_RGB:
                    return PointCloudInfoType.XYZ_Reflectance_Normal_RGB;
                case PointCloudDataType.InfoType_XYZ_RGB:
                    return PointCloudInfoType.XYZ_RGB;
                case PointCloudDataType.InfoType_XYZ_RGB_Reflectance:
                    return PointCloudInfoType.XYZ_RGB_Reflectance;
                case PointCloudDataType.InfoType_XYZ_RGB_Normal:
                    return PointCloudInfoType.XYZ_RGB_Normal;
                case PointCloudDataType.InfoType_XYZ_RGB_Reflectance_Normal:
                    return PointCloudInfoType.XYZ_RGB_Reflectance_Normal;
                case PointCloudDataType.InfoType_XYZ_RGB_Normal_Reflectance:
                    return PointCloudInfoType.XYZ_RGB_Normal_Reflectance;
                case PointCloudDataType.InfoType_XYZ_Normal:
                    return PointCloudInfoType.XYZ_Normal;
                case PointCloudDataType.InfoType_XYZ_Normal_RGB:
                    return PointCloudInfoType.XYZ_Normal_RGB;
                case PointCloudDataType.InfoType_XYZ_Normal_Reflectance:
                    return PointCloudInfoType.XYZ_Normal_Reflectance;
                case PointCloudDataType.InfoType_XYZ_Normal_Reflectance_RGB:
                    return PointCloudInfoType.XYZ_Normal_Reflectance_RGB;
                case PointCloudDataType.InfoType_XYZ_Normal_RGB_Reflectance:
                    return PointCloudInfoType.XYZ_Normal_RGB_Reflectance;
                // Native point-cloud layouts other than the sixteen listed throw.
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(PointCloudInfoType));
            }
        }

        /// <summary>
        /// Inverse of ToPointCloudInfoType over the same sixteen members. A new layout needs a case
        /// in both switches to round-trip.
        /// </summary>
        public static UGC.PointCloudDataType ToUGPointCloudInfoType(PointCloudInfoType value)
        {
            switch (value)
            {
                case PointCloudInfoType.XYZ:
                    return PointCloudDataType.InfoType_XYZ;
                case PointCloudInfoType.XYZ_Reflectance:
                    return PointCloudDataType.InfoType_XYZ_Reflectance;
                case PointCloudInfoType.XYZ_Reflectance_RGB:
                    return PointCloudDataType.InfoType_XYZ_Reflectance_RGB;
                case PointCloudInfoType.XYZ_Reflectance_Normal:
                    return PointCloudDataType.InfoType_XYZ_Reflectance_Normal;
                case PointCloudInfoType.XYZ_Reflectance_RGB_Normal:
                    return PointCloudDataType.InfoType_XYZ_Reflectance_RGB_Normal;
                case PointCloudInfoType.XYZ_Reflectance_Normal_RGB:
                    return PointCloudDataType.InfoType_XYZ_Reflectance_Normal_RGB;
                case PointCloudInfoType.XYZ_RGB:
                    return PointCloudDataType.InfoType_XYZ_RGB;
                case PointCloudInfoType.XYZ_RGB_Reflectance:
                    return PointCloudDataType.InfoType_XYZ_RGB_Reflectance;
                case PointCloudInfoType.XYZ_RGB_Normal:
                    return PointCloudDataType.InfoType_XYZ_RGB_Normal;
                case PointCloudInfoType.XYZ_RGB_Reflectance_Normal:
                    return PointCloudDataType.InfoType_XYZ_RGB_Reflectance_Normal;
                case PointCloudInfoType.XYZ_RGB_Normal_Reflectance:
                    return PointCloudDataType.InfoType_XYZ_RGB_Normal_Reflectance;
                case PointCloudInfoType.XYZ_Normal:
                    return PointCloudDataType.InfoType_XYZ_Normal;
                case PointCloudInfoType.XYZ_Normal_RGB:
                    return PointCloudDataType.InfoType_XYZ_Normal_RGB;
                case PointCloudInfoType.XYZ_Normal_Reflectance:
                    return PointCloudDataType.InfoType_XYZ_Normal_Reflectance;
                case PointCloudInfoType.XYZ_Normal_Reflectance_RGB:
                    return PointCloudDataType.InfoType_XYZ_Normal_Reflectance_RGB;
                case PointCloudInfoType.XYZ_Normal_RGB_Reflectance:
                    return PointCloudDataType.InfoType_XYZ_Normal_RGB_Reflectance;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(PointCloudInfoType));
            }
        }

        /// <summary>
        /// Space, comma and colon are the only separators accepted, and each maps to its PS_
        /// counterpart.
        /// </summary>
        public static DataSeparator ToPointCloudSeparator(UGC.PointCloudSeparator value)
        {
            switch (value)
            {
                case PointCloudSeparator.PS_SPACE:
                    return DataSeparator.SPACE;
                case PointCloudSeparator.PS_COMMA:
                    return DataSeparator.COMMA;
                case PointCloudSeparator.PS_COLON:
                    return DataSeparator.COLON;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(DataSeparator));
            }
        }

        /// <summary>
        /// Inverse of ToPointCloudSeparator; any other separator throws.
        /// </summary>
        public static UGC.PointCloudSeparator ToUGPointCloudSeparator(DataSeparator value)
        {
            switch (value)
            {
                case DataSeparator.SPACE:
                    return PointCloudSeparator.PS_SPACE;
                case DataSeparator.COMMA:
                    return PointCloudSeparator.PS_COMMA;
                case DataSeparator.COLON:
                    return PointCloudSeparator.PS_COLON;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(DataSeparator));
            }
        }

        /// <summary>
        /// RGB_0_1 and RGB_0_255 map by name in each direction; any other mode throws.
        /// </summary>
        public static DataRGBMode ToPointCloudRGBMode(UGC.PointCloudRGBMode value)
        {
            switch (value)
            {
                case PointCloudRGBMode.RGB_0_1:
                    return DataRGBMode.RGB_0_1;
                case PointCloudRGBMode.RGB_0_255:
                    return DataRGBMode.RGB_0_255;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(DataRGBMode));
            }
        }

        /// <summary>
        /// Inverse of ToPointCloudRGBMode over the same two modes.
        /// </summary>
        public static UGC.PointCloudRGBMode ToUGPointCloudRGBMode(DataRGBMode value)
        {
            switch (value)
            {
                case DataRGBMode.RGB_0_1:
                    return PointCloudRGBMode.RGB_0_1;
                case DataRGBMode.RGB_0_255:
                    return PointCloudRGBMode.RGB_0_255;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(DataRGBMode));
            }
        }

        /// <summary>
        /// Six units are handled, from Degree to Foot, each matched by name; any other native unit
        /// throws.
        /// </summary>
        public static DataUnit ToPointCloudDataUnit(UGC.PointCloudUnit value)
        {
            switch (value)
            {
                case PointCloudUnit.Degree:
                    return DataUnit.Degree;
                case PointCloudUnit.Meter:
                    return DataUnit.Meter;
                case PointCloudUnit.Centimeter:
                    return DataUnit.Centimeter;
                case PointCloudUnit.Millimeter:
                    return DataUnit.Millimeter;
                case PointCloudUnit.Inch:
                    return DataUnit.Inch;
                case PointCloudUnit.Foot:
                    return DataUnit.Foot;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(DataUnit));
            }
        }

        /// <summary>
        /// Inverse of ToPointCloudDataUnit over the same six units.
        /// </summary>
        public static UGC.PointCloudUnit ToUGPointCloudDataUnit(DataUnit value)
        {
            switch (value)
            {
                case DataUnit.Degree:
                    return PointCloudUnit.Degree;
                case DataUnit.Meter:
                    return PointCloudUnit.Meter;
                case DataUnit.Centimeter:
                    return PointCloudUnit.Centimeter;
                case DataUnit.Millimeter:
                    return PointCloudUnit.Millimeter;
                case DataUnit.Inch:
                    return PointCloudUnit.Inch;
                case DataUnit.Foot:
                    return PointCloudUnit.Foot;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(DataUnit));
            }
        }

        #endregion
        #region 高程缓存数据的转换

        /// <summary>
        /// 例如 TEXTURE_LIMITBUILD_NONE,
        /// </summary>
        public static CacheLimitTextureSize ToLimitTextureSize(UGC.UGLimitTextureSize value)
        {
            // TEXTURE_LIMITBUILD_NONE becomes NoLimit, and the 1024, 2048 and 4096 limits map to
            // the LimitSize member with the same number.
            switch (value)
            {
                case UGLimitTextureSize.TEXTURE_LIMITBUILD_NONE:
                    return CacheLimitTextureSize.NoLimit;
                case UGLimitTextureSize.TEXTURE_LIMITBUILD_1024:
                    return CacheLimitTextureSize.LimitSize_1024;
                case UGLimitTextureSize.TEXTURE_LIMITBUILD_2048:
                    return CacheLimitTextureSize.LimitSize_2048;
                case UGLimitTextureSize.TEXTURE_LIMITBUILD_4096:
                    return CacheLimitTextureSize.LimitSize_4096;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(CacheLimitTextureSize));
            }
        }

        /// <summary>
        /// 例如 TEXTURE_LIMITBUILD_NONE,
        /// </summary>
        public static UGC.UGLimitTextureSize ToUGLimitTextureSize(CacheLimitTextureSize value)
        {
            // Inverse of ToLimitTextureSize; NoLimit goes out as TEXTURE_LIMITBUILD_NONE.
            switch (value)
            {
                case CacheLimitTextureSize.NoLimit:
                    return UGLimitTextureSize.TEXTURE_LIMITBUILD_NONE;
                case CacheLimitTextureSize.LimitSize_1024:
                    return UGLimitTextureSize.TEXTURE_LIMITBUILD_1024;
                case CacheLimitTextureSize.LimitSize_2048:
                    return UGLimitTextureSize.TEXTURE_LIMITBUILD_2048;
                case CacheLimitTextureSize.LimitSize_4096:
                    return UGLimitTextureSize.TEXTURE_LIMITBUILD_4096;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(CacheLimitTextureSize));
            }
        }

        /// <summary>
        /// 例如 UGTextureProcessing.Texture_Sitching
        /// </summary>
        public static CacheTextureProcessing ToTextureProcessing(UGC.UGTextureProcessing value)
        {
            // The three processing modes map by identical member names on both enums, including
            // the spelling Sitching.
            switch (value)
            {
                case UGTextureProcessing.Texture_Sitching:
                    return CacheTextureProcessing.Texture_Sitching;
                case UGTextureProcessing.Texture_SitchingAndRemapping:
                    return CacheTextureProcessing.Texture_SitchingAndRemapping;
                case UGTextureProcessing.Texture_Remapping:
                    return CacheTextureProcessing.Texture_Remapping;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(CacheTextureProcessing));
            }
        }

        /// <summary>
        /// 例如 UGTextureProcessing.Texture_Sitching
        /// </summary>
        public static UGC.UGTextureProcessing ToUGTextureProcessing(CacheTextureProcessing value)
        {
            // Inverse of ToTextureProcessing over the same three modes; any other value throws.
            switch (value)
            {
                case CacheTextureProcessing.Texture_Sitching:
                    return UGTextureProcessing.Texture_Sitching;
                case CacheTextureProcessing.Texture_SitchingAndRemapping:
                    return UGTextureProcessing.Texture_SitchingAndRemapping;
                case CacheTextureProcessing.Texture_Remapping:
                    return UGTextureProcessing.Texture_Remapping;
                default:
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(CacheTextureProcessing));
            }
        }

        #endregion
    }
}
