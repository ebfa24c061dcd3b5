/*
 * Watches the list window that a combo box opens and turns mouse moves over it into item indexes.
 * DropExComboBox takes that window's handle from the first list-colouring message it receives and
 * attaches SubWindow to it; SubWindow then asks the list which item lies under the cursor and,
 * whenever that item changes, raises MouseSelectChanged on the combo box. Whatever Message the
 * handler leaves is shown as a tooltip near the cursor for one second.
 */
namespace SuperMap.UI
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    internal class SubWindow : NativeWindow
    {
        /// <summary>
        /// Last item index reported; starts at -1, so the first item the mouse reaches always
        /// raises the event.
        /// </summary>
        private int m_Index;
        private ToolTip toolTip;
        /// <summary>
        /// Set by DropExComboBox to itself; events are raised only when it is a DropExComboBox, and
        /// the tooltip is positioned relative to it.
        /// </summary>
        private System.Windows.Forms.Control m_Owner;

        [DllImport("user32.dll ", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern int MapWindowPoints(IntPtr hWndFrom, IntPtr hWndTo, [In, Out] POINT pt, int cPoints);

        [DllImport("user32.dll ", CharSet=CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll ", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, System.Text.StringBuilder lParam);

        /// <summary>
        /// A class rather than a struct, so it is passed by reference and MapWindowPoints can write
        /// the converted coordinates back into it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class POINT 
        {
          public int x;
          public int y;
          public POINT(int x, int y)
          {
            this.x = x;
            this.y = y;
          }
        }

        public SubWindow()
        {
            m_Index = -1;
            toolTip = new ToolTip();
        }

        public Control Owner
        {
            get { return m_Owner; }
            set
            {
                m_Owner = value;
            }
        }

        /// <summary>
        /// Message from the last event, passed in as the next event's starting Message: a handler
        /// that leaves it unchanged repeats the previous tooltip, and one that empties it shows
        /// none.
        /// </summary>
        private string m_message = String.Empty;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0200)
            {
                System.Drawing.Point pt = Cursor.Position;
                POINT point = new POINT(pt.X, pt.Y);
                // Converts the cursor from screen coordinates to the list window's client
                // coordinates, the form the following query takes.
                MapWindowPoints(IntPtr.Zero, Handle, point, 1);
                // The client point is packed with y in the high word and x in the low word; x is
                // masked to 16 bits so a negative x cannot spill into the y half.
                int lRet = SendMessage(m.HWnd, 425, 0, (point.y << 16) | (point.x & 0xFFFF));
                // A zero high word in the reply is treated as a hit, and the low word is then
                // taken as the item index.
                if (((lRet >> 16) & 0xFFFF) == 0)
                {
                    lRet &= 0xFFFF;
                    if (m_Index != lRet)
                    {
                        int nLen = SendMessage(Handle, 394, lRet, 0);
                        System.Text.StringBuilder strBuf = new System.Text.StringBuilder(nLen + 1);
                        SendMessage(Handle, 393, lRet, strBuf);
                        m_Index = lRet;
                        DropExComboBox button = m_Owner as DropExComboBox;
                        if (button != null)
                        {
                            MouseSelectChangedEventArgs e = new MouseSelectChangedEventArgs(m_Index, pt.X, pt.Y, m_message);
                            button.OnMouseSelectChanged(button, e);                            
                            m_message = e.Message;
                        }
                        // The tooltip goes 17 pixels right of and below the cursor in the owner's
                        // coordinates and lasts 1000 ms; RemoveAll clears any previous one first.
                        if (m_message != String.Empty)
                        {
                            System.Drawing.Point pointTT = Owner.PointToClient(pt); 
                            toolTip.RemoveAll(); 
                            toolTip.Show(m_message, Owner, pointTT.X + 17, pointTT.Y + 17, 1000); 
                        }
                    }
                }
            }
            // Every message, whether acted on or not, still reaches the list window's normal
            // processing.
            base.WndProc(ref m);
        }
    }

    /// <summary>
    /// A combo box that tells, through MouseSelectChanged, which item of its open list the mouse
    /// is over; the handler may give a message that is shown as a tooltip beside the item.
    /// </summary>
    internal class DropExComboBox : ComboBox
    {
        private SubWindow m_subWindow;

        public event MouseSelectChangedHandler MouseSelectChanged;

        public DropExComboBox()
        {
            this.m_subWindow = new SubWindow();
            this.m_subWindow.Owner = this;
        }

        internal void OnMouseSelectChanged(object sender, MouseSelectChangedEventArgs e)
        {
            if (this.MouseSelectChanged != null)
            {
                this.MouseSelectChanged(sender, e);
            }
        }

        protected override void WndProc(ref Message m)
        {
            // WM_CTLCOLORLISTBOX comes from the open list, whose window handle is lParam; the
            // list is watched from then on.
            if (m.Msg == 0x0134 && this.m_subWindow.Handle == IntPtr.Zero && m.LParam != IntPtr.Zero)
            {
                this.m_subWindow.AssignHandle(m.LParam);
            }
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches from the list window so it is no longer watched once the combo box is
                // disposed.
                this.m_subWindow.ReleaseHandle();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Index is the hovered item, X and Y the cursor in screen coordinates, and Message the tooltip
    /// text a handler may set.
    /// </summary>
    internal class MouseSelectChangedEventArgs : EventArgs
    {
        private int m_index;
        private int m_x;
        private int m_y;
        private string m_message;

        public MouseSelectChangedEventArgs(int index, int x, int y, string message)
        {
            this.m_index = index;
            this.m_x = x;
            this.m_y = y;
            this.m_message = message;
        }

        public int Index
        {
            get
            {
                return m_index;
            }
            set
            {
                m_index = value;
            }
        }

        public int X
        {
            get
            {
                return m_x;
            }
            set
            {
                 m_x = value;
            }
        }

        public int Y
        {
            get
            {
                return m_y;
            }
            set
            {
                m_y = value;
            }
        }

        public string Message
        {
            get
            {
                return m_message;
            }
            set
            {
                m_message = value;
            }
        }
    }
}
