using System;

namespace SuperMap.UI
{
    partial class GridMarkerForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.pictureBoxView = new System.Windows.Forms.PictureBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelID = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.labelOrigin = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.textBoxID = new SuperMap.UI.NumericOnlyTextBox();
            this.integerUpDownControlOriginY = new SuperMap.UI.IntegerUpDownControl();
            this.integerUpDownControlOriginX = new SuperMap.UI.IntegerUpDownControl();
            this.buttonOrigin = new System.Windows.Forms.Button();
            this.buttonTransParence = new System.Windows.Forms.Button();
            this.labelMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxView)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxView
            // 
            this.pictureBoxView.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxView.BackgroundImage = SuperMap.UI.Properties.ControlsResources.Image_Transparence;
            this.pictureBoxView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxView.Location = new System.Drawing.Point(22, 87);
            this.pictureBoxView.Name = "pictureBoxView";
            this.pictureBoxView.Size = new System.Drawing.Size(300, 300);
            this.pictureBoxView.TabIndex = 8;
            this.pictureBoxView.TabStop = false;
            this.pictureBoxView.MouseLeave += new System.EventHandler(this.pictureBoxView_MouseLeave);
            this.pictureBoxView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxView_MouseMove);
            this.pictureBoxView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxView_MouseClick);
            this.pictureBoxView.MouseEnter += new System.EventHandler(this.pictureBoxView_MouseEnter);
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(236, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(86, 21);
            this.textBoxName.TabIndex = 17;
            // 
            // labelID
            // 
            this.labelID.AutoSize = true;
            this.labelID.Location = new System.Drawing.Point(20, 15);
            this.labelID.Name = "labelID";
            this.labelID.Size = new System.Drawing.Size(23, 12);
            this.labelID.TabIndex = 16;
            this.labelID.Text = "ID:";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(171, 15);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(35, 12);
            this.labelName.TabIndex = 15;
            this.labelName.Text = "Name:";
            // 
            // labelOrigin
            // 
            this.labelOrigin.AutoSize = true;
            this.labelOrigin.Location = new System.Drawing.Point(20, 50);
            this.labelOrigin.Name = "labelOrigin";
            this.labelOrigin.Size = new System.Drawing.Size(47, 12);
            this.labelOrigin.TabIndex = 12;
            this.labelOrigin.Text = "Origin:";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(261, 406);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 21;
            this.buttonCancel.Text = Properties.StringResources.String_Button_Cancel;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(167, 406);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 20;
            this.buttonOK.Text = Properties.StringResources.String_Button_OK;
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // textBoxID
            // 
            this.textBoxID.AllowSpace = false;
            this.textBoxID.DecimalDigits = 0;
            this.textBoxID.DefaultText = "15";
            this.textBoxID.DoubleValue = 15;
            this.textBoxID.IntValue = 15;
            this.textBoxID.Location = new System.Drawing.Point(92, 11);
            this.textBoxID.MaxInt32Value = global::SuperMap.UI.UIBase.MAX_SYMBOL_ID;
            this.textBoxID.MaxLength = 8;
            this.textBoxID.MinInt32Value = 1;
            this.textBoxID.Name = "textBoxID";
            this.textBoxID.NumbericType = SuperMap.UI.NumericOnlyTextBox.NumericType.NT_INTEGER;
            this.textBoxID.ShowErrorTip = true;
            this.textBoxID.Size = new System.Drawing.Size(61, 21);
            this.textBoxID.TabIndex = 18;
            this.textBoxID.Text = "15";
            this.textBoxID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // integerUpDownControlOriginY
            // 
            this.integerUpDownControlOriginY.Increment = 1;
            this.integerUpDownControlOriginY.Location = new System.Drawing.Point(173, 47);
            this.integerUpDownControlOriginY.Margin = new System.Windows.Forms.Padding(0);
            this.integerUpDownControlOriginY.MaxValue = 100;
            this.integerUpDownControlOriginY.MinValue = 0;
            this.integerUpDownControlOriginY.Name = "integerUpDownControlOriginY";
            this.integerUpDownControlOriginY.Size = new System.Drawing.Size(60, 21);
            this.integerUpDownControlOriginY.TabIndex = 14;
            this.integerUpDownControlOriginY.Value = 50;
            this.integerUpDownControlOriginY.ValueChanged += new System.EventHandler(this.integerUpDownControlOriginY_ValueChanged);
            // 
            // integerUpDownControlOriginX
            // 
            this.integerUpDownControlOriginX.Increment = 1;
            this.integerUpDownControlOriginX.Location = new System.Drawing.Point(92, 47);
            this.integerUpDownControlOriginX.Margin = new System.Windows.Forms.Padding(0);
            this.integerUpDownControlOriginX.MaxValue = 100;
            this.integerUpDownControlOriginX.MinValue = 0;
            this.integerUpDownControlOriginX.Name = "integerUpDownControlOriginX";
            this.integerUpDownControlOriginX.Size = new System.Drawing.Size(61, 21);
            this.integerUpDownControlOriginX.TabIndex = 13;
            this.integerUpDownControlOriginX.Value = 50;
            this.integerUpDownControlOriginX.ValueChanged += new System.EventHandler(this.integerUpDownControlOriginX_ValueChanged);
            // 
            // buttonOrigin
            // 
            this.buttonOrigin.Image = SuperMap.UI.Properties.ControlsResources.Image_SymbolMarkerEditor_Origin;
            this.buttonOrigin.Location = new System.Drawing.Point(252, 46);
            this.buttonOrigin.Name = "buttonOrigin";
            this.buttonOrigin.Size = new System.Drawing.Size(23, 23);
            this.buttonOrigin.TabIndex = 22;
            this.buttonOrigin.UseVisualStyleBackColor = true;
            this.buttonOrigin.Click += new System.EventHandler(this.buttonOrigin_Click);
            // 
            // buttonTransParence
            // 
            this.buttonTransParence.Image = SuperMap.UI.Properties.ControlsResources.Image_Eraser;
            this.buttonTransParence.Location = new System.Drawing.Point(291, 46);
            this.buttonTransParence.Name = "buttonTransParence";
            this.buttonTransParence.Size = new System.Drawing.Size(23, 23);
            this.buttonTransParence.TabIndex = 23;
            this.buttonTransParence.UseVisualStyleBackColor = true;
            this.buttonTransParence.Click += new System.EventHandler(this.buttonTransParence_Click);
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(20, 396);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(0, 12);
            this.labelMessage.TabIndex = 24;
            // 
            // GridMarkerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 441);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonTransParence);
            this.Controls.Add(this.buttonOrigin);
            this.Controls.Add(this.pictureBoxView);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxID);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelID);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.integerUpDownControlOriginY);
            this.Controls.Add(this.integerUpDownControlOriginX);
            this.Controls.Add(this.labelOrigin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GridMarkerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GridMarkerForm";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxView; //picture
        private NumericOnlyTextBox textBoxID;//id
        private System.Windows.Forms.TextBox textBoxName;//name
        private System.Windows.Forms.Label labelID;//label
        private System.Windows.Forms.Label labelName;//label
        private IntegerUpDownControl integerUpDownControlOriginY; //y
        private IntegerUpDownControl integerUpDownControlOriginX; //x
        private System.Windows.Forms.Label labelOrigin;//label
        private System.Windows.Forms.Button buttonCancel;//button
        private System.Windows.Forms.Button buttonOK;//button
        private System.Windows.Forms.Button buttonOrigin;//button
        private System.Windows.Forms.Button buttonTransParence;//button

        private System.Windows.Forms.Label labelMessage;//label
    }
}
