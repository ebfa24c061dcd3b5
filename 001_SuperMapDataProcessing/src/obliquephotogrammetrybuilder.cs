/*
 * Collects settings for an oblique photogrammetry build and holds them in native parameter
 * structures. Each Is* property reads or writes the first byte of one structure as an on/off flag,
 * so the managed object never keeps its own copy of these switches. The geometry compression type
 * is held in the native enum and converted on each access. Only the merge parameter pointer is
 * handed to other code, through the internal ugcHandle. Explicit disposal delegates native cleanup
 * to ClearHandle.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace SuperMap.Data.Processing
{
    /// <summary>
    /// <para>${data.processing_ObliquePhotogrammetryBuilder_title}</para>
    /// </summary>
    public partial class ObliquePhotogrammetryBuilder : IDisposable
    {
        /// <summary>
        /// The only parameter pointer exposed outside the class, through ugcHandle.
        /// </summary>
        private unsafe UGC.UGMergeParams* m_pMergeParam;
        /// <summary>
        /// Each of these pointers backs one Is* property, which treats the first byte of the
        /// structure as its flag.
        /// </summary>
        private unsafe UGC.UGDiscretParam* m_pDiscretParam;
        private unsafe UGC.UGCombineParam* m_pCombineParam;
        private unsafe UGC.UGModifyParam* m_pModifyCenterParam;
        private unsafe UGC.UGCompressTextureParam* m_pCompressTextureParam;
        private unsafe UGC.UGClipParam* m_pClipParam;
        private unsafe UGC.UGTextureRemappingParam* m_pRemapParam;
        /// <summary>
        /// Kept as the native enum type; GeometryCompressType casts on every get and set.
        /// </summary>
        private UGC.S3MBVertexTag m_geometryCompressType;
        private DatasetVector m_Dataset;
        /// <summary>
        /// The getter returns this reference itself, so callers share the same object rather than a
        /// copy.
        /// </summary>
        private PrjCoordSys m_srcPrjCoordSys;

        #region   private function

        /// <summary>
        /// Delegates to ClearHandle, so both names perform the same cleanup.
        /// </summary>
        private void ReleaseHandle()
        {
            ClearHandle();
        }


        #endregion  private function

        #region attribute

        /// <summary>
        /// <para>${data.processing_ObliquePhotogrammetryBuilder_attribute_srcPrjCoordSys}</para>
        /// </summary>
        public PrjCoordSys SrcPrjCoordSys
        {
            get
            {
                return m_srcPrjCoordSys;
            }
        }


        /// <summary>
        /// <para>${data.processing_ObliquePhotogrammetryBuilder_attribute_isCombine}</para>
        /// </summary>
        public unsafe bool IsCombine
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set { *(bool*)m_pCombineParam = value; }
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Reads that byte back, and any nonzero value is true, so a value the native side
                // stores as 2 also reads as true.
                return *(byte*)m_pCombineParam != 0;
            }
        }


        /// <summary>
        /// <para>${data.processing_ObliquePhotogrammetryBuilder_attribute_isCompressTexture}</para>
        /// </summary>
        public unsafe bool IsCompressTexture
        {
            [param: MarshalAs(UnmanagedType.U1)]
             set { *(bool*)m_pCompressTextureParam = value; }
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return *(byte*)m_pCompressTextureParam != 0;
            }
        }


        /// <summary>
        /// <para>${data.processing_ObliquePhotogrammetryBuilder_attribute_isModifyCenter}</para>
        /// </summary>
        public unsafe bool IsModifyCenter
        {
            [param: MarshalAs(UnmanagedType.U1)]
             set { *(bool*)m_pModifyCenterParam = value; }

            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return *(byte*)m_pModifyCenterParam != 0;
            }
        }


        /// <summary>
        /// <para>${data.processing_ObliquePhotogrammetryBuilder_attribute_isDiscret}</para>
        /// </summary>
        public unsafe bool IsDiscret
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set { *(bool*)m_pDiscretParam = value; }
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return *(byte*)m_pDiscretParam != 0;
            }
        }


        /// <summary>
        /// <para>${data.processing_ObliquePhotogrammetryBuilder_attribute_isTextureRemapping}</para>
        /// </summary>
        public unsafe bool IsTextureRemapping
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set { *(bool*)m_pRemapParam = value; }
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return *(byte*)m_pRemapParam != 0;
            }
        }
        /// <summary>
        /// <para>${data.processing_ObliquePhotogrammetryBuilder_attribute_RegionDataset}</para>
        /// </summary>
        public DatasetVector RegionDataset
        { get { return m_Dataset; } }
        /// <summary>
        /// <para>${data.processing_ObliquePhotogrammetryBuilder_attribute_IsClip}</para>
        /// </summary>
        public unsafe bool IsClip
        {
            [param: MarshalAs(UnmanagedType.U1)]
             set { *(bool*)m_pClipParam = value; }
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return *(byte*)m_pClipParam != 0;
            }
        }
        /// <summary>
        /// <para>${data.processing_ObliquePhotogrammetryBuilder_attribute_GeometryCompressType}</para>
        /// </summary>
        public MeshCompressType GeometryCompressType
        {
       
            get
            {
                // The cast keeps the underlying number, so the native tag with value 1 comes back
                // as the MeshCompressType with value 1.
                return (MeshCompressType)m_geometryCompressType;
            }
            set
            {
                // Any MeshCompressType value is stored by its number, with no check that a
                // matching native tag exists.
                this.m_geometryCompressType = (UGC.S3MBVertexTag)value;
            }
        }

        internal unsafe UGC.UGMergeParams* ugcHandle
        {
            get
            {
                // Returns the raw pointer without a null check; callers get whatever the field
                // currently holds.
                return m_pMergeParam;
            }
        }
        #endregion  attribute

        #region dispose method

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With false, nothing is released, so the native structures are freed only by an
            // explicit Dispose.
            if (disposing)
            {
                this.ClearHandle();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Finalization is suppressed once ClearHandle has run through Dispose(true).
            GC.SuppressFinalize(this);
        }
        #endregion dispose method
    }
}
