/*
 * Wraps a native graphic compound geometry and keeps m_geometryList as a managed mirror of its
 * parts, where entry i is the wrapper for native part i. The indexer setter, AddPart, InsertPart,
 * RemovePart and Adjust each change the native parts first and then update the list the same way.
 * This keeps the two aligned and lets part wrappers keep their identity across reads. Added or
 * assigned geometries are cloned before they go in, so callers keep ownership of what they pass.
 * Dispose releases the part wrappers through ClearHandle before the base class releases the native
 * object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data
{
	/// <summary>
	/// 复杂图符几何类型。
	/// </summary>
	public partial class GeoGraphicCompound : Geometry3D
	{
		/// <summary>
		/// Parallel to the native parts; null once the parts have been released.
		/// </summary>
		private List<Geometry> m_geometryList;

		/// <summary>
		/// Used on explicit disposal: throws InvalidOperationException when m_isDisposable is
		/// false, otherwise releases the parts. Dispose still runs base.Dispose(true) afterwards
		/// through its finally block.
		/// </summary>
		private unsafe void DisposeParts()
		{
			if (!m_isDisposable)
			{
				throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
			}
			else
			{
				ReleaseParts();
			}
		}

		/// <summary>
		/// Calls ClearHandle on each non-null part wrapper, then empties and drops the list.
		/// Because it does nothing when the list is already null, a second call is harmless.
		/// </summary>
		private void ReleaseParts()
		{
			List<Geometry> parts = m_geometryList;
			if (parts != null)
			{
				foreach (Geometry part in parts)
				{
					if (part != null)
					{
						part.ClearHandle();
					}
				}
				m_geometryList.Clear();
				m_geometryList = null;
			}
		}

		/// <summary>
		/// With cloneable true the object owns a native copy; with false it adopts the given
		/// pointer as is. Either way one wrapper per native part is built, from index 0 to
		/// PartCount - 1. If anything throws, base.Dispose(true) releases what was taken.
		/// </summary>
		internal unsafe GeoGraphicCompound(UGC.UGGraphicCompound* pUGGraphicCompound, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool cloneable)
		{
			bool succeeded = false;
			try
			{
				if (cloneable)
				{
					m_pGeometry = Module1.CloneGeometry((UGC.UGGeometry*)(pUGGraphicCompound));
				}
				else
				{
					m_pGeometry = (UGC.UGGeometry*)(pUGGraphicCompound);
				}
				m_geometryList = new List<Geometry>();
				int i;
				for (i = 0; i < PartCount; ++i)
				{
					m_geometryList.Add(Geometry.CreateUGCManagedInstance(Module1.GraphicCompound_GetPart((UGC.UGGraphicCompound*)(m_pGeometry), i)));
				}
				succeeded = true;
			}
			finally
			{
				if (!succeeded)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// 获取或设置指定索引的部件几何对象。
		/// </summary>
		/// <param name="index">指定的索引</param>
		/// <exception cref="System.ObjectDisposedException">obj 已释放，无法访问该对象。</exception>
		/// <exception cref="System.ArgumentNullException">输入参数为null异常。</exception>
		/// <exception cref="System.ArgumentOutOfRangeException">输入参数超出范围异常。</exception>
		public unsafe Geometry this[int index]
		{
			get
			{
				if (m_pGeometry == null)
				{
					throw new ObjectDisposedException("GeoGraphicCompound", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				else if (index >= 0 && index < PartCount)
				{
					// Returns the cached wrapper, so repeated reads of one index give the same
					// object.
					return m_geometryList[index];
				}
				else
				{
					throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
				}
			}
			set
			{
				if (m_pGeometry == null)
				{
					throw new ObjectDisposedException("GeoGraphicCompound", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				else if (index >= 0 && index < PartCount)
				{
					if (value == null)
					{
						throw new ArgumentNullException("value", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
					}
					UGC.UGGeometry* pCopy;
					UGC.UGGeometry* pSource = value.m_pGeometry;
					if (pSource == null)
					{
						throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
					}
					else
					{
						// The native part is a clone of value, so value stays owned by the caller.
						// The old wrapper is cleared only after the native part has been replaced,
						// and a new wrapper around the clone takes its slot.
						pCopy = Module1.CloneGeometry(pSource);
						Module1.GraphicCompound_SetPart((UGC.UGGraphicCompound*)(m_pGeometry), index, pCopy);
						if (m_geometryList[index] != null)
						{
							m_geometryList[index].ClearHandle();
						}
						m_geometryList[index] = Geometry.CreateUGCManagedInstance(pCopy);
					}
				}
				else
				{
					throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
				}
			}
		}

		/// <summary>
		/// 获取一个值，该值指示此 GeoGraphicCompound 为空，个数为 0。
		/// </summary>
		/// <exception cref="System.ObjectDisposedException">obj 已释放，无法访问该对象。</exception>
		public override unsafe bool IsEmpty
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				if (m_pGeometry == null)
				{
					throw new ObjectDisposedException("GeoGraphicCompound", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Empty means no parts; a disposed object throws rather than reporting empty.
				return PartCount == 0;
			}
		}

		/// <summary>
		/// 获取或设置当前复杂几何对象是否可见。
		/// </summary>
		/// <exception cref="System.ObjectDisposedException">obj 已释放，无法访问该对象。</exception>
		public unsafe bool IsVisible
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				// The native flag is a byte: any nonzero value reads as visible, and the setter
				// writes 1 or 0.
				return Module1.GraphicCompound_GetIsVisible((UGC.UGGraphicCompound*)(m_pGeometry == null ? throw new ObjectDisposedException("GeoGraphicCompound", ResourceStrings.GetString(ResourceStrings.HasDisposed)) : m_pGeometry)) != 0;
			}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				Module1.GraphicCompound_SetIsVisible((UGC.UGGraphicCompound*)(m_pGeometry == null ? throw new ObjectDisposedException("GeoGraphicCompound", ResourceStrings.GetString(ResourceStrings.HasDisposed)) : m_pGeometry), (byte)(value ? 1 : 0));
			}
		}

		/// <summary>
		/// 在复杂对象的尾部添加一个几何对象，几何对象可以是复杂几何对象也可以是简单几何对象，只要和第一个部件的类型一致即可。<br />
		/// 添加成功后会拷贝一份副本，因此用户需要自己释放传入的参数。
		/// </summary>
		/// <param name="geometry">要添加的几何对象</param>
		/// <returns>添加成功后部件的索引，如果添加失败则返回-1</returns>
		/// <exception cref="System.ObjectDisposedException">obj 已释放，无法访问该对象。</exception>
		/// <exception cref="System.ArgumentNullException">输入参数为null异常。</exception>
		public unsafe int AddPart(Geometry geometry)
		{
			if (m_pGeometry == null)
			{
				throw new ObjectDisposedException("GeoGraphicCompound", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			else if (geometry == null)
			{
				throw new ArgumentNullException("geometry", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
			}
			else
			{
				UGC.UGGeometry* pCopy;
				UGC.UGGeometry* pSource = geometry.m_pGeometry;
				if (pSource == null)
				{
					throw new ObjectDisposedException("geometry", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				else
				{
					pCopy = Module1.CloneGeometry(pSource);
					// The wrapper is appended only after the native append, keeping list index and
					// part index equal.
					Module1.GraphicCompound_AddPart((UGC.UGGraphicCompound*)(m_pGeometry), pCopy, 0);
					m_geometryList.Add(Geometry.CreateUGCManagedInstance(pCopy));
					// Index of the new last part: with 3 parts before the call, PartCount becomes
					// 4 and 3 is returned.
					return PartCount - 1;
				}
			}
		}

		/// <summary>
		/// 删除指定部件。**删除部件后会释放内存，包括外部获取的部件对象都会被释放。**
		/// </summary>
		/// <param name="index">要删除的部件的索引</param>
		/// <returns>删除成功返回true，否则返回false</returns>
		/// <exception cref="System.ObjectDisposedException">obj 已释放，无法访问该对象。</exception>
		/// <exception cref="System.ArgumentOutOfRangeException">输入参数超出范围异常。</exception>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool RemovePart(int index)
		{
			if (m_pGeometry == null)
			{
				throw new ObjectDisposedException("GeoGraphicCompound", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			else if (index >= 0 && index < PartCount)
			{
				// Removes one native part at index, then clears its wrapper and removes it from
				// the list, so later indexes shift down together in both.
				Module1.GraphicCompound_RemoveParts((UGC.UGGraphicCompound*)(m_pGeometry), index, 1);
				if (m_geometryList[index] != null)
				{
					m_geometryList[index].ClearHandle();
				}
				m_geometryList.RemoveAt(index);
				return true;
			}
			else
			{
				throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
			}
		}

		/// <summary>
		/// 将指定对象插入到指定的位置。
		/// </summary>
		/// <param name="index">插入位置索引</param>
		/// <param name="geometry">要插入的部件</param>
		/// <returns>插入成功返回true，失败返回false</returns>
		/// <exception cref="System.ObjectDisposedException">obj 已释放，无法访问该对象。</exception>
		/// <exception cref="System.ArgumentOutOfRangeException">输入参数超出范围异常。</exception>
		/// <exception cref="System.ArgumentNullException">输入参数为null异常。</exception>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool InsertPart(int index, Geometry geometry)
		{
			if (m_pGeometry == null)
			{
				throw new ObjectDisposedException("GeoGraphicCompound", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			else if (index >= 0 && index <= PartCount)
			{
				if (geometry == null)
				{
					throw new ArgumentNullException("geometry", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
				}
				if (geometry.m_pGeometry == null)
				{
					throw new ObjectDisposedException("geometry", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				else
				{
					// Example: with 2 parts, index 2 goes through AddPart. Index 1 clones the
					// geometry, inserts it natively at 1 and inserts its wrapper at 1, moving the
					// former part 1 to 2.
					if (index == PartCount)
					{
						AddPart(geometry);
					}
					else
					{
						UGC.UGGeometry* pCopy;
						pCopy = Module1.CloneGeometry(geometry.m_pGeometry);
						Module1.GraphicCompound_InsertPart((UGC.UGGraphicCompound*)(m_pGeometry), index, pCopy);
						m_geometryList.Insert(index, Geometry.CreateUGCManagedInstance(pCopy));
					}

					return true;
				}
			}
			else
			{
				throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
			}
		}

		/// <summary>
		/// 调整部件的位置。<br />
		/// 使用此方法会按照部件 MinX 或 MinY 的大小重新排序。
		/// </summary>
		/// <param name="isMinGeometryMovedUp">如果为 True，则按照 MinX 排序，否则按照 MinY 排序</param>
		/// <exception cref="System.ObjectDisposedException">obj 已释放，无法访问该对象。</exception>
		public unsafe void Adjust([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isMinGeometryMovedUp)
		{
			UGC.UGGeometry* pGeometry = m_pGeometry;
			if (pGeometry == null)
			{
				throw new ObjectDisposedException("GeoGraphicCompound", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			else
			{
				// The native call reorders the parts, so the wrappers are then matched to the new
				// order by native pointer. Example: parts A, B, C reordered to C, A, B. Slot 0
				// finds C in the remaining copy, slot 1 finds A and slot 2 finds B, and each match
				// is removed so it cannot be used twice.
				Module1.GraphicCompound_Adjust((UGC.UGGraphicCompound*)(pGeometry), (byte)(isMinGeometryMovedUp ? 1 : 0));
				List<Geometry> remaining = new List<Geometry>(m_geometryList);
				int partCount = PartCount;
				int i;
				for (i = 0; i < partCount; ++i)
				{
					int j;
					for (j = 0; j < remaining.Count; ++j)
					{
						if (remaining[j].m_pGeometry == Module1.GraphicCompound_GetPart((UGC.UGGraphicCompound*)(m_pGeometry), i))
						{
							m_geometryList[i] = remaining[j];
							remaining.RemoveAt(j);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// 复制当前要素对象到目标要素对象。
		/// </summary>
		/// <exception cref="System.ObjectDisposedException">obj 已释放，无法访问该对象。</exception>
		public override unsafe Geometry Clone()
		{
			if (m_pGeometry == null)
			{
				throw new ObjectDisposedException("GeoGraphicCompound", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			else
			{
				return new GeoGraphicCompound(this);
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// Explicit disposal goes through DisposeParts, which may throw; finalization uses
			// ReleaseParts without the m_isDisposable check. In both cases the finally block still
			// lets the base class release the native geometry.
			if (disposing)
			{
				try
				{
					DisposeParts();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					ReleaseParts();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
