/*
 * Collects the inputs for a path analysis: start and end points, midpoints, whether an alternative
 * route is wanted, and the route type. Setting the start or end point records a flag, which
 * IsSetStartPoint and IsSetEndPoint expose so callers can tell a point that was never given from a
 * stored default. The defaults are the Recommend route type, no midpoints and no alternative.
 */
using System;

namespace SuperMap.Analyst.NetworkAnalyst
{
	public class SSCPathAnalystParameter
	{
		public SuperMap.Data.Point2D StartPoint
		{
			get
			{
				return this.m_pntStart;
			}
			set
			{
				// Empty points are rejected.
				if (value.IsEmpty)
				{
					throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull), "StartPoint");
				}
				this.m_pntStart = value;
				// The flag is the only record that a start point was given, because an unset field
				// still holds a default Point2D.
				this.m_bSetStartPoint = true;
			}
		}

		internal bool IsSetStartPoint()
		{
			return this.m_bSetStartPoint;
		}

		public SuperMap.Data.Point2D EndPoint
		{
			get
			{
				return this.m_pntEnd;
			}
			set
			{
				if (value.IsEmpty)
				{
					throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull), "EndPoint");
				}
				// The end point uses the same rule: it must not be empty, and a flag marks it as
				// set.
				this.m_pntEnd = value;
				this.m_bSetEndPoint = true;
			}
		}

		internal bool IsSetEndPoint()
		{
			return this.m_bSetEndPoint;
		}

		public SuperMap.Data.Point2Ds Midpoints
		{
			set
			{
				// The setter stores whatever is passed, including null.
				this.m_arrPoints = value;
			}
			get
			{
				if (this.m_arrPoints != null)
				{
					// The getter returns a clone, so edits to the returned collection do not reach
					// the stored midpoints.
					return this.m_arrPoints.Clone();
				}
				return null;
			}
		}

		public bool IsAlternative
		{
			get
			{
				return this.m_bAlternative;
			}
			set
			{
				this.m_bAlternative = value;
			}
		}

		public RouteType RouteType
		{
			get
			{
				return this.m_routeType;
			}
			set
			{
				this.m_routeType = value;
			}
		}

		public SSCPathAnalystParameter()
		{
			// Defaults: the Recommend route type, null midpoints and no alternative route.
			this.m_routeType = RouteType.Recommend;
			this.m_arrPoints = null;
			this.m_bAlternative = false;
		}

		private RouteType m_routeType;

		private SuperMap.Data.Point2D m_pntStart;

		private SuperMap.Data.Point2D m_pntEnd;

		private SuperMap.Data.Point2Ds m_arrPoints;

		private bool m_bAlternative;

		private double m_dRatio1;

		private double m_dRatio2;

		private double m_dRatio3;

		private bool m_bSetStartPoint;

		private bool m_bSetEndPoint;
	}
}
