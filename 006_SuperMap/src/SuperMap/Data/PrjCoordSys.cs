/*
 * Managed wrapper over a native projected coordinate system pointer. It has three child wrappers,
 * for the geographic coordinate system, the projection parameters and the projection, each built
 * over a sub-object of the same native object. InitializeManagedFields builds the children in the
 * constructor, SetugcHandle repoints them together, and ClearHandle detaches them together and
 * zeroes the main pointer, so later checked calls throw ObjectDisposedException. The GeoCoordSys,
 * PrjParameter and Projection getters return null in place of a child for coordinate system types
 * that lack it. Wrappers made by CreateUGCManagedInstance are not disposable, and calling
 * Dispose() on them throws InvalidOperationException.
 */
namespace SuperMap.Data
{
    using System;
    using System.Text;
    using System.Data.Common;
    using System.Data;
    using System.Drawing.Design;
    using System.Runtime.InteropServices;
    using pCl = SuperMap.Data.Unmanage.ClassFactory;
    using pInvoke = SuperMap.Data.Unmanage.NotExistDLLTest.NotExist;
    using uGC = SuperMap.Data.Unmanage;

    /// <summary>
    /// 坐标系统类，该类用于描述经纬度坐标和坐标投影。
    /// </summary>
    /// <remarks>
    /// <para>坐标系统类 SuperMap.Data.PrjCoordSys 用于描述经纬度坐标和平面投影坐标信息内容。它描述的内容是经纬度坐标和投影坐标系等相关的基本信息。
    ///  该对象中包含有 GeoCoordSys 对象和地图投影方式信息 SuperMap.Data.PrjParameter 所构成。</para>
    /// </remarks>
    public partial class PrjCoordSys : System.IDisposable
    {
        /// <summary>
        /// Null after ClearHandle; CheckIsNotDisposed and Equals test it before any native call.
        /// </summary>
        private unsafe UGC.UGPrjCoordSys* m_pUGPrjCoordSys;
        /// <summary>
        /// False for wrappers from CreateUGCManagedInstance; decides whether Dispose() may release
        /// native memory.
        /// </summary>
        private bool m_isDisposable;
        private GeoCoordSys m_geoCoordSys;
        private PrjParameter m_prjParameter;
        private Projection m_projection;

        /// <summary>
        /// The pointer must be stored before InitializeManagedFields runs, because the children are
        /// built from sub-objects read through m_pUGPrjCoordSys.
        /// </summary>
        unsafe private PrjCoordSys(UGC.UGPrjCoordSys* pUGPrjCoordSys, [MarshalAs(UnmanagedType.U1)] bool isDisposable)
        {
            m_pUGPrjCoordSys = pUGPrjCoordSys;
            m_isDisposable = isDisposable;
            InitializeManagedFields();
        }

        /// <summary>
        /// Shared guard that throws ObjectDisposedException once the native pointer is zero.
        /// </summary>
        unsafe private void CheckIsNotDisposed()
        {
            if (m_pUGPrjCoordSys == null)
            {
                throw (new System.ObjectDisposedException("PrjCoordSys", ResourceStrings.GetString(ResourceStrings.HasDisposed)));
            }
        }

        /// <summary>
        /// Throws InvalidOperationException unless the native type is PCS_USER_DEFINED. It does not
        /// check for disposal itself, so CheckIsNotDisposed has to run first.
        /// </summary>
        unsafe private void CheckUserDefined()
        {
            if (SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.PrjCoordSys_GetType(m_pUGPrjCoordSys) != UGC.tagPJCoordSysType.PCS_USER_DEFINED)
            {
                throw (new System.InvalidOperationException(ResourceStrings.GetString(ResourceStrings.UnsupportedOperation)));
            }
        }

