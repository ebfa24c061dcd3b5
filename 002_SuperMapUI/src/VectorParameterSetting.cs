/*
 * Edits a Point2D parameter through a VectorEditor and two numeric fields, keeping all three in
 * step with the stored point P. The fields show (−P.X, −P.Y) and the editor arrow holds (−P.X,
 * P.Y). A ParamValue assigned from outside is pushed into all three controls. Each field change
 * updates P and the arrow. A click on the editor updates P and both fields. Both user-driven paths
 * end in OnValueChanged.
 */
namespace SuperMap.UI {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    ///  SymbolFill3D 的二维浮点型属性设置控件
    /// </summary>
    internal class VectorParameterSetting : ParameterSetting {

        private IContainer components = null;
        private VectorEditor m_vectorEditor;
        private Label m_labelText;
        private DoubleUpDownControl m_doubleUpDownControlX;
        private DoubleUpDownControl m_doubleUpDownControlY;
        private Label labelX;
        private Label labelY;
        private ToolTip m_toolTip;

        public override string ParamName {
            get {
                return base.ParamName;
            }
            set {
                base.ParamName = value;
            }
        }

        public override object ParamValue {
            get {
                return base.ParamValue;
            }
            set {
                // A value that is not a Point2D is ignored and leaves the stored value unchanged.
                if (value is SuperMap.Data.Point2D) {
                    // P is stored before the controls are touched, so a field handler that runs in
                    // response reads this point.
                    base.ParamValue = value;
                    SuperMap.Data.Point2D point = (SuperMap.Data.Point2D)value;
                    // The up-down controls hold the negated point and the editor arrow holds the
                    // point with X negated, so each displayed X is −point.X.
                    m_doubleUpDownControlX.Value = -point.X;
                    m_doubleUpDownControlY.Value = -point.Y;
                    m_vectorEditor.X = -point.X;
                    m_vectorEditor.Y = point.Y;
                }
            }
        }

        public override object ParamMaxValue {
            get {
                return base.ParamMaxValue;
            }
            set {
                // X limits go to the X field and the editor's X range, and Y limits to the Y ones.
                // Set the range before ParamValue, because VectorEditor drops out-of-range X and
                // Y.
                if (value is SuperMap.Data.Point2D) {
                    base.ParamMaxValue = value;
                    SuperMap.Data.Point2D point = (SuperMap.Data.Point2D)value;
                    m_doubleUpDownControlX.MaxValue = point.X;
                    m_vectorEditor.XMax = point.X;
                    m_doubleUpDownControlY.MaxValue = point.Y;
                    m_vectorEditor.YMax = point.Y;
                }
            }
        }

        public override object ParamMinValue {
            get {
                return base.ParamMinValue;
            }
            set {
                if (value is SuperMap.Data.Point2D) {
                    base.ParamMinValue = value;
                    SuperMap.Data.Point2D point = (SuperMap.Data.Point2D)value;
                    m_doubleUpDownControlX.MinValue = point.X;
                    m_vectorEditor.XMin = point.X;
                    m_doubleUpDownControlY.MinValue = point.Y;
                    m_vectorEditor.YMin = point.Y;
                }
            }
        }

        public override string ParamDescription {
            get {
                return base.ParamDescription;
            }
            set {
                base.ParamDescription = value;
                // The description appears as the caption label's tooltip.
                m_toolTip.SetToolTip(m_labelText, value);
            }
        }

        public override string ParamText {
            get {
                return base.ParamText;
            }
            set {
                base.ParamText = value;
                // A caption "Offset" is shown as "Offset:".
                m_labelText.Text = value + ":";
            }
        }

        public VectorParameterSetting() {
            InitializeComponent();
            this.ParamType = typeof(SuperMap.Data.Point2D);
            m_doubleUpDownControlX.ValueChanged += m_doubleUpDownControlX_ValueChanged;
            m_doubleUpDownControlY.ValueChanged += m_doubleUpDownControlY_ValueChanged;
            m_vectorEditor.PointAdded += m_vectorEditor_PointAdded;
        }

        void m_vectorEditor_PointAdded(object sender, EventArgs e) {
            // The field handlers are detached while the fields are written, so those writes cannot
            // store P again or raise OnValueChanged a second time. They are reattached at 786.
            m_doubleUpDownControlX.ValueChanged -= new EventHandler(m_doubleUpDownControlX_ValueChanged);
            m_doubleUpDownControlY.ValueChanged -= new EventHandler(m_doubleUpDownControlY_ValueChanged);

            // Editor X 5 and Y −3 give P = (−5, −3), with fields showing 5 and 3.
            base.ParamValue = new SuperMap.Data.Point2D(-m_vectorEditor.X, m_vectorEditor.Y);
            m_doubleUpDownControlX.Value = m_vectorEditor.X;
            m_doubleUpDownControlY.Value = -m_vectorEditor.Y;

            OnValueChanged();

            m_doubleUpDownControlX.ValueChanged += new EventHandler(m_doubleUpDownControlX_ValueChanged);
            m_doubleUpDownControlY.ValueChanged += new EventHandler(m_doubleUpDownControlY_ValueChanged);
        }

