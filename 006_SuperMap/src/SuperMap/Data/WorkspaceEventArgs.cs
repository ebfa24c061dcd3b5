using System;

namespace SuperMap.Data
{
	/// <summary>
	/// Handlers of the workspace events.
	/// </summary>
	public delegate void WorkspaceCreatedEventHandler(object sender, WorkspaceCreatedEventArgs e);
	public delegate void WorkspaceOpenedEventHandler(object sender, WorkspaceOpenedEventArgs e);
	public delegate void WorkspaceClosingEventHandler(object sender, WorkspaceClosingEventArgs e);
	public delegate void WorkspaceClosedEventHandler(object sender, WorkspaceClosedEventArgs e);
	public delegate void WorkspaceSavedEventHandler(object sender, WorkspaceSavedEventArgs e);
	public delegate void WorkspaceSavedAsEventHandler(object sender, WorkspaceSavedAsEventArgs e);
	public delegate void WorkspaceCaptionChangedEventHandler(object sender, WorkspaceCaptionChangedEventArgs e);

	/// <summary>
	/// <para> 工作空间事件数据类。<see cref="SuperMap.Data.Workspace"/> 内的所有事件都使用 WorkspaceEventArgs 
	/// 作为参数类型；这样，客户可以在不同类别的事件之间统一编码处理事件数据。</para>
	/// </summary>
	public class WorkspaceEventArgs:EventArgs
	{
		/// <summary>
		/// This is the shared base for the workspace event data below. Only the closing and
		/// caption-changed subclasses add data; the others differ only by type, so handlers can
		/// tell the events apart.
		/// </summary>
		private Workspace m_workspace;

		/// <summary>
		/// 构造 WorkspaceEventArgs 对象
		/// </summary>
		/// <param name="workspace">工作空间</param>
		public WorkspaceEventArgs(Workspace workspace)
		{
			// The workspace is stored as passed, with no null check, and the property returns it
			// unchanged.
			m_workspace=workspace;
		}

		/// <summary>
		/// 获取触发事件的工作空间
		/// </summary>
		public Workspace Workspace
		{
			get
			{
				return m_workspace;
			}
		}
	}

	/// <summary>
	/// <para> 工作空间被打开后触发的事件的事件数据类。当打开或新建工作空间之后，都会触发 WorkspaceOpened 
	/// 事件。此外，当集团版中通过附加方式连接工作空间后也会触发该事件.事件数据使用一个 WorkspaceOpenedEventArgs 对象传递给事件处理方法。可通过该对象获得如下信息：
	/// Workspace 对象、Workspace 的标题（Caption）属性以及 Workspace 的文件路径（Filename）属性。</para>
	/// </summary>
	public class WorkspaceOpenedEventArgs:WorkspaceEventArgs
	{
		/// <summary>
		/// 构造 WorkspaceOpenedEventArgs 对象
		/// </summary>
		/// <param name="workspace">工作空间对象</param>
		public WorkspaceOpenedEventArgs(Workspace workspace)
			:base(workspace)
		{
			
		}
	}

	/// <summary>
	/// <para> 工作空间保存后触发的事件的事件数据类。当保存工作空间时，都会触发 WorkspaceSaved 事件。
	/// 事件数据使用一个 WorkspaceSavedEventArgs 对象传递给事件处理方法。可通过该对象获得如下信息：Workspace 对象、Workspace 的标题（Caption）属性以及 Workspace 的文件路径（Filename）属性。</para>
	/// </summary>
	public class WorkspaceSavedEventArgs:WorkspaceEventArgs
	{
		/// <summary>
		/// 构造 WorkspaceSavedEventArgs 对象
		/// </summary>
		/// <param name="workspace">工作空间</param>
		public WorkspaceSavedEventArgs(Workspace workspace)
			:base(workspace)
		{

		}
	}

	/// <summary>
	/// <para> 工作空间另存为后触发的事件的事件数据类。当将工作空间另存时，都会触发 WorkspaceSaveAs 事件。
	/// 事件数据使用一个 WorkspaceSaveAsEventArgs 对象传递给事件处理方法。可通过该对象获得如下信息：
	/// Workspace 对象、Workspace 的标题（Caption）属性以及 Workspace 的文件路径（Filename）属性。</para>
	/// </summary>
	public class WorkspaceSavedAsEventArgs:WorkspaceEventArgs
	{
		/// <summary>
		/// 构造 WorkspaceSavedAsEventArgs 对象
		/// </summary>
		/// <param name="workspace">工作空间</param>
		public WorkspaceSavedAsEventArgs(Workspace workspace)
			:base(workspace)
		{

		}
	}

