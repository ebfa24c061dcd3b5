/*
 * Event handlers for the numeric button control. Clicking the control opens the embedded text box.
 * KeyDown lets through only keys for number entry and editing. TextChanged parses each edit and
 * passes it to the Value property. The mouse wheel steps the parsed value by Increment (ten times
 * that with Ctrl), clamps it to MinValue..MaxValue and writes it back as text. MouseEnter,
 * MouseLeave and SetEnable switch the button state that OnPaint draws, and losing focus hides the
 * text box again.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace SuperMap.UI
{
    partial class TextBoxButtonForDouble
    {
        /// <summary>
        /// Acts only when the current text parses as a double; otherwise the wheel is ignored.
        /// </summary>
        void m_textBox_MouseWheel(object sender, MouseEventArgs e)
        {
            double inputValue = 0;
            if (double.TryParse(m_textBox.Text, out inputValue))
            {
                if (e.Delta > 0)
                {
                    // Ctrl steps by 10 * Increment; LargeChange is not used. For example, text "5"
                    // with Increment 1 and Ctrl held, wheel up, gives 15 before clamping.
                    if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        inputValue += 10 * Increment;
                    }
                    else
                    {
                        inputValue += Increment;
                    }
                }
                else
                {
                    if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        inputValue -= 10 * Increment;
                    }
                    else
                    {
                        inputValue -= Increment;
                    }
                }

                // The wheel clamps to the range, while the Value setter rejects out-of-range
                // input. Clamping here means the text written back always passes that check.
                if (inputValue > this.m_maxValue)
                {
                    inputValue = this.m_maxValue;
                }
                else if (inputValue < this.m_minValue)
                {
                    inputValue = this.m_minValue;
                }
                // Setting Text raises m_textBox_TextChanged, which is what updates Value;
                // SelectAll keeps the whole number selected for the next wheel step.
                this.m_textBox.Text = inputValue.ToString(this.m_format);
                this.m_textBox.SelectAll();
            }
        }

        /// <summary>
        /// Inactive is the disabled look, and MouseEnter/MouseLeave leave it untouched; ShowTextBox
        /// opens with empty text in this state.
        /// </summary>
        public void SetEnable(bool enable)
        {
            if (enable)
            {
                m_buttonState = ButtonState.Normal;
            }
            else
            {
                m_buttonState = ButtonState.Inactive;
            }
            Invalidate();
        }

        /// <summary>
        /// Hover toggles only between Normal and Flat, and only while the control is enabled and
        /// not set Inactive.
        /// </summary>
        void _TextBoxButton_MouseLeave(object sender, EventArgs e)
        {
            if (this.Enabled && m_buttonState != ButtonState.Inactive)
            {
                m_buttonState = ButtonState.Normal;
                Invalidate();
            }
        }

        void _TextBoxButton_MouseEnter(object sender, EventArgs e)
        {
            if (this.Enabled && m_buttonState != ButtonState.Inactive)
            {
                m_buttonState = ButtonState.Flat;
                Invalidate();
            }
        }

        /// <summary>
        /// A click only opens the editor; clicks while it is already visible go to the text box
        /// itself.
        /// </summary>
        void _TextBoxButton_Click(object sender, EventArgs e)
        {
            if (!m_textBox.Visible)
            {
                ShowTextBox();
            }
        }

        void m_textBox_TextChanged(object sender, EventArgs e)
        {
            // Empty text and a lone "-" are treated as incomplete input and only hide the tooltip,
            // so typing a negative number does not flag an error after its first keystroke.
            if (!string.IsNullOrEmpty(m_textBox.Text) && !m_textBox.Text.Equals("-"))
            {
                double inputValue = 0;
                if (double.TryParse(m_textBox.Text, out inputValue))
                {
                    Value = inputValue;
                }
                else
                {
                    this.m_toolTip.ToolTipTitle = SuperMap.UI.Properties.StringResources.String_TextBoxButtonForDouble_ToolTipTitleInputError;
                    // The tooltip is placed under the character just before the caret; it is not
                    // shown when that position lies beyond the text box width.
                    int showPropert = this.m_textBox.GetPositionFromCharIndex(m_textBox.SelectionStart - 1).X;
                    if (showPropert < m_textBox.Width)
                    {
                        this.m_toolTip.Show(string.Format(SuperMap.UI.Properties.StringResources.String_TextBoxButtonForDouble_ToolTipText, MinValue, MaxValue), m_textBox, showPropert, this.m_textBox.Height + 2, 2000);
                    }
                }
            }
            else
            {
                this.m_toolTip.Hide(this.m_textBox);
            }
        }

        /// <summary>
        /// Hiding the box returns the control to drawing Value itself in OnPaint; clearing
        /// ActiveControl drops focus from the hidden box.
        /// </summary>
        void m_textBox_LostFocus(object sender, EventArgs e)
        {
            m_textBox.Visible = false;
            this.ActiveControl = null;
        }

        /// <summary>
        /// Whitelist filter: any key that matches none of the groups below is suppressed, so it
        /// never reaches the text box.
        /// </summary>
        void m_textBox_KeyDown(object sender, KeyEventArgs e)
        {
            bool unlimitedKeysPressed = false;
            //如果keyCode为0到9的键，但同时按下了shift键,需要禁止                
            bool bIsNumberKey = (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9 || e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
                && !(e.Modifiers == Keys.Shift);
            bool bIsCtrlAKey = e.KeyCode == Keys.A && e.Modifiers == Keys.Control;
            bool bIsDelOrBackspaceOrCtrlCV = (e.KeyCode == Keys.Z && e.Modifiers == Keys.Control) ||
                (e.KeyCode == Keys.X && e.Modifiers == Keys.Control) ||
                (e.KeyCode == Keys.C && e.Modifiers == Keys.Control) ||
                (e.KeyCode == Keys.V && e.Modifiers == Keys.Control) || e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back;
            //上下左右  回车
            bool bIsArrow = e.KeyCode == Keys.Up || e.KeyCode == Keys.Right
                            || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left
                            || e.KeyCode == Keys.Home || e.KeyCode == Keys.End
                            || e.KeyCode == Keys.Return;
            // Minus from the main keyboard is accepted unless Shift alone is held; the numpad
            // Subtract key is always accepted.
            bool bIsSubtract = (e.KeyCode == Keys.OemMinus && e.Modifiers != Keys.Shift)
                || (e.KeyCode == Keys.Subtract);
            // The numpad Decimal key is rejected with Shift alone, while OemPeriod is accepted
            // with any modifiers.
            bool bIsDecimal = (e.KeyCode == Keys.Decimal && e.Modifiers != Keys.Shift)
                || (e.KeyCode == Keys.OemPeriod);

            if (bIsNumberKey
                || bIsCtrlAKey
                || bIsDelOrBackspaceOrCtrlCV
                || bIsArrow
                || bIsSubtract || bIsDecimal
                )
            {
                if (bIsCtrlAKey)
                {
                    (sender as TextBox).SelectAll();
                }
                unlimitedKeysPressed = true;
            }


            // Both flags are set so the key produces no character and no further handling.
            if (!unlimitedKeysPressed)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }
    }
}
