/*
 * Text box for numeric entry that filters keystrokes, screens paste messages and checks every text
 * change against an integer or double range and a decimal-place limit. OnKeyDown admits only
 * digits, a sign, a period (double type only) and editing or navigation keys, and WndProc
 * intercepts the paste message so CheckPasteValid can judge the clipboard text before it is
 * inserted. OnTextChanged parses each new text; valid text becomes m_defaultText, the fallback
 * written back when later text cannot be parsed, while out-of-range or over-precise text stays in
 * place and ProcessErrorInfomation flags it with an ErrorProvider and the ErrorInputed event. The
 * text held at focus time is kept in m_strBeforeText and restored on Enter over an empty box, and
 * on leaving an empty box when CanIsEmpty is false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using System.Drawing;

namespace SuperMap.UI
{
    [Description("A TextBox that only allows digits to be entered.")]
    internal class NumericOnlyTextBox : System.Windows.Forms.TextBox
    {
            /// <summary>
            /// Windows message number for a paste; WndProc compares incoming messages to it so
            /// pastes arriving as this message are checked before the edit control inserts
            /// anything.
            /// </summary>
            public const int WM_PASTE = 0x0302;

            /// <summary>
            /// Shows the error icon and the tip text built in ProcessErrorInfomation; OnTextChanged
            /// clears it on every text change before validating again.
            /// </summary>
            private ErrorProvider m_errorProvider = null;//错误提示

            /// <summary>
            /// Raised from OnKeyRejected after a key outside the allowed groups is suppressed;
            /// Ctrl+A is suppressed without raising it.
            /// </summary>
            [Category("Behavior")]
            [Description("Occurs whenever a KeyDown event is suppressed.")]
            public event EventHandler<KeyRejectedEventArgs> KeyRejected;//按键限制事件
            /// <summary>
            /// Raised from OnPasteRejected whenever CheckPasteValid returns a reason other than
            /// Accepted.
            /// </summary>
            [Category("Behavior")]
            [Description("Occurs whenever a paste attempt is suppressed.")]
            public event EventHandler<PasteEventArgs> PasteRejected;//粘贴限制事件
            /// <summary>
            /// Raised by ProcessErrorInfomation for every error type except ET_NONE, before the tip
            /// is set and whether or not ShowErrorTip is on.
            /// </summary>
            [Description(" Occurs whenever a input error attempt is suppressed.")]
            [Category("Behavior")]
            public event EventHandler<ErrorEventArgs> ErrorInputed;

            /// <summary>
            /// Last text that passed validation, starting as "0"; OnTextChanged overwrites it with
            /// each valid text and writes it back into the box when new text cannot be parsed.
            /// </summary>
            private string m_defaultText;//默认文本内容
            /// <summary>
            /// Chooses int or double parsing in OnTextChanged and CheckPasteValid, and decides
            /// whether OnKeyDown accepts the period key.
            /// </summary>
            private NumericType m_NumericType;//数据类型,int/double
            /// <summary>
            /// Maximum number of fractional digits; used to flag over-precise text and to round
            /// values in MaxDoubleValue, MinDoubleValue and DoubleValue.
            /// </summary>
            private int m_nDecimalDigits;//小数位数
            /// <summary>
            /// OnTextChanged checks these double bounds when the type is NT_DOUBLE and the int
            /// bounds below when it is NT_INTEGER.
            /// </summary>
            private double m_dMaxValue;
            private double m_dMinValue;
            private int m_nMaxValue;
            private int m_nMinValue;
            /// <summary>
            /// Text snapshot taken in OnGotFocus; restored by Enter or focus loss when the box is
            /// empty, and compared by IsTextChangedByInput.
            /// </summary>
            private string m_strBeforeText;//记录错误输入前,文本框的内容。
            /// <summary>
            /// Set by ProcessErrorInfomation and reset to ET_NONE when the text returns to
            /// m_defaultText.
            /// </summary>
            private ErrorType m_currentErrorType;//当前输入错误类型。

            /// <summary>
            /// When false, errors still set CurrentErrorType and raise ErrorInputed, but no
            /// ErrorProvider tip is set.
            /// </summary>
            private bool m_bShowError = true;

            private bool allowSpace = false;

            /// <summary>
            /// When false, OnLostFocus refuses to leave the box empty and puts back the focus-time
            /// text.
            /// </summary>
            private bool m_canIsEmpty = true;

            /// <summary>
            /// 错误输入类型
            /// </summary>
            internal ErrorType CurrentErrorType
            {
                get
                {
                    return m_currentErrorType;
                }
            }

            /// <summary>
            /// 出错类型
            /// </summary>
            public enum ErrorType
            {
                /// <summary>
                /// 无错误
                /// </summary>
                ET_NONE = 0,
                /// <summary>
                /// 小于最小值。
                /// </summary>
                ET_LESS_THAN_MIN = 1,
                /// <summary>
                /// 大于最大值
                /// </summary>
                ET_GREAT_THAN_MAX = 2,
                /// <summary>
                /// 小数部分溢出。
                /// </summary>
                ET_DECIMAL_DIGITS_OVERFLOW = 3
            };

            /// <summary>
            /// 数值类型
            /// </summary>
            public enum NumericType
            {
                /// <summary>
                /// 整型
                /// </summary>
                NT_INTEGER = 1,
                /// <summary>
                /// 双精度浮点
                /// </summary>
                NT_DOUBLE = 2
            }

            /// <summary>
            /// 是否显示出错提示框。
            /// </summary>
            public bool ShowErrorTip
            {
                get
                {
                    return m_bShowError;
                }
                set
                {
                    m_bShowError = value;
                }
            }

            public bool AllowSpace
            {
                set
                {
                    allowSpace = value;
                }
                get { return allowSpace; }
            }

            /// <summary>
            /// 粘贴被拒绝的原因
            /// </summary>
            public enum PasteRejectReasons
            {
                /// <summary>
                /// 未知
                /// </summary>
                Unknown = 0,

                /// <summary>
                /// 数据为空串，粘贴无意义
                /// </summary>
                NoData = 1,
                /// <summary>
                /// 粘贴内容中包含非法字符
                /// </summary>
                InvalidCharacter = 2,
                /// <summary>
                /// 可以粘贴。
                /// </summary>
                Accepted = 3
            }

            /// <summary>
            /// 数据类型，浮点或者整数。
            /// </summary>
            [Category("Appearance")]
            [Browsable(true)]
            [DefaultValue(NumericType.NT_DOUBLE)]
            public NumericType NumbericType
            {
                get
                {
                    return m_NumericType;
                }
                set
                {
                    m_NumericType = value;
                }
            }

            /// <summary>
            /// 可输入的最大整数值。
            /// </summary>
            [Category("Appearance")]
            [Browsable(true)]
            [DefaultValue(System.Int32.MaxValue)]
            public Int32 MaxInt32Value
            {
                get
                {
                    return m_nMaxValue;
                }
                set
                {
                    m_nMaxValue = value;
                }
            }
            /// <summary>
            /// 可输入的最小整数值。
            /// </summary>
            [Category("Appearance")]
            [Browsable(true)]
            [DefaultValue(System.Int32.MinValue)]
            public Int32 MinInt32Value
            {
                get
                {
                    return m_nMinValue;
                }
                set
                {
                    m_nMinValue = value;
                }
            }
            /// <summary>
            /// 可输入的最大 双精度 浮点数。
            /// </summary>
            [Category("Appearance")]
            [Browsable(true)]
            [DefaultValue(System.Double.MaxValue)]
            public double MaxDoubleValue
            {
                get
                {
                    return m_dMaxValue;
                }
                // Rounds the bound to DecimalDigits places when its string form has more
                // fractional digits, e.g. with DecimalDigits 2, 3.14159 gives IndexOf(".") = 1 and
                // 7 - 1 - 1 = 5 > 2, so it is stored as Parse("3.14") = 3.14. The rounding uses
                // the DecimalDigits in force at assignment, so set DecimalDigits first; a later
                // change does not re-round a stored bound.
                set
                {
                    try
                    {
                        // Searches for a period in the current-culture string; where the separator
                        // is a comma, or the string is in exponent form such as "1E-05", no period
                        // is found and the value is stored unrounded.
                        int nDigit = value.ToString().IndexOf(".");
                        if (nDigit != -1 && m_nDecimalDigits < value.ToString().Length - nDigit - 1)
                        {
                            string digit = "F" + DecimalDigits.ToString();
                            m_dMaxValue = System.Double.Parse(value.ToString(digit));
                        }
                        else
                        {
                            m_dMaxValue = value;
                        }
                        // Round-trips through the default string form, so the stored bound equals
                        // what its ToString shows.
                        m_dMaxValue = System.Double.Parse(m_dMaxValue.ToString());
                    }
                    catch
                    {
                        // If formatting or parsing fails, the raw value is kept as the bound.
                        m_dMaxValue = value;
                    }
                }
            }
            /// <summary>
            /// 可输入的最小 双精度 浮点数。
            /// </summary>
            [Category("Appearance")]
            [Browsable(true)]
            [DefaultValue(System.Double.MinValue)]
            public double MinDoubleValue
            {
                get
                {
                    return m_dMinValue;
                }
                // Same rounding as MaxDoubleValue against the same DecimalDigits, e.g.
                // DecimalDigits 1 turns -2.76 into -2.8 through the "F1" format.
                set
                {

                    try
                    {
                        int nDigit = value.ToString().IndexOf(".");
                        if (nDigit != -1 && m_nDecimalDigits < value.ToString().Length - nDigit - 1)
                        {
                            string digit = "F" + DecimalDigits.ToString();
                            m_dMinValue = System.Double.Parse(value.ToString(digit));
                        }
                        else
                        {
                            m_dMinValue = value;
                        }
                        m_dMinValue = System.Double.Parse(m_dMinValue.ToString());
                    }
                    catch
                    {
                        m_dMinValue = value;
                    }
                }
            }
            /// <summary>
            /// 获取 或者 设置 该编辑器中所存储的数值。
            /// </summary>
            /// <remarks>仅仅为数据类型为 NumericType.NT_INTEGER</remarks>
            public int IntValue
            {
                // Parses Text and clamps the result to MinInt32Value..MaxInt32Value; empty text
                // returns 0, and text that Int32.Parse rejects, such as "-", "1.5" or a value
                // beyond Int32, is reported through TraceMessage.Show and also returns 0.
                get
                {
                    int nRet = 0;
                    if (Text.Length > 0)
                    {
                        try
                        {
                            int nValue = System.Int32.Parse(Text.ToString());

                            if (nValue > MaxInt32Value)
                                nRet = MaxInt32Value;
                            else if (nValue < MinInt32Value)
                                nRet = MinInt32Value;
                            else
                                nRet = nValue;
                        }
                        catch (Exception exception)
                        {
                            TraceMessage.Show(exception);
                        }
                    }
                    return nRet;
                }
                // Clamps before writing, e.g. with MaxInt32Value 100, setting 250 writes "100";
                // the Text assignment then runs OnTextChanged like any other edit.
                set
                {
                    if (value > m_nMaxValue)
                        Text = m_nMaxValue.ToString();
                    else if (value < m_nMinValue)
                        Text = m_nMinValue.ToString();
                    else
                        Text = value.ToString();
                }
            }
            /// <summary>
            /// 获取当前控件的小数位数
            /// </summary>
            public int CurrentDecimalDigits
            {
                // Counts the characters from the first period to the end, period included, so
                // "1.25" gives 4 - 1 = 3; empty text or text without a period gives -1.
                get
                {
                    int currentDigits = -1;
                    if (Text.Length > 0)
                    {
                        int nIndex = Text.IndexOf(".");
                        if (nIndex != -1)
                        {
                            currentDigits = Text.Length - nIndex;
                        }
                    }
                    return currentDigits;
                }
            }

            /// <summary>
            /// 获取 或者 设置 该编辑器中所存储的数值。
            /// </summary>
            /// <remarks>仅仅为数据类型为 NumericType.NT_DOUBLE</remarks>
            public double DoubleValue
            {
                // Empty text returns 0 directly; unparsable text leaves TryParse's 0, which is
                // then clamped like any value. In-range values are rounded to DecimalDigits, e.g.
                // "2.34567" with DecimalDigits 2 gives 2.35, while values clamped to a bound are
                // returned as stored.
                get
                {
                    double dRet = 0.0d;
                    if (Text.Length > 0)
                    {
                        try
                        {
                            System.Double.TryParse(Text, out dRet);

                            if (dRet > m_dMaxValue)
                                dRet = m_dMaxValue;
                            else if (dRet < m_dMinValue)
                                dRet = m_dMinValue;
                            else
                            {
                                int nDigit = dRet.ToString().IndexOf(".");
                                if (nDigit != -1 && m_nDecimalDigits < dRet.ToString().Length - nDigit - 1)
                                {
                                    string digit = "F" + DecimalDigits.ToString();
                                    dRet = System.Double.Parse(dRet.ToString(digit));
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            TraceMessage.Show(exception);
                        }
                    }
                    return dRet;
                }
                // Writes the bound's string when the value is outside the range; otherwise an
                // over-precise value is formatted with "F" plus DecimalDigits, e.g. 1.23456 with
                // DecimalDigits 3 writes "1.235", and the assignment runs OnTextChanged.
                set
                {
                    string strValue = string.Empty;
                    if (value > m_dMaxValue)
                        strValue = m_dMaxValue.ToString();
                    else if (value < m_dMinValue)
                        strValue = m_dMinValue.ToString();
                    else
                    {
                        int nDigit = value.ToString().IndexOf(".");
                        if (nDigit != -1 && m_nDecimalDigits < value.ToString().Length - nDigit - 1)
                        {
                            string digit = "F" + DecimalDigits.ToString();
                            strValue = value.ToString(digit);
                        }
                        else
                        {
                            strValue = value.ToString();
                        }
                    }
                    Text = strValue;
                }
            }

            /// <summary>
            /// 获取文本是否被主动修改或者通过手动输入
            /// </summary>
            public bool IsTextChangedByInput
            {
                // True once Text differs from the snapshot taken in OnGotFocus; a programmatic
                // Text change counts the same as typing.
                get
                {
                    return m_strBeforeText != Text;
                }
            }
            /// <summary>
            /// 获取或者设置数字输入控件的文本。
            /// </summary>
            /// <remarks>默认为0</remarks>
            [Category("Appearance")]
            [Browsable(true)]
            [DefaultValue("0")]
            public string DefaultText
            {
                get
                {
                    return m_defaultText;
                }
                // Null or empty is rejected with ArgumentOutOfRangeException and an unchanged
                // value does nothing. The box text is replaced only when it still equals the old
                // default, which holds after any valid text change because OnTextChanged keeps
                // m_defaultText equal to the last valid text.
                set
                {
                    string strOldDefault = m_defaultText;
                    if (m_defaultText != value)
                    {
                        if (string.IsNullOrEmpty(value) == false)
                        {
                            m_defaultText = value;
                            if (Text == strOldDefault)
                            {
                                Text = m_defaultText;
                            }
                        }
                        else
                        {
                            throw new ArgumentOutOfRangeException("value",
                                "The default text cannot be empty.");
                        }
                    }
                }
            }

            /// <summary>
            /// 获取或者设置当前数据的允许保留的小数位数。
            /// </summary>
            /// <remarks>默认为10</remarks>
            [Category("Appearance")]
            [Browsable(true)]
            [DefaultValue(10)]
            public int DecimalDigits
            {
                get
                {
                    return m_nDecimalDigits;
                }
                set
                {

                    // Stored as given; changing it does not re-round existing bounds or text and
                    // takes effect at the next text change, value read or bound assignment.
                    m_nDecimalDigits = value;
                }
            }

            /// <summary>
            /// 获取或者设置控件的文本。
            /// </summary>
            [Category("Appearance")]
            [Browsable(true)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
            [DefaultValue("0")]
            public override string Text
            {
                get
                {
                    return base.Text;
                }
                // Exceptions thrown by the base setter are reported through TraceMessage.Show and
                // swallowed, so assigning Text does not throw to the caller.
                set
                {
                    try
                    {
                        base.Text = value;
                    }
                    catch (Exception exception)
                    {
                        TraceMessage.Show(exception);
                    }
                }
            }

            /// <summary>
            /// 获取或者设置控件的文本对齐方式。
            /// </summary>
            [DefaultValue(typeof(HorizontalAlignment), "Right")]
            [Category("Appearance")]
            new public HorizontalAlignment TextAlign
            {
                get
                {
                    return base.TextAlign;
                }
                set
                {
                    base.TextAlign = value;
                }
            }

            /// <summary>
            /// Hidden after each valid text change, when the tip label is also removed from
            /// Controls.
            /// </summary>
            private ToolTip toolTip = new ToolTip();
            private Label lb_tips = new Label();

            /// <summary>
            /// 获取或者设置当前编辑控件是否可以为空,并用此时显示为最大值，如果不允许为空，则显示为前一值。
            /// </summary>
            internal bool CanIsEmpty
            {
                get
                {
                    return m_canIsEmpty;
                }
                set
                {
                    m_canIsEmpty = value;
                }
            }


            /// <summary>
            /// 默认构造函数。
            /// </summary>
            public NumericOnlyTextBox()
            {
                // Sets the starting state: text aligned Left, full Int32 and Double ranges, ten
                // decimal places, double type, and "0" as both the first fallback text and the
                // first focus snapshot.
                TextAlign = HorizontalAlignment.Left;
                m_defaultText = "0";
                m_NumericType = NumericType.NT_DOUBLE;
                m_nDecimalDigits = 10;
                m_currentErrorType = ErrorType.ET_NONE;
                m_nMinValue = System.Int32.MinValue;
                m_nMaxValue = System.Int32.MaxValue;
                m_dMinValue = System.Double.MinValue;
                m_dMaxValue = System.Double.MaxValue;
                m_bShowError = true;
                // AlwaysBlink keeps the error icon flashing for as long as an error is set.
                m_errorProvider = new ErrorProvider();
                m_errorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;

                m_strBeforeText = "0";
                toolTip.ShowAlways = true;
                lb_tips.Dock = DockStyle.Left;
                lb_tips.Visible = true;
                lb_tips.Width = 15;
                lb_tips.Height = 21;
                lb_tips.ForeColor = Color.Black;
            }

            /// <summary>
            /// 光标进入时全选文本框里的内容。
            /// </summary>
            /// <param name="e">事件参数</param>
            protected override void OnGotFocus(EventArgs e)
            {
                // Selects everything so typing replaces the value, and snapshots the text for
                // later restoring and for IsTextChangedByInput.
                SelectAll();
                m_strBeforeText = Text;
                base.OnGotFocus(e);
            }

            /// <summary>
            /// 基于需要输入的数值类型对按键进行过滤和限制。
            /// </summary>
            /// <param name="e">事件参数</param>
            protected override void OnKeyDown(KeyEventArgs e)
            {
                // Starts allowed and is cleared only when the key matches none of the groups
                // below. Shift excludes the symbols on the top-row digit and minus keys, and the
                // period counts only for NT_DOUBLE; no position check is made on the sign or
                // period, so text such as "1-2" reaches OnTextChanged and is reverted there when
                // it fails to parse.
                var allowChar = true;

                // Number keys.
                var numbers = ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9))
                                && e.Modifiers != Keys.Shift;

                // SelectAll key.
                var selectAllKeys = e.KeyCode == Keys.A && e.Modifiers == Keys.Control;
                // Undo, Cut, Copy, Paste, Delete key.
                var ctrlKeys = ((e.KeyCode == Keys.Z || e.KeyCode == Keys.X || e.KeyCode == Keys.C ||
                                e.KeyCode == Keys.V) && e.Modifiers == Keys.Control) ||
                                e.KeyCode == Keys.Delete;
                // Left, Right, Up, Down, Home, End key.
                var arrowKeys = e.KeyCode == Keys.Up || e.KeyCode == Keys.Right || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left ||
                                e.KeyCode == Keys.Home || e.KeyCode == Keys.End;
                // Backpace key.
                var backspaceKey = e.KeyCode == Keys.Back;
                // Enter key.
                var enterKeys = e.KeyCode == Keys.Return;
                // Escape key.
                var escapeKeys = e.KeyCode == Keys.Escape;
                // Dash or Subtract.
                var dashOrSubstract = (e.KeyCode == Keys.OemMinus && e.Modifiers != Keys.Shift) || e.KeyCode == Keys.Subtract;

                // Decimal point.
                var point = ((e.KeyCode == Keys.Decimal && e.Modifiers != Keys.Shift) ||
                              e.KeyCode == Keys.OemPeriod) && m_NumericType == NumericType.NT_DOUBLE;

                // Enter over an empty box restores the focus-time text before the key is passed on
                // to the base.
                if ((e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return) && string.IsNullOrEmpty(Text))
                {
                    Text = m_strBeforeText;
                }

                // No other buttons are allowed on other keys
                // such as W and R, !@#$%&^*(()@_+=~`.,.[]{};':

                if (numbers == false && ctrlKeys == false && arrowKeys == false && backspaceKey == false
                    && enterKeys == false && escapeKeys == false && dashOrSubstract == false
                    && point == false)
                {
                    // Ctrl+A is not in the allowed groups, so it is acted on here by selecting
                    // everything, and the key itself is then suppressed.
                    if (selectAllKeys)
                    {
                            this.SelectAll();
                    }
                    allowChar = false;
                }

                // If allowChar has been set to false
                if (!allowChar)
                {
                    // Suppress the key.
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    // Ctrl+A leaves without raising KeyRejected because its action has already
                    // been carried out.
                    if (selectAllKeys)
                        return;
                    // Every other suppressed key is reported to KeyRejected subscribers with its
                    // key code.
                    OnKeyRejected(new KeyRejectedEventArgs(e.KeyCode));
                }
                else
                {
                    // If allowed, process the key.
                    base.OnKeyDown(e);
                }
            }

            /// <summary>
            /// 控件失去焦点时，判断当前值是否合法。
            /// </summary>
            /// <param name="e">事件参数</param>
            protected override void OnLostFocus(EventArgs e)
            {
                // With CanIsEmpty false, leaving the box empty restores the focus-time text; when
                // true the box may stay empty, which IntValue and DoubleValue read as 0.
                if (!CanIsEmpty && string.IsNullOrEmpty(Text))
                {
                    Text = m_strBeforeText;
                }
                base.OnLostFocus(e);
            }

            /// <summary>
            /// Builds the summary appended to error tips: intro, number type, decimal places,
            /// maximum and minimum, one per line, each from a resource format string. The double or
            /// int bounds are chosen by the numeric type, while decimal places are listed for both.
            /// Any failure is reported and yields an empty string, since strRet is assigned only at
            /// the end.
            /// </summary>
            string GetNumericTextBoxInfo()
            {
                string strRet = string.Empty;
                try
                {
                    string strNewLine = "\r\n";
                    string strInfo = SuperMap.UI.Properties.StringResources.String_EditControlInfo;
                    string strNumType = SuperMap.UI.Properties.StringResources.String_NumberType_Int;
                    string strMaxValue = string.Empty;
                    string strMinValue = string.Empty;
                    if (m_NumericType == NumericType.NT_DOUBLE)
                    {
                        strNumType = SuperMap.UI.Properties.StringResources.String_NumberType_Double;
                        strMaxValue = string.Format(SuperMap.UI.Properties.StringResources.String_MaxValue, m_dMaxValue); ;
                        strMinValue = string.Format(SuperMap.UI.Properties.StringResources.String_MinValue, m_dMinValue); ;
                    }
                    else
                    {
                        strMaxValue = string.Format(SuperMap.UI.Properties.StringResources.String_MaxValue, m_nMaxValue); ;
                        strMinValue = string.Format(SuperMap.UI.Properties.StringResources.String_MinValue, m_nMinValue); ;
                    }
                    strNumType = string.Format(SuperMap.UI.Properties.StringResources.String_NumberType, strNumType);
                    string strDigits = string.Format(SuperMap.UI.Properties.StringResources.String_DecimalPlaces, m_nDecimalDigits);
                    strRet = strInfo + strNewLine + strNumType + strNewLine + strDigits + strNewLine + strMaxValue + strNewLine + strMinValue;
                }
                catch (Exception exception)
                {
                    TraceMessage.Show(exception);
                }
                return strRet;
            }

            /// <summary>
            /// 当输入存在错误的时候，出现提示对话框。
            /// </summary>
            /// <param name="type">错误类型</param>
            private void ProcessErrorInfomation(ErrorType type)
            {
                try
                {
                    string strErrorInfo = string.Empty;
                    // Clears any earlier tip first, so a call with ET_NONE only removes the error
                    // mark and records the type.
                    m_errorProvider.Clear();
                    m_errorProvider.SetIconAlignment(this, ErrorIconAlignment.MiddleLeft);
                    // Recorded before the event is raised so handlers reading CurrentErrorType see
                    // the new type.
                    m_currentErrorType = type;
                    if (ErrorInputed != null && type != ErrorType.ET_NONE)
                        ErrorInputed(this, new ErrorEventArgs(type));
                    //以弹出式窗口的形式提示用户错误信息
                    if (m_bShowError && type != ErrorType.ET_NONE)
                    {
                        switch (type)
                        {
                            case ErrorType.ET_DECIMAL_DIGITS_OVERFLOW:
                                strErrorInfo = SuperMap.UI.Properties.StringResources.String_DecimalOverflow;
                                break;
                            case ErrorType.ET_GREAT_THAN_MAX:
                                strErrorInfo = SuperMap.UI.Properties.StringResources.String_MoreThanMax;
                                break;
                            case ErrorType.ET_LESS_THAN_MIN:
                                strErrorInfo = SuperMap.UI.Properties.StringResources.String_LessThanMin;
                                break;
                            default:
                                strErrorInfo = string.Empty;
                                break;
                        }
                        if (strErrorInfo != string.Empty)
                        {
                            // Tip text is the resource prefix, the error message, a blank line,
                            // then the settings summary from GetNumericTextBoxInfo.
                            string strTipInfo = SuperMap.UI.Properties.StringResources.String_ToolTip + strErrorInfo + "\r\n\r\n" + GetNumericTextBoxInfo();
                            m_errorProvider.SetError(this, strTipInfo);
                        }
                    }
                }
                catch (Exception exception)
                {
                    TraceMessage.Show(exception);
                }
            }

            /// <summary>
            /// 每次内容更新之后进行判断,如果输入的内容不合法，则保持原来的。
            /// </summary>
            /// <param name="e">事件参数</param>
            protected override void OnTextChanged(EventArgs e)
            {
                // Clears the tip before validating; text equal to m_defaultText, the last valid
                // text, skips validation altogether.
                m_errorProvider.Clear();
                if (Text.Equals(m_defaultText) == true)
                {
                    m_errorProvider.Clear();
                    m_currentErrorType = ErrorType.ET_NONE;
                }
                else
                {
                    bool bInvalidate = false;
                    string strText = Text;
                    // A lone "-" is checked as "-0" so a negative number can be started without
                    // the text being reverted as unparsable.
                    if (Text.Length == 1 && Text.Equals("-"))
                    {
                        strText = string.Format("{0}{1}", Text, 0);
                    }
                    try
                    {
                        if (strText != string.Empty)
                        {
                            if (m_NumericType == NumericType.NT_INTEGER)
                            {
                                // Convert.ToInt32 throws on text such as ".", "1-2" or values
                                // beyond Int32, which sends control to the catch below and reverts
                                // the text.
                                int nTmpValue = System.Convert.ToInt32(strText);
                                if (nTmpValue > m_nMaxValue)
                                {
                                    bInvalidate = true;
                                    ProcessErrorInfomation(ErrorType.ET_GREAT_THAN_MAX);
                                }
                                else if (nTmpValue < m_nMinValue)
                                {
                                    bInvalidate = true;
                                    ProcessErrorInfomation(ErrorType.ET_LESS_THAN_MIN);
                                }
                                else
                                    ProcessErrorInfomation(ErrorType.ET_NONE);
                            }
                            else
                            {
                                double dblTmp = System.Convert.ToDouble(strText);
                                if (dblTmp > m_dMaxValue)
                                {
                                    bInvalidate = true;
                                    ProcessErrorInfomation(ErrorType.ET_GREAT_THAN_MAX);
                                }
                                else if (dblTmp < m_dMinValue)
                                {
                                    bInvalidate = true;
                                    ProcessErrorInfomation(ErrorType.ET_LESS_THAN_MIN);
                                }
                                else
                                    ProcessErrorInfomation(ErrorType.ET_NONE);

                                // Precision is checked only for in-range values, e.g.
                                // DecimalDigits 2 and "1.234" gives 5 - 1 - 1 = 3 fractional
                                // digits > 2, so ET_DECIMAL_DIGITS_OVERFLOW replaces the ET_NONE
                                // just set; the text stays in the box with the error shown.
                                if (!bInvalidate)
                                {
                                    int nDigit = strText.IndexOf(".");
                                    if (nDigit != -1 && m_nDecimalDigits < strText.Length - nDigit - 1)
                                    {
                                        bInvalidate = true;
                                        ProcessErrorInfomation(ErrorType.ET_DECIMAL_DIGITS_OVERFLOW);
                                    }
                                    else
                                        ProcessErrorInfomation(ErrorType.ET_NONE);
                                }
                            }
                        }
                        else
                        {
                            // Empty text is left in the box without an error and is not stored as
                            // the fallback.
                            bInvalidate = true;
                        }
                    }
                    catch
                    {
                        bInvalidate = true;
                        // Unparsable text is replaced by m_defaultText; that assignment re-enters
                        // OnTextChanged, where the text now equals the default and the error state
                        // is cleared.
                        Text = m_defaultText;
                    }

                    // Only valid text becomes the new fallback; out-of-range or over-precise text
                    // stays displayed but leaves m_defaultText at the last valid value.
                    if (!bInvalidate)
                    {
                        m_defaultText = Text;
                        this.Controls.Remove(lb_tips);
                        toolTip.Hide(this);
                    }
                }
                base.OnTextChanged(e);
            }

            /// <summary>
            /// Intercepts paste messages: CheckPasteValid judges the clipboard text, and a rejected
            /// paste is answered with a zero result and not passed to the base, so the edit control
            /// inserts nothing; every other message goes to the base unchanged.
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                if (m.Msg == WM_PASTE)
                {
                    PasteEventArgs e = CheckPasteValid();
                    if (e.RejectReason != PasteRejectReasons.Accepted)
                    {
                        m.Result = IntPtr.Zero;
                        OnPasteRejected(e);
                    }
                    else
                        base.WndProc(ref m);
                }
                else
                {
                    base.WndProc(ref m);
                }
            }
            /// <summary>
            /// Accepts when the clipboard text alone converts to the current numeric type;
            /// textResult is only carried in the event args. Empty clipboard text gives NoData and
            /// any conversion or clipboard failure gives Unknown, so pasting "-" into "12" is
            /// rejected while "3" into "1.2" is accepted and the resulting "1.23" is then checked
            /// by OnTextChanged.
            /// </summary>
            PasteEventArgs CheckPasteValid()
            {
                var rejectReason = PasteRejectReasons.Accepted;
                var originalText = Text;
                string clipboardText = string.Empty;
                string textResult = string.Empty;
                try
                {
                    clipboardText = System.Windows.Forms.Clipboard.GetText(TextDataFormat.Text);
                    if (clipboardText.Length > 0)
                    {
                        // Replaces the selection with the clipboard text, e.g. Text "100" with two
                        // characters selected from index 1 and clipboard "5" gives "1" then "15".
                        textResult = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, clipboardText);
                        if (m_NumericType == NumericType.NT_INTEGER)
                        {
                            int result = System.Convert.ToInt32(clipboardText);
                        }
                        else
                        {
                            double result = System.Convert.ToDouble(clipboardText);
                        }
                    }
                    else
                        rejectReason = PasteRejectReasons.NoData;
                }
                catch
                {
                    rejectReason = PasteRejectReasons.Unknown;
                }
                return new PasteEventArgs(originalText, clipboardText, textResult, rejectReason);
            }


            /// <summary>
            /// Raises the <see cref="KeyRejected"></see> event.
            /// </summary>
            /// <param name="e">A <see cref="KeyRejectedEventArgs">KeyRejectedEventArgs</see> that contains the event data.</param>
            /// <remarks>
            /// The KeyRejected event is raised when a key that the NumericOnlyTextBox control rejected 
            /// is pressed and the textbox has focus.
            /// </remarks>
            protected virtual void OnKeyRejected(KeyRejectedEventArgs e)
            {
                // Copies the delegate first so a handler removed between the null check and the
                // call cannot lead to a call on null.
                var handler = KeyRejected;
                if (handler != null)
                    handler(this, e);
            }

            /// <summary>
            /// Raises the <see cref="PasteRejected"></see> event.
            /// </summary>
            /// <param name="e">A <see cref="PasteEventArgs">PasteEventArgs</see> that contains the event data.</param>
            /// <remarks>
            /// The PasteRejected event is raised when a paste attempt is rejected 
            /// by the NumericOnlyTextBox control.
            /// </remarks>
            protected virtual void OnPasteRejected(PasteEventArgs e)
            {
                // Same delegate-snapshot pattern as OnKeyRejected.
                var handler = PasteRejected;
                if (handler != null)
                    handler(this, e);
            }

            /// <summary>
            /// <see cref="NumericOnlyTextBox">NumericOnlyTextBox</see> 控件中 KeyRejected 事件的数据。
            /// </summary>
            public class KeyRejectedEventArgs : EventArgs
            {
                private Keys m_Key;

                /// <summary>
                /// 获取被控件拒绝的按键键值。
                /// </summary>
                [ReadOnly(true)]
                public Keys Key
                {
                    get
                    {
                        return m_Key;
                    }
                }

                /// <summary>
                /// 用按键键值构造，用于 <see cref="NumericOnlyTextBox">NumericOnlyTextBox</see> 控件KeyRejected事件。
                /// </summary>
                /// <param name="key">键值</param>
                public KeyRejectedEventArgs(Keys key)
                {
                    m_Key = key;
                }
                /// <summary>
                /// 返回为控件的字符串表达形式。
                /// </summary>
                public override string ToString()
                {
                    // Formats the rejected key's name into a resource format string.
                    return string.Format(SuperMap.UI.Properties.StringResources.String_NumericTextBox_Format, Key.ToString());
                }
            }

            /// <summary>
            /// <see cref="NumericOnlyTextBox">NumericOnlyTextBox</see> 控件中 PasteRejected 事件的数据。
            /// </summary>
            public class PasteEventArgs : EventArgs
            {
                /// <summary>
                /// Filled only through the constructor, so each instance is a fixed record of one
                /// paste attempt.
                /// </summary>
                private string m_OriginalText;
                private string m_ClipboardText;
                private string m_TextResult;
                private PasteRejectReasons m_RejectReason;

                /// <summary>
                /// 粘贴事件发生前,控件所包含的文字。
                /// </summary>
                [ReadOnly(true)]
                public string OriginalText
                {
                    get
                    {
                        return m_OriginalText;
                    }
                }

                /// <summary>
                /// 粘贴板上,待粘贴的内容。
                /// </summary>
                [ReadOnly(true)]
                public string ClipboardText
                {
                    get
                    {
                        return m_ClipboardText;
                    }
                }

                /// <summary>
                /// 如果粘贴成功,粘贴后,控件所包含的内容。
                /// </summary>
                [ReadOnly(true)]
                public string TextResult
                {
                    get
                    {
                        return m_TextResult;
                    }
                }

                /// <summary>
                /// 粘贴不成功的原因。
                /// </summary>
                [ReadOnly(true)]
                public PasteRejectReasons RejectReason
                {
                    get
                    {
                        return m_RejectReason;
                    }
                }

                /// <summary>
                /// 用粘贴信息构造，用于 <see cref="NumericOnlyTextBox">NumericOnlyTextBox</see> 控件PasteRejected事件。
                /// </summary>
                /// <param name="originalText">粘贴事件发生前,控件所包含的文字。</param>
                /// <param name="clipboardText">粘贴板上,待粘贴的内容。</param>
                /// <param name="textResult">如果粘贴成功,粘贴后,控件所包含的内容。</param>
                /// <param name="rejectReason">粘贴不成功的原因。</param>
                public PasteEventArgs(string originalText, string clipboardText, string textResult, PasteRejectReasons rejectReason)
                {
                    m_OriginalText = originalText;
                    m_ClipboardText = clipboardText;
                    m_TextResult = textResult;
                    m_RejectReason = rejectReason;
                }
            }

            /// <summary>
            /// <see cref="NumericOnlyTextBox">NumericOnlyTextBox</see> 控件中 ErrorInputed 事件的数据。
            /// </summary>
            public class ErrorEventArgs : EventArgs
            {
                /// <summary>
                /// 数据输入错误的类型。
                /// </summary>
                [ReadOnly(true)]
                public ErrorType ErrorType
                {
                    get { return m_errorType; }
                }

                /// <summary>
                /// 用错误类型构造，用于 <see cref="NumericOnlyTextBox">NumericOnlyTextBox</see> 控件ErrorEventArgs。
                /// </summary>
                /// <param name="errorType">错误类型</param>
                public ErrorEventArgs(ErrorType errorType)
                {
                    m_errorType = errorType;
                }

                private ErrorType m_errorType;
            }
    }
}
