/*
 * Holds the names of five data fields that carry fare settings: fare type, starting fare and its
 * range, and fare step and its range. The default constructor starts every name as an empty
 * string, and the copy constructor and Reset copy all five names from another instance. Each
 * public setter refuses null but accepts an empty string. LineSetting keeps one instance and calls
 * Reset to overwrite its values in place instead of swapping the object.
 */
using System;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Analyst.TrafficAnalyst
{
	/// <summary>
	/// ƱϢƽṹ塣
	/// </summary>
	public class FareFieldInfo
	{
		/// <summary>
		/// Five names, matched one to one with the five public properties.
		/// </summary>
		private string m_fareTypeField;
		private string m_startFareRangeField;
		private string m_startFareField;
		private string m_fareStepField;
		private string m_fareStepRangeField;

		/// <summary>
		/// Stores the parameters in order; the fifth, fareAddRangeField, goes into
		/// m_fareStepRangeField.
		/// </summary>
		private void Initailize(string fareTypeField, string startFareRangeField,
			string startFareField, string fareStepField, string fareAddRangeField)
		{
			m_fareTypeField = fareTypeField;
			m_startFareRangeField = startFareRangeField;
			m_startFareField = startFareField;
			m_fareStepField = fareStepField;
			m_fareStepRangeField = fareAddRangeField;
		}

		/// <summary>
		/// Overwrites this object's values instead of replacing the object, so anyone already
		/// holding this instance sees the new names. A null argument throws NullReferenceException
		/// at the first field read.
		/// </summary>
		internal void Reset(FareFieldInfo fareFieldInfo)
		{
			m_fareTypeField = fareFieldInfo.m_fareTypeField;
			m_startFareRangeField = fareFieldInfo.m_startFareRangeField;
			m_startFareField = fareFieldInfo.m_startFareField;
			m_fareStepField = fareFieldInfo.m_fareStepField;
			m_fareStepRangeField = fareFieldInfo.m_fareStepRangeField;
		}

		#region ¹캯
		/// <summary>
		/// ͨһе㡣
		/// </summary>
		/// <param name="fareFieldInfo"></param>
		public FareFieldInfo(FareFieldInfo fareFieldInfo)
		{
			// Checked before any field is read, so a null source fails with ArgumentNullException
			// rather than a NullReferenceException.
			if (fareFieldInfo == null)
			{
				throw new ArgumentNullException("fareFieldInfo", RS.GetString(RS.ArgumentIsNull));
			}

			m_fareTypeField = fareFieldInfo.m_fareTypeField;
			m_startFareRangeField = fareFieldInfo.m_startFareRangeField;
			m_startFareField = fareFieldInfo.m_startFareField;
			m_fareStepField = fareFieldInfo.m_fareStepField;
			m_fareStepRangeField = fareFieldInfo.m_fareStepRangeField;
		}

		/// <summary>
		/// ʵһԱʵඨ塣
		/// </summary>
		public FareFieldInfo()
		{
			// Starting every name as string.Empty means a new instance returns "" rather than null
			// from each getter.
			string fareTypeField = string.Empty;
			string startFareRangeField = string.Empty;
			string startFareField = string.Empty;
			string fareStepField = string.Empty;
			string fareStepRangeField = string.Empty;

			m_fareTypeField = fareTypeField;
			m_startFareRangeField = startFareRangeField;
			m_startFareField = startFareField;
			m_fareStepField = fareStepField;
			m_fareStepRangeField = fareStepRangeField;
		}
		#endregion
		#region public Method
		/// <summary>
		/// ƱֶΡ
		/// </summary>
		public string FareTypeField
		{
			get { return m_fareTypeField; }
			set 
			{
				// Only null is refused; "" and whitespace are stored as given.
				if (value == null)
				{
					throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
				}
				m_fareTypeField = value; 
			}
			
		}
		/// <summary>
		/// ʼΧֶΡ
		/// </summary>
		public string StartFareRangeField
		{
			get { return m_startFareRangeField; }
			set 
			{
				if (value == null)
				{
					throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
				}
				m_startFareRangeField = value; 
			}
		}
		/// <summary>
		/// ʼֶΡ
		/// </summary>
		public string StartFareField
		{
			get { return m_startFareField; }
			set 
			{
				if (value == null)
				{
					throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
				}
				m_startFareField = value; 
			}
		}
		/// <summary>
		/// ʻֶΡ
		/// </summary>
		public string FareStepField
		{
			get { return m_fareStepField; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
				}
				m_fareStepField = value;
			}
		}
		/// <summary>
		/// ʻΧֶΡ
		/// </summary>
		public string FareStepRangeField
		{
			get { return m_fareStepRangeField; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
				}
				m_fareStepRangeField = value;
			}
		}
		#endregion
	}
}
