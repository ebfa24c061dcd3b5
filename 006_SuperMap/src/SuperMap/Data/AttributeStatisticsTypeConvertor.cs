/*
 * Translates between the managed AttributeStatisticsType enumeration and the native
 * UGUpdateAttribute.enumUAStatisticType in both directions. The forward method maps each listed
 * managed member to a native member. The reverse method reads a plain integer code from 1 to 8,
 * not the native enum. Both directions switch over a preset default, so an unlisted input returns
 * a fallback value instead of throwing.
 */
namespace SuperMap.Data
{
    /// <summary>
    /// AttributeStatisticsType枚举类型与UGAttributeStatisticsType枚举类型的转换
    /// </summary>
    /// <version>2.0</version>
    static class AttributeStatisticsTypeConvertor
    {
        /// <summary>
        /// AttributeStatisticsType--->UGAttributeStatisticsType
        /// </summary>
        /// <param name="type">AttributeStatisticsType</param>
        /// <returns>UGAttributeStatisticsType</returns>
        /// <version>2.0</version>
        public static UGNamespace.UGUpdateAttribute.enumUAStatisticType toUGAttributeStatisticsType(AttributeStatisticsType type)
        {
            // This is the fallback. Any AttributeStatisticsType not matched by a case below, such
            // as a value cast from an out-of-range integer, returns None, the same result as
            // Value.
            UGNamespace.UGUpdateAttribute.enumUAStatisticType enumType = UGNamespace.UGUpdateAttribute.enumUAStatisticType.None;
            switch (type)
            {
                case AttributeStatisticsType.Value:
                    enumType = UGNamespace.UGUpdateAttribute.enumUAStatisticType.None;
                    break;
                case AttributeStatisticsType.Average:
                    enumType = UGNamespace.UGUpdateAttribute.enumUAStatisticType.UGCount;
                    break;
                case AttributeStatisticsType.Sum:
                    enumType = UGNamespace.UGUpdateAttribute.enumUAStatisticType.UGTotal;
                    break;
                case AttributeStatisticsType.MaxValue:
                    enumType = UGNamespace.UGUpdateAttribute.enumUAStatisticType.UGMax;
                    break;
                case AttributeStatisticsType.MinValue:
                    enumType = UGNamespace.UGUpdateAttribute.enumUAStatisticType.UGMin;
                    break;
                case AttributeStatisticsType.MinID:
                    enumType = UGNamespace.UGUpdateAttribute.enumUAStatisticType.UGFIRST;
                    break;
                case AttributeStatisticsType.MaxID:
                    enumType = UGNamespace.UGUpdateAttribute.enumUAStatisticType.UGLAST;
                    break;
                case AttributeStatisticsType.MaxArea:
                    enumType = UGNamespace.UGUpdateAttribute.enumUAStatisticType.UGMAXSIZE;
                    break;
            }

            return enumType;
        }

        /// <summary>
        /// Converts an integer code back to the managed type: 1 to 8 select Value, Average, Sum,
        /// MaxValue, MinValue, MinID, MaxID and MaxArea in that order. For example, 5 returns
        /// MinValue, while 0 or 9 match no case and return Value.
        /// </summary>
        public static AttributeStatisticsType toAttributeStaticsType(int ugType)
        {
            AttributeStatisticsType type = AttributeStatisticsType.Value;

            // The switch has no default branch, so an unmatched code keeps the value assigned just
            // above.
            switch (ugType)
            {
                case 1:
                    type = AttributeStatisticsType.Value;
                    break;
                case 2:
                    type = AttributeStatisticsType.Average;
                    break;
                case 3:
                    type = AttributeStatisticsType.Sum;
                    break;
                case 4:
                    type = AttributeStatisticsType.MaxValue;
                    break;
                case 5:
                    type = AttributeStatisticsType.MinValue;
                    break;
                case 6:
                    type = AttributeStatisticsType.MinID;
                    break;
                case 7:
                    type = AttributeStatisticsType.MaxID;
                    break;
                case 8:
                    type = AttributeStatisticsType.MaxArea;
                    break;
            }

            return type;
        }
    }
}
