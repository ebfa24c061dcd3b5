/*
 * Wraps a native symbol group pointer and mirrors its child groups as a managed list of
 * SymbolGroup wrappers. CreateGroups reads the child count and each child through Module1 and
 * builds wrappers that share the given parent and its Library. Lookups check the native pointer,
 * then scan the managed list by Name. Remove updates the library dictionary, the managed list and
 * the native group, then rebuilds the list. ClearHandle cascades to the children and nulls the
 * pointer, after which the checked members throw ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UGC;

namespace SuperMap.Data
{
	/// <summary>
	/// 
	/// <para>
	/// 符号子群之间的序列关系存储类，是指符号子群之间的兄弟顺序以及有无父子关系
	/// 该类对象相当于元素为 SymbolGroup 类的数组。
	/// </para>
	/// 
	/// </summary>
	///
	public partial class SymbolGroups : IEnumerable
	{
		/// <summary>
		/// Null after ClearHandle; the public members test it to detect disposal.
		/// </summary>
		unsafe UGSymbolGroup* m_pSymbolGroups;
		SymbolGroup m_parent;
		/// <summary>
		/// Kept in native child order, so position i here is native child i, which Remove relies on
		/// when it passes nIndex to the native call.
		/// </summary>
		List<SymbolGroup> m_childGroups;
		

		/// <summary>
		/// 创建符号子群数组对象。
		/// </summary>
		unsafe void CreateGroups(UGSymbolGroup* pSymbolGroups, SymbolGroup parent)
		{
			m_pSymbolGroups = pSymbolGroups;
			int nCount =  Module1.SymbolGroup_GetChildGroupCount(pSymbolGroups);

			// A fresh list is built on every call, so ResetChildGroups and Remove replace the
			// wrappers rather than append to them.
			this.m_childGroups = new List<SymbolGroup>(nCount);
			for (int i = 0; i < nCount; i++)
			{
				// 创建子元素时，子节点指向的当前节点所属的父节点
				m_childGroups.Add(new SymbolGroup(Module1.SymbolGroup_GetChildGroup(pSymbolGroups, i),parent,parent.Library));
			}

			// Stored so Remove can rebuild the list under the same parent.
			this.m_parent = parent;

		}

		internal unsafe SymbolGroups(UGSymbolGroup* pSymbolGroups, SymbolGroup parent)
		{
			CreateGroups(pSymbolGroups, parent);
 
		}
		#region 属性

		internal unsafe UGSymbolGroup* ugcHandle
		{
			get
			{
				return this.m_pSymbolGroups;
			}
		}
		#endregion

	

	#region 方法
		internal unsafe void ClearHandle()
		{
			List<SymbolGroup> symbolGroups = m_childGroups;
			if (symbolGroups != null)
			{
				foreach (SymbolGroup item in symbolGroups)
				{
					item.ClearHandle();  
				}
				m_childGroups.Clear();
				// Nulling the list is harmless to later callers, because the pointer check throws
				// before the list is touched.
				m_childGroups = null;
			}
			m_pSymbolGroups = null;
		}

		#endregion

		#region 子父类指针的处理
		/// <summary>
		/// 重设符号库数组对象。
		/// </summary>
		/// 
		internal unsafe void ResetChildGroups(UGSymbolGroup* pSymbolGroups, SymbolGroup parent)
		{
			CreateGroups(pSymbolGroups, parent);
		}

		internal List<SymbolGroup> ChildGroupsList
		{
			get
			{
				return m_childGroups;
			}
		}
		#endregion

		#region 索引器
		/// <summary>
		/// <para>根据符号子群的名称返回指定的符号子群对象</para>
		/// </summary>
		/// <param name="name">符号子群的名称</param>
		/// <returns>符号子群</returns>
		public unsafe SymbolGroup this[string name]
		{
			get
			{
				if (m_pSymbolGroups == null)
				{
					throw new ObjectDisposedException("SymbolGroups", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				SymbolGroup result = null;
				int nIndex = IndexOf(name);
				// A missing name yields null rather than an exception.
				if (nIndex != -1)
				{
					result = m_childGroups[nIndex];
				}
				return result;
			}
		}
		#endregion

		/// <summary>
		/// <para>索引器，根据索引返回符号子群</para>
		/// </summary>
		/// <param name="index">一个整数，表示父符号子群的索引，
		/// 范围为0到（符号子群的数量-1）。</param>
		public unsafe SymbolGroup this[int index]
		{
			get
			{
				if (m_pSymbolGroups == null)
				{
					throw new ObjectDisposedException("SymbolGroups", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}

				// An index outside 0..Count-1 throws from List's indexer.
				return m_childGroups[index];
			}
		}



		#region 属性
		/// <summary>
		/// <para>返回符号子群的数量</para>
		/// </summary>
		/// <returns>一个整数，符号子群的数量</returns>
		public unsafe int Count
		{
			get
			{

				if (m_pSymbolGroups == null)
				{
					throw new ObjectDisposedException("SymbolGroups", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return m_childGroups.Count;
			}
		}
		#endregion


		/// <summary>
		/// 根据符号子群的名称返回符号子群在 SymbolGroups 中的索引值。
		/// </summary>
		/// <param name="name">符号子群的名字</param>
		/// <returns>指定的符号子群在符号子群数组中的索引。从0开始编号。
		/// 如果不存在该子群，则返回-1。</returns>
		/// 
		public unsafe int IndexOf(string name)
		{
			if (m_pSymbolGroups == null)
			{
				throw new ObjectDisposedException("SymbolGroups", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			int result = -1;
			// Linear scan with ordinal, case-sensitive string equality; with duplicate names the
			// first match wins.
			for (int i = 0; i < m_childGroups.Count; i++)
			{
				if (m_childGroups[i].Name == name)
				{
					result = i;
					break;
				}
			}
			return result;
		}

		/// <summary>
		///根据符号子群的名称判断一个符号子群是否属于符号子群的数组集合。
		/// </summary>
		/// <param name="name">将要查找的符号子群的名字</param>
		/// <returns>存在则返回 true，否则返回 false。</returns>
		///
		public unsafe bool Contains(string name)
		{
			if (m_pSymbolGroups == null)
			{
				throw new ObjectDisposedException("SymbolGroups", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			return IndexOf(name) != -1;
		}


		/// <summary>
		/// <para>移除指定的符号子群对象</para>
		/// </summary>
		/// <param name="name">要移除的符号子群的名称</param>
		/// <returns>如果移除成功，返回值为 true，否则返回值为 false</returns>
		///
		public unsafe bool Remove(string name)
		{
			if (m_pSymbolGroups == null)
			{
				throw new ObjectDisposedException("SymbolGroups", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}

			SymbolGroup smbGroup;
			bool result = false;
			int nIndex;
			nIndex = IndexOf(name);
			if (nIndex != -1)
			{
				smbGroup = m_childGroups[nIndex];
				// This must run before ClearHandle below, since it uses the child's handle.
				smbGroup.Library.RemoveGroupDictionaryItem(smbGroup.ugcHandle);
				m_childGroups.Remove(smbGroup);

				// nIndex was found before the managed removal, so it still points at the native
				// child. Example: with children A,B,C, Remove("B") gives nIndex 1, removes one
				// native child at 1, and the rebuild yields A,C at 0,1.
				Module1.SymbolGroup_RemoveChildGroups(m_pSymbolGroups, nIndex, 1);
				// 需要重置子符号子群的所有符号子群中的集合
				smbGroup.ClearHandle();
				// Every sibling wrapper is recreated, so wrappers callers got earlier are no
				// longer the list's items.
				this.CreateGroups(m_pSymbolGroups, this.m_parent);
				result = true;						
			}
			return result;
		}



		#region IEnumerable 成员

		/// <summary>
		/// <para>返回一个可列举当前 SymbolGroups 的 IEnumerator 对象。</para>
		/// </summary>
		/// <returns> IEnumerator 对象，可用于遍历当前 SymbolGroups。</returns>
		public virtual IEnumerator GetEnumerator()
		{
			return new SymbolGroupsEnumerator(this);
		}

		#endregion

		#region nested types
		#region 符号子群数组枚举器
		internal class SymbolGroupsEnumerator : IEnumerator
		{
			#region 构造函数
			public SymbolGroupsEnumerator(SymbolGroups symbolGroups)
			{
				// Starting at -1 makes the first MoveNext land on index 0.
				m_current = -1;
				m_symbolGroups = symbolGroups;
			}
			#endregion

			#region IEnumerator 成员

			//返回集合中的下一个元素
			public virtual bool MoveNext()
			{
				++ m_current;

				// Count is read on each step, so a cleared collection throws here, and a Remove
				// during enumeration shifts what later steps see.
				return m_current < m_symbolGroups.Count;
			}

			public virtual void Reset()
			{
				m_current = -1;
			}

			public virtual object Current
			{
				get
				{
					// Reading Current before MoveNext or past the end passes -1 or Count to the
					// indexer, which throws.
					return m_symbolGroups[m_current];
				}
			}

			#endregion

			int m_current;
			SymbolGroups m_symbolGroups;
		}
		#endregion 符号子群数组枚举器

		#endregion nested types
	}
}
