/*
 * Wraps a native link-items object behind a raw pointer and keeps a managed list of LinkItem
 * wrappers beside it. A null pointer marks the collection as detached or disposed, and every
 * public member checks it first, throwing ObjectDisposedException. The m_isDisposable flag decides
 * ownership: owning instances reset, clear, destroy and delete the native object when disposed,
 * while non-owning ones only detach. Detaching always cascades to each child LinkItem so none
 * keeps using native data. The nested enumerator walks the collection by index through Count and
 * the indexer.
 */
using System.Collections;
using System.Security.Permissions;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System;
using System.Runtime.ExceptionServices;
using System.Security;
namespace SuperMap.Data
{
	/// <summary>LinkItems 是字段链接信息的集合。利用该对象可以方便地添加字段链接，检索字段链接信息，或者清除字段链接设置。</summary>
	/// <remarks>
	/// <para>
	/// LinkItems 包含了 <see cref="SuperMap.Data.DatasetVector.LinkItems" />
	/// 属性返回的矢量数据集的字段链接信息。该属性返回的是一个 <see cref="SuperMap.Data.LinkItems" /> 对象。利用该对象可以获得数据集的字段链接信息，包括链接字段表和字段链接方式。
	/// </para>
	/// <para>
	/// 属性表与数据集的链接通过字段实现，当定义链接时，须设置属性表中的关键字段和与其相链接的数据集中的属性字段，一般地，属性表中的关键字段用于与属性表相链接的数据集中的属性字段相对应。
	/// </para>
	/// <para>
	/// LinkItems 支持一对一的链接方式，在定义链接后，系统将按照属性字段的属性值依次搜索属性表中的各关键字段，当找到属性值等于该关键字段的记录时，停止搜索，并取出属性表中的记录，作为与该属性相链接的属性表记录。
	/// </para>
	/// <para>
	/// 目前支持的属性表有 dBASE 格式的文件、Access 数据库、Oracle 数据库中的表。
	/// </para>
	/// </remarks>
	/// <see cref="SuperMap.Data.LinkItem" />
	public partial class LinkItems : IEnumerable, IDisposable
	{
		/// <summary>以 <see cref="SuperMap.Data.LinkItem" /> 类型组合成链接项。</summary>
		private List<LinkItem> m_linkItems;

		/// <summary>
		/// Null after ClearHandle or disposal; every public accessor tests this before touching the
		/// list or native data.
		/// </summary>
		private unsafe NativeLayouts.NativeLinkItems* m_pUGLinkItems;

		/// <summary>
		/// Ownership flag; false for wrappers from CreateUGCManagedInstance, so Dispose() throws
		/// for them and the finalizer path never frees their native memory.
		/// </summary>
		private bool m_isDisposable;

		internal unsafe NativeLayouts.NativeLinkItems* ugcHandle
		{
			get
			{
				return this.m_pUGLinkItems;
			}
		}

		/// <summary>
		/// Both fields are set before InitializeManagedFields runs.
		/// </summary>
		private unsafe LinkItems(NativeLayouts.NativeLinkItems* pUGLinkItems, [MarshalAs(UnmanagedType.U1)] bool isdisposable)
		{
			this.m_isDisposable = isdisposable;
			this.m_pUGLinkItems = pUGLinkItems;
			this.InitializeManagedFields();
		}

		/// <summary>
		/// Wraps a native object owned elsewhere, so this wrapper must never free it.
		/// </summary>
		internal static unsafe LinkItems CreateUGCManagedInstance(NativeLayouts.NativeLinkItems* pUGLinkItems)
		{
			return new LinkItems(pUGLinkItems, false);
		}

		/// <summary>
		/// Detaches without freeing native memory: each child wrapper is detached too, then the
		/// list is dropped, so later calls throw ObjectDisposedException.
		/// </summary>
		internal unsafe void ClearHandle()
		{
			this.m_pUGLinkItems = null;
			if (this.m_linkItems != null)
			{
				List<LinkItem>.Enumerator enumerator = this.m_linkItems.GetEnumerator();
				if (enumerator.MoveNext())
				{
					do
					{
						enumerator.Current.ClearHandle();
					}
					while (enumerator.MoveNext());
				}
				this.m_linkItems.Clear();
				this.m_linkItems = null;
			}
		}

