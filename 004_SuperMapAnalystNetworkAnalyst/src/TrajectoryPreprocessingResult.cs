/*
 * Holds the rectified track points and the track coordinates produced by rectification. The
 * getters return the stored arrays themselves, not copies. GetTrackLine builds a line only when
 * there are at least two coordinates.
 */
namespace SuperMap.Analyst.NetworkAnalyst
{
	public class TrajectoryPreprocessingResult
	{
		public TrackPoint[] GetRectifiedPoints()
		{
			return this.m_changedPoints;
		}

		public SuperMap.Data.Point2D[] GetTrackPoints()
		{
			return this.m_tracks;
		}

		public SuperMap.Data.GeoLine GetTrackLine()
		{
			SuperMap.Data.Point2D[] tracks = this.m_tracks;
			// A null array or a single coordinate yields null, because a line needs at least two
			// points.
			if (tracks != null && tracks.Length > 1)
			{
				return new SuperMap.Data.GeoLine(new SuperMap.Data.Point2Ds(tracks));
			}
			return null;
		}

		internal TrajectoryPreprocessingResult(TrackPoint[] changedPoints, SuperMap.Data.Point2D[] tracks)
		{
			this.m_changedPoints = changedPoints;
			this.m_tracks = tracks;
		}

		private TrackPoint[] m_changedPoints;

		private SuperMap.Data.Point2D[] m_tracks;
	}
}
