using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// 正多边形设置: how the marker editor draws a regular polygon — as a line or a region, its
    /// number of sides, whether its circle is kept and whether the polygon lies around the circle,
    /// and an optional fixed centre, radius and rotation.
    /// </summary>
    internal class RegularPolygonForm : Form
    {
        private RadioButton m_radioLine;
        private RadioButton m_radioRegion;
        private NumericUpDown m_numericSides;
        private CheckBox m_checkBoxCircle;
        private RadioButton m_radioInscribed;
        private RadioButton m_radioCircumcircle;
        private CheckBox m_checkBoxPoint;
        private NumericUpDown m_numericX;
        private NumericUpDown m_numericY;
        private CheckBox m_checkBoxRadius;
        private NumericUpDown m_numericRadius;
        private CheckBox m_checkBoxAngle;
        private NumericUpDown m_numericAngle;
        private Button m_buttonOK;
        private Button m_buttonCancel;

        public RegularPolygonForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// True when the polygon is drawn as a region, false for a line.
        /// </summary>
        public bool IsRegion
        {
            get { return this.m_radioRegion.Checked; }
        }

        /// <summary>
        /// The number of sides, 3 or more.
        /// </summary>
        public int PartCount
        {
            // DecimalPlaces stays 0 and the maximum is 360, so the cast drops nothing.
            get { return (int)this.m_numericSides.Value; }
        }

        public bool HasCircle
        {
            get { return this.m_checkBoxCircle.Checked; }
        }

        /// <summary>
        /// True when the polygon is drawn around the circle, which is then inside it.
        /// </summary>
        public bool HasOuter
        {
            get { return this.m_radioCircumcircle.Checked; }
        }

        public bool PointCheck
        {
            get { return this.m_checkBoxPoint.Checked; }
        }

        public double PointX
        {
            get { return (double)this.m_numericX.Value; }
        }

        public double PointY
        {
            get { return (double)this.m_numericY.Value; }
        }

        public bool RadiusCheck
        {
            get { return this.m_checkBoxRadius.Checked; }
        }

        public double Radius
        {
            // This is read even while its check box is clear, when the input is disabled but keeps
            // its value, so pair it with RadiusCheck. It is never below 0.
            get { return (double)this.m_numericRadius.Value; }
        }

        public bool AngleCheck
        {
            get { return this.m_checkBoxAngle.Checked; }
        }

        public double Angle
        {
            // Between -360 and 360 with two decimals. As with the other fixed values, check
            // AngleCheck first.
            get { return (double)this.m_numericAngle.Value; }
        }

        /// <summary>
        /// Sizes the form for the screen's scaling before it is shown again.
        /// </summary>
        public void RevalideSize()
        {
            // Uses the same 300 by 265 client size that InitializeComponent sets, so change both
            // together.
            this.ClientSize = ObjectsToolkit.GetHighDPISize(new Size(300, 265));
        }

        private void InitializeComponent()
        {
            this.m_radioLine = new RadioButton();
            this.m_radioRegion = new RadioButton();
            this.m_numericSides = new NumericUpDown();
            this.m_checkBoxCircle = new CheckBox();
            this.m_radioInscribed = new RadioButton();
            this.m_radioCircumcircle = new RadioButton();
            this.m_checkBoxPoint = new CheckBox();
            this.m_numericX = new NumericUpDown();
            this.m_numericY = new NumericUpDown();
            this.m_checkBoxRadius = new CheckBox();
            this.m_numericRadius = new NumericUpDown();
            this.m_checkBoxAngle = new CheckBox();
            this.m_numericAngle = new NumericUpDown();
            this.m_buttonOK = new Button();
            this.m_buttonCancel = new Button();
            this.SuspendLayout();

            GroupBox groupDrawType = new GroupBox();
            groupDrawType.Text = Properties.StringResources.String_RegularPolygonForm_DrawType;
            groupDrawType.Bounds = new Rectangle(10, 5, 280, 45);
            this.m_radioLine.Text = Properties.StringResources.String_RegularPolygonForm_DrawAsLine;
            this.m_radioLine.Bounds = new Rectangle(10, 18, 120, 20);
            this.m_radioRegion.Text = Properties.StringResources.String_RegularPolygonForm_DrawAsPolygon;
            this.m_radioRegion.Bounds = new Rectangle(140, 18, 130, 20);
            this.m_radioRegion.Checked = true;
            groupDrawType.Controls.AddRange(new Control[] { this.m_radioLine, this.m_radioRegion });

            Label labelSides = new Label();
            labelSides.Text = Properties.StringResources.String_RegularPolygonForm_SidelineCount;
            labelSides.Bounds = new Rectangle(10, 60, 130, 20);
            this.m_numericSides.Bounds = new Rectangle(150, 58, 140, 20);
            this.m_numericSides.Minimum = 3;
            this.m_numericSides.Maximum = 360;
            this.m_numericSides.Value = 5;

            this.m_checkBoxCircle.Text = Properties.StringResources.String_RegularPolygonForm_HodeCircle;
            this.m_checkBoxCircle.Bounds = new Rectangle(10, 86, 280, 20);
            Panel panelCircle = new Panel();
            panelCircle.Bounds = new Rectangle(10, 108, 280, 22);
            this.m_radioInscribed.Text = Properties.StringResources.String_RegularPolygonForm_Inscribed;
            this.m_radioInscribed.Bounds = new Rectangle(0, 0, 130, 20);
            this.m_radioInscribed.Checked = true;
            this.m_radioCircumcircle.Text = Properties.StringResources.String_RegularPolygonForm_Circumcircle;
            this.m_radioCircumcircle.Bounds = new Rectangle(140, 0, 130, 20);
            panelCircle.Controls.AddRange(new Control[] { this.m_radioInscribed, this.m_radioCircumcircle });

            this.m_checkBoxPoint.Text = Properties.StringResources.String_RegularPolygonForm_CircleLocation;
            this.m_checkBoxPoint.Bounds = new Rectangle(10, 136, 130, 20);
            this.m_numericX.Bounds = new Rectangle(150, 134, 68, 20);
            this.m_numericY.Bounds = new Rectangle(222, 134, 68, 20);
            this.m_checkBoxRadius.Text = Properties.StringResources.String_GeoCircle_Radius;
            this.m_checkBoxRadius.Bounds = new Rectangle(10, 162, 130, 20);
            this.m_numericRadius.Bounds = new Rectangle(150, 160, 140, 20);
            this.m_checkBoxAngle.Text = Properties.StringResources.String_Rotation;
            this.m_checkBoxAngle.Bounds = new Rectangle(10, 188, 130, 20);
            this.m_numericAngle.Bounds = new Rectangle(150, 186, 140, 20);
            foreach (NumericUpDown numeric in new NumericUpDown[] { this.m_numericX, this.m_numericY, this.m_numericRadius, this.m_numericAngle })
            {
                numeric.DecimalPlaces = 2;
                numeric.Minimum = -1000000;
                numeric.Maximum = 1000000;
                numeric.Enabled = false;
            }
            this.m_numericRadius.Minimum = 0;
            this.m_numericAngle.Minimum = -360;
            this.m_numericAngle.Maximum = 360;
            this.m_checkBoxPoint.CheckedChanged += new EventHandler(this.CheckBox_CheckedChanged);
            this.m_checkBoxRadius.CheckedChanged += new EventHandler(this.CheckBox_CheckedChanged);
            this.m_checkBoxAngle.CheckedChanged += new EventHandler(this.CheckBox_CheckedChanged);

            this.m_buttonOK.Text = Properties.StringResources.String_Button_OK;
            this.m_buttonOK.Bounds = new Rectangle(134, 230, 75, 23);
            this.m_buttonOK.DialogResult = DialogResult.OK;
            this.m_buttonCancel.Text = Properties.StringResources.String_Button_Cancel;
            this.m_buttonCancel.Bounds = new Rectangle(215, 230, 75, 23);
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.m_buttonOK;
            this.CancelButton = this.m_buttonCancel;

            this.Controls.AddRange(new Control[] { groupDrawType, labelSides, this.m_numericSides, this.m_checkBoxCircle, panelCircle,
                this.m_checkBoxPoint, this.m_numericX, this.m_numericY, this.m_checkBoxRadius, this.m_numericRadius,
                this.m_checkBoxAngle, this.m_numericAngle, this.m_buttonOK, this.m_buttonCancel });
            this.ClientSize = new Size(300, 265);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = Properties.StringResources.String_RegularPolygonForm_FormTitle;
            this.ResumeLayout(false);
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // One handler serves all three check boxes, so every change resyncs every input. X and
            // Y share the point check box.
            this.m_numericX.Enabled = this.m_numericY.Enabled = this.m_checkBoxPoint.Checked;
            this.m_numericRadius.Enabled = this.m_checkBoxRadius.Checked;
            this.m_numericAngle.Enabled = this.m_checkBoxAngle.Checked;
        }
    }
}
