using System;
using NativeLayouts;

namespace SuperMap.Data
{
	internal static partial class Convertor
	{
		// A native array is laid out as the address of its items, then their count.
		private static unsafe int ArrayCount(void* array, out void* items)
		{
			items = array == null ? null : *(void**)array;
			// A null array or a null items pointer gives a count of zero, so callers get an empty
			// array and items is never dereferenced.
			return (array == null || items == null) ? 0 : *(int*)((byte*)array + sizeof(void*));
		}

		public static unsafe double[] ToDoubleArray(void* array)
		{
			void* items;
			double[] result = new double[ArrayCount(array, out items)];
			for (int i = 0; i < result.Length; i++)
			{
				result[i] = ((double*)items)[i];
			}
			return result;
		}

		public static unsafe int[] ToInt32Array(void* array)
		{
			void* items;
			int[] result = new int[ArrayCount(array, out items)];
			for (int i = 0; i < result.Length; i++)
			{
				result[i] = ((int*)items)[i];
			}
			return result;
		}

		public static unsafe string[] ToStringCollection(void* array)
		{
			void* items;
			string[] result = new string[ArrayCount(array, out items)];
			for (int i = 0; i < result.Length; i++)
			{
				// Pointer arithmetic steps by the size of OgdcUnicodeString, so the strings must
				// lie end to end in the native buffer.
				result[i] = ToString((OgdcUnicodeString*)items + i);
			}
			return result;
		}
	}
}
