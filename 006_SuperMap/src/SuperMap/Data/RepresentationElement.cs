/*
 * Wraps a native representation element pointer and exposes its geometry, its representation type
 * and a custom value. Instances come only from CreateUGCManagedInstance, which leaves
 * m_isDisposable false, so the public Dispose throws InvalidOperationException for them. The
 * Geometry getter wraps the native geometry once and caches it. ClearHandle and the Geometry
 * setter detach that cached wrapper. Type converts between the managed and native enums through
 * two switch mappers that must stay mirror images. CustomValue is kept only in a managed field,
 * and the setter restricts it to a fixed set of primitive types.
 */
using System;
using System.Text;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data
{
    /// <summary>
    /// 动态要素。
    /// <para>
    /// 动态要素是动态对象（DynamicObject）的构成元素。动态要素类型（Type）：
    /// 1. 微软原生类型（boolean，float，double，integer，long，string，date等）；
    /// 2. 图形类型，即原几何对象和原风格对象；
    /// 3. 风格类型，为自定义风格对象。
    /// </para>
    /// </summary>
    public partial class RepresentationElement : IDisposable
    {
        /// <summary>
        /// Null means the wrapper has been detached by ClearHandle. Every public accessor throws
        /// ObjectDisposedException in that state.
        /// </summary>
        private unsafe UGC.UGRepresentationElement* m_pUGRepresentationElement;
        /// <summary>
        /// Managed wrapper around the element's native geometry. It is created lazily by the
        /// Geometry getter and cleared when the geometry is replaced or the handle is dropped.
        /// </summary>
        private Geometry m_geometry;
        private RepresentationType m_elementType;
        /// <summary>
        /// Stored only on the managed side. The setter never forwards it to the native element.
        /// </summary>
        private object m_customValue;

        /// <summary>
        /// 是否自身分配自身内存。值为false时表示为内部创建，用户不能调用dispose()或析构。
        /// </summary>
        private bool m_isDisposable = false;

        /// <summary>
        /// Private, so instances are built through CreateUGCManagedInstance.
        /// </summary>
        private unsafe RepresentationElement(UGC.UGRepresentationElement* pUGRepresentationElement)
        {
            m_pUGRepresentationElement = pUGRepresentationElement;
            m_isDisposable = false;
        }

        /// <summary>
        /// 返回本对象的UGC对象指针
        /// </summary>
        internal unsafe UGC.UGRepresentationElement* ugcHandle
        {
            get { return m_pUGRepresentationElement; }
        }

        /// <summary>
        /// <para >清空动态对象删除其中的动态几何与样式对象</para>
        /// </summary>
        internal unsafe void ClearHandle()
        {
            // Drops the pointer without releasing the native object, and detaches the cached
            // geometry wrapper so it cannot keep using a stale handle.
            m_pUGRepresentationElement = null;
            if (m_geometry != null)
            {
                m_geometry.ClearHandle();
                m_geometry = null;
            }
        }

        /// <summary>
        /// 利用一个UGCRepresentationElement对象构造一个托管动态要素
        /// </summary>
        /// <param name="pUGRepresentationElement">用来构造动态要素的UGC对象指针</param>
        /// <param name="customValue">用来构造动态要素的托管对象</param>
        /// <returns>一个动态要素对象</returns>
        internal unsafe static RepresentationElement CreateUGCManagedInstance(UGC.UGRepresentationElement* pUGRepresentationElement, object customValue)
        {
            // The assignment goes through the CustomValue setter. A null pointer therefore makes
            // creation throw ObjectDisposedException, and an unsupported value type makes it throw
            // ArgumentException.
            RepresentationElement representationElement = new RepresentationElement(pUGRepresentationElement);
            representationElement.m_isDisposable = false;
            representationElement.CustomValue = customValue;
            return representationElement;
        }
        
        /// <summary>
        /// Maps native element types to RepresentationType one to one. Any unlisted native value
        /// throws InvalidEnumArgumentException.
        /// </summary>
        internal static RepresentationType ToRepresentationType(UGC.UGRepresentationElement.UGRepresentationElementType value)
        {
            RepresentationType retValue;

            switch (value)
            {
                case UGC.UGRepresentationElement.UGRepresentationElementType.UGCRete_Original:
                    retValue = RepresentationType.Original;
                    break;
                case UGC.UGRepresentationElement.UGRepresentationElementType.UGCRete_Style:
                    retValue = RepresentationType.Style;
                    break;
                case UGC.UGRepresentationElement.UGRepresentationElementType.UGCRete_Geometry:
                    retValue = RepresentationType.Geometry;
                    break;
                case UGC.UGRepresentationElement.UGRepresentationElementType.UGCRete_GeometryAndStyle:
                    retValue = RepresentationType.GeometryAndStyle;
                    break;
                case UGC.UGRepresentationElement.UGRepresentationElementType.UGCRete_Invisible:
                    retValue = RepresentationType.Invisible;
                    break;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(RepresentationType));
            }

            return retValue;
        }

        /// <summary>
        /// Inverse of ToRepresentationType. A new member must be added to both switches, or that
        /// member will throw in one direction.
        /// </summary>
        internal static UGC.UGRepresentationElement.UGRepresentationElementType ToUGRepresentationElementType(RepresentationType value)
        {
            UGC.UGRepresentationElement.UGRepresentationElementType retValue;

            switch (value)
            {
                case RepresentationType.Original:
                    retValue = UGC.UGRepresentationElement.UGRepresentationElementType.UGCRete_Original;
                    break;
                case RepresentationType.Style:
                    retValue = UGC.UGRepresentationElement.UGRepresentationElementType.UGCRete_Style;
                    break;
                case RepresentationType.Geometry:
                    retValue = UGC.UGRepresentationElement.UGRepresentationElementType.UGCRete_Geometry;
                    break;
                case RepresentationType.GeometryAndStyle:
                    retValue = UGC.UGRepresentationElement.UGRepresentationElementType.UGCRete_GeometryAndStyle;
                    break;
                case RepresentationType.Invisible:
                    retValue = UGC.UGRepresentationElement.UGRepresentationElementType.UGCRete_Invisible;
                    break;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(RepresentationType));
            }
            return retValue;
        }

        #region IDispose 成员

        /// <summary>
        /// 释放 RepresentationElement 对象。
        /// </summary>
        /// <param name="disposing">true则同时释放托管资源和非托管资源，false为只释放非托管资源。</param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // When disposing is true, the call goes through DisposeManagedResource, which checks
            // m_isDisposable before releasing anything. When it is false, the call goes straight
            // to DisposeUGCObject.
            if (disposing)
            {
                DisposeManagedResource();
            }
            else
            {
                DisposeUGCObject();
            }
        }

        #endregion

        #region 方法区
        /// <summary>
        /// 销毁本对象
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Reached only if Dispose(true) did not throw. For a non-disposable instance the
            // exception propagates first, and finalization is not suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 释放托管资源
        /// </summary>
        private void DisposeManagedResource()
        {
            // Rejects disposal of wrappers over internally created elements, which this class
            // creates with the flag false.
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }

            DisposeUGCObject();
        }
        #endregion
        
       

        /// <summary>
        /// 动态要素资源类型，包含几何或样式类型。如果type值，指定为RepresentationType.Geometry，那么Geometry属性返回动态要素原几何对象。
        /// 如果Type值指定为RepresentationType.Style，那么Geometry属性返回动态要素原样式对象。
        /// </summary>
        public unsafe Geometry Geometry
        {
            get
            {
                if (m_pUGRepresentationElement == null)
                {
                    throw new ObjectDisposedException("RepresentationElement", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // The native pointer is fetched on every read, but once a wrapper is cached it is
                // returned without comparing it to this pointer. When the native geometry is null
                // and nothing is cached, the getter returns null.
                UGC.UGGeometry* pUGCGeometry = UGC.UGRepresentationElementPro.GetGeometry(m_pUGRepresentationElement);

                if ((pUGCGeometry != null) && (m_geometry == null))
                {
                    m_geometry = Geometry.CreateUGCManagedInstance(pUGCGeometry);
                }

                return m_geometry;
            }

            set
            {
                if (m_pUGRepresentationElement == null)
                {
                    throw new ObjectDisposedException("RepresentationElement", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                if (value == null)
                {
                    // Clearing uses a null native geometry and detaches any cached wrapper.
                    UGC.UGRepresentationElementPro.SetGeometry(m_pUGRepresentationElement, null);
                    if (m_geometry != null)
                    {
                        m_geometry.ClearHandle();
                        m_geometry = null;
                    }
                }
                else
                {
                    // A disposed argument is rejected before the native element is changed.
                    if (value.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    // The cached m_geometry is detached on a non-null set, so the getter wraps the
                    // geometry the element now refers to.
                    UGC.UGRepresentationElementPro.SetGeometry(m_pUGRepresentationElement, value.ugcHandle);
                    // The passed wrapper is left intact when it was also the cached one, since the
                    // caller still holds it. For example, after getting g and setting g again, g
                    // keeps its handle, the cache becomes null, and the next get builds a new
                    // wrapper.
                    if (m_geometry != null && !object.ReferenceEquals(m_geometry, value))
                    {
                        m_geometry.ClearHandle();
                    }
                    m_geometry = null;
                }
            }
        }

        /// <summary>
        /// 动态要素类型。
        /// </summary>
        public unsafe RepresentationType Type
        {
            get
            {
                if (m_pUGRepresentationElement == null)
                {
                    throw new ObjectDisposedException("RepresentationElement", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The native int is cast to the native enum and then mapped. An unknown native
                // value throws InvalidEnumArgumentException.
                return ToRepresentationType((UGC.UGRepresentationElement.UGRepresentationElementType)UGC.UGRepresentationElementPro.GetType(m_pUGRepresentationElement));
            }

            set
            {
                if (m_pUGRepresentationElement == null)
                {
                    throw new ObjectDisposedException("RepresentationElement", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Managed value goes to native enum and then to int. An undefined
                // RepresentationType value throws before the native call.
                UGC.UGRepresentationElementPro.SetTypeDynamic(m_pUGRepresentationElement, (int)ToUGRepresentationElementType(value));
            } 
        }

        /// <summary>
        /// 设置动态要素资源值。动态要素资源所存储的值是什么类型，则返回什么类型。
        /// </summary>
        public unsafe object CustomValue
        {
            get
            {
                if (m_pUGRepresentationElement == null)
                {
                    throw new ObjectDisposedException("RepresentationElement", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Returns the last accepted value, or null if nothing was set.
                return m_customValue;
            }


            set
            {
                if (m_pUGRepresentationElement == null)
                {
                    throw new ObjectDisposedException("RepresentationElement", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                if (value != null)
                {
                    Type objValueType = value.GetType();
                    // The check uses exact runtime type equality. A boxed int 5 passes, while 5u,
                    // a decimal, an sbyte, an enum value or any array other than byte[] throws
                    // ArgumentException. Null skips the check and is stored.
                    if (objValueType != typeof(string) &&
                        objValueType != typeof(DateTime) &&
                        objValueType != typeof(Double) &&
                        objValueType != typeof(Single) &&
                        objValueType != typeof(Int64) &&
                        objValueType != typeof(Int32) &&
                        objValueType != typeof(Byte) &&
                        objValueType != typeof(Int16) &&
                        objValueType != typeof(Boolean) &&
                        objValueType != typeof(Byte[]))
                    {
                        //如果value的类型不符合上面的要求，则会抛出异常
                        throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.ArgumentTypeInvalid), "value");
                    }
                }

                m_customValue = value;

            }
        }
    }
}
