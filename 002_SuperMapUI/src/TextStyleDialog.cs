/*
 * Wraps a text style editing form in a dialog class. The instance properties all read and write
 * the control inside one form that the constructor creates. The static ShowDialog overloads
 * instead build a new form for each call, fill it, show it modally and return the edited style or
 * geometry only when the user confirms with OK. An owner-drawn combo box lists the installed font
 * families, which are enumerated once into a static list shared by every instance. An event-args
 * type carries a TextStyle for style-change notifications.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using System.Drawing;

namespace SuperMap.UI
{
	/// <summary>
	/// TextStyleDialog 设置文本风格的对话框窗
	/// 封装了TextStyleCtrl的属性
	/// </summary>
	[ToolboxBitmap(typeof(TextStyleDialog))]
	public class TextStyleDialog : DialogBase
	{
		// --Global variable declaration area.
		TextStyleInternalForm m_textStyleForm;
		/// <summary>
		/// Constructor document 构造函数
		/// </summary>
		public TextStyleDialog()
		{
			// The form is created once and lives as long as the dialog. It is handed to the base
			// class through Form, and every property below goes through its TextStyleControl, so
			// values set before ShowDialog are what the form opens with.
			m_textStyleForm = new TextStyleInternalForm();
			this.Form = m_textStyleForm;
		}

		/// <summary>
		/// Dialog's geometry object.对话框中的Geometry对象
		/// </summary>
		public SuperMap.Data.GeoText GeoText
		{
			get
			{
				// Reads straight from the control, so after the user clicks OK this returns
				// whatever the user edited, not a stored copy.
				return m_textStyleForm.TextStyleControl.GeoText;
			}
			set
			{				
				m_textStyleForm.TextStyleControl.GeoText = value;
			}
		}

		/// <summary>
		/// Can the properties editable.属性是否可编辑
		/// </summary>
		public bool Editable
		{
			get
			{
				return m_textStyleForm.TextStyleControl.Editable;
			}
			set
			{
				m_textStyleForm.TextStyleControl.Editable = value;
			}
		}

		/// <summary>
		/// Link datasets of geometry objects.几何对象的数据集链接
		/// </summary>
		public object MapObject
		{
			get
			{
				return m_textStyleForm.TextStyleControl.MapObject;
			}
			set
			{
				m_textStyleForm.TextStyleControl.MapObject = value;
			}
		}

		/// <summary>
		/// Dialog's Sample text.对话框中的示例文本
		/// </summary>
		public string SampleText
		{
			get
			{
				return m_textStyleForm.TextStyleControl.SampleText;
			}
			set
			{
				m_textStyleForm.TextStyleControl.SampleText = value;
			}
		}

		/// <summary>
		/// TextStyle of the dialog.文本风格
		/// </summary>
		public SuperMap.Data.TextStyle TextStyle
		{
			get
			{
				return m_textStyleForm.TextStyleControl.TextStyle;
			}
			set
			{
				m_textStyleForm.TextStyleControl.TextStyle = value;
			}
		}

		/// <summary>
		///Whether the label of text.是否专题分段标注
		/// </summary>
		public bool IsThemeText
		{
			get
			{
				return m_textStyleForm.TextStyleControl.IsThemeText;
			}
			set
			{
				m_textStyleForm.TextStyleControl.IsThemeText = value;
			}
		}

		/// <summary>
		/// Whether the 3D text. 是否是三维文本
		/// </summary>
		public bool IsText3D
		{
			get
			{
				return m_textStyleForm.TextStyleControl.IsText3D;
			}
			set
			{
				m_textStyleForm.TextStyleControl.IsText3D = value;
			}
		}

		/// <summary>
		/// ShowDialog method Displays the dialog box.显示对话框
		/// </summary>
		/// <returns>如果单击的是OK返回对话框结果OK,否则为Cancel</returns>
		public new System.Windows.Forms.DialogResult ShowDialog()
		{
			// Because of the new modifier this only hides the base method, so a call made through
			// a DialogBase-typed reference binds to the base version instead of this one.
			return m_textStyleForm.ShowDialog();
		}
		/// <summary>
		/// ShowDialog method Displays the dialog box.显示对话框
		/// </summary>
		/// <returns>如果单击的是OK返回对话框结果OK,否则为Cancel</returns>
		public new System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.IWin32Window owner)
		{
			return m_textStyleForm.ShowDialog(owner);
		}

		/// <summary>
		/// Releases the form the dialog owns, as the other dialogs do.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Setting the field to null makes a second Dispose(true) skip the form. When disposing
			// is false, only base.Dispose runs.
			if (disposing && m_textStyleForm != null)
			{
				m_textStyleForm.Dispose();
				m_textStyleForm = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Displays the dialog box.显示对话框
		/// </summary>
		/// <param name="textStyle">文本风格对象</param>
		/// <param name="isThemeText">bool值、是否是专题化文本</param>
		/// <param name="is3DText">布尔值、是否是三维文本</param>
		/// <returns>SuperMap.Data.TextStyle</returns>
		public static SuperMap.Data.TextStyle ShowDialog(SuperMap.Data.TextStyle textStyle, bool isThemeText, bool is3DText)
		{
			// Each call builds its own form and does not touch any TextStyleDialog instance.
			// Cancel, or any result other than OK, leaves retTextStyle null, so callers must treat
			// null as "no change".
			SuperMap.Data.TextStyle retTextStyle = null;
			TextStyleInternalForm dlg = new TextStyleInternalForm();
			dlg.TextStyleControl.TextStyle = textStyle;
			dlg.TextStyleControl.IsThemeText = isThemeText;
			dlg.TextStyleControl.IsText3D = is3DText;
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				retTextStyle = dlg.TextStyleControl.TextStyle;
			}
			return retTextStyle;
		}
        /// <summary>
        ///Displays the dialog box. 显示对话框
        /// </summary>
        /// <param name="textStyle">文本风格对象</param>
        /// <param name="isThemeText">布尔值、是否是专题化文本</param>
        /// <param name="is3DText">布尔值、是否是三维文本</param>
        /// <param name="mapObject">几何对象的数据集链接</param>
        /// <returns></returns>
		public static SuperMap.Data.TextStyle ShowDialog(SuperMap.Data.TextStyle textStyle, bool isThemeText, bool is3DText,object mapObject)
		{
			// Works like the three-argument overload, but also assigns mapObject to the control
			// after the style and flags are set.
			SuperMap.Data.TextStyle retTextStyle = null;
			TextStyleInternalForm dlg = new TextStyleInternalForm();
			dlg.TextStyleControl.TextStyle = textStyle;
			dlg.TextStyleControl.IsThemeText = isThemeText;
			dlg.TextStyleControl.IsText3D = is3DText;
			dlg.TextStyleControl.MapObject = mapObject;
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				retTextStyle = dlg.TextStyleControl.TextStyle;
			}
			return retTextStyle;
		}

		/// <summary>
		///Displays the dialog box.显示对话框
		/// </summary>
		/// <param name="geoText">几何对象</param>
		/// <param name="isThemeText">布尔值、是否是专题化文本</param>
		/// <param name="is3DText">布尔值、是否是三维文本</param>
		/// <returns>SuperMap.Data.GeoText几何对象</returns>
		public static SuperMap.Data.GeoText ShowDialog(SuperMap.Data.GeoText geoText, bool isThemeText, bool is3DText)
		{
			// Edits a geometry instead of a bare style. On OK it returns the control's GeoText,
			// and on any other result it returns null.
			SuperMap.Data.GeoText retGeoText = null;
			TextStyleInternalForm dlg = new TextStyleInternalForm();
			dlg.TextStyleControl.GeoText = geoText;
			dlg.TextStyleControl.IsThemeText = isThemeText;
			dlg.TextStyleControl.IsText3D = is3DText;
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				retGeoText = dlg.TextStyleControl.GeoText;
			}
			return retGeoText;
		}
		/// <summary>
		///Displays the dialog box.显示对话框
		/// </summary>
		/// <param name="geoText">几何对象</param>
		/// <param name="isThemeText">布尔值、是否是专题化文本</param>
		/// <param name="is3DText">布尔值、是否是三维文本</param>
		/// <param name="mapObject">几何对象的数据集链接</param>
		/// <returns>SuperMap.Data.GeoText几何对象</returns>
		public static SuperMap.Data.GeoText ShowDialog(SuperMap.Data.GeoText geoText, bool isThemeText, bool is3DText,object mapObject)
		{
			// The GeoText variant with a map object. The object is assigned last, and the result
			// is null unless the dialog closes with OK.
			SuperMap.Data.GeoText retGeoText = null;
			TextStyleInternalForm dlg = new TextStyleInternalForm();
			dlg.TextStyleControl.GeoText = geoText;
			dlg.TextStyleControl.IsThemeText = isThemeText;
			dlg.TextStyleControl.IsText3D = is3DText;
			dlg.TextStyleControl.MapObject = mapObject;
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				retGeoText = dlg.TextStyleControl.GeoText;
			}
			return retGeoText;
		}
	}
	/// <summary>
	/// Owner-drawn combo box listing the installed font families.
	/// </summary>
	internal class ComboBoxFont : System.Windows.Forms.ComboBox
	{
		//只枚举一次
		private static System.Collections.Generic.List<System.Drawing.FontFamily> g_currentFontFamilies;
		/// <summary>
		/// OwnerDrawVariable makes the combo box raise MeasureItem for each item and leaves all
		/// painting to DrawItem. The 16-pixel base item height is passed through
		/// ObjectsToolkit.GetHighDPIValue.
		/// </summary>
		public ComboBoxFont()
			: base()
		{
			ItemHeight = ObjectsToolkit.GetHighDPIValue(16);
			this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.DrawItem += new System.Windows.Forms.DrawItemEventHandler(_ComboBoxFont_DrawItem);
			this.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(_ComboBoxFont_MeasureItem);
		}
		private static void EnumFontFamilies()
		{
			try
			{
				// The null check means the font scan runs at most once for all combo boxes. If it
				// throws after the list is created, the list keeps whatever was added, and later
				// calls do not retry because the field is no longer null.
				if (null == g_currentFontFamilies)
				{
					g_currentFontFamilies = new System.Collections.Generic.List<System.Drawing.FontFamily>();
					System.Drawing.Text.InstalledFontCollection fonts = new System.Drawing.Text.InstalledFontCollection();
					foreach (System.Drawing.FontFamily fontFamily in fonts.Families)
					{
						g_currentFontFamilies.Add(fontFamily);
					}
				}
			}
			catch (System.Exception exception)
			{
				// Errors are reported through TraceMessage.Show and swallowed. The combo box then
				// simply shows fewer or no fonts.
				TraceMessage.Show(exception);
			}
		}
		/// <summary>
		/// 按字体族可用的样式创建字体
		/// </summary>
		internal static System.Drawing.Font GetFont(System.Drawing.FontFamily fontFamily, float fontSize)
		{
			System.Drawing.Font font = null;
			try
			{
				// Tries Regular, Bold, Italic, Underline, then Strikeout, and the first style the
				// family supports wins. For example, a family that offers only Bold and Italic
				// gets a Bold font. If none match, the family is tried with the default style. Any
				// exception, including a null family, leaves the result null.
				if (true == fontFamily.IsStyleAvailable(System.Drawing.FontStyle.Regular))
				{
					font = new System.Drawing.Font(fontFamily, fontSize, System.Drawing.FontStyle.Regular);
				}
				else
				{
					if (true == fontFamily.IsStyleAvailable(System.Drawing.FontStyle.Bold))
					{
						font = new System.Drawing.Font(fontFamily, fontSize, System.Drawing.FontStyle.Bold);
					}
					else
					{
						if (true == fontFamily.IsStyleAvailable(System.Drawing.FontStyle.Italic))
						{
							font = new System.Drawing.Font(fontFamily, fontSize, System.Drawing.FontStyle.Italic);
						}
						else
						{
							if (true == fontFamily.IsStyleAvailable(System.Drawing.FontStyle.Underline))
							{
								font = new System.Drawing.Font(fontFamily, fontSize, System.Drawing.FontStyle.Underline);
							}
							else
							{
								if (true == fontFamily.IsStyleAvailable(System.Drawing.FontStyle.Strikeout))
								{
									font = new System.Drawing.Font(fontFamily, fontSize, System.Drawing.FontStyle.Strikeout);
								}
								else
								{
									font = new System.Drawing.Font(fontFamily, fontSize);
								}
							}
						}
					}
				}				
			}
			catch (System.Exception exception)
			{
				TraceMessage.Show(exception);
			}
			return font;
		}
		private void _ComboBoxFont_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			try
			{
				// An index of -1 is raised when there is no item to paint, for example when the
				// list is empty, so nothing is drawn.
				if (e.Index >= 0)
				{
					// Items must be ComboBoxItemObject wrappers whose Data holds a FontFamily.
					// Anything else turns into null here or below, the dereference throws, and the
					// catch reports it.
					SuperMap.UI.ComboBoxItemObject comboBoxItemObject = (this.Items[e.Index] as SuperMap.UI.ComboBoxItemObject);
					e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
					// The bounds are filled with e.BackColor so that the selection highlight
					// shows. The brush is disposed at once because one is created for every item
					// painted.
					System.Drawing.Brush brush = new System.Drawing.SolidBrush(e.BackColor);
					e.Graphics.FillRectangle(brush, e.Bounds);
					brush.Dispose();

					System.Drawing.FontFamily fontFamily = comboBoxItemObject.Data as System.Drawing.FontFamily;
					// Draws the family name in the control's own Font, not in that family, at the
					// top-left corner of the item bounds.
					System.Windows.Forms.TextRenderer.DrawText(e.Graphics, fontFamily.Name, this.Font, e.Bounds.Location, e.ForeColor);
				}
			}
			catch (System.Exception exception)
			{
				TraceMessage.Show(exception);
			}
		}

		private void _ComboBoxFont_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
		{
			try
			{
				if (e.Index >= 0)
				{
					SuperMap.UI.ComboBoxItemObject comboBoxItemObject = (this.Items[e.Index] as SuperMap.UI.ComboBoxItemObject);
					// Width comes from measuring the item's Name in the control's Font, and the
					// item height is left at its default. For example, a measured width of 120.4
					// becomes ItemWidth 120, and DropDownWidth is raised to 135 if it was smaller.
					// The drop-down only grows, so it ends up as wide as the widest name plus 15.
					System.Drawing.SizeF sizeF = e.Graphics.MeasureString(comboBoxItemObject.Name, this.Font);
					e.ItemWidth = System.Convert.ToInt32(System.Math.Abs(sizeF.Width));
					int gap = 15;
					if (DropDownWidth < e.ItemWidth + gap)
					{
						DropDownWidth = e.ItemWidth + gap;
					}
				}
			}
			catch (System.Exception exception)
			{
				TraceMessage.Show(exception);
			}
		}
		/// <summary>
		/// 当前选中的字体名
		/// </summary>
		public string SelectedFontFamily
		{
			get
			{
				string data = string.Empty;
				try
				{
			   		// Returns the combo box Text, which holds whatever is typed or shown and need
			   		// not match any listed family. If reading it throws, the result is an empty
			   		// string.
			   		data = this.Text;
				}
				catch (System.Exception exception)
				{
					TraceMessage.Show(exception);
				}
				return data;
			}
			set
			{
				try
				{
					this.Text = value;					
				}
				catch (System.Exception exception)
				{
					TraceMessage.Show(exception);
				}
			}
		}
		/// <summary>
		/// 初始化字体DropDownList
		/// </summary>
		public void InitializeFontComboBox()
		{
			try
			{
				// Clearing first lets this method be called again without duplicating entries. The
				// shared list is filled on first use and reused afterwards.
				this.Items.Clear();
				EnumFontFamilies();
				foreach (System.Drawing.FontFamily fontFamily in g_currentFontFamilies)
				{
					// Each family is wrapped with its Name as the display name. DrawItem reads
					// Data back as a FontFamily, and MeasureItem measures Name.
					SuperMap.UI.ComboBoxItemObject item = new SuperMap.UI.ComboBoxItemObject(fontFamily, fontFamily.Name);
					this.Items.Add(item);
				}
			}
			catch (System.Exception exception)
			{
				TraceMessage.Show(exception);
			}
		}
	}
	/// <summary>
	/// 文字风格改变的事件委托。
	/// </summary>
	/// <param name="sender">发送消息的类。</param>
	/// <param name="e">文字风格改变的消息。</param>
	public delegate void TextStyleChangedEventHandler(object sender, TextStyleChangedEventArgs e);

	/// <summary>
	/// 文本类型更改事件的数据
	/// </summary>
	public class TextStyleChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Holds the style passed to the constructor. It is exposed read-only, so handlers cannot
		/// replace it on the event args.
		/// </summary>
		private SuperMap.Data.TextStyle m_textStyle;
		/// <summary>
		/// TextStyleChangedEventArgs构造函数
		/// </summary>
		/// <param name="textStyle">Event的参数对象</param>
		public TextStyleChangedEventArgs(SuperMap.Data.TextStyle textStyle)
		{
			m_textStyle = textStyle;
		}

		/// <summary>
		/// 表示文本类型的类属性。
		/// </summary>
		public SuperMap.Data.TextStyle TextStyle
		{
			get
			{
				return m_textStyle;
			}
		}
	}
}
