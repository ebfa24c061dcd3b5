/*
 * Event handlers and helpers that move symbols into and out of the control's current symbol
 * library. Symbols can come from another library file, from characters picked in a font, from
 * raster images or from SVG files. Symbols can also be written out as image or SVG files. Each
 * import follows the same pattern: pick files, build each symbol, give it a free ID, add it to the
 * group shown in m_listViewSymbol, then clear search and find state, refresh the list and mark the
 * workspace modified. The _firstTime and _isOverride fields are shared by the library-file import
 * and the image-marker import, so each batch asks its question only once. The file also handles
 * switching to an external library, the context-menu opening events, double-click handling and
 * control disposal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    internal partial class SymbolLibraryControl : UserControl
    {
        #region 事件

        /// <summary>
        /// 导入符号库系统符号到当前系统符号库
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void m_toolBarMenuItemImportSymbols_Click(object sender, EventArgs e)
        {
            // Any exception from the dialogs, from loading the file or from adding symbols is
            // caught at the bottom and passed to TraceMessage.Show, so the handler never throws to
            // the caller.
            try
            {
                // A new dialog is created on each click, with single selection, because only one
                // library file can be loaded into sourceLibrary.
                OpenFileDialog openFileDlg = new OpenFileDialog();
                openFileDlg.Multiselect = false;
                // A fresh Resources object serves as a scratch container: the chosen file is
                // loaded into its marker, line or fill library and is kept apart from the
                // control's own resources.
                SuperMap.Data.Resources res = new SuperMap.Data.Resources();
                SymbolLibrary sourceLibrary = null;
                // SymbolType.All only remains if the current library is none of the three known
                // kinds; in that case sourceLibrary stays null and the guard below skips the
                // import.
                SymbolType st = Data.SymbolType.All;
                //符合符号类型库文件的选择
                if (this.SymbolLibrary is SymbolMarkerLibrary)
                {
                    openFileDlg.Title = StringResources.String_ImportSymbolMarkerFromMarkerLibary;
                    openFileDlg.Filter = StringResources.String_MarkerLibrary_Filter;
                    sourceLibrary = res.MarkerLibrary;
                    st = Data.SymbolType.Marker;
                }
                else if (this.SymbolLibrary is SymbolLineLibrary)
                {
                    openFileDlg.Title = StringResources.String_ImportSymbolLineFromLineLibary;
                    openFileDlg.Filter = StringResources.String_LineLibrary_Filter;
                    sourceLibrary = res.LineLibrary;
                    st = Data.SymbolType.Line;
                }
                else if (this.SymbolLibrary is SymbolFillLibrary)
                {
                    openFileDlg.Title = StringResources.String_ImportLSymbolFillFromFillLibary;
                    openFileDlg.Filter = StringResources.String_FillLibrary_Filter;
                    sourceLibrary = res.FillLibrary;
                    st = Data.SymbolType.Fill;
                }
                // Both conditions must hold: the user confirmed a file, and the current library
                // matched one of the three kinds that set sourceLibrary.
                if (openFileDlg.ShowDialog() == DialogResult.OK && sourceLibrary != null)
                {
                    // This loads the whole file into the scratch library, and that library is then
                    // offered for selection in the dialog below.
                    sourceLibrary.FromFile(openFileDlg.FileName);
                    // This one dictionary is passed to the inline-marker check for every symbol of
                    // this import, so whatever that check records carries over from one symbol to
                    // the next.
                    Dictionary<int, int> inlineMarkerIDs = new Dictionary<int, int>();
                    List<Symbol> sourceSymbol = null;
                    // This opens the selection dialog over the scratch resources, limited to the
                    // matching symbol type and placed at the parent form's location. It returns
                    // the chosen IDs and, through sourceSymbol, the chosen symbols;
                    // double-clicking an item confirms the dialog.
                    List<int> lineTypeIDS = SymbolLibraryDialog.ShowDialogSelectingSymbol(ParentForm.Location, res, st, out sourceSymbol, null, DoubleClickAction.OK);
                    int count = lineTypeIDS.Count;
                    if (count > 0)
                    {
                        Symbol symbol = null;
                        // Resetting _firstTime means the overwrite question below is asked at most
                        // once per import, at the first ID clash.
                        _firstTime = true;
                        for (int i = 0; i < count; i++)
                        {
                            // The returned ID list and sourceSymbol are read at the same index, so
                            // the loop assumes sourceSymbol holds at least as many entries as the
                            // ID list.
                            symbol = sourceSymbol[i];
                            if (symbol != null)
                            {
                                // The prompt appears only when an incoming ID already exists in
                                // the target library and no answer has been given yet in this
                                // import.
                                if (m_listViewSymbol.SymbolLibrary.Contains(symbol.ID) && _firstTime)
                                {
                                    // Button2 (No) is the default, so pressing Enter keeps the
                                    // existing symbols. Cancel returns at once, which skips the
                                    // refresh and workspace-modified steps after the loop.
                                    DialogResult dlgResult = System.Windows.Forms.MessageBox.Show(SuperMap.UI.Properties.StringResources.String_SymbolLibraryControl_MessageBoxMessage_ImportSymbols, SuperMap.UI.Properties.StringResources.String_MessageBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                                    if (dlgResult == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                    // Yes means later clashes replace the existing symbol; No
                                    // leaves the existing symbols in place. After this point the
                                    // answer is reused for the rest of the batch.
                                    _isOverride = dlgResult == DialogResult.Yes;
                                    _firstTime = false;
                                }
                                // When overriding is on, the existing symbol with the same ID is
                                // removed before the Add below, so the incoming symbol can take
                                // that slot.
                                if (_isOverride)
                                {
                                    m_listViewSymbol.SymbolLibrary.Remove(symbol.ID);
                                }
                                // The extra preparation depends on the library kind. Markers get
                                // their model data loaded. Lines and fills have their inline
                                // markers checked against both the target and the source
                                // inline-marker libraries before the symbol is added.
                                if (this.SymbolLibrary is SymbolMarkerLibrary)
                                {
                                    ObjectsToolkit.LoadModelFromMarker(symbol);
                                }
                                else if (this.SymbolLibrary is SymbolLineLibrary)
                                {
                                    CheckLineUsedInlineMarkers(symbol as SymbolLine, inlineMarkerIDs, (m_listViewSymbol.SymbolLibrary as SymbolLineLibrary).InlineMarkerLib, res.LineLibrary.InlineMarkerLib);
                                }
                                else if (this.SymbolLibrary is SymbolFillLibrary)
                                {
                                    CheckFillUsedInlineMarkers(symbol as SymbolFill, inlineMarkerIDs, (m_listViewSymbol.SymbolLibrary as SymbolFillLibrary).InlineMarkerLib, res.FillLibrary.InlineMarkerLib);
                                }
                                // Add returns the new symbol's ID in the target library, or a
                                // negative value when the add fails; that symbol is then skipped
                                // for naming and selection.
                                int id = m_listViewSymbol.SymbolLibrary.Add(symbol, m_listViewSymbol.SymbolGroup);
                                if (id >= 0)
                                {
                                    SuperMap.Data.Symbol sym = m_listViewSymbol.SymbolLibrary.FindSymbol(id);
                                    // Imported symbols without a name are named after their ID, so
                                    // a symbol added as ID 42 shows as "42" in the list.
                                    if (string.IsNullOrEmpty(sym.Name))
                                    {
                                        sym.Name = id.ToString(CultureInfo.CurrentCulture);
                                    }
                                    // Selection moves to each added symbol in turn, so the last
                                    // one imported ends up selected.
                                    m_listViewSymbol.SymbolID = id;
                                }
                            }
                        }
                        // Search and find state is cleared before RefreshSymbolList, so the
                        // refreshed list is not left in search or filtered-find mode.
                        CleanSearchAndFindText();
                        m_listViewSymbol.RefreshSymbolList();
                        SetWorkspaceModifyStatus();
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Imports characters of a font as marker symbols through a character picker, adding them
        /// to SymbolLibrary in the group currently shown.
        /// </summary>
        private void m_toolBarMenuItemImportTrueTypeSymbol_Click(object sender, EventArgs e)
        {
            // The picker is built only once and kept in _characterPickerForm, so its font,
            // multi-select and conversion-checkbox settings and the user's last state persist
            // between clicks.
            if (_characterPickerForm == null)
            {
                _characterPickerForm = new CharacterPickerForm(0x21, 0xff, "Arial");
                _characterPickerForm.MultiSelect = true;
                _characterPickerForm.ConvertingCheckBoxVisible = true;
            }
            DialogResult dlgResult = _characterPickerForm.ShowDialog();
            if (dlgResult == DialogResult.OK)
            {
                // currentID starts as the current selection and is overwritten by each Add; if no
                // markers are returned, the selection is simply set to itself again.
                int currentID = m_listViewSymbol.SymbolID;                

                SymbolMarker[] SymbolMarkers = _characterPickerForm.GetSelectedSymbolMarker();
                foreach (SymbolMarker marker in SymbolMarkers)
                {
                    // Only the result of the last Add survives the loop, so only the last added
                    // marker gets selected.
                    currentID = SymbolLibrary.Add(marker, m_listViewSymbol.SymbolGroup);
                }

                // A result of -1 from the last Add leaves the selection as it was.
                if (currentID != -1)
                {
                    m_listViewSymbol.SymbolID = currentID;
                }

                CleanSearchAndFindText();
                m_listViewSymbol.RefreshSymbolList();

                SetWorkspaceModifyStatus();
            }
        }

        private void m_toolBarMenuItemImportSymbolFromImageFile_Click(object sender, EventArgs e)
        {
            ImportSymbolFromImageFile();
        }

        private void m_listViewMenuItemImportSymbolFromImageFile_Click(object sender, EventArgs e)
        {
            ImportSymbolFromImageFile();
        }

        /// <summary>
        /// Imports one marker symbol per chosen SVG file into the group shown in m_listViewSymbol.
        /// Nothing happens when no group is selected.
        /// </summary>
        private void m_toolBarMenuItemImportSymbolFromSVGFile_Click(object sender, EventArgs e)
        {
            try
            {
                SymbolGroup symbolGroup = m_listViewSymbol.SymbolGroup;
                if (symbolGroup != null)
                {
                    OpenFileDialog openFileDlg = new OpenFileDialog();
                    openFileDlg.Multiselect = true;

                    // symbolID starts as the current selection so that, if the loop adds nothing,
                    // the selection stays the same.
                    int symbolID = m_listViewSymbol.SymbolID;
                    openFileDlg.Title = StringResources.String_ImportSVGSymbolMarkerTitle;
                    openFileDlg.Filter = StringResources.String_SVGFileFilter;
                    if (openFileDlg.ShowDialog(this) == DialogResult.OK)
                    {
                        string[] selectedFileNames = openFileDlg.FileNames;
                        SymbolMarker markerTemp = null;
                        int availableIDWhenLoadTempSymbol;
                        bool hasImportSymbol = false;
                        // Each file becomes a new marker named after its file. It gets the next
                        // free ID of m_resources.MarkerLibrary before being added, so the library
                        // does not have to resolve an ID clash.
                        foreach (string fileName in selectedFileNames)
                        {
                            markerTemp = new SymbolMarker();
                            markerTemp.FromSVG(fileName);
                            markerTemp.Name = GetSymbolNameFromFileName(fileName);
                            // GetAvailableID is asked again for every file because the previous
                            // Add has used up the last free ID.
                            availableIDWhenLoadTempSymbol = m_resources.MarkerLibrary.GetAvailableID(false);
                            markerTemp.SetID(availableIDWhenLoadTempSymbol, false);
                            symbolID = m_resources.MarkerLibrary.Add(markerTemp, symbolGroup);
                            // This flag limits the refresh and workspace-modified steps to batches
                            // that went through the loop at least once.
                            hasImportSymbol = true;
                        }
                        if (hasImportSymbol)
                        {
                            if (symbolID != -1)
                            {
                                m_listViewSymbol.SymbolID = symbolID;
                            }
                            CleanSearchAndFindText();
                            m_listViewSymbol.RefreshSymbolList();
                            SetWorkspaceModifyStatus();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Routes the image import by the control's SymbolType: Marker and All build marker
        /// symbols, Fill builds fill symbols, and every other type, such as Line, does nothing.
        /// </summary>
        private void ImportSymbolFromImageFile()
        {
            try
            {
                SymbolGroup symbolGroup = m_listViewSymbol.SymbolGroup;
                if (symbolGroup != null)
                {
                    switch (this.SymbolType)
                    {
                        case SymbolType.Marker:
                        case SymbolType.All:
                            ImportSymbolMarkerFromImageFile(symbolGroup);
                            break;
                        case SymbolType.Fill:
                            ImportSymbolFillFromImageFile(symbolGroup);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Builds one picture fill symbol per chosen image file and adds it to the given group of
        /// m_resources.FillLibrary. Images larger than 512 pixels in either dimension are reported
        /// and skipped.
        /// </summary>
        private void ImportSymbolFillFromImageFile(SymbolGroup group)
        {
            try
            {
                if (group != null)
                {
                    OpenFileDialog openFileDlg = new OpenFileDialog();
                    openFileDlg.Multiselect = true;

                    // symbolID starts as the current selection and after the loop holds the ID
                    // from the last successful Add. If every file is skipped, the original
                    // selection is set again.
                    int symbolID = m_listViewSymbol.SymbolID;
                    openFileDlg.Title = StringResources.String_Title_ImportImageSymbolFill;
                    openFileDlg.Filter = StringResources.String_PictureFileFilter;
                    if (openFileDlg.ShowDialog(this) == DialogResult.OK)
                    {
                        string[] selectedFileNames = openFileDlg.FileNames;
                        SymbolFill fill = null;
                        SymbolFillBase fillBase = null;
                        foreach (string fileName in selectedFileNames)
                        {
                            Bitmap srcBmp = new Bitmap(fileName);
                            // The limit applies to each side separately: 512x512 is accepted,
                            // while 513x10 or 10x600 is rejected with a message naming the file,
                            // and the loop moves on to the next file.
                            if (srcBmp.Width > 512 || srcBmp.Height > 512)
                            {
                                System.Windows.Forms.MessageBox.Show(string.Format(SuperMap.UI.Properties.StringResources.String_SymbolLibraryControl_MessageBoxMessage_ImportImageError, fileName), SuperMap.UI.Properties.StringResources.String_MessageBoxCaption);
                                srcBmp.Dispose();
                                continue;
                            }
                            fill = new SymbolFill();
                            fillBase = new SymbolFillBase();
                            // The resolution is set on the fill base before any image data is
                            // loaded into it.
                            fillBase.Resolution = SuperMap.Data.FillResolutionType.Dpi96;
                            // The extension is lowered before the comparison, so ".BMP" and ".Bmp"
                            // files also take the LoadFromBMP path; every other format is decoded
                            // into a Bitmap and passed to SetBitmap.
                            if (Path.GetExtension(fileName).ToLower() == ".bmp")
                            {
                                fillBase.LoadFromBMP(fileName);
                            }
                            else
                            {
                                fillBase.SetBitmap(new Bitmap(fileName));
                            }
                            fill.Add(fillBase);
                            fill.Name = GetSymbolNameFromFileName(fileName);
                            // As with markers, the fill gets the library's next free ID before
                            // Add, and a new ID is fetched for each file.
                            int availableIDWhenLoadTempSymbol = m_resources.FillLibrary.GetAvailableID(false);
                            fill.SetID(availableIDWhenLoadTempSymbol, false);
                            symbolID = m_resources.FillLibrary.Add(fill, group);
                        }
                        // Unlike the marker and SVG imports, there is no hasImportSymbol check
                        // here, so the search clearing, list refresh and workspace-modified steps
                        // run even when every file was skipped.
                        if (symbolID != -1)
                        {
                            m_listViewSymbol.SymbolID = symbolID;
                        }

                        CleanSearchAndFindText();
                        m_listViewSymbol.RefreshSymbolList();
                        SetWorkspaceModifyStatus();
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Turns each chosen image file into a picture marker symbol and adds it to the given group
        /// of m_resources.MarkerLibrary. The image is optionally padded to a square first, and
        /// images over 512 pixels on either side are rejected.
        /// </summary>
        private void ImportSymbolMarkerFromImageFile(SymbolGroup group)
        {
            try
            {
                if (group != null)
                {
                    OpenFileDialog openFileDlg = new OpenFileDialog();
                    openFileDlg.Multiselect = true;

                    int symbolID = m_listViewSymbol.SymbolID;
                    openFileDlg.Title = StringResources.String_ImportGridSymbolMarkerTitle;
                    // Three filter strings are joined with "|", so the dialog offers raster,
                    // picture and icon file types as separate choices.
                    openFileDlg.Filter = StringResources.String_AllRasterFileFilterForSymbolMarker + "|" + StringResources.String_PictureFileFilter + "|" + StringResources.String_IconFileFilter;
                    if (openFileDlg.ShowDialog(this) == DialogResult.OK)
                    {
                        string[] selectedFileNames = openFileDlg.FileNames;
                        SymbolMarker marker = null;
                        GeoPicture picture = null;
                        Bitmap destinationBmp = null;
                        // Resetting _firstTime makes the padding question below appear once per
                        // batch, at the first image that passes the size check.
                        _firstTime = true;

                        bool hasImportSymbol = false;
                        foreach (string fileName in selectedFileNames)
                        {
                            Bitmap srcBmp = new Bitmap(fileName);
                            // This uses the same per-side limit of 512 pixels as the fill import;
                            // rejected files are reported by name and skipped, without a prompt.
                            if (srcBmp.Width > 512 || srcBmp.Height > 512)
                            {
                                System.Windows.Forms.MessageBox.Show(string.Format(SuperMap.UI.Properties.StringResources.String_SymbolLibraryControl_MessageBoxMessage_ImportImageError, fileName), SuperMap.UI.Properties.StringResources.String_MessageBoxCaption);
                                srcBmp.Dispose();
                                continue;
                            }
                            // The answer is stored in _isOverride and applies to every remaining
                            // image of the batch. No is the default button.
                            if (_firstTime)
                            {
                                DialogResult result = System.Windows.Forms.MessageBox.Show(SuperMap.UI.Properties.StringResources.String_SymbolLibraryControl_MessageBoxMessage_ImportImage, SuperMap.UI.Properties.StringResources.String_MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                                _isOverride = result == DialogResult.Yes;
                                _firstTime = false;
                            }

                            Rectangle destinationRect;
                            if (_isOverride)
                            {
                                // With Yes, the image is centered on a transparent square whose
                                // side equals its longer dimension. Without padding, the whole
                                // bitmap is redrawn unchanged at its own size.
                                if (srcBmp.Width >= srcBmp.Height)
                                {
                                    // For a wide image of 200x100, the target is 200x200 and the
                                    // image is drawn at y = (200-100)/2 = 50, leaving 50
                                    // transparent rows above and below.
                                    destinationRect = new Rectangle(0, (srcBmp.Width - srcBmp.Height) / 2, srcBmp.Width, srcBmp.Height);
                                    destinationBmp = new Bitmap(srcBmp.Width, srcBmp.Width);
                                }
                                else
                                {
                                    // For a tall image of 100x200, the target is 200x200 and the
                                    // image is drawn at x = (200-100)/2 = 50, leaving transparent
                                    // columns on both sides.
                                    destinationRect = new Rectangle((srcBmp.Height - srcBmp.Width) / 2, 0, srcBmp.Width, srcBmp.Height);
                                    destinationBmp = new Bitmap(srcBmp.Height, srcBmp.Height);
                                }
                            }
                            else
                            {
                                // Without padding, the destination keeps the source size and the
                                // draw rectangle covers it exactly, so the image is copied
                                // one-to-one.
                                destinationBmp = new Bitmap(srcBmp.Width, srcBmp.Height);
                                destinationRect = new Rectangle(0, 0, destinationBmp.Width, destinationBmp.Height);
                            }
                            // The canvas is cleared to transparent before drawing, so any padding
                            // area stays transparent instead of taking the new bitmap's default
                            // fill.
                            Graphics g = Graphics.FromImage(destinationBmp);
                            g.Clear(Color.Transparent);
                            g.DrawImage(srcBmp, destinationRect);
                            g.Dispose();

                            marker = new SymbolMarker();
                            // The picture is placed on a fixed square extent from 0 to 255 on both
                            // axes, so a padded square image keeps its proportions inside that
                            // extent.
                            picture = new GeoPicture(destinationBmp, new Rectangle2D(0, 0, 255, 255), 0);
                            marker.FromGeometry(picture, picture.Bounds);
                            marker.Name = GetSymbolNameFromFileName(fileName);
                            // The marker gets the next free ID of the marker library before Add,
                            // and the last successful Add sets symbolID for the selection after
                            // the loop.
                            int availableIDWhenLoadTempSymbol = m_resources.MarkerLibrary.GetAvailableID(false);
                            marker.SetID(availableIDWhenLoadTempSymbol, false);
                            symbolID = m_resources.MarkerLibrary.Add(marker, group);
                            hasImportSymbol = true;
                        }

                        if (hasImportSymbol)
                        {
                            if (symbolID != -1)
                            {
                                m_listViewSymbol.SymbolID = symbolID;
                            }
                            CleanSearchAndFindText();
                            m_listViewSymbol.RefreshSymbolList();
                            SetWorkspaceModifyStatus();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Derives a symbol name from a path. It keeps the part after the last "\" or "/" and cuts
        /// it at the first dot of that part. For example, "C:\icons\arrow.left.png" gives "arrow".
        /// A null or empty path returns the untitled-name resource string.
        /// </summary>
        private string GetSymbolNameFromFileName(string fileName)
        {
            string symbolName = StringResources.String_UntitledName;
            if (!string.IsNullOrEmpty(fileName))
            {
                // RemoveEmptyEntries drops empty pieces, so a trailing separator or doubled
                // separators do not produce an empty last element.
                string[] names = fileName.Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
                symbolName = names[names.Length - 1];
                // Empty pieces are also dropped when splitting on dots, so a name like ".hidden"
                // yields "hidden" rather than an empty name.
                if (symbolName.Contains("."))
                {
                    names = symbolName.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                    symbolName = names[0];
                }
            }
            return symbolName;
        }

        private void m_toolBarMenuItemImportSymbolMarkerFromModelFile_Click(object sender, EventArgs e)
        {
            ImportSymbolMarkerFromModelFile();
        }

        private void m_listViewMenuItemImportSymbolMarkerFromModelFile_Click(object sender, EventArgs e)
        {
            ImportSymbolMarkerFromModelFile();
        }

        /// <summary>
        /// Runs only for Marker or All symbol types and only when a group is selected. After the
        /// dialog is confirmed, it restores the current selection and clears and refreshes the
        /// list.
        /// </summary>
        private void ImportSymbolMarkerFromModelFile()
        {
            try
            {
                if (this.SymbolType == SymbolType.Marker || this.SymbolType == SymbolType.All)
                {
                    SymbolGroup symbolGroup = m_listViewSymbol.SymbolGroup;
                    if (symbolGroup != null)
                    {
                        OpenFileDialog openFileDlg = new OpenFileDialog();
                        openFileDlg.Multiselect = true;

                        int symbolID = m_listViewSymbol.SymbolID;
                        openFileDlg.Title = StringResources.String_ImportModelSymbolMarker;
                        openFileDlg.Filter = StringResources.String_ModelFileFilter;
                        if (openFileDlg.ShowDialog(this) == DialogResult.OK)
                        {
                            // symbolID was read before the dialog opened, so this sets the
                            // selection back to the symbol that was selected then.
                            if (symbolID != -1)
                            {
                                m_listViewSymbol.SymbolID = symbolID;
                            }
                            CleanSearchAndFindText();
                            m_listViewSymbol.RefreshSymbolList();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void m_toolBarMenuItemExportSymbolToImageFile_Click(object sender, EventArgs e)
        {
            ExportSymbolToImageFile();
        }

        private void m_listViewMenuItemExportSymbolToImageFile_Click(object sender, EventArgs e)
        {
            ExportSymbolToImageFile();
        }

        private void m_toolBarMenuItemExportSymbolToSVGFile_Click(object sender, EventArgs e)
        {
            ExportSymbolToSVGFile();
        }

        /// <summary>
        /// Exports the symbol selected in m_listViewSymbol as an image through
        /// SymbolExportUseControl, which supplies the save dialog, the image format filter and the
        /// title.
        /// </summary>
        private void ExportSymbolToImageFile()
        {
            try
            {
                // The symbol is looked up in the displayed group by the position of the selected
                // ID. The indexer is used with IndexOf's result directly, and the null check only
                // covers a null entry at that position.
                Symbol symbol = m_listViewSymbol.SymbolGroup[m_listViewSymbol.SymbolGroup.IndexOf(m_listViewSymbol.SymbolID)];
                if (symbol != null)
                {
                    SymbolExportUseControl uscExportSymbol = new SymbolExportUseControl();
                    uscExportSymbol.MSDialog = new SaveFileDialog();
                    uscExportSymbol.Filter = StringResources.String_SymbolLibary_ExportImageFormat;
                    uscExportSymbol.Title = StringResources.String_ExportSymbolToBitmapFormCaption;
                    uscExportSymbol.Symbol = symbol;
                    if (uscExportSymbol.ShowDialog() == DialogResult.OK)
                    {
                        uscExportSymbol.SaveSymbol();
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Does the same as the image export, but uses the SVG filter and title and finishes with
        /// SaveSVG instead of SaveSymbol.
        /// </summary>
        private void ExportSymbolToSVGFile()
        {
            try
            {
                Symbol symbol = m_listViewSymbol.SymbolGroup[m_listViewSymbol.SymbolGroup.IndexOf(m_listViewSymbol.SymbolID)];
                
                if (symbol != null)
                {
                    SymbolExportUseControl uscExportSymbol = new SymbolExportUseControl();
                    uscExportSymbol.MSDialog = new SaveFileDialog();
                    uscExportSymbol.Filter = StringResources.String_SVGFileFilter;
                    uscExportSymbol.Title = StringResources.String_ExportSymbolToSVGFormCaption;
                    uscExportSymbol.Symbol = symbol;
                    if (uscExportSymbol.ShowDialog() == DialogResult.OK)
                    {
                        uscExportSymbol.SaveSVG();
                    }
                }
            }
            catch (System.Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Builds a fixed-size modal dialog in code that hosts an InlineMarkerLibraryControl. That
        /// control works on this control's SymbolLibrary, so edits made in the dialog apply to the
        /// same library object.
        /// </summary>
        private void m_toolStripMenuItemInlineMarkerLibrary_Click(object sender, EventArgs e)
        {
            InlineMarkerLibraryControl uscInlineMarkerLibraryControl = new InlineMarkerLibraryControl();
            uscInlineMarkerLibraryControl.Location = new Point(0, 0);
            uscInlineMarkerLibraryControl.SymbolLibrary = this.SymbolLibrary;

            Form frmInlineMarkerLibrary = new Form();
            frmInlineMarkerLibrary.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            frmInlineMarkerLibrary.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            frmInlineMarkerLibrary.ClientSize = new System.Drawing.Size(480, 322);
            frmInlineMarkerLibrary.Controls.Add(uscInlineMarkerLibraryControl);
            frmInlineMarkerLibrary.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            frmInlineMarkerLibrary.MaximizeBox = false;
            frmInlineMarkerLibrary.MinimizeBox = false;
            frmInlineMarkerLibrary.Name = "inlineMarkerLibraryForm";
            frmInlineMarkerLibrary.ShowIcon = false;
            frmInlineMarkerLibrary.ShowInTaskbar = false;
            frmInlineMarkerLibrary.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            // The title is chosen for line and fill libraries only; for any other library kind the
            // form keeps no title text.
            if (this.SymbolLibrary is SymbolLineLibrary)
            {
                frmInlineMarkerLibrary.Text = StringResources.String_InlineMarkerLibraryForm_TitleLine;
            }
            else if (this.SymbolLibrary is SymbolFillLibrary)
            {
                frmInlineMarkerLibrary.Text = StringResources.String_InlineMarkerLibraryForm_TitleFill;
            }

            frmInlineMarkerLibrary.ShowDialog();
        }

        #region ListView
        /// <summary>
        /// What a double-click on the symbol list does depends on m_doubleClickAction: it either
        /// edits the selected symbol or confirms the hosting dialog.
        /// </summary>
        private void m_listViewSymbol_DoubleClick(object sender, EventArgs e)
        {
            switch (m_doubleClickAction)
            {
                // Editing requires both that CheckSelectedSymbolIsEditable returns true and that
                // the selected library is the control's own library, not an external one. The
                // editability check runs first in either case.
                case DoubleClickAction.EditSymbol:
                    {
                        //只有 自带符号库的情况下才可编辑
                        bool isUser = (m_symbolExternalLibrary.SelectedLibrary == m_symbolExternalLibrary.OwnLibrary);
                        //检查
                        if (CheckSelectedSymbolIsEditable())
                        {
                            if (isUser)
                            {
                                //编辑
                                EditSelectedSymbol();
                            }
                        }
                        break;
                    }
                // The OK action needs a parent form, so a double-click does nothing when the
                // control is not hosted in a form.
                case DoubleClickAction.OK:
                    {
                        if (ParentForm != null)
                        {
                            this.OnDoubleClickActionOK();
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
        #endregion

        #region 资源文件菜单

        private void m_toolBarMenuItemOpenLibFile_Click(object sender, EventArgs e)
        {
            LoadSymbolLibrary();
        }

        #endregion

        #endregion 事件

        #region 方法

        /// <summary>
        /// Focus moves to the symbol list only while it is visible, for example not while the
        /// search results view is shown in its place.
        /// </summary>
        internal void SetDefaulFocus()
        {
            if (m_listViewSymbol.Visible)
            {
                ActiveControl = m_listViewSymbol;
            }
        }

        /// <summary>
        /// Imports call this before RefreshSymbolList to leave search mode and find mode.
        /// </summary>
        private void CleanSearchAndFindText()
        {
            //清除搜索面板的内容
            if (!m_listViewSymbol.Visible && m_searchedSymbolListView.Visible)
            {
                // Search mode is detected by the search results view being visible while the
                // normal list is hidden.
                StopSearchLibrary();
            }
            //清除查询面板的内容
            if (!string.IsNullOrEmpty(m_listViewSymbol.Filter))
            {
                // A non-empty Filter means a find is active, so the find box is hidden and its
                // text cleared.
                m_listViewSymbol.FindControl.Visible = false;
                m_listViewSymbol.FindControl.Text = string.Empty;
            }
        }

        #region SymbolExternalLibrary
        /// <summary>
        /// Raised before an external library is loaded; the currently selected library, if any, is
        /// closed first so that only one library is open.
        /// </summary>
        private void m_symbolExternalLibrary_LoadingExternalLibrary(object sender, EventArgs e)
        {
            //加载符号库之前，先关闭现有的符号库
            if (m_symbolExternalLibrary.SelectedLibrary != null)
            {
                CloseSymbolLibrary();
            }
        }

        /// <summary>
        /// Switches the control to the newly selected library. Editing menus, label editing and
        /// system symbol display are enabled only for the control's own library. The tree and list
        /// are then rebuilt from the library's resources.
        /// </summary>
        protected void m_symbolExternalLibrary_SelectedLibraryChanged(object sender, EventArgs e)
        {
            if (m_symbolExternalLibrary.SelectedLibrary != null)
            {
                bool isUser = m_symbolExternalLibrary.SelectedLibrary == m_symbolExternalLibrary.OwnLibrary;

                m_toolBarFileDropDownButton.Enabled = isUser;
                m_toolBarEditDropDownButton.Enabled = isUser;
                m_menuStripGroupItem.Enabled = isUser;
                m_menuStripGroupClass.Enabled = isUser;
                m_MenuStripSymbol.Enabled = isUser;

                // External libraries are browse-only, so m_selectingIDOnly is set whenever the
                // selection is not the own library.
                m_selectingIDOnly = !isUser;
                m_treeViewSymbolGroup.LabelEdit = isUser;
                m_listViewSymbol.LabelEdit = isUser;
                m_listViewSymbol.SystemSymbolShown = isUser;
                // Resources must be replaced before RefreshGroupTreeView, because the tree is
                // rebuilt from them.
                Resources = m_symbolExternalLibrary.SelectedLibrary.Resources;
                //加载符号库
                RefreshGroupTreeView();
                //显示符号Group
                m_treeViewSymbolGroup_DoSelect(m_treeViewSymbolGroup.Nodes[0]);
                //如果没有选中的符号，则加载符号后选中第一个符号。
                if (m_listViewSymbol.SelectedIndices.Count == 0 && m_listViewSymbol.VirtualListSize > 0)
                {
                    // The first item is selected only when nothing is selected and the list has
                    // items, so an empty library leaves the selection empty.
                    m_listViewSymbol.SelectedIndices.Add(0);
                    m_listViewSymbol.EnsureVisible(0);
                }

            }
        }

        /// <summary>
        /// Delegates to m_symbolExternalLibrary, which supplies the display name for the given
        /// library.
        /// </summary>
        internal string GetExternalLibraryDisplayName(SuperMap.Data.SymbolLibrary library)
        {
            return m_symbolExternalLibrary.GetExternalLibraryDisplayName(library);
        }
        #endregion

        /// <summary>
        /// Before the symbol context menu opens, the selected IDs are resolved to symbols. The
        /// SymbolMenuStripOpening subscribers then receive them and can adjust the menu.
        /// </summary>
        private void m_MenuStripSymbol_Opening(object sender, CancelEventArgs e)
        {
            if (SymbolMenuStripOpening != null)
            {
                //符号管理界面下，选中的符号对象
                List<Symbol> symbols = new List<Symbol>();
                // IDs that FindSymbol cannot resolve are skipped, so the list passed on may be
                // shorter than the ID list or empty.
                List<int> ids = GetSelectSymbolIDList();
                if (ids.Count > 0)
                {
                    Symbol symbol = null;
                    for (int i = 0; i < ids.Count; i++)
                    {
                        symbol = SymbolLibrary.FindSymbol(ids[i]);
                        if (symbol != null)
                        {
                            symbols.Add(symbol);
                        }
                    }
                }
                // The event is raised even when no symbol is selected, with an empty list.
                SymbolMenuStripOpening(sender, new MenuStripOpeningEventArgs(symbols));
            }
        }

        /// <summary>
        /// Before the group context menu opens, subscribers receive the selected group, or null
        /// when the root node is selected.
        /// </summary>
        private void m_menuStripGroupItem_Opening(object sender, CancelEventArgs e)
        {
            if (SymbolGroupMenuStripOpening != null)
            {
                //符号管理界面下，选中的符号地分组对象
                SymbolGroup symbolGroup = null;
                // Level 0 is the tree root, so only deeper nodes carry a SymbolGroup in their Tag;
                // the code expects a node to be selected.
                if (m_treeViewSymbolGroup.SelectedNode.Level > 0)
                {
                    symbolGroup = m_treeViewSymbolGroup.SelectedNode.Tag as SymbolGroup;
                }
                SymbolGroupMenuStripOpening(sender, new MenuStripOpeningEventArgs(symbolGroup));
            }
        }
        #endregion 方法

        #region Override
        /// <summary>
        /// 字体发生了改变
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            // The base call runs first so the control's own Font is updated, and the new font is
            // then copied to the list and the tree.
            base.OnFontChanged(e);
            m_listViewSymbol.Font = this.Font;
            m_treeViewSymbolGroup.Font = this.Font;
        }

        /// <summary>
        /// 释放控件使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The searcher event handlers are detached whether or not disposing is true, so a
            // disposed control no longer receives search results.
            SymbolSearcher.SymbolSearched -= new SymbolSearchedEventHandler(SymbolSearcher_SymbolSearched);
            SymbolSearcher.SymbolSearchingCompleted -= new EventHandler(SymbolSearcher_SymbolSearchingCompleted);
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Each released member is set to null after disposal, so the null checks skip it if
            // Dispose runs again.
            if (m_imageList != null)
            {
                m_imageList.Dispose();
                m_imageList = null;
            }

            // 终止搜索线程
            if (_searchThread != null)
            {
                // Any running search thread is aborted before the external library is disposed.
                _searchThread.Abort();
                _searchThread = null;
            }

            // SymbolExternalLibrary
            if (m_symbolExternalLibrary != null)
            {
                m_symbolExternalLibrary.Dispose();
                m_symbolExternalLibrary = null;
            }
            // The base class is disposed last, after every member of this control has been
            // released.
            base.Dispose(disposing);
        }
        #endregion 
    }
}
