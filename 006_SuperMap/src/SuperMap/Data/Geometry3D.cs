namespace SuperMap.Data
{
	using System;
	
	/**
	* 三维对象几何对象基类。
	*/
	public abstract partial class Geometry3D : Geometry
	{

        /// <summary>
        /// Private protected, so only subclasses inside this assembly can reach it.
        /// </summary>
        private protected GeoStyle3D m_style3D;

		
		/**
		* 三维对象几何对象基类默认构造函数。
		*/
		protected Geometry3D()
		{
		}

        /// <summary>
        /// 判断几何对象是否为空。Get this value not Set!
        /// </summary>
        public override unsafe bool IsEmpty
        {
            // A 3D geometry is never reported empty: the getter returns false, or throws
            // ObjectDisposedException once m_pGeometry is null, which is treated as disposed.
            get
            {
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("Geometry3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return false;
            }
        }

        /// <summary>
        /// 对三维对象几何对象，无效重载接口
        /// </summary>
        public override void SetEmpty()
        {
        }
		
		/// <summary>
		/// 将几何对象转换为三维模型对象。
		/// </summary>
		/// <param name="lonlat">输入的点对象为经纬度时，此参数应为 true，否则为 false。</param>
		/// <returns>三维模型对象。</returns>
		public virtual GeoModel3D ConvertToGeoModel3D(bool lonlat)
		{
		    // The one-argument form always passes 0 as the second argument of the two-argument
		    // overload.
		    return this.ConvertToGeoModel3D(lonlat, 0);
		}
		
	}
	
}
