/*
 * Shows a fixed-size About dialog whose client area is a single picture box, with the product
 * texts drawn onto it instead of placed in labels. The constructor builds the controls. OnLoad
 * then reads the title, version, name and extra message from resource strings and hooks the paint
 * handler. Each repaint of the picture box draws those stored strings at its edges. The Dispose
 * override releases the component container and always calls into the base form.
 */
namespace SuperMap.Data
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    internal class FormAbout : Form
    {
        private string m_version;
        private string m_name;
        private string m_additionMessage;
        private PictureBox pictureBox1;
        private Container components;

        public FormAbout()
        {
            // If InitializeComponent throws, the flag stays false and the finally block disposes
            // the partly built form before the exception leaves the constructor.
            bool initialized = false;
            try
            {
                this.InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            Environment.GetBasePath();
            // This replaces the title set in InitializeComponent; the three fields below stay null
            // until this runs, and the paint handler skips an empty name or message.
            string title = ResourceStrings.Resource.GetString(ResourceStrings.AboutTitle);
            this.Text = title;
            this.m_version = ResourceStrings.Resource.GetString(ResourceStrings.ProductionVersion);
            this.m_name = ResourceStrings.Resource.GetString(ResourceStrings.ProductionName);
            this.m_additionMessage = ResourceStrings.Resource.GetString(ResourceStrings.ProductionAdditionMessage);
            // The handler is subscribed only after the fields are filled, so it never runs with
            // unset strings; base.OnLoad then raises Load, which reaches the empty FormAbout_Load.
            this.pictureBox1.Paint += new PaintEventHandler(this.pictureBox1_Paint);
            base.OnLoad(e);
        }

        private void DisposeComponents()
        {
            Container container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Font normalFont;
            Font boldFont;
            Graphics graphics = e.Graphics;
            Brush brush = Brushes.Black;
            Rectangle bounds = this.pictureBox1.Bounds;
            // The picture box fills the form from the origin, so its Bounds also serve as its
            // drawing area; the version sits 10 px in from the left and 15 px above the bottom.
            PointF versionLocation = new PointF(bounds.Left + 10, bounds.Bottom - 15);
            float normalSize = 9f;
            normalFont = new Font(this.Font.FontFamily, normalSize);
            graphics.DrawString(this.m_version, normalFont, brush, versionLocation);
            Size textSize;
            int offset;
            PointF textLocation;
            if (!string.IsNullOrEmpty(this.m_name))
            {
                // The name is right-aligned with a 10 px margin: with Right at 505 and a 120 px
                // wide name, it starts at 505 - 10 - 120 = 375, on the version's baseline.
                textSize = TextRenderer.MeasureText(this.m_name, normalFont);
                offset = -10 - textSize.Width;
                textLocation = new PointF(bounds.Right + offset, bounds.Bottom - 15);
                graphics.DrawString(this.m_name, normalFont, brush, textLocation);
            }
            if (!string.IsNullOrEmpty(this.m_additionMessage))
            {
                float boldSize = 9f;
                boldFont = new Font(this.Font.FontFamily, boldSize, FontStyle.Bold);
                textSize = TextRenderer.MeasureText(this.m_additionMessage, boldFont);
                offset = -10 - textSize.Width;
                // The extra message uses the same right alignment but sits 10 px below the top, in
                // bold red.
                textLocation = new PointF(bounds.Right + offset, bounds.Top + 10);
                graphics.DrawString(this.m_additionMessage, boldFont, Brushes.Red, textLocation);
                if (boldFont != null)
                {
                    boldFont.Dispose();
                }
            }
            // Both fonts are created on every paint, so each is disposed here once its text is
            // drawn.
            if (normalFont != null)
            {
                normalFont.Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            this.pictureBox1.Dock = DockStyle.Fill;
            Point location = new Point(0, 0);
            this.pictureBox1.Location = location;
            this.pictureBox1.Name = "pictureBox1";
            Size pictureSize = new Size(0x1f9, 0x179);
            this.pictureBox1.Size = pictureSize;
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            SizeF scaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleDimensions = scaleDimensions;
            this.AutoScaleMode = AutoScaleMode.Font;
            Color backColor = Color.White;
            this.BackColor = backColor;
            Size clientSize = new Size(0x1f9, 0x179);
            this.ClientSize = clientSize;
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.ShowIcon = false;
            this.Text = "关于SuperMap Objects .NET";
            this.Load += new EventHandler(this.FormAbout_Load);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
        }

        private void FormAbout_Load(object sender, EventArgs e)
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The finally makes the base form dispose even if disposing the component
                // container throws.
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