	/// <summary>
	/// <para> 工作空间关闭过程中触发的事件的事件数据类。当关闭工作空间时，都触发 WorkspaceClosing 事件。
	/// 事件数据使用一个 WorkspaceClosingEventArgs 对象传递给事件处理方法。可通过该对象获得如下信息：Workspace 对象、Workspace 的标题（Caption）属性以及 Workspace 的文件路径（Filename）属性。</para>
	/// </summary>
	public class WorkspaceClosingEventArgs:WorkspaceEventArgs
	{
		/// <summary>
		/// This starts as whatever the constructor receives. The documented default of false holds
		/// only when the constructor is given false.
		/// </summary>
		private bool m_cancel;

		/// <summary>
		/// 构造 WorkspaceClosingEventArgs 对象
		/// </summary>
		/// <param name="workspace">工作空间</param>
		/// <param name="cancel">取消关闭工作空间</param>
		public WorkspaceClosingEventArgs(Workspace workspace,bool cancel)
			:base(workspace)
		{
			m_cancel=cancel;
		}

		/// <summary>
		/// 标识是否取消关闭工作空间，缺省值为 false。
		/// </summary>
		public bool Cancel
		{
			get
			{
				return m_cancel;
			}
			set
			{
				// Handlers may overwrite the value. When several handlers share one args object,
				// the last assignment is the one kept.
				m_cancel = value;
			}
		}
	}

	/// <summary>
	/// <para> 工作空间关闭完成后触发的事件事件数据类。当关闭工作空间后，都会触发 WorkspaceClosed 事件。
	/// 事件数据使用一个 WorkspaceClosedEventArgs 对象传递给事件处理方法。可通过该对象获得 Workspace 对象。</para>
	/// </summary>
	public class WorkspaceClosedEventArgs:WorkspaceEventArgs
	{
		/// <summary>
		/// 构造 WorkspaceClosedEventArgs 对象
		/// </summary>
		/// <param name="workspace">工作空间</param>
		public WorkspaceClosedEventArgs(Workspace workspace)
			:base(workspace)
		{

		}
	}

	/// <summary>
	/// <para> 工作空间创建后触发的事件的事件数据类。当创建工作空间后，都会触发 WorkspaceCreated
	/// 事件。事件数据使用一个 WorkspaceCreatedEventArgs 对象传递给事件处理方法。可通过该对象获得
	/// Workspace 对象。</para>
	/// </summary>
	public class WorkspaceCreatedEventArgs:WorkspaceEventArgs
	{
		/// <summary>
		/// 构造 WorkspaceCreatedEventArgs 对象
		/// </summary>
		/// <param name="workspace">工作空间对象</param>
		public WorkspaceCreatedEventArgs(Workspace workspace)
			:base(workspace)
		{

		}
	}

	/// <summary>
	/// <para> 工作空间标题改变后触发的事件事件数据类。当修改工作空间的标题后，都会触发 WorkspaceCaptionChanged 事件。事件数据使用一个 WorkspaceCaptionChangedEventArgs 对象传递给事件处理方法。
	/// 可通过该对象获得如下信息：Workspace 对象、工作空间的旧标题（OldCaption）属性和新标题（NewCaption）属性。</para>
	/// </summary>
	public class WorkspaceCaptionChangedEventArgs:WorkspaceEventArgs
	{
		/// <summary>
		/// Both captions are stored exactly as passed and are never compared, so they may be equal
		/// or null.
		/// </summary>
		private string m_oldCaption;
		private string m_newCaption;

		/// <summary>
		/// 构造 WorkspaceCaptionChangedEventArgs 对象
		/// </summary>
		/// <param name="workspace">工作空间</param>
		/// <param name="oldCaption">原来的显示字符</param>
		/// <param name="newCaption">新的显示字符</param>
		public WorkspaceCaptionChangedEventArgs(Workspace workspace,string oldCaption,string newCaption)
			:base(workspace)
		{
			m_oldCaption=oldCaption;
			m_newCaption=newCaption;
		}

		/// <summary>
		/// 获取修改前的工作空间标题
		/// </summary>
		public string OldCaption
		{
			get
			{
				return m_oldCaption;
			}
		}

		/// <summary>
		/// 获取修改后的工作空间标题
		/// </summary>
		public string NewCaption
		{
			get
			{
				return m_newCaption;
			}
		}
	}
}
