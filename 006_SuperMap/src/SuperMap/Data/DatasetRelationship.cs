/*
 * Wraps a native relationship-class dataset and exposes its relationship operations. Every public
 * member first checks the native pointer and throws ObjectDisposedException once it is null. It
 * then casts the pointer to UGDatasetRelClass* and calls into UGDataStruct, turning a nonzero
 * native result into true. Single-ID calls wrap the ID in a one-element array and pass it to the
 * array overload of the same name. In methods taking an ID pair, a negative ID on one side makes
 * the call act on the other side alone.
 */
namespace SuperMap.Data {
	using System;
	using System.Data;
	using System.Text;
	using System.Reflection;

	internal partial class DatasetRelationship : SuperMap.Data.Dataset {

		private FieldInfos m_fieldInfos;
		private RelationshipRules m_relRules;

		/// <summary>
		/// The native pointer is stored as the base dataset pointer and cast back to
		/// UGDatasetRelClass* wherever relationship calls need it; the rules wrapper is bound to
		/// this instance.
		/// </summary>
		internal unsafe DatasetRelationship(UGNamespace.UGDatasetRelClass* pUGDatasetRel,SuperMap.Data.Datasource datasource) {
			m_pUGDataset = (UGNamespace.UGDataset*)pUGDatasetRel;
			m_datasource = datasource;
			m_relRules = new RelationshipRules(this);
			m_fieldInfos = null;
		}
		
		/// <summary>
		/// Creates the fields in order and stops at the first failure, then removes by name every
		/// field created before it, so a failed call leaves none of them behind. For three fields
		/// where the second fails, errorFieldIndex is 1, field 0 is removed and false is returned.
		/// If all succeed, errorFieldIndex stays -1 and the removal loop does nothing; an empty
		/// list returns true.
		/// </summary>
		internal bool CreateFields(FieldInfos fieldInfos) {
			bool result = true;

			int i = 0;
			int errorFieldIndex = -1;
			for(i = 0; i < fieldInfos.Count; i++) {
				if(!CreateField(fieldInfos[i])) {
					result = false;
					errorFieldIndex = i;
					break;
				}
			}
			for(i = 0; i < errorFieldIndex; i++) {
				string fieldName = fieldInfos[i].Name;
				Remove(this.FieldInfos.IndexOf(fieldName));
			}

			return result;
		}

		internal bool Remove(string name) {
			return Remove(this.FieldInfos.IndexOf(name));
		}

		internal bool Contains(FieldInfo fieldInfo) {
			return this.FieldInfos.IndexOf(fieldInfo) != -1;
		}

		/// <summary>
		/// Nulls each wrapper after clearing it so a repeated call skips it, then lets the base
		/// release the dataset handle.
		/// </summary>
		internal override void ClearHandle() {
			if(m_fieldInfos != null) {
				m_fieldInfos.ClearHandler();
				m_fieldInfos = null;
			}
			if(m_relRules != null) {
				m_relRules.ClearHandler();
				m_relRules = null;
			}
			base.ClearHandle();
		}

		public unsafe DatasetRelationshipInfo GetInfo() {
			if(m_pUGDataset == null) {
				throw new ObjectDisposedException("DatasetRelationship",ResourceStrings.GetString(ResourceStrings.HasDisposed));	
			}
			UGNamespace.RelationshipClassInfo* relInfo;
			// The block is filled with defaults and then with this dataset's relationship info
			// before being wrapped in the returned object.
			relInfo=UGDataStruct.UGNew(720);
			bool isNew = false;
			try
			{
				if(relInfo != null)
				{
					relInfo = UGDataStruct.GetDefaultRelClassInfo(relInfo);
					isNew = true;
				}
				else
				{
					relInfo = null;
					isNew = true;
				}
			}
			finally
			{
				if(!isNew)
				{
					UGDataStruct.UGDelete(relInfo);
				}
			}
			UGDataStruct.UGGetRelationshipInfo((UGNamespace.UGDatasetRelClass*)m_pUGDataset,relInfo);
			return new DatasetRelationshipInfo(relInfo,false);
		}

