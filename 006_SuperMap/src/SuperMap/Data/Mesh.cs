/*
 * Wraps a native UGC mesh and its optional material so that managed code can read and replace the
 * material of a mesh held elsewhere. CreateUGCManagedIntance builds instances around existing
 * pointers, and the constructor sets m_isDisposable to false, so an explicit Dispose() throws
 * InvalidOperationException while the finalizer takes the unchecked path. The Material property
 * creates a native material the first time one is needed and copies incoming materials into it
 * with Reset instead of storing them.
 */
using System;
using System.Text;

namespace SuperMap.Data
{
    /// <summary>
    /// <para>
    /// {@codeLink SuperMap.Data.Mesh}，网格体，是三维模型的描述载体，由大量渲染面片构成，一般所说的3ds、obj模型数据，就
    /// 是多个Mesh对象的集合。Mesh具有三级结构：Mesh、SubMesh和Facet，一个Mesh对象包含了许多的SubMesh对象，而一个
    /// SubMesh对象又包含了许多个Facet对象。
    /// </para>
    /// <para>
    /// Mesh类用来表示网格体，它不能被直接实例化，只能通过三维模型的描述载体间接实例化。
    /// </para>
    /// </summary>
    public partial class Mesh : IDisposable
    {
        #region members
        /// <summary>
        /// Native mesh this wrapper does not allocate. Once ClearHandle nulls it, both accessors of
        /// Material throw ObjectDisposedException.
        /// </summary>
        private unsafe UGC.UGMesh* m_pMesh;
        /// <summary>
        /// Managed wrapper for the mesh's material. It stays null until the constructor receives a
        /// material pointer or the Material property creates one.
        /// </summary>
        private Material m_material = null;
        /// <summary>
        /// Set to false by the constructor, which makes Dispose() throw InvalidOperationException
        /// from CheckedInternalDispose.
        /// </summary>
        private bool m_isDisposable = false;
        #endregion

        #region private constructor
        private unsafe Mesh(UGC.UGMesh* pMesh, UGC.UGMaterial* pMaterial)
        {
            m_pMesh = pMesh;
            // A null material pointer leaves m_material null, and the Material property fills it
            // in later.
            if (pMaterial != null)
            {
                m_material = Material.CreateUGCManagedInstance(pMaterial);
            }

            m_isDisposable = false;
        }

        /// <summary>
        /// Follows the same allocate-then-construct-in-place pattern as the style allocator. A null
        /// block gives a null result, and if UGMaterialConstruct throws, its raw block is deleted
        /// in the finally block.
        /// </summary>
        private static unsafe UGC.UGMaterial* NewUGMaterial()
        {
            UGC.UGMaterial* pMemory = UGContainer.@new(240ul);
            bool isConstructed = false;
            UGC.UGMaterial* pMaterial = null;
            try
            {
                if (pMemory != null)
                {
                    pMaterial = UGContainer.UGMaterialConstruct(pMemory);
                }
                isConstructed = true;
            }
            finally
            {
                if (!isConstructed)
                {
                    UGContainer.delete(pMemory);
                }
            }
            return pMaterial;
        }
        #endregion

        #region internal handle manipulators
        internal unsafe UGC.UGMesh* ugcHandle
        {
            get
            {
                return this.m_pMesh;
            }
        }

        internal Material GetInternalMaterial()
        {
            return this.m_material;
        }

        internal static unsafe Mesh CreateUGCManagedIntance(UGC.UGMesh* pMesh, UGC.UGMaterial* pMaterial)
        {
            return new Mesh(pMesh, pMaterial);
        }

        /// <summary>
        /// Detaches the mesh pointer and the material wrapper's handle without destroying either,
        /// then drops the wrapper reference.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            this.m_pMesh = null;
            if (m_material != null)
            {
                this.m_material.ClearHandle();
                this.m_material = null;
            }
        }

        /// <summary>
        /// Assigns the other mesh's native contents into this mesh, then resets the material.
        /// Reading value.Material can also create a material on value itself.
        /// </summary>
        internal unsafe void Reset(Mesh value)
        {
            UGContainer.UGMeshAssign(this.m_pMesh, value.m_pMesh);
            // The Material getter creates a material when the mesh had none.
            this.Material.Reset(value.Material);
        }
        #endregion

        #region dispose
        private void CheckedInternalDispose()
        {
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }

            this.InternalDispose();
        }

        /// <summary>
        /// 释放 Mesh 对象。
        /// </summary>
        /// <param name="disposing">是否进行 disposing 操作。为 True 时进行，为 False 时不进行。</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Explicit disposal is refused unless m_isDisposable is set. The finalizer path goes
            // straight to InternalDispose.
            if (disposing)
            {
                this.CheckedInternalDispose();
            }
            else
            {
                this.InternalDispose();
            }
        }

        /// <summary>
        /// 终结器。
        /// </summary>
        ~Mesh()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// 释放Mesh对象所占用的资源。
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region properties

        /// <summary>
        /// 用于设置或获取Mesh的材质。
        /// </summary>
        /// <remarks>
        /// 获取时若 Mesh 尚无材质，则创建一个新的材质。
        /// </remarks>
        public unsafe Material Material
        {
            get
            {
                if (this.m_pMesh == null)
                {
                    throw new ObjectDisposedException("Mesh", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                if (m_material == null)
                {
                    m_material = Material.CreateUGCManagedInstance(NewUGMaterial());
                }

                return this.m_material;
            }
            set
            {
                if (this.m_pMesh == null)
                {
                    throw new ObjectDisposedException("Mesh", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // value is never stored. After the null and disposed checks, its state is applied
                // to this mesh's own material wrapper through Reset, so the caller keeps its
                // object.
                if (value == null)
                {
                    throw new ArgumentNullException("value", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                if (m_material == null)
                {
                    m_material = Material.CreateUGCManagedInstance(NewUGMaterial());
                }
                this.m_material.Reset(value);
            }
        }


        #endregion
    }
}
