/*
 * Shows the swatches of a ColorLibrary as one top-level node per swatch, with the swatch in the
 * node's Tag and node order matching library order, so one index names the same entry in both.
 * Setting ColorLibrary rebuilds the nodes, while the create, import, replace and delete methods
 * change the library and the nodes together, most of them also setting Modified. Swatches made
 * from an image, a CSV file or another library file pass through Split, and each returned swatch
 * becomes its own entry. The selected node is marked by its BackColor, tracked in
 * _lastSelectedTreeNode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text;

namespace SuperMap.UI
{
    class ColorTreeView : TreeView
    {
        /// <summary>
        /// Label editing lets users rename swatches through OnAfterLabelEdit; every node uses image
        /// index 0, the single swatch image added here, and the row height and image size are
        /// passed through ObjectsToolkit's high-DPI helpers.
        /// </summary>
        public ColorTreeView()
        {
            LabelEdit = true;
            FullRowSelect = true;
            ShowLines = false;
            ShowRootLines = false;
            ShowPlusMinus = false;
            BorderStyle = BorderStyle.None;
            BackColor = ColorParameter.StyleLightBackColor;
            ItemHeight = 24;
            HideSelection = true;
           
            Modified = false;
            ImageList = new ImageList();
            ImageList.ImageSize = new Size(16, 16);
            ImageList.ColorDepth = ColorDepth.Depth32Bit;
            ImageList.Images.Add(SuperMap.UI.Properties.ControlsResources.Image_ColorButton_Swatch2);
            ItemHeight = ObjectsToolkit.GetHighDPIValue(ItemHeight);
            ImageList.ImageSize = ObjectsToolkit.GetHighDPISize(ImageList.ImageSize);
        }

        /// <summary>
        /// Drops each top-level node's reference to its swatch before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            foreach (TreeNode node in Nodes)
            {
                node.Tag = null;
            }
            base.Dispose(disposing);
        }

        private class ColorAndTimes
        {
            public System.Drawing.Color color;
            public int times;
        }

        /// <summary>
        /// Orders ColorAndTimes pairs, each a distinct pixel color and its pixel count, by count
        /// ascending; NewSwatchFromImage reverses the sorted list to get the most frequent colors
        /// first.
        /// </summary>
        private class ColorTimesComparer : Comparer<ColorAndTimes>
        {
            public override int Compare(ColorAndTimes x, ColorAndTimes y)
            {
                return x.times - y.times;
            }
        }
        #region 字段

        /// <summary>
        /// Next number tried for an untitled swatch name; NewSwatch advances it on every attempt,
        /// and nothing here resets it.
        /// </summary>
        private int _nameCount = 1;

        #endregion 字段

        private ColorLibrary m_colorLibrary;
        private bool m_modified;
        /// <summary>
        /// Node now painted with the selection color, so OnAfterSelect can reset it when the
        /// selection moves.
        /// </summary>
        private TreeNode _lastSelectedTreeNode;

        #region 属性

        /// <summary>
        /// Assigning a library replaces every node at once through RefreshColorLibrary.
        /// </summary>
        internal ColorLibrary ColorLibrary
        {
            get
            {
                return m_colorLibrary;
            }
            set
            {
                m_colorLibrary = value;
                RefreshColorLibrary();
            }
        }

        /// <summary>
        /// Starts false and is set true by renaming, creating, importing and deleting swatches
        /// here; the setter is private, so outside code can only read it.
        /// </summary>
        internal bool Modified
        {
            get
            {
                return m_modified;
            }
            private set
            {
                m_modified = value;
            }
        }

        #endregion 属性

        #region 方法

        /// <summary>
        /// The selection is cleared before the nodes are removed, then one node per swatch is
        /// appended in library order, which sets up the index match other methods rely on, and the
        /// first node is selected if there is one.
        /// </summary>
        private void RefreshColorLibrary()
        {
            SelectedNode = null;
            Nodes.Clear();
            foreach (ColorSwatch colorSwatch in m_colorLibrary)
            {
                AddColorSwatchNode(colorSwatch);
            }
            if (Nodes.Count > 0)
            {
                SelectedNode = Nodes[0];
            }
        }

        /// <summary>
        /// Builds the name from the untitled caption, the swatch word and _nameCount, rescanning
        /// the whole library after each clash with the next number. For example, with _nameCount at
        /// 1 and a swatch already using number 1, that try clashes, 2 is tried and kept, and
        /// _nameCount ends at 3. The empty swatch is then appended to both library and tree.
        /// </summary>
        internal void NewSwatch()
        {
            ColorSwatch colorSwatch = new ColorSwatch();
            string caption = SuperMap.UI.Properties.StringResources.String_UntitledName;
            string colorSwatchString = SuperMap.UI.Properties.StringResources.String_ColorButton_ColorSwatch;
            string newName = caption + colorSwatchString + (_nameCount++).ToString();
            bool isHave = false;
            do
            {
                isHave = false;
                foreach (ColorSwatch colorSwatchTemp in m_colorLibrary)
                {
                    if (colorSwatchTemp.Name == newName)
                    {
                        isHave = true;
                        newName = caption + colorSwatchString + (_nameCount++).ToString();
                        break;
                    }
                }
            }
            while (isHave);
            colorSwatch.Name = newName;
            m_colorLibrary.Add(colorSwatch);
            AddColorSwatchNode(colorSwatch);
            Modified = true;
        }

        internal void NewSwatchFromImage()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = SuperMap.UI.Properties.StringResources.String_PictureFileFilter;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Bitmap sourceImage = new Bitmap(openFileDialog.FileName);

                // Images over 1280 pixels wide or 1024 high are refused with their size shown, and
                // the method calls itself to open the file dialog again.
                if (sourceImage.Width > 1280 || sourceImage.Height > 1024)
                {
                    MessageBox.Show(String.Format(SuperMap.UI.Properties.StringResources.String_ColorButton_MessageBox_ImportPictureSizeError, sourceImage.Width, sourceImage.Height), SuperMap.UI.Properties.StringResources.String_MessageBoxCaption);
                    NewSwatchFromImage();
                    return;
                }

               
                ImageToColorSettingForm imageToColorSettingForm = new ImageToColorSettingForm();
                
                imageToColorSettingForm.ImportImage = sourceImage; 
                if (imageToColorSettingForm.ShowDialog(this.FindForm()) == DialogResult.OK)
                {


                    Dictionary<Color, int> colorAndTimes = new Dictionary<Color, int>();

                    bool isSortByimes = true;
                    
                    isSortByimes = imageToColorSettingForm.FilterNearColor;
                    // The setting is squared and divided by 10000 to give a fraction of all
                    // pixels: a setting of 10 gives 10 * 10 / 10000 = 0.01, so on a 100 by 100
                    // image a color needs 100 pixels to be kept.
                    double minAreaPrecent = imageToColorSettingForm.MinAreaPrecent * imageToColorSettingForm.MinAreaPrecent / 10000.0;
                    int tolerance = imageToColorSettingForm.FilterValue;

                    for (int row = 0; row < sourceImage.Height; row++)
                    {
                        for (int col = 0; col < sourceImage.Width; col++)
                        {
                            // Alpha is forced to 255, so pixels that differ only in transparency
                            // are counted as one color.
                            Color color = Color.FromArgb(255, sourceImage.GetPixel(col, row));
                            if (colorAndTimes.ContainsKey(color) == false)
                            {
                                colorAndTimes[color] = 1;
                            }
                            else
                            {
                                colorAndTimes[color]++;
                            }
                        }
                    }

                    // Truncated toward zero; a fraction of 0 lets every color through.
                    int colorCounts = (int)(sourceImage.Height * sourceImage.Width * minAreaPrecent);
                    ColorSwatch colorSwatchFromImage = new ColorSwatch();

                    ColorCell colorCell = null;
                    // With near-color filtering, distinct colors are visited from most to least
                    // frequent, and one within tolerance of a color already kept adds its count to
                    // that color instead of being kept. For example, with tolerance 10, a red seen
                    // 500 times is kept first and a red 3 off per channel seen 40 times is folded
                    // in, giving 540. The threshold is then applied to these merged counts.
                    if (isSortByimes)
                    {
                        List<ColorAndTimes> colorTimes = new List<ColorAndTimes>();
                        ColorAndTimes tempColorTimes = null;
                        foreach (Color color in colorAndTimes.Keys)
                        {
                            tempColorTimes = new ColorAndTimes();
                            tempColorTimes.color = color;
                            tempColorTimes.times = colorAndTimes[color];
                            colorTimes.Add(tempColorTimes);
                        }
                        ColorTimesComparer timesComparer = new ColorTimesComparer();
                        colorTimes.Sort(timesComparer);
                        colorTimes.Reverse();

                        Dictionary<Color, int> resultColorTimes = new Dictionary<Color, int>();
                        foreach (ColorAndTimes colorAndTime in colorTimes)
                        {
                            Color color = colorAndTime.color;
                            int times = colorAndTime.times;

                            if (HasSameColor(resultColorTimes, color, times, tolerance) == false)
                            {
                                resultColorTimes[color] = times;
                            }
                        }

                        List<Color> resultColors = new List<Color>();
                        foreach (Color color in resultColorTimes.Keys)
                        {
                            if (resultColorTimes[color] >= colorCounts)
                            {
                                resultColors.Add(color);
                            }
                        }
                        ColorComparer comparer = new ColorComparer();
                        resultColors.Sort(comparer);
                        
                        for (int i = 0; i < resultColors.Count; i++)
                        {
                            colorCell = new ColorCell(resultColors[i]);
                            colorSwatchFromImage.Add(colorCell);
                        }
                    }
                    else
                    {
                        // Without filtering, each exact color whose count reaches colorCounts
                        // becomes a cell, in the dictionary's enumeration order.
                        foreach (Color color in colorAndTimes.Keys)
                        {
                            if (colorAndTimes[color] >= colorCounts)
                            {
                                colorCell = new ColorCell(color);
                                colorSwatchFromImage.Add(colorCell);
                            }
                        }
                    }
               

                    // The swatch is named after the image file without extension; each swatch
                    // Split returns is appended to library and tree, and the last one appended is
                    // selected.
                    colorSwatchFromImage.Name = System.IO.Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                    foreach (ColorSwatch newColorSwatch in colorSwatchFromImage.Split())
                    {
                        m_colorLibrary.Add(newColorSwatch);
                        AddColorSwatchNode(newColorSwatch);
                    }
                    SelectedNode = Nodes[Nodes.Count - 1];
                    Modified = true;
                }
                
                // Reached whether or not the settings form was accepted, so the bitmap is released
                // on both paths.
                if (sourceImage != null)
                {
                    sourceImage.Dispose();
                }
                GC.Collect();
                GC.Collect();
            }
        }

        /// <summary>
        /// 判断两颜色是否匹配
        /// </summary>
        /// <param name="resultColorTimes"></param>
        /// <param name="color"></param>
        /// <param name="colorTimes"></param>
        /// <param name="tolerance"></param>
        /// <returns></returns>
        private bool HasSameColor(Dictionary<Color, int> resultColorTimes, Color color, int colorTimes, int tolerance)
        {
            bool isSame = false;
            // Adds colorTimes to the first kept color that IsTwoColorLike accepts, in enumeration
            // order, and stops there, so the count lands on one color only and the Keys
            // enumeration is not resumed after the dictionary is written. Returns false, with the
            // dictionary unchanged, when nothing matches or it is empty.
            foreach (Color colorTemp in resultColorTimes.Keys)
            {
                isSame = IsTwoColorLike(colorTemp, color, tolerance);
                if (isSame)
                {
                    resultColorTimes[colorTemp] = resultColorTimes[colorTemp] + colorTimes;
                    break;
                }
            }
            return isSame;
        }

        /// <summary>
        /// 比较两个颜色是否相近
        /// </summary>
        /// <param name="colorSource"></param>
        /// <param name="colorCompare"></param>
        /// <param name="tolerance"></param>
        /// <returns></returns>
        private bool IsTwoColorLike(Color colorSource, Color colorCompare, int tolerance)
        {
            int subR = Math.Abs(colorCompare.R - colorSource.R);
            int subG = Math.Abs(colorCompare.G - colorSource.G);
            int subB = Math.Abs(colorCompare.B - colorSource.B);
            // Each of R, G and B must differ by strictly less than tolerance, and alpha is
            // ignored: with tolerance 10 a difference of 9 on every channel matches but 10 on any
            // channel does not, and a tolerance of 0 never matches.
            if (subR < tolerance && subG < tolerance && subB < tolerance)
            {
                return true;
            }
            return false;
        }

        internal void NewSwatchFromCSV()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = SuperMap.UI.Properties.StringResources.String_ColorButton_TextFileFilter;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog.FileName;
                StreamReader reader = null;
                try
                {
                    // Read in the system default encoding; an IOException on opening, a missing
                    // file included, shows a message and ends the import.
                    reader = new StreamReader(fileName, System.Text.Encoding.Default);
                }
                catch (System.IO.IOException)
                {
                    MessageBox.Show(SuperMap.UI.Properties.StringResources.String_ColorButton_MessageBox_ImportSCVFileError);
                    return;
                }

                ColorSwatch colorSwatchCSV = new ColorSwatch();
                //读取颜色色块信息
                while (!reader.EndOfStream)
                {
                    string temp = reader.ReadLine();

                    // Lines without a comma are skipped, which also guarantees Split yields at
                    // least two fields, so column 1 needs no length check.
                    if (!temp.Contains(","))
                    {
                        continue;
                    }
                    string[] rowDatas = temp.Split(',');
                    string tag = string.Empty;
                    int R = 0, G = 0, B = 0;
                    int valueB = B;
                    int valueG = G;
                    int valueR = R;
                    bool haveRGB = false;
                    // Column 0 is the tag, 1 red, 2 green, 3 blue; from column 2 on, a missing or
                    // empty field ends the row, and only a row that reaches column 3 yields a
                    // cell. For example, "water,0,112,255" gives tag "water;" with color (0, 112,
                    // 255), while "water,0,112" or "water,0,,255" adds nothing.
                    for (int i = 0; i < 4; i++)
                    {
                        if (i > 1)
                        {
                            if (i >= rowDatas.Length || string.IsNullOrEmpty(rowDatas[i]))
                            {
                                break;
                            }
                        }
                        switch (i)
                        {
                            case 0:
                                // Outer spaces and semicolons are stripped and one ';' appended,
                                // so " road; " becomes "road;" and an empty field becomes ";".
                                tag = rowDatas[i].Trim().Trim(new char[] { ';' }) + ";";
                                break;
                            case 1:
                                {
                                    R = StringToRGBValue(rowDatas[i].Trim());
                                    valueR = R;
                                    break;
                                }
                            case 2:
                                {
                                    G = StringToRGBValue(rowDatas[i].Trim());
                                    valueG = G;
                                    break;
                                }
                            case 3:
                                {
                                    B = StringToRGBValue(rowDatas[i].Trim());
                                    valueB = B;
                                    haveRGB = true;
                                    break;
                                }
                        }
                    }
                    if (haveRGB)
                    {
                        ColorCell colorCell = new ColorCell();
                        colorCell.Color = Color.FromArgb(valueR, valueG, valueB);
                        colorCell.Tags = tag;
                        colorSwatchCSV.Add(colorCell);
                    }
                }
                reader.Close();
                reader.Dispose();
                // Named after the file and split like an image import; the last swatch appended is
                // selected.
                colorSwatchCSV.Name = System.IO.Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                foreach (ColorSwatch newColorSwatch in colorSwatchCSV.Split())
                {
                    m_colorLibrary.Add(newColorSwatch);
                    AddColorSwatchNode(newColorSwatch);
                }
                SelectedNode = Nodes[Nodes.Count - 1];
                Modified = true;
            }
        }

        internal void ImportColorLibrary()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = SuperMap.UI.Properties.StringResources.String_ColorButton_ColorLibraryFileFilter;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                ColorLibrary colorLibrary = new ColorLibrary();
                // Loaded into a separate library so the user can choose swatches in
                // ImportLibraryForm; an empty result shows nothing.
                colorLibrary.FromFile(openFileDialog.FileName);
                if (colorLibrary.Count > 0)
                {
                    ImportLibraryForm importLibraryForm = new ImportLibraryForm();
                    importLibraryForm.ColorLibrary = colorLibrary;
                    if (importLibraryForm.ShowDialog() == DialogResult.OK)
                    {
                        // The checked indexes point into the loaded library; each chosen swatch is
                        // split and its parts appended, so Modified turns true only if at least
                        // one part was added.
                        int[] checkedIndexes = importLibraryForm.GetCheckedIndexes();
                        for (int i = 0; i < checkedIndexes.Length; i++)
                        {
                            ColorSwatch newColorSwatch = colorLibrary[checkedIndexes[i]];
                            foreach (ColorSwatch colorSwatch in newColorSwatch.Split())
                            {
                                m_colorLibrary.Add(colorSwatch);
                                AddColorSwatchNode(colorSwatch);
                                Modified = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces oldSwatch by the parts of newSwatch at the same position; nothing happens if
        /// either is null or oldSwatch is not in the library.
        /// </summary>
        internal void ImportColorSwatch(ColorSwatch oldSwatch, ColorSwatch newSwatch)
        {
            if (oldSwatch != null && newSwatch != null)
            {
                int index = m_colorLibrary.ColorSwatches.IndexOf(oldSwatch);
                if (index > -1)
                {
                    Nodes.RemoveAt(index);
                    m_colorLibrary.ColorSwatches.RemoveAt(index);
                    ColorSwatch[] colorSwatchArray = newSwatch.Split();
                    // The same index serves both lists because node order matches library order.
                    // Parts are inserted from last to first so they end in order: parts A, B, C
                    // inserted as C, B, A at index 2 sit at 2, 3 and 4, and A, the first, is
                    // selected.
                    for (int i = colorSwatchArray.Length - 1; i >= 0; i--)
                    {
                        m_colorLibrary.ColorSwatches.Insert(index, colorSwatchArray[i]);
                        InsertColorSwatchNode(index, colorSwatchArray[i]);
                    }
                    SelectedNode = Nodes[index];
                }

            }
        }
        internal void ExportColorLibrary()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = SuperMap.UI.Properties.StringResources.String_ColorButton_ColorLibraryFileFilter;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                m_colorLibrary.ToFile(saveFileDialog.FileName);
            }
        }
        private int StringToRGBValue(string valueString)
        {
            // Unparsable text gives 0 and parsed values are clamped to 0..255: "300" gives 255,
            // while "-5" and "abc" give 0.
            int value = 0;
            int.TryParse(valueString, out value);
            if (value < 0)
            {
                value = 0;
            }
            else if (value > 255)
            {
                value = 255;
            }
            return value;
        }
        private TreeNode AddColorSwatchNode(ColorSwatch colorSwatch)
        {
            return InsertColorSwatchNode(Nodes.Count, colorSwatch);
        }

        private TreeNode InsertColorSwatchNode(int index, ColorSwatch colorSwatch)
        {
            // Tag holds the swatch itself, which the rename and delete handlers cast back to
            // ColorSwatch.
            TreeNode node = new TreeNode();
            node.ImageIndex = 0;
            node.Text = colorSwatch.Name;
            node.Tag = colorSwatch;
            Nodes.Insert(index, node);
            return node;
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            // A null label, as given for a cancelled edit, or an empty one cancels the edit so the
            // node keeps its text. CancelEdit is read after the base call, so an AfterLabelEdit
            // handler can also veto the rename before it reaches the swatch.
            e.CancelEdit = string.IsNullOrEmpty(e.Label);
            base.OnAfterLabelEdit(e);
            if (!e.CancelEdit)
            {
                ((ColorSwatch)e.Node.Tag).Name = e.Label;
                Modified = true;
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // After confirmation the swatch is removed from the library by reference and its node
            // from the tree.
            if (e.KeyData == Keys.Delete)
            {
                if (SelectedNode != null)
                {
                    if (DialogResult.Yes == MessageBox.Show(String.Format(SuperMap.UI.Properties.StringResources.String_ColorButton_MessageBox_DeleteSwatch, SelectedNode.Text), SuperMap.UI.Properties.StringResources.String_MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1))
                    {
                        m_colorLibrary.Remove((ColorSwatch)SelectedNode.Tag);
                        Nodes.Remove(SelectedNode);
                        // Once the library is empty, the selection handler runs with no node,
                        // clearing the stored highlighted node and telling AfterSelect listeners
                        // that nothing is selected.
                        if (m_colorLibrary.Count == 0)
                        {
                            OnAfterSelect(new TreeViewEventArgs(null, TreeViewAction.ByKeyboard));
                        }
                        Modified = true;
                    }
                }
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            // The old node's BackColor is reset and the new one painted, which keeps the selection
            // visible while unfocused, when HideSelection hides the system highlight; a null node
            // only clears the old color.
            if (_lastSelectedTreeNode != null && _lastSelectedTreeNode != e.Node)
            {
                _lastSelectedTreeNode.BackColor = Color.Empty;
            }
            _lastSelectedTreeNode = e.Node;
            if (_lastSelectedTreeNode != null)
            {
                _lastSelectedTreeNode.BackColor = ColorParameter.StyleDeepBackColor;
            }
            base.OnAfterSelect(e);
        }

        #endregion 方法
    }
}
