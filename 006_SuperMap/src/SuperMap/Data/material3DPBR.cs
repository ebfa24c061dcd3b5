namespace SuperMap.Data { /// <summary>
/// PBR材质类
/// </summary>
public class Material3DPBR : Material3D {
/// <summary>
/// 使用指定的PBR材质参数。
/// </summary>
/// <param name="materialSrc">指定的材质。</param>
public Material3DPBR(Material3DPBR materialSrc)
: base(materialSrc) {
} //end of Material3DPBR
}
} //end of SuperMap.Data
