using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Layout;

namespace SuperMap.UI
{
    /// <summary>
    /// 添加色块的事件委托。
    /// </summary>
    /// <param name="eventargs">添加色块的事件参数。</param>
    /// <remarks>无特殊情况，不应该去修改色块的值。</remarks>
    internal delegate void SwatchAddedEventHandler(object sender, SwatchEventArgs e);

    /// <summary>
    /// 删除色块的事件委托。
    /// </summary>
    /// <remarks>无特殊情况，不应该去修改色块的值。</remarks>
    internal delegate void SwatchRemovedEventHandler(object sender, SwatchEventArgs e);

    /// <summary>
    /// 符号添加后触发的事件。
    /// </summary>
    /// <param name="sender">发送消息的类。</param>
    /// <param name="e">添加符号的消息参数。</param>
    internal delegate void SymbolAddedEventHandler(object sender, SymbolAddedEventArgs e);

    /// <summary>
    /// Symbol ID编辑后触发的事件。
    /// </summary>
    /// <param name="sender">发送消息的类。</param>
    /// <param name="e">修改后的ID。</param>
    internal delegate void SymbolIDChangedEventHandler(object sender, SymbolIDChangedEventArgs e);

    /// <summary>
    /// Symbol类型被编辑后触发的事件。
    /// </summary>
    /// <param name="sender">发送消息的类。</param>
    /// <param name="e">修改后的类型。</param>
    internal delegate void SymbolItemTypeChangedEventHandler(object sender, SymbolItemTypeChangedEventArgs e);

    /// <summary>
    /// 符号树结点关联菜单打开的时候出发
    /// </summary>
    /// <param name="sender">发送消息的对象。</param>
    /// <param name="e">菜单关联Tag类型的参数。</param>
    internal delegate void SymbolNodeCheckedChangedEventHandler(object sender, SymbolNodeCheckedChangedEventArgs e);

    /// <summary>
    /// 工作空间重命名后触发的事件
    /// </summary>
    /// <param name="sender">触发该事件的类。</param>
    /// <param name="e">重命名后以前的名称。</param>
    internal delegate void WorkspaceRenamedEventHandler(object sender, WorkspaceRenamedEventArgs e);

    /// <summary>
    /// Workspace保存后执行的事件。
    /// </summary>
    /// <param name="eventargs">保存事件的参数 <see cref="SuperMap.UI.WorkspaceSavedEventArgs"/>。</param>
    /// <remarks>事件发送对象：<see cref="SuperMap.Data.Workspace"/><br></br>
    /// 事件发送时机：此事件在工作空间保存后触发执行。发生该事件后，可以编写响应代码。<br></br>
    /// 事件触发的常用方法：调用<see cref="SuperMap.Data.Workspace.Save"/>方法，保存当前工作空间。
    /// </remarks>
    internal delegate void WorkspaceSavedEventHandler(object sender, WorkspaceSavedEventArgs e);
}
