/*
 * Edits the properties of selected symbol marker strokes, or of line and text templates, in a
 * WinForms panel that switches between a line-and-fill layout and an embedded text editor.
 * Assigning SymbolMarkerStrokes keeps the live strokes plus copies of them, picks the layout from
 * the stroke types present, and loads the controls, blanking or greying any property on which the
 * strokes differ. Each later user edit marks its control through Tag, or sets a text flag, and
 * calls SetProperties, which writes the marked values into every stroke and notifies the hosting
 * MarkerPropertySettingForm. The m_initializing flag keeps these handlers quiet while code fills
 * the controls, and ButtonCancel restores the strokes from the saved copies. In the separate
 * FormStyle path, StrokeStyle and TextStyle load the controls and SetStyle copies them back for
 * the chosen style.
 */
using SuperMap.Data;
using SuperMap.UI.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Windows.Forms;
using UIBase = SuperMap.UI;
using System.ComponentModel;
using PenType = SuperMap.Data.PenType;

namespace SuperMap.UI
{
    /// <summary>
    /// <para> zh-CHS: 符号子对象属性设置控件 </para> 
    /// <para> en: Property setting control for symbol strokes</para> 
    /// <para> ja: シンボルのストロークのプロパティ設定コントロール</para> 
    /// </summary>
    internal class MarkerPropertySettingControl : UserControl
    {
        #region 变量定义
        /// <summary>
        /// Live strokes being edited. SetProperties writes into these objects directly, so edits
        /// reach the caller's strokes as soon as a control changes. The list never holds null or
        /// CharMarkerStroke entries, because the selection setter filters them out.
        /// </summary>
        private List<SymbolMarkerStroke> m_symbolMarkerStrokes;//存储要编辑的子对象
        /// <summary>
        /// Copies of each edited stroke, taken when the selection is assigned and kept at the same
        /// index as m_symbolMarkerStrokes, so ButtonCancel can restore stroke i from copy i.
        /// </summary>
        private List<SymbolMarkerStroke> m_initionalMarkerStrokes;//初始值
        /// <summary>
        /// Distinct stroke types in the current selection, one entry per type. The presence of
        /// GeoText, or of one of the six fill-layout types, decides which controls are shown.
        /// </summary>
        private List<StrokeType> m_symbolMarkerStrokeTypes;//编辑子对象对应的类型
        /// <summary>
        /// Localized names shown as the hover message of the pen combo; keyed by enum value because
        /// the hovered combo index is cast straight to PenType.
        /// </summary>
        private Dictionary<PenType, String> m_dicPenTypeName;//存储笔类型对应的名字
        /// <summary>
        /// Localized names for the brush combo's hover message, looked up by the hovered index cast
        /// to BrushType.
        /// </summary>
        private Dictionary<BrushType, String> m_dicBrushTypeName;//存储笔刷类型对应的名字

        /// <summary>
        /// True while code pushes values into the child controls. Every change handler checks it,
        /// so loading a selection or a template does not write back into the strokes or mark
        /// controls as edited.
        /// </summary>
        private bool m_initializing;//是否是初始化状态

        /// <summary>
        /// Created lazily on the first text selection or the Text form style; while it is visible
        /// SetProperties takes the text path instead of the line and fill path.
        /// </summary>
        private SymbolTextControl m_symbolTextControl;
        #endregion 变量定义

        #region 子属性定义
        //是否显示线的编辑框，主要在添加笔刷随机区域面一类对象时，要进行类型的转换
        private SymbolMarkerPropertyFormStyle m_formStyle;//编辑框的显示样式
        /// <summary>
        /// Template line and fill values for the FormStyle path: StrokeStyle loads them into the
        /// controls and SetStyle copies the controls back into them.
        /// </summary>
        private SymbolMarkerStrokeStyle m_strokeStyle;//存储控件编辑线子对象属性
        /// <summary>
        /// Template text values for the Text form style; InitializeTextStyle loads them into the
        /// text editor and SetStyle reads them back.
        /// </summary>
        private SymbolMarkerTextStyle m_textStyle;//存储文本子对象属性

        /// <summary>
        /// These five flags are set by the matching text-editor events and read by
        /// SetTextProperties, which applies only flagged properties and then clears all five, so
        /// one edit is never replayed by a later one.
        /// </summary>
        private bool m_isTextSizeChanged;//文本字体的大小是否改变
        private bool m_isColorChanged;//文本的颜色是否改变 
        private bool m_isSymbolTextChanged;//文本的内容是否改变
        private bool m_isColorFixedChanged;//文本颜色固定是否改变
        private bool m_isFontChanged;//字体名称是否被改变
        #endregion 子属性定义

        /// <summary>
        /// <para> zh-CHS:获取或设置编辑框的样式 </para> 
        /// <para> en: Gets or sets the edit box of the style</para> 
        /// <para> ja: 編集フォームのスタイルを取得または設定します。</para> 
        /// </summary>
        public SymbolMarkerPropertyFormStyle FormStyle
        {
            get
            {
                return m_formStyle;
            }
            // Setting the style rearranges the visible controls at once through SetForm; any
            // exception is reported through TraceMessage rather than reaching the caller.
            set
            {
                try
                {
                    m_formStyle = value;
                    SetForm();
                }
                catch (Exception e)
                {
                    TraceMessage.Show(e);
                }
            }
        }

        /// <summary>
        /// 获取或设置编辑的线对象的属性值
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public SymbolMarkerStrokeStyle StrokeStyle
        {
            get
            {
                return m_strokeStyle;
            }
            set
            {
                m_strokeStyle = value;
                // Assigning a template reloads every line and fill control from it.
                InitializeStrokeStyle();
            }
        }

