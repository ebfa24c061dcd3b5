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
    class LineSettings: System.Collections.IEnumerable
    {
        #region 私有变量
        private List<LineSetting> m_settings;
        #endregion

        #region 构造函数
        public LineSettings(LineSettings lineSettings)
        {
            m_settings = new List<LineSetting>();

            int count = lineSettings.m_settings.Count;
            for (int i = 0; i < count; i++)
            {
                LineSetting setting = lineSettings.m_settings[i];
                m_settings.Add(new LineSetting(setting));
            }
        }

        public LineSettings()
        {
            m_settings = new List<LineSetting>();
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

        public LineSetting this[int index]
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
                this.m_settings[index] = new LineSetting(value);
            }
        }
        #endregion

        #region 公共方法
        public int Add(LineSetting lineSetting)
        {
            if (lineSetting == null)
            {
                throw new ArgumentNullException("lineSetting", RS.GetString(RS.ArgumentIsNull));
            }
            m_settings.Add(lineSetting);
            return m_settings.Count - 1;
        }

        public int AddRange(LineSetting[] lineSettings)
        {
            if (lineSettings == null)
            {
                throw new ArgumentNullException("lineSettings", RS.GetString(RS.ArgumentIsNull));
            }
            int count = lineSettings.Length;
            for (int i = 0; i < count; i++)
            {
                if (lineSettings[i] == null)
                {
                    throw new ArgumentNullException(String.Format(CultureInfo.CurrentCulture, "'lineSettings[{0}]", new object[] { i }), RS.GetString(RS.ArgumentIsNull));
                }
            }
            for (int i = 0; i < count; i++)
            {
                Add(lineSettings[i]);
            }
            return count;
        }

        public bool Remove(int index)
        {
            m_settings.RemoveAt(index);
            return true;
        }

        public int RemoveRange(int index, int count)
        {
            m_settings.RemoveRange(index, count);
            return count;
        }

        public void Clear()
        {
            m_settings.Clear();
        }

        public LineSetting[] ToArray()
        {
            int count = m_settings.Count;
            LineSetting[] array = new LineSetting[count];
            for (int i = 0; i < count; i++)
            {
                array[i] = new LineSetting(m_settings[i]);
            }
            return array;
        }
        #endregion

        #region IEnumerable 成员
        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            return new LineSettingsEnumerator(this);
        }

        internal class LineSettingsEnumerator : System.Collections.IEnumerator
        {
            public LineSettingsEnumerator(LineSettings lineSettings)
            {
                m_current = -1;
                m_lineSettings = lineSettings;
            }

            #region IEnumerator 成员

            public virtual bool MoveNext()
            {
                this.m_current++;
                return (this.m_current < this.m_lineSettings.Count);
            }

            public virtual void Reset()
            {
                m_current = -1;
            }

            public virtual object Current
            {
                get 
                {
                    return this.m_lineSettings[this.m_current];
                }
            }
            #endregion

            private int m_current;
            private LineSettings m_lineSettings;
        }
        #endregion
    }
}