        void m_doubleUpDownControlY_ValueChanged(object sender, EventArgs e) {
            // Needs ParamValue to already hold a Point2D; the edited point is assigned back so the
            // change is kept.
            SuperMap.Data.Point2D point = (SuperMap.Data.Point2D)base.ParamValue;
            point.Y = -m_doubleUpDownControlY.Value;
            base.ParamValue = point;
            m_vectorEditor.Y = -m_doubleUpDownControlY.Value;
            OnValueChanged();
        }

        /// <summary>
        /// X field 2 gives P.X = −2, and the editor's X becomes 2.
        /// </summary>
        void m_doubleUpDownControlX_ValueChanged(object sender, EventArgs e) {
            SuperMap.Data.Point2D point = (SuperMap.Data.Point2D)base.ParamValue;
            point.X = -m_doubleUpDownControlX.Value;
            base.ParamValue = point;
            m_vectorEditor.X = m_doubleUpDownControlX.Value;
            OnValueChanged();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new Container();
            this.m_vectorEditor = new VectorEditor();
            this.m_labelText = new Label();
            this.m_doubleUpDownControlX = new DoubleUpDownControl();
            this.m_doubleUpDownControlY = new DoubleUpDownControl();
            this.labelX = new Label();
            this.labelY = new Label();
            this.m_toolTip = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // m_vectorEditor
            // 
            this.m_vectorEditor.BackColor = Color.White;
            this.m_vectorEditor.BorderStyle = BorderStyle.FixedSingle;
            this.m_vectorEditor.Location = new Point(0, 22);
            this.m_vectorEditor.Name = "m_vectorEditor";
            this.m_vectorEditor.Size = new Size(80, 80);
            this.m_vectorEditor.TabIndex = 0;
            this.m_vectorEditor.X = 0D;
            this.m_vectorEditor.XMax = 0D;
            this.m_vectorEditor.XMin = 0D;
            this.m_vectorEditor.Y = 0D;
            this.m_vectorEditor.YMax = 0D;
            this.m_vectorEditor.YMin = 0D;
            // 
            // m_labelText
            // 
            this.m_labelText.AutoSize = true;
            this.m_labelText.Location = new Point(0, 3);
            this.m_labelText.Name = "m_labelText";
            this.m_labelText.Size = new Size(47, 12);
            this.m_labelText.TabIndex = 1;
            this.m_labelText.Text = "Caption";
            // 
            // m_doubleUpDownControlX
            // 
            this.m_doubleUpDownControlX.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_doubleUpDownControlX.Digits = 1;
            this.m_doubleUpDownControlX.Increment = 1D;
            this.m_doubleUpDownControlX.Location = new Point(98, 37);
            this.m_doubleUpDownControlX.Margin = new Padding(0);
            this.m_doubleUpDownControlX.MaxValue = 0D;
            this.m_doubleUpDownControlX.MinValue = 0D;
            this.m_doubleUpDownControlX.Name = "m_doubleUpDownControlX";
            this.m_doubleUpDownControlX.Size = new Size(95, 20);
            this.m_doubleUpDownControlX.TabIndex = 2;
            this.m_doubleUpDownControlX.Value = 0D;
            // 
            // m_doubleUpDownControlY
            // 
            this.m_doubleUpDownControlY.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_doubleUpDownControlY.Digits = 1;
            this.m_doubleUpDownControlY.Increment = 1D;
            this.m_doubleUpDownControlY.Location = new Point(98, 78);
            this.m_doubleUpDownControlY.Margin = new Padding(0);
            this.m_doubleUpDownControlY.MaxValue = 0D;
            this.m_doubleUpDownControlY.MinValue = 0D;
            this.m_doubleUpDownControlY.Name = "m_doubleUpDownControlY";
            this.m_doubleUpDownControlY.Size = new Size(95, 20);
            this.m_doubleUpDownControlY.TabIndex = 2;
            this.m_doubleUpDownControlY.Value = 0D;
            // 
            // labelX
            // 
            this.labelX.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelX.AutoSize = true;
            this.labelX.ForeColor = Color.Red;
            this.labelX.Location = new Point(97, 22);
            this.labelX.Name = "labelX";
            this.labelX.Size = new Size(17, 12);
            this.labelX.TabIndex = 1;
            this.labelX.Text = "X:";
            // 
            // labelY
            // 
            this.labelY.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelY.AutoSize = true;
            this.labelY.ForeColor = Color.FromArgb(0, 192, 0);
            this.labelY.Location = new Point(96, 65);
            this.labelY.Name = "labelY";
            this.labelY.Size = new Size(17, 12);
            this.labelY.TabIndex = 1;
            this.labelY.Text = "Y:";
            // 
            // m_toolTip
            // 
            this.m_toolTip.AutoPopDelay = 5000;
            this.m_toolTip.InitialDelay = 200;
            this.m_toolTip.ReshowDelay = 100;
            this.m_toolTip.UseAnimation = false;
            this.m_toolTip.UseFading = false;
            // 
            // VectorParameterSetting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_doubleUpDownControlY);
            this.Controls.Add(this.m_doubleUpDownControlX);
            this.Controls.Add(this.labelY);
            this.Controls.Add(this.labelX);
            this.Controls.Add(this.m_labelText);
            this.Controls.Add(this.m_vectorEditor);
            this.Name = "VectorParameterSetting";
            this.Size = new Size(196, 107);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
