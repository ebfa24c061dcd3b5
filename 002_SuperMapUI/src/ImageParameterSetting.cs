/*
 * Lets the user pick an image parameter from a file, preview it in a zoomed picture box, and clear
 * it. The ParamValue setter is the single path for changes. It accepts only null or an Image,
 * disposes the image it held before, and shows the new one, so the control owns whatever image it
 * was last given. The two button handlers call that setter and then raise OnValueChanged
 * themselves, because the setter does not. The label shows the parameter text with a colon and
 * carries the description as a tooltip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
	/// <summary>
	/// 图像类型参数设置控件。
	/// 提供参数显示需要的界面。
	/// </summary>
	internal class ImageParameterSetting : ParameterSetting
	{
		#region 字段
		private IContainer components;
		private Label m_labelText;
		private PictureBox m_pictureBoxImage;
		private Button m_buttonImage;
		private Button m_buttonClear;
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
				// This is a reference comparison on object, so assigning the image already held
				// does nothing and, in particular, does not dispose it.
				if (value != ParamValue)
				{
					// Only null or an Image is accepted; anything else is ignored. An accepted
					// value first disposes the previously held image, so callers must not keep
					// using an image after replacing or clearing it here.
					if (value == null || value is Image)
					{
						// 析构旧值(如果有的话)
						if (base.ParamValue != null)
						{
							(base.ParamValue as Image).Dispose ();
						}

						// 设置新值
						base.ParamValue = value;
						// The preview shows the same object that is stored in the base.
						m_pictureBoxImage.Image = (Image)value;
					}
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
				// The description appears as a hover tip on the label only.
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
				// A text of "Texture" shows as "Texture:".
				m_labelText.Text = value + ":";
			}
		}
		#endregion

		#region 构造函数与析构函数

		/// <summary>
		/// 构造函数。
		/// </summary>
		public ImageParameterSetting ()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Bitmap matches the type the file button creates.
			this.ParamType = typeof(Bitmap);

            // Resource captions replace the designer's "Image" and "Clear" placeholders. This must
            // follow InitializeComponent, which creates the buttons.
            this.m_buttonImage.Text = StringResources.String_SetWaterBottomTexture;
            this.m_buttonClear.Text = StringResources.String_ClearWaterBottomTexture;
		}

		#endregion

		#region Event Handlers

		private void m_buttonImage_Click ( object sender, EventArgs e )
		{

            OpenFileDialog dilog = new OpenFileDialog();
            dilog.Filter = StringResources.String_PictureFileFilter;
			dilog.Title = StringResources.String_SetWaterBottomTexture;
			// The dialog is owned by the form that contains this control.
			if ( dilog.ShowDialog ( FindForm () ) == DialogResult.OK )
			{
				// The bitmap is loaded from the chosen path. Once passed to ParamValue, the
				// control owns it and disposes it on the next change.
				Bitmap bitmap = new Bitmap ( dilog.FileName );
				this.ParamValue = bitmap;
				// Raised here because the ParamValue setter does not notify listeners.
				OnValueChanged ();
			}
		}

		private void m_buttonClear_Click ( object sender, EventArgs e )
		{
			// Clearing an already empty parameter raises no change event.
			if ( this.ParamValue != null )
			{
				// Setting null disposes the current image and blanks the preview.
				this.ParamValue = null;
				OnValueChanged ();
			}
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
			// releases it too.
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
			this.m_pictureBoxImage = new System.Windows.Forms.PictureBox ();
			this.m_buttonImage = new System.Windows.Forms.Button ();
			this.m_buttonClear = new System.Windows.Forms.Button ();
			this.m_toolTip = new System.Windows.Forms.ToolTip ( this.components );
			( ( System.ComponentModel.ISupportInitialize ) ( this.m_pictureBoxImage ) ).BeginInit ();
			this.SuspendLayout ();
			// 
			// m_labelText
			// 
			this.m_labelText.AutoSize = true;
			this.m_labelText.Location = new System.Drawing.Point ( 3, 4 );
			this.m_labelText.Name = "m_labelText";
			this.m_labelText.Size = new System.Drawing.Size ( 29, 12 );
			this.m_labelText.TabIndex = 0;
			this.m_labelText.Text = "Text";
			// 
			// m_pictureBoxImage
			// 
			this.m_pictureBoxImage.BackColor = System.Drawing.Color.White;
			this.m_pictureBoxImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_pictureBoxImage.Location = new System.Drawing.Point ( 5, 24 );
			this.m_pictureBoxImage.Name = "m_pictureBoxImage";
			this.m_pictureBoxImage.Size = new System.Drawing.Size ( 50, 50 );
			// Zoom fits the image into the 50 x 50 box while keeping its aspect ratio, e.g. a 200
			// x 100 bitmap shows as 50 x 25.
			this.m_pictureBoxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.m_pictureBoxImage.TabIndex = 1;
			this.m_pictureBoxImage.TabStop = false;
			// 
			// m_buttonImage
			// 
			this.m_buttonImage.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.m_buttonImage.Location = new System.Drawing.Point ( 81, 24 );
			this.m_buttonImage.Name = "m_buttonImage";
			this.m_buttonImage.Size = new System.Drawing.Size ( 100, 23 );
			this.m_buttonImage.TabIndex = 2;
			this.m_buttonImage.Text = "Image";
			this.m_buttonImage.UseVisualStyleBackColor = true;
			this.m_buttonImage.Click += new System.EventHandler ( this.m_buttonImage_Click );
			// 
			// m_buttonClear
			// 
			this.m_buttonClear.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.m_buttonClear.Location = new System.Drawing.Point ( 81, 51 );
			this.m_buttonClear.Name = "m_buttonClear";
			this.m_buttonClear.Size = new System.Drawing.Size ( 100, 23 );
			this.m_buttonClear.TabIndex = 3;
			this.m_buttonClear.Text = "Clear";
			this.m_buttonClear.UseVisualStyleBackColor = true;
			this.m_buttonClear.Click += new System.EventHandler ( this.m_buttonClear_Click );
			// 
			// m_toolTip
			// 
			this.m_toolTip.AutoPopDelay = 5000;
			this.m_toolTip.InitialDelay = 200;
			this.m_toolTip.ReshowDelay = 100;
			this.m_toolTip.UseAnimation = false;
			this.m_toolTip.UseFading = false;
			// 
			// ImageParameterSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF ( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add ( this.m_buttonClear );
			this.Controls.Add ( this.m_buttonImage );
			this.Controls.Add ( this.m_pictureBoxImage );
			this.Controls.Add ( this.m_labelText );
			this.Name = "ImageParameterSetting";
			this.Size = new System.Drawing.Size ( 192, 79 );
			( ( System.ComponentModel.ISupportInitialize ) ( this.m_pictureBoxImage ) ).EndInit ();
			this.ResumeLayout ( false );
			this.PerformLayout ();

		}
		#endregion
	}
}
