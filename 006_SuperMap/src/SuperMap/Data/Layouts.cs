/*
 * Holds a workspace's layouts as a pointer to native layout storages plus an optional owning
 * workspace. It declares before and after events for renaming, removing, adding and clearing
 * layouts. It also provides a non-generic enumerator that walks the layouts by index, and a name
 * validator. ClearHandle only drops the native pointer. The static constructor fills the shared
 * list of forbidden characters that CheckName uses.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;

namespace SuperMap.Data
{
    /// <summary>
    /// 布局类型集合，一个工作空间包含一个布局集，用来描述组成该工作环境的一系列布局。
    /// 工作空间在打开它所描述的各个布局时所使用的布局类型集合就是布局集。
    /// </summary>
    public partial class Layouts : IEnumerable
    {
        #region 事件
        //此事件用于响应用户要进行布局重命名操作时的前的事件.
		public event LayoutRenamingEventHandler Renaming;

		//此事件用于响应布局重命名操作时的后的事件.
		public event LayoutRenamedEventHandler Renamed;

        //此事件用于响应用户要进行布局删除操作时的前的事件.
        public event LayoutRemovingEventHandler Removing;

        //此事件用于响应布局删除操作时的后的事件.
        public event LayoutRemovedEventHandler Removed;

        //此事件用于响应布局添加操作的后的事件
        public event LayoutAddedEventHandler Added;

        //此事件用于响应用户要进行Clear布局的前的事件
        public event LayoutClearingEventHandler Clearing;

        //此事件用于响应Clear布局操作的后的事件
        public event LayoutClearedEventHandler Cleared;
        #endregion

        #region 方法
        internal class LayoutsEnumerator : IEnumerator
        {
            /// <summary>
            /// Current position of the enumerator. A value of -1 means it is before the first item,
            /// so the first MoveNext lands on index 0.
            /// </summary>
            private int m_current;
            private Layouts m_layouts;

            /// <summary>
            /// 声明枚举器
            /// </summary>
            /// <param name="layouts">布局的集合</param>
            public LayoutsEnumerator(Layouts layouts)
            {
                m_current = -1;
                m_layouts = layouts;
            }

            /// <summary>
            /// 移动枚举数的位置
            /// </summary>
            /// <returns> 如果能够将枚举数成功地推进到下一项，则为 true；如果枚举数已超过集合的末尾，则为 false。</returns>
            public virtual bool MoveNext()
            {
                ++m_current;
                // Count is read on every call, so the bound follows the collection if it changes
                // during enumeration. With 3 layouts, the calls at indexes 0, 1 and 2 return true,
                // and the fourth call, at index 3, returns false.
                if (m_current < m_layouts.Count)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// 将枚举数设置回它在集合中的初始位置，该位置位于第一个元素之前。
            /// </summary>
            public virtual void Reset()
            {
                m_current = -1;
            }

            /// <summary>
            /// 返回当指定索引处的枚举数的当前值
            /// </summary>
            /// <returns>当指定索引处的布局参数</returns>
            public virtual object Current
            {
                get
                {
                    // Reads through the collection's indexer at the current position, so each
                    // access fetches the item again instead of returning a stored one.
                    return m_layouts[m_current];
                }
            }
        }



        #endregion

        #region 变量
        private unsafe UGC.UGLayoutStorages* m_pLayoutStorages;
        private Workspace m_workspace;
        private static List<string> g_invalidPathChars;
        #endregion
        /// <summary>
        /// Validates a layout name. Null gives ArgumentNullException, and an empty or
        /// whitespace-only name such as "  " gives ArgumentException. Any entry of
        /// g_invalidPathChars also gives ArgumentException, for example "a:b". The character checks
        /// run on the untrimmed name, so " a" passes.
        /// </summary>
        private void CheckName(string name)
		{
			if(null == name)
			{
				throw new ArgumentNullException("name", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
			}
			if(0 == name.Trim().Length)//得到空字符串
			{
				throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.StringIsEmpty), "name");
			}

			//检查是否含有非法字符
			foreach(string tempStr in g_invalidPathChars)
			{
				if(name.Contains(tempStr))
				{
					throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.InvalidName_InvalidChar), "name");
				}
			}
		}

        /// <summary>
        /// 初始化实例
        /// </summary>
        /// <param name="pLayoutStorages">布局指针集合</param>
        /// <param name="workspace">工作空间实例</param>
        internal unsafe Layouts(UGC.UGLayoutStorages* pLayoutStorages, Workspace workspace)
        {
            this.m_pLayoutStorages = pLayoutStorages;
            m_workspace = workspace;
        }
        /// <summary>
        /// 内部使用的实例化方法
        /// </summary>
        /// <param name="pLayoutStorages">一个UGC指针属性</param>
        internal unsafe Layouts(UGC.UGLayoutStorages* pLayoutStorages)
        {
            // Creates a collection with no owning workspace, so m_workspace stays null for
            // instances built this way.
            this.m_pLayoutStorages = pLayoutStorages;
            this.m_workspace = null;
        }
        /// <summary>
        /// 清除句柄的方法
        /// </summary>
        internal unsafe void ClearHandle()
        {
            this.m_pLayoutStorages = null;
        }
        /// <summary>
        /// 构造布局类型集合
        /// </summary>
        static Layouts()
        {
            // Runs once, before the type is first used, so CheckName always finds the list already
            // filled.
            g_invalidPathChars = new List<string>();

            g_invalidPathChars.Add("*");
            g_invalidPathChars.Add("?");
            g_invalidPathChars.Add("/");
            g_invalidPathChars.Add("\\");
            g_invalidPathChars.Add("|");
            g_invalidPathChars.Add("<");
            g_invalidPathChars.Add(">");
            g_invalidPathChars.Add("\"");
            g_invalidPathChars.Add(":");
            g_invalidPathChars.Add(";");
		}
    }
}
