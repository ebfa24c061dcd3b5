using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RuleManagerOCX
{
    /// <summary>
    /// Trip-wire panel: the crossing direction (the radio texts are the language strings the main
    /// form matches to redraw the arrows) and the share of an object that must cross the line.
    /// </summary>
    [ComVisible(false)]
    internal class TripLineDetectionProperties : uc_AlarmProperties
    {
        private System.ComponentModel.IContainer components = null;
        public RadioButton btnSelBoth;
        public RadioButton btnCLOCKWISE;
        public RadioButton btnINVERSEHOUR;
        private GroupBox gbx_TripLine;
        private Label lblPressLineRatio;
        private NumericUpDown numUpDnPressLineRatio;

        public TripLineDetectionProperties()
        {
            InitializeComponent();
            initLanguage();
        }

        private void initLanguage()
        {
            this.btnSelBoth.Text = BrilatorStrings.AlarmPropertiesPanelStrings.TripBoth;
            this.btnCLOCKWISE.Text = BrilatorStrings.AlarmPropertiesPanelStrings.TripClockwise;
            this.btnINVERSEHOUR.Text = BrilatorStrings.AlarmPropertiesPanelStrings.TripAnticlockwise;
            this.gbx_TripLine.Text = BrilatorStrings.CrowdDensityPropertiesString.Direction;
            this.lblPressLineRatio.Text = BrilatorStrings.AlarmPropertiesPanelStrings.PressLineRatio;
        }

        #region override方法
        /// <summary>
        /// Any TripLineType other than CLOCKWISE or INVERSEHOUR selects Both. Checking one radio
        /// button clears the others in the group box, so exactly one stays checked.
        /// </summary>
        public override void SetAlgorithmParam(BRILATOR_RULE H_Rule)
        {
            switch (H_Rule.TripLineType)
            {
                case BRILATOR_TRIPWIRE.CLOCKWISE:
                    btnCLOCKWISE.Checked = true;
                    break;
                case BRILATOR_TRIPWIRE.INVERSEHOUR:
                    btnINVERSEHOUR.Checked = true;
                    break;
                default:
                    btnSelBoth.Checked = true;
                    break;
            }
            // Out-of-range values are skipped, since NumericUpDown throws on them.
            if (H_Rule.nPressLineRatio >= numUpDnPressLineRatio.Minimum && H_Rule.nPressLineRatio <= numUpDnPressLineRatio.Maximum)
            {
                numUpDnPressLineRatio.Value = H_Rule.nPressLineRatio;
            }
            base.SetAlgorithmParam(H_Rule);
        }
        #endregion

        /// <summary>
        /// This is the reverse of SetAlgorithmParam. Both, or no button checked, gives BOTHWISE, so
        /// an unknown type loaded from a rule is saved back as BOTHWISE.
        /// </summary>
        public BRILATOR_TRIPWIRE GetTripLineType()
        {
            if (btnCLOCKWISE.Checked)
                return BRILATOR_TRIPWIRE.CLOCKWISE;
            else if (btnINVERSEHOUR.Checked)
                return BRILATOR_TRIPWIRE.INVERSEHOUR;
            else
                return BRILATOR_TRIPWIRE.BOTHWISE;
        }

        /// <summary>
        /// The control allows only 1 to 100 with no decimal places, so the cast keeps the whole
        /// value. For example, 50 gives 50.
        /// </summary>
        public ushort GetPressLineRatio()
        {
            return (ushort)numUpDnPressLineRatio.Value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Minimum and Maximum are set before Value, between BeginInit and EndInit, so the default
        /// 50 falls inside 1 to 100.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSelBoth = new System.Windows.Forms.RadioButton();
            this.btnCLOCKWISE = new System.Windows.Forms.RadioButton();
            this.btnINVERSEHOUR = new System.Windows.Forms.RadioButton();
            this.gbx_TripLine = new System.Windows.Forms.GroupBox();
            this.lblPressLineRatio = new System.Windows.Forms.Label();
            this.numUpDnPressLineRatio = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDnPressLineRatio)).BeginInit();
            this.gbx_TripLine.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSelBoth
            // 
            this.btnSelBoth.Checked = true;
            this.btnSelBoth.Location = new System.Drawing.Point(21, 24);
            this.btnSelBoth.Name = "btnSelBoth";
            this.btnSelBoth.Size = new System.Drawing.Size(106, 24);
            this.btnSelBoth.TabStop = true;
            // 
            // btnCLOCKWISE
            // 
            this.btnCLOCKWISE.Location = new System.Drawing.Point(21, 54);
            this.btnCLOCKWISE.Name = "btnCLOCKWISE";
            this.btnCLOCKWISE.Size = new System.Drawing.Size(106, 24);
            // 
            // btnINVERSEHOUR
            // 
            this.btnINVERSEHOUR.Location = new System.Drawing.Point(21, 84);
            this.btnINVERSEHOUR.Name = "btnINVERSEHOUR";
            this.btnINVERSEHOUR.Size = new System.Drawing.Size(106, 24);
            // 
            // gbx_TripLine
            // 
            this.gbx_TripLine.Controls.Add(this.btnSelBoth);
            this.gbx_TripLine.Controls.Add(this.btnCLOCKWISE);
            this.gbx_TripLine.Controls.Add(this.btnINVERSEHOUR);
            this.gbx_TripLine.Location = new System.Drawing.Point(526, 16);
            this.gbx_TripLine.Name = "gbx_TripLine";
            this.gbx_TripLine.Size = new System.Drawing.Size(144, 118);
            this.gbx_TripLine.TabStop = false;
            // 
            // lblPressLineRatio
            // 
            this.lblPressLineRatio.Location = new System.Drawing.Point(526, 145);
            this.lblPressLineRatio.Name = "lblPressLineRatio";
            this.lblPressLineRatio.Size = new System.Drawing.Size(90, 30);
            // 
            // numUpDnPressLineRatio
            // 
            this.numUpDnPressLineRatio.Location = new System.Drawing.Point(620, 145);
            this.numUpDnPressLineRatio.Minimum = new decimal(1);
            this.numUpDnPressLineRatio.Maximum = new decimal(100);
            this.numUpDnPressLineRatio.Name = "numUpDnPressLineRatio";
            this.numUpDnPressLineRatio.Size = new System.Drawing.Size(50, 21);
            this.numUpDnPressLineRatio.Value = new decimal(50);
            // 
            // TripLineDetectionProperties
            // 
            this.Controls.Add(this.gbx_TripLine);
            this.Controls.Add(this.lblPressLineRatio);
            this.Controls.Add(this.numUpDnPressLineRatio);
            this.Name = "TripLineDetectionProperties";
            this.Controls.SetChildIndex(this.gbx_TripLine, 0);
            this.Controls.SetChildIndex(this.lblPressLineRatio, 0);
            this.Controls.SetChildIndex(this.numUpDnPressLineRatio, 0);
            ((System.ComponentModel.ISupportInitialize)(this.numUpDnPressLineRatio)).EndInit();
            this.gbx_TripLine.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
