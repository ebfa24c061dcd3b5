/*
 * A user control that shows one colour as editable numeric fields in three colour models: RGB with
 * alpha, CMYK and HSB, each in its own panel inside a single-row flow layout. When any field's
 * value changes, the shared handler pushes that value into the sibling fields of the same model
 * and rebuilds m_color from that model, always taking alpha from the A field. It then rewrites the
 * other models' fields from m_color and raises ColorChanged. Setting Color rewrites all three
 * models from the new value, and ColorMode chooses which panels are shown and how wide the control
 * is.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace SuperMap.UI
{
	internal class ColorSetting : UserControl
	{
		/// <summary>
		/// Raised at the end of every field ValueChanged, after m_color and the other models have
		/// been updated. EndEdit is forwarded whenever any field raises TextBoxEndEdit.
		/// </summary>
		public event EventHandler ColorChanged;
		public event EventHandler EndEdit;

		/// <summary>
		/// Starts at the enum's default value. Because the ColorMode setter returns early when the
		/// value is unchanged, assigning that same value does not run SetColorMode, and the panels
		/// keep their initial visibility.
		/// </summary>
		private ColorMode m_colorMode;
		/// <summary>
		/// The single shared colour. Each edit either derives it from one model's fields or derives
		/// all fields from it.
		/// </summary>
		private Color m_color;
		/// <summary>
		/// Decides whether the A field sits in the RGB panel. The constructor sets it to true and
		/// adds the field, and AlphaEnbaled adds or removes it later.
		/// </summary>
		private bool m_alphaEnbaled;
		private int m_itemWidth;
		/// <summary>
		/// Height of every panel and of the control itself. Four rows at DPI-scaled offsets 0, 25,
		/// 50 and 75 fit inside it.
		/// </summary>
		private int m_rgbPanelHeight = ObjectsToolkit.GetHighDPIValue(100);
		/// <summary>
		/// Gap to the right of a panel. In ALL mode the width is three items plus two gaps, for
		/// example 70 * 3 + 5 * 2 = 220.
		/// </summary>
		private int _marginRight = 5;

		/// <summary>
		/// One box per colour component. Each shows its own Value and receives the other components
		/// of its model through the Parameter_ properties: Parameter_R_C_H carries the first
		/// component (R, C or H), Parameter_G_M_S the second, Parameter_B_Y_B the third, and
		/// Parameter_K the CMYK black.
		/// </summary>
		private ColorTextBox m_colorTextBox_RGB_R;
		private ColorTextBox m_colorTextBox_RGB_G;
		private ColorTextBox m_colorTextBox_RGB_B;
		private ColorTextBox m_colorTextBox_CMYK_C;
		private ColorTextBox m_colorTextBox_CMYK_M;
		private ColorTextBox m_colorTextBox_CMYK_Y;
		private ColorTextBox m_colorTextBox_CMYK_K;
		private ColorTextBox m_colorTextBox_HSB_H;
		private ColorTextBox m_colorTextBox_HSB_S;
		private ColorTextBox m_colorTextBox_HSB_B;
		private ColorTextBox m_colorTextBox_A;

		/// <summary>
		/// Container that Dispose releases when it is not null.
		/// </summary>
		private IContainer components;
		private FlowLayoutPanel flowLayoutPanel1;
		private Panel panelRGB;
		private Panel panelCMYK;
		private Panel panelHSB;

		/// <summary>
		/// InitializeComponent must run first because it creates the panels that the runtime branch
		/// sizes and fills.
		/// </summary>
		public ColorSetting()
		{
			this.InitializeComponent();

			// In the designer only the empty panels exist. All eleven boxes are created only at
			// run time, so the property setters that touch them rely on this branch having run.
			if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
			{
				// Assigned directly rather than through ItemWidth, so it skips the DPI conversion
				// that the vertical offsets and the panel height get.
				this.m_itemWidth = 70;
				this.m_alphaEnbaled = true;

				this.m_colorTextBox_RGB_R = new ColorTextBox();
				this.m_colorTextBox_RGB_G = new ColorTextBox();
				this.m_colorTextBox_RGB_B = new ColorTextBox();
				this.m_colorTextBox_A = new ColorTextBox();
				this.m_colorTextBox_CMYK_C = new ColorTextBox();
				this.m_colorTextBox_CMYK_M = new ColorTextBox();
				this.m_colorTextBox_CMYK_Y = new ColorTextBox();
				this.m_colorTextBox_CMYK_K = new ColorTextBox();
				this.m_colorTextBox_HSB_H = new ColorTextBox();
				this.m_colorTextBox_HSB_S = new ColorTextBox();
				this.m_colorTextBox_HSB_B = new ColorTextBox();

				this.m_colorTextBox_RGB_R.Name = "m_colorTextBox_RGB_R";
				this.m_colorTextBox_RGB_G.Name = "m_colorTextBox_RGB_G";
				this.m_colorTextBox_RGB_B.Name = "m_colorTextBox_RGB_B";
				this.m_colorTextBox_A.Name = "m_colorTextBox_A";
				this.m_colorTextBox_CMYK_C.Name = "m_colorTextBox_CMYK_C";
				this.m_colorTextBox_CMYK_M.Name = "m_colorTextBox_CMYK_M";
				this.m_colorTextBox_CMYK_Y.Name = "m_colorTextBox_CMYK_Y";
				this.m_colorTextBox_CMYK_K.Name = "m_colorTextBox_CMYK_K";
				this.m_colorTextBox_HSB_H.Name = "m_colorTextBox_HSB_H";
				this.m_colorTextBox_HSB_S.Name = "m_colorTextBox_HSB_S";
				this.m_colorTextBox_HSB_B.Name = "m_colorTextBox_HSB_B";

				// The boxes in each panel are stacked in DPI-scaled steps of 25. Only RGB uses the
				// fourth row, for alpha.
				this.m_colorTextBox_RGB_R.Location = new Point(0, 0);
				this.m_colorTextBox_RGB_G.Location = new Point(0, ObjectsToolkit.GetHighDPIValue(25));
				this.m_colorTextBox_RGB_B.Location = new Point(0, ObjectsToolkit.GetHighDPIValue(50));
				this.m_colorTextBox_A.Location = new Point(0, ObjectsToolkit.GetHighDPIValue(75));
				this.m_colorTextBox_CMYK_C.Location = new Point(0, 0);
				this.m_colorTextBox_CMYK_M.Location = new Point(0, ObjectsToolkit.GetHighDPIValue(25));
				this.m_colorTextBox_CMYK_Y.Location = new Point(0, ObjectsToolkit.GetHighDPIValue(50));
				this.m_colorTextBox_CMYK_K.Location = new Point(0, ObjectsToolkit.GetHighDPIValue(75));
				this.m_colorTextBox_HSB_H.Location = new Point(0, 0);
				this.m_colorTextBox_HSB_S.Location = new Point(0, ObjectsToolkit.GetHighDPIValue(25));
				this.m_colorTextBox_HSB_B.Location = new Point(0, ObjectsToolkit.GetHighDPIValue(50));

				this.m_colorTextBox_RGB_R.Width = this.m_itemWidth;
				this.m_colorTextBox_RGB_G.Width = this.m_itemWidth;
				this.m_colorTextBox_RGB_B.Width = this.m_itemWidth;
				this.m_colorTextBox_A.Width = this.m_itemWidth;
				this.m_colorTextBox_CMYK_C.Width = this.m_itemWidth;
				this.m_colorTextBox_CMYK_M.Width = this.m_itemWidth;
				this.m_colorTextBox_CMYK_Y.Width = this.m_itemWidth;
				this.m_colorTextBox_CMYK_K.Width = this.m_itemWidth;
				this.m_colorTextBox_HSB_H.Width = this.m_itemWidth;
				this.m_colorTextBox_HSB_S.Width = this.m_itemWidth;
				this.m_colorTextBox_HSB_B.Width = this.m_itemWidth;

				// The element tag is how colorTextBox_ValueChanged tells which box raised the
				// event and which model to rebuild from.
				this.m_colorTextBox_RGB_R.ColorElement = ColorElement.RGB_R;
				this.m_colorTextBox_RGB_G.ColorElement = ColorElement.RGB_G;
				this.m_colorTextBox_RGB_B.ColorElement = ColorElement.RGB_B;
				this.m_colorTextBox_A.ColorElement = ColorElement.A;
				this.m_colorTextBox_CMYK_C.ColorElement = ColorElement.CMYK_C;
				this.m_colorTextBox_CMYK_M.ColorElement = ColorElement.CMYK_M;
				this.m_colorTextBox_CMYK_Y.ColorElement = ColorElement.CMYK_Y;
				this.m_colorTextBox_CMYK_K.ColorElement = ColorElement.CMYK_K;
				this.m_colorTextBox_HSB_H.ColorElement = ColorElement.HSB_H;
				this.m_colorTextBox_HSB_S.ColorElement = ColorElement.HSB_S;
				this.m_colorTextBox_HSB_B.ColorElement = ColorElement.HSB_B;

				// All eleven boxes share the same two handlers.
				this.m_colorTextBox_RGB_R.TextBoxEndEdit += new EventHandler(this.colorTextBox_TextBoxEndEdit);
				this.m_colorTextBox_RGB_G.TextBoxEndEdit += new EventHandler(this.colorTextBox_TextBoxEndEdit);
				this.m_colorTextBox_RGB_B.TextBoxEndEdit += new EventHandler(this.colorTextBox_TextBoxEndEdit);
				this.m_colorTextBox_A.TextBoxEndEdit += new EventHandler(this.colorTextBox_TextBoxEndEdit);
				this.m_colorTextBox_CMYK_C.TextBoxEndEdit += new EventHandler(this.colorTextBox_TextBoxEndEdit);
				this.m_colorTextBox_CMYK_M.TextBoxEndEdit += new EventHandler(this.colorTextBox_TextBoxEndEdit);
				this.m_colorTextBox_CMYK_Y.TextBoxEndEdit += new EventHandler(this.colorTextBox_TextBoxEndEdit);
				this.m_colorTextBox_CMYK_K.TextBoxEndEdit += new EventHandler(this.colorTextBox_TextBoxEndEdit);
				this.m_colorTextBox_HSB_H.TextBoxEndEdit += new EventHandler(this.colorTextBox_TextBoxEndEdit);
				this.m_colorTextBox_HSB_S.TextBoxEndEdit += new EventHandler(this.colorTextBox_TextBoxEndEdit);
				this.m_colorTextBox_HSB_B.TextBoxEndEdit += new EventHandler(this.colorTextBox_TextBoxEndEdit);

				this.m_colorTextBox_RGB_R.ValueChanged += new EventHandler(this.colorTextBox_ValueChanged);
				this.m_colorTextBox_RGB_G.ValueChanged += new EventHandler(this.colorTextBox_ValueChanged);
				this.m_colorTextBox_RGB_B.ValueChanged += new EventHandler(this.colorTextBox_ValueChanged);
				this.m_colorTextBox_A.ValueChanged += new EventHandler(this.colorTextBox_ValueChanged);
				this.m_colorTextBox_CMYK_C.ValueChanged += new EventHandler(this.colorTextBox_ValueChanged);
				this.m_colorTextBox_CMYK_M.ValueChanged += new EventHandler(this.colorTextBox_ValueChanged);
				this.m_colorTextBox_CMYK_Y.ValueChanged += new EventHandler(this.colorTextBox_ValueChanged);
				this.m_colorTextBox_CMYK_K.ValueChanged += new EventHandler(this.colorTextBox_ValueChanged);
				this.m_colorTextBox_HSB_H.ValueChanged += new EventHandler(this.colorTextBox_ValueChanged);
				this.m_colorTextBox_HSB_S.ValueChanged += new EventHandler(this.colorTextBox_ValueChanged);
				this.m_colorTextBox_HSB_B.ValueChanged += new EventHandler(this.colorTextBox_ValueChanged);

				// Each panel is one item wide and uses the shared height.
				this.panelRGB.Size = new Size(this.m_itemWidth, this.m_rgbPanelHeight);
				this.panelCMYK.Size = new Size(this.m_itemWidth, this.m_rgbPanelHeight);
				this.panelHSB.Size = new Size(this.m_itemWidth, this.m_rgbPanelHeight);

				// HSB is the last panel in the flow, so its right margin from InitializeComponent
				// adds no gap between panels.
				this.panelRGB.Margin = new Padding(0, 0, this._marginRight, 0);
				this.panelCMYK.Margin = new Padding(0, 0, this._marginRight, 0);

				this.panelRGB.Controls.Add(this.m_colorTextBox_RGB_R);
				this.panelRGB.Controls.Add(this.m_colorTextBox_RGB_G);
				this.panelRGB.Controls.Add(this.m_colorTextBox_RGB_B);
				// m_alphaEnbaled was set to true just above, so the A box is added here.
				// AlphaEnbaled can take it out later.
				if (this.m_alphaEnbaled)
				{
					this.panelRGB.Controls.Add(this.m_colorTextBox_A);
				}

				this.panelCMYK.Controls.Add(this.m_colorTextBox_CMYK_C);
				this.panelCMYK.Controls.Add(this.m_colorTextBox_CMYK_M);
				this.panelCMYK.Controls.Add(this.m_colorTextBox_CMYK_Y);
				this.panelCMYK.Controls.Add(this.m_colorTextBox_CMYK_K);

				this.panelHSB.Controls.Add(this.m_colorTextBox_HSB_H);
				this.panelHSB.Controls.Add(this.m_colorTextBox_HSB_S);
				this.panelHSB.Controls.Add(this.m_colorTextBox_HSB_B);

				// Sizes the control for all three panels side by side, matching the width used in
				// ALL mode.
				this.Height = this.m_rgbPanelHeight;
				this.Width = this.m_itemWidth * 3 + this._marginRight * 2;
			}
		}

		/// <summary>
		/// Forwards the end of editing with this control, not the individual box, as the sender.
		/// </summary>
		private void colorTextBox_TextBoxEndEdit(object sender, EventArgs e)
		{
			if (this.EndEdit != null)
			{
				this.EndEdit(this, new EventArgs());
			}
		}

		/// <summary>
		/// Keeps the three models in step. Example: with R=255, B=0, A=255, the user sets G to 128.
		/// The R, B and A boxes get Parameter_G_M_S = 128, m_color becomes ARGB(255, 255, 128, 0),
		/// then the CMYK and HSB boxes are rewritten from it.
		/// </summary>
		private void colorTextBox_ValueChanged(object sender, EventArgs e)
		{
			// This handler is attached only to the eleven ColorTextBox fields, so the cast yields
			// one of them.
			ColorTextBox colorTextBox = sender as ColorTextBox;
			switch (colorTextBox.ColorElement)
			{
				// RGB edits first hand the new value to the sibling boxes, including A. They then
				// rebuild m_color from the four RGBA box values, cast to int.
				case ColorElement.RGB_R:
					this.m_colorTextBox_RGB_G.Parameter_R_C_H = colorTextBox.Value;
					this.m_colorTextBox_RGB_B.Parameter_R_C_H = colorTextBox.Value;
					this.m_colorTextBox_A.Parameter_R_C_H = colorTextBox.Value;
                    this.m_color = Color.FromArgb((int)this.m_colorTextBox_A.Value, (int)this.m_colorTextBox_RGB_R.Value,
                        (int)this.m_colorTextBox_RGB_G.Value, (int)this.m_colorTextBox_RGB_B.Value);
					this.SetColorCMYK();
					this.SetColorHSB();
					break;
				case ColorElement.RGB_G:
					this.m_colorTextBox_RGB_R.Parameter_G_M_S = colorTextBox.Value;
					this.m_colorTextBox_RGB_B.Parameter_G_M_S = colorTextBox.Value;
					this.m_colorTextBox_A.Parameter_G_M_S = colorTextBox.Value;
                    this.m_color = Color.FromArgb((int)this.m_colorTextBox_A.Value,
                        (int)this.m_colorTextBox_RGB_R.Value, (int)this.m_colorTextBox_RGB_G.Value, (int)this.m_colorTextBox_RGB_B.Value);
					this.SetColorCMYK();
					this.SetColorHSB();
					break;
				case ColorElement.RGB_B:
					this.m_colorTextBox_RGB_R.Parameter_B_Y_B = colorTextBox.Value;
					this.m_colorTextBox_RGB_G.Parameter_B_Y_B = colorTextBox.Value;
					this.m_colorTextBox_A.Parameter_B_Y_B = colorTextBox.Value;
                    this.m_color = Color.FromArgb((int)this.m_colorTextBox_A.Value,
                        (int)this.m_colorTextBox_RGB_R.Value, (int)this.m_colorTextBox_RGB_G.Value, (int)this.m_colorTextBox_RGB_B.Value);
					this.SetColorCMYK();
					this.SetColorHSB();
					break;
				// CMYK edits convert the four CMYK values to RGB with CMYK2RGB.
				// Color.FromArgb(int, Color) then keeps that colour's RGB and applies the A box's
				// alpha.
				case ColorElement.CMYK_C:
					this.m_colorTextBox_CMYK_M.Parameter_R_C_H = colorTextBox.Value;
					this.m_colorTextBox_CMYK_Y.Parameter_R_C_H = colorTextBox.Value;
					this.m_colorTextBox_CMYK_K.Parameter_R_C_H = colorTextBox.Value;
                    this.m_color = Color.FromArgb((int)this.m_colorTextBox_A.Value,
						ColorTransform.CMYK2RGB(this.m_colorTextBox_CMYK_C.Value, this.m_colorTextBox_CMYK_M.Value,
						this.m_colorTextBox_CMYK_Y.Value, this.m_colorTextBox_CMYK_K.Value));
					this.SetColorRGB();
					this.SetColorHSB();
					break;
				case ColorElement.CMYK_M:
					this.m_colorTextBox_CMYK_C.Parameter_G_M_S = colorTextBox.Value;
					this.m_colorTextBox_CMYK_Y.Parameter_G_M_S = colorTextBox.Value;
					this.m_colorTextBox_CMYK_K.Parameter_G_M_S = colorTextBox.Value;
                    this.m_color = Color.FromArgb((int)this.m_colorTextBox_A.Value,
						ColorTransform.CMYK2RGB(this.m_colorTextBox_CMYK_C.Value, this.m_colorTextBox_CMYK_M.Value,
						this.m_colorTextBox_CMYK_Y.Value, this.m_colorTextBox_CMYK_K.Value));
					this.SetColorRGB();
					this.SetColorHSB();
					break;
				case ColorElement.CMYK_Y:
					this.m_colorTextBox_CMYK_C.Parameter_B_Y_B = colorTextBox.Value;
					this.m_colorTextBox_CMYK_M.Parameter_B_Y_B = colorTextBox.Value;
					this.m_colorTextBox_CMYK_K.Parameter_B_Y_B = colorTextBox.Value;
                    this.m_color = Color.FromArgb((int)this.m_colorTextBox_A.Value,
						ColorTransform.CMYK2RGB(this.m_colorTextBox_CMYK_C.Value, this.m_colorTextBox_CMYK_M.Value,
						this.m_colorTextBox_CMYK_Y.Value, this.m_colorTextBox_CMYK_K.Value));
					this.SetColorRGB();
					this.SetColorHSB();
					break;
				// K is handed over through Parameter_K, which only the CMYK boxes use.
				case ColorElement.CMYK_K:
					this.m_colorTextBox_CMYK_C.Parameter_K = colorTextBox.Value;
					this.m_colorTextBox_CMYK_M.Parameter_K = colorTextBox.Value;
					this.m_colorTextBox_CMYK_Y.Parameter_K = colorTextBox.Value;
                    this.m_color = Color.FromArgb((int)this.m_colorTextBox_A.Value,
						ColorTransform.CMYK2RGB(this.m_colorTextBox_CMYK_C.Value, this.m_colorTextBox_CMYK_M.Value,
						this.m_colorTextBox_CMYK_Y.Value, this.m_colorTextBox_CMYK_K.Value));
					this.SetColorRGB();
					this.SetColorHSB();
					break;
				// HSB edits rebuild the colour with HSBToColor and keep alpha from the A box.
				// After that, RGB and CMYK are rewritten from m_color.
				case ColorElement.HSB_H:
					this.m_colorTextBox_HSB_S.Parameter_R_C_H = colorTextBox.Value;
					this.m_colorTextBox_HSB_B.Parameter_R_C_H = colorTextBox.Value;
                    this.m_color = Color.FromArgb((int)this.m_colorTextBox_A.Value, ColorTransform.HSBToColor(this.m_colorTextBox_HSB_H.Value, this.m_colorTextBox_HSB_S.Value, this.m_colorTextBox_HSB_B.Value));
					this.SetColorRGB();
					this.SetColorCMYK();
					break;
				case ColorElement.HSB_S:
					this.m_colorTextBox_HSB_B.Parameter_G_M_S = colorTextBox.Value;
                    this.m_color = Color.FromArgb((int)this.m_colorTextBox_A.Value, ColorTransform.HSBToColor(this.m_colorTextBox_HSB_H.Value, this.m_colorTextBox_HSB_S.Value, this.m_colorTextBox_HSB_B.Value));
					this.SetColorRGB();
					this.SetColorCMYK();
					break;
				case ColorElement.HSB_B:
                    this.m_color = Color.FromArgb((int)this.m_colorTextBox_A.Value, ColorTransform.HSBToColor(this.m_colorTextBox_HSB_H.Value, this.m_colorTextBox_HSB_S.Value, this.m_colorTextBox_HSB_B.Value));
					this.SetColorRGB();
					this.SetColorCMYK();
					break;
				// Only alpha changed, so m_color is rebuilt from the RGBA boxes. The CMYK and HSB
				// boxes are left as they are.
				case ColorElement.A:
                    this.m_color = Color.FromArgb((int)this.m_colorTextBox_A.Value,
                        (int)this.m_colorTextBox_RGB_R.Value, (int)this.m_colorTextBox_RGB_G.Value, (int)this.m_colorTextBox_RGB_B.Value);
					break;
				default:
					break;
			}
			// Raised for every value change, including alpha edits and elements that fall through
			// to default.
			if (this.ColorChanged != null)
			{
				this.ColorChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// Changing the mode shows the matching panels and resizes the control. Example with item
		/// width 70: ALL gives 220, any single mode gives 70.
		/// </summary>
		public ColorMode ColorMode
		{
			get
			{
				return this.m_colorMode;
			}
			set
			{
				if (this.m_colorMode != value)
				{
					this.m_colorMode = value;
					this.SetColorMode();
					if (this.m_colorMode == ColorMode.ALL)
					{
						this.Width = this.m_itemWidth * 3 + this._marginRight * 2;
					}
					else
					{
						this.Width = this.m_itemWidth;
					}
				}
			}
		}

		/// <summary>
		/// Hidden panels are skipped by the flow layout, so in a single mode the shown panel sits
		/// at the left edge within the narrowed width. Disabling the panels also takes their boxes
		/// out of input.
		/// </summary>
		private void SetColorMode()
		{
			switch (this.m_colorMode)
			{
				case ColorMode.RGB:
					this.panelRGB.Enabled = true;
					this.panelRGB.Visible = true;
					this.panelCMYK.Enabled = false;
					this.panelCMYK.Visible = false;
					this.panelHSB.Enabled = false;
					this.panelHSB.Visible = false;
					break;
				case ColorMode.HSB:
					this.panelRGB.Enabled = false;
					this.panelRGB.Visible = false;
					this.panelCMYK.Enabled = false;
					this.panelCMYK.Visible = false;
					this.panelHSB.Enabled = true;
					this.panelHSB.Visible = true;
					break;
				case ColorMode.CMYK:
					this.panelRGB.Enabled = false;
					this.panelRGB.Visible = false;
					this.panelCMYK.Enabled = true;
					this.panelCMYK.Visible = true;
					this.panelHSB.Enabled = false;
					this.panelHSB.Visible = false;
					break;
				case ColorMode.ALL:
					this.panelRGB.Enabled = true;
					this.panelRGB.Visible = true;
					this.panelCMYK.Enabled = true;
					this.panelCMYK.Visible = true;
					this.panelHSB.Enabled = true;
					this.panelHSB.Visible = true;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// The setter rewrites every model's boxes from the given value through SetColor.
		/// </summary>
		public Color Color
		{
			get
			{
				return this.m_color;
			}
			set
			{
				this.m_color = value;
				this.SetColor();
			}
		}

		/// <summary>
		/// Each step reads only m_color and writes the boxes of one model.
		/// </summary>
		private void SetColor()
		{
			this.SetColorRGB();
			this.SetColorCMYK();
			this.SetColorHSB();
		}

		/// <summary>
		/// Each RGB box gets its own component as Value and the other two as parameters. The A box
		/// gets all three RGB components.
		/// </summary>
		private void SetColorRGB()
		{
			this.m_colorTextBox_RGB_R.Value = this.m_color.R;
			this.m_colorTextBox_RGB_R.Parameter_G_M_S = this.m_color.G;
			this.m_colorTextBox_RGB_R.Parameter_B_Y_B = this.m_color.B;
			this.m_colorTextBox_RGB_G.Value = this.m_color.G;
			this.m_colorTextBox_RGB_G.Parameter_R_C_H = this.m_color.R;
			this.m_colorTextBox_RGB_G.Parameter_B_Y_B = this.m_color.B;
			this.m_colorTextBox_RGB_B.Value = this.m_color.B;
			this.m_colorTextBox_RGB_B.Parameter_R_C_H = this.m_color.R;
			this.m_colorTextBox_RGB_B.Parameter_G_M_S = this.m_color.G;
			this.m_colorTextBox_A.Value = this.m_color.A;
			this.m_colorTextBox_A.Parameter_R_C_H = this.m_color.R;
			this.m_colorTextBox_A.Parameter_G_M_S = this.m_color.G;
			this.m_colorTextBox_A.Parameter_B_Y_B = this.m_color.B;
		}

		/// <summary>
		/// c, m, y and k must be assigned before being passed by ref. RGB2CMYK fills them from
		/// m_color, and each CMYK box gets its own value plus the other three as parameters.
		/// </summary>
		private void SetColorCMYK()
		{
			double c = 0, m = 0, y = 0, k = 0;
			ColorTransform.RGB2CMYK(this.m_color, ref c, ref m, ref y, ref k);
			this.m_colorTextBox_CMYK_C.Value = c;
			this.m_colorTextBox_CMYK_C.Parameter_G_M_S = m;
			this.m_colorTextBox_CMYK_C.Parameter_B_Y_B = y;
			this.m_colorTextBox_CMYK_C.Parameter_K = k;
			this.m_colorTextBox_CMYK_M.Value = m;
			this.m_colorTextBox_CMYK_M.Parameter_R_C_H = c;
			this.m_colorTextBox_CMYK_M.Parameter_B_Y_B = y;
			this.m_colorTextBox_CMYK_M.Parameter_K = k;
			this.m_colorTextBox_CMYK_Y.Value = y;
			this.m_colorTextBox_CMYK_Y.Parameter_R_C_H = c;
			this.m_colorTextBox_CMYK_Y.Parameter_G_M_S = m;
			this.m_colorTextBox_CMYK_Y.Parameter_K = k;
			this.m_colorTextBox_CMYK_K.Value = k;
			this.m_colorTextBox_CMYK_K.Parameter_R_C_H = c;
			this.m_colorTextBox_CMYK_K.Parameter_G_M_S = m;
			this.m_colorTextBox_CMYK_K.Parameter_B_Y_B = y;
		}

		/// <summary>
		/// Same pattern as SetColorCMYK for hue, saturation and brightness. There are only three
		/// components here, so Parameter_K is not set.
		/// </summary>
		private void SetColorHSB()
		{
			double h = 0, s = 0, b = 0;
			ColorTransform.ColorToHSB(this.m_color, ref h, ref s, ref b);
			this.m_colorTextBox_HSB_H.Value = h;
			this.m_colorTextBox_HSB_H.Parameter_G_M_S = s;
			this.m_colorTextBox_HSB_H.Parameter_B_Y_B = b;
			this.m_colorTextBox_HSB_S.Value = s;
			this.m_colorTextBox_HSB_S.Parameter_R_C_H = h;
			this.m_colorTextBox_HSB_S.Parameter_B_Y_B = b;
			this.m_colorTextBox_HSB_B.Value = b;
			this.m_colorTextBox_HSB_B.Parameter_R_C_H = h;
			this.m_colorTextBox_HSB_B.Parameter_G_M_S = s;
		}

		/// <summary>
		/// The assigned value goes through GetHighDPIValue before it is stored, so the getter
		/// returns the converted width rather than the one given. Every box and panel is resized to
		/// it, while the panel height stays at m_rgbPanelHeight.
		/// </summary>
		public int ItemWidth
		{
			get
			{
				return this.m_itemWidth;
			}
			set
			{
				this.m_itemWidth = ObjectsToolkit.GetHighDPIValue(value);
				this.m_colorTextBox_RGB_R.Width = this.m_itemWidth;
				this.m_colorTextBox_RGB_G.Width = this.m_itemWidth;
				this.m_colorTextBox_RGB_B.Width = this.m_itemWidth;
				this.m_colorTextBox_A.Width = this.m_itemWidth;
				this.m_colorTextBox_CMYK_C.Width = this.m_itemWidth;
				this.m_colorTextBox_CMYK_M.Width = this.m_itemWidth;
				this.m_colorTextBox_CMYK_Y.Width = this.m_itemWidth;
				this.m_colorTextBox_CMYK_K.Width = this.m_itemWidth;
				this.m_colorTextBox_HSB_H.Width = this.m_itemWidth;
				this.m_colorTextBox_HSB_S.Width = this.m_itemWidth;
				this.m_colorTextBox_HSB_B.Width = this.m_itemWidth;

				this.panelRGB.Size = new Size(this.m_itemWidth, this.m_rgbPanelHeight);
				this.panelCMYK.Size = new Size(this.m_itemWidth, this.m_rgbPanelHeight);
				this.panelHSB.Size = new Size(this.m_itemWidth, this.m_rgbPanelHeight);
				if (this.m_colorMode == ColorMode.ALL)
				{
					this.Width = this.m_itemWidth * 3 + this._marginRight * 2;
				}
				else
				{
					this.Width = this.m_itemWidth;
				}
			}
		}

		/// <summary>
		/// The Contains checks make repeated assignments harmless, with no duplicate add and no
		/// failed remove. Removing the A box only hides it: its Value is still used as the alpha in
		/// every FromArgb call.
		/// </summary>
		public bool AlphaEnbaled
		{
			get
			{
				return this.m_alphaEnbaled;
			}
			set
			{
				this.m_alphaEnbaled = value;
				if (this.m_alphaEnbaled)
				{
					if (!this.panelRGB.Controls.Contains(this.m_colorTextBox_A))
					{
						this.panelRGB.Controls.Add(this.m_colorTextBox_A);
					}
				}
				else
				{
					if (this.panelRGB.Controls.Contains(this.m_colorTextBox_A))
					{
						this.panelRGB.Controls.Remove(this.m_colorTextBox_A);
					}
				}
			}
		}

		/// <summary>
		/// Always opens the R box, whatever the current mode.
		/// </summary>
		internal void FoucsRTextBox()
		{
			this.m_colorTextBox_RGB_R.ShowTextBox();
		}

		/// <summary>
		/// Opens the first box of the visible model. ALL picks R, and any other value of ColorMode
		/// does nothing.
		/// </summary>
		internal void FoucsTextBox()
		{
			switch (this.ColorMode)
			{
				case ColorMode.RGB:
					this.m_colorTextBox_RGB_R.ShowTextBox();
					break;
				case ColorMode.HSB:
					this.m_colorTextBox_HSB_H.ShowTextBox();
					break;
				case ColorMode.CMYK:
					this.m_colorTextBox_CMYK_C.ShowTextBox();
					break;
				case ColorMode.ALL:
					this.m_colorTextBox_RGB_R.ShowTextBox();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Cycles editing from R to C to H and back to R, depending on which of these three boxes
		/// has focus. If none of them is focused, nothing happens.
		/// </summary>
		internal void SwatchColorModeTextBox()
		{
			if (this.m_colorTextBox_RGB_R.Focused)
			{
				this.m_colorTextBox_CMYK_C.ShowTextBox();
				return;
			}
			if (this.m_colorTextBox_CMYK_C.Focused)
			{
				this.m_colorTextBox_HSB_H.ShowTextBox();
				return;
			}
			if (this.m_colorTextBox_HSB_H.Focused)
			{
				this.m_colorTextBox_RGB_R.ShowTextBox();
			}
		}

		/// <summary>
		/// Releases the container, then lets the base class dispose the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the three panels inside a flow panel with wrapping off, so they stay on one row.
		/// The 75 by 75 sizes set here are replaced by the constructor's runtime sizes.
		/// </summary>
		private void InitializeComponent()
		{
			this.flowLayoutPanel1 = new FlowLayoutPanel();
			this.panelRGB = new Panel();
			this.panelCMYK = new Panel();
			this.panelHSB = new Panel();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();

			this.flowLayoutPanel1.Controls.Add(this.panelRGB);
			this.flowLayoutPanel1.Controls.Add(this.panelCMYK);
			this.flowLayoutPanel1.Controls.Add(this.panelHSB);
			this.flowLayoutPanel1.Dock = DockStyle.Fill;
			this.flowLayoutPanel1.Location = new Point(0, 0);
			this.flowLayoutPanel1.Margin = new Padding(0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new Size(225, 100);
			this.flowLayoutPanel1.TabIndex = 0;
			this.flowLayoutPanel1.WrapContents = false;

			this.panelRGB.Location = new Point(0, 0);
			this.panelRGB.Margin = new Padding(0, 0, 5, 0);
			this.panelRGB.Name = "panelRGB";
			this.panelRGB.Size = new Size(75, 75);
			this.panelRGB.TabIndex = 0;

			this.panelCMYK.Location = new Point(80, 0);
			this.panelCMYK.Margin = new Padding(0, 0, 5, 0);
			this.panelCMYK.Name = "panelCMYK";
			this.panelCMYK.Size = new Size(75, 75);
			this.panelCMYK.TabIndex = 1;

			this.panelHSB.Location = new Point(160, 0);
			this.panelHSB.Margin = new Padding(0, 0, 5, 0);
			this.panelHSB.Name = "panelHSB";
			this.panelHSB.Size = new Size(75, 75);
			this.panelHSB.TabIndex = 2;

			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.flowLayoutPanel1);
			this.Name = "ColorSetting";
			this.Size = new Size(225, 100);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
