/*
 * Holds the settings used when generating a geodesic line: line type, segment count per semicircle
 * and projection system. Properties read and write the fields directly, with no validation.
 */
namespace SuperMap.Data
{
	/// <summary>
	/// 用于存储大地主线生成时输入的参数。<br />
	/// 通过逆解法求解生成大元线时,定义参数对象,但对于不同的大地主线类型,需要设置相应的成员属性。
	/// </summary>
	public class GeodesicLineParameter
	{
		internal GeodesicLineType m_eLineType;
		internal int m_nSemicircleLineSegment;
		internal PrjCoordSys m_prjCoordSys;

		/// <summary>
		/// 复制构造函数。
		/// </summary>
		/// <param name="paramater">生成大地主线参数对象</param>
		public GeodesicLineParameter(GeodesicLineParameter paramater)
		{
			m_eLineType = paramater.m_eLineType;
			m_nSemicircleLineSegment = paramater.m_nSemicircleLineSegment;
			// Copies the reference, so both objects share the same PrjCoordSys instance.
			m_prjCoordSys = paramater.m_prjCoordSys;
		}

		/// <summary>
		/// 利用默认值构造 GeodesicLineParameter 对象。
		///
		/// <para>默认大地主线类型为曲率线GreatCircle，默认值为18000</para>
		/// </summary>
		public GeodesicLineParameter()
		{
			m_eLineType = GeodesicLineType.GreatCircle;
			// Default is 18000 segments per semicircle, with no projection system set.
			m_nSemicircleLineSegment = 18000;
			m_prjCoordSys = null;
		}

		/// <summary>
		/// 生成大元线的类型。
		/// </summary>
		public GeodesicLineType LineType
		{
			get
			{
				return m_eLineType;
			}
			set
			{
				m_eLineType = value;
			}
		}

		/// <summary>
		/// 生成大元线的半圆求解段数，即大地主线越上平滑。
		/// </summary>
		public int SemicircleLineSegment
		{
			get
			{
				return m_nSemicircleLineSegment;
			}
			set
			{
				// Any int is accepted, including zero or negative values.
				m_nSemicircleLineSegment = value;
			}
		}

		/// <summary>
		/// 生成大地主线时依据的投影参考系统。使用逆解法的时候，大地主线的数值计算按照 PrjCoordSys 所指定的椭球面参数数据来进行，因此输入的平面坐标请保持与指定的 PrjCoordSys 一致。
		/// </summary>
		public PrjCoordSys PrjCoordSys
		{
			get
			{
				return m_prjCoordSys;
			}
			set
			{
				m_prjCoordSys = value;
			}
		}
	}
}
