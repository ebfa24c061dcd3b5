using System;

namespace SuperMap.Data
{
	public partial class GeometriesRelation
	{
		/// <summary>
		/// The values of the inserted geometries the point matches in the mode; candidates limits
		/// the search to those values, null searches them all.
		/// </summary>
		public unsafe int[] Matches(Point2D point, SpatialQueryMode mode, int[] candidates)
		{
			UGC.UGSpatialQuery.UGSpatialQueryMode ugMode = CheckMatch((UGC.UGGeometry*)0, mode);
			return UGC.UGGeometriesQuery.MatchPoint(m_pQuery, point.X, point.Y, ugMode, candidates) ?? new int[0];
		}

		public unsafe int[] Matches(Geometry geometry, SpatialQueryMode mode, int[] candidates)
		{
			UGC.UGSpatialQuery.UGSpatialQueryMode ugMode = CheckMatch(Geometry.HandleOf(geometry, "geometry"), mode);
			return UGC.UGGeometriesQuery.MatchGeometry(m_pQuery, geometry.ugcHandle, ugMode, candidates) ?? new int[0];
		}

		// The same checks IsMatch makes, in the same order.
		private unsafe UGC.UGSpatialQuery.UGSpatialQueryMode CheckMatch(UGC.UGGeometry* pGeometry, SpatialQueryMode mode)
		{
			if (m_pQuery == null)
			{
				throw new ObjectDisposedException("GeometriesRelation", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			if (GetSourcesCount() == 0)
			{
				throw new ArgumentException("GeometriesQuery", ResourceStrings.GetString(ResourceStrings.SourceGeometyCountMustBeGreaterThan0));
			}
			UGC.UGSpatialQuery.UGSpatialQueryMode ugMode = Module1.ToUgSpatialQueryMode(mode);
			if (Module1.GeometriesQuery_IsModeSupported(m_pQuery, pGeometry, ugMode) == 0)
			{
				throw new ArgumentException("geometry & mode", ResourceStrings.GetString(ResourceStrings.ArgumentGeometryTypeInvalid));
			}
			return ugMode;
		}
	}
}
