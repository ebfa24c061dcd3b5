using System;

namespace SuperMap.Data
{
	public partial class DatasetImageCollectionInfo
	{
		/// <summary>
		/// Every native call in this class goes through this accessor, so using the object after
		/// disposal throws ObjectDisposedException instead of handing a null pointer to the engine.
		/// </summary>
		unsafe private UGC.UGDatasetRasterInfo* CheckedHandle
		{
			get
			{
				if (m_pUGDtRasterInfo == null)
				{
					throw new ObjectDisposedException("DatasetImageCollectionInfo", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return m_pUGDtRasterInfo;
			}
		}

		unsafe public BlockSizeOption BlockSizeOption
		{
			get { return BlockSizeOptionConvertor.ToBlockSizeOption(UGC.UGDatasetRasterInfo.GetBlockSizeOption(CheckedHandle)); }
		}

		unsafe public EncodeType EncodeType
		{
			get { return EncodeTypeConvertor.ToEncodeType(UGC.UGDatasetRasterInfo.GetCodecType(CheckedHandle)); }
		}
	}
}
