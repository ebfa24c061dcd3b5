namespace SuperMap.Data {
public partial class Model {
/// <summary>
/// The model held by a 3D model geometry; the geometry keeps owning it.
/// </summary>
internal unsafe Model(UGC.UGGeoModelPro* pGeoModel) : this(UGC.UGGeoModelPro.GetModelNode(pGeoModel), false) {
} //end of Model
} //end of class Model
} //end of namespace
