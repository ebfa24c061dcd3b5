/*
 * Translates attribute extent types in both directions between the public AttributeExtentType enum
 * and UGC.SCPSAttributeExtType. Each mapping pairs S3MD with S3MD and ATTRIBUTE with ATTRIBUTE, so
 * a round trip gives back the starting value. Any other value makes either method throw
 * InvalidEnumArgumentException carrying its integer value.
 */
namespace SuperMap.Data
{
    /// <summary>
    /// Declared with no access modifier, so this static class is internal to its assembly.
    /// </summary>
    static class AttributeConvertor
    {
        /// <summary>
        /// 将 UGC.SCPSAttributeExtType 类型的变量转化为 AttributeExtentType 类型
        /// </summary>
        /// <param name="eType">UGC.SCPSAttributeExtType 类型的变量</param>
        /// <returns>AttributeExtentType 类型的变量</returns>
        public static AttributeExtentType ToAttributeExtentType(UGC.SCPSAttributeExtType eType)
        {
            AttributeExtentType type;

            switch (eType)
            {
                case UGC.SCPSAttributeExtType.S3MD:
                    type = AttributeExtentType.S3MD;
                    break;
                case UGC.SCPSAttributeExtType.ATTRIBUTE:
                    type = AttributeExtentType.ATTRIBUTE;
                    break;

                // Reached by any value other than the two named members, for example an integer
                // cast to the enum type.
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("SCPSAttributeExtType", (int)eType, typeof(DatasetType));
            }

            return type;
        }

        /// <summary>
        /// 将 AttributeExtentType 类型的变量转化为 UGC.SCPSAttributeExtType 类型
        /// </summary>
        /// <param name="type">AttributeExtentType 类型的变量</param>
        /// <returns>UGC.SCPSAttributeExtType 类型的变量</returns>
        public static UGC.SCPSAttributeExtType ToSCPSAttributeType(AttributeExtentType type)
        {
            UGC.SCPSAttributeExtType eType;

            switch (type)
            {
                case AttributeExtentType.S3MD:
                    eType = UGC.SCPSAttributeExtType.S3MD;
                    break;
                case AttributeExtentType.ATTRIBUTE:
                    eType = UGC.SCPSAttributeExtType.ATTRIBUTE;
                    break;

                // Same rejection rule as the opposite conversion: only S3MD and ATTRIBUTE are
                // accepted.
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("AttributeExtentType", (int)type, typeof(DatasetType));
            }

            return eType;
        }
    }
}
