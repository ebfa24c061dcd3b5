/*
 * Wraps a native 3D model geometry, held in the inherited m_pGeometry pointer, and exposes its
 * model, its longitude/latitude flag, its node animation and its projected area through calls into
 * the UGC layer. Every public member first checks that the pointer is non-null and throws
 * ObjectDisposedException otherwise. The internal constructor either clones the native object or
 * adopts the pointer it is given. The node animation wrapper is created on first read and cached.
 * Disposal always ends in the base class, whichever path is taken.
 */
using System;
using System.Data;
using System.Text;
using SuperMap.Data;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data
{
    /// <summary>
    /// <para >GeoModel3D 对象指由几何点直接指定空间位置的模型体对象。</para>
    /// </summary>	
    public partial class GeoModel3D : Geometry3D
    {
        /// <summary>
        /// Cached wrapper for the native node animation info. It is filled on the first successful
        /// read of NodeAnimation and reused after that.
        /// </summary>
        private NodeAnimation m_nodeAnimation;

        /// <summary>
        /// GeoModel3D 构造函数 
        /// </summary>
        /// <param name="pGeoModel"></param>
        /// <param name="cloneable"></param>
        internal unsafe GeoModel3D(UGC.UGGeoModelPro* pGeoModel, bool cloneable)
        {
            // This flag turns true only after m_pGeometry has been assigned. If Clone throws, the
            // finally block sees false and runs base.Dispose(true) before the exception leaves the
            // constructor.
            bool constructSuceded = false;
            try
            {
                // With cloneable true the wrapper holds the native copy made by Clone. Otherwise
                // it holds the passed pointer itself.
                if (cloneable)
                {
                    this.m_pGeometry = UGC.UGGeometryPro.Clone((UGC.UGGeometry*)pGeoModel);
                    constructSuceded = true;
                    return;
                }
                this.m_pGeometry = (UGC.UGGeometry*)pGeoModel;
                constructSuceded = true;
                return;
            }
            finally
            {
                if (!constructSuceded)
                {
                    //处理构造函数结束构造失败以后的清理逻辑
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 返回模型。
        /// </summary>
        public unsafe Model Model
        {
            get
            {
                UGC.UGGeometry* pUGCGeometry = m_pGeometry;
                if (pUGCGeometry == null)
                {
                    throw new ObjectDisposedException("GeoModel3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }


                // A new Model wrapper is built on every read around the same native pointer, so
                // two reads return distinct Model objects.
                return new Model((UGC.UGGeoModelPro*)pUGCGeometry);
            }
            set
            {
                if (m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoModel3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                if (value == null)
                {
                    throw new ArgumentNullException("model", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }

                // A fresh native model node is allocated for each set. If allocation yields null,
                // pModeNode stays null and is still passed on to Clone and SetModel.
                UGC.UGModelNode* pNewModeNode = UGC.UGCObject.UGCNew(UGC.UGConstants.UGC_TYPE_MODELNODE);
                UGC.UGModelNode* pModeNode;
                bool succeeded = false;
                try
                {
                    if (pNewModeNode != null)
                    {
                        pModeNode = UGC.UGModelNodePro.GetModelNode(pNewModeNode);
                        succeeded = true;
                    }
                    else
                    {
                        pModeNode = null;
                        succeeded = true;
                    }
                }
                finally
                {
                    // Both branches set succeeded, so the native node is deleted only when
                    // GetModelNode throws.
                    if (!succeeded)
                    {
                        UGC.UGCObject.UGCDelete(pNewModeNode);
                    }
                }

                // The value's native model is copied into the new node rather than attached
                // directly, and SetModel then hands the new node to this geometry.
                UGC.UGModelNodePro.Clone(pModeNode, value.ugcHandle);
                UGC.UGGeoModelPro.SetModel((UGC.UGGeoModelPro*)m_pGeometry, pModeNode, 1);
            }
        }

        /// <summary>
        /// 判断模型的坐标值是否是经纬度。
        /// </summary>
        public unsafe bool IsLonLat
        {
            get
            {
                UGC.UGGeometry* pUGCGeometry = m_pGeometry;
                if (pUGCGeometry == null)
                {
                    throw new ObjectDisposedException("GeoModel3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }


                // The native byte flag maps to true for any nonzero value. For example, 1 or 2
                // gives true and 0 gives false.
                return (UGC.UGGeoModelPro.GetIsLonLat((UGC.UGGeoModelPro*)pUGCGeometry) == 0 ? false : true);
            }
            set
            {
                UGC.UGGeometry* pUGCGeometry = m_pGeometry;
                if (pUGCGeometry == null)
                {
                    throw new ObjectDisposedException("GeoModel3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // Stores the flag as byte 1 or 0.
                UGC.UGGeoModelPro.SetIsLonLat((UGC.UGGeoModelPro*)pUGCGeometry, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// 获取节点动画信息
        /// </summary>
        public unsafe NodeAnimation NodeAnimation
        {
            get
            {
                UGC.UGGeometry* pUGCGeometry = m_pGeometry;
                if (pUGCGeometry == null)
                {
                    throw new ObjectDisposedException("GeoModel3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                if (m_nodeAnimation == null)
                {
                    UGC.UGGeoModelPro* pUGCGeoModel = (UGC.UGGeoModelPro*)(pUGCGeometry);
                    // The native animation info is created only when it is absent, so the first
                    // read of this property can change the native object.
                    if (UGC.UGGeoModelPro.GetNodeAnimationInfo(pUGCGeoModel) == null)
                    {
                        UGC.UGGeoModelPro.InitNodeAnimationInfo(pUGCGeoModel);
                    }
                    UGC.UGNodeAnimationInfo* handle = UGC.UGGeoModelPro.GetNodeAnimationInfo(pUGCGeoModel);

                    // If the info is still null after initialisation, the cache stays null and
                    // null is returned. The next read then tries again.
                    if (handle != null)
                        m_nodeAnimation = new NodeAnimation(handle);
                }
                return m_nodeAnimation;
            }
        }

        /// <summary>
        /// 返回对象的投影面积。
        /// </summary>
        public unsafe double Area
        {
            get
            {
                UGC.UGGeometry* pUGCGeometry = m_pGeometry;
                if (pUGCGeometry == null)
                {
                    throw new ObjectDisposedException("GeoModel3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return UGC.UGGeoModelPro.GetArea((UGC.UGGeoModelPro*)pUGCGeometry, 2);
            }
        }

        /// <summary>
        /// 当前 GeoModel3D 对象克隆。利用克隆可以得到与源对象相同的对象。
        /// </summary>
        /// <returns>GeoModel3D 的拷贝。</returns>
        public override unsafe Geometry Clone()
        {
            UGC.UGGeometry* pUGCGeometry = m_pGeometry;
            if (pUGCGeometry == null)
            {
                throw new ObjectDisposedException("GeoModel3D", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            // Builds the copy from this instance through another constructor overload, after the
            // disposed check.
            return new GeoModel3D(this);
        }

        #region IDispose 成员
        /// <summary>
        /// When disposing is true, a non-disposable instance throws from DisposeManagedResource.
        /// The finally block still runs base.Dispose(true) before the exception propagates.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeManagedResource();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The non-disposing path runs DisposeUGCObject and then always reaches
                // base.Dispose(false).
                try
                {
                    this.DisposeUGCObject();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// 释放托管资源
        /// </summary>
        private void DisposeManagedResource()
        {
            // m_isDisposable is inherited. When it is false, this throws
            // InvalidOperationException.
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
        }

        /// <summary>
        /// 释放非托管资源
        /// </summary>
        private unsafe void DisposeUGCObject()
        {

        }
        #endregion
    }
}
