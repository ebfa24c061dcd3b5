/*
 * Translates between the CacheFileType enum and the integer codes used on the native side, in both
 * directions. The two switches hold the same four pairs, so a pair added to one must be added to
 * the other for a round trip to return the starting value. Any value outside those pairs throws
 * InvalidEnumArgumentException instead of falling back to a default.
 */
namespace SuperMap.Realspace
{
    public class ConversionCacheFileType
    {
        public static CacheFileType ToCacheFileType(int type)
        {
            CacheFileType result;
            switch (type)
            {
                case 505:
                    result=CacheFileType.OSGB;
                    break;
                case 511:
                    result=CacheFileType.S3M;
                    break;
                case 515:
                    result=CacheFileType.S3MB;
                    break;
                case 516:
                    result=CacheFileType.S3MBZ;
                    break;
                default:
                    // An unlisted code such as 0 is rejected here rather than cast, so no unnamed
                    // enum value can leave this method.
                    throw new System.ComponentModel.InvalidEnumArgumentException("type",type,typeof(CacheFileType));
            }
            return result;
        }
        
        public static int ToUGOSGBCacheFileType(CacheFileType type)
        {
            switch (type)
            {
                case CacheFileType.OSGB:
                    return 505;
                case CacheFileType.S3M:
                    return 511;
                case CacheFileType.S3MB:
                    return 515;
                case CacheFileType.S3MBZ:
                    return 516;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("type",(int)type,typeof(CacheFileType));
            }
        }
    }
}
