using System;

namespace SuperMap.Data { /// <summary>
/// 纹理贴图运动类
/// </summary>
public class TextureMotionParameter {
private protected float m_fSpeedU;
private protected float m_fSpeedV;
private protected float m_fPeriod;
/// <summary>
/// 用指定的参数初始化 TextureMotionParameter 的新一个实例。
/// </summary>
/// <param name="speedU">纹理 U 方向运动速度</param>
/// <param name="speedV">纹理 V 方向运动速度</param>
/// <param name="period">纹理运动周期</param>
public TextureMotionParameter(float speedU, float speedV, float period) {
m_fSpeedU = speedU;
m_fSpeedV = speedV;
m_fPeriod = period;
}
/// <summary>
/// 初始化 TextureMotionParameter 类的新实例
/// </summary>
public TextureMotionParameter() {
// By default the texture does not move in U or V and the period is zero.
m_fSpeedU = 0;
m_fSpeedV = 0;
m_fPeriod = 0;
}
// 获取或设置 U 方向运动速度
/// <summary>
/// 纹理 U 方向运动速度
/// </summary>
public float SpeedU {
get {
return m_fSpeedU;
}
set {
m_fSpeedU = value;
}
}
// 获取或设置 V 方向运动速度
/// <summary>
/// 纹理 V 方向运动速度
/// </summary>
public float SpeedV {
get {
return m_fSpeedV;
}
set {
m_fSpeedV = value;
}
}
// 获取或设置运动周期，单位为秒
/// <summary>
/// 纹理运动周期
/// </summary>
public float Period {
get {
return m_fPeriod;
}
set {
// Only this setter rejects negative periods; zero is accepted. The three-argument constructor
// stores its period as given.
if (value < 0.0f) {
throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.ArgumentInvalid), "value");
}
m_fPeriod = value;
}
}
}
} //end of SuperMap.Data
