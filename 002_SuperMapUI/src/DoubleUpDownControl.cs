/*
 * A composite spin box: a TextBoxButtonForDouble in a stretching column and a 14-px
 * ArrowButtonForDouble beside it. The constructor links the button to the text box. It forwards
 * the text box's clicks and enabled state, and re-raises its value changes as this control's
 * ValueChanged, except while Initialize is running.
 */
using System;
using System.Windows.Forms;
namespace SuperMap.UI
{
    internal partial class DoubleUpDownControl : UserControl
    {
        private TextBoxButtonForDouble m_valueUpDown;
        private TableLayoutPanel m_tableLayoutPanel;
        private ArrowButtonForDouble m_splitButton;

        public DoubleUpDownControl()
        {
            m_initializing = false;
            this.InitializeComponent();
            this.m_splitButton.m_textBoxButton = m_valueUpDown;
            this.m_valueUpDown.Click += new System.EventHandler(m_valueUpDown_Click);
            this.EnabledChanged += new EventHandler(DoubleUpDownControl_EnabledChanged);
            m_valueUpDown.ValueChanged += new System.EventHandler(m_valueUpDown_ValueChanged);
            // These are set on the inner text box directly, not through this class's LargeChange
            // setter. As a result m_largeChangeSpecified stays false, and a later Initialize(0,
            // 50, …) replaces the 10 with Max − Min = 50.
            m_valueUpDown.Increment = 1;
            m_valueUpDown.LargeChange = 10;
        }

        private void DoubleUpDownControl_EnabledChanged(object sender, EventArgs e)
        {
            m_splitButton.SetEnable(this.Enabled);
            m_valueUpDown.SetEnable(this.Enabled);
        }

        private void m_valueUpDown_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        private void m_valueUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Suppressed while m_initializing is true. Otherwise Initialize's separate MaxValue,
            // MinValue and Value writes would each raise an event with a half-set range.
            if (!m_initializing && m_valueChanged != null)
            {
                m_valueChanged(this, e);
            }
        }

        internal Control ValueUpDown
        {
            get
            {
                return m_valueUpDown;
            }
        }
    }
}
