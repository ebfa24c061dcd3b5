/*
 * Declares plain integer structs for a point, a rectangle stored as its four edges, and a window
 * position record holding two handles, a position, a size and flags; the rectangle converts
 * between edge form and location-plus-size form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    internal struct POINT
    {
        public int x;
        public int y;
        public POINT(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
        public POINT(Point point)
        {
            this.x = point.X;
            this.y = point.Y;
        }
    }
    internal struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;

        public POINT Location
        {
            get { return new POINT(this.left, this.top); }
            // Moving the rectangle keeps its size: with left 10, right 30 and a new x of 15, right
            // becomes 30 - (10 - 15) = 35 and the width stays 20.
            set
            {
                this.right -= this.left - value.x;
                this.bottom -= this.top - value.y;
                this.left = value.x;
                this.top = value.y;
            }
        }

        internal uint Width
        {
            // Math.Abs keeps the width positive even when right lies left of left.
            get { return (uint)Math.Abs(this.right - this.left); }
            // The width setter only moves the right edge; left is kept.
            set { this.right = this.left + (int)value; }
        }
        internal uint Height
        {
            get { return (uint)Math.Abs(this.bottom - this.top); }
            set { this.bottom = this.top + (int)value; }
        }
        public override string ToString()
        {
            return this.left + ":" + this.top + ":" + this.right + ":" + this.bottom;
        }
    }

    internal struct WINDOWPOS
    {
        public IntPtr hwnd;
        public IntPtr hwndAfter;
        public int x;
        public int y;
        public int cx;
        public int cy;
        public uint flags;

        public override string ToString()
        {
            // The flags are shown through the SWP_Flags enum's names rather than as a raw number.
            return this.x + ":" + this.y + ":" + this.cx + ":" + this.cy + ":" + (SWP_Flags)this.flags;
        }
    }
}