		public unsafe bool BuildRelationshipBySpatialRule() {
			if(m_pUGDataset == null) {
				throw new ObjectDisposedException("DatasetRelationship",ResourceStrings.GetString(ResourceStrings.HasDisposed));	
			}
			return 0 != UGDataStruct.UGBuildRelationshipBySpatialRule((UGNamespace.UGDatasetRelClass*)m_pUGDataset);
		}

		public unsafe bool RemoveRelationship(int geoIDOrg,int geoIDDes) {
			if(m_pUGDataset == null) {
				throw new ObjectDisposedException("DatasetRelationship",ResourceStrings.GetString(ResourceStrings.HasDisposed));	
			}
			int[] geoIDs;
			UGNamespace.UGDatasetRelClass* pUGDataset = (UGNamespace.UGDatasetRelClass*)m_pUGDataset;
			geoIDs = new int[1];
			// If both IDs are negative, this first branch wins and removes by destination ID. For
			// (-1, 7), relationships of destination 7 are removed; for (3, 7), only the pair from
			// 3 to 7 is removed.
			if(geoIDOrg < 0) {
				geoIDs[0] = geoIDDes;
				return RemoveRelationship(geoIDs,false);
			}
			if(geoIDDes < 0) {
				geoIDs[0] = geoIDOrg;
				return RemoveRelationship(geoIDs,true);
			}
			return 0 != UGDataStruct.UGDelRelationship(pUGDataset,geoIDOrg,geoIDDes);
		}

		public unsafe bool RemoveAllRelationship() {
			if(m_pUGDataset == null) {
				throw new ObjectDisposedException("DatasetRelationship",ResourceStrings.GetString(ResourceStrings.HasDisposed));	
			}
			return false;
		}

		public unsafe RelatedObjects GetRelatedObjects(int geoID,bool isOrgDataset) {
			if(m_pUGDataset == null) {
				throw new ObjectDisposedException("DatasetRelationship",ResourceStrings.GetString(ResourceStrings.HasDisposed));	
			}
			int[] geoIDs;
			geoIDs = new int[1];
			geoIDs[0] = geoID;
			return GetRelatedObjects(geoIDs, isOrgDataset);
		}

		public unsafe IllegalMessage[] ValidateRelationship(int geoID,bool isOrgDataset) {
			if(m_pUGDataset == null) {
				throw new ObjectDisposedException("DatasetRelationship",ResourceStrings.GetString(ResourceStrings.HasDisposed));	
			}
			int[] geoIDs;
			geoIDs = new int[1];
			geoIDs[0] = geoID;
			return ValidateRelationship(geoIDs,isOrgDataset);
		}

		public unsafe bool SetException(int orgGeoID,int destGeoID) {
			if(m_pUGDataset == null) {
				throw new ObjectDisposedException("DatasetRelationship",ResourceStrings.GetString(ResourceStrings.HasDisposed));	
			}
			UGNamespace.UGDatasetRelClass* pUGDataset=(UGNamespace.UGDatasetRelClass*)m_pUGDataset;
			byte isOrgDataset;
			int geoID;
			// Follows the same sign rule as RemoveRelationship: the byte flag is 1 when the ID
			// belongs to the origin dataset and 0 when it belongs to the destination.
			if(orgGeoID < 0) {
				geoID = destGeoID;
				isOrgDataset = 0;
				return (0 != UGDataStruct.UGSetRelationshipException(pUGDataset,geoID,isOrgDataset));
			}
			else if(destGeoID < 0) {
				geoID = orgGeoID;
				isOrgDataset = 1;
				return (0 != UGDataStruct.UGSetRelationshipException(pUGDataset,geoID,isOrgDataset));
			}
			else {
				return (0 != UGDataStruct.UGSetRelationshipExceptionEx(pUGDataset,orgGeoID,destGeoID));
			}
		}

		public unsafe int FieldCount {	
			get {
				if(m_pUGDataset == null) {
					throw new ObjectDisposedException("DatasetRelationship",ResourceStrings.GetString(ResourceStrings.HasDisposed));	
				}
				return this.FieldInfos.Count;
			}
		}

	}
}
