namespace SuperMap.Data
{
	/// <summary>
	/// The kinds of dataset a datasource holds. The numbers 8 and 9 are kinds the workspace tree registers by number, so the run steps past them.
	/// </summary>
	public enum DatasetType
	{
		Unknown = 0,
		CAD = 1,
		Point = 2,
		Point3D = 3,
		PointEPS = 4,
		Line = 5,
		Network = 6,
		Network3D = 205,
		Line3D = 7,
		LineM = 10,
		LineEPS = 11,
		Region = 12,
		Text = 13,
		TextEPS = 14,
		Region3D = 15,
		RegionEPS = 16,
		Tabular = 17,
		ParametricLine = 18,
		ParametricRegion = 19,
		ParametricPoint = 20,
		ParametricText = 21,
		VectorCollection = 201,
		Model = 203,
		Texture = 22,
		LinkTable = 23,
		Topology = 24,
		Image = 25,
		WMS = 26,
		WCS = 27,
		Grid = 28,
		Volume = 29,
		GridCollection = 30,
		ImageCollection = 31,
		PointZ = 32,
		LineZ = 33,
		RegionZ = 34,
		Mosaic = 206,
	}
}
