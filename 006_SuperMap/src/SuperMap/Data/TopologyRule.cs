namespace SuperMap.Data
{
	/// <summary>
	/// The topology rules a topology dataset checks.
	/// </summary>
	public enum TopologyRule
	{
		/// <summary>
		/// No member has an explicit value, so each value is its position from 0. Inserting or
		/// reordering members renumbers every later one.
		/// </summary>
		RegionNoOverlap,
		RegionNoGaps,
		RegionNoOverlapWith,
		RegionCoveredByRegionClass,
		RegionCoveredByRegion,
		RegionBoundaryCoveredByLine,
		RegionBoundaryCoveredByRegionBoundary,
		RegionContainPoint,
		LineNoIntersection,
		LineNoOverlap,
		LineNoDangles,
		LineNoPseudonodes,
		LineNoOverlapWith,
		LineNoIntersectOrInteriorTouch,
		LineNoSelfOverlap,
		LineNoSelfIntersect,
		LineBeCoveredByLineClass,
		LineCoveredByRegionBoundary,
		LineEndpointCoveredByPoint,
		PointCoveredByLine,
		PointCoveredByRegionBoundary,
		PointContainedByRegion,
		PointBeCoveredByLineEndpoint,
		NoMultipart,
		PointNoIdentical,
		PointNoContainedByRegion,
		LineNoIntersectionWithRegion,
		RegionNoOverlapOnBoundary,
		RegionNoSelfIntersection,
		LineNoIntersectionWith,
		VertexDistanceGreaterThanTolerance,
		LineExistIntersectVertex,
		VertexMatchWithEachOther,
		NoRedundantVertex,
		LineNoSharpAngle,
		LineNoSmallDangles,
		LineNoExtendedDangles,
		RegionNoAcuteAngle,
	}
}