        /// <summary>
        /// Pushes m_strokeStyle into the line and fill controls under m_initializing, so none of
        /// the change handlers write into strokes. The pen and brush combos take the enum value as
        /// their index, and the line width is shown at a tenth of its stored value.
        /// </summary>
        private void InitializeStrokeStyle()
        {
            try
            {
                m_initializing = true;

                //线
                m_comboBoxStrokePenType.SelectedIndex = (int)m_strokeStyle.PenType;
                m_comboBoxStrokeBrushType.SelectedIndex = (int)m_strokeStyle.BrushType;
                m_checkBoxFixedFillColor.Checked = m_strokeStyle.IsFillColorFixed;
                m_buttonFixedFillColor.Color = m_strokeStyle.FillColor;
                m_checkBoxFixedLineColor.Checked = m_strokeStyle.IsLineColorFixed;
                m_buttonFixedLineColor.Color = m_strokeStyle.LineColor;
                // Stored widths are ten times the displayed value: a stored 5 shows as 0.5, and
                // SetStyle multiplies by 10 on the way back.
                m_numericUpDownLineWidth.Value = m_strokeStyle.LineWidth / 10.0;

                //区域面
                m_checkBoxFixTransPercent.Checked = m_strokeStyle.IsTransPercentFixed;
                m_integerUpDownControlFixTransPercent.Value = m_strokeStyle.TransPercent;
                m_comboBoxGradientType.SelectedIndex = FillGradientMode2Index(m_strokeStyle.GradientType);
                m_colorButtonGradientEndColor.Color = m_strokeStyle.GradientBackColor;
                m_upDownControlGradientRadian.Value = m_strokeStyle.GradientRadian;
                m_upDownControlXOffset.Value = m_strokeStyle.GradientOffsetX;
                m_upDownControlYOffset.Value = m_strokeStyle.GradientOffsetY;

                // Index 0 is None, so the end colour, angle and offset controls are enabled only
                // for Linear, Radial or Square.
                SetGradientControlsEnabled(m_comboBoxGradientType.SelectedIndex > 0);

                m_initializing = false;
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        /// <summary>
        /// 获取或设置编辑的文本对象的属性值
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public SymbolMarkerTextStyle TextStyle
        {
            get
            {
                return m_textStyle;
            }
            set
            {
                m_textStyle = value;
                InitializeTextStyle();
            }
        }

        /// <summary>
        /// Copies m_textStyle into the text editor only when it exists; before it is created the
        /// values stay in m_textStyle alone. The m_initializing guard keeps the editor's change
        /// events from counting as user edits.
        /// </summary>
        private void InitializeTextStyle()
        {
            try
            {
                if (m_symbolTextControl != null)
                {
                    m_initializing = true;
                    m_symbolTextControl.Color = m_textStyle.Color;
                    m_symbolTextControl.IsColorFixed = m_textStyle.IsColorFixed;
                    m_symbolTextControl.TextSize = m_textStyle.TextSize;
                    m_symbolTextControl.FontFamily = m_textStyle.FontFamily;
                    m_initializing = false;
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        /// <summary>
        /// <para> zh-CHS:构造函数 </para> 
        /// <para> en: The constructor</para> 
        /// <para> ja: コンストラクタ</para> 
        /// </summary>
        public MarkerPropertySettingControl()
        {
            // InitializeComponent must run first, because Initialize sets texts, items and ranges
            // on the child controls it creates.
            InitializeComponent();
            Initialize();//初始化
        }

        /// <summary>
        /// 子对象被选中时所属父对象
        /// </summary>
        public SymbolMarkerStroke[] SymbolMarkerStrokes
        {
            get
            {
                // ToArray returns a new array, but its elements are the same stroke objects that
                // edits modify.
                return m_symbolMarkerStrokes.ToArray();
            }
            set
            {
                try
                {
                    // All three lists are cleared together so the index pairing between live
                    // strokes and their saved copies starts fresh for the new selection.
                    m_symbolMarkerStrokes.Clear();
                    m_initionalMarkerStrokes.Clear();
                    m_symbolMarkerStrokeTypes.Clear();
                    // Edits of the earlier selection are not carried over to this one.
                    foreach (Control control in this.Controls)
                    {
                        control.Tag = null;
                    }

                    if (value != null)
                    {
                        foreach (SymbolMarkerStroke stroke in value)
                        {
                            // Null entries and CharMarkerStroke strokes are skipped and never
                            // edited. If nothing remains, the type list stays empty and the
                            // controls go on showing the previous state.
                            if (stroke != null && stroke.Type != StrokeType.CharMarkerStroke)
                            {
                                m_symbolMarkerStrokes.Add(stroke);
                                // Copy taken before any edit; ButtonCancel resets the live stroke
                                // to it to undo every change made to this selection.
                                m_initionalMarkerStrokes.Add(new SymbolMarkerStroke(stroke));
                                // Keeps one entry per type however many strokes share it, so Count
                                // is the number of distinct types.
                                if (!m_symbolMarkerStrokeTypes.Contains(stroke.Type))
                                {
                                    m_symbolMarkerStrokeTypes.Add(stroke.Type);
                                }
                            }
                        }

                        if (m_symbolMarkerStrokeTypes.Count > 0)
                        {
                            // A single GeoText stroke switches the whole panel to the text editor,
                            // even when strokes of other types are selected with it.
                            if (m_symbolMarkerStrokeTypes.Contains(StrokeType.GeoText))
                            {
                                // Hides every line and fill control so only the text editor is
                                // shown.
                                DisplayControls(false);
                                if (m_symbolTextControl == null)
                                {
                                    InitializeSymbolTextControl();
                                }
                                m_symbolTextControl.Visible = true;
                                // Loads the editor from the strokes; it reads stroke 0, which
                                // exists because the type list is not empty.
                                SetTextControlValue();
                            }
                            else
                            {
                                // A text control left by an earlier text selection is hidden, so
                                // SetProperties takes the line and fill path; the Text form style
                                // keeps it.
                                if (m_symbolTextControl != null && m_formStyle != SymbolMarkerPropertyFormStyle.Text)
                                {
                                    m_symbolTextControl.Visible = false;
                                }
                                // Visibility matters for later edits too: IsChanged ignores hidden
                                // controls, so only properties shown for this selection can be
                                // written.
                                SetOtherControlsVisible();
                                SetOtherControlsValue();
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    TraceMessage.Show(e);
                }
            }
        }

        /// <summary>
        /// 是否可以删除字符
        /// </summary>
        public bool IsEdit
        {
            get
            {
                // The text editor exists only after a text selection or the Text form style, so
                // this property needs one of those first.
                return m_symbolTextControl.IsEdit;
            }
            set
            {
                m_symbolTextControl.IsEdit = value;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            // Builds the lists, the starting layout, the localized labels, the combo items and the
            // value controls, then attaches handle events; the change handlers themselves are
            // wired only once the window handle exists.
            try
            {
                #region 变量初始化
                m_symbolMarkerStrokes = new List<SymbolMarkerStroke>();
                m_initionalMarkerStrokes = new List<SymbolMarkerStroke>();
                m_symbolMarkerStrokeTypes = new List<StrokeType>();
                #endregion 变量初始化

                #region 控件初始化
                // Starts at the full height used for the fill layout.
                this.SetControlSize(false);//控件大小

                #region 总的属性
                // The Null style makes SetForm and SetStyle do nothing until FormStyle is
                // assigned.
                this.m_formStyle = SymbolMarkerPropertyFormStyle.Null;
                this.m_strokeStyle = new SymbolMarkerStrokeStyle();
                this.m_textStyle = new SymbolMarkerTextStyle();
                #endregion 总的属性

                #region 各个小属性的初始化
                this.labelStrokePenType.Text = StringResources.String_StrokePenType;
                this.labelStrokeBrushType.Text = StringResources.String_StrokeBrushType;
                this.m_checkBoxFixedFillColor.Text = StringResources.String_FixedFillColor;
                this.m_checkBoxFixedLineColor.Text = StringResources.String_FixedLineColor;
                this.labelLineWidth.Text = StringResources.String_PlacemarkSpacialInfo_labelWidth;
                this.labelLineColor.Text = StringResources.String_PenColor;
                this.labelFillColor.Text = StringResources.String_BrushColor;
                this.m_checkBoxFixTransPercent.Text = StringResources.String_MarkerEditor_FixTransPercent;
                this.m_labelFrame.Text = StringResources.String_MarkerPropertySettingControl_Designer_Frame;
                this.m_labelFill.Text = StringResources.String_FillMode3D_Fill;
                this.m_labelGradientType.Text = StringResources.String_Label_GradientType;
                this.m_labelGradientEndColor.Text = StringResources.String_Label_GradientBackColor;
                this.m_labelGradientRadian.Text = StringResources.String_Label_GradientOffsetAngle;
                this.m_labelXOffset.Text = StringResources.String_Label_GradientXOffsetRate;
                this.m_labelYOffset.Text = StringResources.String_Label_GradientYOffsetRate;
                this.m_labelXOffsetUnit.Text = StringResources.String_Percent;
                this.m_labelYOffsetUnit.Text = StringResources.String_Percent;
                this.m_labelGradientRadianUnit.Text = StringResources.String_Degree_Format_Degree;

                //线宽
                this.m_numericUpDownLineWidth.Initialize(0.1, 1.5, 0.1);

                //线类型
                m_dicPenTypeName = new Dictionary<PenType, String>();
                // Only these four pen types have hover names;
                // m_comboBoxStrokePenType_MouseSelectChanged looks the hovered index up in this
                // dictionary.
                m_dicPenTypeName[PenType.Solid] = StringResources.String_MarkerPropertySettingControl_Solid;
                m_dicPenTypeName[PenType.Dash] = StringResources.String_MarkerPropertySettingControl_Dash;
                m_dicPenTypeName[PenType.Dot] = StringResources.String_MarkerPropertySettingControl_Dot;
                m_dicPenTypeName[PenType.DashDot] = StringResources.String_MarkerPropertySettingControl_DashDot;

                // One item per enum name in declaration order, so item index and enum value are
                // treated as the same number throughout the class. The names are not drawn, since
                // DrawItem paints a line sample for each item.
                string[] item = Enum.GetNames(typeof(PenType));
                foreach (string itemValue in item)
                {
                    this.m_comboBoxStrokePenType.Items.Add(itemValue);
                }
                // Selected before RegeditEvent runs at handle creation, so this selection writes
                // nothing to strokes.
                m_comboBoxStrokePenType.SelectedIndex = 0;
                // Widens the drop-down so it spans whole item heights.
                ChangeComboBoxDropDownWidth(m_comboBoxStrokePenType);

                //笔刷类型
                m_dicBrushTypeName = new Dictionary<BrushType, String>();
                m_dicBrushTypeName[BrushType.Solid] = StringResources.String_MarkerPropertySettingControl_SolidBrash;
                m_dicBrushTypeName[BrushType.Null] = StringResources.String_MarkerPropertySettingControl_NoBrash;
                m_dicBrushTypeName[BrushType.Vertical] = StringResources.String_MarkerPropertySettingControl_Vertical;
                m_dicBrushTypeName[BrushType.Horizontal] = StringResources.String_MarkerPropertySettingControl_Horizontal;
                m_dicBrushTypeName[BrushType.Backslash] = StringResources.String_MarkerPropertySettingControl_Backslash;
                m_dicBrushTypeName[BrushType.Slash] = StringResources.String_MarkerPropertySettingControl_slash;
                m_dicBrushTypeName[BrushType.Cross] = StringResources.String_MarkerPropertySettingControl_Cross;
                m_dicBrushTypeName[BrushType.DiagonalCross] = StringResources.String_MarkerPropertySettingControl_DiagonalCross;

                // Same scheme as the pen combo; the brush handlers treat index 0 as
                // BrushType.Solid.
                item = Enum.GetNames(typeof(BrushType));
                foreach (string itemValue in item)
                {
                    this.m_comboBoxStrokeBrushType.Items.Add(itemValue);
                }
                this.m_comboBoxStrokeBrushType.SelectedIndex = 0;
                ChangeComboBoxDropDownWidth(m_comboBoxStrokeBrushType);

                //设置百分比控件
                this.m_integerUpDownControlFixTransPercent.Initialize(0, 100, 0);
                //
                this.m_comboBoxGradientType.Items.AddRange(new Object[] { StringResources.String_FillGradientMode_None,
                    StringResources.String_FillGradientMode_Linear, StringResources.String_FillGradientMode_Radial,
                    StringResources.String_FillGradientMode_Square});
                // Four items in the order None, Linear, Radial, Square, matching
                // FillGradientMode2Index and Index2FillGradientMode.
                this.m_comboBoxGradientType.SelectedIndex = 0;
                //
                this.m_colorButtonGradientEndColor.Color = System.Drawing.Color.White;
                // The offsets pair with the percent unit labels and the angle with the degree unit
                // label set above.
                this.m_upDownControlXOffset.Initialize(-100, 100, 0);
                this.m_upDownControlYOffset.Initialize(-100, 100, 0);
                //
                this.m_upDownControlGradientRadian.Digits = 1;
                this.m_upDownControlGradientRadian.Initialize(0, 360, 0);
                #endregion 各个小属性的初始化

                // Handlers are attached with the window handle and removed when it is destroyed,
                // so a recreated handle does not leave them attached twice.
                this.HandleCreated += MarkerPropertySettingControl_HandleCreated;
                this.HandleDestroyed += MarkerPropertySettingControl_HandleDestroyed;
                #endregion 控件初始化
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        private void MarkerPropertySettingControl_HandleDestroyed(object sender, EventArgs e)
        {
            // Detaches all change handlers while there is no window to edit in.
            UnRegeditEvent();
        }

        private void MarkerPropertySettingControl_HandleCreated(object sender, EventArgs e)
        {
            // Attaches all change handlers now that the window exists.
            RegeditEvent();
        }

        /// <summary>
        /// Attaches every change handler. The text editor's events are attached only if it already
        /// exists, which is why InitializeSymbolTextControl rewires after creating it. Most value
        /// controls share ControlValueChangedCallBack, while the brush, gradient type and
        /// fixed-transparency controls have handlers that adjust Enabled states first.
        /// </summary>
        private void RegeditEvent()
        {
            if (m_symbolTextControl != null)
            {
                m_symbolTextControl.ColorChanged += symbolTextControl_ColorChanged;
                m_symbolTextControl.FontFamilyChanged += symbolTextControl_FontFamilyChanged;
                m_symbolTextControl.SymbolTextChanged += symbolTextControl_SymbolTextChanged;
                m_symbolTextControl.IsColorFixedChanged += symbolTextControl_IsColorFixedChanged;
                m_symbolTextControl.TextSizeChanged += symbolTextControl_TextSizeChanged;
            }
            //画笔类型
            m_comboBoxStrokePenType.DrawItem += m_comboBoxStrokePenType_DrawItem;
            // Pen changes go straight to the shared callback, because no other control depends on
            // the pen type.
            m_comboBoxStrokePenType.SelectedIndexChanged += ControlValueChangedCallBack;
            m_comboBoxStrokePenType.MouseSelectChanged += m_comboBoxStrokePenType_MouseSelectChanged;
            //笔刷类型
            m_comboBoxStrokeBrushType.DrawItem += m_comboBoxStrokeBrushType_DrawItem;
            m_comboBoxStrokeBrushType.SelectedIndexChanged += m_comboBoxStrokeBrushType_SelectedIndexChanged;
            m_comboBoxStrokeBrushType.MouseSelectChanged += m_comboBoxStrokeBrushType_MouseSelectChanged;
            //透明度
            m_checkBoxFixTransPercent.CheckedChanged += m_checkBoxFixTransPercent_CheckedChanged;
            m_integerUpDownControlFixTransPercent.ValueChanged += ControlValueChangedCallBack;
            //字体颜色
            m_checkBoxFixedFillColor.CheckedChanged += ControlValueChangedCallBack;
            m_checkBoxFixedLineColor.CheckedChanged += ControlValueChangedCallBack;
            m_numericUpDownLineWidth.ValueChanged += ControlValueChangedCallBack;
            m_buttonFixedLineColor.ColorChanged += ControlValueChangedCallBack;
            m_buttonFixedFillColor.ColorChanged += ControlValueChangedCallBack;
            m_upDownControlGradientRadian.ValueChanged += ControlValueChangedCallBack;
            m_upDownControlYOffset.ValueChanged += ControlValueChangedCallBack;
            m_upDownControlXOffset.ValueChanged += ControlValueChangedCallBack;
            m_colorButtonGradientEndColor.ColorChanged += ControlValueChangedCallBack;
            m_comboBoxGradientType.SelectedIndexChanged += m_comboBoxGradientType_SelectedIndexChanged;
        }

        /// <summary>
        /// Mirror of RegeditEvent; each removal must match an addition there, or a handler stays
        /// attached and the next rewire adds it a second time.
        /// </summary>
        private void UnRegeditEvent()
        {
            if (m_symbolTextControl != null)
            {
                m_symbolTextControl.ColorChanged -= symbolTextControl_ColorChanged;
                m_symbolTextControl.FontFamilyChanged -= symbolTextControl_FontFamilyChanged;
                m_symbolTextControl.SymbolTextChanged -= symbolTextControl_SymbolTextChanged;
                m_symbolTextControl.IsColorFixedChanged -= symbolTextControl_IsColorFixedChanged;
                m_symbolTextControl.TextSizeChanged -= symbolTextControl_TextSizeChanged;
            }
            //画笔类型
            m_comboBoxStrokePenType.DrawItem -= m_comboBoxStrokePenType_DrawItem;
            m_comboBoxStrokePenType.SelectedIndexChanged -= ControlValueChangedCallBack;
            m_comboBoxStrokePenType.MouseSelectChanged -= m_comboBoxStrokePenType_MouseSelectChanged;
            //笔刷类型
            m_comboBoxStrokeBrushType.DrawItem -= m_comboBoxStrokeBrushType_DrawItem;
            m_comboBoxStrokeBrushType.SelectedIndexChanged -= m_comboBoxStrokeBrushType_SelectedIndexChanged;
            m_comboBoxStrokeBrushType.MouseSelectChanged -= m_comboBoxStrokeBrushType_MouseSelectChanged;
            //透明度
            m_checkBoxFixTransPercent.CheckedChanged -= m_checkBoxFixTransPercent_CheckedChanged;
            m_integerUpDownControlFixTransPercent.ValueChanged -= ControlValueChangedCallBack;
            //字体颜色
            m_checkBoxFixedFillColor.CheckedChanged -= ControlValueChangedCallBack;
            m_checkBoxFixedLineColor.CheckedChanged -= ControlValueChangedCallBack;
            m_numericUpDownLineWidth.ValueChanged -= ControlValueChangedCallBack;
            m_buttonFixedLineColor.ColorChanged -= ControlValueChangedCallBack;
            m_buttonFixedFillColor.ColorChanged -= ControlValueChangedCallBack;
            m_upDownControlGradientRadian.ValueChanged -= ControlValueChangedCallBack;
            m_upDownControlYOffset.ValueChanged -= ControlValueChangedCallBack;
            m_upDownControlXOffset.ValueChanged -= ControlValueChangedCallBack;
            m_colorButtonGradientEndColor.ColorChanged -= ControlValueChangedCallBack;
            m_comboBoxGradientType.SelectedIndexChanged -= m_comboBoxGradientType_SelectedIndexChanged;
        }

        /// <summary>
        /// 初始化textControl
        /// </summary>
        private void InitializeSymbolTextControl()
        {
            try
            {
                // A new editor is created and added to this panel on every call, docked to fill
                // it.
                m_symbolTextControl = new SymbolTextControl();
                this.Controls.Add(m_symbolTextControl);
                m_symbolTextControl.Color = System.Drawing.Color.Transparent;
                m_symbolTextControl.Dock = System.Windows.Forms.DockStyle.Fill;
                m_symbolTextControl.FontFamily = "Arial";
                m_symbolTextControl.IsColorFixed = false;
                m_symbolTextControl.Location = new System.Drawing.Point(3, 17);
                m_symbolTextControl.Name = "m_symbolTextControl";
                m_symbolTextControl.SymbolText = "";
                m_symbolTextControl.TabIndex = 0;
                m_symbolTextControl.TextSize = 25;
                m_symbolTextControl.Visible = false;
                m_symbolTextControl.Visible = true;
                // The panel takes the editor's size, replacing the height set by SetControlSize.
                this.Size = m_symbolTextControl.Size;
                // Made after the panel's handle, the control missed RegeditEvent, so the events
                // are wired again as a new handle would, the text control now among them.
                if (this.IsHandleCreated)
                {
                    UnRegeditEvent();
                    RegeditEvent();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 设置textControl的值
        /// </summary>
        private void SetTextControlValue()
        {
            // Fills the editor from stroke 0, then compares each other stroke and blanks a
            // property at its first difference: empty text, SystemColors.Control colour, an
            // indeterminate fixed-colour box, a reset size box and font index -1.
            try
            {
                m_initializing = true;
                // Text and font height are read from a GeoText built from each stroke, while
                // colour, fixed colour and font name come from the stroke itself.
                List<GeoText> geoTexts = new List<GeoText>();
                foreach (SymbolMarkerStroke stroke in m_symbolMarkerStrokes)
                {
                    geoTexts.Add(GetGeoTextFromStroke(stroke));
                }
                SymbolMarkerStroke stroke1 = m_symbolMarkerStrokes[0];
                GeoText geoText1 = geoTexts[0];
                // geoText1[0] is the first part of the GeoText; only its text is shown and
                // compared.
                m_symbolTextControl.SymbolText = geoText1[0].Text;
                m_symbolTextControl.Color = stroke1.TextColor;
                m_symbolTextControl.IsColorFixed = stroke1.IsTextColorFixed;
                m_symbolTextControl.TextSize = geoText1.TextStyle.FontHeight;
                m_symbolTextControl.FontFamily = stroke1.FontName;
                bool isSameSymbolText, isSameColor, isSameColorFixed, isSameTextSize, isSameFontName;
                isSameSymbolText = isSameColor = isSameColorFixed = isSameTextSize = isSameFontName = true;
                int count = geoTexts.Count;
                // Starts at 1 because stroke 0 supplied the shown values. Example: three strokes
                // with font heights 10, 10 and 12 keep the size until i = 2, where the size box is
                // reset; the isSame flag then stops further checks.
                for (int i = 1; i < count; i++)
                {
                    if (isSameSymbolText && geoTexts[i][0].Text != geoText1[0].Text)
                    {
                        isSameSymbolText = false;
                        m_symbolTextControl.SymbolText = "";
                    }
                    if (isSameColor && m_symbolMarkerStrokes[i].TextColor != stroke1.TextColor)
                    {
                        isSameColor = false;
                        m_symbolTextControl.Color = SystemColors.Control;
                    }
                    if (isSameColorFixed && m_symbolMarkerStrokes[i].IsTextColorFixed != stroke1.IsTextColorFixed)
                    {
                        isSameColorFixed = false;
                        m_symbolTextControl.IsColorFixed = false;
                        m_symbolTextControl.IsColorFixedCheckState = CheckState.Indeterminate;
                    }
                    if (isSameTextSize && geoTexts[i].TextStyle.FontHeight != geoText1.TextStyle.FontHeight)
                    {
                        isSameTextSize = false;
                        m_symbolTextControl.ResetUpDownControlState(true);
                    }
                    if (isSameFontName && m_symbolMarkerStrokes[i].FontName != stroke1.FontName)
                    {
                        isSameFontName = false;
                        m_symbolTextControl.ResetComboxFontIndex(-1);
                    }
                }
                m_initializing = false;
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        /// <summary>
        /// 显示各个子控件
        /// </summary>
        /// <param name="visible"></param>
        private void DisplayControls(bool visible)
        {
            // Shows or hides every line and fill control as one group; the text editor is not
            // touched, so callers set its Visible themselves.
            this.m_labelFrame.Visible = visible;
            this.m_groupBoxFrame.Visible = visible;
            this.m_labelFill.Visible = visible;
            this.m_groupBoxFill.Visible = visible;
            this.m_checkBoxFixedLineColor.Visible = visible;
            this.m_buttonFixedLineColor.Visible = visible;
            this.labelStrokePenType.Visible = visible;
            this.m_comboBoxStrokePenType.Visible = visible;
            this.labelLineWidth.Visible = visible;
            this.m_numericUpDownLineWidth.Visible = visible;

            this.m_checkBoxFixedFillColor.Visible = visible;
            this.m_buttonFixedFillColor.Visible = visible;
            this.labelStrokeBrushType.Visible = visible;
            this.m_comboBoxStrokeBrushType.Visible = visible;

            this.labelLineColor.Visible = visible;
            this.labelFillColor.Visible = visible;

            this.m_checkBoxFixTransPercent.Visible = visible;
            this.m_integerUpDownControlFixTransPercent.Visible = visible;
            this.labelUnit.Visible = visible;

            this.m_labelGradientType.Visible = visible;
            this.m_labelGradientEndColor.Visible = visible;
            this.m_labelGradientRadian.Visible = visible;
            this.m_labelXOffset.Visible = visible;
            this.m_labelYOffset.Visible = visible;

            this.m_comboBoxGradientType.Visible = visible;
            this.m_colorButtonGradientEndColor.Visible = visible;
            this.m_upDownControlGradientRadian.Visible = visible;
            this.m_upDownControlXOffset.Visible = visible;
            this.m_upDownControlYOffset.Visible = visible;

            this.m_labelGradientRadianUnit.Visible = visible;
            this.m_labelXOffsetUnit.Visible = visible;
            this.m_labelYOffsetUnit.Visible = visible;
        }

        /// <summary>
        /// 设置控件的属性
        /// </summary>
        private void SetOtherControlsVisible()
        {
            try
            {
                // Always starts from the line-only layout and switches to the full layout only
                // when one of the six types below is present; otherwise the panel is shifted to
                // (-8, -5), the same offset SetForm uses for the Line style.
                Boolean contains = false;
                SetControlsVisibleWhenLine();
                if (m_symbolMarkerStrokeTypes.Count > 0)
                {
                    // One such type is enough: line strokes mixed with one GeoPie show the full
                    // layout, and any fill value then edited is written to every selected stroke.
                    if (m_symbolMarkerStrokeTypes.Contains(StrokeType.GeoSymbol) ||
                     m_symbolMarkerStrokeTypes.Contains(StrokeType.CompoundStroke) ||
                     m_symbolMarkerStrokeTypes.Contains(StrokeType.Compound) ||
                     m_symbolMarkerStrokeTypes.Contains(StrokeType.GeoPoint) ||
                     m_symbolMarkerStrokeTypes.Contains(StrokeType.GeoPie) ||
                     m_symbolMarkerStrokeTypes.Contains(StrokeType.GeoArc))
                    {
                        contains = true;
                        DisplayControls(true);
                        SetControlSize(false);
                    }

                    if (!contains)
                    {
                        this.Location = new System.Drawing.Point(-8, -5);
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        /// <summary>
        /// 如果线对象存在，则隐藏线对象不需要设置的控件
        /// </summary>
        private void SetControlsVisibleWhenLine()
        {
            // Hides everything, then shows the line colour, pen type and width controls with their
            // labels and unit, and shrinks the panel so it ends just below the width control.
            DisplayControls(false);
            this.m_checkBoxFixedLineColor.Visible = true;
            this.m_buttonFixedLineColor.Visible = true;
            this.labelStrokePenType.Visible = true;
            this.m_comboBoxStrokePenType.Visible = true;
            this.labelLineWidth.Visible = true;
            this.m_numericUpDownLineWidth.Visible = true;
            this.labelLineColor.Visible = true;
            this.labelFillColor.Visible = true;
            this.labelUnit.Visible = true;
            SetControlSize(true);
        }

        /// <summary>
        /// 给当前不是CharMarkerStroke和GeoText的线对象设置属性
        /// </summary>
        private void SetOtherControlsValue()
        {
            try
            {
                // Loads the controls from stroke 0, then compares the others property by property.
                // On the first difference a combo goes to index -1, a check box to Indeterminate,
                // a colour button to SystemColors.Control, and a numeric control keeps stroke 0's
                // value but is enabled.
                m_initializing = true;
                SymbolMarkerStroke stroke1 = m_symbolMarkerStrokes[0];
                //线画笔类型
                PenType strokePenType = stroke1.PenStyle;
                //笔刷类型
                BrushType strokeBrushType = stroke1.BrushStyle;
                //填充颜色是否由上层设置固定
                Boolean isFillColorFixed = stroke1.IsFillColorFixed;
                //获取填充颜色
                Color color1 = stroke1.FillColor;
                //线颜色是否由上层设置固定
                Boolean isLineColorFixed = stroke1.IsLineColorFixed;
                //获取线颜色
                Color fillColor = stroke1.LineColor;
                //线宽
                int lineWidth = stroke1.LineWidth;
                //颜色透明度
                Boolean isFixTransPercent = stroke1.IsTransPercentFixed;
                //透明度
                int transPercent = stroke1.TransPercent;
                //渐变类型
                FillGradientMode gradientType = stroke1.GradientMode;
                //渐变颜色
                Color gradientEndColor = stroke1.GradientBackColor;
                //渐变角度
                int offsetX = stroke1.GradientHOffsetCenter;
                int offsetY = stroke1.GradientVOffsetCenter;
                double radian = stroke1.GradientRadian;

                //显示
                m_comboBoxStrokePenType.SelectedIndex = (int)strokePenType;
                m_checkBoxFixedFillColor.Checked = isFillColorFixed;
                m_buttonFixedFillColor.Color = color1;
                m_checkBoxFixedLineColor.Checked = isLineColorFixed;
                m_buttonFixedLineColor.Color = fillColor;
                // Dividing by 10 shows a stored 12 as 1.2.
                m_numericUpDownLineWidth.Value = lineWidth / 10.0;
                m_comboBoxStrokeBrushType.SelectedIndex = (int)strokeBrushType;
                m_checkBoxFixTransPercent.Checked = isFixTransPercent;
                // The percent box is editable only while transparency is fixed; the next steps
                // further limit it to a Solid brush.
                m_integerUpDownControlFixTransPercent.Enabled = isFixTransPercent;
                m_integerUpDownControlFixTransPercent.Value = transPercent;
                m_comboBoxGradientType.SelectedIndex = FillGradientMode2Index(gradientType);
                m_colorButtonGradientEndColor.Color = gradientEndColor;
                m_upDownControlGradientRadian.Value = radian;
                m_upDownControlXOffset.Value = offsetX;
                m_upDownControlYOffset.Value = offsetY;
                // Transparency can be fixed only with a Solid brush; any other brush disables both
                // the check box and the percent box.
                m_checkBoxFixTransPercent.Enabled = strokeBrushType == BrushType.Solid;
                if (strokeBrushType != BrushType.Solid)
                {
                    m_integerUpDownControlFixTransPercent.Enabled = false;
                }
                //如果所有的对象的属性都相同的话，不改变控件本身的属性；否则
                //如果所有的对象属性都不相同的话则：对于控件的属性为：
                //组合框时，赋值为-1
                //复选框时，设置为第三中状态
                //颜色类型时，设置为背景色
                //数值控件时，设置可编辑
                Boolean isSamePenType, isSameBrushType, isSameIsFillColorFixed, isSameColorFillColor, isSameIsLineColorFixed,
                isSameColorLineColor, isSameLineWidth, isSameIsTransPercentFixed, isSameTransPercent, isSameGradientType,
                isSameGradientEndColor, isSameGradientOffset, isSameGradientOffsetY, isSameGradientRadian;

                isSamePenType = isSameBrushType = isSameIsFillColorFixed = isSameColorFillColor = isSameIsLineColorFixed =
                isSameColorLineColor = isSameLineWidth = isSameIsTransPercentFixed = isSameTransPercent = isSameGradientType =
                isSameGradientEndColor = isSameGradientOffset = isSameGradientOffsetY = isSameGradientRadian = true;
                int count = m_symbolMarkerStrokes.Count;
                // Each isSame flag is tested first so a property is reset at most once, on the
                // first stroke differing from stroke 0. Example: pen types Solid, Solid, Dash
                // clear the pen combo at i = 2.
                for (int i = 1; i < count; i++)
                {
                    //分别比较是否相同
                    if (isSamePenType && m_symbolMarkerStrokes[i].PenStyle != strokePenType)
                    {
                        isSamePenType = false;
                        m_comboBoxStrokePenType.SelectedIndex = -1;
                    }
                    if (isSameBrushType && m_symbolMarkerStrokes[i].BrushStyle != strokeBrushType)
                    {
                        isSameBrushType = false;
                        m_comboBoxStrokeBrushType.SelectedIndex = -1;
                    }
                    if (isSameIsFillColorFixed && m_symbolMarkerStrokes[i].IsFillColorFixed != isFillColorFixed)
                    {
                        isSameIsFillColorFixed = false;
                        m_checkBoxFixedFillColor.Checked = false;
                        m_checkBoxFixedFillColor.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                    }
                    if (isSameColorFillColor && m_symbolMarkerStrokes[i].FillColor != color1)
                    {
                        isSameColorFillColor = false;
                        m_buttonFixedFillColor.Color = SystemColors.Control;
                    }
                    if (isSameIsLineColorFixed && m_symbolMarkerStrokes[i].IsLineColorFixed != isLineColorFixed)
                    {
                        isSameIsLineColorFixed = false;
                        m_checkBoxFixedLineColor.Checked = false;
                        m_checkBoxFixedLineColor.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                    }
                    if (isSameColorLineColor && m_symbolMarkerStrokes[i].LineColor != fillColor)
                    {
                        isSameColorLineColor = false;
                        m_buttonFixedLineColor.Color = SystemColors.Control;
                    }
                    if (isSameLineWidth && m_symbolMarkerStrokes[i].LineWidth != lineWidth)
                    {
                        isSameLineWidth = false;
                        m_numericUpDownLineWidth.Enabled = true;
                    }
                    if (isSameIsTransPercentFixed && m_symbolMarkerStrokes[i].IsTransPercentFixed != isFixTransPercent)
                    {
                        isSameIsTransPercentFixed = false;
                        m_checkBoxFixTransPercent.Checked = false;
                        m_checkBoxFixTransPercent.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                        // Mixed fixed-transparency states leave the percent box disabled.
                        m_integerUpDownControlFixTransPercent.Enabled = false;
                    }
                    if (isSameTransPercent && m_symbolMarkerStrokes[i].TransPercent != transPercent)
                    {
                        isSameTransPercent = false;
                        // Differing percents enable the box, which can override the disabling done
                        // earlier for a non-Solid brush or a mixed check box.
                        m_integerUpDownControlFixTransPercent.Enabled = true;
                    }
                    if (isSameGradientType && m_symbolMarkerStrokes[i].GradientMode != gradientType)
                    {
                        isSameGradientType = false;
                        m_comboBoxGradientType.SelectedIndex = -1;
                    }
                    if (isSameGradientEndColor && m_symbolMarkerStrokes[i].GradientBackColor != gradientEndColor)
                    {
                        isSameGradientEndColor = false;
                        m_colorButtonGradientEndColor.Color = SystemColors.Control;
                    }
                    if (isSameGradientRadian && m_symbolMarkerStrokes[i].GradientRadian != radian)
                    {
                        isSameGradientRadian = false;
                        m_upDownControlGradientRadian.Enabled = true;
                    }
                    if (isSameGradientOffset && m_symbolMarkerStrokes[i].GradientHOffsetCenter != offsetX)
                    {
                        isSameGradientOffset = false;
                        m_upDownControlXOffset.Enabled = true;
                    }
                    if (isSameGradientOffsetY && m_symbolMarkerStrokes[i].GradientVOffsetCenter != offsetY)
                    {
                        isSameGradientOffsetY = false;
                        m_upDownControlYOffset.Enabled = true;
                    }
                }
                // Runs after the loop, so it overrides any Enabled set there for the angle and
                // offset controls: they end enabled only for a gradient other than None, and index
                // -1 from mixed modes disables them.
                SetGradientControlsEnabled(m_comboBoxGradientType.SelectedIndex > 0);
                m_initializing = false;
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        /// <summary>
        ///  设置编辑框的子控件
        /// </summary>
        private void SetForm()
        {
            // Null changes nothing; Line shows the line controls and shifts the panel, Fill shows
            // everything at full height, and Text hides the line and fill controls and builds the
            // editor.
            if (m_formStyle == SymbolMarkerPropertyFormStyle.Line)
            {
                SetControlsVisibleWhenLine();
                this.Location = new System.Drawing.Point(-8, -5);
            }
            else if (m_formStyle == SymbolMarkerPropertyFormStyle.Fill)
            {
                DisplayControls(true);
                SetControlSize(false);
            }
            else if (m_formStyle == SymbolMarkerPropertyFormStyle.Text)
            {
                DisplayControls(false);
                // Builds a new text editor on every assignment of the Text style.
                InitializeSymbolTextControl();
            }
        }

        /// <summary>
        /// 设置控件整体大小
        /// </summary>
        /// <param name="isLine"></param>
        private void SetControlSize(bool isLine)
        {
            try
            {
                // The panel ends a quarter of a control height below the gradient angle control,
                // the lowest one; with the designer positions that is 364 + 20 + 5 = 389.
                Double height = this.m_upDownControlGradientRadian.Location.Y + this.m_upDownControlGradientRadian.Height + 0.25 * this.m_upDownControlGradientRadian.Height;
                if (isLine)
                {
                    // The line layout ends below the width control instead: 100 + 21 + 5.25 =
                    // 126.25, truncated to 126.
                    height = this.m_numericUpDownLineWidth.Location.Y + this.m_numericUpDownLineWidth.Height + 0.25 * this.m_numericUpDownLineWidth.Height;
                }
                this.Size = new System.Drawing.Size(this.Size.Width, (int)height);
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        #region 一些事件
        /// <summary>
        /// 设置渐变填充类型的相关控件的Enabled属性
        /// </summary>
        /// <param name="isEnabled"></param>
        private void SetGradientControlsEnabled(Boolean isEnabled)
        {
            // Shared by stroke loading, template loading and the gradient combo handler, so all
            // three apply the same index > 0 rule.
            this.m_colorButtonGradientEndColor.Enabled = isEnabled;
            this.m_upDownControlXOffset.Enabled = isEnabled;
            this.m_upDownControlYOffset.Enabled = isEnabled;
            this.m_upDownControlGradientRadian.Enabled = isEnabled;
        }

        /// <summary>
        /// 当笔刷类型改变时，是否固定透明度的Enabled属性相应的改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxStrokeBrushType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_initializing)
            {
                // Index 0 is taken as Solid: only then may transparency be fixed, and the percent
                // box also needs the check box ticked.
                Boolean isEnabled = this.m_comboBoxStrokeBrushType.SelectedIndex == 0;
                this.m_checkBoxFixTransPercent.Enabled = isEnabled;
                this.m_integerUpDownControlFixTransPercent.Enabled = isEnabled && this.m_checkBoxFixTransPercent.Checked;

                // Called directly so the brush combo is marked and written to the strokes like the
                // other controls.
                ControlValueChangedCallBack(sender, e);
            }
        }

        private void m_comboBoxGradientType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_initializing)
            {
                // Enables the gradient detail controls for any mode except None before writing the
                // change.
                this.SetGradientControlsEnabled(this.m_comboBoxGradientType.SelectedIndex > 0);
                ControlValueChangedCallBack(sender, e);
            }
        }

        /// <summary>
        /// 是否固定透明度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxFixTransPercent_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_initializing)
            {
                // The percent box follows the check box, so unticking it stops further percent
                // edits.
                m_integerUpDownControlFixTransPercent.Enabled = m_checkBoxFixTransPercent.Checked;
                ControlValueChangedCallBack(sender, e);
            }
        }

        /// <summary>
        /// 调整控件下拉列表的宽度,根据值
        /// </summary>
        /// <param name="comboBox"></param>
        private static void ChangeComboBoxDropDownWidth(ComboBox comboBox)
        {
            // Rounds the drop-down width up to the next multiple of the item height and adds 4
            // pixels; a width already a multiple stays as it is.
            int dropDownWidth = comboBox.DropDownWidth;
            int height = comboBox.ItemHeight;
            int leftWidth = dropDownWidth % height;
            if (leftWidth != 0)
            {
                // Example: width 106 with item height 16 leaves 10, so the new width is 106 - 10 +
                // 16 + 4 = 116.
                comboBox.DropDownWidth = dropDownWidth - leftWidth + height + 4;
            }
        }

        void m_comboBoxStrokeBrushType_MouseSelectChanged(object sender, MouseSelectChangedEventArgs args)
        {
            // The hovered index is cast straight to the enum, relying on the items being in enum
            // order; the hover message becomes the localized name.
            BrushType type = (BrushType)args.Index;
            args.Message = m_dicBrushTypeName[type];
        }

        void m_comboBoxStrokePenType_MouseSelectChanged(object sender, MouseSelectChangedEventArgs args)
        {
            // Same lookup for pens; only the four named pen types have entries.
            PenType type = (PenType)args.Index;
            args.Message = m_dicPenTypeName[type];
        }

        void m_comboBoxStrokePenType_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index -1 means no item, so nothing is painted.
            if (sender != null && e.Index >= 0)
            {
                System.Drawing.Graphics g = e.Graphics;
                {
                    using (System.Drawing.SolidBrush drawItemBackgroundBrush = new SolidBrush(e.BackColor))
                    {
                        using (System.Drawing.Pen drawItemLinePen = new Pen(Brushes.Black))
                        {
                            // A selected item gets a fixed highlight background and a white sample
                            // so the line stays visible.
                            if ((e.State & DrawItemState.Selected) != 0)
                            {
                                //如果被选中则画刷变成选中颜色
                                drawItemBackgroundBrush.Color = Color.FromArgb(49, 106, 197);
                                drawItemLinePen.Brush = Brushes.White;
                            }

                            //设置图片的矩形区域
                            Rectangle rectangle = e.Bounds;

                            //fill the color of the items
                            g.FillRectangle(drawItemBackgroundBrush, rectangle);

                            // The two offsets and shrinks move the sample in by 2 pixels on each
                            // side: bounds (0, 0, 106, 16) become (2, 2, 102, 12).
                            rectangle.Offset(1, 1);
                            rectangle.Width -= 3;
                            rectangle.Height -= 3;
                            rectangle.Offset(1, 1);
                            rectangle.Width -= 1;
                            rectangle.Height -= 1;

                            // Item index equals the PenType value; anything other than Dash, Dot
                            // or DashDot, Solid included, draws a solid line.
                            switch (e.Index)
                            {
                                //横线
                                case (int)PenType.Dash:
                                {
                                    drawItemLinePen.DashStyle = DashStyle.Dash;

                                    break;
                                }
                                //点状 
                                case (int)PenType.Dot:
                                {
                                    drawItemLinePen.DashStyle = DashStyle.Dot;

                                    break;
                                }
                                //交替
                                case (int)PenType.DashDot:
                                {
                                    drawItemLinePen.DashStyle = DashStyle.DashDot;

                                    break;
                                }
                                default:
                                {
                                    drawItemLinePen.DashStyle = DashStyle.Solid;

                                    break;
                                }
                            }

                            // A horizontal line across the middle of the shrunk rectangle: with
                            // top 2 and height 12 it is drawn at y = 8.
                            g.DrawLine(drawItemLinePen, rectangle.Left, rectangle.Top + rectangle.Height / 2, rectangle.Right, rectangle.Top + rectangle.Height / 2);
                        }
                    }
                }
            }
        }

        void m_comboBoxStrokeBrushType_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (sender != null && e.Index >= 0)
            {
                System.Drawing.Graphics g = e.Graphics;
                {
                    using (System.Drawing.SolidBrush drawItemBackgroundBrush = new SolidBrush(e.BackColor))
                    {
                        using (System.Drawing.Pen drawItemLinePen = new Pen(Brushes.Black))
                        {
                            if ((e.State & DrawItemState.Selected) != 0)
                            {
                                //如果被选中则画刷变成选中颜色
                                drawItemBackgroundBrush.Color = Color.FromArgb(49, 106, 197);
                                drawItemLinePen.Brush = Brushes.White;
                            }

                            //设置图片的矩形区域
                            Rectangle rectangle = e.Bounds;

                            //fill the color of the items
                            g.FillRectangle(drawItemBackgroundBrush, rectangle);

                            rectangle.Offset(1, 1);
                            rectangle.Width -= 3;
                            rectangle.Height -= 3;
                            rectangle.Offset(1, 1);
                            rectangle.Width -= 1;
                            rectangle.Height -= 1;

                            // Item index equals the BrushType value; an index matching no case
                            // leaves only the background.
                            switch (e.Index)
                            {
                                //实心填充
                                case (int)BrushType.Solid:
                                {
                                    // Solid fills the sample with the pen's brush, so it turns
                                    // white on a selected item.
                                    g.FillRectangle(drawItemLinePen.Brush, rectangle);

                                    break;
                                }
                                //无笔刷
                                case (int)BrushType.Null:
                                {
                                    // The font size is the sample height minus 4, so a 12-pixel
                                    // sample gives 8.
                                    g.DrawString("NULL", new Font("Times New Roman", rectangle.Height - 4), Brushes.Red, rectangle);

                                    break;
                                }
                                //垂直笔刷
                                case (int)BrushType.Vertical:
                                {
                                    DrawVertical(g, rectangle, drawItemLinePen);

                                    break;
                                }
                                //横线笔刷
                                case (int)BrushType.Horizontal:
                                {
                                    DrawHorizontal(g, rectangle, drawItemLinePen);

                                    break;
                                }
                                //正斜线笔刷
                                case (int)BrushType.Backslash:
                                {
                                    DrawSlash(g, rectangle, drawItemLinePen, true);

                                    break;
                                }
                                //反斜线笔刷
                                case (int)BrushType.Slash:
                                {
                                    DrawSlash(g, rectangle, drawItemLinePen, false);

                                    break;
                                }
                                //网格笔刷
                                case (int)BrushType.Cross:
                                {
                                    // Cross combines the vertical and horizontal patterns;
                                    // DiagonalCross below combines both slash directions.
                                    DrawVertical(g, rectangle, drawItemLinePen);
                                    DrawHorizontal(g, rectangle, drawItemLinePen);

                                    break;
                                }
                                //斜线网格笔刷
                                case (int)BrushType.DiagonalCross:
                                {
                                    DrawSlash(g, rectangle, drawItemLinePen, true);
                                    DrawSlash(g, rectangle, drawItemLinePen, false);

                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 画横线栅格
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rectangle"></param>
        /// <param name="linePen"></param>
        private static void DrawHorizontal(Graphics g, Rectangle rectangle, Pen linePen)
        {
            // Two lines at one third and two thirds of the height: for a 12-pixel sample at top 2
            // they fall at y = 6 and y = 10.
            float y = rectangle.Height / 3.0f;
            g.DrawLine(linePen, rectangle.Left, rectangle.Top + y, rectangle.Right, rectangle.Top + y);
            g.DrawLine(linePen, rectangle.Left, rectangle.Top + y * 2, rectangle.Right, rectangle.Top + y * 2);
        }

        /// <summary>
        /// 画竖线栅格
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rectangle"></param>
        /// <param name="linePen"></param>
        private static void DrawVertical(Graphics g, Rectangle rectangle, Pen linePen)
        {
            // Line spacing is a third of the height truncated to whole pixels, and the first line
            // sits half a spacing in from the left. Example: height 12 gives spacing 4, so lines
            // at left + 2, left + 6, left + 10 and on while x is left of Right.
            float x = rectangle.Height / 3.0f;
            Point firstPoint = new Point(rectangle.Left + (int)(x / 2.0f), rectangle.Top);
            Point lastPoint = new Point(rectangle.Left + (int)(x / 2.0f), rectangle.Bottom);
            while (firstPoint.X < rectangle.Right)
            {
                g.DrawLine(linePen, firstPoint, lastPoint);
                firstPoint.X += (int)x;
                lastPoint.X = firstPoint.X;
            }
        }

        /// <summary>
        /// 画斜线栅格
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rectangle"></param>
        /// <param name="linePen"></param>
        /// <param name="isBackslash"></param>
        private static void DrawSlash(Graphics g, Rectangle rectangle, Pen linePen, bool isBackslash)
        {
            // Each line spans the full height and shifts sideways by that height, a 45-degree
            // slope, with lines repeated every half height. Example: height 12 and left 2: the
            // first line runs from x = 8 at the top to x = -4 at the bottom, then steps by 6 until
            // its top end reaches Right + 6.
            float intervalLine = rectangle.Height / 2f;
            int intervalLineInt = (int)Math.Floor(intervalLine);
            Point firstPoint = new Point(rectangle.Left - intervalLineInt + rectangle.Height, rectangle.Top);
            Point lastPoint = new Point(rectangle.Left - intervalLineInt, rectangle.Bottom);
            // Swapping the ends between bottom and top mirrors the slope, giving the opposite
            // diagonal.
            if (isBackslash)
            {
                firstPoint.Y = rectangle.Bottom;
                lastPoint.Y = rectangle.Top;
            }
            while (firstPoint.X < rectangle.Right + intervalLine)
            {
                g.DrawLine(linePen, firstPoint, lastPoint);
                firstPoint.X += intervalLineInt;
                lastPoint.X += intervalLineInt;
            }
        }

        /// <summary>
        /// Wraps the stroke in a temporary SymbolMarker, converts its bounds to view coordinates,
        /// and builds the geometry inside them, cast with as GeoText; size fixing is then turned
        /// off on the result.
        /// </summary>
        private GeoText GetGeoTextFromStroke(SymbolMarkerStroke stroke)
        {
            SuperMap.Data.SymbolMarker marker = new SuperMap.Data.SymbolMarker();
            marker.Add(stroke);
            Rectangle2D bound = marker.Bounds;
            double num = UIBase.SymbolMarker.SYMBOL_INTER_SIZE / UIBase.SymbolMarker.MAP_VIEWBOUNDS;
            // Coordinates are divided by num, and Y is measured from MAP_VIEWBOUNDS downward: a
            // marker top T becomes MAP_VIEWBOUNDS - T / num.
            bound = new Rectangle2D(bound.Left / num, UIBase.SymbolMarker.MAP_VIEWBOUNDS - bound.Top / num, bound.Right / num, UIBase.SymbolMarker.MAP_VIEWBOUNDS - bound.Bottom / num);
            GeoText geoText = marker.ToGeometry(bound) as GeoText;
            geoText.TextStyle.IsSizeFixed = false;

            return geoText;
        }

        /// <summary>
        /// Reverse of GetGeoTextFromStroke: resizes the GeoText in place, so the geometry passed in
        /// is changed, rebuilds a marker from it within MARKERBOUDS, and returns the marker's first
        /// stroke for SetTextProperties to Reset into the live stroke.
        /// </summary>
        private SymbolMarkerStroke GetStrokeFromGeoText(GeoText geoText)
        {
            SuperMap.Data.SymbolMarker marker = new SuperMap.Data.SymbolMarker();
            Rectangle2D bound = geoText.Bounds;
            double num = UIBase.SymbolMarker.SYMBOL_INTER_SIZE / UIBase.SymbolMarker.MAP_VIEWBOUNDS;
            // Only scaling by num is applied here; the Y values are not measured from
            // MAP_VIEWBOUNDS.
            geoText.Resize(new Rectangle2D(bound.Left * num, bound.Bottom * num, bound.Right * num, bound.Top * num));
            marker.FromGeometry(geoText, UIBase.SymbolMarker.MARKERBOUDS);

            return marker[0];
        }

        void symbolTextControl_TextSizeChanged(object sender, EventArgs e)
        {
            if (!m_initializing)
            {
                // Each text-editor handler sets its own flag before SetProperties, so
                // SetTextProperties changes only that property.
                m_isTextSizeChanged = true;
                SetProperties();
            }
        }

        void symbolTextControl_ColorChanged(object sender, EventArgs e)
        {
            if (!m_initializing)
            {
                m_isColorChanged = true;
                SetProperties();
            }
        }

        void symbolTextControl_SymbolTextChanged(object sender, EventArgs e)
        {
            if (!m_initializing)
            {
                m_isSymbolTextChanged = true;
                SetProperties();
            }
        }

        void symbolTextControl_IsColorFixedChanged(object sender, EventArgs e)
        {
            if (!m_initializing)
            {
                m_isColorFixedChanged = true;
                SetProperties();
            }
        }

        void symbolTextControl_FontFamilyChanged(object sender, EventArgs e)
        {
            if (!m_initializing)
            {
                m_isFontChanged = true;
                SetProperties();
            }
        }

        private void ControlValueChangedCallBack(object sender, EventArgs e)
        {
            try
            {
                if (!m_initializing)
                {
                    Control senderControl = sender as Control;
                    // Tag = true marks this control as edited. IsChanged reads the mark, so only
                    // edited controls write into the strokes and untouched controls showing blank
                    // or mixed values never overwrite them.
                    senderControl.Tag = true;
                    SetProperties();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        internal void ButtonCancel()
        {
            // Restores every stroke from the copy saved at selection time, paired by index, then
            // notifies the parent form, which is expected to be a MarkerPropertySettingForm.
            int count = m_symbolMarkerStrokes.Count;
            for (int i = 0; i < count; i++)
            {
                m_symbolMarkerStrokes[i].Reset(m_initionalMarkerStrokes[i]);
            }

            (this.ParentForm as MarkerPropertySettingForm).OnPropertyChanged();
        }
        #endregion 一些事件

        #region 设置点基本信息的各个属性
        /// <summary>
        /// 设置点基本信息对象的属性
        /// </summary>
        private void SetProperties()
        {
            try
            {
                if (m_symbolMarkerStrokes != null && m_symbolMarkerStrokes.Count > 0)
                {
                    // The text path runs whenever the editor is visible; otherwise the line and
                    // fill path runs.
                    if (m_symbolTextControl != null && m_symbolTextControl.Visible)
                    {
                        SetTextProperties();
                    }
                    else
                    {
                        SetOtherProperties();
                    }
                }

                // The host is notified even when there are no strokes; a host of any other form
                // type is not notified, though the strokes are still changed.
                if (this.FindForm() != null && this.FindForm() is MarkerPropertySettingForm)
                {
                    (this.FindForm() as MarkerPropertySettingForm).OnPropertyChanged();
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        private void SetTextProperties()
        {
            try
            {
                // GeoTexts are rebuilt from the current strokes on every call, so the comparisons
                // below see values after earlier edits.
                List<GeoText> geoTexts = new List<GeoText>();
                foreach (SymbolMarkerStroke stroke in m_symbolMarkerStrokes)
                {
                    geoTexts.Add(GetGeoTextFromStroke(stroke));
                }

                int count = m_symbolMarkerStrokes.Count;
                string newSymbolText = m_symbolTextControl.SymbolText;
                string newFontName = m_symbolTextControl.FontFamily;
                double newTextSize = m_symbolTextControl.TextSize;
                bool isColorFixed = m_symbolTextControl.IsColorFixed;
                Color newColor = m_symbolTextControl.Color;
                // Only a flagged property that differs is written: after a font change to font A,
                // only strokes whose FontName is not A are updated.
                for (int i = 0; i < count; i++)
                {
                    if (m_isSymbolTextChanged && geoTexts[i][0].Text != newSymbolText)
                    {
                        // An empty text becomes a single space before it is stored.
                        if (string.IsNullOrEmpty(newSymbolText))
                            newSymbolText = " ";

                        geoTexts[i][0].Text = newSymbolText;
                        // Changing the text rebuilds the stroke from the edited GeoText through
                        // Reset, then reapplies the editor's fixed-colour setting and colour.
                        m_symbolMarkerStrokes[i].Reset(GetStrokeFromGeoText(geoTexts[i]));
                        m_symbolMarkerStrokes[i].IsTextColorFixed = isColorFixed;
                        m_symbolMarkerStrokes[i].TextColor = newColor;
                    }

                    if (m_isFontChanged && m_symbolMarkerStrokes[i].FontName != newFontName)
                    {
                        m_symbolMarkerStrokes[i].FontName = newFontName;
                    }

                    if (m_isTextSizeChanged && geoTexts[i].TextStyle.FontHeight != newTextSize)
                    {
                        geoTexts[i].TextStyle.FontHeight = newTextSize;
                        // A size change rebuilds the stroke the same way and likewise reapplies
                        // the colour settings.
                        m_symbolMarkerStrokes[i].Reset(GetStrokeFromGeoText(geoTexts[i]));
                        m_symbolMarkerStrokes[i].IsTextColorFixed = isColorFixed;
                        m_symbolMarkerStrokes[i].TextColor = newColor;
                    }

                    if (m_isColorFixedChanged && m_symbolMarkerStrokes[i].IsTextColorFixed != isColorFixed)
                    {
                        m_symbolMarkerStrokes[i].IsTextColorFixed = isColorFixed;
                    }

                    if (m_isColorChanged && m_symbolMarkerStrokes[i].TextColor != newColor)
                    {
                        m_symbolMarkerStrokes[i].TextColor = newColor;
                    }
                }

                // Flags are cleared after all strokes are processed, so the next event starts with
                // none set.
                m_isSymbolTextChanged = false;
                m_isFontChanged = false;
                m_isTextSizeChanged = false;
                m_isColorFixedChanged = false;
                m_isColorChanged = false;
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        private void SetOtherProperties()
        {
            try
            {
                //将目标从主界面的编辑框获得，然后再设置
                foreach (SymbolMarkerStroke stroke in m_symbolMarkerStrokes)
                {
                    //前景色
                    if (IsChanged(this.m_buttonFixedLineColor))
                    {
                        stroke.LineColor = this.m_buttonFixedLineColor.Color;
                    }
                    //背景色
                    if (IsChanged(this.m_buttonFixedFillColor))
                    {
                        stroke.FillColor = this.m_buttonFixedFillColor.Color;
                    }
                    //线画笔
                    if (IsChanged(this.m_comboBoxStrokePenType))
                    {
                        // The index is cast to PenType; the combo is only marked after a user
                        // selection, so a -1 shown for mixed values is not written.
                        stroke.PenStyle = (PenType)this.m_comboBoxStrokePenType.SelectedIndex;
                    }
                    //笔刷类型
                    if (IsChanged(this.m_comboBoxStrokeBrushType))
                    {
                        int brushStyleIndex = this.m_comboBoxStrokeBrushType.SelectedIndex;
                        stroke.BrushStyle = (BrushType)brushStyleIndex;
                        // Index 0 is taken to be BrushType.Solid. Any other brush sets the
                        // transparency percent to 0.
                        if (brushStyleIndex != 0)
                        {
                            m_integerUpDownControlFixTransPercent.Value = 0;
                        }
                    }
                    //前景色固定
                    if (IsChanged(this.m_checkBoxFixedLineColor))
                    {
                        stroke.IsLineColorFixed = this.m_checkBoxFixedLineColor.Checked;
                    }
                    //背景色固定
                    if (IsChanged(this.m_checkBoxFixedFillColor))
                    {
                        stroke.IsFillColorFixed = this.m_checkBoxFixedFillColor.Checked;
                    }
                    //线宽
                    if (IsChanged(this.m_numericUpDownLineWidth))
                    {
                        // A displayed 1.2 becomes a stored 12; the int cast drops any fraction
                        // left by the multiplication.
                        stroke.LineWidth = (int)(this.m_numericUpDownLineWidth.Value * 10);
                    }
                    //是否固定透明度
                    if (IsChanged(this.m_checkBoxFixTransPercent))
                    {
                        bool isTransPercentFixed = this.m_checkBoxFixTransPercent.Checked;
                        stroke.IsTransPercentFixed = isTransPercentFixed;
                        if (!isTransPercentFixed)
                        {
                            // Clearing the fixed-transparency box also sets the percent box to 0.
                            m_integerUpDownControlFixTransPercent.Value = 0;
                        }
                    }
                    //透明度
                    if (IsChanged(this.m_integerUpDownControlFixTransPercent))
                    {
                        stroke.TransPercent = this.m_integerUpDownControlFixTransPercent.Value;
                    }
                    //渐变填充模式
                    if (IsChanged(this.m_comboBoxGradientType))
                    {
                        // Index2FillGradientMode maps the combo index; an index outside 0 to 3
                        // gives None.
                        stroke.GradientMode = Index2FillGradientMode(this.m_comboBoxGradientType.SelectedIndex);
                    }
                    //渐变颜色
                    if (IsChanged(this.m_colorButtonGradientEndColor))
                    {
                        stroke.GradientBackColor = this.m_colorButtonGradientEndColor.Color;
                    }
                    //渐变角度
                    if (IsChanged(this.m_upDownControlGradientRadian))
                    {
                        stroke.GradientRadian = this.m_upDownControlGradientRadian.Value;
                    }
                    //渐变的X的偏移
                    if (IsChanged(this.m_upDownControlXOffset))
                    {
                        stroke.GradientHOffsetCenter = this.m_upDownControlXOffset.Value;
                    }
                    //Y的偏移
                    if (IsChanged(this.m_upDownControlYOffset))
                    {
                        stroke.GradientVOffsetCenter = this.m_upDownControlYOffset.Value;
                    }
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
        }

        private bool IsChanged(Control control)
        {
            Boolean result = false;
            try
            {
                // True only for a visible control whose Tag converts to true; the null Tag set on
                // each new selection means untouched.
                if (control.Visible && control.Tag != null && Convert.ToBoolean(control.Tag))
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                TraceMessage.Show(e);
            }
            return result;
        }

        /// <summary>
        /// 将SymbolMarkerPropertySettingControl里的属性赋值到StrokeStyle和TextStyle这两个属性里边，
        /// 第一个属性是用来初始化可以选线或者区域面（包括随机笔刷的时候的属性），第二个属性是用来
        /// 初始化文本类型的结构
        /// </summary>
        internal void SetStyle()
        {
            try
            {
                // Copies the controls into the template for the current form style: Line sets only
                // the line fields, Fill sets line, fill, transparency and gradient fields, and
                // Text the four text fields; Null writes nothing.
                if (m_formStyle == SymbolMarkerPropertyFormStyle.Line)
                {
                    //线的结构
                    m_strokeStyle.LineColor = m_buttonFixedLineColor.Color;
                    // Combo indexes are cast to the enums, using the index-equals-value rule set
                    // up in Initialize.
                    m_strokeStyle.PenType = (PenType)m_comboBoxStrokePenType.SelectedIndex;
                    m_strokeStyle.IsLineColorFixed = m_checkBoxFixedLineColor.Checked;
                    m_strokeStyle.LineWidth = (int)(m_numericUpDownLineWidth.Value * 10);
                }
                else if (m_formStyle == SymbolMarkerPropertyFormStyle.Fill)
                {
                    //区域面的结构
                    m_strokeStyle.FillColor = m_buttonFixedFillColor.Color;
                    m_strokeStyle.BrushType = (BrushType)m_comboBoxStrokeBrushType.SelectedIndex;
                    m_strokeStyle.IsFillColorFixed = m_checkBoxFixedFillColor.Checked;
                    m_strokeStyle.LineColor = m_buttonFixedLineColor.Color;
                    m_strokeStyle.PenType = (PenType)m_comboBoxStrokePenType.SelectedIndex;
                    m_strokeStyle.IsLineColorFixed = m_checkBoxFixedLineColor.Checked;
                    m_strokeStyle.LineWidth = (int)(m_numericUpDownLineWidth.Value * 10);
                    m_strokeStyle.IsTransPercentFixed = m_checkBoxFixTransPercent.Checked;
                    m_strokeStyle.TransPercent = this.m_integerUpDownControlFixTransPercent.Value;
                    //渐变
                    m_strokeStyle.GradientType = Index2FillGradientMode(this.m_comboBoxGradientType.SelectedIndex);
                    m_strokeStyle.GradientBackColor = this.m_colorButtonGradientEndColor.Color;
                    m_strokeStyle.GradientOffsetX = this.m_upDownControlXOffset.Value;
                    m_strokeStyle.GradientOffsetY = this.m_upDownControlYOffset.Value;
                    m_strokeStyle.GradientRadian = this.m_upDownControlGradientRadian.Value;
                }
                else if (m_formStyle == SymbolMarkerPropertyFormStyle.Text)
                {
                    //文本的结构 获取m_symbolTextControl的值，然后赋值给m_textStyle
                    m_textStyle.FontFamily = m_symbolTextControl.FontFamily;
                    m_textStyle.TextSize = m_symbolTextControl.TextSize;
                    m_textStyle.IsColorFixed = m_symbolTextControl.IsColorFixed;
                    m_textStyle.Color = m_symbolTextControl.Color;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// 根据渐变模式类型转为combobox的索引
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        private Int32 FillGradientMode2Index(FillGradientMode mode)
        {
            // Maps the mode to the combo order None, Linear, Radial, Square; any other mode falls
            // back to 0, shown as None.
            int result = 0;
            switch (mode)
            {
                case SuperMap.Data.FillGradientMode.None:
                    result = 0;
                    break;
                case SuperMap.Data.FillGradientMode.Linear:
                    result = 1;
                    break;
                case SuperMap.Data.FillGradientMode.Radial:
                    result = 2;
                    break;
                case SuperMap.Data.FillGradientMode.Square:
                    result = 3;
                    break;
            }
            return result;
        }

        /// <summary>
        /// 将combobox的索引转为FillGradientMode
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private FillGradientMode Index2FillGradientMode(Int32 index)
        {
            // Reverse mapping; any index outside 0 to 3, including -1, gives None.
            FillGradientMode result = FillGradientMode.None;
            switch (index)
            {
                case 0:
                    result = FillGradientMode.None;
                    break;
                case 1:
                    result = FillGradientMode.Linear;
                    break;
                case 2:
                    result = FillGradientMode.Radial;
                    break;
                case 3:
                    result = FillGradientMode.Square;
                    break;
            }
            return result;
        }
        #endregion 设置点基本信息的各个属性

        #region Compoinent Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only base.Dispose does work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: creates the child controls with fixed positions and sizes; labels, item
        /// lists and value ranges are set afterwards in Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelFrame = new System.Windows.Forms.Label();
            this.m_groupBoxFrame = new System.Windows.Forms.GroupBox();
            this.m_labelFill = new System.Windows.Forms.Label();
            this.m_groupBoxFill = new System.Windows.Forms.GroupBox();
            this.m_checkBoxFixedFillColor = new System.Windows.Forms.CheckBox();
            this.labelStrokeBrushType = new System.Windows.Forms.Label();
            this.m_checkBoxFixedLineColor = new System.Windows.Forms.CheckBox();
            this.labelStrokePenType = new System.Windows.Forms.Label();
            this.labelLineWidth = new System.Windows.Forms.Label();
            this.m_numericUpDownLineWidth = new SuperMap.UI.DoubleUpDownControl();
            this.m_comboBoxStrokePenType = new SuperMap.UI.DropExComboBox();
            this.m_buttonFixedLineColor = new SuperMap.UI.ColorButton();
            this.m_comboBoxStrokeBrushType = new SuperMap.UI.DropExComboBox();
            this.m_buttonFixedFillColor = new SuperMap.UI.ColorButton();
            this.labelLineColor = new System.Windows.Forms.Label();
            this.labelFillColor = new System.Windows.Forms.Label();
            this.m_checkBoxFixTransPercent = new System.Windows.Forms.CheckBox();
            this.m_integerUpDownControlFixTransPercent = new SuperMap.UI.IntegerUpDownControl();
            this.labelUnit = new System.Windows.Forms.Label();
            this.m_comboBoxGradientType = new System.Windows.Forms.ComboBox();
            this.m_labelGradientType = new System.Windows.Forms.Label();
            this.m_labelGradientEndColor = new System.Windows.Forms.Label();
            this.m_colorButtonGradientEndColor = new SuperMap.UI.ColorButton();
            this.m_labelXOffset = new System.Windows.Forms.Label();
            this.m_upDownControlXOffset = new SuperMap.UI.IntegerUpDownControl();
            this.m_upDownControlYOffset = new SuperMap.UI.IntegerUpDownControl();
            this.m_upDownControlGradientRadian = new SuperMap.UI.DoubleUpDownControl();
            this.m_labelYOffset = new System.Windows.Forms.Label();
            this.m_labelGradientRadian = new System.Windows.Forms.Label();
            this.m_labelXOffsetUnit = new System.Windows.Forms.Label();
            this.m_labelYOffsetUnit = new System.Windows.Forms.Label();
            this.m_labelGradientRadianUnit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_labelFrame
            // 
            this.m_labelFrame.AutoSize = true;
            this.m_labelFrame.Location = new System.Drawing.Point(1, 1);
            this.m_labelFrame.Name = "m_labelFrame";
            this.m_labelFrame.Size = new System.Drawing.Size(35, 12);
            this.m_labelFrame.TabIndex = 12;
            this.m_labelFrame.Text = "Frame";
            // 
            // m_groupBoxFrame
            // 
            this.m_groupBoxFrame.Location = new System.Drawing.Point(32, 7);
            this.m_groupBoxFrame.Name = "m_groupBoxFrame";
            this.m_groupBoxFrame.Size = new System.Drawing.Size(225, 2);
            this.m_groupBoxFrame.TabIndex = 13;
            this.m_groupBoxFrame.TabStop = false;
            this.m_groupBoxFrame.Text = "groupBox1";
            // 
            // m_labelFill
            // 
            this.m_labelFill.AutoSize = true;
            this.m_labelFill.Location = new System.Drawing.Point(1, 123);
            this.m_labelFill.Name = "m_labelFill";
            this.m_labelFill.Size = new System.Drawing.Size(29, 12);
            this.m_labelFill.TabIndex = 14;
            this.m_labelFill.Text = "Fill";
            // 
            // m_groupBoxFill
            // 
            this.m_groupBoxFill.Location = new System.Drawing.Point(32, 129);
            this.m_groupBoxFill.Name = "m_groupBoxFill";
            this.m_groupBoxFill.Size = new System.Drawing.Size(225, 2);
            this.m_groupBoxFill.TabIndex = 15;
            this.m_groupBoxFill.TabStop = false;
            this.m_groupBoxFill.Text = "groupBox1";
            // 
            // m_checkBoxFixedFillColor
            // 
            this.m_checkBoxFixedFillColor.AutoSize = true;
            this.m_checkBoxFixedFillColor.Location = new System.Drawing.Point(14, 170);
            this.m_checkBoxFixedFillColor.Name = "m_checkBoxFixedFillColor";
            this.m_checkBoxFixedFillColor.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxFixedFillColor.TabIndex = 2;
            this.m_checkBoxFixedFillColor.Text = "FixedFillColor";
            this.m_checkBoxFixedFillColor.UseVisualStyleBackColor = true;
            // 
            // labelStrokeBrushType
            // 
            this.labelStrokeBrushType.AutoSize = true;
            this.labelStrokeBrushType.Location = new System.Drawing.Point(12, 198);
            this.labelStrokeBrushType.Name = "labelStrokeBrushType";
            this.labelStrokeBrushType.Size = new System.Drawing.Size(65, 12);
            this.labelStrokeBrushType.TabIndex = 4;
            this.labelStrokeBrushType.Text = "BrushType:";
            // 
            // m_checkBoxFixedLineColor
            // 
            this.m_checkBoxFixedLineColor.AutoSize = true;
            this.m_checkBoxFixedLineColor.Location = new System.Drawing.Point(14, 47);
            this.m_checkBoxFixedLineColor.Name = "m_checkBoxFixedLineColor";
            this.m_checkBoxFixedLineColor.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxFixedLineColor.TabIndex = 6;
            this.m_checkBoxFixedLineColor.Text = "FixedLineColor";
            this.m_checkBoxFixedLineColor.UseVisualStyleBackColor = true;
            // 
            // labelStrokePenType
            // 
            this.labelStrokePenType.AutoSize = true;
            this.labelStrokePenType.Location = new System.Drawing.Point(12, 75);
            this.labelStrokePenType.Name = "labelStrokePenType";
            this.labelStrokePenType.Size = new System.Drawing.Size(53, 12);
            this.labelStrokePenType.TabIndex = 8;
            this.labelStrokePenType.Text = "PenType:";
            // 
            // labelLineWidth
            // 
            this.labelLineWidth.AutoSize = true;
            this.labelLineWidth.Location = new System.Drawing.Point(12, 103);
            this.labelLineWidth.Name = "labelLineWidth";
            this.labelLineWidth.Size = new System.Drawing.Size(65, 12);
            this.labelLineWidth.TabIndex = 10;
            this.labelLineWidth.Text = "LineWidth:";
            // 
            // m_numericUpDownLineWidth
            // 
            this.m_numericUpDownLineWidth.Digits = 1;
            this.m_numericUpDownLineWidth.Increment = 0.1;
            this.m_numericUpDownLineWidth.Location = new System.Drawing.Point(131, 100);
            this.m_numericUpDownLineWidth.Margin = new System.Windows.Forms.Padding(0);
            this.m_numericUpDownLineWidth.MaxValue = 0;
            this.m_numericUpDownLineWidth.MinValue = 0;
            this.m_numericUpDownLineWidth.Name = "m_numericUpDownLineWidth";
            this.m_numericUpDownLineWidth.Size = new System.Drawing.Size(106, 21);
            this.m_numericUpDownLineWidth.TabIndex = 11;
            this.m_numericUpDownLineWidth.Value = 0D;
            // 
            // m_comboBoxStrokePenType
            // 
            this.m_comboBoxStrokePenType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxStrokePenType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStrokePenType.FormattingEnabled = true;
            this.m_comboBoxStrokePenType.Location = new System.Drawing.Point(131, 72);
            this.m_comboBoxStrokePenType.Name = "m_comboBoxStrokePenType";
            this.m_comboBoxStrokePenType.Size = new System.Drawing.Size(106, 22);
            this.m_comboBoxStrokePenType.TabIndex = 9;
            // 
            // m_buttonFixedLineColor
            // 
            this.m_buttonFixedLineColor.Color = System.Drawing.Color.Transparent;
            this.m_buttonFixedLineColor.Location = new System.Drawing.Point(131, 18);
            this.m_buttonFixedLineColor.Name = "m_buttonFixedLineColor";
            this.m_buttonFixedLineColor.Size = new System.Drawing.Size(106, 23);
            this.m_buttonFixedLineColor.TabIndex = 7;
            this.m_buttonFixedLineColor.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxStrokeBrushType
            // 
            this.m_comboBoxStrokeBrushType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxStrokeBrushType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStrokeBrushType.FormattingEnabled = true;
            this.m_comboBoxStrokeBrushType.Location = new System.Drawing.Point(131, 195);
            this.m_comboBoxStrokeBrushType.Name = "m_comboBoxStrokeBrushType";
            this.m_comboBoxStrokeBrushType.Size = new System.Drawing.Size(106, 22);
            this.m_comboBoxStrokeBrushType.TabIndex = 5;
            // 
            // m_buttonFixedFillColor
            // 
            this.m_buttonFixedFillColor.Color = System.Drawing.Color.Transparent;
            this.m_buttonFixedFillColor.Location = new System.Drawing.Point(131, 141);
            this.m_buttonFixedFillColor.Name = "m_buttonFixedFillColor";
            this.m_buttonFixedFillColor.Size = new System.Drawing.Size(106, 23);
            this.m_buttonFixedFillColor.TabIndex = 3;
            this.m_buttonFixedFillColor.UseVisualStyleBackColor = true;
            // 
            // labelLineColor
            // 
            this.labelLineColor.AutoSize = true;
            this.labelLineColor.Location = new System.Drawing.Point(12, 23);
            this.labelLineColor.Name = "labelLineColor";
            this.labelLineColor.Size = new System.Drawing.Size(65, 12);
            this.labelLineColor.TabIndex = 16;
            this.labelLineColor.Text = "LineColor:";
            // 
            // labelFillColor
            // 
            this.labelFillColor.AutoSize = true;
            this.labelFillColor.Location = new System.Drawing.Point(12, 146);
            this.labelFillColor.Name = "labelFillColor";
            this.labelFillColor.Size = new System.Drawing.Size(59, 12);
            this.labelFillColor.TabIndex = 16;
            this.labelFillColor.Text = "FillColor";
            // 
            // m_checkBoxFixTransPercent
            // 
            this.m_checkBoxFixTransPercent.AutoSize = true;
            this.m_checkBoxFixTransPercent.Location = new System.Drawing.Point(14, 226);
            this.m_checkBoxFixTransPercent.Name = "m_checkBoxFixTransPercent";
            this.m_checkBoxFixTransPercent.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxFixTransPercent.TabIndex = 17;
            this.m_checkBoxFixTransPercent.Text = "FixTransPercent";
            this.m_checkBoxFixTransPercent.UseVisualStyleBackColor = true;
            // 
            // m_integerUpDownControlFixTransPercent
            // 
            this.m_integerUpDownControlFixTransPercent.Increment = 1;
            this.m_integerUpDownControlFixTransPercent.Location = new System.Drawing.Point(131, 223);
            this.m_integerUpDownControlFixTransPercent.Margin = new System.Windows.Forms.Padding(0);
            this.m_integerUpDownControlFixTransPercent.MaxValue = 0;
            this.m_integerUpDownControlFixTransPercent.MinValue = 0;
            this.m_integerUpDownControlFixTransPercent.Name = "m_integerUpDownControlFixTransPercent";
            this.m_integerUpDownControlFixTransPercent.Size = new System.Drawing.Size(106, 21);
            this.m_integerUpDownControlFixTransPercent.TabIndex = 18;
            this.m_integerUpDownControlFixTransPercent.Value = 0;
            // 
            // labelUnit
            // 
            this.labelUnit.AutoSize = true;
            this.labelUnit.Location = new System.Drawing.Point(240, 103);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new System.Drawing.Size(17, 12);
            this.labelUnit.TabIndex = 19;
            this.labelUnit.Text = "mm";
            // 
            // m_comboBoxGradientType
            // 
            this.m_comboBoxGradientType.FormattingEnabled = true;
            this.m_comboBoxGradientType.Location = new System.Drawing.Point(131, 251);
            this.m_comboBoxGradientType.Name = "m_comboBoxGradientType";
            this.m_comboBoxGradientType.Size = new System.Drawing.Size(106, 20);
            this.m_comboBoxGradientType.TabIndex = 20;
            // 
            // m_labelGradientType
            // 
            this.m_labelGradientType.AutoSize = true;
            this.m_labelGradientType.Location = new System.Drawing.Point(12, 254);
            this.m_labelGradientType.Name = "m_labelGradientType";
            this.m_labelGradientType.Size = new System.Drawing.Size(83, 12);
            this.m_labelGradientType.TabIndex = 21;
            this.m_labelGradientType.Text = "GradientType:";
            // 
            // m_labelGradientEndColor
            // 
            this.m_labelGradientEndColor.AutoSize = true;
            this.m_labelGradientEndColor.Location = new System.Drawing.Point(12, 283);
            this.m_labelGradientEndColor.Name = "m_labelGradientEndColor";
            this.m_labelGradientEndColor.Size = new System.Drawing.Size(59, 12);
            this.m_labelGradientEndColor.TabIndex = 22;
            this.m_labelGradientEndColor.Text = "EndColor:";
            // 
            // m_colorButtonGradientEndColor
            // 
            this.m_colorButtonGradientEndColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonGradientEndColor.Location = new System.Drawing.Point(131, 278);
            this.m_colorButtonGradientEndColor.Name = "m_colorButtonGradientEndColor";
            this.m_colorButtonGradientEndColor.Size = new System.Drawing.Size(106, 23);
            this.m_colorButtonGradientEndColor.TabIndex = 23;
            this.m_colorButtonGradientEndColor.UseVisualStyleBackColor = true;
            // 
            // m_labelXOffset
            // 
            this.m_labelXOffset.AutoSize = true;
            this.m_labelXOffset.Location = new System.Drawing.Point(12, 311);
            this.m_labelXOffset.Name = "m_labelXOffset";
            this.m_labelXOffset.Size = new System.Drawing.Size(53, 12);
            this.m_labelXOffset.TabIndex = 24;
            this.m_labelXOffset.Text = "XOffset:";
            // 
            // m_upDownControlXOffset
            // 
            this.m_upDownControlXOffset.Increment = 1;
            this.m_upDownControlXOffset.Location = new System.Drawing.Point(131, 307);
            this.m_upDownControlXOffset.Margin = new System.Windows.Forms.Padding(0);
            this.m_upDownControlXOffset.MaxValue = 0;
            this.m_upDownControlXOffset.MinValue = 0;
            this.m_upDownControlXOffset.Name = "m_upDownControlXOffset";
            this.m_upDownControlXOffset.Size = new System.Drawing.Size(106, 20);
            this.m_upDownControlXOffset.TabIndex = 25;
            this.m_upDownControlXOffset.Value = 0;
            // 
            // m_upDownControlYOffset
            // 
            this.m_upDownControlYOffset.Increment = 1;
            this.m_upDownControlYOffset.Location = new System.Drawing.Point(131, 336);
            this.m_upDownControlYOffset.Margin = new System.Windows.Forms.Padding(0);
            this.m_upDownControlYOffset.MaxValue = 0;
            this.m_upDownControlYOffset.MinValue = 0;
            this.m_upDownControlYOffset.Name = "m_upDownControlYOffset";
            this.m_upDownControlYOffset.Size = new System.Drawing.Size(106, 20);
            this.m_upDownControlYOffset.TabIndex = 26;
            this.m_upDownControlYOffset.Value = 0;
            // 
            // m_upDownControlGradientRadian
            // 
            this.m_upDownControlGradientRadian.Digits = -1;
            this.m_upDownControlGradientRadian.Increment = 1;
            this.m_upDownControlGradientRadian.Location = new System.Drawing.Point(131, 364);
            this.m_upDownControlGradientRadian.Margin = new System.Windows.Forms.Padding(0);
            this.m_upDownControlGradientRadian.MaxValue = 0;
            this.m_upDownControlGradientRadian.MinValue = 0;
            this.m_upDownControlGradientRadian.Name = "m_upDownControlGradientRadian";
            this.m_upDownControlGradientRadian.Size = new System.Drawing.Size(106, 20);
            this.m_upDownControlGradientRadian.TabIndex = 27;
            this.m_upDownControlGradientRadian.Value = 0D;
            // 
            // m_labelYOffset
            // 
            this.m_labelYOffset.AutoSize = true;
            this.m_labelYOffset.Location = new System.Drawing.Point(12, 341);
            this.m_labelYOffset.Name = "m_labelYOffset";
            this.m_labelYOffset.Size = new System.Drawing.Size(53, 12);
            this.m_labelYOffset.TabIndex = 28;
            this.m_labelYOffset.Text = "YOffset:";
            // 
            // m_labelGradientRadian
            // 
            this.m_labelGradientRadian.AutoSize = true;
            this.m_labelGradientRadian.Location = new System.Drawing.Point(12, 367);
            this.m_labelGradientRadian.Name = "m_labelGradientRadian";
            this.m_labelGradientRadian.Size = new System.Drawing.Size(95, 12);
            this.m_labelGradientRadian.TabIndex = 29;
            this.m_labelGradientRadian.Text = "GradientRadian:";
            // 
            // m_labelXOffsetUnit
            // 
            this.m_labelXOffsetUnit.Location = new System.Drawing.Point(240, 311);
            this.m_labelXOffsetUnit.Name = "m_labelXOffsetUnit";
            this.m_labelXOffsetUnit.Size = new System.Drawing.Size(17, 12);
            this.m_labelXOffsetUnit.TabIndex = 31;
            // 
            // m_labelYOffsetUnit
            // 
            this.m_labelYOffsetUnit.Location = new System.Drawing.Point(240, 340);
            this.m_labelYOffsetUnit.Name = "m_labelYOffsetUnit";
            this.m_labelYOffsetUnit.Size = new System.Drawing.Size(17, 12);
            this.m_labelYOffsetUnit.TabIndex = 32;
            // 
            // m_labelGradientRadianUnit
            // 
            this.m_labelGradientRadianUnit.Location = new System.Drawing.Point(240, 368);
            this.m_labelGradientRadianUnit.Name = "m_labelGradientRadianUnit";
            this.m_labelGradientRadianUnit.Size = new System.Drawing.Size(17, 12);
            this.m_labelGradientRadianUnit.TabIndex = 33;
            // 
            // MarkerPropertySettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_labelGradientRadianUnit);
            this.Controls.Add(this.m_labelYOffsetUnit);
            this.Controls.Add(this.m_labelXOffsetUnit);
            this.Controls.Add(this.m_labelGradientRadian);
            this.Controls.Add(this.m_labelYOffset);
            this.Controls.Add(this.m_upDownControlGradientRadian);
            this.Controls.Add(this.m_upDownControlYOffset);
            this.Controls.Add(this.m_upDownControlXOffset);
            this.Controls.Add(this.m_labelXOffset);
            this.Controls.Add(this.m_colorButtonGradientEndColor);
            this.Controls.Add(this.m_labelGradientEndColor);
            this.Controls.Add(this.m_labelGradientType);
            this.Controls.Add(this.m_comboBoxGradientType);
            this.Controls.Add(this.labelUnit);
            this.Controls.Add(this.m_integerUpDownControlFixTransPercent);
            this.Controls.Add(this.m_checkBoxFixTransPercent);
            this.Controls.Add(this.labelFillColor);
            this.Controls.Add(this.labelLineColor);
            this.Controls.Add(this.m_labelFill);
            this.Controls.Add(this.m_groupBoxFill);
            this.Controls.Add(this.m_labelFrame);
            this.Controls.Add(this.labelLineWidth);
            this.Controls.Add(this.m_numericUpDownLineWidth);
            this.Controls.Add(this.m_comboBoxStrokePenType);
            this.Controls.Add(this.labelStrokePenType);
            this.Controls.Add(this.m_buttonFixedLineColor);
            this.Controls.Add(this.m_checkBoxFixedLineColor);
            this.Controls.Add(this.m_comboBoxStrokeBrushType);
            this.Controls.Add(this.labelStrokeBrushType);
            this.Controls.Add(this.m_buttonFixedFillColor);
            this.Controls.Add(this.m_checkBoxFixedFillColor);
            this.Controls.Add(this.m_groupBoxFrame);
            this.Name = "MarkerPropertySettingControl";
            this.Size = new System.Drawing.Size(260, 390);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label m_labelFrame;
        private System.Windows.Forms.GroupBox m_groupBoxFrame;
        private System.Windows.Forms.Label m_labelFill;
        private System.Windows.Forms.GroupBox m_groupBoxFill;
        private System.Windows.Forms.CheckBox m_checkBoxFixedFillColor;
        private ColorButton m_buttonFixedFillColor;
        private System.Windows.Forms.Label labelStrokeBrushType;
        /// <summary>
        /// DropExComboBox raises MouseSelectChanged, which supplies the localized hover names.
        /// </summary>
        private DropExComboBox m_comboBoxStrokeBrushType;
        private System.Windows.Forms.CheckBox m_checkBoxFixedLineColor;
        private ColorButton m_buttonFixedLineColor;
        private System.Windows.Forms.Label labelStrokePenType;
        private DropExComboBox m_comboBoxStrokePenType;
        /// <summary>
        /// Shows the line width at a tenth of the stored stroke value.
        /// </summary>
        private DoubleUpDownControl m_numericUpDownLineWidth;
        private System.Windows.Forms.Label labelLineWidth;
        private System.Windows.Forms.Label labelLineColor;
        private System.Windows.Forms.Label labelFillColor;
        private System.Windows.Forms.CheckBox m_checkBoxFixTransPercent;
        private IntegerUpDownControl m_integerUpDownControlFixTransPercent;
        private System.Windows.Forms.Label labelUnit;
        /// <summary>
        /// A plain, not owner-drawn ComboBox listing the four gradient mode names.
        /// </summary>
        private System.Windows.Forms.ComboBox m_comboBoxGradientType;
        private System.Windows.Forms.Label m_labelGradientType;
        private System.Windows.Forms.Label m_labelGradientEndColor;
        private ColorButton m_colorButtonGradientEndColor;
        private System.Windows.Forms.Label m_labelXOffset;
        private IntegerUpDownControl m_upDownControlXOffset;
        private IntegerUpDownControl m_upDownControlYOffset;
        private DoubleUpDownControl m_upDownControlGradientRadian;
        private System.Windows.Forms.Label m_labelYOffset;
        private System.Windows.Forms.Label m_labelGradientRadian;
        private System.Windows.Forms.Label m_labelXOffsetUnit;
        private System.Windows.Forms.Label m_labelYOffsetUnit;
        private System.Windows.Forms.Label m_labelGradientRadianUnit;
        #endregion
    }
}
