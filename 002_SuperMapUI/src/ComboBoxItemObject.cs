/*
 * Pairs an arbitrary data object with a display name so both can be stored as one combo box item.
 * ToString returns the name, which is the text a ComboBox shows for an item object, while Data
 * carries the value behind it.
 */
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// 表示一个从字符串到对象的条目。
    /// </summary>
    internal class ComboBoxItemObject
    {

        #region 字段
        
        private object m_data;
        private string m_name;
       
        #endregion

        /// <summary>
        /// 构造一个空ComboBoxItemObject对象。
        /// </summary>
        public ComboBoxItemObject()
        {
            // Both fields start null, so ToString returns null until Name is set.
            this.Initialize(null, null);
        }

        /// <summary>
        /// 根据指定的名称和数据内容构造一个ComboBoxItemObject对象。
        /// </summary>
        /// <param name="data">指定的数据。</param>
        /// <param name="name">指定的名称。</param>
        public ComboBoxItemObject(object data, string name)
        {
            this.Initialize(data, name);
        }

        private void Initialize(object data, string name)
        {
            this.m_data = data;
            this.m_name = name;
        }

        #region 属性
        
        /// <summary>
        /// 返回或设置数据。
        /// </summary>
        public object Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        /// <summary>
        /// 返回或设置名称。
        /// </summary>
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        #endregion

        #region override

        /// <summary>
        /// 返回此对象的字符串形式。
        /// </summary>
        /// <returns>此对象的字符串形式。</returns>
        public override string ToString()
        {
            // Only the name is returned; Data plays no part in the displayed text.
            return this.m_name;
        }

        #endregion
    }
}
