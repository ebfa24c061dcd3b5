/*
 * Holds the settings for dividing a polygon in internal fields, behind plain get/set properties
 * that do no checks. A new instance starts with area-based division in square meters, north
 * orientation, an angle of 90, zero parts and areas, and no remainder merge. The copy constructor
 * duplicates all eight fields from another instance.
 */
namespace SuperMap.Data
{
	using System.Runtime.InteropServices;
	using System.Security;

	public class DividePolygonParameter
	{
		/// <summary>
		/// Every field is a value type, so the copy shares nothing with the source. A null argument
		/// fails with NullReferenceException on the first read.
		/// </summary>
		public DividePolygonParameter(DividePolygonParameter paramater)
		{
			this.m_eDivideType = paramater.m_eDivideType;
			m_nDividePart = paramater.m_nDividePart;
			m_eUnitArea = paramater.m_eUnitArea;
			m_eStartOrientation = paramater.m_eStartOrientation;
			m_dDividedArea = paramater.m_dDividedArea;
			m_dAngle = paramater.m_dAngle;
			m_dRemainderArea = paramater.m_dRemainderArea;
			m_bMergeRemainder = paramater.m_bMergeRemainder;
		}

		public DividePolygonParameter()
		{
			m_eDivideType = DividePolygonType.Area;
			m_nDividePart = 0;
			m_eUnitArea = AreaUnit.SquareMeter;
			m_eStartOrientation = DividePolygonOrientation.North;
			m_dDividedArea = 0;
			m_dAngle = 90;
			m_dRemainderArea = 0;
			m_bMergeRemainder = false;
		}

		/// <summary>
		/// The fields are internal, so other code in the assembly can read them directly without
		/// going through the properties.
		/// </summary>
		internal DividePolygonType m_eDivideType;

		public DividePolygonType DivideType
		{
			get
			{
				return m_eDivideType;
			}
			set
			{
				m_eDivideType = value;
			}
		}

		internal int m_nDividePart;

		public int DivideParts
		{
			get
			{
				return m_nDividePart;
			}
			set
			{
				m_nDividePart = value;
			}
		}

		internal AreaUnit m_eUnitArea;

		public AreaUnit UnitArea
		{
			get
			{
				return m_eUnitArea;
			}
			set
			{
				m_eUnitArea = value;
			}
		}

		internal DividePolygonOrientation m_eStartOrientation;

		public DividePolygonOrientation Orientation
		{
			get
			{
				return m_eStartOrientation;
			}
			set
			{
				m_eStartOrientation = value;
			}
		}

		internal double m_dDividedArea;

		public double DivideArea
		{
			get
			{
				return m_dDividedArea;
			}
			set
			{
				m_dDividedArea = value;
			}
		}

		internal double m_dAngle;

		public double Angle
		{
			get
			{
				return m_dAngle;
			}
			set
			{
				m_dAngle = value;
			}
		}

		internal double m_dRemainderArea;

		public double RemainderArea
		{
			get
			{
				return m_dRemainderArea;
			}
			set
			{
				m_dRemainderArea = value;
			}
		}

		internal bool m_bMergeRemainder;

		public bool MergeRemainder
		{
			// U1 marks the flag as a one-byte boolean for interop callers.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_bMergeRemainder;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				m_bMergeRemainder = value;
			}
		}
	}
}
