/*
 * Shows the ID, name and largest layer size of a fill symbol in one group box. Assigning Symbol
 * copies its ID and name into the text boxes and recomputes the read-only width and height fields
 * from the symbol's layers. The ID and name can be read back or overwritten through SymbolFillID
 * and SymbolFillName. Label texts come from string resources once the designer layout is built.
 */
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using SuperMap.UI.Properties;
using System;

namespace SuperMap.UI
{
    /// <summary>
    /// <para>${Windows_UI_Control_SymbolInfoControl.SymbolInfoControl_D}</para>
    /// </summary>
	internal partial class SymbolInfoControl : UserControl
	{

        /// <summary>
        /// Largest layer width and height found by ResetMaxSize. They are -1 until it first runs,
        /// and 0 or more afterwards.
        /// </summary>
        private int m_maxWidth = -1;
        private int m_maxHeight = -1;

		#region 变量

        private Symbol m_symbol;
        
		#endregion

        /// <summary>
        /// <para>${Windows_UI_Control_SymbolInfoControl.Symbol_P}</para>
        /// </summary>
        public Symbol Symbol
        {
            get
            {
                return m_symbol;
            }
            set
            {
                m_symbol = value;
                // Setting a symbol refreshes the displayed fields; a null symbol leaves them as
                // they were.
                Reset();
            }
        }
		public SymbolInfoControl()
		{
			InitializeComponent();
            // Replaces the designer's minimum of 1, so IDs up to SystemSymbolFillMaxID fall
            // outside the accepted range.
            m_textBoxSymbolID.MinInt32Value = SymbolLibrary.SystemSymbolFillMaxID + 1;
			InitializeResources();
		}
		
		private void Reset()
        {
            if (m_symbol != null)
            {
                m_textBoxSymbolID.IntValue = m_symbol.ID;
                m_textBoxSymbolName.Text = m_symbol.Name;
                ResetMaxSize();
            }
        }

        /// <summary>
        /// textBoxID
        /// </summary>
        internal NumericOnlyTextBox TextBoxID
        {
            get
            {
                return m_textBoxSymbolID;
            }
        }

        /// <summary>
        /// 重新计算宽度，高度数值
        /// </summary>
        internal void ResetMaxSize()
        {
            try
            {
                // Only SymbolFill symbols contribute sizes. For any other symbol the maxima become
                // 0 and the width and height boxes keep their old values.
                SymbolFill fill = m_symbol as SymbolFill;
                m_maxWidth = 0;
                m_maxHeight = 0;
                if (fill != null)
                {
                    int count = fill.Count;
                    Bitmap bitmap = null;
                    SymbolFillMarker fillMarker = null;
                    for (int i = 0; i < count; i++)
                    {
                        if (fill[i].Type == SymbolFillBaseType.Bitmap)
                        {
                            bitmap = fill[i].GetBitmap();
                            // Bitmap pixel sizes are converted with the layer's resolution through
                            // ObjectsToolkit before being compared with fill marker sizes.
                            int resolution = (int)fill[i].Resolution;
                            int width = bitmap.Width;
                            int height = bitmap.Height;
                            width = ObjectsToolkit.GetValueByBitmapWidthHeight(width, resolution);
                            height = ObjectsToolkit.GetValueByBitmapWidthHeight(height, resolution);
                            m_maxWidth = m_maxWidth > width ? m_maxWidth : width;
                            m_maxHeight = m_maxHeight > height ? m_maxHeight : height;
                            // Each layer's bitmap is disposed as soon as its size has been read.
                            bitmap.Dispose();
                            bitmap = null;
                        }
                        else if (fill[i].Type == SymbolFillBaseType.FillMarker)
                        {
                            fillMarker = fill[i].GetFillMarker();
                            int width = fillMarker.Width;
                            int height = fillMarker.Height;
                            m_maxWidth = m_maxWidth > width ? m_maxWidth : width;
                            m_maxHeight = m_maxHeight > height ? m_maxHeight : height;
                            fillMarker.Dispose();
                            fillMarker = null;
                        }
                    }
                    // The stored maxima are shown divided by 10, so a maximum of 25 appears as 2.5
                    // beside the mm labels.
                    m_textBoxSymbolWidth.DoubleValue = m_maxWidth / 10.0;
                    m_textBoxSymbolHeight.DoubleValue = m_maxHeight / 10.0;
                }
            }
            catch (Exception exception)
            {
                // A failure while reading layers is reported, and the text boxes keep the values
                // they had before the call.
                TraceMessage.Show(exception);
            }
            // A full garbage collection runs whether or not reading succeeded.
            GC.Collect();
        }

        /// <summary>
        /// 获取或设置符号编码
        /// </summary>
        public int SymbolFillID
        {
            get
            {
                int id = m_textBoxSymbolID.IntValue;
                // -1 stands for an invalid entry whenever the ID box reports any error type other
                // than ET_NONE.
                if (m_textBoxSymbolID.CurrentErrorType != NumericOnlyTextBox.ErrorType.ET_NONE)
                {
                    id = -1;
                }
                return id;
            }
            set
            {
                m_textBoxSymbolID.IntValue = value;
            }
        }

        /// <summary>
        /// 获取或设置符号名称
        /// </summary>
        public string SymbolFillName
        {
            get
            {
                return m_textBoxSymbolName.Text;
            }
            set
            {
                m_textBoxSymbolName.Text = value;
            }
        }

		/// <summary>
		/// Replaces the designer's placeholder texts with resource strings; both unit labels use
		/// the same mm resource.
		/// </summary>
		private void InitializeResources()
		{
			m_groupBoxSymbolFillInfo.Text = StringResources.String_SymbolFillEdit_SymbolInfo;
			m_labelSymbolName.Text = StringResources.String_Label_Name;
			m_labelSymbolID.Text = StringResources.String_SymbolFillEdit_Code;
            m_labelSymbolWidth.Text = StringResources.String_PlacemarkSpacialInfo_labelWidth;
            m_labelSymbolHeight.Text = StringResources.String_SymbolLineEditor_VerticalLengthLabel;
            m_labelHeightUnit.Text = StringResources.String_SymbolMarker_mm;
            m_labelWidthUnit.Text = StringResources.String_SymbolMarker_mm;
		}
	}
}
