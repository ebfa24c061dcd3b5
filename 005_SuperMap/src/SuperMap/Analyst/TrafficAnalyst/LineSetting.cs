/*
 * Collects a line dataset and the names of its fields, such as ID, name, alias, first and last
 * times, interval, speed, line type, length and fare fields. Setters store values without checking
 * them, and Check validates the whole set later, in one fixed order. One FareFieldInfo is created
 * in each constructor and kept for the object's lifetime. The FareFieldInfo setter copies values
 * into that instance rather than storing the caller's object.
 */
using System;
using System.Text;
using GeoData;
using SuperMap.Data;

namespace SuperMap.Analyst.TrafficAnalyst
{
	/// <summary>
	/// ߿ýṹ塣
	/// </summary>
	public class LineSetting
	{
		private DatasetVector m_dataset;
		private string m_nameField ;
		private string m_aliasField;
		private string m_firstTimeField;
		private string m_lastTimeField;
		private string m_intervalField;
		private string m_speedField;
		/// <summary>
		/// Never replaced after construction, so a reference obtained from the getter stays linked
		/// to this setting.
		/// </summary>
		private FareFieldInfo m_fareFieldInfo;
		private string m_lineTypeField;
		private string m_lineIDField;
		private string m_lineLengthField;

		/// <summary>
		/// Needs m_fareFieldInfo to exist already, because it calls Reset on it, so both
		/// constructors create it before calling this.
		/// </summary>
		private void Initailize(DatasetVector dataset, string nameField, string aliasField,
			string firstTimeField, string lastTimeField, string intervalField, string speedField,
			FareFieldInfo fareFieldInfo, string lineTypeField, string lineIDField, 
			string lineLengthField)
		{
			m_dataset = dataset;
			m_nameField = nameField;
			m_aliasField = aliasField;
			m_firstTimeField = firstTimeField;
			m_lastTimeField = lastTimeField;
			m_intervalField = intervalField;
			m_speedField = speedField;
			// Copies the values, so this setting and the source do not share one FareFieldInfo
			// afterwards.
			m_fareFieldInfo.Reset(fareFieldInfo);
			m_lineTypeField = lineTypeField;
			m_lineIDField = lineIDField;
			m_lineLengthField = lineLengthField;
		}

		/// <summary>
		/// Order of checks: the dataset must not be null and must be a Line dataset. Then the line
		/// ID field and the name field must be non-blank and must exist. Then the ID field must be
		/// Int32 or Int64. The optional fields are checked last. Fare fields and the length field
		/// are not checked here.
		/// </summary>
		internal void Check()
		{
			//ʼЧڼ
			if (m_dataset == null)
			{
				throw new ArgumentNullException("m_dataset", RS.GetString(RS.ArgumentIsNull));
			}

			//鼯Ƿseͼ
			if (m_dataset.Type != DatasetType.Line)
			{
				throw new ArgumentException(RS.GetString(RS.TrafficTransferAnalystDatasetTypeMustBeLine), "m_dataset");
			}

			//·IDֶ
			if (m_lineIDField != null && m_lineIDField.Trim().Length != 0)
			{
				if (m_dataset.FieldInfos.IndexOf(m_lineIDField) == -1)
				{
					throw new ArgumentNullException("m_lineIDField", RS.GetString(RS.SpecifiedNameNotExist));
				}

				// Name is required as well; leaving it blank throws from the inner else, which
				// comes before any optional field is checked.
				if (m_nameField != null && m_nameField.Trim().Length != 0)
				{
					if (m_dataset.FieldInfos.IndexOf(m_nameField) == -1)
					{
						throw new ArgumentNullException("m_nameField", RS.GetString(RS.SpecifiedNameNotExist));
					}

					// The ID type is checked only after the name field has been confirmed to
					// exist. For example, a missing name field is reported even when the ID field
					// is a Double.
					if (m_dataset.FieldInfos[m_lineIDField].Type != FieldType.Int32 && 
						m_dataset.FieldInfos[m_lineIDField].Type != FieldType.Int64)
					{
						throw new ArgumentException(RS.GetString(RS.FieldType_InvalidType), "m_lineIDField");
					}

					//Уײʱֶ
					if (!string.IsNullOrEmpty(m_firstTimeField))
					{
						if (m_dataset.FieldInfos.IndexOf(m_firstTimeField) == -1)
						{
							throw new ArgumentException(RS.GetString(RS.SpecifiedNameNotExist), "FirstTimeField");
						}
						// Time fields must be DateTime type as well as exist.
						if (m_dataset.FieldInfos[m_firstTimeField].Type != FieldType.DateTime)
						{
							throw new ArgumentException(RS.GetString(RS.FieldType_InvalidType), "FirstTimeField");
						}
					}

					if (!string.IsNullOrEmpty(m_lastTimeField))
					{
						if (m_dataset.FieldInfos.IndexOf(m_lastTimeField) == -1)
						{
							throw new ArgumentException(RS.GetString(RS.SpecifiedNameNotExist), "LastTimeField");
						}

						if (m_dataset.FieldInfos[m_lastTimeField].Type != FieldType.DateTime)
						{
							throw new ArgumentException(RS.GetString(RS.FieldType_InvalidType), "LastTimeField");
						}
					}

					// Alias, interval, speed and line type fields are checked only for existence;
					// their types are not checked.
					if (!string.IsNullOrEmpty(m_aliasField))
					{
						if (m_dataset.FieldInfos.IndexOf(m_aliasField) == -1)
						{
							throw new ArgumentException(RS.GetString(RS.SpecifiedNameNotExist), "m_aliasField");
						}
					}

					if (!string.IsNullOrEmpty(m_intervalField))
					{
						if (m_dataset.FieldInfos.IndexOf(m_intervalField) == -1)
						{
							throw new ArgumentException(RS.GetString(RS.SpecifiedNameNotExist), "m_intervalField");
						}
					}

					if (!string.IsNullOrEmpty(m_speedField))
					{
						if (m_dataset.FieldInfos.IndexOf(m_speedField) == -1)
						{
							throw new ArgumentException(RS.GetString(RS.SpecifiedNameNotExist), "m_speedField");
						}
					}

					if (!string.IsNullOrEmpty(m_lineTypeField))
					{
						if (m_dataset.FieldInfos.IndexOf(m_lineTypeField) == -1)
						{
							throw new ArgumentException(RS.GetString(RS.SpecifiedNameNotExist), "m_lineTypeField");
						}
					}
				}
				else
				{
					throw new ArgumentNullException("m_nameField", RS.GetString(RS.StringIsNullOrEmpty));
				}
			}
			else
			{
				throw new ArgumentNullException("m_lineIDField", RS.GetString(RS.StringIsNullOrEmpty));
			}
		}

