/*
 * Describes one attribute edit: the object ID to change, the tabular dataset holding it, the field
 * name and the new value. The properties read and write protected fields directly with no
 * validation, so derived classes can use the fields as well.
 */
namespace SuperMap.Data
{
	using System.Security;

	public class DynamicSegActModifyAttr
	{
		/// <summary>
		/// Arguments are stored as given; the dataset and value are kept by reference, not copied.
		/// </summary>
		public DynamicSegActModifyAttr(int IDObjModified, DatasetVector tabularDt, string strFieldModified, object newFieldValue)
		{
			m_nIDObjModified = IDObjModified;
			m_DatasetTabular = tabularDt;
			m_strFieldNameModified = strFieldModified;
			m_varNewFieldValue = newFieldValue;
		}

		/// <summary>
		/// Leaves every reference null and uses -1 as the unset object ID.
		/// </summary>
		public DynamicSegActModifyAttr()
		{
			m_DatasetTabular = null;
			m_strFieldNameModified = null;
			m_varNewFieldValue = null;
			m_nIDObjModified = -1;
		}

		protected DatasetVector m_DatasetTabular;

		protected string m_strFieldNameModified;

		protected int m_nIDObjModified;

		protected object m_varNewFieldValue;

		public int IDObjModified
		{
			get
			{
				return m_nIDObjModified;
			}
			set
			{
				m_nIDObjModified = value;
			}
		}

		public DatasetVector TabularDataset
		{
			get
			{
				return m_DatasetTabular;
			}
			set
			{
				m_DatasetTabular = value;
			}
		}

		public string FieldNameModified
		{
			get
			{
				return m_strFieldNameModified;
			}
			set
			{
				m_strFieldNameModified = value;
			}
		}

		public object NewFieldValue
		{
			get
			{
				return m_varNewFieldValue;
			}
			set
			{
				m_varNewFieldValue = value;
			}
		}
	}
}
