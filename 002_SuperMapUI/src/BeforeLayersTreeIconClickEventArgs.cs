using System;

namespace SuperMap.UI
{
    /// <summary>
    /// BeforeLayersTreeIconClickEventArgs 类用来记录图层树节点图标点击事件前一些信息的变化情况。
    /// </summary>

    [Obsolete()]
    public class BeforeLayersTreeIconClickEventArgs : BeforeIconClickEventArgs
    {
        /// <summary>
        /// 构造并初始化 BeforeLayersTreeIconClickEventArgs 对象。
        /// </summary>
        /// <param name="node"></param>
        /// <param name="iconType"></param>
        public BeforeLayersTreeIconClickEventArgs(TreeNodeBase node, TreeIconTypes iconType)
            : base(node, iconType, false)
        {
        }
    }
}
