namespace SuperMap.Realspace
{
    using Module1 = global::Module1;

    public abstract partial class Theme3D
    {
        /// <summary>
        /// Whether the wrapper has lost its native theme (released, or cut loose by ClearHandle).
        /// </summary>
        internal unsafe bool IsDisposed
        {
            get { return m_pUGTheme3D == null; }
        }

        /// <summary>
        /// Frees the native theme when this wrapper owns it, then detaches the wrapper; a second
        /// call finds the handle gone and does nothing.
        /// </summary>
        private protected unsafe void DisposeNative()
        {
            if (m_pUGTheme3D != null && m_isDisposable)
            {
                Module1.DeleteTheme3D(m_pUGTheme3D);
            }
            ClearHandle();
        }
    }
}
