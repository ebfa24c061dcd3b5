using System;

namespace SuperMap.Data
{
	public partial class DatasetVolumeInfo
	{
		/// <summary>
		/// Every native call below goes through this guard, so a disposed info throws
		/// ObjectDisposedException instead of handing a null pointer to the engine.
		/// </summary>
		unsafe private UGC.UGDatasetRasterInfo* CheckedHandle
		{
			get
			{
				if (m_pUGDtRasterInfo == null)
				{
					throw new ObjectDisposedException("DatasetVolumeInfo", SuperMap.Data.ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return m_pUGDtRasterInfo;
			}
		}

		unsafe public Rectangle2D Bounds
		{
			get
			{
				double left, bottom, right, top;
				// The engine returns the four edges as separate out values, and they are passed on
				// in the same order: left, bottom, right, top.
				UGC.UGDatasetRasterInfo.GetBounds(CheckedHandle, out left, out bottom, out right, out top);
				return new Rectangle2D(left, bottom, right, top);
			}
		}

		unsafe public int Width
		{
			get { return UGC.UGDatasetRasterInfo.GetWidth(CheckedHandle); }
		}

		unsafe public int Height
		{
			get { return UGC.UGDatasetRasterInfo.GetHeight(CheckedHandle); }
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
