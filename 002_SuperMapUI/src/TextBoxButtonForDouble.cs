/*
 * A UserControl that draws a double value as a button and edits it in a hidden borderless TextBox.
 * The constructor creates that box and wires the click, hover, key, text and wheel handlers
 * defined in the other partial files. It also sets the defaults: step 1, no rounding, and the
 * general number format.
 */
using System;
using System.Windows.Forms;



namespace SuperMap.UI
{
    partial class TextBoxButtonForDouble : UserControl
    {
        #region 字段
        TextBox m_textBox;
        ToolTip m_toolTip;

        ButtonState m_buttonState;
        double m_maxValue;
        double m_minValue;
        double m_increment;
        double m_largeChange;
        double m_value;

        string m_format;
        int m_digits;
        #endregion

        #region 构造函数
        /// <summary>
        /// The text box starts hidden and is shown only by a click; MouseWheel is attached to the
        /// text box, so wheel stepping works only while it is open.
        /// </summary>
        internal TextBoxButtonForDouble()
        {
            m_textBox = new TextBox();
            m_textBox.Visible = false;
            m_textBox.BorderStyle = BorderStyle.None;
            m_textBox.LostFocus += new EventHandler(m_textBox_LostFocus);
            m_textBox.TextChanged += new EventHandler(m_textBox_TextChanged);
            m_textBox.KeyDown += new KeyEventHandler(m_textBox_KeyDown);
            Controls.Add(m_textBox);
            Click += new EventHandler(_TextBoxButton_Click);
            MouseEnter += new EventHandler(_TextBoxButton_MouseEnter);
            MouseLeave += new EventHandler(_TextBoxButton_MouseLeave);
            m_textBox.MouseWheel += new MouseEventHandler(m_textBox_MouseWheel);

            // m_maxValue, m_minValue and m_value are left at 0, so callers must set MaxValue and
            // MinValue before other values are accepted.
            m_increment = 1;
            m_largeChange = 10;
            m_digits = -1;
            // Matches Digits = -1: values are neither rounded nor formatted to a fixed number of
            // places.
            m_format = string.Empty;

            m_toolTip = new ToolTip();
            m_toolTip.ToolTipIcon = ToolTipIcon.Warning;
        }
        #endregion
    }
}