        unsafe private void InitializeManagedFields()
        {
            // All three children are created for every coordinate system type; the public getters
            // decide later whether to expose them.
            UGC.UGProjection* pUGProject = SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.PrjCoordSys_GetProjection(m_pUGPrjCoordSys);
            UGC.UGPrjParams* pUGPrjParams = SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.PrjCoordSys_GetPrjParams(m_pUGPrjCoordSys);
            UGC.UGGeoCoordSys* pUGGeoCoordSys = SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.PrjCoordSys_GetGeoCoordSys(m_pUGPrjCoordSys);
            m_geoCoordSys = SuperMap.Data.GeoCoordSys.CreateUGCManagedInstance(pUGGeoCoordSys);
            m_prjParameter = SuperMap.Data.PrjParameter.CreateUGCManagedInstance(pUGPrjParams);
            m_projection = SuperMap.Data.Projection.CreateUGCManagedInstance(pUGProject);
        }

        /// <summary>
        /// Detaches the children in the order projection, parameters, geographic system, and drops
        /// each reference. The null tests make a repeat call do nothing.
        /// </summary>
        private void ClearManagedFieldsHandle()
        {
            if (m_projection != null)
            {
                m_projection.ClearHandle();
                m_projection = null;
            }

            if (m_prjParameter != null)
            {
                m_prjParameter.ClearHandle();
                m_prjParameter = null;
            }

            if (m_geoCoordSys != null)
            {
                m_geoCoordSys.ClearHandle();
                m_geoCoordSys = null;
            }
        }

        internal unsafe UGC.UGPrjCoordSys* ugcHandle
        {
            get
            {
                return m_pUGPrjCoordSys;
            }
        }

        /// <summary>
        /// Zeroes the pointer first, then clears the children. Afterwards every member that checks
        /// for disposal throws ObjectDisposedException.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            m_pUGPrjCoordSys = (UGC.UGPrjCoordSys*)0;
            ClearManagedFieldsHandle();
        }

        /// <summary>
        /// Repoints this wrapper and its existing children at a different native object without
        /// creating new wrappers, so child references already handed out now see the new native
        /// object. The children must exist: after ClearHandle they are null, and these calls would
        /// throw NullReferenceException.
        /// </summary>
        internal unsafe void SetugcHandle(UGC.UGPrjCoordSys* pUGPrjCoordSys)
        {
            this.m_pUGPrjCoordSys = pUGPrjCoordSys;
            UGC.UGProjection* pUGProject = SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.PrjCoordSys_GetProjection(pUGPrjCoordSys);
            UGC.UGPrjParams* pUGPrjParams = SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.PrjCoordSys_GetPrjParams(this.m_pUGPrjCoordSys);
            UGC.UGGeoCoordSys* pUGGeoCoordSys = SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.PrjCoordSys_GetGeoCoordSys(pUGPrjCoordSys);
            this.m_geoCoordSys.SetugcHandle(pUGGeoCoordSys);
            this.m_prjParameter.SetugcHandle(pUGPrjParams);
            this.m_projection.SetugcHandle(pUGProject);
        }

        /// <summary>
        /// The wrapper is created with isDisposable false, so Dispose() throws
        /// InvalidOperationException instead of releasing the native object.
        /// </summary>
        internal static unsafe PrjCoordSys CreateUGCManagedInstance(UGC.UGPrjCoordSys* pUGPrjCoordSys)
        {
            return new PrjCoordSys(pUGPrjCoordSys, false);
        }



