using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using SuperMap.Data;
using SuperMap.Mapping;
using UGC;
using static UGC.NativeMethods;

namespace SuperMap.Realspace
{
	/// <summary>
	/// <para>{Selection3D} 类表示地物选择集。Selection3D 描述了当前选择的场景的地物对象集合。你可以通过循序递推所有选中的集合对象，添加、删除 Selection 对象的数据，通过不同的风格设置显示 Selection 的数据（你可以选择不同的颜色来显示 Selection 的数据）。</para>
	/// </summary>
	public partial class Selection3D : IDisposable
	{
		/// <summary>
		/// This pointer is not owned by the wrapper. ClearHandle nulls it, and every public member
		/// checks for null first.
		/// </summary>
		private unsafe UGSelection3D* m_pSelection;

		private bool m_isDisposable;

		private Layer3D m_layer;

		private GeoStyle3D m_style;

		/// <summary>The layer's own selection: the layer owns it, so the wrapper never frees it.</summary>
		private unsafe Selection3D(UGSelection3D* pSelection, Layer3D layer)
		{
			m_pSelection = pSelection;
			m_layer = layer;
			m_isDisposable = false;
			m_style = GeoStyle3D.CreateUGCManagedInstance(ug_Selection3D_GetStyle(pSelection));
		}

		/// <summary>
		/// Takes over the IDs and the style of another selection.
		/// </summary>
		internal unsafe void Reset(Selection3D selection)
		{
			ug_Selection3D_RemoveRange(m_pSelection, 0, Count);
			for (int i = 0; i < selection.Count; i++)
			{
				ug_Selection3D_AddUID(m_pSelection, (uint)selection[i]);
			}
			m_style.Reset(selection.Style);
		}

		/// <summary>
		/// The native selection belongs to its layer, so releasing the wrapper only detaches it.
		/// </summary>
		private void DisposeManagedResource()
		{
			ClearHandle();
		}

		internal static unsafe Selection3D CreateUGCManagedInstance(UGSelection3D* pSelection, Layer3D layer)
		{
			return new Selection3D(pSelection, layer);
		}

		internal unsafe UGSelection3D* ugcHandle => m_pSelection;

		/// <summary>
		/// Called when the native selection is released. The style wrapper is detached at the same
		/// time so it cannot reach freed memory.
		/// </summary>
		internal unsafe void ClearHandle()
		{
			m_pSelection = null;
			if (m_style != null)
			{
				m_style.ClearHandle();
				m_style = null;
			}
		}

		private void DisposeChecked()
		{
			if (!m_isDisposable)
			{
				throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
			}
			DisposeManagedResource();
		}

		/// <summary>
		/// <para>获取 Selection3D 中记录的对象的个数。</para>
		/// </summary>
		public unsafe int Count
		{
			get
			{
				UGSelection3D* pSelection = m_pSelection;
				if (pSelection == null)
				{
					throw new ObjectDisposedException("Selection3D", RS.GetString(RS.HasDisposed));
				}
				return ug_Selection3D_GetCount(pSelection);
			}
		}

		/// <summary>
		///   <para>根据索引值 index 获取 Selection 中的对象 ID。</para>
		/// </summary>
		/// <param name="index">需要获取的对象在 Selection 中的索引。</param>
		/// <returns>返回的指定索引的对象 ID。</returns>
		public unsafe int this[int index]
		{
			get
			{
				if (m_pSelection == null)
				{
					throw new ObjectDisposedException("Selection3D", RS.GetString(RS.HasDisposed));
				}
				// Count is read from native on each access, so the bound tracks the current
				// selection.
				if (index >= 0 && index < Count)
				{
					// Native IDs are unsigned; the cast assumes they fit in an int.
					return (int)ug_Selection3D_GetID(m_pSelection, index);
				}
				throw new ArgumentOutOfRangeException("index", index, RS.GetString(RS.ArgumentOutOfRange));
			}
		}

		/// <summary>
		///   <para>An object representing the {GeoStyle} of the Selection.</para>
		/// </summary>
		public unsafe GeoStyle3D Style
		{
			get
			{
				if (m_pSelection == null)
				{
					throw new ObjectDisposedException("Selection3D", RS.GetString(RS.HasDisposed));
				}
				return m_style;
			}
			set
			{
				if (m_pSelection == null)
				{
					throw new ObjectDisposedException("Selection3D", RS.GetString(RS.HasDisposed));
				}
				if (value.ugcHandle == null)
				{
					throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
				}
				// Copies the values into the existing style, so the reference held by callers
				// stays valid.
				m_style.Reset(value);
			}
		}

		/// <summary>
		///   <para>Selection 的 Layer Owner。 </para>
		/// </summary>
		public unsafe Layer3D Layer
		{
			get
			{
				if (m_pSelection == null)
				{
					throw new ObjectDisposedException("Selection3D", RS.GetString(RS.HasDisposed));
				}
				return m_layer;
			}
		}

