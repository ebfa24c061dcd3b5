/*
 * Holds an ordered list of supply centers for allocation analysis, copying each center on the way
 * in (copying constructor, Add, AddRange, indexer setter) and on the way out through ToArray. The
 * copying constructor goes through Reset, which clears the list and refills it from the source's
 * ToArray, so the new set shares no elements with the source. Enumeration walks the live list by
 * index through the indexer getter, which returns the stored instance rather than a copy.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Analyst.NetworkAnalyst
{
	/// <summary>
	/// 资源供给中心点集合类。
	/// 如果资源供给中心点集合属性的类型为 SUPPLY_ID，
	/// 那么该字段的类型可以是 Byte、Int16、Int32、Int64、Double 或 Single 等类型
	/// </summary>
	public class SupplyCenters : IEnumerable
	{
		/// <summary>
		/// Must exist before Reset or any member runs, so both constructors create it first.
		/// </summary>
		private List<SupplyCenter> m_supplyCenters;

		/// <summary>
		/// 重设资源供给中心
		/// 
		/// </summary>
		internal void Reset(SupplyCenters supplyCenters)
		{
			m_supplyCenters.Clear();
			m_supplyCenters.AddRange(supplyCenters.ToArray());
		}

		/// <summary>
		/// 含有参数的构造函数 
		/// </summary>
		/// <param name="supplyCenters">指定资源供给中心点集合提供的资源供给中心点集合</param>
		/// 
		/// <remarks>资源供给中心点集合类的构造函数将根据指定的集合构造一个对象。指定的集合不能为 null，
		/// 否则将抛出空引用异常。</remarks>
		public SupplyCenters(SupplyCenters supplyCenters)
		{
			if (supplyCenters == null)
			{
				throw new ArgumentNullException("supplyCenters", SuperMap.Data.RS.GetString(RS.ArgumentIsNull));
			}
			m_supplyCenters = new List<SupplyCenter>();

			this.Reset(supplyCenters);
		}

		/// <summary>
		/// 默认构造函数
		/// </summary>
		/// 
		/// <remarks>资源供给中心点集合类的构造函数将根据指定的属性集合构造一个新的、不包含任何属性的空集合对象。
		/// 构造的集合中可以存放 <see cref="Add"/>方法添加的任意数量的资源供给中心点点。
		/// 此属性集合最大能包含的资源供给中心点限定为255个。</remarks>
		public SupplyCenters()
		{
			m_supplyCenters = new List<SupplyCenter>();
		}

		public int Count
		{
			get
			{
				return m_supplyCenters.Count;
			}
		}

		public int Add(SupplyCenter supplyCenter)
		{
			if (supplyCenter == null)
			{
				throw new ArgumentNullException("supplyCenter", SuperMap.Data.RS.GetString(RS.ArgumentIsNull));
			}
			// Stores a copy so later changes to the caller's object do not alter the set.
			m_supplyCenters.Add(new SupplyCenter(supplyCenter));
			
			// Index of the element just added, e.g. 0 after the first Add on an empty set.
			return m_supplyCenters.Count - 1;
		}



		public SupplyCenter this[int index]
		{
			get
			{
				// The returned object is the stored one, so edits to it change the set; an
				// out-of-range index throws from the List.
				return m_supplyCenters[index];
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value", SuperMap.Data.RS.GetString(RS.ArgumentIsNull));
				}
				m_supplyCenters[index] = new SupplyCenter(value);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Remove(int index)
		{
			// Returns true or throws; an invalid index raises from RemoveAt.
			m_supplyCenters.RemoveAt(index);
			return true;
		}

		public int AddRange(SupplyCenter[] supplyCenters)
		{
			if (supplyCenters == null)
			{
				throw new ArgumentNullException("supplyCenters", SuperMap.Data.RS.GetString(RS.ArgumentIsNull));
			}
			int num1;
			int num2 = supplyCenters.Length;
			// Every element is checked before any is added, so a null at index 2 of a
			// three-element array throws naming "supplyCenters[2]" and leaves the set unchanged.
			for (num1 = 0; num1 < num2; num1++)
			{
				if (supplyCenters[num1] == null)
				{
					object[] objArray1 = new object[] { num1 };
					throw new ArgumentNullException(string.Format(System.Globalization.CultureInfo.CurrentCulture, "supplyCenters[{0}]", objArray1), SuperMap.Data.RS.GetString(RS.ArgumentIsNull));
				}
			}
			for (num1 = 0; num1 < num2; num1++)
			{
				this.Add(supplyCenters[num1]);
			}
			return num2;
		}

		public int RemoveRange(int index, int count)
		{
			m_supplyCenters.RemoveRange(index, count);
			// Returns the requested count, not a measured one; an invalid range throws from the
			// List.
			return count;
		}

		public void Clear()
		{
			m_supplyCenters.Clear();
		}

		public SupplyCenter[] ToArray()
		{
			int num1;
			int num2 = m_supplyCenters.Count;
			SupplyCenter[] c1Array1 = new SupplyCenter[num2];
			for (num1 = 0; num1 < num2; num1++)
			{
				// Copies each element so callers can modify the returned centers without affecting
				// the set.
				c1Array1[num1] = new SupplyCenter(m_supplyCenters[num1]);
			}
			return c1Array1;
		}

		/// <summary>
		/// 返回一个可以循环访问 SupplyCenters 对象的枚举器。
		/// </summary>
		/// <returns>IEnumerator SupplyCenters 对象的枚举器。</returns>
		/// <remarks>该方法可以循环访问使用 foreach 集合的元素 ,这个枚举器是一个只读枚举数据器。</remarks>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return new SupplyCentersEnumerator(this);
		}

		/// <summary>
		/// 迭代器对象,对集合内对象进行只读访问
		/// </summary>
		internal class SupplyCentersEnumerator : IEnumerator
		{
			private int m_current;
			private SupplyCenters m_supplyCenters;

			/// <summary>
			/// 迭代器构造函数
			/// </summary>
			/// <param name="supplyCenters">SupplyCenters 迭代器</param>
			public SupplyCentersEnumerator(SuperMap.Analyst.NetworkAnalyst.SupplyCenters supplyCenters)
			{
				m_current = -1;
				m_supplyCenters = supplyCenters;
			}

			/// <summary>
			/// 将枚举数推进到集合的下一个元素。
			/// </summary> 
			[return: MarshalAs(UnmanagedType.U1)]
			public bool MoveNext()
			{
				m_current = m_current + 1;
				// Count is read live on each step, so removing elements during a foreach ends the
				// loop early instead of throwing.
				return m_current < m_supplyCenters.Count;
			}

			/// <summary>
			/// 将枚举数设置为其初始位置，该位置位于集合中第一个元素之前。
			/// </summary> 
			public void Reset()
			{
				m_current = -1;
			}

			/// <summary>
			/// 获取集合中的当前元素。
			/// </summary> 
			public object Current
			{
				// Before the first MoveNext or after the last, m_current is out of range and the
				// indexer throws.
				get { return m_supplyCenters[m_current]; }
			}
		}
	}
}
