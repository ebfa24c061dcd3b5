/*
 * Converts gridding levels from an integer holding a native value to the managed enum, and from
 * the managed enum to the native enum, matching levels by name.
 */
namespace SuperMap.Data
{
	/// <summary>
	/// 几何表面网格生成级别与底层网格生成级别之间的转换。
	/// </summary>
	internal static class GriddingLevelConvertor
	{
		public static GriddingLevel toGriddingLevel(int ugtype)
		{
			switch (ugtype)
			{
				case (int)UGC.UGGeometriesQuery.GriddingLevel.NONE:
					return GriddingLevel.None;
				case (int)UGC.UGGeometriesQuery.GriddingLevel.LOWER:
					return GriddingLevel.Lower;
				case (int)UGC.UGGeometriesQuery.GriddingLevel.MIDDLE:
					return GriddingLevel.Middle;
				case (int)UGC.UGGeometriesQuery.GriddingLevel.NORMAL:
					return GriddingLevel.Normal;
				case (int)UGC.UGGeometriesQuery.GriddingLevel.HIGHER:
					return GriddingLevel.Higher;
			}
			// Any integer that matches none of the five native levels falls back to None.
			return GriddingLevel.None;
		}

		public static UGC.UGGeometriesQuery.GriddingLevel toUGGriddingLevel(GriddingLevel type)
		{
			switch (type)
			{
				case GriddingLevel.None:
					return UGC.UGGeometriesQuery.GriddingLevel.NONE;
				case GriddingLevel.Lower:
					return UGC.UGGeometriesQuery.GriddingLevel.LOWER;
				case GriddingLevel.Middle:
					return UGC.UGGeometriesQuery.GriddingLevel.MIDDLE;
				case GriddingLevel.Normal:
					return UGC.UGGeometriesQuery.GriddingLevel.NORMAL;
				case GriddingLevel.Higher:
					return UGC.UGGeometriesQuery.GriddingLevel.HIGHER;
			}
			// Likewise, a managed value outside the five named levels maps to NONE.
			return UGC.UGGeometriesQuery.GriddingLevel.NONE;
		}
	}
}
