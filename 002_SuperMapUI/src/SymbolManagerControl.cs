/*
 * Extends the symbol library control with File and Edit drop-downs on its tool strip and with
 * right-click menus for its group tree and its symbol list. The constructor runs four steps in a
 * fixed order: it builds and attaches the menus, swaps their placeholder texts for localized
 * strings, subscribes click handlers, and then sets the initial state. The Edit menu's Copy
 * records either the selected tree group or the selected list items in two fields that are kept
 * between clicks. Moving or copying a group first runs a recursive check that refuses to put a
 * group inside itself or one of its descendants. It then creates a same-named child under the
 * target and walks the source's symbols and child groups, building matching tree nodes as it goes.
 * Helper searches find tree nodes by path or by the group stored in a node's Tag.
 */
namespace SuperMap.UI
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using SuperMap.Data;
    using SuperMap.Mapping;
    using SuperMap.UI.Properties;

    /// <summary>
    /// Builds on SymbolLibrariesControl and reuses its ToolStrip, TreeView, ListView,
    /// m_treeViewSymbolGroup and m_listViewSymbol; the menus declared below are hung onto those
    /// inherited controls in InitializeComponent.
    /// </summary>
    class SymbolManagerControl : SymbolLibrariesControl
    {
        #region 

        /// <summary>
        /// File drop-down on the tool strip. The deeper-indented fields after it are its menu
        /// items. The indentation only mirrors the menu tree; the real nesting is set by the
        /// AddRange calls in InitializeToolStripFileItems.
        /// </summary>
        ToolStripDropDownButton m_toolStripFileDropDownButton;
            ToolStripMenuItem m_toolStripMenuItemOpenLibFile;
            ToolStripMenuItem m_toolStripMenuItemLoadDefaultLib;
            ToolStripMenuItem m_toolStripMenuItemImport;
            ToolStripMenuItem m_toolStripMenuItemExport;
        /// <summary>
        /// Sits between toolStripSeparator3 and toolStripSeparator4 in the File drop-down, so it
        /// forms a group of its own.
        /// </summary>
        ToolStripMenuItem m_toolStripMenuItemInlineMarkerLibrary;
        /// <summary>
        /// Last entry of the File drop-down. Its caption comes from a resource in
        /// InitializeComponentText, not from the placeholder "Property".
        /// </summary>
        ToolStripMenuItem m_toolStripMenuItemProperty;
        // m_toolStripMenuItemImport
        ToolStripMenuItem m_toolStripMenuItemImportLibFile;
            /// <summary>
            /// InitializeComponentText assigns this item no resource string, so it shows the
            /// placeholder "ImportSymbols" as its caption.
            /// </summary>
            ToolStripMenuItem m_toolStripMenuItemImportSymbols;
            /// <summary>
            /// Splits the Import submenu into library-level imports above and single-format symbol
            /// imports below.
            /// </summary>
            ToolStripSeparator toolStripSeparator5;
            ToolStripMenuItem m_toolStripMenuItemImportTrueTypeSymbol;
            ToolStripMenuItem m_toolStripMenuItemImportSymbolFromImageFile;
            ToolStripMenuItem m_toolStripMenuItemImportAutoCADFile;
        // m_toolStripMenuItemExport
        ToolStripMenuItem m_toolStripMenuItemExportLibFile;
            /// <summary>
            /// Despite its name, its placeholder and localized captions both describe exporting the
            /// marker library in an older file format.
            /// </summary>
            ToolStripMenuItem m_toolStripMenuItemSaveOldVersion;
            ToolStripMenuItem m_toolStripMenuItemExportSymbolToImageFile;
        /// <summary>
        /// These three separators belong to the top level of the File drop-down and divide it into
        /// four groups of items.
        /// </summary>
        ToolStripSeparator toolStripSeparator2;
        ToolStripSeparator toolStripSeparator3;
        ToolStripSeparator toolStripSeparator4;

        /// <summary>
        /// Edit drop-down. It is inserted at index 1 of the tool strip, directly after the File
        /// drop-down.
        /// </summary>
        ToolStripDropDownButton m_toolStripEditDropDownButton;
            ToolStripMenuItem m_toolStripMenuItemNewGroup;
            ToolStripMenuItem m_toolStripMenuItemCopy;
            ToolStripMenuItem m_toolStripMenuItemPaste;
            ToolStripMenuItem m_toolStripMenuItemRemove;
            ToolStripMenuItem m_toolStripMenuItemRename;
        /// <summary>
        /// Sits right after NewGroup, so group creation is set apart from the clipboard and rename
        /// commands.
        /// </summary>
        ToolStripSeparator toolStripSeparator6;

        /// <summary>
        /// Attached to TreeView.ContextMenuStrip, so WinForms shows it on a right-click in the
        /// group tree.
        /// </summary>
        ContextMenuStrip m_contextMenuStripTreeView;
        
        /// <summary>
        /// Tree menu items. Copy, Paste, Remove and Rename use the same resource strings as the
        /// Edit drop-down, so the same command reads the same in all three menus.
        /// </summary>
        ToolStripMenuItem m_toolStripMenuItemTreeViewNewGroup;
            ToolStripMenuItem m_toolStripMenuItemTreeViewCopy;
            ToolStripMenuItem m_toolStripMenuItemTreeViewPaste;
            ToolStripMenuItem m_toolStripMenuItemTreeViewRemove;
            ToolStripMenuItem m_toolStripMenuItemTreeViewRename;
            ToolStripMenuItem m_toolStripMenuItemTreeViewCombine;
            ToolStripMenuItem m_toolStripMenuItemTreeViewImport;
            ToolStripMenuItem m_toolStripMenuItemTreeViewExport;
        ToolStripSeparator toolStripSeparator7;
        ToolStripSeparator toolStripSeparator8;
        ToolStripSeparator toolStripSeparator9;
        
        /// <summary>
        /// Attached to ListView.ContextMenuStrip, so WinForms shows it on a right-click in the
        /// symbol list.
        /// </summary>
        ContextMenuStrip m_contextMenuStripListView;
            /// <summary>
            /// Parent item only. Its three children choose how the list lays out its items, and
            /// each child has its own Click handler.
            /// </summary>
            ToolStripMenuItem m_toolStripMenuItemListViewIconStyle;
                ToolStripMenuItem m_toolStripMenuItemListViewLargeIcon;
                ToolStripMenuItem m_toolStripMenuItemListViewListIcon;
                ToolStripMenuItem m_toolStripMenuItemListViewDetailIcon;
        /// <summary>
        /// Separators 10, 11 and 12 split the list menu into four blocks: view style, clipboard and
        /// rename, move, and image import and export.
        /// </summary>
        ToolStripSeparator toolStripSeparator10;
            ToolStripMenuItem m_toolStripMenuItemListViewCopy;
            ToolStripMenuItem m_toolStripMenuItemListViewPaste;
            ToolStripMenuItem m_toolStripMenuItemListViewRemove;
            ToolStripMenuItem m_toolStripMenuItemListViewRename;
        ToolStripSeparator toolStripSeparator11;
            ToolStripMenuItem m_toolStripMenuItemListViewMoveTo;
        ToolStripSeparator toolStripSeparator12;
            ToolStripMenuItem m_toolStripMenuItemListViewImportSymbolFromImageFile;
            ToolStripMenuItem m_toolStripMenuItemListViewExportSymbolToImageFile;
            ToolStripMenuItem m_toolStripMenuItemListViewExportSymbolAsLibrary;

        /// <summary>
        /// Group captured by the last Copy while the tree had focus. It is null if nothing has been
        /// copied, if the list had focus, if the root node was selected, or if the node's Tag was
        /// not a SymbolGroup.
        /// </summary>
        SymbolGroup m_symbolCopyGroup = null;
        /// <summary>
        /// ListViewItem references captured by the last Copy while the list had focus. It is
        /// cleared at the start of every Copy, so a new copy replaces the old one rather than
        /// adding to it.
        /// </summary>
        List<ListViewItem> m_listSymbolCopied=new List<ListViewItem>();

        #endregion

        /// <summary>
        /// The order of these calls matters. Every later step dereferences fields that
        /// InitializeComponent creates, text has to be set after the items exist, and handlers are
        /// attached before the state step runs.
        /// </summary>
        public SymbolManagerControl()
        {
            // Has to run first; if it did not, the text and event steps would hit null fields.
            this.InitializeComponent();
            this.InitializeComponentText();
            // Attaches every menu Click handler and the control's Load handler. Because they are
            // added with +=, calling this a second time would make each handler fire twice.
            this.RegisteEvent();
            this.InitializeComponentState();
        }

        /// <summary>
        /// Builds the four menu sets, then inserts File at tool strip index 0, Edit at 1 and a 6×30
        /// separator with a 10-pixel right margin at 2. The new items therefore come before
        /// anything the base control already put on the strip. Finally it hands the two context
        /// menus to the inherited tree and list.
        /// </summary>
        private void InitializeComponent()
        {
            this.InitializeToolStripFileItems();

            this.InitializeToolStripEditItmes();

            this.InitializeTreeViewContextMenuStrip();

            this.InitializeListViewContextMenuStrip();

            this.ToolStrip.Items.Insert(0, this.m_toolStripFileDropDownButton);
            this.ToolStrip.Items.Insert(1, this.m_toolStripEditDropDownButton);

            ToolStripSeparator toolStripSeparator = new ToolStripSeparator();
            toolStripSeparator.Name = "toolStripSeparator";
            toolStripSeparator.Size = new System.Drawing.Size(6, 30);
            toolStripSeparator.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.ToolStrip.Items.Insert(2, toolStripSeparator);

            this.TreeView.ContextMenuStrip = this.m_contextMenuStripTreeView;
            this.ListView.ContextMenuStrip = this.m_contextMenuStripListView;
        }

        /// <summary>
        ///  FileDropDownButton
        /// </summary>
        private void InitializeToolStripFileItems()
        {
            // Every field of the File menu is created before any property is set, because the
            // AddRange calls below take references to all of them, including the submenu items.
            m_toolStripFileDropDownButton = new ToolStripDropDownButton();
            m_toolStripMenuItemOpenLibFile = new ToolStripMenuItem();
            m_toolStripMenuItemLoadDefaultLib = new ToolStripMenuItem();
            m_toolStripMenuItemImport = new ToolStripMenuItem();
            m_toolStripMenuItemExport = new ToolStripMenuItem();
            m_toolStripMenuItemInlineMarkerLibrary = new ToolStripMenuItem();
            m_toolStripMenuItemProperty = new ToolStripMenuItem();

            // The Import and Export submenu items are created here too, so the two submenu
            // AddRange calls further down see real objects rather than null.
            m_toolStripMenuItemImportLibFile = new ToolStripMenuItem();
            m_toolStripMenuItemImportSymbols = new ToolStripMenuItem();
            m_toolStripMenuItemImportTrueTypeSymbol = new ToolStripMenuItem();
            m_toolStripMenuItemImportSymbolFromImageFile = new ToolStripMenuItem();
            m_toolStripMenuItemImportAutoCADFile = new ToolStripMenuItem();

            m_toolStripMenuItemExportLibFile = new ToolStripMenuItem();
            m_toolStripMenuItemSaveOldVersion = new ToolStripMenuItem();
            m_toolStripMenuItemExportSymbolToImageFile = new ToolStripMenuItem();

            // Separators 2, 3 and 4 split the File drop-down; separator 5 splits the Import
            // submenu.
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            // 
            // m_toolStripMenuItemOpenLibFile
            // 
            this.m_toolStripMenuItemOpenLibFile.Name = "m_toolStripMenuItemOpenLibFile";
            this.m_toolStripMenuItemOpenLibFile.Size = new System.Drawing.Size(184, 22);
            // Placeholder caption only. InitializeComponentText replaces it with a resource string
            // before the control is shown.
            this.m_toolStripMenuItemOpenLibFile.Text = "OpenLibFile";
            // 
            // m_toolStripMenuItemLoadDefaultLib
            // 
            this.m_toolStripMenuItemLoadDefaultLib.Name = "m_toolStripMenuItemLoadDefaultLib";
            this.m_toolStripMenuItemLoadDefaultLib.Size = new System.Drawing.Size(184, 22);
            // Placeholder caption; it is replaced by String_LoadDefaultMarkerLib.
            this.m_toolStripMenuItemLoadDefaultLib.Text = "LoadDefaultLibray";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // Separators are 181×6 while the items around them are 184×22, so a separator is a
            // thin bar 3 pixels narrower than the menu text rows.
            this.toolStripSeparator2.Size = new System.Drawing.Size(181, 6);
            // 
            // m_toolStripMenuItemImport
            // 
            this.m_toolStripMenuItemImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemImportLibFile,
            this.m_toolStripMenuItemImportSymbols,
            this.toolStripSeparator5,
            this.m_toolStripMenuItemImportTrueTypeSymbol,
            this.m_toolStripMenuItemImportSymbolFromImageFile,
            this.m_toolStripMenuItemImportAutoCADFile});
            // Name doubles as the item's key within its owning collection.
            this.m_toolStripMenuItemImport.Name = "m_toolStripMenuItemImport";
            this.m_toolStripMenuItemImport.Size = new System.Drawing.Size(184, 22);
            // Placeholder caption; it is replaced by String_Import.
            this.m_toolStripMenuItemImport.Text = "Import";
            // 
            // m_toolStripMenuItemExport
            // 
            this.m_toolStripMenuItemExport.DropDownItems.AddRange(new ToolStripItem[] { 
            this.m_toolStripMenuItemExportLibFile,
            this.m_toolStripMenuItemSaveOldVersion,
            this.m_toolStripMenuItemExportSymbolToImageFile});
            this.m_toolStripMenuItemExport.Name = "m_toolStripMenuItemExport";
            this.m_toolStripMenuItemExport.Size = new System.Drawing.Size(184, 22);
            // Placeholder caption; it is replaced by String_Export.
            this.m_toolStripMenuItemExport.Text = "Export";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(181, 6);
            // 
            // m_toolStripMenuItemInlineMarkerLibrary
            // 
            this.m_toolStripMenuItemInlineMarkerLibrary.Name = "m_toolStripMenuItemInlineMarkerLibrary";
            this.m_toolStripMenuItemInlineMarkerLibrary.Size = new System.Drawing.Size(184, 22);
            // Placeholder caption; it is replaced by a resource that names both the marker and
            // line libraries.
            this.m_toolStripMenuItemInlineMarkerLibrary.Text = "InlineMarkerLibrary";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(181, 6);
            // 
            // m_toolStripMenuItemProperty
            // 
            this.m_toolStripMenuItemProperty.Name = "m_toolStripMenuItemProperty";
            this.m_toolStripMenuItemProperty.Size = new System.Drawing.Size(184, 22);
            // Placeholder caption, replaced in InitializeComponentText.
            this.m_toolStripMenuItemProperty.Text = "Property";
            // 
            // m_toolStripMenuItemImportLibFile
            // 
            this.m_toolStripMenuItemImportLibFile.Name = "m_toolStripMenuItemImportLibFile";
            this.m_toolStripMenuItemImportLibFile.Size = new System.Drawing.Size(184, 22);
            // Placeholder caption; it is replaced by String_ImportSymbolMarkerLibrary.
            this.m_toolStripMenuItemImportLibFile.Text = "ImportLibFile";
            // 
            // m_toolStripMenuItemImportSymbols
            // 
            this.m_toolStripMenuItemImportSymbols.Name = "m_toolStripMenuItemImportSymbols";
            this.m_toolStripMenuItemImportSymbols.Size = new System.Drawing.Size(184, 22);
            // This placeholder stays visible, because no resource string is assigned to this item
            // later.
            this.m_toolStripMenuItemImportSymbols.Text = "ImportSymbols";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(181, 6);
            // 
            // m_toolStripMenuItemImportTrueTypeSymbol
            // 
            this.m_toolStripMenuItemImportTrueTypeSymbol.Name = "m_toolStripMenuItemImportTrueTypeSymbol";
            this.m_toolStripMenuItemImportTrueTypeSymbol.Size = new System.Drawing.Size(184, 22);
            // Placeholder caption; it is replaced by String_InputTureType.
            this.m_toolStripMenuItemImportTrueTypeSymbol.Text = "ImportTrueTypeSymbol";
            // 
            // m_toolStripMenuItemImportSymbolFromImageFile
            // 
            this.m_toolStripMenuItemImportSymbolFromImageFile.Name = "m_toolStripMenuItemImportSymbolFromImageFile";
            this.m_toolStripMenuItemImportSymbolFromImageFile.Size = new System.Drawing.Size(184, 22);
            this.m_toolStripMenuItemImportSymbolFromImageFile.Text = "ImportSymbolFromImageFile";
            // 
            // m_toolStripMenuItemImportAutoCADFile
            // 
            this.m_toolStripMenuItemImportAutoCADFile.Name = "m_toolStripMenuItemImportAutoCADFile";
            this.m_toolStripMenuItemImportAutoCADFile.Size = new System.Drawing.Size(184, 22);
            // Placeholder caption; it is replaced by String_SymbolLibraryControl_ImportCADFile.
            this.m_toolStripMenuItemImportAutoCADFile.Text = "ImportAutoCADFile";
            // 
            // m_toolStripMenuItemExportLibFile
            // 
            this.m_toolStripMenuItemExportLibFile.Name = "m_toolStripMenuItemExportLibFile";
            // The Export submenu uses a width of 310 for all three of its items, in line with the
            // long placeholder on the old-format entry.
            this.m_toolStripMenuItemExportLibFile.Size = new System.Drawing.Size(310, 22);
            this.m_toolStripMenuItemExportLibFile.Text = "ExportLibFile";
            // 
            // m_toolStripMenuItemSaveOldVersion
            // 
            this.m_toolStripMenuItemSaveOldVersion.Name = "m_toolStripMenuItemSaveOldVersion";
            this.m_toolStripMenuItemSaveOldVersion.Size = new System.Drawing.Size(310, 22);
            // Placeholder caption; it is replaced by String_ExportSymbolMarkerLibraryAsOldFile.
            this.m_toolStripMenuItemSaveOldVersion.Text = "ExportSymbolMarkerLibraryAsSuperMap5File";
            // 
            // m_toolStripMenuItemExportSymbolToImageFile
            // 
            this.m_toolStripMenuItemExportSymbolToImageFile.Name = "m_toolStripMenuItemExportSymbolToImageFile";
            this.m_toolStripMenuItemExportSymbolToImageFile.Size = new System.Drawing.Size(310, 22);
            // Placeholder caption; it is replaced by String_ExportSymbolToBitmap, the same
            // resource the list menu's export item uses.
            this.m_toolStripMenuItemExportSymbolToImageFile.Text = "ExportSymbolToImageFile";
            // 
            // m_toolStripFileDropDownButton
            // 
            this.m_toolStripFileDropDownButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            // This array fixes the top-level File order: Open, Load default, separator, Import,
            // Export, separator, inline library, separator, Property.
            this.m_toolStripFileDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemOpenLibFile,
            this.m_toolStripMenuItemLoadDefaultLib,
            this.toolStripSeparator2,
            this.m_toolStripMenuItemImport,
            this.m_toolStripMenuItemExport,
            this.toolStripSeparator3,
            this.m_toolStripMenuItemInlineMarkerLibrary,
            this.toolStripSeparator4,
            this.m_toolStripMenuItemProperty});
            this.m_toolStripFileDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            // A left and right margin of 5 keeps the File button apart from the Edit button next
            // to it.
            this.m_toolStripFileDropDownButton.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.m_toolStripFileDropDownButton.Name = "m_toolStripFileDropDownButton";
            // The fixed 60×28 size fits inside the 30-pixel-high separator inserted after the Edit
            // button.
            this.m_toolStripFileDropDownButton.Size = new System.Drawing.Size(60, 28);
            // Placeholder caption; it is replaced by String_File.
            this.m_toolStripFileDropDownButton.Text = "FileDropDownButton";
        }

        /// <summary>
        /// EditDropDownButton
        /// </summary>
        private void InitializeToolStripEditItmes()
        {
            // All Edit items are created before the AddRange at the end of this method takes
            // references to them.
            m_toolStripEditDropDownButton = new ToolStripDropDownButton();
            m_toolStripMenuItemCopy = new ToolStripMenuItem();
            m_toolStripMenuItemPaste = new ToolStripMenuItem();
            m_toolStripMenuItemNewGroup = new ToolStripMenuItem();
            m_toolStripMenuItemRemove = new ToolStripMenuItem();
            m_toolStripMenuItemRename = new ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            // 
            // m_toolStripMenuItemNewGroup
            // 
            this.m_toolStripMenuItemNewGroup.Name = "m_toolStripMenuItemNewGroup";
            this.m_toolStripMenuItemNewGroup.Size = new System.Drawing.Size(106, 22);
            // Placeholder caption; it is replaced by String_NewGroup.
            this.m_toolStripMenuItemNewGroup.Text = "NewGroup";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 103 wide against the 106 used by the Edit items.
            this.toolStripSeparator6.Size = new System.Drawing.Size(103, 6);
            // 
            // m_toolStripMenuItemCopy
            // 
            this.m_toolStripMenuItemCopy.Name = "m_toolStripMenuItemCopy";
            this.m_toolStripMenuItemCopy.Size = new System.Drawing.Size(106, 22);
            // Placeholder caption; it is replaced by String_CopySymbolOrGroup, whose handler fills
            // the two copy fields.
            this.m_toolStripMenuItemCopy.Text = "Copy";
            // 
            // m_toolStripMenuItemPaste
            // 
            this.m_toolStripMenuItemPaste.Name = "m_toolStripMenuItemPaste";
            this.m_toolStripMenuItemPaste.Size = new System.Drawing.Size(106, 22);
            // Placeholder caption; it is replaced by String_PasteSymbolOrGroup.
            this.m_toolStripMenuItemPaste.Text = "Paste";
            // 
            // m_toolStripMenuItemRemove
            // 
            this.m_toolStripMenuItemRemove.Name = "m_toolStripMenuItemRemove";
            this.m_toolStripMenuItemRemove.Size = new System.Drawing.Size(106, 22);
            this.m_toolStripMenuItemRemove.Text = "Remove";
            // 
            // m_toolStripMenuItemRename
            // 
            this.m_toolStripMenuItemRename.Name = "m_toolStripMenuItemRename";
            this.m_toolStripMenuItemRename.Size = new System.Drawing.Size(106, 22);
            this.m_toolStripMenuItemRename.Text = "Rename";
            // 
            // m_toolStripEditDropDownButton
            // 
            this.m_toolStripEditDropDownButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            // This array fixes the Edit order: NewGroup, separator, Copy, Paste, Remove, Rename.
            this.m_toolStripEditDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemNewGroup,
            this.toolStripSeparator6,
            this.m_toolStripMenuItemCopy,
            this.m_toolStripMenuItemPaste,
            this.m_toolStripMenuItemRemove,
            this.m_toolStripMenuItemRename});
            this.m_toolStripEditDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            // The right margin of 15, against 5 on the File button, together with the separator's
            // own right margin of 10, leaves a visible gap before the base control's tool strip
            // items.
            this.m_toolStripEditDropDownButton.Margin = new System.Windows.Forms.Padding(5, 1, 15, 2);
            this.m_toolStripEditDropDownButton.Name = "m_toolStripEditDropDownButton";
            this.m_toolStripEditDropDownButton.Size = new System.Drawing.Size(60, 28);
            // Placeholder caption; it is replaced by String_Edit.
            this.m_toolStripEditDropDownButton.Text = "EditDropDownButton";

        }

        /// <summary>
        /// Builds the tree's context menu. It gets the same clipboard and rename commands as the
        /// Edit drop-down, plus Combine and the symbol import and export items.
        /// </summary>
        private void InitializeTreeViewContextMenuStrip()
        {
            this.m_contextMenuStripTreeView = new ContextMenuStrip();
            m_toolStripMenuItemTreeViewNewGroup = new ToolStripMenuItem();
            m_toolStripMenuItemTreeViewCopy = new ToolStripMenuItem();
            m_toolStripMenuItemTreeViewPaste = new ToolStripMenuItem();
            m_toolStripMenuItemTreeViewRemove = new ToolStripMenuItem();
            m_toolStripMenuItemTreeViewRename = new ToolStripMenuItem();
            // Combine is placed between separators 8 and 9, on its own, in the finished menu.
            m_toolStripMenuItemTreeViewCombine = new ToolStripMenuItem();

            m_toolStripMenuItemTreeViewImport = new ToolStripMenuItem();
            m_toolStripMenuItemTreeViewExport = new ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            //
            // m_toolStripMenuItemTreeViewNewGroup
            //
            this.m_toolStripMenuItemTreeViewNewGroup.Name = "m_toolStripMenuItemTreeViewNewGroup";
            this.m_toolStripMenuItemTreeViewNewGroup.Size = new System.Drawing.Size(152, 22);
            // Placeholder caption; it is replaced by String_NewGroup.
            this.m_toolStripMenuItemTreeViewNewGroup.Text = "NewGroup";
            //
            // toolStripSeparator7
            //
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(149, 6);
            //
            // m_toolStripMenuItemTreeViewCopy
            //
            this.m_toolStripMenuItemTreeViewCopy.Name = "m_toolStripMenuItemTreeViewCopy";
            this.m_toolStripMenuItemTreeViewCopy.Size = new System.Drawing.Size(152, 22);
            this.m_toolStripMenuItemTreeViewCopy.Text = "Copy";
            //
            // m_toolStripMenuItemTreeViewPaste
            //
            this.m_toolStripMenuItemTreeViewPaste.Name = "m_toolStripMenuItemTreeViewPaste";
            this.m_toolStripMenuItemTreeViewPaste.Size = new System.Drawing.Size(152, 22);
            this.m_toolStripMenuItemTreeViewPaste.Text = "Paste";
            //
            // m_toolStripMenuItemTreeViewRemove
            //
            this.m_toolStripMenuItemTreeViewRemove.Name = "m_toolStripMenuItemTreeViewRemove";
            this.m_toolStripMenuItemTreeViewRemove.Size = new System.Drawing.Size(152, 22);
            this.m_toolStripMenuItemTreeViewRemove.Text = "Remove";
            //
            // m_toolStripMenuItemTreeViewRename
            //
            this.m_toolStripMenuItemTreeViewRename.Name = "m_toolStripMenuItemTreeViewRename";
            this.m_toolStripMenuItemTreeViewRename.Size = new System.Drawing.Size(152, 22);
            this.m_toolStripMenuItemTreeViewRename.Text = "Rename";
            //
            // toolStripSeparator8
            //
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(149, 6);
            //
            // m_toolStripMenuItemTreeViewCombine
            //
            this.m_toolStripMenuItemTreeViewCombine.Name = "m_toolStripMenuItemTreeViewCombine";
            this.m_toolStripMenuItemTreeViewCombine.Size = new System.Drawing.Size(152, 22);
            // Placeholder caption; it is replaced by String_SymbolLibrayControl_CombineGroup.
            this.m_toolStripMenuItemTreeViewCombine.Text = "Combine";
            //
            // toolStripSeparator9
            //
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(149, 6);
            //
            // m_toolStripMenuItemTreeViewImport
            //
            this.m_toolStripMenuItemTreeViewImport.Name = "m_toolStripMenuItemTreeViewImport";
            // The Import and Export entries are sized 112 wide while the other tree menu items use
            // 152.
            this.m_toolStripMenuItemTreeViewImport.Size = new System.Drawing.Size(112, 22);
            this.m_toolStripMenuItemTreeViewImport.Text = "Import";
            //
            // m_toolStripMenuItemTreeViewExport
            //
            this.m_toolStripMenuItemTreeViewExport.Name = "m_toolStripMenuItemTreeViewExport";
            this.m_toolStripMenuItemTreeViewExport.Size = new System.Drawing.Size(112, 22);
            this.m_toolStripMenuItemTreeViewExport.Text = "Export";
            //
            // m_contextMenuStripTreeView
            //
            this.m_contextMenuStripTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemTreeViewNewGroup,
            this.toolStripSeparator7,
            this.m_toolStripMenuItemTreeViewCopy,
            this.m_toolStripMenuItemTreeViewPaste,
            this.m_toolStripMenuItemTreeViewRemove,
            this.m_toolStripMenuItemTreeViewRename,
            this.toolStripSeparator8,
            this.m_toolStripMenuItemTreeViewCombine,
            this.toolStripSeparator9,
            this.m_toolStripMenuItemTreeViewImport,
            this.m_toolStripMenuItemTreeViewExport});
            this.m_contextMenuStripTreeView.Name = "m_contextMenuStripTreeView";
            // The strip's 153×186 size is set explicitly; the items array above decides the order
            // of its 11 entries.
            this.m_contextMenuStripTreeView.Size = new System.Drawing.Size(153, 186);
        }

        /// <summary>
        /// Builds the list's context menu. The IconStyle entry has three children, and the other
        /// entries cover clipboard, rename, move and image import or export of symbols.
        /// </summary>
        private void InitializeListViewContextMenuStrip()
        {
            this.m_contextMenuStripListView = new ContextMenuStrip();
            m_toolStripMenuItemListViewIconStyle = new ToolStripMenuItem();
            m_toolStripMenuItemListViewCopy = new ToolStripMenuItem();
            m_toolStripMenuItemListViewPaste = new ToolStripMenuItem();
            m_toolStripMenuItemListViewRemove = new ToolStripMenuItem();
            m_toolStripMenuItemListViewRename = new ToolStripMenuItem();
            m_toolStripMenuItemListViewMoveTo = new ToolStripMenuItem();
            m_toolStripMenuItemListViewImportSymbolFromImageFile = new ToolStripMenuItem();
            m_toolStripMenuItemListViewExportSymbolToImageFile = new ToolStripMenuItem();
            // The three view-style children are created after the top-level items, but they only
            // enter the menu through the IconStyle AddRange below.
            m_toolStripMenuItemListViewExportSymbolAsLibrary = new ToolStripMenuItem();

            m_toolStripMenuItemListViewLargeIcon = new ToolStripMenuItem();
            m_toolStripMenuItemListViewListIcon = new ToolStripMenuItem();
            m_toolStripMenuItemListViewDetailIcon = new ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            //      
            // m_toolStripMenuItemListViewIconStyle
            //      
            this.m_toolStripMenuItemListViewIconStyle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemListViewLargeIcon,
            this.m_toolStripMenuItemListViewListIcon,
            this.m_toolStripMenuItemListViewDetailIcon});
            this.m_toolStripMenuItemListViewIconStyle.Name = "m_toolStripMenuItemListViewIconStyle";
            this.m_toolStripMenuItemListViewIconStyle.Size = new System.Drawing.Size(196, 22);
            // Placeholder caption; it is replaced by String_ShowStyle.
            this.m_toolStripMenuItemListViewIconStyle.Text = "IconStyle";
            //      
            // toolStripSeparator10
            //      
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(193, 6);
            //      
            // m_toolStripMenuItemListViewCopy
            //      
            this.m_toolStripMenuItemListViewCopy.Name = "m_toolStripMenuItemListViewCopy";
            this.m_toolStripMenuItemListViewCopy.Size = new System.Drawing.Size(196, 22);
            this.m_toolStripMenuItemListViewCopy.Text = "Copy";
            //      
            // m_toolStripMenuItemListViewPaste
            //      
            this.m_toolStripMenuItemListViewPaste.Name = "m_toolStripMenuItemListViewPaste";
            this.m_toolStripMenuItemListViewPaste.Size = new System.Drawing.Size(196, 22);
            this.m_toolStripMenuItemListViewPaste.Text = "Paste";
            //      
            // m_toolStripMenuItemListViewRemove
            //      
            this.m_toolStripMenuItemListViewRemove.Name = "m_toolStripMenuItemListViewRemove";
            this.m_toolStripMenuItemListViewRemove.Size = new System.Drawing.Size(196, 22);
            this.m_toolStripMenuItemListViewRemove.Text = "Remove";
            //      
            // m_toolStripMenuItemListViewRename
            //      
            this.m_toolStripMenuItemListViewRename.Name = "m_toolStripMenuItemListViewRename";
            this.m_toolStripMenuItemListViewRename.Size = new System.Drawing.Size(196, 22);
            this.m_toolStripMenuItemListViewRename.Text = "Rename";
            //      
            // toolStripSeparator11
            //      
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(193, 6);
            //      
            // m_toolStripMenuItemListViewMoveTo
            //      
            this.m_toolStripMenuItemListViewMoveTo.Name = "m_toolStripMenuItemListViewMoveTo";
            this.m_toolStripMenuItemListViewMoveTo.Size = new System.Drawing.Size(196, 22);
            // Placeholder caption; it is replaced by String_SymbolMoveTo.
            this.m_toolStripMenuItemListViewMoveTo.Text = "MoveTo";
            //      
            // toolStripSeparator12
            //      
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(193, 6);
            //      
            // m_toolStripMenuItemListViewImportSymbolFromImageFile
            //      
            this.m_toolStripMenuItemListViewImportSymbolFromImageFile.Name = "m_toolStripMenuItemListViewImportSymbolFromImageFile";
            this.m_toolStripMenuItemListViewImportSymbolFromImageFile.Size = new System.Drawing.Size(196, 22);
            // Placeholder caption; it is replaced by String_ImportGridSymbolMarker, which is not
            // the resource used by the File menu's image import.
            this.m_toolStripMenuItemListViewImportSymbolFromImageFile.Text = "ImportSymbolFromImageFile";
            //      
            // m_toolStripMenuItemListViewExportSymbolToImageFile
            //      
            this.m_toolStripMenuItemListViewExportSymbolToImageFile.Name = "m_toolStripMenuItemListViewExportSymbolToImageFile";
            this.m_toolStripMenuItemListViewExportSymbolToImageFile.Size = new System.Drawing.Size(196, 22);
            this.m_toolStripMenuItemListViewExportSymbolToImageFile.Text = "ExportSymbolToImageFile";
            //      
            // m_toolStripMenuItemListViewExportSymbolAsLibrary
            //      
            this.m_toolStripMenuItemListViewExportSymbolAsLibrary.Name = "m_toolStripMenuItemListViewExportSymbolAsLibrary";
            this.m_toolStripMenuItemListViewExportSymbolAsLibrary.Size = new System.Drawing.Size(196, 22);
            // Placeholder caption; it is replaced by String_ExportSymbolMarkerAsLibrary.
            this.m_toolStripMenuItemListViewExportSymbolAsLibrary.Text = "ExportSymbolAsLibrary";
            // 
            // m_toolStripMenuItemListViewLargeIcon
            // 
            this.m_toolStripMenuItemListViewLargeIcon.Name = "m_toolStripMenuItemListViewLargeIcon";
            // The view-style children use a width of 106, narrower than the 196 of the main list
            // menu items.
            this.m_toolStripMenuItemListViewLargeIcon.Size = new System.Drawing.Size(106, 22);
            this.m_toolStripMenuItemListViewLargeIcon.Text = "LargeIcon";
            // 
            // m_toolStripMenuItemListViewListIcon
            // 
            this.m_toolStripMenuItemListViewListIcon.Name = "m_toolStripMenuItemListViewListIcon";
            this.m_toolStripMenuItemListViewListIcon.Size = new System.Drawing.Size(106, 22);
            this.m_toolStripMenuItemListViewListIcon.Text = "ListIcon";
            // 
            // m_toolStripMenuItemListViewDetailIcon
            // 
            this.m_toolStripMenuItemListViewDetailIcon.Name = "m_toolStripMenuItemListViewDetailIcon";
            this.m_toolStripMenuItemListViewDetailIcon.Size = new System.Drawing.Size(106, 22);
            this.m_toolStripMenuItemListViewDetailIcon.Text = "DetailIcon";
            // 
            // m_contextMenuStripListView
            // 
            this.m_contextMenuStripListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemListViewIconStyle,
            this.toolStripSeparator10,
            this.m_toolStripMenuItemListViewCopy,
            this.m_toolStripMenuItemListViewPaste,
            this.m_toolStripMenuItemListViewRemove,
            this.m_toolStripMenuItemListViewRename,
            this.toolStripSeparator11,
            this.m_toolStripMenuItemListViewMoveTo,
            this.toolStripSeparator12,
            this.m_toolStripMenuItemListViewImportSymbolFromImageFile,
            this.m_toolStripMenuItemListViewExportSymbolToImageFile,
            this.m_toolStripMenuItemListViewExportSymbolAsLibrary});
            this.m_contextMenuStripListView.Name = "m_contextMenuStripListView";
            // The strip's 197×208 size is set explicitly; the items array above decides the order
            // of its 12 top-level entries.
            this.m_contextMenuStripListView.Size = new System.Drawing.Size(197, 208);
        }

        /// <summary>
        /// Runs last in the constructor, after every handler has been attached.
        /// </summary>
        private void InitializeComponentState()
        {
        }

        /// <summary>
        /// Overwrites every placeholder caption with a localized string from StringResources. It
        /// runs after the items are built and before the control is shown. The same command uses
        /// the same resource in the Edit, tree and list menus.
        /// </summary>
        private void InitializeComponentText()
        {
            // Each assignment here replaces the matching placeholder set in the builder methods,
            // so only these resource values reach the user.
            this.m_toolStripMenuItemOpenLibFile.Text = StringResources.String_OpenSymbolMarkerLibrary;
            this.m_toolStripMenuItemLoadDefaultLib.Text = StringResources.String_LoadDefaultMarkerLib;
            this.m_toolStripMenuItemImport.Text = StringResources.String_Import;
            this.m_toolStripMenuItemExport.Text = StringResources.String_Export;
            this.m_toolStripMenuItemInlineMarkerLibrary.Text = StringResources.String_InlineMarkerLibrary_LineLibrary;
            this.m_toolStripMenuItemProperty.Text = StringResources.String_Exit;

            this.m_toolStripMenuItemImportLibFile.Text = StringResources.String_ImportSymbolMarkerLibrary;
            this.m_toolStripMenuItemImportTrueTypeSymbol.Text = StringResources.String_InputTureType;
            // Uses String_ImportSymbol, the same resource the tree menu's Import entry gets.
            this.m_toolStripMenuItemImportSymbolFromImageFile.Text = StringResources.String_ImportSymbol;
            this.m_toolStripMenuItemImportAutoCADFile.Text = StringResources.String_SymbolLibraryControl_ImportCADFile;

            this.m_toolStripMenuItemExportLibFile.Text = StringResources.String_ExportSymbolMarkerLibrary;
            this.m_toolStripMenuItemSaveOldVersion.Text = StringResources.String_ExportSymbolMarkerLibraryAsOldFile;
            this.m_toolStripMenuItemExportSymbolToImageFile.Text = StringResources.String_ExportSymbolToBitmap;

            // The two drop-down buttons get their captions last within their groups, after their
            // child items.
            this.m_toolStripFileDropDownButton.Text = StringResources.String_File;

            this.m_toolStripMenuItemCopy.Text = StringResources.String_CopySymbolOrGroup;
            this.m_toolStripMenuItemPaste.Text = StringResources.String_PasteSymbolOrGroup;
            this.m_toolStripMenuItemNewGroup.Text = StringResources.String_NewGroup;
            this.m_toolStripMenuItemRemove.Text = StringResources.String_RemoveSymbolOrGroup;
            this.m_toolStripMenuItemRename.Text = StringResources.String_RenameSymbolOrGroup;

            this.m_toolStripEditDropDownButton.Text = StringResources.String_Edit;

            // The tree menu repeats the Edit resources for NewGroup, Copy, Paste, Remove and
            // Rename.
            this.m_toolStripMenuItemTreeViewNewGroup.Text = StringResources.String_NewGroup;
            this.m_toolStripMenuItemTreeViewCopy.Text = StringResources.String_CopySymbolOrGroup;
            this.m_toolStripMenuItemTreeViewPaste.Text = StringResources.String_PasteSymbolOrGroup;
            this.m_toolStripMenuItemTreeViewRemove.Text = StringResources.String_RemoveSymbolOrGroup;
            this.m_toolStripMenuItemTreeViewRename.Text = StringResources.String_RenameSymbolOrGroup;
            this.m_toolStripMenuItemTreeViewCombine.Text = StringResources.String_SymbolLibrayControl_CombineGroup;
            // Tree Import and Export use the generic symbol resources, not the library-file ones
            // used in the File menu.
            this.m_toolStripMenuItemTreeViewImport.Text = StringResources.String_ImportSymbol;
            this.m_toolStripMenuItemTreeViewExport.Text = StringResources.String_ExportSymbol;

            this.m_toolStripMenuItemListViewIconStyle.Text = StringResources.String_ShowStyle;
            this.m_toolStripMenuItemListViewCopy.Text = StringResources.String_CopySymbolOrGroup;
            this.m_toolStripMenuItemListViewPaste.Text = StringResources.String_PasteSymbolOrGroup;
            this.m_toolStripMenuItemListViewRemove.Text = StringResources.String_RemoveSymbolOrGroup;
            this.m_toolStripMenuItemListViewRename.Text = StringResources.String_RenameSymbolOrGroup;
            this.m_toolStripMenuItemListViewMoveTo.Text = StringResources.String_SymbolMoveTo;
            // The list's image import is captioned with a grid-marker resource, unlike the File
            // menu's String_ImportSymbol.
            this.m_toolStripMenuItemListViewImportSymbolFromImageFile.Text = StringResources.String_ImportGridSymbolMarker;
            this.m_toolStripMenuItemListViewExportSymbolToImageFile.Text = StringResources.String_ExportSymbolToBitmap;
            this.m_toolStripMenuItemListViewExportSymbolAsLibrary.Text = StringResources.String_ExportSymbolMarkerAsLibrary;
            // Captions for the three view-style children of the IconStyle entry.
            this.m_toolStripMenuItemListViewLargeIcon.Text = StringResources.String_ArrayLargeIcon;
            this.m_toolStripMenuItemListViewListIcon.Text = StringResources.String_ArrayList;
            this.m_toolStripMenuItemListViewDetailIcon.Text = StringResources.String_ArrayDetail;
        }
        
        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisteEvent()
        {
            // Menu item handlers are attached before the control's own Load handler.
            this.RegisteComponentEvent();
            this.RegisteSelfEvnet();
        }


        /// <summary>
        /// Subscribes one handler per menu item, plus the two drop-down buttons and the tree
        /// context strip itself. It is meant to run once, from the constructor, because += would
        /// stack duplicate handlers on a second call.
        /// </summary>
        private void RegisteComponentEvent()
        {
            this.m_toolStripMenuItemOpenLibFile.Click += new EventHandler(m_toolStripMenuItemOpenLibFile_Click);
            this.m_toolStripMenuItemLoadDefaultLib.Click += new EventHandler(m_toolStripMenuItemLoadDefaultLib_Click);
            this.m_toolStripMenuItemInlineMarkerLibrary.Click += new EventHandler(m_toolStripMenuItemInlineMarkerLibrary_Click);
            this.m_toolStripMenuItemProperty.Click += new EventHandler(m_toolStripMenuItemProperty_Click);

            this.m_toolStripMenuItemImportLibFile.Click += new EventHandler(m_toolStripMenuItemImportLibFile_Click);
            this.m_toolStripMenuItemImportSymbols.Click += new EventHandler(m_toolStripMenuItemImportSymbols_Click);
            this.m_toolStripMenuItemImportTrueTypeSymbol.Click += new EventHandler(m_toolStripMenuItemImportTrueTypeSymbol_Click);
            this.m_toolStripMenuItemImportSymbolFromImageFile.Click += new EventHandler(m_toolStripMenuItemImportSymbolFromImageFile_Click);
            this.m_toolStripMenuItemImportAutoCADFile.Click += new EventHandler(m_toolStripMenuItemImportAutoCADFile_Click);

            this.m_toolStripMenuItemExportLibFile.Click += new EventHandler(m_toolStripMenuItemExportLibFile_Click);
            this.m_toolStripMenuItemSaveOldVersion.Click += new EventHandler(m_toolStripMenuItemSaveOldVersion_Click);
            this.m_toolStripMenuItemExportSymbolToImageFile.Click += new EventHandler(m_toolStripMenuItemExportSymbolToImageFile_Click);

            // Click on a ToolStripDropDownButton fires when the button itself is clicked, separate
            // from the Click events of the items in its drop-down.
            this.m_toolStripFileDropDownButton.Click += new EventHandler(m_toolStripFileDropDownButton_Click);

            // The Edit Copy handler is the only handler here whose body is filled in.
            this.m_toolStripMenuItemCopy.Click += new EventHandler(m_toolStripMenuItemCopy_Click);
            this.m_toolStripMenuItemPaste.Click += new EventHandler(m_toolStripMenuItemPaste_Click);
            this.m_toolStripMenuItemNewGroup.Click += new EventHandler(m_toolStripMenuItemNewGroup_Click);
            this.m_toolStripMenuItemRemove.Click += new EventHandler(m_toolStripMenuItemRemove_Click);
            this.m_toolStripMenuItemRename.Click += new EventHandler(m_toolStripMenuItemRename_Click);

            this.m_toolStripEditDropDownButton.Click += new EventHandler(m_toolStripEditDropDownButton_Click);

            // Tree menu handlers are kept separate from the matching Edit handlers, so each menu's
            // action can use its own selection context.
            this.m_toolStripMenuItemTreeViewNewGroup.Click += new EventHandler(m_toolStripMenuItemTreeViewNewGroup_Click);
            this.m_toolStripMenuItemTreeViewCopy.Click += new EventHandler(m_toolStripMenuItemTreeViewCopy_Click);
            this.m_toolStripMenuItemTreeViewPaste.Click += new EventHandler(m_toolStripMenuItemTreeViewPaste_Click);
            this.m_toolStripMenuItemTreeViewRemove.Click += new EventHandler(m_toolStripMenuItemTreeViewRemove_Click);
            this.m_toolStripMenuItemTreeViewRename.Click += new EventHandler(m_toolStripMenuItemTreeViewRename_Click);
            this.m_toolStripMenuItemTreeViewImport.Click += new EventHandler(m_toolStripMenuItemTreeViewImport_Click);
            this.m_toolStripMenuItemTreeViewExport.Click += new EventHandler(m_toolStripMenuItemTreeViewExport_Click);
            this.m_contextMenuStripTreeView.Click += new EventHandler(m_contextMenuStripTreeView_Click);

            this.m_toolStripMenuItemListViewCopy.Click += new EventHandler(m_toolStripMenuItemListViewCopy_Click);
            this.m_toolStripMenuItemListViewPaste.Click += new EventHandler(m_toolStripMenuItemListViewPaste_Click);
            this.m_toolStripMenuItemListViewRemove.Click += new EventHandler(m_toolStripMenuItemListViewRemove_Click);
            this.m_toolStripMenuItemListViewRename.Click += new EventHandler(m_toolStripMenuItemListViewRename_Click);
            this.m_toolStripMenuItemListViewImportSymbolFromImageFile.Click += new EventHandler(m_toolStripMenuItemListViewImportSymbolFromImageFile_Click);
            this.m_toolStripMenuItemListViewExportSymbolToImageFile.Click += new EventHandler(m_toolStripMenuItemListViewExportSymbolToImageFile_Click);
            this.m_toolStripMenuItemListViewExportSymbolAsLibrary.Click += new EventHandler(m_toolStripMenuItemListViewExportSymbolAsLibrary_Click);

            // View-style children are wired one by one; their IconStyle parent has no Click
            // handler.
            this.m_toolStripMenuItemListViewLargeIcon.Click += new EventHandler(m_toolStripMenuItemListViewLargeIcon_Click);
            this.m_toolStripMenuItemListViewListIcon.Click += new EventHandler(m_toolStripMenuItemListViewListIcon_Click);
            this.m_toolStripMenuItemListViewDetailIcon.Click += new EventHandler(m_toolStripMenuItemListViewDetailIcon_Click);
        }

        private void RegisteSelfEvnet()
        {
            // The Load handler is attached only after all item handlers are in place.
            this.Load += new EventHandler(SymbolManagerControl_Load);
        }

        /// <summary>
        /// 取消对控件事件的注册
        /// </summary>
        private void UnregisteEvent()
        {
        }
        
        private void SymbolManagerControl_Load(object sender, EventArgs e)
        {
        }

        private void m_toolStripMenuItemOpenLibFile_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemLoadDefaultLib_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemInlineMarkerLibrary_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemProperty_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemImportLibFile_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemImportSymbols_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemImportTrueTypeSymbol_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemImportSymbolFromImageFile_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemImportAutoCADFile_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemExportLibFile_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemSaveOldVersion_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemExportSymbolToImageFile_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripFileDropDownButton_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Resets both copy fields, then fills one of them depending on focus. With the tree
        /// focused it stores the selected group; with the list focused it stores the selected
        /// items. If neither has focus, both fields are left empty. ContainsFocus also covers child
        /// controls such as an in-place label editor, and Focused covers the control itself.
        /// </summary>
        private void m_toolStripMenuItemCopy_Click(object sender, EventArgs e)
        {
            // Clearing first means a Copy with an empty selection wipes out the previous copy
            // instead of keeping it.
            m_symbolCopyGroup = null;
            m_listSymbolCopied.Clear();
            if (this.m_treeViewSymbolGroup.ContainsFocus || this.m_treeViewSymbolGroup.Focused)
            {
                // Level 0 is a root node, so only groups one level or more below the root can be
                // copied. For example, selecting the root gives a null group, while selecting one
                // of its children stores that child.
                if (m_treeViewSymbolGroup.SelectedNode != null && m_treeViewSymbolGroup.SelectedNode.Level > 0)
                {
                    // The as cast leaves the field null when the node's Tag is not a SymbolGroup.
                    m_symbolCopyGroup = m_treeViewSymbolGroup.SelectedNode.Tag as SymbolGroup;
                }
            }
            if (this.m_listViewSymbol.ContainsFocus || this.m_listViewSymbol.Focused)
            {
                // Walks SelectedIndices in order and fetches each item from
                // m_listViewSymbol.m_listViewItems by that index, rather than reading
                // SelectedItems.
                for (int i = 0; i < m_listViewSymbol.SelectedIndices.Count; i++)
                {
                    m_listSymbolCopied.Add(m_listViewSymbol.m_listViewItems[m_listViewSymbol.SelectedIndices[i]]);
                }
            }
        }

        private void m_toolStripMenuItemPaste_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Pastes an array of list items into the group held in desTreeNode.Tag, choosing an action
        /// from each item's Tag. An int Tag is treated as a symbol ID and goes to MoveSymbol. A
        /// SymbolGroup Tag is copied under desTreeNode through MoveSymbolGroup. Any other Tag is
        /// skipped, and each call runs in copy mode, not move mode.
        /// </summary>
        private void PasteItemFromSymbolCopied(TreeNode desTreeNode, System.Windows.Forms.ListViewItem[] viewItemArray)
        {
            System.Windows.Forms.ListViewItem viewItem = null;
            SymbolGroup srcGroup = null;
            // If desTreeNode.Tag is not a SymbolGroup, desGroup is null and is passed on that way
            // to the two move helpers.
            SymbolGroup desGroup = desTreeNode.Tag as SymbolGroup;

            for (int i = 0; i < viewItemArray.Length; i++)
            {
                viewItem=viewItemArray[i];
                // The is int test guards the unboxing in Convert.ToInt32, so only real integer
                // Tags reach MoveSymbol.
                if (viewItem.Tag is int)
                {
                    MoveSymbol(desGroup,Convert.ToInt32(viewItem.Tag),true);
                }
                else if(viewItem.Tag is SymbolGroup)
                {
                     srcGroup = viewItem.Tag as SymbolGroup;
                     // desTreeNode is passed along so the copied group's new node is added under
                     // the node the user pasted onto.
                     MoveSymbolGroup(desGroup, srcGroup, desTreeNode, true);
                }
            }
        }

        private void PasteItemFromGroupCopied(TreeNode desNode, SymbolGroup srcGroup)
        {

        }

        /// <summary>
        /// 改变符号的分组;
        /// </summary>
        private bool MoveSymbol(SymbolGroup desGroup, int symbolID, bool bCopy)
        {
            return false;
        }

        /// <summary>
        /// 改变符号组的位置
        /// </summary>
        private bool MoveSymbolGroup(SymbolGroup desGroup, SymbolGroup srcGroup,TreeNode curNode,bool bCopy)
        {
            // Copies or moves srcGroup into a new same-named child of desGroup and adds a matching
            // node under curNode. It returns true only when that child was created and its
            // contents walked. Refusal, a name clash, a null result from Create or an exception
            // all return false. Results of the nested calls are not combined, so true says nothing
            // about the sub-groups.
            bool bSuccess = false;
            // Any exception is reported through TraceMessage.Show and the method returns false, so
            // callers never see the exception.
            try
            {
                string strTempInfo = string.Empty;
                string strTitle=string.Empty;

                // 如果被移动的组是目标组或其子组；
                if(IsSrcGroupContainsDesGroup(desGroup,srcGroup))
                {
                    // The warning text depends on the mode and on whether the target is the source
                    // itself or one of its descendants. For example, copying A onto A picks
                    // CopySameSymbolGroup, while copying A onto A/B picks CopyChildSymbolGroup.
                    if(bCopy)
                    {
                        if (desGroup.Equals(srcGroup))
                        {
                            // 从 {0} 复制到 {1}，这将导致目录循环；
                            strTempInfo = string.Format(StringResources.String_ErrorTip_CopySameSymbolGroup, srcGroup.Name);
                        }
                        else
                        {
                            // {0} 是目标子文件夹或目标文件夹本身，不能将 {0} 复制到其本身的其它子文件夹或其本身；
                            strTempInfo = string.Format(StringResources.String_ErrorTip_CopyChildSymbolGroup, srcGroup.Name);
                        }
                        // The title only says whether a copy or a move failed; the details are in
                        // strTempInfo.
                        strTitle=StringResources.String_ErrorWhenCopySymbolGroup;
                    }
                    else
                    {
                        // Moves use the same self-or-descendant split as copies, with their own
                        // pair of messages.
                        if (desGroup.Equals(srcGroup))
                        {
                            // 不能将 {0} 移动到目标位置，从 {0} 移动到 {1} 经货目录循环；
                            strTempInfo = string.Format(StringResources.String_ErrorTip_MoveSameSymbolGroup, srcGroup.Name);
                        }
                        else
                        {
                            // 不能将 {0} 移动到其子文件夹中；
                            strTempInfo = string.Format(StringResources.String_ErrorTip_MoveChildSymbolGroup, srcGroup.Name);
                        }
                        strTitle = StringResources.String_ErrorWhenMoveSymbolGroup;
                    }
                    // After the warning nothing is created, and bSuccess stays false.
                    System.Windows.Forms.MessageBox.Show(strTempInfo, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // 不是目标组或其子组；则检查目标组是否包含被被移动的同名的组，在检查是否包含带移动组的同名组的同时，在目标组中创建带移动组；
                    string strSrcGroupName = srcGroup.Name;
                    // Only desGroup's direct child groups are checked for a clashing name; deeper
                    // levels do not matter because the new group goes straight under desGroup.
                    if (!desGroup.ChildGroups.Contains(strSrcGroupName))
                    {
                        // Create can return null, and the null check below then skips the whole
                        // walk, leaving bSuccess false.
                        SymbolGroup desChildGroup = desGroup.ChildGroups.Create(strSrcGroupName);
                        if (desChildGroup != null)
                        {
                            // 把被移动的组及其子组中所包含的符号移到目的组中； 
                            TreeNode newNode = curNode.Nodes.Add(desChildGroup.Name, desChildGroup.Name);
                            // The new group is stored in the node's Tag so that
                            // GetCurrentTreeNodeBySymbolGroup and the paste code can map the node
                            // back to its group.
                            newNode.Tag = desChildGroup;
                            // A new node always gets image index 0, whatever image its parent
                            // uses.
                            newNode.ImageIndex = 0;

                            // 如果移动符号组，则先移动其所包含的符号，然后再移动其子组；
                            // 符号
                            int index = 0;
                            // The count is read once before the loop. In move mode the loop relies
                            // on each moved symbol leaving srcGroup, so the bound must not shrink
                            // while the loop runs.
                            int symbolCount = srcGroup.Count;
                            for (int i = 0; i < symbolCount; i++)
                            {
                                // Copy mode walks the indices 0, 1, 2 and so on. Move mode reads
                                // index 0 every time, because the next symbol is expected to slide
                                // to the front. For example, with 3 symbols, a copy reads 0, 1, 2
                                // and a move reads 0, 0, 0.
                                index = bCopy ? i : 0;
                                // A null symbol at that index is skipped without stopping the
                                // loop.
                                Symbol symbol = srcGroup[index];
                                if (symbol != null)
                                {
                                    MoveSymbol(desChildGroup, symbol.ID, bCopy);
                                }
                            }

                            // 子组
                            SymbolGroup childSubGroup = null;
                            // Child groups use the same fixed count and the same choice between
                            // index i and index 0 as the symbols above.
                            int childGroupCount = srcGroup.ChildGroups.Count;
                            for (int i = 0; i < childGroupCount; i++)
                            {
                                index = bCopy ? i : 0;
                                childSubGroup = srcGroup.ChildGroups[index];
                                // The recursion passes newNode as the parent, so the tree is
                                // rebuilt from the top down and every child node's parent exists
                                // before the child is added.
                                MoveSymbolGroup(desChildGroup, childSubGroup, newNode, bCopy);
                            }

                            // This is set even if some of the nested symbol or group moves did not
                            // succeed.
                            bSuccess = true;
                        }
                    }
                    else
                    {
                        // 符号库中已存在名为“{0}”的子组；
                        strTempInfo = string.Format(StringResources.String_Tip_ChildGroupAlreadyExist, srcGroup.Name);
                        // A name clash leaves the target untouched and reports which group name
                        // already exists.
                        System.Windows.Forms.MessageBox.Show(strTempInfo, StringResources.String_Tips_OperationFailed, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors are shown through TraceMessage and do not propagate, so the method
                // returns false.
                TraceMessage.Show(ex);
            }
            return bSuccess;
        }

        /// <summary>
        /// 检查被移动的组是否包含目标组
        /// </summary>
        private bool IsSrcGroupContainsDesGroup(SymbolGroup desGroup, SymbolGroup srcGroup)
        {
            // Depth-first test of whether desGroup is srcGroup or any descendant of it. For
            // example, if A has child B and B has child C, testing des=C against src=A fails at A,
            // recurses into B, then finds C and returns true.
            bool bIsContains = false;
            try
            {
                // The equality test is done first, so a group is counted as containing itself;
                // this is what blocks pasting a group onto itself.
                if (srcGroup.Equals(desGroup))
                {
                    bIsContains = true;
                }
                for (int i = 0; i < srcGroup.ChildGroups.Count; i++)
                {
                    // The check is at the top of the loop, so a true from a child's recursion
                    // stops the scan before the next sibling is visited.
                    if (bIsContains)
                    {
                        break;
                    }
                    SymbolGroup childGroup = srcGroup.ChildGroups[i];
                    bIsContains = IsSrcGroupContainsDesGroup(desGroup, childGroup);
                }
            }
            catch (System.Exception ex)
            {
                // On an exception the result found so far is returned; if nothing matched yet,
                // that is false and the move would be allowed to continue.
                TraceMessage.Show(ex);
            }
            return bIsContains;
        }

        /// <summary>
        /// Walks the tree by node keys along a path split on either slash. It returns null if the
        /// tree is empty or any segment is not found. For example, "Root/Lines/Dashed" resolves
        /// Nodes["Root"], then its child "Lines", then "Dashed". Nodes added by FillSymbolGroup and
        /// MoveSymbolGroup use the group name as their key, so those paths match.
        /// </summary>
        private TreeNode GetTreeNodeByFullPath(TreeView tree, string fullPath)
        {
            TreeNode node = null;
            if (tree.Nodes.Count > 0)
            {
                // Both the backslash and the forward slash count as separators, so mixed paths
                // such as "Root\Lines/Dashed" still split into three segments.
                string[] strName = fullPath.Split('\\', '/');
                int len = strName.Length;
                node = tree.Nodes[strName[0]];
                // A path that starts with a separator, such as "/Lines", yields an empty first
                // segment; the walk then starts from the first root node instead of looking up a
                // key.
                if (string.IsNullOrEmpty(strName[0]))
                {
                    node = tree.Nodes[0];
                }
                else
                {
                    node = tree.Nodes[strName[0]];
                }
                if (node != null)
                {
                    for (int i = 1; i < len; i++)
                    {
                        // The string indexer finds a child by its key. The first missing segment
                        // sets node to null and ends the walk, so a partial path never returns a
                        // partial match.
                        node = node.Nodes[strName[i]];
                        if (node == null)
                        {
                            break;
                        }
                    }
                }
            }
            return node;
        }

        /// <summary>
        /// Depth-first search below StartNode for the first node whose FullPath equals strPath
        /// exactly. FullPath is built with the TreeView's PathSeparator, so strPath has to use that
        /// same separator and the node texts.
        /// </summary>
        private TreeNode GetTreeNodeByPathName(TreeNode StartNode, string strPath)
        {
            TreeNode node = null;
            // Equals is an ordinal, case-sensitive comparison, so "Root\lines" does not match a
            // node whose path is "Root\Lines".
            if (StartNode.FullPath.Equals(strPath))
            {
                node = StartNode;
            }
            else
            {
                for (int i = 0; i < StartNode.Nodes.Count; i++)
                {
                    // Recurses into each child in order and stops at the first subtree that
                    // returns a node; it returns null if none matches.
                    node = GetTreeNodeByPathName(StartNode.Nodes[i], strPath);
                    if (node != null)
                    {
                        break;
                    }
                }
            }
            return node;
        }

        /// <summary>
        /// 由当前 SymbolGroup 查找对应节点；
        /// </summary>
        private TreeNode GetCurrentTreeNodeBySymbolGroup(TreeNode parentNode, SymbolGroup symbolGroup)
        {
            // Returns the node whose Tag equals symbolGroup, checking the start node, then each
            // child, then that child's subtree in turn. symbolGroup must be non-null, because
            // Equals is called on it.
            if (symbolGroup.Equals(parentNode.Tag as SymbolGroup))
            {
                return parentNode;
            }
            TreeNode currentNode = null;
            for (int i = 0; i < parentNode.Nodes.Count; i++)
            {
                // A child that matches directly is taken without descending; otherwise the child's
                // whole subtree is searched before moving to the next sibling.
                if (symbolGroup.Equals(parentNode.Nodes[i].Tag as SymbolGroup))
                {
                    currentNode = parentNode.Nodes[i];
                }
                else
                {
                    currentNode = GetCurrentTreeNodeBySymbolGroup(parentNode.Nodes[i], symbolGroup);
                }
                if (currentNode != null)
                {
                    // The first match in depth-first order wins; if no node holds the group, the
                    // result is null.
                    break;
                }
            }
            return currentNode;
        }

        /// <summary>
        /// 用符号库中指定的分组来填充符号分组树； 
        /// </summary>
        private void FillSymbolGroup(SymbolGroup parentGroup, TreeNode parentNode)
        {
            // Recursively adds one node for each child group below parentNode, in the order
            // ChildGroups enumerates them. Nodes are appended without clearing first, so filling
            // the same parent twice gives duplicates.
            TreeNode childNode = null;
            foreach (SymbolGroup childGroup in parentGroup.ChildGroups)
            {
                // The group name is used as both key and text, which is what lets
                // GetTreeNodeByFullPath find these nodes by name.
                childNode = parentNode.Nodes.Add(childGroup.Name, childGroup.Name);
                childNode.Tag = childGroup;
                // Children inherit their parent's ImageIndex, so a whole filled branch shares the
                // image of the node it was filled under.
                childNode.ImageIndex = parentNode.ImageIndex;
                // The recursion runs immediately after each add, so a group's whole subtree is
                // built before its next sibling is added.
                FillSymbolGroup(childGroup, childNode);
            }
        }

        private void m_toolStripMenuItemNewGroup_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemRemove_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemRename_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripEditDropDownButton_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemTreeViewNewGroup_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemTreeViewCopy_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemTreeViewPaste_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemTreeViewRemove_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemTreeViewRename_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemTreeViewImport_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemTreeViewExport_Click(object sender, EventArgs e)
        {
            
        }

        private void m_contextMenuStripTreeView_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemListViewCopy_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemListViewPaste_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemListViewRemove_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemListViewRename_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemListViewImportSymbolFromImageFile_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemListViewExportSymbolToImageFile_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemListViewExportSymbolAsLibrary_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemListViewLargeIcon_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemListViewListIcon_Click(object sender, EventArgs e)
        {
            
        }

        private void m_toolStripMenuItemListViewDetailIcon_Click(object sender, EventArgs e)
        {
            
        }
    }
}
