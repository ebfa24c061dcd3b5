using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 三维要素：图层要素列表中带名称、几何对象和观察相机的一项。
    /// </summary>
    public class Feature3D
    {
        private unsafe UGC.UGFeature3D* m_pUGFeature3D;

        /// <summary>
        /// Wraps an existing native feature. The public constructor below creates a new native
        /// feature instead.
        /// </summary>
        private unsafe Feature3D(UGC.UGFeature3D* pUGFeature3D)
        {
            m_pUGFeature3D = pUGFeature3D;
        }

        /// <summary>
        /// 构造一个空的三维要素。
        /// </summary>
        public unsafe Feature3D()
        {
            m_pUGFeature3D = Module1.NewFeature3D();
        }

        internal static unsafe Feature3D CreateUGCManagedInstance(UGC.UGFeature3D* pUGFeature3D)
        {
            return new Feature3D(pUGFeature3D);
        }

        internal unsafe UGC.UGFeature3D* ugcHandle
        {
            get { return m_pUGFeature3D; }
        }

        /// <summary>
        /// Every public member goes through Handle. Once the pointer is null, each of them throws
        /// ObjectDisposedException instead of passing null to native code.
        /// </summary>
        private unsafe UGC.UGFeature3D* Handle
        {
            get
            {
                if (m_pUGFeature3D == null)
                {
                    throw new ObjectDisposedException("Feature3D", RS.GetString(RS.HasDisposed));
                }
                return m_pUGFeature3D;
            }
        }

        /// <summary>
        /// 要素的名称。
        /// </summary>
        public unsafe string Name
        {
            get { return Module1.GetFeature3DName(Handle); }
            set { Module1.SetFeature3DName(Handle, value); }
        }

        /// <summary>
        /// 要素是否可见。
        /// </summary>
        public unsafe bool IsVisible
        {
            // The native flag is a byte. Any nonzero value reads as true, and the setter writes
            // only 0 or 1.
            get { return Module1.IsFeature3DVisible(Handle) != 0; }
            set { Module1.SetFeature3DVisible(Handle, value ? (byte)1 : (byte)0); }
        }

        /// <summary>
        /// 要素的几何对象；没有时为 null。
        /// </summary>
        public unsafe Geometry Geometry
        {
            get
            {
                UGC.UGGeometry* pGeometry = Module1.GetFeature3DGeometry(Handle);
                // A feature with no native geometry gives null rather than an empty geometry
                // wrapper.
                return pGeometry == null ? null : Geometry.CreateInstance(pGeometry, false);
            }
        }

        /// <summary>
        /// 观察要素的相机；未设置时为空相机。
        /// </summary>
        public unsafe Camera Camera
        {
            get
            {
                // The native call fills six doubles in the order longitude, latitude, altitude,
                // heading, tilt and altitude mode. The mode travels as a double and is truncated
                // to int before the enum cast, so 1.0 becomes mode 1.
                double* values = stackalloc double[6];
                Module1.GetFeature3DCamera(Handle, values);
                Camera camera = new Camera(values[0], values[1], values[2]);
                camera.Heading = values[3];
                camera.Tilt = values[4];
                camera.AltitudeMode = (AltitudeMode)(int)values[5];
                return camera;
            }
        }

        /// <summary>
        /// 将对要素的修改提交给所在图层。
        /// </summary>
        public unsafe void UpdateData()
        {
            Module1.UpdateFeature3D(Handle);
        }

        /// <summary>
        /// 从 KML 字符串读取要素。
        /// </summary>
        public unsafe bool FromKML(string kml)
        {
            return Module1.Feature3DFromKML(Handle, kml) != 0;
        }

        /// <summary>
        /// 将要素输出为 KML 字符串。
        /// </summary>
        public unsafe string ToKML()
        {
            return Module1.Feature3DToKML(Handle);
        }
    }
}
