using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
namespace SuperMap.UI
{
    internal partial class DoubleUpDownControl : UserControl
    {
        private bool m_initializing = false;
        private System.EventHandler m_valueChanged;
        private bool m_largeChangeSpecified;
        private IContainer components = null;
       
        /// <summary>
        /// 是否正在初始化
        /// </summary>
        public bool IsInitialize
        {
            get
            {
                return m_initializing;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="minValue">最小值</param>
        /// <param name="maxValue">最大值</param>
        /// <param name="value">当前值</param>
        public void Initialize(double minValue, double maxValue, double value)
        {
            m_initializing = true;
            MaxValue = maxValue;
            MinValue = minValue;
            Value = value;
            if (!this.m_largeChangeSpecified)
            {
                this.m_valueUpDown.LargeChange = this.MaxValue - this.MinValue;
            }
            m_initializing = false;
        }

        /// <summary>
        /// 值发生改变时触发的事件
        /// </summary>
        public event System.EventHandler ValueChanged
        {
            add
            {
                System.EventHandler previous;
                EventHandler current = this.m_valueChanged;
                do
                {
                    previous = current;
                    System.EventHandler combined = (System.EventHandler)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this.m_valueChanged, combined, previous);
                }
                while ((current != previous));
            }
            remove
            {
                System.EventHandler previous;
                EventHandler current = this.m_valueChanged;
                do
                {
                    previous = current;
                    System.EventHandler removed = (System.EventHandler)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this.m_valueChanged, removed, previous);
                }
                while ((current != previous));
            }
        }

        /// <summary>
        /// 最大值
        /// </summary>
        public double MaxValue
        {
            get
            {
                return m_valueUpDown.MaxValue;
            }
            set
            {
                if (Value > value)
                {
                    Value = value;
                }

                m_valueUpDown.MaxValue = value;
            }
        }

        /// <summary>
        /// 增量值
        /// </summary>
        public double Increment
        {
            get
            {
                return m_valueUpDown.Increment;
            }
            set
            {
                m_valueUpDown.Increment = value;
            }
        }

        /// <summary>
        /// 点击轴时，值跳的大小
        /// </summary>
        internal double LargeChange
        {
            get
            {
                return m_valueUpDown.LargeChange;
            }
            set
            {
                m_valueUpDown.LargeChange = value;
                m_largeChangeSpecified = true;
            }
        }

        /// <summary>
        /// 最小值
        /// </summary>
        public double MinValue
        {
            get
            {
                return m_valueUpDown.MinValue;
            }
            set
            {
                if (Value < value)
                {
                    Value = value;
                }

                m_valueUpDown.MinValue = value;
            }
        }

        /// <summary>
        /// 当前值
        /// </summary>
        public double Value
        {
            get
            {
                return m_valueUpDown.Value;
            }
            set
            {
                m_valueUpDown.Value = value;
            }
        }

        /// <summary>
        /// 小数显示位数
        /// </summary>
        public int Digits
        {
            get
            {
                return m_valueUpDown.Digits;
            }

            set
            {
                m_valueUpDown.Digits = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_tableLayoutPanel = new TableLayoutPanel();
            this.m_valueUpDown = new TextBoxButtonForDouble();
            this.m_splitButton = new ArrowButtonForDouble();
            this.m_tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tableLayoutPanel
            // 
            this.m_tableLayoutPanel.ColumnCount = 2;
            this.m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 14F));
            this.m_tableLayoutPanel.Controls.Add(this.m_valueUpDown, 0, 0);
            this.m_tableLayoutPanel.Controls.Add(this.m_splitButton, 1, 0);
            this.m_tableLayoutPanel.Dock = DockStyle.Fill;
            this.m_tableLayoutPanel.Location = new Point(0, 0);
            this.m_tableLayoutPanel.Margin = new Padding(0);
            this.m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            this.m_tableLayoutPanel.RowCount = 1;
            this.m_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.m_tableLayoutPanel.Size = new Size(285, 20);
            this.m_tableLayoutPanel.TabIndex = 1;
            // 
            // m_valueUpDown
            // 
            this.m_valueUpDown.Dock = DockStyle.Fill;
            this.m_valueUpDown.Location = new Point(0, 0);
            this.m_valueUpDown.Margin = new Padding(0);
            this.m_valueUpDown.MaxValue = 0D;
            this.m_valueUpDown.MinValue = 0D;
            this.m_valueUpDown.Name = "m_valueUpDown";
            this.m_valueUpDown.Size = new Size(271, 20);
            this.m_valueUpDown.TabIndex = 0;
            this.m_valueUpDown.Value = 0D;
            // 
            // m_splitButton
            // 
            this.m_splitButton.Dock = DockStyle.Fill;
            this.m_splitButton.Location = new Point(271, 0);
            this.m_splitButton.Margin = new Padding(0);
            this.m_splitButton.Name = "m_splitButton";
            this.m_splitButton.Size = new Size(14, 20);
            this.m_splitButton.TabIndex = 1;
            this.m_splitButton.TabStop = false;
            // 
            // DoubleUpDownControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.m_tableLayoutPanel);
            this.Margin = new Padding(0);
            this.Name = "DoubleUpDownControl";
            this.Size = new Size(285, 20);
            this.m_tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