		/// <summary>通过字段的索引号返回矢量数据集的字段链接信息。</summary>
		/// <param name="index">要返回的字段的索引。</param>
		/// <returns>属性字段链接信息。</returns>
		public unsafe LinkItem this[int index]
		{
			get
			{
				if (this.m_pUGLinkItems == null)
				{
					throw new ObjectDisposedException("LinkItems", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// The list checks the range, so an index outside 0..Count-1 throws
				// ArgumentOutOfRangeException.
				return this.m_linkItems[index];
			}
		}

		/// <summary>克隆当前字段链接信息集合对象。</summary>
		public unsafe LinkItems Clone()
		{
			if (this.m_pUGLinkItems == null)
			{
				throw new ObjectDisposedException("LinkItems", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			return new LinkItems(this);
		}

		/// <summary>清空已有字段链接。</summary>
		public unsafe void Clear()
		{
			NativeLayouts.NativeLinkItems* pUGLinkItems = this.m_pUGLinkItems;
			if (pUGLinkItems == null)
			{
				throw new ObjectDisposedException("LinkItems", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			NativeLayouts.NativeLinkItems* items = pUGLinkItems;
			// The native object is reset and emptied first, then the children are detached because
			// their native data is gone; unlike ClearHandle the list is kept, so the collection
			// stays usable.
			NativeMethods.ResetNativeObject((NativeLayouts2.NativeObject*)items);
			NativeMethods.ClearLinkItems(items);
			foreach (LinkItem current in this.m_linkItems)
			{
				current.ClearHandle();
			}
			this.m_linkItems.Clear();
		}

		/// <summary>获取当前迭代器的定长简单泛型循环访问的枚举对象。</summary>
		/// <returns>枚举对象。</returns>
		public virtual unsafe IEnumerator GetEnumerator()
		{
			if (this.m_pUGLinkItems == null)
			{
				throw new ObjectDisposedException("LinkItems", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			return new LinkItems.LinkItemsEnumerator(this);
		}

		private void __dtor()
		{
			// Dispose() on a non-owning wrapper fails here instead of freeing memory it does not
			// own.
			if (!this.m_isDisposable)
			{
				throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
			}
			this.__dtorInternal();
		}

		private unsafe void __dtorInternal()
		{
			// Only owning instances release native memory; non-owning ones skip straight to
			// detaching.
			if (this.m_isDisposable)
			{
				NativeLayouts.NativeLinkItems* ptr = this.m_pUGLinkItems;
				if (ptr != null)
				{
					NativeLayouts.NativeLinkItems* items = ptr;
					NativeMethods.ResetNativeObject((NativeLayouts2.NativeObject*)items);
					NativeMethods.ClearLinkItems(items);
					NativeLayouts.NativeLinkItems* owned = this.m_pUGLinkItems;
					if (owned != null)
					{
						NativeMethods.DestroyNativeObject((NativeLayouts2.NativeObject*)owned);
						NativeMethods.delete(owned);
					}
				}
			}
			// Both owning and non-owning paths end detached, with children cleared and the list
			// dropped.
			this.m_pUGLinkItems = null;
			if (this.m_linkItems != null)
			{
				for (int i = 0; i < this.m_linkItems.Count; i++)
				{
					this.m_linkItems[i].ClearHandle();
				}
				this.m_linkItems = null;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Explicit disposal goes through __dtor, which can throw; the finalizer path calls
			// __dtorInternal directly, which does not check ownership by throwing.
			if (disposing)
			{
				this.__dtor();
				return;
			}
			this.__dtorInternal();
		}
		
		/// <summary>释放资源。</summary>
		/// <remarks>
		/// <para>
		/// 调用的目的是允许主机或者应及时释放数据引擎内核所占用的非托管资源。对于在本对象上调用 Dispose 之后再调用其他的方法、属性或者方法和属性的组合，结果未知，可能导致异常或其他不能预料的结果。
		/// </para>
		/// <para>
		/// .NET 中，系统会自动地管理和释放内存资源，但是对于大量数据的处理，当大量的数据对象不再使用时，系统可能到退出主程序时才进行垃圾收集，内存消耗严重。因此需要及时显式地调用 Dispose 方法释放非托管资源，这样有利于及时释放内存资源，提高系统运行性能。
		/// </para>
		/// </remarks>
		public void Dispose()
		{
			this.Dispose(true);
			// Native cleanup has already run, so the finalizer is not needed.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Index-based enumerator starting at -1; with two items MoveNext returns true at 0 and 1
		/// and false at 2, and Current throws ObjectDisposedException once the collection is
		/// detached.
		/// </summary>
		internal class LinkItemsEnumerator : IEnumerator
		{
			private int m_current;

			private LinkItems m_linkItems;

			public LinkItemsEnumerator(LinkItems linkItems)
			{
				this.m_current = -1;
				this.m_linkItems = linkItems;
			}

			[return: MarshalAs(UnmanagedType.U1)]
			public virtual bool MoveNext()
			{
				this.m_current++;
				return this.m_current < this.m_linkItems.Count;
			}
			
			public virtual void Reset()
			{
				this.m_current = -1;
			}

			public virtual object Current
			{
				get
				{
					return this.m_linkItems[this.m_current];
				}
			}
		}
	}
}
