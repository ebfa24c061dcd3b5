/*
 * Carries the data for the custom-geometry-created event. The native geometry pointer and the
 * requested geometry type are fixed at construction, while a handler can replace the managed
 * geometry through CustomGeometry. CustomGeometryCreatedEventHandler is the matching delegate,
 * with the usual sender-and-args shape.
 */
namespace SuperMap.Data
{
    using pInvoke = SuperMap.Data.Unmanage.NotExistDLLTest.NotExist;
    
    using System;
    using System.Data.Common ;


	/// <summary>
	/// Handles the event that carries a CustomGeometryCreatedEventArgs.
	/// </summary>
	public delegate void CustomGeometryCreatedEventHandler(object sender, CustomGeometryCreatedEventArgs e);

	/// <summary>
    /// 创建自定义几何对象事件的信息类。
    /// </summary>
    public  class CustomGeometryCreatedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Raw native pointer that is only stored and returned; nothing in this class checks it for
        /// null or frees it.
        /// </summary>
        private unsafe void* m_pUGGeometry;
        private Geometry m_geometry;

        private GeometryType m_type;



        /// <summary>
        /// 创建 CustomGeometryCreatedEventArgs 的实例
        /// </summary>
        public unsafe CustomGeometryCreatedEventArgs(void* handle, Geometry geometry, GeometryType type)
        {
            m_pUGGeometry = handle;
            m_geometry = geometry;
            m_type = type;
        }

        /// <summary>
        /// 获取几何对象的句柄
        /// </summary>
        public unsafe void* Handle
        {
            get
            {
                return m_pUGGeometry;
            }
        }

        /// <summary>
        /// 获取或设置自定义的几何对象对象
        /// </summary>
        /// <remarks>
        /// 重写自定义几何对象的创建需要创建并返回一个标准几何对象，设置到该属性中
        /// </remarks>
        public Geometry CustomGeometry
        {
            get
            {
                return m_geometry;
            }
            // Settable so a handler can hand back a geometry of its own. The getter returns
            // whatever was assigned last, which may be null or the geometry passed to the
            // constructor.
            set 
            {
                m_geometry = value;
            }
        }

        /// <summary>
        /// 获取创建的自定义几何对象类型
        /// </summary>
        public GeometryType Type
        {
            get
            {
                return m_type;
            }
        }


    }
}
