/*
 * Converts notification direction from the native integer code to the public NotificationType
 * enum, and from that enum to the native NotifyDirectory enum. Codes 0 to 3 correspond to None,
 * Forward, Backward and Both, and both methods throw on anything else.
 */
namespace SuperMap.Data
{
    /// <summary>
    /// 该类用于描述 NotificationType 与 UGRelationshipClassInfo.NotifyDirectory 两个类型之间的转换
    /// </summary>
    internal static class NotificationTypeConvertor
    {
        /// <summary>
        /// Takes a plain integer; for example, 3 gives Both. Values below 0 or above 3 throw
        /// InvalidEnumArgumentException.
        /// </summary>
        public static NotificationType ToNotificationType(int ugType)
        {
            switch (ugType)
            {
                case 0:
                    return NotificationType.None;
                case 1:
                    return NotificationType.Forward;
                case 2:
                    return NotificationType.Backward;
                case 3:
                    return NotificationType.Both;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("ugType", ugType, typeof(DatasetType));
            }
        }
        /// <summary>
        /// Returns the nd-prefixed native member; a NotificationType cast from an undefined integer
        /// throws.
        /// </summary>
        public static UGC.RelationshipClassInfo.NotifyDirectory ToUGNotificationType(NotificationType type)
        {
            switch (type)
            {
                case NotificationType.None:
                    return UGC.RelationshipClassInfo.NotifyDirectory.ndNone;
                case NotificationType.Forward:
                    return UGC.RelationshipClassInfo.NotifyDirectory.ndForward;
                case NotificationType.Backward:
                    return UGC.RelationshipClassInfo.NotifyDirectory.ndBackward;
                case NotificationType.Both:
                    return UGC.RelationshipClassInfo.NotifyDirectory.ndBoth;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(DatasetType));
            }
        }
    }
}
