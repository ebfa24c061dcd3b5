namespace SuperMap.Data {
	using System;

	internal partial class DatasetRelationship {

		/// <summary>
		/// Every relation call goes through this cast, so a disposed relationship throws
		/// ObjectDisposedException before any native call.
		/// </summary>
		private unsafe UGNamespace.UGDatasetRelClass* RelHandle {
			get {
				if(m_pUGDataset == null) {
					throw new ObjectDisposedException("DatasetRelationship",ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return (UGNamespace.UGDatasetRelClass*)m_pUGDataset;
			}
		}

		public unsafe FieldInfos FieldInfos {
			get {
				// The handle is read first so that a disposed object throws even when the field
				// collection is already cached.
				UGNamespace.UGDatasetRelClass* pUGDataset = RelHandle;
				// The collection is built once and cached, so later reads return the same
				// FieldInfos wrapper.
				if(m_fieldInfos == null) {
					m_fieldInfos = new FieldInfos(UGDataStruct.UGGetRelFieldInfos(pUGDataset), this);
				}
				return m_fieldInfos;
			}
		}

		internal unsafe bool CreateField(FieldInfo fieldInfo) {
			return 0 != UGDataStruct.UGCreateRelField(RelHandle, fieldInfo.ugcHandle);
		}

		internal unsafe bool Remove(int index) {
			// An out-of-range index returns false instead of throwing. The field is deleted by the
			// name looked up in FieldInfos.
			if(index < 0 || index >= this.FieldInfos.Count) {
				return false;
			}
			return 0 != UGDataStruct.UGDeleteRelField(RelHandle, this.FieldInfos[index].Name);
		}

		internal unsafe bool SetFieldInfo(string name, FieldInfo fieldInfo) {
			return 0 != UGDataStruct.UGSetRelFieldInfo(RelHandle, name, fieldInfo.ugcHandle);
		}

		internal unsafe void ReleaseRecordset(Recordset recordset) {
			UGDataStruct.UGReleaseRelRecordset(RelHandle, recordset.ugcHandle);
		}

		// isOrgDataset tells whether the IDs are of the origin dataset or of the destination one.
		public unsafe bool RemoveRelationship(int[] geoIDs, bool isOrgDataset) {
			// geoIDs.Length is passed as the count, so the native side reads exactly as many IDs
			// as the array holds.
			return 0 != UGDataStruct.UGDelRelationships(RelHandle, geoIDs, geoIDs.Length, (byte)(isOrgDataset ? 1 : 0));
		}

		public unsafe RelatedObjects GetRelatedObjects(int[] geoIDs, bool isOrgDataset) {
			UGC.RelObjects* pRelObjects = UGDataStruct.UGGetRelatedObjects(RelHandle, geoIDs, geoIDs.Length, (byte)(isOrgDataset ? 1 : 0));
			return pRelObjects == null ? null : new RelatedObjects(pRelObjects);
		}

		public unsafe IllegalMessage[] ValidateRelationship(int[] geoIDs, bool isOrgDataset) {
			// A null array from the engine is treated as no messages, which gives an empty result.
			IntPtr[] messages = UGDataStruct.UGValidateRelationship(RelHandle, geoIDs, geoIDs.Length, (byte)(isOrgDataset ? 1 : 0)) ?? new IntPtr[0];
			IllegalMessage[] result = new IllegalMessage[messages.Length];
			for(int i = 0; i < messages.Length; i++) {
				result[i] = new IllegalMessage((UGC.UGIllegalMsg*)messages[i]);
			}
			return result;
		}
	}
}
