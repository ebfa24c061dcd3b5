using System;

namespace SuperMap.UI
{
    /// <summary>
    /// 三维图层树图标点击前事件参数。
    /// </summary>
    [Obsolete]
    public class BeforeLayer3DsTreeIconClickEventArgs : BeforeIconClickEventArgs  
    {
        /// <summary>
        /// 三维图层树图标点击前事件参数的构造函数
        /// </summary>
        public BeforeLayer3DsTreeIconClickEventArgs(TreeNodeBase node, TreeIconTypes iconType)
            : base(node, iconType , false)
        {
        }
    }
}
