using System;
using System.Collections.Generic;
using System.Text;
using SuperMap.Data;
using System.Globalization;
namespace SuperMap.Analyst.TrafficAnalyst
{
#if SPATIALANALYST
    public
#else
    internal
#endif
    class RelationSettings : System.Collections.IEnumerable
    {
        #region 私有变量
        private List<RelationSetting> m_settings;
        #endregion

        #region 公共函数
        public RelationSettings(RelationSettings relationSettings)
        {
            if (relationSettings == null)
            {
                throw new ArgumentNullException("relationSettings", RS.GetString(RS.ArgumentIsNull));
            }
            int count = relationSettings.m_settings.Count;
            m_settings = new List<RelationSetting>(count);
            m_settings.AddRange(relationSettings.ToArray());
        }

        public RelationSettings()
        {
            m_settings = new List<RelationSetting>();
        }

        #endregion
        #region 公共属性
        public int Count
        {
            get
            {
                return m_settings.Count;
            }
        }

        public RelationSetting this[int index]
        {
            get
            {
                return m_settings[index];
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_settings[index] = new RelationSetting(value);

            }
        }

        #endregion

        #region 公共方法
        public int Add(RelationSetting transferRelationSetting)
        {
            if (transferRelationSetting == null)
            {
                throw new ArgumentNullException("relationSetting", RS.GetString(RS.ArgumentIsNull));
            }
            m_settings.Add(transferRelationSetting);
            return this.m_settings.Count - 1;
        }

        public int AddRange(RelationSetting[] transferRelationSetting)
        {
            if (transferRelationSetting == null)
            {
                throw new ArgumentNullException("relationSettings", RS.GetString(RS.ArgumentIsNull));
            }
            int count = transferRelationSetting.Length;
            for (int i = 0; i < count; i++)
            {
                if (transferRelationSetting[i] == null)
                {
                    throw new ArgumentNullException(String.Format(CultureInfo.CurrentCulture, "relationSettings[{0}]", new object[] { i }), RS.GetString(RS.ArgumentIsNull));
                }
            }
            for (int i = 0; i < count; i++)
            {
                this.Add(transferRelationSetting[i]);
            }
            return count;
        }

        public bool Remove(int index)
        {
            if (index >= 0 && index < m_settings.Count)
            {
                m_settings.RemoveAt(index);
                return true;
            }
            else
            {
                throw new ArgumentOutOfRangeException("value", RS.GetString(RS.ArgumentOutOfRange));
            }
        }

        public int RemoveRange(int index, int count)
        {
            if (index >= 0 && index < m_settings.Count)
            {
                if (count < 0)
                {
                    throw new ArgumentException(RS.GetString(RS.CannotLessZero), "count");
                }
                int num = index + count;
                if (num > this.m_settings.Count)
                {
                    throw new ArgumentOutOfRangeException("index + count", num, RS.GetString(RS.ArgumentOutOfRange));
                }
                m_settings.RemoveRange(index, count);
                return count;
            }
            else
            {
                throw new ArgumentOutOfRangeException("value", RS.GetString(RS.ArgumentOutOfRange));
            }
        }

        public void Clear()
        {
            this.m_settings.Clear();
        }

        public RelationSetting[] ToArray()
        {
            int count = this.m_settings.Count;
            RelationSetting[] array = new RelationSetting[count];
            for (int i = 0; i < count; i++)
            {
                array[i] = new RelationSetting(this.m_settings[i]);
            }
            return array;
        }
        #endregion

        #region IEnumerable 成员
        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            return new RelationSettingsEnumerator(this);
        }

        internal class RelationSettingsEnumerator : System.Collections.IEnumerator
        {
            public RelationSettingsEnumerator(
                RelationSettings relationSettings)
            {
                this.m_current = -1;
                this.m_relationSettings = relationSettings;
            }

            #region IEnumerator 成员

            public virtual bool MoveNext()
            {
                this.m_current++;
                return (this.m_current < this.m_relationSettings.Count);
            }

            public virtual void Reset()
            {
                this.m_current = -1;
            }

            public virtual object Current
            {
                get
                {
                    return this.m_relationSettings[this.m_current];
                }
            }
            #endregion
            private int m_current;
            private RelationSettings m_relationSettings;
        }
        #endregion
    }
}
