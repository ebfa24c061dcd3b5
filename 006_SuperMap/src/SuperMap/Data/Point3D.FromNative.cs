namespace SuperMap.Data
{
    public partial struct Point3D
    {
        /// <summary>
        /// The managed point of a native one.
        /// </summary>
        internal static Point3D ToPoint3D(NativeLayouts.OgdcPoint3D point)
        {
            return new Point3D(point.x, point.y, point.z);
        }
    }
}