		/// <summary>
		/// <para>向选择集中添加一个地物对象。</para>
		/// <para>如果该地物对象已经在该选择集中，再次调用该方法不会将该地物对象再次添加。建议加入该选择集前，先用 IndexOf() 方法判断该地物对象是否已在该选择集中。</para>
		/// <para>该方法返回值等于 -1 时，表示地物对象添加失败，失败原因可能是当前 Selection 类没有所属图层的拥有权。</para>
		/// </summary>
		/// <param name="id">待添加的地物对象 ID 号。</param>
		/// <returns>添加到 Selection 类中对象在 Selection 类中的索引。</returns>
		public unsafe int Add(int id)
		{
			UGSelection3D* pSelection = m_pSelection;
			int result;
			if (pSelection == null)
			{
				throw new ObjectDisposedException("Selection3D", RS.GetString(RS.HasDisposed));
			}
			// Zero and negative IDs are rejected before the value is cast to uint, so a negative
			// ID never wraps around to a large unsigned number.
			if (id <= 0)
			{
				throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "id");
			}
			result = ug_Selection3D_AddUID(pSelection, (uint)id);
			// The scene is refreshed only when the native add reports an index of 0 or more. A
			// result of -1 means the add failed and nothing was redrawn.
			if (result >= 0 && m_layer != null)
			{
				// The selection is drawn from the layer settings, so the scene must re-read them
				// after a change or the highlight goes stale.
				ug_Scene3D_RefreshLayerSetting(m_layer.m_layers.m_scene.ugcHandle, ug_Layer3D_GetLayerSetting(m_layer.m_layers.GetUGLayer3Ds()));
			}
			return result;
		}

		/// <summary>
		/// <para>从 Selection 中删除一个 ID 对应的对象。</para>
		/// </summary>
		/// <param name="id">待删除的地物对象 ID。</param>
		/// <returns>bool 成功返回 TRUE，反之返回 FALSE。</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Remove(int id)
		{
			UGSelection3D* pSelection = m_pSelection;
			if (pSelection == null)
			{
				throw new ObjectDisposedException("Selection3D", RS.GetString(RS.HasDisposed));
			}
			// Searches from position 0. A missing ID returns false with no native removal and no
			// refresh.
			int index = ug_Selection3D_FindID(pSelection, id, 0);
			bool flag = index != -1;
			if (flag)
			{
				flag = ug_Selection3D_RemoveRange(m_pSelection, index, 1) != 0;
				// The refresh runs whenever the ID was found, even when the removal itself reports
				// failure.
				if (m_layer != null)
				{
					ug_Scene3D_RefreshLayerSetting(m_layer.m_layers.m_scene.ugcHandle, ug_Layer3D_GetLayerSetting(m_layer.m_layers.GetUGLayer3Ds()));
				}
			}
			return flag;
		}

		/// <summary>
		///   <para>从 Selection 中删除给定索引位置的对象。 </para>
		/// </summary>
		/// <param name="index">地物对象在 Selection 类中的索引。</param>
		/// <param name="count">从 index 位置开始的对象数目。</param>
		/// <returns>int 表示删除操作执行后的索引位置。</returns>
		public unsafe int RemoveRange(int index, int count)
		{
			UGSelection3D* pSelection = m_pSelection;
			int result;
			if (pSelection == null)
			{
				throw new ObjectDisposedException("Selection3D", RS.GetString(RS.HasDisposed));
			}
			if (index < 0)
			{
				throw new ArgumentOutOfRangeException("index", RS.GetString(RS.ArgumentOutOfRange));
			}
			// count 0 is accepted. For example, with 5 items, index 3 and count 2 pass the check,
			// while index 4 and count 2 throw.
			if (count >= 0 && index + count <= ug_Selection3D_GetCount(pSelection))
			{
				result = ug_Selection3D_RemoveRange(m_pSelection, index, count);
				// The refresh happens only when the native call returns a positive value.
				if (result > 0 && m_layer != null)
				{
					ug_Scene3D_RefreshLayerSetting(m_layer.m_layers.m_scene.ugcHandle, ug_Layer3D_GetLayerSetting(m_layer.m_layers.GetUGLayer3Ds()));
				}
				return result;
			}
			throw new ArgumentException(RS.GetString(RS.ArgumentOutOfRange), "count");
		}

		/// <summary>
		///   <para>清空选择集。</para>
		/// </summary>
		public unsafe void Clear()
		{
			if (m_pSelection == null)
			{
				throw new ObjectDisposedException("Selection3D", RS.GetString(RS.HasDisposed));
			}
			RemoveRange(0, Count);
		}

		/// <summary>
		///   <para>更新选择集中对象的数据，如对象改名后。</para>
		/// </summary>
		public unsafe void UpdateData()
		{
			if (m_pSelection == null)
			{
				throw new ObjectDisposedException("Selection3D", RS.GetString(RS.HasDisposed));
			}
			ug_Selection3D_UpdateData(m_pSelection);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// An explicit Dispose goes through DisposeChecked, so a selection that does not own
			// its native object throws instead of releasing it. The finalizer path skips that
			// check.
			if (disposing)
			{
				DisposeChecked();
				return;
			}
			DisposeManagedResource();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
