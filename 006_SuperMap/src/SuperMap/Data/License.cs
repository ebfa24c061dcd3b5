using System;

namespace SuperMap.Data
{
	/// <summary>
	/// 许可对象：连接、验证和断开产品许可。它找到许可文件并验证其中的许可项，找不到时拒绝。
	/// </summary>
	public class License : IDisposable
	{
		private LicenseWrap m_licenseWrap;

		/// <summary>
		/// Raised when Toolkit.VerifyLicense finds no valid licence, just before it throws.
		/// </summary>
		public static event EventHandler<LicenseVerifyFailedEventArgs> VerifyFailed;

		public License()
		{
			m_licenseWrap = new LicenseWrap();
		}

		private LicenseWrap Wrap
		{
			get
			{
				if (m_licenseWrap == null)
				{
					throw new ObjectDisposedException("License", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return m_licenseWrap;
			}
		}

		/// <summary>
		/// Connects the licence of a product; 0 when it is licensed, else an error code for
		/// GetErrorMessage.
		/// </summary>
		public int Connect(ProductType type)
		{
			return Wrap.Connect(type);
		}

		public int Connect(int featureID)
		{
			return Wrap.Connect(featureID);
		}

		public int Disconnect()
		{
			Wrap.Disconnect();
			return 0;
		}

		/// <summary>
		/// Verifies the connected licence again; 0 while it holds.
		/// </summary>
		public int Verify()
		{
			return Wrap.Verify();
		}

		/// <summary>
		/// Connects the first of the products that is licensed. Returns 0 then, else the error code
		/// of the last product tried.
		/// </summary>
		public int VerifyLicenses(ProductType[] products)
		{
			int result = LicenseWrap.LicenseFeatureNotFound;
			foreach (ProductType product in products)
			{
				result = Connect(product);
				if (result == 0)
				{
					break;
				}
			}
			return result;
		}

		public LicenseFeatureInfo GetFeatureInfo()
		{
			return Wrap.GetFeatureInfo();
		}

		public bool IsCloudLicense
		{
			get { return Wrap.IsCloudLicense; }
		}

		public string User
		{
			get { return Wrap.User; }
		}

		public string Company
		{
			get { return Wrap.Company; }
		}

		public static string GetErrorMessage(int errorCode)
		{
			switch (errorCode)
			{
				case 0:
					return string.Empty;
				case LicenseWrap.LicenseContainerNotFound:
					return ResourceStrings.GetString(ResourceStrings.LicenseContainerNotFound);
				case LicenseWrap.LicenseFeatureNotFound:
					return ResourceStrings.GetString(ResourceStrings.LicenseFeatureNotFound);
				default:
					return ResourceStrings.GetString(ResourceStrings.LicenseInvalid);
			}
		}

		internal void OnVerifyFailed(License sender, LicenseVerifyFailedEventArgs e)
		{
			EventHandler<LicenseVerifyFailedEventArgs> handler = VerifyFailed;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		public void Dispose()
		{
			if (m_licenseWrap != null)
			{
				m_licenseWrap.Disconnect();
				m_licenseWrap = null;
			}
			GC.SuppressFinalize(this);
		}
	}
}