		#region ¹캯
		/// <summary>
		/// ͨһ߿ýṹ塣
		/// </summary>
		/// <param name="transferLineSetting"></param>
		public LineSetting(LineSetting transferLineSetting)
		{
			// Null is refused first, so Initailize never reads fields from a null source.
			if (transferLineSetting == null)
			{
				throw new ArgumentNullException("LineSetting", RS.GetString(RS.ArgumentIsNull));
			}
			m_fareFieldInfo = new FareFieldInfo();
			Initailize(transferLineSetting.m_dataset,
					transferLineSetting.m_nameField,
					transferLineSetting.m_aliasField,
					transferLineSetting.m_firstTimeField,
					transferLineSetting.m_lastTimeField,
					transferLineSetting.m_intervalField,
					transferLineSetting.m_speedField,
					transferLineSetting.m_fareFieldInfo,
					transferLineSetting.m_lineTypeField,
					transferLineSetting.m_lineIDField,
					transferLineSetting.m_lineLengthField);
		}

		/// <summary>
		/// ʵ߿ýṹ塣
		/// </summary>
		public LineSetting()
		{
			// Leaves the dataset null and every field name empty, so Check throws until Dataset,
			// LineIDField and NameField are set.
			m_fareFieldInfo = new FareFieldInfo();
			string nameField = string.Empty;
			string aliasField = nameField;
			string firstTimeField = string.Empty;
			string lastTimeField = firstTimeField;
			string intervalField = string.Empty;
			string speedField = intervalField;
			string lineIDField = string.Empty;
			string lineTypeField = lineIDField;
			// Passing the setting's own instance makes Initailize Reset it onto itself, which
			// leaves its empty values unchanged.
			FareFieldInfo _fareFieldInfo = m_fareFieldInfo;

			Initailize(null, nameField, aliasField, firstTimeField, lastTimeField,
				intervalField, speedField, _fareFieldInfo, lineTypeField, lineIDField,
				string.Empty);
		}
		#endregion
		#region
		/// <summary>
		/// ߵݼ
		/// </summary>
		public DatasetVector Dataset
		{
			get { return m_dataset; }
			// Accepts null and any dataset type; both are checked only when Check runs.
			set { m_dataset = value; }
		}
		/// <summary>
		/// ߵֶΡ
		/// </summary>
		public string NameField
		{
			get { return m_nameField; }
			set { m_nameField = value; }
		}
		/// <summary>
		/// ߵıֶΡ
		/// </summary>
		public string AliasField
		{
			get { return m_aliasField; }
			set { m_aliasField = value; }
		}
		/// <summary>
		/// ߵײʱֶΡ
		/// </summary>
		public string FirstTimeField
		{
			get { return m_firstTimeField; }
			set { m_firstTimeField = value; }
		}
        /// <summary>
        /// ߵ³ʱֶΡ
        /// </summary>
		public string LastTimeField
		{
			get { return m_lastTimeField; }
			set { m_lastTimeField = value; }
		}
		/// <summary>
		/// ߵķֶΡ
		/// </summary>
		public string IntervalField
		{
			get { return m_intervalField; }
			set { m_intervalField = value; }
		}
		/// <summary>
		/// ߵٶֶΡ
		/// </summary>
		public string SpeedField
		{
			get { return m_speedField; }
			set { m_speedField = value; }
		}
		/// <summary>
		/// ߵƱϢֶΡ
		/// </summary>
		public FareFieldInfo FareFieldInfo
		{
			get { return m_fareFieldInfo; }
			// Copies into the existing instance through Reset, so null throws
			// NullReferenceException, and later changes to the passed object do not affect this
			// setting.
			set { m_fareFieldInfo.Reset(value); }
		}
		/// <summary>
		/// ߵط͡
		/// </summary>
		public string LineTypeField
		{
			get { return m_lineTypeField; }
			set { m_lineTypeField = value; }
		}
		/// <summary>
		/// ߵIDֶ
		/// </summary>
		public string LineIDField
		{
			get { return m_lineIDField; }
			set { m_lineIDField = value; }
		}
		/// <summary>
		/// ߵֶΡ
		/// </summary>
		public string LengthField
		{
			get { return m_lineLengthField; }
			set 
			{
				// Unlike the other string setters, which store null as given, null here becomes
				// "".
				if (value == null)
				{
					m_lineLengthField = "";
					return;
				}
				m_lineLengthField = value; 
			}
		}
		#endregion
	}
}
