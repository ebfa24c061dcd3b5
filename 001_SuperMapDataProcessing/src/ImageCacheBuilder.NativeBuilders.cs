using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UGC;

namespace SuperMap.Data.Processing
{
	public partial class ImageCacheBuilder
	{
		private unsafe void Initialize()
		{
			// Local tiles are made by the image builder, global ones by the global image builder;
			// the settings go to both so a change of TilingMode keeps them.
			m_pUGCacheBuilder = (UGImageCacheBuilder*)OpenNetCacheBuilder.uCacheBuilder_New();
			m_pUGGlobalImageBuilder = (UGGlobalImageCacheBuilder*)OpenNetCacheBuilder.uGlobalImageCacheBuilder_New();
			// The colour table is the local builder's own, so ColorTable's Reset writes into it.
			m_colors = Colors.CreateUGCManagedInstance(OpenNetCacheBuilder.uCacheBuilder_GetColorTable(m_pUGCacheBuilder));
			m_listGridValues = new List<double>();
			m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
		}

		private unsafe void Initialize(DatasetImage dataset, string outputFolder, string cacheName)
		{
			Initialize();
			m_dataset = dataset;
			OutputFolder = outputFolder;
			OpenNetCacheBuilder.uCacheBuilder_SetCacheName(m_pUGCacheBuilder, cacheName);
			OpenNetCacheBuilder.uCacheBuilder_SetCacheName(m_pUGGlobalImageBuilder, cacheName);
		}

		/// <summary>Folder the cache is written to; it must exist when Build runs.</summary>
		public unsafe string OutputFolder
		{
			get
			{
				if (m_pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				return OpenNetCacheBuilder.uCacheBuilder_GetOutputFolder(m_pUGCacheBuilder);
			}
			set
			{
				if (m_pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
				{
					throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
				}
				OpenNetCacheBuilder.uCacheBuilder_SetOutputFolder(m_pUGCacheBuilder, value);
				OpenNetCacheBuilder.uCacheBuilder_SetOutputFolder(m_pUGGlobalImageBuilder, value);
			}
		}

		/// <summary>Builds the cache of the dataset into OutputFolder, with the builder of the tiling mode.</summary>
		public unsafe bool Build()
		{
			if (m_pUGCacheBuilder == null && m_pUGGlobalImageBuilder == null)
			{
				throw new ObjectDisposedException("ImageCacheBuilder", RS.GetString(RS.HasDisposed));
			}
			ProcessDataset();
			CheckParam();
			if (m_isLocalTile)
			{
				return OpenNetCacheBuilder.uCacheBuilder_Build(m_pUGCacheBuilder) != 0;
			}
			return OpenNetCacheBuilder.uCacheBuilder_BuildImage(m_pUGGlobalImageBuilder) != 0;
		}

		private unsafe void ComputeOutputScales()
		{
			OpenNetCacheBuilder.uCacheBuilder_ComputeOutputScales(m_isLocalTile ? m_pUGCacheBuilder : m_pUGGlobalImageBuilder);
		}

		private unsafe void Dispose_unmanaged()
		{
			if (m_colors != null)
			{
				m_colors.ClearHandle();
			}
			if (m_pUGCacheBuilder != null)
			{
				OpenNetCacheBuilder.uCacheBuilder_Destroy(m_pUGCacheBuilder);
				OpenNetCacheBuilder.uDelete(m_pUGCacheBuilder);
				m_pUGCacheBuilder = null;
			}
			if (m_pUGGlobalImageBuilder != null)
			{
				OpenNetCacheBuilder.uCacheBuilder_Destroy(m_pUGGlobalImageBuilder);
				OpenNetCacheBuilder.uDelete(m_pUGGlobalImageBuilder);
				m_pUGGlobalImageBuilder = null;
			}
			if (m_selfHandle.IsAllocated)
			{
				m_selfHandle.Free();
			}
		}
	}
}
