/*
 * Checks a shared network license and, on the fix path, resolves field names before repairing
 * ring-edge errors in a network dataset. The static constructor builds one license object from the
 * network product types the first time the class is used. VerifyLicense checks that object under a
 * lock and turns any failure code into a LicenseException. Stepped keeps one static handler list
 * shared by every caller, and OnStepped raises it. FixRingEdgeErrors validates the dataset, looks
 * up four field names by their sign and passes them to the six-argument overload.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Analyst.NetworkAnalyst
{
	public static partial class NetworkBuilder
	{
		static NetworkBuilder()
		{
			// All network product types are gathered and verified together, so one license object
			// stands for the whole group.
			List<SuperMap.Data.ProductType> list = new List<SuperMap.Data.ProductType>();
			list.AddRange(SuperMap.Data.Toolkit.GetNetworkLicenses());
			NetworkBuilder.sm_license = SuperMap.Data.Toolkit.VerifyLicense(list.ToArray());
		}

		private static void VerifyLicense()
		{
			// The lock is taken on the shared license object, so concurrent Verify calls run one
			// at a time.
			System.Threading.Monitor.Enter(NetworkBuilder.sm_license);
			int num = NetworkBuilder.sm_license.Verify();
			System.Threading.Monitor.Exit(NetworkBuilder.sm_license);
			// Zero means success, and any other code is a failure whose text comes from
			// GetErrorMessage.
			if (num != 0)
			{
				string errorMessage = SuperMap.Data.License.GetErrorMessage(num);
				throw new System.ComponentModel.LicenseException(typeof(SuperMap.Data.License), NetworkBuilder.sm_license, errorMessage);
			}
		}

		public static event SuperMap.Data.SteppedEventHandler Stepped
		{
			add
			{
				// Handlers are combined into one static delegate. Removing the last handler leaves
				// it null, which OnStepped checks for.
				NetworkBuilder.m_stepped = (SuperMap.Data.SteppedEventHandler)System.Delegate.Combine(NetworkBuilder.m_stepped, value);
			}
			remove
			{
				NetworkBuilder.m_stepped = (SuperMap.Data.SteppedEventHandler)System.Delegate.Remove(NetworkBuilder.m_stepped, value);
			}
		}

		internal static void OnStepped(SuperMap.Data.SteppedEventArgs args)
		{
			if (NetworkBuilder.m_stepped != null)
			{
				// The sender is null because the event is static and has no instance to report.
				NetworkBuilder.m_stepped(null, args);
			}
		}

		public static unsafe bool FixRingEdgeErrors(SuperMap.Data.DatasetVector networkDataset, System.Collections.Generic.ICollection<int> errorIDs)
		{
			// The checks run in this order: null, then a null native handle (disposed), then a
			// dataset type other than Network.
			if (networkDataset == null)
			{
				throw new ArgumentNullException("networkDataset", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (networkDataset.ugcHandle == null)
			{
				throw new System.ObjectDisposedException("networkDataset", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			if (networkDataset.Type != SuperMap.Data.DatasetType.Network)
			{
				throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.UnsupportedType), "networkDataset");
			}
			// Field names are found by their sign rather than by fixed names, so renamed fields
			// still resolve.
			string fieldNameBySign = networkDataset.GetFieldNameBySign(SuperMap.Data.FieldSign.EdgeID);
			string fieldNameBySign2 = networkDataset.GetFieldNameBySign(SuperMap.Data.FieldSign.FNode);
			string fieldNameBySign3 = networkDataset.GetFieldNameBySign(SuperMap.Data.FieldSign.TNode);
			// The node ID field is read from ChildDataset, not from the network dataset itself.
			string fieldNameBySign4 = networkDataset.ChildDataset.GetFieldNameBySign(SuperMap.Data.FieldSign.NodeID);
			return NetworkBuilder.FixRingEdgeErrors(networkDataset, errorIDs, fieldNameBySign, fieldNameBySign2, fieldNameBySign3, fieldNameBySign4);
		}

		private static SuperMap.Data.License sm_license;

		private static SuperMap.Data.SteppedEventHandler m_stepped;
	}
}
