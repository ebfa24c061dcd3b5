/*
 * Converts a native integer code to RelatedObjectActionType, with 0 to 3 mapping to None, Offset,
 * Inflate and Rotate.
 */
namespace SuperMap.Data
{
    /// <summary>
    /// 该类用于描述 RelatedObjectActionType 与 UGRelationshipClassInfo.FollowActionType 两个类型之间的转换
    /// </summary>
    internal static class RelatedObjectActionTypeConvertor
    {
         public static RelatedObjectActionType ToRelatedObjectActionType(int ugType)
        {
            switch (ugType)
            {
                case 0:
                    return RelatedObjectActionType.None;
                case 1:
                    return RelatedObjectActionType.Offset;
                case 2:
                    return RelatedObjectActionType.Inflate;
                case 3:
                    return RelatedObjectActionType.Rotate;
                default:
                    // Unknown codes do not throw: 7, for example, comes back as
                    // (RelatedObjectActionType)7 with whatever meaning that value has in the enum.
                    return (RelatedObjectActionType)ugType;
            }
        }
    }
}
