/*
 * Holds a dataset name and a field name as a plain mutable pair of strings.
 */
namespace SuperMap.Data {
    public class RelationDatasetInfo {
        // Methods
        public RelationDatasetInfo() {
            // Both names start as the empty string rather than null, so reading them before any
            // assignment yields empty text.
            var strDtName = "";
            this.m_strDtName = strDtName;
            this.m_strFieldName = strDtName;
        }
        // Properties
        public string DatasetName {
            get { return m_strDtName; }
            set { m_strDtName = value; }
        }
        public string FieldName {
            get { return m_strFieldName; }
            set { m_strFieldName = value; }
        }
        // Fields
        private string m_strDtName;
        private string m_strFieldName;
    }
}
