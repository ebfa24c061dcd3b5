/*
 * Read-only colors a theme supplies for drawing a control in its normal, hot, disabled and pushed
 * states.
 */
using System.Drawing;//主题内部使用的接口
namespace SuperMap.UI
{
    internal interface IColors
    {
        /// <summary>
        /// Each of the four states pairs a border color with a background start and end color,
        /// while arrows and text have only normal and disabled colors.
        /// </summary>
        Color BorderColorNormal { get; }
        Color BackColorNormalStart { get; }
        Color BackColorNormalEnd { get; }
        Color BorderColorHot { get; }
        Color BackColorHotStart { get; }
        Color BackColorHotEnd { get; }
        Color BorderColorDisable { get; }
        Color BackColorDisableStart { get; }
        Color BackColorDisableEnd { get; }
        Color BorderColorPushed { get; }
        Color BackColorPushedStart { get; }
        Color BackColorPushedEnd { get; }
        Color ArrowColorNormal { get; }
        Color ArrowColorDisable { get; }
        Color TextColorNormal { get; }
        Color TextColorDisable { get; }
    }
}
