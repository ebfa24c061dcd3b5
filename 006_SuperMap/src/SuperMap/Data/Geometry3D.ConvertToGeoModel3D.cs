namespace SuperMap.Data
{
	public abstract partial class Geometry3D
	{
		/// <summary>
		/// 将三维几何对象转换为三维模型对象；slices 为曲面的剖分份数，0 时由引擎决定。不能转换时返回 null。
		/// </summary>
		public virtual unsafe GeoModel3D ConvertToGeoModel3D(bool lonlat, int slices)
		{
			if (m_pGeometry == null)
			{
				throw new System.ObjectDisposedException("Geometry3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			// lonlat is passed as 1 or 0. slices 0 leaves the number of slices to the engine.
			UGC.UGGeoModelPro* pModel = UGC.UGGeometry.ConvertToGeoModel3D(m_pGeometry, (byte)(lonlat ? 1 : 0), slices);
			// The model is wrapped without copying. null means the engine could not convert.
			return pModel == null ? null : new GeoModel3D(pModel, false);
		}
	}
}
