/*
 * Shows a modal Save, Don't Save and Cancel prompt that is built in code. Show makes a new
 * instance, puts the message in the label and runs the hidden form with ShowDialog. Each button
 * sets the form's DialogResult to Yes, No or Cancel, which closes the form and becomes the value
 * Show returns.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.UI
{
    /// <summary>
    /// 颜色库文本消息框
    /// </summary>
    internal class ColorMessageBox
    {
        private ColorMessageBox()
        {
            this.InitializeComponent();
        }

        #region IUI
        private Form m_formMain;

        private Label m_labelText;

        private Panel m_panelButton;

        private Button m_buttonCancel;

        private Button m_buttonNotSave;

        private Button m_buttonSave;

        private void InitializeComponent()
        {
            m_formMain = new Form();
            m_labelText = new Label();
            m_panelButton = new Panel();
            m_buttonCancel = new Button();
            m_buttonNotSave = new Button();
            m_buttonSave = new Button();

            //m_labelText
            this.m_labelText.AutoSize = true;
            this.m_labelText.Location = new System.Drawing.Point(5, 9);
            this.m_labelText.Name = "m_labelText";
            this.m_labelText.Size = new System.Drawing.Size(449, 36);
            this.m_labelText.TabIndex = 0;
            this.m_labelText.Text = "";
            this.m_labelText.TextAlign = ContentAlignment.MiddleLeft;

            //m_panelButton
            this.m_panelButton.BackColor = System.Drawing.SystemColors.Control;
            this.m_panelButton.Controls.Add(this.m_buttonCancel);
            this.m_panelButton.Controls.Add(this.m_buttonNotSave);
            this.m_panelButton.Controls.Add(this.m_buttonSave);
            this.m_panelButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_panelButton.Location = new System.Drawing.Point(0, 107);
            this.m_panelButton.Name = "m_panelButton";
            this.m_panelButton.Size = new System.Drawing.Size(323, 45);
            this.m_panelButton.TabIndex = 1;
            this.m_panelButton.AutoSize = true;

            // m_buttonCancel
            this.m_buttonCancel.AutoSize = true;
            this.m_buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_buttonCancel.Location = new System.Drawing.Point(243, 11);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = UI.Properties.StringResources.String_Button_Cancel;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);

            // m_buttonNotSave
            this.m_buttonNotSave.AutoSize = true;
            this.m_buttonNotSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_buttonNotSave.Location = new System.Drawing.Point(162, 11);
            this.m_buttonNotSave.Name = "m_buttonNotSave";
            this.m_buttonNotSave.Size = new System.Drawing.Size(75, 23);
            this.m_buttonNotSave.TabIndex = 1;
            this.m_buttonNotSave.Text = UI.Properties.StringResources.String_NotSave;
            this.m_buttonNotSave.UseVisualStyleBackColor = true;
            this.m_buttonNotSave.Click += new System.EventHandler(this.m_buttonNotSave_Click);

            // m_buttonSave
            this.m_buttonSave.AutoSize = true;
            this.m_buttonSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_buttonSave.Location = new System.Drawing.Point(81, 11);
            this.m_buttonSave.Name = "m_buttonSave";
            this.m_buttonSave.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSave.TabIndex = 0;
            this.m_buttonSave.Text = UI.Properties.StringResources.String_Save;
            this.m_buttonSave.UseVisualStyleBackColor = true;
            this.m_buttonSave.Click += new System.EventHandler(this.m_buttonSave_Click);

            //m_formMain
            this.m_formMain.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.m_formMain.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.m_formMain.BackColor = System.Drawing.Color.White;
            this.m_formMain.ClientSize = new System.Drawing.Size(323, 152);
            this.m_formMain.Controls.Add(this.m_panelButton);
            this.m_formMain.Controls.Add(this.m_labelText);
            this.m_formMain.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.m_formMain.MaximizeBox = false;
            this.m_formMain.MinimizeBox = false;
            this.m_formMain.Name = "m_formMain";
            this.m_formMain.ShowIcon = false;
            this.m_formMain.ShowInTaskbar = false;
            this.m_formMain.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.m_formMain.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.m_formMain.Text = UI.Properties.StringResources.String_MessageBoxCaption;
            this.m_formMain.Load += new System.EventHandler(m_formMain_Load);
        }

        void m_formMain_Load(object sender, System.EventArgs e)
        {
            // Example: a label auto-sized to 200×12 becomes 210×22. The width 5*2+210=220 is
            // raised to 300, and the height 9*2+22=40 is raised to 60, with the label stretched to
            // 42. ClientSize is then 300 by 60 plus the button panel's height.
            int wTemp = m_labelText.Width;
            int hTemp = m_labelText.Height;

            // The size measured from the text is kept, and AutoSize is switched off so that the
            // padded size stays.
            this.m_labelText.AutoSize = false;
            this.m_labelText.Width = wTemp + 10;
            this.m_labelText.Height = hTemp + 10;
            //设置窗口大小
            wTemp = m_labelText.Location.X * 2 + m_labelText.Width;
            if (wTemp < 300)
                wTemp = 300;

            hTemp = m_labelText.Location.Y * 2 + m_labelText.Height;
            if (hTemp < 60)
            {
                hTemp = 60;
                m_labelText.Height = hTemp - m_labelText.Location.Y * 2;
            }

            this.m_formMain.ClientSize = new System.Drawing.Size(wTemp, hTemp + m_panelButton.Height);
        }
        #endregion

        private void m_buttonSave_Click(object sender, EventArgs e)
        {
            this.m_formMain.DialogResult = DialogResult.Yes;
        }

        private void m_buttonNotSave_Click(object sender, EventArgs e)
        {
            this.m_formMain.DialogResult = DialogResult.No;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.m_formMain.DialogResult =  DialogResult.Cancel;
        }

        public static DialogResult Show(string message)
        {
            ColorMessageBox colorMessageBox = new ColorMessageBox();
            colorMessageBox.m_labelText.Text = message;
            // Closing the box from its title bar also returns Cancel.
            return colorMessageBox.m_formMain.ShowDialog();
        }
    }
}
