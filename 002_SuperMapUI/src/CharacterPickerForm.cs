/*
 * A modal dialog that shows the character codes from a start code to an end code, drawn in a
 * chosen font, as a grid of 32-pixel image cells, and reports which codes the user picked. On
 * construction, each code in the range gets a text-based symbol marker in a private Resources
 * marker library, named by a hex code string. Whenever the font or the range changes, the grid
 * cells are drawn again from those markers, pointed at the selected font. m_selectedCharacters
 * holds the selection shared by all members. Grid selection events rebuild it, and the
 * CharacterCode and SelectedCharacters setters write it and push it back into the grid with
 * m_isInitialize raised so the push does not feed back. GetSelectedSymbolMarker turns the
 * selection into markers, taken from the library or converted from the TrueType outline when the
 * check box is ticked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Globalization;
using System.Drawing.Drawing2D;
using SuperMap.Data;
using System.ComponentModel;

namespace SuperMap.UI
{
    // 选择字符的窗口
    internal class CharacterPickerForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Pixel edge of each grid cell and its bitmap. It sets the row height and, through the
        /// grid's client width divided by it, the column count. Halved, it gives the font size and
        /// the drawing point's position.
        /// </summary>
        private static int ImageSize = 32;

        private String m_selectedFontName;

        /// <summary>
        /// Selected character codes. After a grid selection change they are kept in ascending
        /// order; CharacterCode, SelectedCharacters and GetSelectedSymbolMarker read them.
        /// </summary>
        private List<short> m_selectedCharacters = null;

        private short m_startCharacter;

        private short m_endCharacter;

        /// <summary>
        /// 本地的字符符号资源
        /// </summary>
        private Resources m_resources;

        /// <summary>
        /// True while the code itself rebuilds or reselects grid cells. While it is true,
        /// m_dataGridView_SelectionChanged leaves m_selectedCharacters alone, so programmatic
        /// selection changes do not overwrite the list.
        /// </summary>
        private bool m_isInitialize;

        /// <summary>
        /// Fixed once in the constructor. A code's cell is column offset % ColumnCount and row
        /// offset / ColumnCount, where offset is the code minus m_startCharacter.
        /// </summary>
        private readonly int ColumnCount;

        /// <summary>
        /// Cached on first use by GetDefaultTextStyle and reused for every marker built afterwards.
        /// </summary>
        private TextStyle _textStyle;

        // 画符号的geopoint
        private GeoPoint _geoPoint;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label m_labelFontName;
        private ComboBoxFont m_comboBoxFontName;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.CheckBox m_isConverteToGeocheckBox;
        private System.Windows.Forms.DataGridView m_dataGridView;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="start">开始显示的字符编码</param>
        /// <param name="end">结束字符</param>
        /// <param name="fontName">初始化字体的名称</param>
        public CharacterPickerForm(Int16 start, Int16 end, String fontName)
        {
            // Must run first, because the grid's width read two lines below decides the column
            // count.
            InitializeComponent();
            // Replaces the designer row height of 23 so rows are square ImageSize cells.
            this.m_dataGridView.RowTemplate.Height = ImageSize;
            this.ColumnCount = m_dataGridView.ClientSize.Width / ImageSize;
            this.CreateDataGridViewColumn();

            // Must be non-null before the font combo box is set below, since the
            // SelectedIndexChanged handler and the FontName setter call Equals on it.
            m_selectedFontName = String.Empty;
            m_selectedCharacters = new List<short>();
            this.m_startCharacter = start;
            this.m_endCharacter = end;

            this.m_isInitialize = false;
            this.m_resources = new Resources();
            // The library is emptied first, so FillMarkerLibrary adds one marker for every code in
            // the range.
            this.m_resources.MarkerLibrary.Clear();
            this.FillMarkerLibrary();

            m_comboBoxFontName.InitializeFontComboBox();
            m_comboBoxFontName.DropDownHeight = Math.Min(m_comboBoxFontName.DropDownHeight, this.Height / 2);
            // The constructor draws no cells itself; the images are drawn by
            // m_comboBoxFontName_SelectedIndexChanged when the selection set here raises it.
            if (String.IsNullOrEmpty(fontName))
            {
                m_comboBoxFontName.SelectedIndex = 0;
            }
            else
            {
                this.m_comboBoxFontName.SelectedFontFamily = fontName;
            }

            // Clears any default cell selection so the dialog opens with nothing picked and OK
            // disabled.
            this.m_dataGridView.ClearSelection();
            this.SetButtonOKEnabled();
        }

        /// <summary>
        /// 初始化DataGridView
        /// </summary>
        private void CreateDataGridViewColumn()
        {
            // Raised while columns are replaced, so a SelectionChanged raised by Clear or Add
            // leaves the selection list intact.
            this.m_isInitialize = true;
            this.m_dataGridView.Columns.Clear();
            DataGridViewImageColumn imageColumn = null;
            for (int i = 0; i < this.ColumnCount; i++)
            {
                imageColumn = new DataGridViewImageColumn();
                imageColumn.Width = ImageSize;

                m_dataGridView.Columns.Add(imageColumn);
            }
            this.m_isInitialize = false;
        }

        private void FillMarkerLibrary()
        {
            SymbolMarker marker = null;
            String symbolCode = String.Empty;
            // Adds a marker only for codes the library does not already hold. Existing markers are
            // kept, and codes that leave the range are never removed.
            for (short i = m_startCharacter; i <= m_endCharacter; i++)
            {
                // The marker name is the code in this format. FillMarkerImage and
                // GetSelectedSymbolMarker build the same string to find the marker, so all three
                // formats must stay identical.
                symbolCode = String.Format(CultureInfo.CurrentCulture," 0x{0:X2} ", i);
                if (this.m_resources.MarkerLibrary.FindSymbol(symbolCode) == null)
                {
                    marker = this.ConvertToSymbolMarker((Char)i);
                    marker.Name = symbolCode;
                    this.m_resources.MarkerLibrary.Add(marker);
                }
            }
        }

        /// <summary>
        /// Builds a one-character text geometry at the symbol half size and converts it into a
        /// marker. The character's font comes from the cached default text style, and
        /// FillMarkerImage later replaces the font name on the marker's first element.
        /// </summary>
        private SymbolMarker ConvertToSymbolMarker(Char character)
        {
            GeoText text = new GeoText(new TextPart(character,
                new Point2D(UIBase.SymbolMarker.SYMBOL_HALF_SIZE, UIBase.SymbolMarker.SYMBOL_HALF_SIZE)), true);
            text.TextStyle = this.GetDefaultTextStyle();

            SymbolMarker result = new SymbolMarker();
            result.FromGeometry(text, UIBase.SymbolMarker.MARKERBOUDS);
            result.BasePoint = new Point2D(0.5, 0.5);
            result.Size = 100;
            for (int i = 0; i < result.Count; i++)
            {
                result[i].TextColor = Color.Black;
                result[i].IsTextColorFixed = false;
            }
            return result;
        }
        
        private TextStyle GetDefaultTextStyle()
        {
            // Created once. FontName is read only at that first call, so later font changes do not
            // reach this style.
            if (_textStyle == null)
            {
                _textStyle = ObjectsToolkit.DefaultTextStyle;
                _textStyle.FontName = FontName;
                _textStyle.FontHeight = UIBase.SymbolMarker.SYMBOL_INTER_SIZE;
            }

            return _textStyle;
        }

        /// <summary>
        /// Pushes m_selectedCharacters into the grid. It clears the grid selection, selects the
        /// cell of each code inside the range, and scrolls so the row of the first listed code is
        /// at the top. When the list is empty it does nothing and leaves the grid's selection as it
        /// is.
        /// </summary>
        private void ResetSelection()
        {
            if (this.m_selectedCharacters.Count > 0)
            {
                m_isInitialize = true;
                m_dataGridView.ClearSelection();
                List<Int16> list = new List<short>(m_selectedCharacters);
                int x = 0, y = 0;
                int movePositionY = (list[0] - this.m_startCharacter) / this.ColumnCount;
                foreach(Int16 item in list)
                {
                    if (item >= this.m_startCharacter && item <= m_endCharacter)
                    {
                        // Example with 14 columns and a start of 32: code 65 has offset 33, so it
                        // lands in column 5 of row 2.
                        x = (item - this.m_startCharacter) % this.ColumnCount;
                        y = (item - this.m_startCharacter) / this.ColumnCount;
                        m_dataGridView[x, y].Selected = true;
                    }
                }
                m_dataGridView.FirstDisplayedScrollingRowIndex = movePositionY;
                m_isInitialize = false;
            }
        }

        /// <summary>
        /// Returns one marker per selected code, in list order. With the conversion box checked,
        /// each marker is built from the font's TrueType outline and named with the hex code, and
        /// codes whose conversion returns null are left out. Otherwise the text-based marker is
        /// looked up in the local library by that name.
        /// </summary>
        public SymbolMarker[] GetSelectedSymbolMarker()
        {
            List<SymbolMarker> result = new List<SymbolMarker>();
            String symbolCode = String.Empty;
            SymbolMarker marker = null;
            foreach (Int16 item in m_selectedCharacters)
            {
                symbolCode = String.Format(CultureInfo.CurrentCulture, " 0x{0:X2} ", item);
                if (this.IsConverteToGeometry)
                {
                    marker = SymbolMarker.ConvertTrueTypeToMarker(this.FontName, item);
                    if (marker != null)
                    {
                        marker.Name = symbolCode;
                    }
                    else
                    {
                        continue;
                    }
                }
                else
                {
                    marker = this.m_resources.MarkerLibrary.FindSymbol(symbolCode) as SymbolMarker;
                }
                result.Add(marker);
            }
            return result.ToArray();
        }
        //公共属性
        public String FontName
        {
            get
            {
                return this.m_selectedFontName;
            }
            set
            {
                // Only moves the combo box selection. m_selectedFontName is updated by the combo
                // box's SelectedIndexChanged handler, and an unchanged name does nothing.
                if (!this.m_selectedFontName.Equals(value))
                {
                    this.m_comboBoxFontName.SelectedFontFamily = value;
                }
            }
        }

        public Int16 CharacterCode
        {
            get
            {
                // -1 means no character is selected.
                Int16 result = -1;
                if (this.m_selectedCharacters.Count > 0)
                {
                    result = this.m_selectedCharacters[0];
                }
                return result;
            }
            set
            {
                if (value >= m_startCharacter
                    && value <= m_endCharacter)
                {
                    // Out-of-range values are ignored. A single-entry list is overwritten in
                    // place; any other count, including several selections, is replaced by the one
                    // value.
                    if (m_selectedCharacters.Count != 1)
                    {
                        this.m_selectedCharacters.Clear();
                        this.m_selectedCharacters.Add(value);
                    }
                    else if (value != m_selectedCharacters[0])
                    {
                        this.m_selectedCharacters[0] = value;
                    }
                    // The grid selection is reapplied even when the value was already selected.
                    this.ResetSelection();
                }
            }
        }

        public Boolean IsConverteToGeometry
        {
            get
            {
                return this.m_isConverteToGeocheckBox.Checked;
            }
        }

        public Boolean ConvertingCheckBoxVisible
        {
            get
            {
                return this.m_isConverteToGeocheckBox.Visible;
            }
            set
            {
                this.m_isConverteToGeocheckBox.Visible = value;
            }
        }

        public Int16[] SelectedCharacters
        {
            get
            {
                return this.m_selectedCharacters.ToArray();
            }
            // Codes outside the range are dropped. A null array empties the list, and
            // ResetSelection then leaves the grid's cell selection unchanged.
            set
            {
                this.m_selectedCharacters.Clear();
                if (value != null)
                {
                    foreach (Int16 i in value)
                    {
                        if (i>= this.m_startCharacter && i<= this.m_endCharacter)
                        {
                            this.m_selectedCharacters.Add(i);
                        }
                    }
                }
                this.ResetSelection();
            }
        }

        public Int16 StartCharacter
        {
            get
            {
                return m_startCharacter;
            }
            set
            {
                // Negative values and the current value are ignored. A new start adds any missing
                // markers and redraws the grid. m_selectedCharacters survives the redraw because
                // it runs with m_isInitialize set, but the grid shows no selected cells until
                // ResetSelection runs.
                if (m_startCharacter != value
                    && value >= 0)
                {
                    m_startCharacter = value;
                    this.FillMarkerLibrary();
                    this.ResetDataGridView();
                }
            }
        }

        public Int16 EndCharacter
        {
            get
            {
                return this.m_endCharacter;
            }
            set
            {
                // Follows the same rules as StartCharacter.
                if (m_endCharacter != value
                    && value >= 0)
                {
                    m_endCharacter = value;
                    this.FillMarkerLibrary();
                    this.ResetDataGridView();
                }
            }
        }

        public Boolean MultiSelect
        {
            get
            {
                return this.m_dataGridView.MultiSelect;
            }
            set
            {
                this.m_dataGridView.MultiSelect = value;
            }
        }


        //事件
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Acts only when the combo box names a different family. It stores the name and redraws
        /// every cell in that font. When the combo box has focus, it reselects the stored codes,
        /// because the redraw cleared the grid's selection. Errors go to TraceMessage.
        /// </summary>
        private void m_comboBoxFontName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.m_selectedFontName.Equals(this.m_comboBoxFontName.SelectedFontFamily))
                {
                    this.m_selectedFontName = this.m_comboBoxFontName.SelectedFontFamily;
                    this.ResetDataGridView();

                    if (m_comboBoxFontName.Focused)
                    {
                        this.ResetSelection();
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        /// <summary>
        /// Rebuilds all rows. For each code it draws a cell bitmap, adds a row when the code's row
        /// index passes the last row, and stores the code in the cell's Tag, which SelectionChanged
        /// reads back. Cells after the last code in the final row get a blank background bitmap and
        /// no Tag.
        /// </summary>
        private void ResetDataGridView()
        {
            try
            {
                // Keeps SelectionChanged from clearing m_selectedCharacters while rows are removed
                // and added.
                this.m_isInitialize = true;
                this.Cursor = Cursors.WaitCursor;
                this.m_dataGridView.Rows.Clear();
                Font font = this.GetCurrentSelectedFont();

                Bitmap bitmap = null;
                Int32 columnPositionY = 0, rowPositionX = 0;
                for (Int16 i = this.m_startCharacter; i <= m_endCharacter; i++)
                {
                    bitmap = FillMarkerImage(font, i, ImageSize, false);
                    columnPositionY = (i - this.m_startCharacter) / this.ColumnCount;
                    rowPositionX = (i - this.m_startCharacter) % this.ColumnCount;
                    if (columnPositionY > this.m_dataGridView.Rows.Count - 1)
                    {
                        this.m_dataGridView.Rows.Add(1);
                    }
                    this.m_dataGridView[rowPositionX, columnPositionY].Value = bitmap;
                    this.m_dataGridView[rowPositionX, columnPositionY].Tag = i;
                }
                // Example: 14 columns and codes 32 to 126 give 95 codes in 7 rows, or 98 cells.
                // The last code sits in column 10 of row 6, so columns 11 to 13 of that row get
                // the blank bitmap.
                int count = this.ColumnCount * this.m_dataGridView.Rows.Count;
                if (count > m_endCharacter - m_startCharacter + 1)
                {
                    bitmap = new System.Drawing.Bitmap(ImageSize, ImageSize);
                    ObjectsToolkit.DrawBackground(bitmap, false);
                    for (int i = rowPositionX +1; i < this.ColumnCount; i ++)
                    {
                        this.m_dataGridView[i, columnPositionY].Value = bitmap;
                    }
                }

                this.Cursor = Cursors.Default;
                this.m_isInitialize = false;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Draws one code into a new square bitmap of imageSize: the background, an optional
        /// one-pixel black border, then the library marker drawn on the shared GeoPoint by its ID.
        /// A missing marker, or one with other than one element, leaves only the background. Any
        /// exception is reported and the bitmap drawn so far is returned.
        /// </summary>
        internal Bitmap FillMarkerImage(Font font, Int16 i, int imageSize, Boolean showRectangle)
        {
            Graphics g = null;
            Bitmap image = new System.Drawing.Bitmap(imageSize, imageSize);
            try
            {
                ObjectsToolkit.DrawBackground(image, false);
                g = Graphics.FromImage(image);
                if (showRectangle)
                {
                    g.DrawRectangle(new Pen(Brushes.Black), new Rectangle(0, 0, imageSize - 1, imageSize - 1));
                }
                string symbolCode = String.Format(CultureInfo.CurrentCulture," 0x{0:X2} ", i);
                SymbolMarker marker = this.m_resources.MarkerLibrary.FindSymbol(symbolCode) as SymbolMarker;
                if (marker != null && marker.Count == 1)
                {
                    // Setting the first element's font before each draw lets the same library
                    // marker render in whichever font is selected.
                    marker[0].FontName = font.Name;
                    // The same GeoPoint is reused for every cell; only its style's marker ID
                    // changes per call.
                    Geometry geometry = this.GeoPoint;
                    geometry.Style.MarkerSymbolID = marker.ID;
                    Toolkit.Draw(geometry, this.m_resources, image);
                    // Pixels in the window color become transparent.
                    image.MakeTransparent(SystemColors.Window);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            // The Graphics is disposed after the try/catch, whether or not drawing failed.
            if (g != null)
            {
                g.Dispose();
                g = null;
            }
            return image;
        }

        /// <summary>
        /// Created on first use at the cell center, (16, 16) for 32-pixel cells, with a black line
        /// color and a marker size of 8 by 8 (32 / 2 / 2).
        /// </summary>
        private GeoPoint GeoPoint
        {
            get
            {
                if (this._geoPoint == null)
                {
                    this._geoPoint = new GeoPoint(new Point2D(ImageSize / 2, ImageSize / 2));
                    this._geoPoint.Style = ObjectsToolkit.DefaultGeoStyle;
                    this._geoPoint.Style.LineColor = Color.Black;
                    this._geoPoint.Style.MarkerSize = new Size2D(ImageSize / 2 / 2, ImageSize / 2 / 2);
                }
                return this._geoPoint;
            }
        }

        private Font GetCurrentSelectedFont()
        {
           // Font size is half the cell edge, 16 for 32-pixel cells, in the family named by
           // m_selectedFontName.
           return ComboBoxFont.GetFont(new FontFamily(this.m_selectedFontName), CharacterPickerForm.ImageSize / 2);
        }

        private void m_dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Only user-driven changes rebuild the list. Each selected cell whose Tag parses
                // as Int16 adds its code, so blank padding cells are skipped.
                if (!this.m_isInitialize)
                {
                    this.m_selectedCharacters.Clear();
                    Int16 code = -1;
                    foreach (DataGridViewCell cell in this.m_dataGridView.SelectedCells)
                    {
                        if(cell.Tag != null
                            && Int16.TryParse(cell.Tag.ToString(), out code))
                        {
                            m_selectedCharacters.Add(code);
                        }
                    }
                }
                // Sorting runs in both cases, so CharacterCode returns the lowest selected code
                // and ResetSelection scrolls to its row.
                m_selectedCharacters.Sort();
                SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void SetButtonOKEnabled()
        {
            // OK is enabled only while at least one code is selected.
            m_buttonOK.Enabled = m_selectedCharacters.Count > 0;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Designer layout. OK starts disabled, the grid selects single cells with MultiSelect off,
        /// and the form has a fixed size and opens centered on its parent.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelFontName = new System.Windows.Forms.Label();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_isConverteToGeocheckBox = new System.Windows.Forms.CheckBox();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_comboBoxFontName = new ComboBoxFont();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelFontName
            // 
            this.m_labelFontName.AutoSize = true;
            this.m_labelFontName.Location = new System.Drawing.Point(10, 15);
            this.m_labelFontName.Name = "m_labelFontName";
            this.m_labelFontName.Size = new System.Drawing.Size(59, 12);
            this.m_labelFontName.TabIndex = 0;
            this.m_labelFontName.Text = Properties.StringResources.String_GeometryPropertyTextControl_LabelFontName;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Enabled = false;
            this.m_buttonOK.Location = new System.Drawing.Point(324, 216);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = Properties.StringResources.String_Button_OK;
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(405, 216);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = Properties.StringResources.String_Button_Cancel;
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_isConverteToGeocheckBox
            // 
            this.m_isConverteToGeocheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_isConverteToGeocheckBox.AutoSize = true;
            this.m_isConverteToGeocheckBox.Location = new System.Drawing.Point(14, 220);
            this.m_isConverteToGeocheckBox.Name = "m_isConverteToGeocheckBox";
            this.m_isConverteToGeocheckBox.Size = new System.Drawing.Size(84, 16);
            this.m_isConverteToGeocheckBox.TabIndex = 6;
            this.m_isConverteToGeocheckBox.Text = Properties.StringResources.String_ConverteToGeometry;
            this.m_isConverteToGeocheckBox.UseVisualStyleBackColor = true;
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeColumns = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridView.ColumnHeadersHeight = 32;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dataGridView.ColumnHeadersVisible = false;
            this.m_dataGridView.Location = new System.Drawing.Point(12, 38);
            this.m_dataGridView.MultiSelect = false;
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.m_dataGridView.ShowCellErrors = false;
            this.m_dataGridView.ShowEditingIcon = false;
            this.m_dataGridView.ShowRowErrors = false;
            this.m_dataGridView.Size = new System.Drawing.Size(468, 167);
            this.m_dataGridView.TabIndex = 7;
            this.m_dataGridView.SelectionChanged += new System.EventHandler(this.m_dataGridView_SelectionChanged);
            // 
            // m_comboBoxFontName
            // 
            this.m_comboBoxFontName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxFontName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_comboBoxFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFontName.FormattingEnabled = true;
            this.m_comboBoxFontName.Location = new System.Drawing.Point(82, 12);
            this.m_comboBoxFontName.Name = "m_comboBoxFontName";
            this.m_comboBoxFontName.SelectedFontFamily = "";
            this.m_comboBoxFontName.Size = new System.Drawing.Size(398, 20);
            this.m_comboBoxFontName.TabIndex = 1;
            this.m_comboBoxFontName.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFontName_SelectedIndexChanged);
            // 
            // CharacterPickerForm
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(492, 251);
            this.Controls.Add(this.m_dataGridView);
            this.Controls.Add(this.m_isConverteToGeocheckBox);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_comboBoxFontName);
            this.Controls.Add(this.m_labelFontName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CharacterPickerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Properties.StringResources.String_CharacterPickerForm_FormText;
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
