namespace SuperMap.Data
{
    using System;
    using System.Drawing.Design;

    /// <summary>
    /// <para>线符号属性参数类。</para>
    /// </summary>
    /// <remarks> <para>线符号属性参数类是对线符号属性参数的封装，包括参数名、参数类型、参数描述、参数值、参数值的设置范围等。</para> </remarks>
    public class SymbolLine3DSetting
    {
        private string m_Name;
        private System.Type m_ValueType;
        private string m_Description;
        private object m_Value;
        private object m_minValue;
        private object m_maxValue;
        private string m_Label;
        
        private SymbolLibrary m_symbolLibrary;
        /// <summary>
        /// Native trail line this setting was read from; Value writes the parameter back to it.
        /// </summary>
        private unsafe UGC.UGRibbonTrailSymLine* m_pRibbonTrailSymLine;

        /// <summary>
        /// All values but Value are fixed at construction and exposed read-only; MinValue and
        /// MaxValue are untyped and are not checked against Value.
        /// </summary>
        internal unsafe SymbolLine3DSetting(string Name, Type Type, string Description, object Value, object minValue, object maxValue, SymbolLibrary symbolLibrary, UGC.UGRibbonTrailSymLine* pRibbonTrailSymLine, string label)
        {
            m_Name = Name;
            m_ValueType = Type;
            m_Description = Description;
            m_Value = Value;
            m_minValue = minValue;
            m_maxValue = maxValue;
            m_symbolLibrary = symbolLibrary;
            m_pRibbonTrailSymLine = pRibbonTrailSymLine;
            m_Label = label;
        }

        /// <summary>
        /// <para>线符号属性参数名称。</para>
        /// </summary>
        public string Name {
            get {
                return m_Name;
            }
        }

        /// <summary>
        /// <para>线符号属性参数类型。</para>
        /// </summary>
        public Type Type {
            get {
                return m_ValueType;
            }
        }

        /// <summary>
        /// <para>线符号属性参数描述。</para>
        /// </summary>
        public string Description {
            get {
                return m_Description;
            }
        }

        /// <summary>
        /// <para>线符号属性参数值。</para>
        /// </summary>
        public unsafe object Value {
            get {
                return m_Value;
            }
            set {
                // The parameter of this name is written to the native trail line, and the library
                // refreshed so that drawing picks it up.
                UGC.UGRibbonTrailSymLine.SetParameterValue(m_pRibbonTrailSymLine, m_Name, value);
                if (m_symbolLibrary != null) {
                    UGDataBase.SymbolLibrary_refresh(m_symbolLibrary.ugcHandle, 1);
                }
                m_Value = value;
            }
        }

        /// <summary>
        /// <para>线符号属性参数值设置的最小值。</para>
        /// </summary>
        public object MinValue {
            get {
                return m_minValue;
            }
        }

        /// <summary>
        /// <para>线符号属性参数值设置的最大值。</para>
        /// </summary>
        public object MaxValue {
            get {
                return m_maxValue;
            }
        }

        /// <summary>
        /// <para>返回线符号属性参数的显示名称。</para>
        /// </summary>
        public string Label {
            get {
                return m_Label;
            }
        }
    }
}
