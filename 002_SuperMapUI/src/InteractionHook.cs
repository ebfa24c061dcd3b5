using System;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// Catches the keys pressed in this application before the focused control gets them: each
    /// key down is raised as KeyDown, and a handler that sets Handled swallows the key.
    /// </summary>
    internal class InteractionHook : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;

        private bool m_mouse;
        private bool m_keyboard;
        private bool m_started;

        public event KeyEventHandler KeyDown;

        public InteractionHook(bool mouse, bool keyboard)
        {
            this.Start(mouse, keyboard);
        }

        public void Start(bool mouse, bool keyboard)
        {
            this.m_mouse = mouse;
            this.m_keyboard = keyboard;
            if (!this.m_started)
            {
                Application.AddMessageFilter(this);
                this.m_started = true;
            }
        }

        public void Stop()
        {
            if (this.m_started)
            {
                Application.RemoveMessageFilter(this);
                this.m_started = false;
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (this.m_keyboard && (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN) && this.KeyDown != null)
            {
                KeyEventArgs e = new KeyEventArgs((Keys)(m.WParam.ToInt64() & 0xFFFF) | Control.ModifierKeys);
                this.KeyDown(this, e);
                return e.Handled;
            }
            return false;
        }
    }
}
