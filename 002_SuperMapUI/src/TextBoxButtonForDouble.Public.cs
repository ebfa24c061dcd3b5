/*
 * Public range, step and value properties of the numeric button control. The Value setter enforces
 * MinValue..MaxValue: out-of-range input is rejected with a warning tooltip on the text box, while
 * in-range changes are rounded to Digits, stored, and announced through ValueChanged followed by a
 * repaint. Digits also builds the format string used everywhere the value is shown as text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace SuperMap.UI
{
    partial class TextBoxButtonForDouble
    {
        #region 属性
        /// <summary>
        /// 最大值
        /// </summary>
        public double MaxValue
        {
            get { return m_maxValue; }
            set { m_maxValue = value; }
        }

        /// <summary>
        /// 最小值
        /// </summary>
        public double MinValue
        {
            get { return m_minValue; }
            set { m_minValue = value; }
        }

        /// <summary>
        /// 调整大小
        /// </summary>
        public double Increment
        {
            get { return m_increment; }
            set { m_increment = value; }
        }

        /// <summary>
        /// 调整大小
        /// </summary>
        public double LargeChange
        {
            get { return m_largeChange; }
            set { m_largeChange = value; }
        }

        /// <summary>
        /// 值
        /// </summary>
        public double Value
        {
            get { return m_value; }
            // Out-of-range values are not stored. The tooltip text depends on whether the text box
            // is open, and no tooltip appears at all when the caret position lies beyond the box
            // width.
            set
            {
                bool visibleToolTip = true;
                // MinValue and MaxValue both start at 0, so until they are set every value other
                // than 0 is rejected.
                if (value > this.m_maxValue)
                {
                    int showPropert = this.m_textBox.GetPositionFromCharIndex(m_textBox.SelectionStart - 1).X;
                    if (showPropert < m_textBox.Width)
                    {
                        if (m_textBox.Visible)
                        {
                            this.m_toolTip.ToolTipTitle = SuperMap.UI.Properties.StringResources.String_TextBoxButtonForDouble_ToolTipTitleMaxError;
                            this.m_toolTip.Show(string.Format(SuperMap.UI.Properties.StringResources.String_TextBoxButtonForDouble_ToolTipText, MinValue, MaxValue), m_textBox, showPropert, this.m_textBox.Height + 2, 2000);
                        }
                        else
                        {
                            this.m_toolTip.ToolTipTitle = SuperMap.UI.Properties.StringResources.String_TextBoxButtonForDouble_ToolTipTitleMaxErrorTwo;
                            this.m_toolTip.Show(SuperMap.UI.Properties.StringResources.String_TextBoxButtonForDouble_ToolTipTextTwo, m_textBox, showPropert, this.m_textBox.Height + 2, 2000);
                        }
                    }
                    visibleToolTip = false;
                }
                else if (value < this.m_minValue)
                {
                    int showPropert = this.m_textBox.GetPositionFromCharIndex(m_textBox.SelectionStart - 1).X;
                    if (showPropert < m_textBox.Width)
                    {
                        if (m_textBox.Visible)
                        {
                            this.m_toolTip.ToolTipTitle = SuperMap.UI.Properties.StringResources.String_TextBoxButtonForDouble_ToolTipTitleMinError;
                            this.m_toolTip.Show(string.Format(SuperMap.UI.Properties.StringResources.String_TextBoxButtonForDouble_ToolTipText, MinValue, MaxValue), m_textBox, showPropert, this.m_textBox.Height + 2, 2000);
                        }
                        else
                        {
                            this.m_toolTip.ToolTipTitle = SuperMap.UI.Properties.StringResources.String_TextBoxButtonForDouble_ToolTipTitleMinErrorTwo;
                            this.m_toolTip.Show(SuperMap.UI.Properties.StringResources.String_TextBoxButtonForDouble_ToolTipTextTwo, m_textBox, showPropert, this.m_textBox.Height + 2, 2000);
                        }
                    }
                    visibleToolTip = false;
                }

                // Only in-range values reach this point; the tooltip is hidden and the value is
                // stored only when it differs from the current one.
                if (visibleToolTip)
                {
                    this.m_toolTip.Hide(this.m_textBox);
                    if (value != m_value)
                    {
                        if (m_digits == -1)
                        {
                            m_value = value;
                        }
                        else
                        {
                            // Halves round away from zero. For example, with Digits 1, 0.25 is
                            // stored as 0.3; Digits -1 stores the value unrounded.
                            m_value = System.Math.Round(value, m_digits, System.MidpointRounding.AwayFromZero);
                        }
                        OnValueChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Valid range is -1 to 15. Values outside it, or equal to the current value, leave both
        /// m_digits and m_format unchanged.
        /// </summary>
        internal int Digits
        {
            get
            {
                return m_digits;
            }
            set
            {
                if (value >= -1 && value <= 15 && value != m_digits)
                {
                    m_digits = value;

                    // Builds a custom numeric format with one optional digit per place. For
                    // example, Digits 2 gives "0.##", so 3.5 shows as "3.5" and 3 as "3".
                    StringBuilder format = new StringBuilder("0.");

                    if (m_digits == -1)
                    {
                        // For -1 the prefix is removed, leaving an empty format, which ToString
                        // treats as the general format.
                        format = format.Remove(0, 2);
                    }
                    for (int i = 0; i < m_digits; i++)
                    {
                        format.Append("#");
                    }
                    m_format = format.ToString();
                }
            }
        }

        #endregion

        #region 事件
        internal event EventHandler ValueChanged;
        #endregion

        /// <summary>
        /// The event is raised before Invalidate, so handlers run before the new value is
        /// repainted.
        /// </summary>
        private void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, new EventArgs());
            }
            Invalidate();
        }
    }
}
