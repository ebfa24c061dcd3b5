// Stands in for the absent native engine: the member calls 007 makes on a dataset's coordinate system.
namespace UGC
{
    internal unsafe partial struct UGDataset
    {
        /// <summary>The dataset's coordinate system.</summary>
        internal UGPrjCoordSys* GetSpatialRef()
        {
            fixed (UGDataset* self = &this) return global::SuperMap.Data.IndexUtils.GetPrjCoordSys(self);
        }
    }

    internal unsafe partial struct UGPrjCoordSys
    {
        /// <summary>None, longitude/latitude or projected, from the system's type.</summary>
        internal tagPJSpatialRefType GetPrjCoordSysType()
        {
            fixed (UGPrjCoordSys* self = &this)
            {
                switch (global::SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.PrjCoordSys_GetType(self))
                {
                    case tagPJCoordSysType.PCS_NON_EARTH: return tagPJSpatialRefType.emSpatialRefNone;
                    case tagPJCoordSysType.PCS_EARTH_LONGITUDE_LATITUDE: return tagPJSpatialRefType.emSpatialRefLonLat;
                    default: return tagPJSpatialRefType.emSpatialRefEarth;
                }
            }
        }
    }
}
