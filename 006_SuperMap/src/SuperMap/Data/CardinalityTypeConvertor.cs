/*
 * Converts relationship cardinality from the native integer code to the public CardinalityType
 * enum, and from that enum to the native RelationshipClassInfo enum. Codes 1, 2 and 3 correspond
 * to one-to-one, one-to-many and many-to-many.
 */
namespace SuperMap.Data
{
    /// <summary>
    /// 该类用于描述 CardinalityType 与 UGRelationshipClassInfo.CardinalityType 两个类型之间的转换
    /// </summary>
    internal static class CardinalityTypeConvertor
    {
        /// <summary>
        /// Takes a raw integer rather than the native enum; for example, 2 gives OneToMany. Zero,
        /// negatives and anything above 3 throw InvalidEnumArgumentException.
        /// </summary>
        public static CardinalityType ToCardinalityType(int ugType)
        {
            switch (ugType)
            {
                case 1:
                    return CardinalityType.OneToOne;
                case 2:
                    return CardinalityType.OneToMany;
                case 3:
                    return CardinalityType.ManyToMany;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("ugType", ugType, typeof(DatasetType));
            }
        }
        /// <summary>
        /// Reverse direction, returning the rc-prefixed native member; an undefined CardinalityType
        /// value throws.
        /// </summary>
        public static UGC.RelationshipClassInfo.CardinalityType ToUGCardinalityType(CardinalityType type)
        {
            switch (type)
            {
                case CardinalityType.OneToOne:
                    return UGC.RelationshipClassInfo.CardinalityType.rcOneToOne;
                case CardinalityType.OneToMany:
                    return UGC.RelationshipClassInfo.CardinalityType.rcOneToMany;
                case CardinalityType.ManyToMany:
                    return UGC.RelationshipClassInfo.CardinalityType.rcManyToMany;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(DatasetType));
            }
        }
    }
}
