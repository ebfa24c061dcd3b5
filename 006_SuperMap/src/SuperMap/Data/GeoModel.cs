/*
 * Wraps a native model geometry and exposes its animation and node animation as managed wrappers
 * that are created on first use and cached. Every constructor uses the same guard: a success flag
 * is set as the last step, and if any step threw, the finally block calls base.Dispose(true) so a
 * half-built object releases what it already holds. The property getters and Clone check the
 * inherited native pointer first and throw ObjectDisposedException once it is null. The cached
 * wrappers point into this model's native data, so disposal calls ClearHandle on each of them and
 * drops the caches before calling base.Dispose.
 */
namespace SuperMap.Data
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Runtime.ExceptionServices;
    using System.Collections;

    /// <summary>
    /// <para>
    /// 模型对象类。
    /// </para>
    /// <para>
    /// 模型可包含网格、动画和节点动画信息。
    /// </para>
    /// </summary>
    public partial class GeoModel : Geometry3D
    {
        //用来存储获取的Mesh对象
        private Meshes m_meshes;
        //用来存储获取的动画对象
        private Animation m_animation;
        //用来存储获取的节点动画对象
        private NodeAnimation m_nodeAnimation;
        //用来存储构建的Marker3D对象
        private unsafe void* m_pMarker3D;

        /// <summary>
        /// <para>
        /// 根据指定的模型对象构造一个新的 <see cref="GeoModel"/> 对象。
        /// </para>
        /// </summary>
        /// <param name="geoModel">指定模型。</param>
        public unsafe GeoModel(GeoModel geoModel)
        {
            // Set to true only after every step has succeeded; the finally block reads it to
            // decide whether to dispose the partially built object.
            bool hasSuccess = false;
            try
            {
                if (geoModel == null)
                {
                    throw new ArgumentNullException("geoModel", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }
                if (geoModel.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("geoModel", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // InitialGeoModel must run first so that this.m_pGeometry exists as a target;
                // SetGeometryValue then copies the source's native geometry into it.
                this.InitialGeoModel();
                GeotypeUtils.SetGeometryValue(geoModel.m_pGeometry,this.m_pGeometry);
                hasSuccess = true;
            }
            finally
            {
                if (!hasSuccess)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public GeoModel()
        {
            bool hasSuccess = false;
            try
            {
                this.InitialGeoModel();
                this.Name = string.Empty;
                hasSuccess = true;
            }
            finally
            {
                if (!hasSuccess)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Wraps an existing native model. With cloneable true it works on a native clone; with
        /// false it adopts the given pointer itself, so the caller and this object then refer to
        /// the same native model.
        /// </summary>
        internal unsafe GeoModel(UGNamespace.UGGeoModel* pGeoModel, [MarshalAs(UnmanagedType.U1)] bool cloneable)
        {
            bool hasSuccess = false;
            try
            {
                if (cloneable)
                {
                    this.m_pGeometry = GeotypeUtils.Clone((UGNamespace.UGGeometry*)pGeoModel);
                }
                else
                {
                    this.m_pGeometry = (UGNamespace.UGGeometry*)pGeoModel;
                }
                this.m_pMarker3D = null;
                hasSuccess = true;
            }
            finally
            {
                if (!hasSuccess)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Runs on explicit disposal. It throws InvalidOperationException unless the inherited
        /// m_isDisposable flag is true, and only then clears the cached wrappers.
        /// </summary>
        private void PrivateDispose()
        {
            if (!base.m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));    
            }
            this.PrivateDisposeUnManagedRes();
            
        }

        //释放Meshes和Animation中每个对象的非托管指针。
        private void PrivateDisposeUnManagedRes()
        {
            // Each cached wrapper is only detached through ClearHandle, not disposed, and its
            // cache field is then set to null; caches that were never created are null and are
            // skipped.
            Meshes meshes = this.m_meshes;
            if (meshes != null)
            {
                System.Collections.IEnumerator enumerator;

                // The enumerator is disposed in the finally block when it implements IDisposable,
                // the same cleanup a foreach loop performs.
                enumerator = meshes.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        Mesh item = (Mesh)enumerator.Current;
                        item.ClearHandle();
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }

                this.m_meshes = null;
            }
            
            Animation animation = this.m_animation;
            if (animation != null)
            {
                animation.ClearHandle();
                this.m_animation = null;
            }
            NodeAnimation nodeAnimation = this.m_nodeAnimation;
            if (nodeAnimation != null)
            {
                nodeAnimation.ClearHandle();
                this.m_nodeAnimation = null;
            }

            
        }

        /// <summary>
        /// <para>
        /// 返回模型对象的动画信息。
        /// </para>
        /// <para>
        /// 若模型没有模型数据则返回null。
        /// </para>
        /// </summary>
        public unsafe Animation Animation
        {
            // The wrapper is built from the native model data on first access and cached. When the
            // model has no model data, nothing is cached and null is returned, so each later call
            // checks again.
            get
            {
                UGNamespace.UGGeometry* pGeoHandle = this.m_pGeometry;
                if (pGeoHandle == null)
                {
                    throw new ObjectDisposedException("GeoModel", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                if (this.m_animation == null)
                {
                    UGNamespace.UGGeoModel* pUGModel = (UGNamespace.UGGeoModel*)pGeoHandle;
                    if (pUGModel->GetModelData() != null)
                    {
                        UGNamespace.UGAnimation* pUGAni = pUGModel->GetModelData()->GetUGAni();
                        this.m_animation = new Animation(pUGAni);
                    }

                }
                return this.m_animation;
            }
        }

        /// <summary>
        ///  返回骨骼网格的节点动画信息。
        /// </summary>
        public unsafe NodeAnimation NodeAnimation
        {
            get
            {
                UGNamespace.UGGeometry* pGeoHandle = this.m_pGeometry;
                if (pGeoHandle == null)
                {
                    throw new ObjectDisposedException("GeoModel", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                if (this.m_nodeAnimation == null)
                {
                    // If the native node animation info has not been built yet,
                    // UpdateNodeAnimationInfo is asked to build it and the pointer is read again.
                    // It can still be null; the property then returns null and tries again on the
                    // next call.
                    UGNamespace.ModelDataInfo* pModelData = ((UGNamespace.UGGeoModel*)pGeoHandle)->GetModelData();
                    if (pModelData != null)
                    {
                        if (pModelData->GetNodeAnimationInfo() == null)
                        {
                            pModelData->UpdateNodeAnimationInfo();
                        }
                        UGNamespace.UGNodeAnimationInfo* pUGNA = pModelData->GetNodeAnimationInfo();
                        if (pUGNA != null)
                        {
                            this.m_nodeAnimation = new NodeAnimation(pUGNA);
                        }
                    }
                }
                return this.m_nodeAnimation;
            }
        }


        /// <summary>
        /// 复制一个模型对象。
        /// </summary>
        /// <returns>模型对象。</returns>
        public override unsafe Geometry Clone()
        {
            // Checking here as well makes a disposed model report "GeoModel" as the object name,
            // instead of the copy constructor's "geoModel" parameter name.
            if (m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoModel", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return new GeoModel(this);
        }


        /// <summary>
        /// 释放模型对象占用的所有资源。
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Explicit disposal goes through PrivateDispose, which throws when the object is not
            // disposable; the finally block still runs base.Dispose(true) before that exception
            // propagates. The finalizer path skips the disposable check and only clears the
            // wrappers.
            if (disposing)
            {
                try
                {
                    this.PrivateDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.PrivateDisposeUnManagedRes();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

    }
}
