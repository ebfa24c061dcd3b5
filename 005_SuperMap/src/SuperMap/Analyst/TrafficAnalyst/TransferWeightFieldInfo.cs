/*
 * Represents one named weight entry that pairs a name with a weight field name and can belong to a
 * TransferWeightFieldInfos owner. When an owner is set, a rename checks the owner for a name
 * clash, and accepted changes raise the owner's ValueChanged through SetIsModified. Without an
 * owner, values are simply stored.
 */
using System;
using System.Text;
using SuperMap.Data;
using UGC;

namespace SuperMap.Analyst.TrafficAnalyst
{
    internal class TransferWeightFieldInfo
    {
        #region 变量定义

        private string m_name;
        private string m_weightField;
        private TransferWeightFieldInfos m_owner;
        #endregion

        private void Initailize(string name, string weightField)
        {
            this.m_name = name;
            this.m_weightField = weightField;
        }

        #region 方法

        private void SetOwner(TransferWeightFieldInfos owner)
        {
            m_owner = owner;
        }
        #endregion

        #region TransferWeightFieldInfo 的构造函数和析构函数

        /// <overloads>
        /// <summary>
        /// 拷贝构造函数。
        /// </summary>
        /// </overloads>
        public TransferWeightFieldInfo(TransferWeightFieldInfo transferWeightFieldInfo)
        {
            // Only the name and weight field are copied. The copy has no owner, so edits to it
            // neither check for duplicate names nor raise ValueChanged.
            this.m_name = transferWeightFieldInfo.m_name;
            this.m_weightField = transferWeightFieldInfo.m_weightField;
        }

        /// <overloads>
        /// <summary>
        /// 默认构造函数。
        /// </summary>
        /// </overloads>
        public TransferWeightFieldInfo()
        {
            // New entries get the placeholder name UntitledTransferWeightFieldInfo and an empty
            // weight field, which the WeightField setter would also accept.
            string strWeight = string.Empty;
            this.m_name = "UntitledTransferWeightFieldInfo";
            this.m_weightField = strWeight;
        }
        #endregion

        #region Properties
        /// <summary>
        /// 权值字段名称。
        /// </summary>
        public string Name
        {
            get
            {
                return this.m_name;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                // Whitespace-only names are rejected as empty. IndexOf also returns -1 for such
                // names, so they could never be found in a collection.
                if (value.Trim().Length == 0)
                {
                    throw new System.ArgumentException(RS.GetString(RS.StringIsEmpty), "value");
                }
                if (m_owner != null)
                {
                    // With an owner, a new name that Toolkit.IsEqulasIgnoreCase judges equal to
                    // the current one is skipped entirely: no duplicate check runs and no event is
                    // raised.
                    if (!Toolkit.IsEqulasIgnoreCase(value, m_name))
                    {
                        // The clash test runs against the owner's whole list. Renaming to an
                        // existing entry's name throws and leaves m_name unchanged.
                        if (m_owner.IndexOf(value) != -1)
                        {
                            throw new System.ArgumentException(RS.GetString(RS.SpecifiednameAlreadyExist), "value");
                        }
                        this.m_name = value;
                        m_owner.SetIsModified();
                    }
                }
                else
                {
                    this.m_name = value;
                }
            }
        }

        /// <summary>
        /// 权值字段。
        /// </summary>
        public string WeightField
        {
            get
            {
                return this.m_weightField;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                TransferWeightFieldInfos transferWeightFieldInfos = this.m_owner;
                if (transferWeightFieldInfos != null)
                {
                    // The owner is notified before the value is stored, so a ValueChanged handler
                    // that reads WeightField still sees the old value.
                    transferWeightFieldInfos.SetIsModified();
                }
                this.m_weightField = value;
            }
        }
        #endregion
    }
}
