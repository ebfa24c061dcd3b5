namespace SuperMap.Data
{
	/// <summary>
	/// 二维尺寸：宽度和高度。
	/// </summary>
	public struct Size2D
	{
		private double m_width;
		private double m_height;

		/// <summary>
		/// 用指定的宽度和高度构造 Size2D。
		/// </summary>
		public Size2D(double width, double height)
		{
			m_width = width;
			m_height = height;
		}

		/// <summary>
		/// 宽度。
		/// </summary>
		public double Width
		{
			get { return m_width; }
			set { m_width = value; }
		}

		/// <summary>
		/// 高度。
		/// </summary>
		public double Height
		{
			get { return m_height; }
			set { m_height = value; }
		}
	}
}
