/*
 * A composite integer spinner: a TextBoxButton holds the value and range, and an ArrowButton next
 * to it opens a slider on that same box. Nearly every property forwards to the inner box. The
 * MinValue and MaxValue setters first pull the current value inside the new bound, then store the
 * bound. Initialize sets max, min and value with m_initializing raised, so the outer ValueChanged
 * is not raised during setup. Afterwards, LargeChange becomes the range width unless it was set
 * explicitly. Enabled changes are pushed to both children so they repaint as Inactive or Normal.
 */
namespace SuperMap.UI
{
    using System;
    using System.Windows.Forms;

#pragma warning disable 0618
    internal partial class IntegerUpDownControl : System.Windows.Forms.UserControl, IUpDownControl
    {
        private System.Windows.Forms.TableLayoutPanel m_tableLayoutPanel;
        private TextBoxButton m_valueUpDown;
        private ArrowButton m_splitButton;
        /// <summary>
        /// While true, m_valueUpDown_ValueChanged does not forward changes to ValueChanged.
        /// </summary>
        private bool m_initializing;
        // 标识大值变动大小是否由人为设置。
        private bool m_largeChangeSpecified;

        public IntegerUpDownControl()
        {
            // Cleared before InitializeComponent, so the designer's own assignments to the inner
            // box are not treated as initialization.
            m_initializing = false;
            InitializeComponent();

            // 为TextBoxButton和箭头Button赋初值
            m_splitButton.m_textBoxButton = m_valueUpDown;

            m_valueUpDown.Click += new EventHandler(m_valueUpDown_Click);
            m_valueUpDown.ValueChanged += new EventHandler(m_valueUpDown_ValueChanged);
            base.EnabledChanged += new EventHandler(IntegerUpDownControl_EnabledChanged);
            m_valueUpDown.Increment = 1;
            // Set on the inner box directly, not through this.LargeChange, so
            // m_largeChangeSpecified stays false and Initialize may still replace this default.
            m_valueUpDown.LargeChange = 10;
        }

    	void IntegerUpDownControl_EnabledChanged(object sender, EventArgs e)
    	{
            m_splitButton.SetEnable(Enabled);
            m_valueUpDown.SetEnable(Enabled);
    	}

        private void m_valueUpDown_Click(object sender, EventArgs e)
        {
            // Re-raises a click on the value box as this control's Click, which is also what
            // IUpDownControl.Click subscribes to.
            base.OnClick(e);
        }

        private void m_valueUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!IsInitialize && ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        #region IUpDownControl 成员

        /// <summary>
        /// 判断是否进行了初始化。在控件数据正在初始化的时候, 属性值为 true, 初始化完成时, 为 false。
        /// </summary>
        public bool IsInitialize
        {
            get
            {
                return m_initializing;
            }
        }

        /// <summary>
        /// 初始化 IntegerUpDownControl 的最大值, 最小值和当前值.
        /// </summary>
        /// <param name="minValue">最小值</param>
        /// <param name="maxValue">最大值</param>
        /// <param name="value">当前值</param>
        public void Initialize(int minValue, int maxValue, int value)
        {
            // Order matters: max, then min, then value. From value 0, Initialize(5, 20, 8) runs
            // MaxValue=20 (no change to 0), then MinValue=5 pulls Value up to 5 while the old
            // minimum 0 still applies, then sets Value to 8.
            m_initializing = true;
            MaxValue = maxValue;
            MinValue = minValue;
            Value = value;

            // 如果当前大值变动大小不是由人为设置，那么设置大值变动大小为最大值减去最小值的差
            if (m_largeChangeSpecified == false)
            {
                // For example, Initialize(0, 100, x) gives a LargeChange of 100.
                m_valueUpDown.LargeChange = MaxValue - MinValue;
            }
            m_initializing = false;
        }

        /// <summary>
        /// 当 value 值发生变化时触发该事件
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// 最大值
        /// </summary>
        public int MaxValue
        {
            get { return m_valueUpDown.MaxValue; }
            set
            {
                // The value is lowered while the old maximum still applies. For example, a value
                // of 50 with MaxValue = 30 first becomes 30, then the bound is stored.
                if (Value > value)
                {
                    Value = value;
                }

                this.m_valueUpDown.MaxValue = value;
            }
        }

        /// <summary>
        /// 变化的增量
        /// </summary>
        public int Increment
        {
            get { return m_valueUpDown.Increment; }
            set { m_valueUpDown.Increment = value; }
        }

        /// <summary>
        /// 按下了 Ctrl, 变化的增量为 Increment * LargeChange
        /// </summary>
        internal int LargeChange
        {
            get { return m_valueUpDown.LargeChange; }
            set
            {
                m_valueUpDown.LargeChange = value;
                // From now on, Initialize leaves LargeChange as it is.
                m_largeChangeSpecified = true;
            }
        }

        /// <summary>
        /// 最小值
        /// </summary>
        public int MinValue
        {
            get { return m_valueUpDown.MinValue; }
            set
            {
                if (Value < value)
                {
                    Value = value;
                }

                this.m_valueUpDown.MinValue = value;
            }
        }

        /// <summary>
        /// 取值
        /// </summary>
        public int Value
        {
            get { return m_valueUpDown.Value; }
            set
            {
                // The inner box clamps to [MinValue, MaxValue] and raises ValueChanged only when
                // the stored value actually changes.
                m_valueUpDown.Value = value;
            }
        }

        /// <summary>
        /// 获取此控件(控件)控制台端, 以便决定是否显示以及控件的位置
        /// </summary>
        internal Control ValueUpDown
        {
            get { return m_valueUpDown; }
        }

        /// <summary>
        /// Explicit interface event mapped onto Control.Click.
        /// </summary>
        event EventHandler IUpDownControl.Click
        {
            add { this.Click += value; }
            remove { this.Click -= value; }
        }
        #endregion
    }
#pragma warning restore 0618
}
