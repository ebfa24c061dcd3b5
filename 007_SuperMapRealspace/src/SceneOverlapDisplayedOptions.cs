/*
 * Wraps a native overlap-display options object in a managed IDisposable handle. The public
 * constructor allocates and constructs a native object that the wrapper owns.
 * CreateUGCManagedInstance wraps an existing pointer without taking ownership. Every release path
 * nulls the pointer, and CheckIsNotDisposed turns a null pointer into ObjectDisposedException. An
 * explicit Dispose on a non-owning wrapper throws InvalidOperationException and leaves the pointer
 * in place.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Realspace {
    public class SceneOverlapDisplayedOptions : IDisposable {
        /// <summary>
        /// Null once released or after ClearHandle, and also null when the native allocation
        /// returned null.
        /// </summary>
        private unsafe UGC.UGSceneOverlapDisplayedOptions* m_pSceneOverlapDisplayedOptions;
        /// <summary>
        /// True only for instances made by the public constructor. Only then does ReleaseUnmanaged
        /// destruct and delete the native object.
        /// </summary>
        private bool m_isDisposable;

        public unsafe SceneOverlapDisplayedOptions () {
            // Allocates 8 bytes of raw native memory, which ConstructSceneOverlapDisplayedOptions then initialises in place.
            UGC.UGSceneOverlapDisplayedOptions* pSceneOverlapDisplayedOptions = (UGC.UGSceneOverlapDisplayedOptions*)Module1.@new(8ul);
            bool memoryIsAllocated = false;
            UGC.UGSceneOverlapDisplayedOptions* pManaged;
            try {
                // Both branches set the flag, so the finally block deletes the raw block only if
                // ConstructSceneOverlapDisplayedOptions throws.
                if (null != pSceneOverlapDisplayedOptions) { pManaged = Module1.ConstructSceneOverlapDisplayedOptions(pSceneOverlapDisplayedOptions); memoryIsAllocated = true; }
                else { pManaged = null; memoryIsAllocated = true; }
            } finally {
                if (!memoryIsAllocated) {
                    Module1.delete(pSceneOverlapDisplayedOptions);
                }
            }

            // When allocation returned null, pManaged is null here, so the new wrapper already
            // fails CheckIsNotDisposed.
            m_pSceneOverlapDisplayedOptions = pManaged;

            m_isDisposable = true;
        }

        /// <summary>
        /// Stores the pointer as given. isDisposable alone decides whether this wrapper will later
        /// destroy the native object.
        /// </summary>
        private unsafe SceneOverlapDisplayedOptions (UGC.UGSceneOverlapDisplayedOptions* pUGSceneOverlapDisplayedOptions, [MarshalAs(UnmanagedType.U1)] bool isDisposable) {
            m_pSceneOverlapDisplayedOptions = pUGSceneOverlapDisplayedOptions;
            m_isDisposable = isDisposable;
        }

        private unsafe void CheckIsNotDisposed () {
            if (null == m_pSceneOverlapDisplayedOptions) {
                throw new ObjectDisposedException("SceneOverlapDisplayedOptions", RS.GetString(RS.HasDisposed));
            }
        }

        internal unsafe UGC.UGSceneOverlapDisplayedOptions* ugcHandle {
            get {
                return m_pSceneOverlapDisplayedOptions;
            }
        }

        /// <summary>
        /// Forgets the native object without destructing or deleting it.
        /// </summary>
        internal unsafe void ClearHandle () {
            m_pSceneOverlapDisplayedOptions = null;
        }

        internal unsafe static SceneOverlapDisplayedOptions CreateUGCManagedInstance (UGC.UGSceneOverlapDisplayedOptions* pOptions) {
            return new SceneOverlapDisplayedOptions(pOptions, false);
        }

        /// <summary>
        /// With m_isDisposable false this throws before anything is released, so the pointer stays
        /// set.
        /// </summary>
        private void DisposeManaged () {
            if (!m_isDisposable) {
                throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
            ReleaseUnmanaged();
        }

        /// <summary>
        /// Runs DestructSceneOverlapDisplayedOptions on the native object before deleting its memory; the pointer is nulled even
        /// for borrowed instances, so later use fails the disposed check.
        /// </summary>
        private unsafe void ReleaseUnmanaged () {
            if (m_isDisposable) {
                UGC.UGSceneOverlapDisplayedOptions* pThis = m_pSceneOverlapDisplayedOptions;
                if (null != pThis) {
                    Module1.DestructSceneOverlapDisplayedOptions(pThis);
                    Module1.delete(pThis);
                }
            }
            m_pSceneOverlapDisplayedOptions = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                DisposeManaged();
            } else {
                ReleaseUnmanaged();
            }
        }

        public void Dispose () {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
