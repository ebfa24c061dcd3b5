/*
 * Wraps an embedded marker property control in a fixed-size dialog, and passes the stroke,
 * form-style, stroke-style, text-style and edit-state properties straight through to that control.
 * The Load handler resizes the form's height to fit the control plus the separator and buttons
 * below it. The dialog result is acted on only when the window handle is destroyed: OK makes the
 * control apply its style, and any other result makes it run its cancel path. A static helper
 * checks a stroke list for an oriented TrueType stroke that has no text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using SuperMap.UI.Properties;
using System.Collections.Generic;

namespace SuperMap.UI
{
    internal partial class MarkerPropertySettingForm : Form
    {
        // 属性改变
        public event EventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with empty EventArgs, and does nothing when no handler is
        /// attached.
        /// </summary>
        internal void OnPropertyChanged()
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// 获取或设置复合型符号各部分样式
        /// </summary>
        public SymbolMarkerStroke[] SymbolMarkerStrokes
        {
            get { return m_propertySettingControl.SymbolMarkerStrokes; }
            set { m_propertySettingControl.SymbolMarkerStrokes = value; }
        }

        /// <summary>
        /// 获取或设置复合型符号编辑窗口类型
        /// </summary>
        public SymbolMarkerPropertyFormStyle FormStyle
        {
            get { return m_propertySettingControl.FormStyle; }
            set { m_propertySettingControl.FormStyle = value; }
        }

        /// <summary>
        /// 获取或设置复合型符号笔刷样式类型
        /// </summary>
        public SymbolMarkerStrokeStyle StrokeStyle
        {
            get { return m_propertySettingControl.StrokeStyle; }
            set { m_propertySettingControl.StrokeStyle = value; }
        }

        /// <summary>
        /// 获取或设置复合型符号字体样式类型
        /// </summary>
        public SymbolMarkerTextStyle TextStyle
        {
            get { return m_propertySettingControl.TextStyle; }
            set { m_propertySettingControl.TextStyle = value; }
        }

        public bool IsEdite
        {
            get { return m_propertySettingControl.IsEdit; }
            set
            {
                m_propertySettingControl.IsEdit = value;
            }
        }

        public MarkerPropertySettingForm()
        {
            InitializeComponent();
            InitializeResource();
            this.Load += new System.EventHandler(PropertySettingForm_Load);
            this.HandleDestroyed += new EventHandler(MarkerPropertySettingForm_HandleDestroyed);
        }
        /// <summary>
        /// Runs after the dialog has closed. Any result other than OK goes to the cancel path, and
        /// that includes a window closed without pressing either button.
        /// </summary>
        void MarkerPropertySettingForm_HandleDestroyed(object sender, EventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                m_propertySettingControl.SetStyle();
            }
            else
            {
                m_propertySettingControl.ButtonCancel();
            }
        }

        /// <summary>
        /// Keeps the width. The new height is the control's height plus 5, plus B, plus 5. B is the
        /// span from the separator's top to the form's bottom edge, which covers the buttons and
        /// the border. For example, a control height of 182 gives 187 + B + 5 = 192 + B.
        /// </summary>
        private void PropertySettingForm_Load(object sender, EventArgs e)
        {
            int width, height, B;
            width = this.Size.Width;

            height = m_propertySettingControl.Size.Height + 5;
            B = this.Size.Height - this.groupBox1.Location.Y;
            height = height + B + 5;
            this.Size = new Size(width, height);
        }
        private void InitializeResource()
        {
            this.Text = StringResources.String_SymbolChildrenControl_Properties;
            this.m_buttonCancel.Text = StringResources.String_Button_Cancel;
            this.m_buttonOK.Text = StringResources.String_Button_OK;
        }
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Stops at the first stroke of type OrientTrueType whose Text is null or empty and returns
        /// true. It returns false for an empty list or when no stroke matches.
        /// </summary>
        internal static bool CheckStrokesHasTrueType(List<SymbolMarkerStroke> symbolMarkerStrokes)
        {
            bool check = false;
            for (int i = 0; i < symbolMarkerStrokes.Count; i++)
            {
                SymbolMarkerStroke symbol = symbolMarkerStrokes[i];
                if (symbol.Type == StrokeType.OrientTrueType && string.IsNullOrEmpty(symbol.Text))
                {
                    check = true;
                    break;
                }
            }
            return check;
        }
    }
}
