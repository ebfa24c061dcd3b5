/*
 * Converts the native integer code for an illegal relationship state to the public IllegalType
 * enum. Codes 0 through 5 map in order to NoRelation, OriginMin, OriginMax, DestinationMin,
 * DestinationMax and Spatial.
 */
using System.Xml.Serialization;

namespace SuperMap.Data
{
    /// <summary>
    /// 该类用于描述 IllegalType 与 UGRelationshipClassInfo.IllegalType 两个类型之间的转换
    /// </summary>
    internal static class IllegalTypeConvertor
    {
        /// <summary>
        /// Any other code, such as -1 or 6, throws InvalidEnumArgumentException instead of being
        /// cast.
        /// </summary>
        public static IllegalType ToIllegalType(int ugType)
        {
            switch (ugType)
            {
                case 0:
                    return IllegalType.NoRelation;
                case 1:
                    return IllegalType.OriginMin;
                case 2:
                    return IllegalType.OriginMax;
                case 3:
                    return IllegalType.DestinationMin;
                case 4:
                    return IllegalType.DestinationMax;
                case 5:
                    return IllegalType.Spatial;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("ugType", ugType, typeof(DatasetType));
            }
        }
    }

} 
