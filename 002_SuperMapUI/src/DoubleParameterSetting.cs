/*
 * Edits a float parameter through a two-decimal up-down box, with a label for its text and a
 * tooltip for its description. Property setters on the ParameterSetting base store each value and
 * mirror it into the child controls, ignoring values that are not float. User edits flow back
 * through the ValueChanged handler, which writes the base value and raises OnValueChanged. The
 * handler is wired in the constructor only after InitializeComponent, so the designer's initial
 * zero Value is assigned before anything listens.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
	/// <summary>
	/// Float 类型参数设置控件。
	/// 提供参数显示需要的界面。
	/// </summary>
	internal class DoubleParameterSetting : ParameterSetting
	{
		#region 字段
		private IContainer components;
		private Label m_labelText;
		private DoubleUpDownControl m_doubleUpDownControlValue;
		private ToolTip m_toolTip;
		#endregion

		#region 属性
		/// <summary>
		/// 参数名。
		/// </summary>
		public override string ParamName
		{
			get
			{
				return base.ParamName;
			}
			set
			{
				base.ParamName = value;
			}
		}

		/// <summary>
		/// 参数值。
		/// </summary>
		public override object ParamValue
		{
			get
			{
				return base.ParamValue;
			}
			set
			{
				// Values of any other type, including a boxed double or int, are dropped without
				// changing the stored value or the box.
				if (value is float)
				{
					base.ParamValue = value;
					m_doubleUpDownControlValue.Value = ( float ) value;
				}
			}
		}

		/// <summary>
		/// 参数最大值。
		/// </summary>
		public override object ParamMaxValue
		{
			get
			{
				return base.ParamMaxValue;
			}
			set
			{
				if (value is float)
				{
					base.ParamMaxValue = value;
					// The limit is rounded to two places to match the box's Digits setting, e.g.
					// 3.14159 becomes 3.14 for the box, while the base keeps the unrounded float.
					m_doubleUpDownControlValue.MaxValue = Math.Round ( ( float ) value, 2 );
					// The step follows the upper limit: a maximum of 5 gives steps of 1, while a
					// maximum of 0.8, or exactly 1, gives steps of 0.1.
					if ((float)value > 1)
					{
						m_doubleUpDownControlValue.Increment = 1;
					}
					else
					{
						m_doubleUpDownControlValue.Increment = 0.1;
					}

					if ((float)value <= 1)
					{
						m_doubleUpDownControlValue.Increment = 0.1;
					}
				}
			}
		}

		/// <summary>
		/// 参数最小值。
		/// </summary>
		public override object ParamMinValue
		{
			get
			{
				return base.ParamMinValue;
			}
			set
			{
				if (value is float)
				{
					base.ParamMinValue = value;
					m_doubleUpDownControlValue.MinValue = Math.Round ( ( float ) value, 2 );
				}
			}
		}

		/// <summary>
		/// 参数描述。
		/// </summary>
		public override string ParamDescription
		{
			get
			{
				return base.ParamDescription;
			}
			set
			{
				base.ParamDescription = value;
				// The description appears as a hover tip on the label only, not on the up-down
				// box.
				m_toolTip.SetToolTip ( m_labelText, value );
			}
		}

		/// <summary>
		/// 参数描述文字。
		/// </summary>
		public override string ParamText
		{
			get
			{
				return base.ParamText;
			}
			set
			{
				base.ParamText = value;
				// A text of "Width" shows as "Width:".
				m_labelText.Text = value + ":";
			}
		}
		#endregion

		#region 构造函数与析构函数

		/// <summary>
		/// 构造函数。
		/// </summary>
		public DoubleParameterSetting ()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			this.ParamType = typeof(float);
			m_doubleUpDownControlValue.ValueChanged += new EventHandler(m_doubleUpDownControlValue_ValueChanged);
		}

		#endregion

		#region Event Handlers

		private void m_doubleUpDownControlValue_ValueChanged(object sender, EventArgs e)
		{
			// Writes through base rather than the ParamValue override, so the box is not assigned
			// its own value again; the cast narrows the box's value to float to match ParamType.
			base.ParamValue = ( float )m_doubleUpDownControlValue.Value;
			OnValueChanged ();
		}

		#endregion

		#region 方法

		/// <summary>
		/// 释放所使用的资源。
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// The tooltip was created with components as its container, so disposing components
			// releases the tooltip too.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
			this.components = new System.ComponentModel.Container ();
			this.m_labelText = new System.Windows.Forms.Label ();
			this.m_doubleUpDownControlValue = new SuperMap.UI.DoubleUpDownControl ();
			this.m_toolTip = new System.Windows.Forms.ToolTip ( this.components );
			this.SuspendLayout ();
			// 
			// m_labelText
			// 
			this.m_labelText.AutoSize = true;
			this.m_labelText.Location = new System.Drawing.Point ( 0, 9 );
			this.m_labelText.Name = "m_labelText";
			this.m_labelText.Size = new System.Drawing.Size ( 29, 12 );
			this.m_labelText.TabIndex = 0;
			this.m_labelText.Text = "Text";
			// 
			// m_doubleUpDownControlValue
			// 
			this.m_doubleUpDownControlValue.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			// Two digits matches the rounding applied to the limits.
			this.m_doubleUpDownControlValue.Digits = 2;
			this.m_doubleUpDownControlValue.Increment = 1;
			this.m_doubleUpDownControlValue.Location = new System.Drawing.Point ( 103, 5 );
			this.m_doubleUpDownControlValue.Margin = new System.Windows.Forms.Padding ( 0 );
			// Limits and value start at zero and stay there until ParamMinValue, ParamMaxValue and
			// ParamValue are set.
			this.m_doubleUpDownControlValue.MaxValue = 0;
			this.m_doubleUpDownControlValue.MinValue = 0;
			this.m_doubleUpDownControlValue.Name = "m_doubleUpDownControlValue";
			this.m_doubleUpDownControlValue.Size = new System.Drawing.Size ( 95, 20 );
			this.m_doubleUpDownControlValue.TabIndex = 1;
			this.m_doubleUpDownControlValue.Value = 0;
			// 
			// m_toolTip
			// 
			this.m_toolTip.AutoPopDelay = 5000;
			this.m_toolTip.InitialDelay = 200;
			this.m_toolTip.ReshowDelay = 100;
			this.m_toolTip.UseAnimation = false;
			this.m_toolTip.UseFading = false;
			// 
			// DoubleParameterSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF ( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add ( this.m_doubleUpDownControlValue );
			this.Controls.Add ( this.m_labelText );
			this.Margin = new System.Windows.Forms.Padding ( 0 );
			this.Name = "DoubleParameterSetting";
			this.Size = new System.Drawing.Size ( 200, 30 );
			this.ResumeLayout ( false );
			this.PerformLayout ();
		}

		#endregion
	}
}
