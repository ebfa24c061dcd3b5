using System;
using System.IO;
using UGC;

namespace SuperMap.Data.Processing
{
    public partial class CacheBuilderTIN
    {
        private string m_outputFolder;

        /// <summary>Folder the cache is written to; it must exist when BuildS3M runs.</summary>
        public string OutputFolder
        {
            get { return m_outputFolder; }
            set { m_outputFolder = value; }
        }

        /// <summary>
        /// Hands the source (a grid or a point dataset) to both native builders, which are made
        /// here the first time a source is set, and handed this object's handle if Stepped has
        /// handlers by then.
        /// </summary>
        private unsafe void SetSourceDataset( Dataset value )
        {
            if( ( value != null ) && ( value.ugcHandle == null ) )
            {
                throw new ObjectDisposedException( "value", ResourceStrings.GetString( ResourceStrings.HasDisposed ) );
            }
            if( m_pTINCacheBuilder == null )
            {
                m_pTINCacheBuilder = UGTINCacheBuilder.Initialize();
                m_pTINCacheBuilder2 = UGTINCacheBuilder2.Initialize();
                if( m_stepped != null )
                {
                    AddStepListener( ( void* )System.Runtime.InteropServices.GCHandle.ToIntPtr( m_selfHandle ) );
                }
            }
            m_dataset = value;
            UGDataset* pDataset = value == null ? null : value.ugcHandle;
            UGTINCacheBuilder.SetSourceDataset( m_pTINCacheBuilder, pDataset );
            UGTINCacheBuilder2.SetSourceDataset( m_pTINCacheBuilder2, pDataset );
        }

        /// <summary>Releases both native builders and the self handle, and drops the source.</summary>
        private unsafe void ClearSourceDataset()
        {
            if( m_pTINCacheBuilder != null )
            {
                UGTINCacheBuilder.Dispose( m_pTINCacheBuilder );
                m_pTINCacheBuilder = null;
            }
            if( m_pTINCacheBuilder2 != null )
            {
                UGTINCacheBuilder2.Dispose( m_pTINCacheBuilder2 );
                m_pTINCacheBuilder2 = null;
            }
            m_dataset = null;
            m_clipRegion = null;
            if( m_selfHandle.IsAllocated )
            {
                m_selfHandle.Free();
            }
        }

        private unsafe void SetStopCallBackParam( void* callback, void* cookie )
        {
            UGTINCacheBuilder.SetStopCallBackParam( m_pTINCacheBuilder, callback, cookie );
            UGTINCacheBuilder2.SetStopCallBackParam( m_pTINCacheBuilder2, callback, cookie );
        }

        private unsafe void AddStepListener( void* listener )
        {
            UGTINCacheBuilder.AddStepListener( m_pTINCacheBuilder, listener );
            UGTINCacheBuilder2.AddStepListener( m_pTINCacheBuilder2, listener );
        }

        /// <summary>Builds the TIN cache of the source as S3M tiles into OutputFolder.</summary>
        unsafe public bool BuildS3M()
        {
            if( m_dataset == null || m_dataset.ugcHandle == null )
            {
                throw new InvalidOperationException( ResourceStrings.GetString( ResourceStrings.CacheBuilder_InvalidDataset ) );
            }
            if( !Directory.Exists( m_outputFolder ) )
            {
                throw new InvalidOperationException( ResourceStrings.GetString( ResourceStrings.CacheBuilder_OutputFolderNotExists ) );
            }
            return UGTINCacheBuilder2.BuildS3M( m_pTINCacheBuilder2, m_outputFolder ) != 0;
        }
    }
}