        /// <summary>
        /// Checks disposability before ReleaseUnmanaged, so a non-disposable wrapper is left
        /// untouched.
        /// </summary>
        private void DisposeManaged()
        {
            if (!m_isDisposable)
            {
                throw (new System.InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose)));
            }
            ReleaseUnmanaged();
        }

        /// <summary>
        /// 通过指定EPSG值，构建一个新的 PrjCoordSys 坐标系统对象。
        /// </summary>
        /// <param name="epsgCode">指定的EPSG的值</param>
        /// <returns>构建的新 PrjCoordSys 坐标系统对象。</returns>
        static public PrjCoordSys FromEPSG(int epsgCode)
        {
            // Delegates to the constructor that takes an EPSG code; the code is not checked here.
            return new PrjCoordSys(epsgCode);
        }


        /// <summary>
        /// 获取该坐标系统对象对应的地理坐标系统。
        /// </summary>
        /// <remarks>
        /// <para>坐标系统对应的地理坐标系统为：SuperMap.Data.GeoCoordSys。当 PrjCoordSys.Type 的类型为 SuperMap.Data.PrjCoordSysType.NonEarth 时，该属性为 null。
        /// </para>
        /// </remarks>
        /// <exception cref="System.ObjectDisposedException">所属 PrjCoordSys 对象已经释放。</exception> 
        public unsafe GeoCoordSys GeoCoordSys
        {
            get
            {
                this.CheckIsNotDisposed();
                GeoCoordSys geoCoordSys = null;
                // Returns null only for PCS_NON_EARTH. For every other type it returns the cached
                // child, the same instance on each call.
                if (SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.PrjCoordSys_GetType(this.m_pUGPrjCoordSys) != UGC.tagPJCoordSysType.PCS_NON_EARTH)
                {
                    geoCoordSys = this.m_geoCoordSys;
                }
                return geoCoordSys;
            }
        }

        /// <summary>
        /// 获取地图投影参数信息。
        /// </summary>
        /// <remarks>
        /// <para>该属性用于获取投影坐标系统的投影类型等相关的参数信息。该属性仅当 PrjCoordSys.Type 的类型为 SuperMap.Data.PrjCoordSysType.Predefined 和 SuperMap.Data.PrjCoordSysType.UserDefined
        ///  时有效，当 PrjCoordSys.Type 的类型为 SuperMap.Data.PrjCoordSysType.Earth 和 SuperMap.Data.PrjCoordSysType.NonEarth 时，该值为 null。</para>
        /// </remarks>
        /// <exception cref="System.ObjectDisposedException">所属 PrjCoordSys 对象已经释放。</exception> 
        public unsafe PrjParameter PrjParameter
        {
            get
            {
                this.CheckIsNotDisposed();
                PrjParameter prjParameter = null;
                // Reads the native type twice and returns the cached child unless the type is
                // PCS_NON_EARTH or PCS_EARTH_LONGITUDE_LATITUDE, in which case the result is null.
                if (SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.PrjCoordSys_GetType(this.m_pUGPrjCoordSys) != UGC.tagPJCoordSysType.PCS_NON_EARTH && SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.PrjCoordSys_GetType(this.m_pUGPrjCoordSys) != UGC.tagPJCoordSysType.PCS_EARTH_LONGITUDE_LATITUDE)
                {
                    prjParameter = this.m_prjParameter;
                }
                return prjParameter;
            }
        }


        /// <summary>
        /// 获取地图投影方式。
        /// </summary>
        /// <remarks>
        /// <para>该属性获取投影坐标系类型的方式。该属性仅当 PrjCoordSys.Type 的类型为 SuperMap.Data.PrjCoordSysType.Predefined 和 SuperMap.Data.PrjCoordSysType.UserDefined
        ///  时有效，当 PrjCoordSys.Type 的类型为 SuperMap.Data.PrjCoordSysType.Earth 和 SuperMap.Data.PrjCoordSysType.NonEarth 时，该值为 null。</para>
        /// </remarks>
        /// <exception cref="System.ObjectDisposedException">所属 PrjCoordSys 对象已经释放。</exception> 
        public unsafe Projection Projection
        {
            get
            {
                this.CheckIsNotDisposed();
                Projection projection = null;
                // Same rule as PrjParameter: null for PCS_NON_EARTH and
                // PCS_EARTH_LONGITUDE_LATITUDE, the cached child otherwise.
                if (SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.PrjCoordSys_GetType(this.m_pUGPrjCoordSys) != UGC.tagPJCoordSysType.PCS_NON_EARTH && SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.PrjCoordSys_GetType(this.m_pUGPrjCoordSys) != UGC.tagPJCoordSysType.PCS_EARTH_LONGITUDE_LATITUDE)
                {
                    projection = this.m_projection;
                }
                return projection;
            }
        }

        /// <summary>
        /// 获取或设置坐标系统对象的类型。
        /// </summary>
        /// <remarks>
        /// <para>该属性决定该坐标系统是投影坐标系统、经纬度坐标系统或未知坐标系统。</para>
        /// <para>默认情况下，PrjCoordSys 对象的 SuperMap.Data.PrjCoordSysType.None 类型，代表该坐标系统为未知坐标系统：SuperMap.Data.PrjCoordSysType.None。</para>
        /// <para>该属性由于不可设置 SuperMap.Data.PrjCoordSysType.Earth 类型，因此 SuperMap.Data.PrjCoordSysType.Earth 类型的 PrjCoordSys 对象无法直接创建，可以通过用户自定义经纬度坐标系统的方式来创建，
        /// 即：通过设置 PrjCoordSys 对象的 GeoCoordSys 属性，GeoCoordSys.GeoPrime ，或 GeoCoordSys.GeoSpheroid 设置一个经纬度坐标系统来实现。</para>
        /// </remarks>
        /// <exception cref="System.ObjectDisposedException">所属 PrjCoordSys 对象已经释放。</exception> 
        public unsafe PrjCoordSysType Type
        {
            get
            {
                this.CheckIsNotDisposed();
                // Converts between the managed and native enums by a plain cast, which relies on
                // both enums using the same numeric values.
                return (PrjCoordSysType)SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.PrjCoordSys_GetType(this.m_pUGPrjCoordSys);
            }
            set
            {
                this.CheckIsNotDisposed();
                // The value goes to native code as is; this setter makes no range or type check of
                // its own.
                SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.PrjCoordSys_SetType(this.m_pUGPrjCoordSys, (UGC.tagPJCoordSysType)value);
            }
        }
        /// <summary>
        ///将指定版本的 PrjCoordSys 对象输出为表达投影坐标系统的 XML 字符串，该字符串在不同的产品或者新版本和以前的老版本之间的兼容性千差万别。
        /// </summary>
        /// <remarks>
        /// <para>输出表达投影坐标与统的 XML 可以避免 PrjCoordSys 对象类型的差别变化导致的向后兼容问题。</para>
        /// </remarks>
        /// <returns>String 类型，PrjCoordSys 对象的 XML 字符串。</returns>
        public string ToXML()
        {
            // Passes the fixed version argument 20070521 to the overload, the same value
            // FromXML(string) uses.
            return ToXML(20070521);
        }
        
        /// <summary>
        /// 根据指定的 XML，将该 XML 表达的 QFS 鑵版本投影坐标系统设置到当前 PrjCoordSys 对象中。
        /// </summary>
        /// <returns>Boolean 类型，当 XML 解析成功返回 true，否则返回 false。</returns>
        /// <param name="xml">用于设置坐标系统的 XML 字符串。</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FromXML(string xml)
        {
            return FromXML(xml, 20070521);
        }




        /// <summary>
        /// 转换为 EPSG:XXXXX 格式的编码。
        /// </summary>
        /// <remarks>
        /// 如果该坐标系没有对应的 EPSG 编码，则该方法返回 -1, 反之，如果该坐标系有对应的 EPSG 编码，则返回。
        /// </remarks>
        [Obsolete]
        public unsafe int ToEPSGCode()
        {
            CheckIsNotDisposed();
            // Returns the native result unchanged once the disposal check has passed.
            return SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.PrjCoordSys_ToEPSGCode(this.m_pUGPrjCoordSys);
        }


        /// <summary>
        /// 通过 EPSG 编码方式设置
        /// </summary>
        /// <param name="code">EPSG 编码。</param>
        /// <returns>如果设置成功返回 true，否则为 false。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool FromEPSGCode(int code)
        {
            CheckIsNotDisposed();
            bool result;
            // A nonzero native result means success and maps to true.
            if (pInvoke.PrjCoordSys_FromEPSGCode(this.m_pUGPrjCoordSys, code) == 0)
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 判断当前坐标系统与另外一个坐标系统表示相同的坐标系统。
        /// </summary>
        /// <remarks>
        /// <para>比较当前坐标系统与当前坐标系统 obj 是否为完全相同的坐标系统。以下情况认为两个坐标系统是完全相同的：
        /// <br></br>
        /// 1、两个坐标系统的参考投影 SuperMap.Data.Projection 相同；
        /// <br></br>
        /// 2、两个坐标系统的参考椭球体相同；
        /// <br></br>
        /// 3、地理坐标系统的中央子午线的经度相等；
        /// <br></br>
        /// 4、投影坐标系统的比例因子、假东、假北相等；(这里考虑到到 double 浮点数计算的误差，double 被判断为相等指两者的误差小于 0.00000000001)
        /// <br></br>
        /// 5、投影坐标系统与地理坐标系统相差的位置的经度，纬度相等。
        /// </para>
        /// </remarks>
        /// <param name="obj">用来和该坐标系进行比较的坐标系统。</param>
        /// <returns>当 obj 与该坐标系统相同时为 true，否则为 false。</returns>
        /// <exception cref="System.ObjectDisposedException">所属 PrjCoordSys 对象已经释放。</exception> 
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            // Only this object's pointer is checked for disposal; a disposed argument yields false
            // rather than an exception.
            if (this.m_pUGPrjCoordSys == null)
            {
                throw (new System.ObjectDisposedException("PrjCoordSys", ResourceStrings.GetString(ResourceStrings.HasDisposed)));
            }
            else
            {
                bool result;
                // Requires an exact runtime type match, so an instance of a derived type never
                // equals a plain PrjCoordSys; null gives false.
                if (obj != null && !(obj.GetType() != base.GetType()))
                {
                    if (object.ReferenceEquals(this, obj))
                    {
                        result = true;
                    }
                    else
                    {
                        // After the type check the cast cannot fail. What remains is whether the
                        // other wrapper still has a native pointer; the comparison itself is done
                        // by the native PrjCoordSys_Equals.
                        UGC.UGPrjCoordSys* pUGPrjCoordSys = null;
                        PrjCoordSys prjCoordSys = obj as PrjCoordSys;
                        if (prjCoordSys != null)
                        {
                            pUGPrjCoordSys = prjCoordSys.m_pUGPrjCoordSys;
                            if (pUGPrjCoordSys != null)
                            {
                                bool flag;
                                UGC.UGPrjCoordSys* pUGPrjCoordSys2 = pUGPrjCoordSys;
                                if (SuperMap.Data.Unmanage.NotExistDLLTest.NotExist.PrjCoordSys_Equals(this.m_pUGPrjCoordSys, pUGPrjCoordSys2) == 0)
                                {
                                    flag = false;
                                }
                                else
                                {
                                    flag = true;
                                }
                                result = flag;
                                return result;
                            }
                        }
                        result = false;
                    }
                    return result;
                }
                else
                {
                    result = false;
                }
                return result;
            }
        }

        #region IDisposable 成员
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing true goes through the disposability check, while false calls
            // ReleaseUnmanaged directly.
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                ReleaseUnmanaged();
            }
        }

        /// <summary>
        /// 释放在构造 PrjCoordSys 对象之前通过直接调用构造函数创建的 PrjCoordSys 对象的资源。
        /// <remarks>
        /// <para >由于 GeoCoordSys、PrjParameter、Projection 对象是从 PrjCoordSys 通过 SuperMap.PrjCoordSys.PrjCoordSys.GeoCoordSys， SuperMap.PrjCoordSys.PrjCoordSys.PrjParameter 和 SuperMap.PrjCoordSys.PrjCoordSys.Projection
        ///  得到的，因此，PrjCoordSys 对象被释放时，其已经得到的 GeoCoordSys、PrjParameter、Projection 对象也会一块被释放。</para>
        ///  <para>如果某个 PrjCoordSys 是某个对象的属性（比如 Layer.Datasource.DatasetGrid.PrjCoordSys属性），
        /// 这个时候 Dispose 掉这个 PrjCoordSys 后，相应的属性会抛出异常，如果是想再次对这个属性赋值，可以采用 set 方法。
        /// </para>
        /// </remarks>
        /// </summary>
        public void Dispose()
        {
            // SuppressFinalize runs only if Dispose(true) returns normally, so a non-disposable
            // wrapper whose Dispose throws keeps its finalization registration.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
