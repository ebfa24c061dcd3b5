/*
 * Maps the managed SpatialRelationType to the native UGUpdateAttribute.enumRelType, and back again
 * from an integer code. Going out, Contain, Within and Intersect pair with UGOne, UGTwo and
 * UGThree. Coming back, they pair with codes 1, 2 and 3. Each direction starts from a preset
 * value, and an unmatched input keeps it.
 */
namespace SuperMap.Data
{
    /// <summary>
    /// SpatialRelationType枚举类型与UGSpatialRelationType枚举类型的转换
    /// </summary>
    /// <version>2.0</version>
    static class SpatialRelationTypeConvertor
    {
        /// <summary>
        /// SpatialRelationType--->UGSpatialRelationType
        /// </summary>
        /// <param name="type">SpatialRelationType</param>
        /// <returns>UGSpatialRelationType</returns>
        /// <version>2.0</version>
        public static UGNamespace.UGUpdateAttribute.enumRelType ToUGSpatialRelationType(SpatialRelationType type)
        {
            // An unlisted SpatialRelationType returns UGOne, the same result as Contain.
            UGNamespace.UGUpdateAttribute.enumRelType enumRelType = UGNamespace.UGUpdateAttribute.enumRelType.UGOne;

            switch (type)
            {
                case SpatialRelationType.Contain:
                    enumRelType = UGNamespace.UGUpdateAttribute.enumRelType.UGOne;
                    break;
                case SpatialRelationType.Within:
                    enumRelType = UGNamespace.UGUpdateAttribute.enumRelType.UGTwo;
                    break;
                case SpatialRelationType.Intersect:
                    enumRelType = UGNamespace.UGUpdateAttribute.enumRelType.UGThree;
                    break;
            }

            return enumRelType;
        }

        public static SpatialRelationType ToSpatialRelationType(int ugType)
        {
            // Codes outside 1 to 3, for example 0 or 4, match no case and return Contain.
            SpatialRelationType type = SpatialRelationType.Contain;

            switch (ugType)
            {
                case 1:
                    type = SpatialRelationType.Contain;
                    break;
                case 2:
                    type = SpatialRelationType.Within;
                    break;
                case 3:
                    type = SpatialRelationType.Intersect;
                    break;
            }

            return type;
        }
    }
}
