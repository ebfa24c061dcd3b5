/*
 * Wraps a native UGMaterial pointer and exposes its diffuse, ambient, specular and emission colors
 * and its shininess as .NET values, converting them on every get and set. The public constructors
 * allocate a new native material and mark the wrapper as its owner, while CreateUGCManagedInstance
 * wraps an existing pointer without taking ownership. Every property and ToString checks the
 * pointer first and throws ObjectDisposedException once it is null. The pointer becomes null after
 * disposal, after ClearHandle, or when native allocation returned null. Dispose frees the native
 * object only for owning wrappers and refuses to run on borrowed ones.
 */
namespace SuperMap.Data
{
    using System;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Text;

    public partial class Material : IDisposable
    {
        // Fields
        private unsafe UGNamespace.UGMaterial* m_pMaterial;
        // Methods
        public unsafe Material(Material material)
        {
            // A source whose handle is already null counts as disposed, so copying from it is
            // rejected with ArgumentException instead of producing an empty material.
            if (material.m_pMaterial != null)
            {
                UGNamespace.UGMaterial* material2 = UGNamespace.UGMaterial.New();
                if (material2 != null)
                {
                    // The fresh native object and the source pointer go to Copy, whose result
                    // becomes this wrapper's handle, marked as owned so this wrapper alone is
                    // responsible for destroying it.
                    this.m_pMaterial = UGNamespace.UGMaterial.Copy(material2, material.m_pMaterial);
                    this.m_isDisposable = true;
                    return;
                }
                // Reached only when New returned null: the wrapper is left without a handle, so
                // any later property access throws ObjectDisposedException.
                this.m_pMaterial = null;
            }
            else
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.HasDisposed), "material");
            }
            // Only the failed-allocation path gets here; ownership is still set so a later Dispose
            // is allowed and simply finds nothing to destroy.
            this.m_isDisposable = true;
        }
        public unsafe Material()
        {
            UGNamespace.UGMaterial* material = UGNamespace.UGMaterial.New();
            if (material != null)
            {
                // Create is applied to the newly allocated object and its result is kept as an
                // owned handle; a null allocation instead leaves the wrapper in the disposed state
                // from the start.
                this.m_pMaterial = UGNamespace.UGMaterial.Create(material);
                this.m_isDisposable = true;
            }
            else
            {
                this.m_pMaterial = null;
                this.m_isDisposable = true;
            }
        }

        /// <summary>
        /// Borrowing constructor: m_isDisposable is false, so neither Dispose nor ReleaseHandle
        /// will destroy this pointer.
        /// </summary>
        private unsafe Material(UGNamespace.UGMaterial* pMaterial)
        {
            this.m_pMaterial = pMaterial;
            this.m_isDisposable = false;
        }

        // Properties
        internal unsafe UGNamespace.UGMaterial* ugcHandle
        {
           get { return this.m_pMaterial; }
        }
        /// <summary>
        /// Gives a view of a native material held elsewhere; calling Dispose on the result throws
        /// InvalidOperationException.
        /// </summary>
        internal static unsafe Material CreateUGCManagedInstance(UGNamespace.UGMaterial* pMaterial)
        {
           return new Material(pMaterial);
        }
        internal unsafe void Reset(Material material)
        {
            // Assign copies the source's native state into this wrapper's existing native object,
            // keeping this handle. When the source is already cleared, this handle is dropped
            // without being destroyed, leaving the wrapper in the disposed state.
            UGNamespace.UGMaterial* pMaterial = material.m_pMaterial;
            if (pMaterial == null)
            {
                this.m_pMaterial = null;
            }
            else
            {
                UGNamespace.UGMaterial.Assign(this.m_pMaterial, pMaterial);
            }
        }
        internal unsafe void ClearHandle()
        {
            // Detaches the pointer without destroying it; afterwards the wrapper behaves as
            // disposed.
            this.m_pMaterial = null;
        }
        private unsafe void ReleaseHandle()
        {
           // Destroys the native object only when this wrapper owns it, but nulls the pointer in
           // every case. A second call therefore does nothing more, which also makes a repeated
           // Dispose harmless.
           if (this.m_isDisposable)
           {
              UGNamespace.UGMaterial* material = this.m_pMaterial;
              if (material != null)
              {
                 UGNamespace.UGMaterial.Destroy(material);
              }
           }
           this.m_pMaterial = null;
        }
        private void DoDispose()
        {
           // Explicit disposal of a borrowed wrapper throws and leaves its pointer in place, so
           // the native object held elsewhere stays usable through this wrapper.
           if (!this.m_isDisposable)
           {
              throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
           }
            this.ReleaseHandle();
        }
        // Properties
        public unsafe Color Diffuse
        {
            get
            {
                UGNamespace.UGMaterial* material = this.m_pMaterial;
                if (material == null)
                {
                    ObjectDisposedException exception = new ObjectDisposedException(typeof(Material).Name, ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    throw exception;
                }
                // ToColor turns the native color data into a Color; the same conversion serves all
                // four color properties.
                return ToColor(UGNamespace.UGMaterial.GetDiffuse(material), 4);
            }
            set
            {
                if (this.m_pMaterial != null)
                {
                    // ToUGfloatArray returns an unmanaged buffer, which FreeHGlobal releases right
                    // after SetDiffuse, so the buffer exists only for that one call.
                    float* numPtr = ToUGfloatArray(value);
                    UGNamespace.UGMaterial.SetDiffuse(this.m_pMaterial, numPtr);
                    Marshal.FreeHGlobal((IntPtr)((void*)numPtr));
                }
                else
                {
                    ObjectDisposedException exception = new ObjectDisposedException(typeof(Material).Name, ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    throw exception;
                }
            }
        }

        public unsafe Color Ambient
        {
            get
            {
                UGNamespace.UGMaterial* material = this.m_pMaterial;
                if (material == null)
                {
                    ObjectDisposedException exception = new ObjectDisposedException(typeof(Material).Name, ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    throw exception;
                }
                return ToColor(UGNamespace.UGMaterial.GetAmbient(material), 4);
            }
            set
            {
                if (this.m_pMaterial != null)
                {
                    float* numPtr = ToUGfloatArray(value);
                    UGNamespace.UGMaterial.SetAmbient(this.m_pMaterial, numPtr);
                    Marshal.FreeHGlobal((IntPtr)((void*)numPtr));
                }
                else
                {
                    ObjectDisposedException exception = new ObjectDisposedException(typeof(Material).Name, ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    throw exception;
                }
            }
        }

        public unsafe Color Specular
        {
            get
            {
                UGNamespace.UGMaterial* material = this.m_pMaterial;
                if (material == null)
                {
                    ObjectDisposedException exception = new ObjectDisposedException(typeof(Material).Name, ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    throw exception;
                }
                return ToColor(UGNamespace.UGMaterial.GetSpecular(material), 4);
            }
            set
            {
                if (this.m_pMaterial != null)
                {
                    float* numPtr = ToUGfloatArray(value);
                    UGNamespace.UGMaterial.SetSpecular(this.m_pMaterial, numPtr);
                    Marshal.FreeHGlobal((IntPtr)((void*)numPtr));
                }
                else
                {
                    ObjectDisposedException exception = new ObjectDisposedException(typeof(Material).Name, ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    throw exception;
                }
            }
        }
        public unsafe Color Emission
        {
            get
            {
                UGNamespace.UGMaterial* material = this.m_pMaterial;
                if (material == null)
                {
                    ObjectDisposedException exception = new ObjectDisposedException(typeof(Material).Name, ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    throw exception;
                }
                return ToColor(UGNamespace.UGMaterial.GetEmission(material), 4);
            }
            set
            {
                if (this.m_pMaterial != null)
                {
                    float* numPtr = ToUGfloatArray(value);
                    UGNamespace.UGMaterial.SetEmission(this.m_pMaterial, numPtr);
                    Marshal.FreeHGlobal((IntPtr)((void*)numPtr));
                }
                else
                {
                    ObjectDisposedException exception = new ObjectDisposedException(typeof(Material).Name, ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    throw exception;
                }
            }
        }

        public unsafe double Shininess
        {
            get
            {
                UGNamespace.UGMaterial* material = this.m_pMaterial;
                if (material == null)
                {
                    ObjectDisposedException exception = new ObjectDisposedException(typeof(Material).Name, ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    throw exception;
                }
                // Shininess is held natively as float, so a value written through the setter comes
                // back rounded: setting 12.3 reads back as about 12.300000190734863.
                return (double)UGNamespace.UGMaterial.GetShininess(material);
            }
            set
            {
                UGNamespace.UGMaterial* material = this.m_pMaterial;
                if (material == null)
                {
                    ObjectDisposedException exception = new ObjectDisposedException(typeof(Material).Name, ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    throw exception;
                }
                UGNamespace.UGMaterial.SetShininess(material, (float)value);
            }
        }

        public unsafe override string ToString()
        {
            // Checked up front so a disposed material throws before any text is built; each
            // property read below also checks the handle itself.
            if (this.m_pMaterial == null)
            {
                throw new ObjectDisposedException("Material", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            StringBuilder builder = new StringBuilder();
            builder.Append("{Name=\"");
            builder.Append(this.Name);
            // The label reads Diffusion although the value comes from Diffuse. Each Color is
            // appended through Color.ToString, giving text such as Color [A=255, R=255, G=0, B=0].
            builder.Append("\", Diffusion=");
            Color diffuse = this.Diffuse;
            builder.Append(diffuse);
            builder.Append(", Ambient=");
            diffuse = this.Ambient;
            builder.Append(diffuse);
            builder.Append(", Specular=");
            diffuse = this.Specular;
            builder.Append(diffuse);
            builder.Append(", Emission=");
            diffuse = this.Emission;
            builder.Append(diffuse);
            builder.Append(", Shininess=");
            builder.Append(this.Shininess);
            builder.Append("}");
            return builder.ToString();
        }
        #region IDisposable 成员

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Dispose() always arrives with true and goes through the ownership check. The false
            // branch skips that check and calls ReleaseHandle directly, which does not throw for a
            // borrowed wrapper and only destroys an owned handle.
            if (disposing)
            {
                this.DoDispose();
            }
            else
            {
                this.ReleaseHandle();
            }
        }

        #endregion
        #region IDisposable 成员

        public void Dispose()
        {
           // If Dispose(true) throws for a borrowed wrapper, GC.SuppressFinalize is not reached.
           this.Dispose(true);
           GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// True when this wrapper allocated its native material and must destroy it; false for
        /// wrappers made by CreateUGCManagedInstance.
        /// </summary>
        private bool m_isDisposable;
    }
}
