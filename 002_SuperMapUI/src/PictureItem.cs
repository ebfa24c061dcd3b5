/*
 * Picture box used as a clickable button with two feedback modes: swapping to ActiveImage on hover
 * and ClickedImage while pressed, or, with UseOfficeRender, tracking a ButtonState that OnPaint
 * draws through UIEnvriment.Render behind the image. The static OnlyClickedItem marks one item
 * across all instances; assigning it resets the previous item to Normal and repaints it, and
 * OnPaint draws the marked item as Pushed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    internal class PictureItem : PictureBox
    {
        private Image m_activeImage;
        private Image m_clickedImage;

        /// <summary>
        /// Shared by every instance, so at most one item at a time is marked.
        /// </summary>
        private static PictureItem g_onlyClickedItem;

        /// <summary>
        /// Image saved on mouse enter and put back on mouse leave.
        /// </summary>
        private Image m_defaultImage;
        /// <summary>
        /// Image saved on mouse down, which is the hover image when ActiveImage is set, and put
        /// back on mouse up.
        /// </summary>
        private Image m_defaultActiveImage;

        /// <summary>
        /// Drives painting only in office-render mode; image-swap mode does not read it.
        /// </summary>
        private ButtonState m_buttonState;
        private bool m_useOfficeRender;

        public PictureItem()
            : base()
        {
            this.Size = new System.Drawing.Size(32, 32);
            base.SizeMode = PictureBoxSizeMode.StretchImage;

            m_useOfficeRender = false;
            m_buttonState = ButtonState.Normal;
        }

        public Image ActiveImage
        {
            get
            {
                return m_activeImage;
            }
            set
            {
                m_activeImage = value;
            }
        }

        public Image ClickedImage
        {
            get
            {
                return m_clickedImage;
            }
            set
            {
                m_clickedImage = value;
            }
        }

        public bool UseOfficeRender
        {
            get
            {
                return m_useOfficeRender;
            }
            set
            {
                m_useOfficeRender = value;
            }
        }

        internal static PictureItem OnlyClickedItem
        {
            get
            {
                return g_onlyClickedItem;
            }
            set
            {
                // The outgoing item is reset and invalidated so its pushed look disappears; the
                // new item is not invalidated here, so it appears pushed at its next paint.
                if (g_onlyClickedItem != null)
                {
                    g_onlyClickedItem.m_buttonState = ButtonState.Normal;
                    g_onlyClickedItem.Invalidate();
                }

                g_onlyClickedItem = value;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (m_useOfficeRender == true)
            {
                m_buttonState = ButtonState.Flat;
                Invalidate();
            }
            else
            {
                // Saved only when an active image exists, so leave restores the matching image;
                // e.g. hover shows the active image, press saves it and shows the clicked one,
                // release brings the active image back and leave restores the original.
                if (m_activeImage != null)
                {
                    m_defaultImage = this.Image;
                    this.Image = m_activeImage;
                }
            }
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (m_useOfficeRender == true)
            {
                m_buttonState = ButtonState.Normal;
                Invalidate();
            }
            else
            {
                if (m_activeImage != null)
                {
                    this.Image = m_defaultImage;
                }
            }
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (m_useOfficeRender == true)
            {
                m_buttonState = ButtonState.Pushed;
                Invalidate();
            }
            else
            {
                if (m_clickedImage != null)
                {
                    m_defaultActiveImage = this.Image;
                    this.Image = m_clickedImage;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (m_useOfficeRender == true)
            {
                m_buttonState = ButtonState.Flat;
                Invalidate();
            }
            else
            {
                if (m_clickedImage != null)
                {
                    this.Image = m_defaultActiveImage;
                }
            }
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // The marked item is forced to Pushed, and the field keeps that state until a mouse
            // event or a new OnlyClickedItem changes it.
            if (this == OnlyClickedItem)
            {
                m_buttonState = ButtonState.Pushed;
            }

            if (m_useOfficeRender == true)
            {
                Rectangle rc = pe.ClipRectangle;
                // Paints into an off-screen bitmap the size of the clip rectangle; base.OnPaint
                // then draws the image over that background before the bitmap is copied to the
                // control at (0,0).
                Bitmap backBitmap = new Bitmap(rc.Width, pe.ClipRectangle.Height);
                try
                {
                    System.Drawing.Graphics backGraphics = System.Drawing.Graphics.FromImage(backBitmap);
                    // Hover and press draw a button face for the current state; Normal draws the
                    // inactive background plus a border.
                    if (m_buttonState != ButtonState.Normal)
                    {
                        UIEnvriment.Render.DrawButton(backGraphics, pe.ClipRectangle, m_buttonState);
                    }
                    else
                    {
                        UIEnvriment.Render.DrawBackground(backGraphics, pe.ClipRectangle,
                            ButtonState.Inactive);//调用控件背景绘制
                        UIEnvriment.Render.DrawBorder(backGraphics,
                            UIEnvriment.Render.GetBorderColor(m_buttonState),
                            pe.ClipRectangle);//绘制边框
                    }
                    System.Windows.Forms.PaintEventArgs newPaintArgs
                        = new System.Windows.Forms.PaintEventArgs(backGraphics, pe.ClipRectangle);
                    base.OnPaint(newPaintArgs);
                    backGraphics.Dispose();
                    pe.Graphics.DrawImage(backBitmap, 0, 0);
                }
                finally
                {
                    if (backBitmap != null) backBitmap.Dispose();
                }
            }
            else
            {
                base.OnPaint(pe);
            }
        }
    }
}
