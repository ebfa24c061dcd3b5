using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// 屏幕取色器: Start covers the screen with a snapshot of it; moving the mouse raises Picking
    /// with the pixel under it, and a click raises Picked (a left click picks, any other button
    /// or Esc cancels).
    /// </summary>
    internal class ColorPicker : IDisposable
    {
        private Color m_color;
        private Rectangle m_transparencyRect;
        private Cursor m_cursor;
        private bool m_picked;

        public event EventHandler Picking;

        public event CancelEventHandler Picked;

        public ColorPicker()
        {
            this.m_color = Color.Empty;
            this.m_transparencyRect = Rectangle.Empty;
        }

        /// <summary>
        /// The colour under the mouse, or the picked one once Picked is raised.
        /// </summary>
        public Color Color
        {
            get
            {
                return this.m_color;
            }
        }

        /// <summary>
        /// The screen area of the editor that started the picker: the mouse over it picks
        /// nothing, so the editor's own preview is never picked up.
        /// </summary>
        public Rectangle TransparencyRect
        {
            get
            {
                return this.m_transparencyRect;
            }
            set
            {
                this.m_transparencyRect = value;
            }
        }

        public void Start()
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            Bitmap capture = new Bitmap(bounds.Width, bounds.Height);
            using (Graphics graphics = Graphics.FromImage(capture))
            {
                graphics.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            }
            using (Form form = new Form())
            {
                form.FormBorderStyle = FormBorderStyle.None;
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.Manual;
                form.Bounds = bounds;
                form.BackgroundImage = capture;
                form.KeyPreview = true;
                form.Cursor = this.PickerCursor;
                form.MouseMove += new MouseEventHandler(this.form_MouseMove);
                form.MouseUp += new MouseEventHandler(this.form_MouseUp);
                form.KeyUp += new KeyEventHandler(this.form_KeyUp);
                this.m_picked = false;
                form.ShowDialog();
                this.OnPicked(new CancelEventArgs(!this.m_picked));
            }
            capture.Dispose();
        }

        private Cursor PickerCursor
        {
            get
            {
                if (this.m_cursor == null)
                {
                    try
                    {
                        this.m_cursor = new Cursor(new MemoryStream(Properties.ControlsResources.File_ColorPicker));
                    }
                    catch (Exception ex)
                    {
                        TraceMessage.Show(ex);
                        this.m_cursor = Cursors.Cross;
                    }
                }
                return this.m_cursor;
            }
        }

        private void form_MouseMove(object sender, MouseEventArgs e)
        {
            Form form = sender as Form;
            Point screenPoint = form.PointToScreen(e.Location);
            Bitmap capture = form.BackgroundImage as Bitmap;
            if (this.m_transparencyRect.Contains(screenPoint) || capture == null
                || e.X < 0 || e.Y < 0 || e.X >= capture.Width || e.Y >= capture.Height)
            {
                return;
            }
            this.m_color = capture.GetPixel(e.X, e.Y);
            if (this.Picking != null)
            {
                this.Picking(this, EventArgs.Empty);
            }
        }

        private void form_MouseUp(object sender, MouseEventArgs e)
        {
            this.m_picked = e.Button == MouseButtons.Left;
            (sender as Form).Close();
        }

        private void form_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.m_picked = false;
                (sender as Form).Close();
            }
        }

        public void Dispose()
        {
            if (this.m_cursor != null && this.m_cursor != Cursors.Cross)
            {
                this.m_cursor.Dispose();
            }
            this.m_cursor = null;
        }

        protected virtual void OnPicked(CancelEventArgs e)
        {
            if (this.Picked != null)
            {
                this.Picked(this, e);
            }
        }
    }
}
