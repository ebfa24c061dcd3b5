/*
 * Read-only holder for a route's length, name, junction point and turn direction. Each field keeps
 * its default value until it is assigned.
 */
namespace SuperMap.Analyst.NetworkAnalyst
{
	public class PathInfo
	{
		public double Length
		{
			get
			{
				return this.m_dLength;
			}
		}

		public string RouteName
		{
			get
			{
				return this.m_strPath;
			}
		}

		public SuperMap.Data.Point2D Junction
		{
			get
			{
				return this.m_pntJunction;
			}
		}

		public int DirectionToSwerve
		{
			get
			{
				return this.m_nDirection;
			}
		}

		private double m_dLength;

		private int m_nDirection;

		private string m_strPath;

		private SuperMap.Data.Point2D m_pntJunction;
	}
}
