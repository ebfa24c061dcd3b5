/*
 * Runs a vertical tool strip, docked left, that lists one fixed own-library button, then the
 * user's external symbol library buttons, then an Add button, and keeps that list in a
 * culture-specific XML file. Clicking a library button either loads its file on a worker thread
 * under a modal progress form or reuses the library already loaded, then sets SelectedLibrary and
 * raises SelectedLibraryChanged. Adding, deleting, editing properties and reordering all rewrite
 * the XML through SaveExternalLibrary. SaveExternalLibrary only rebuilds the node that matches the
 * current SymbolType. SymbolType must be set before LoadExternalLibraryXml runs, because entries
 * are filtered by it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using System.Reflection;
using SuperMap.UI.Properties;
using System.Linq;
using System.Linq.Expressions;
using System.Drawing.Design;
using SuperMap.UI;
using System.Xml;
using System.Drawing;
using System.Threading;
using System.IO;
namespace SuperMap.UI
{
    ///<summary>
    /// 自定义符号库工具条
    ///</summary>
    internal class ExternalSymbolLibraryBar : ToolStrip
    {
        #region 属性字段
        /// <summary>
        /// Button under the cursor at the last single right click, stored even when no menu opens;
        /// the Delete and Properties menu handlers act on it.
        /// </summary>
        private ToolStripItem _mouseRightClickSelectedItem;
        /// <summary>
        /// Currently highlighted (light blue) library button. OnItemClicked compares against it to
        /// ignore repeat clicks, and LoadLibrary stores the loaded library in its Info.
        /// </summary>
        private ToolStripButtonExternalLibrary _lastClickItem;
        /// <summary>
        /// Modal progress dialog shown while LoadLibrary runs; the worker thread closes, disposes
        /// and clears it through Invoke.
        /// </summary>
        private ProgressBarForm form;
        /// <summary>
        /// Added to Items first in the constructor; every later insert goes to index 1 or after.
        /// Its Info has IsOwn set, so the Info setter never overwrites its text or image.
        /// </summary>
        private ToolStripButtonExternalLibrary m_toolStripOwnLibrary;
        /// <summary>
        /// Kept last: buttons created by Add, or read from the XML, are inserted at Items.Count -
        /// 1, just before it.
        /// </summary>
        private ToolStripButton m_toolStripButtonAdd;
        private ContextMenuStrip m_contextMenuStrip;
        #endregion
        /// <summary>
        /// 自定义符号库
        /// </summary>
        public SymbolLibrary OwnLibrary
        {
            // Returns whatever library was stored on the own button's Info.
            get { return this.m_toolStripOwnLibrary.Info.ExternalLibrary; }
            set
            {
                // Makes the own button the highlighted one and the current selection without
                // raising SelectedLibraryChanged.
                this._lastClickItem = this.m_toolStripOwnLibrary;
                this._lastClickItem.BackColor = Color.LightBlue;
                this.m_toolStripOwnLibrary.Info.ExternalLibrary = value;
                this.SelectedLibrary = value;

            }
        }

        /// <summary>
        /// 当前选中的符号库
        /// </summary>
        public SymbolLibrary SelectedLibrary { get; set; }

        /// <summary>
        /// 当前选中的符号类型
        /// </summary>
        public SymbolType SymbolType { get; set; }

        #region 外部事件
        /// <summary>
        /// Raised with null sender and null args before a clicked library is loaded or reselected,
        /// even when it is already in memory.
        /// </summary>
        public event EventHandler LoadingExternalLibrary;
        /// <summary>
        /// Raised after a click changes SelectedLibrary. The sender is the clicked button for an
        /// already loaded library, and null when LoadLibrary finishes a fresh load.
        /// </summary>
        public event EventHandler SelectedLibraryChanged;
        #endregion

        public ExternalSymbolLibraryBar()
        {
            // Left docking with vertical text makes captions run along the strip's height.
            this.Dock = DockStyle.Left;
            this.GripStyle = ToolStripGripStyle.Hidden;
            this.TextDirection = ToolStripTextDirection.Vertical90;
            // 防止文字显示不全
            this.Font = new Font("Arial", this.Font.Size);

            this.m_toolStripOwnLibrary = new ToolStripButtonExternalLibrary();
            this.m_toolStripOwnLibrary.Name = "OwnLibrary";
            this.m_toolStripOwnLibrary.Info = new ExternalSymbolLibInfo();
            this.m_toolStripOwnLibrary.Info.IsOwn = true;
            this.m_toolStripOwnLibrary.ToolTipText = StringResources.String_SymbolExternalLibrary_Own;
            this.m_toolStripOwnLibrary.Image = ControlsResources.Image_Resources_Normal;
            this.m_toolStripOwnLibrary.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.m_toolStripOwnLibrary.TextImageRelation = TextImageRelation.ImageAboveText;
            // Never overflowing keeps the own button visible however many libraries are added.
            m_toolStripOwnLibrary.Overflow = ToolStripItemOverflow.Never;

            this.m_toolStripButtonAdd = new ToolStripButton();
            this.m_toolStripButtonAdd.BackColor = Color.Transparent;
            this.m_toolStripButtonAdd.Name = "Add";
            this.m_toolStripButtonAdd.Text = StringResources.String_SymbolExternalLibrary_Add;
            this.m_toolStripButtonAdd.Image = ControlsResources.Image_Add;
            m_toolStripButtonAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_toolStripButtonAdd.TextImageRelation = TextImageRelation.ImageAboveText;
            // Never overflowing keeps Add reachable even when library buttons spill into the
            // overflow menu.
            m_toolStripButtonAdd.Overflow = ToolStripItemOverflow.Never;
            this.m_toolStripButtonAdd.Click += new EventHandler(toolStripButtonAdd_Click);

            // This order sets the layout rule used everywhere below: own library first, Add last,
            // external libraries between them.
            Items.Add(m_toolStripOwnLibrary);
            Items.Add(m_toolStripButtonAdd);
            //右键菜单
            {
                // The menu is shown only from OnMouseClick and is not assigned as the strip's
                // ContextMenuStrip, so it appears only over external library buttons.
                this.m_contextMenuStrip = new ContextMenuStrip();
                m_contextMenuStrip.Name = "m_contextMenuStrip";
                m_contextMenuStrip.ShowCheckMargin = false;
                m_contextMenuStrip.ShowImageMargin = false;

                ToolStripMenuItem toolStripMenuItemDelete = new ToolStripMenuItem();
                toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
                toolStripMenuItemDelete.Text = StringResources.String_SymbolExternalLibrary_Delete;
                toolStripMenuItemDelete.Click += new EventHandler(toolStripMenuItemDelete_Click);
                m_contextMenuStrip.Items.Add(toolStripMenuItemDelete);

                ToolStripMenuItem toolStripMenuItemInfo = new ToolStripMenuItem();
                toolStripMenuItemInfo.Name = "toolStripMenuItemInfo";
                toolStripMenuItemInfo.Text = StringResources.String_Property;
                toolStripMenuItemInfo.Click += new EventHandler(toolStripMenuItemInfo_Click);
                m_contextMenuStrip.Items.Add(toolStripMenuItemInfo);
            }

            // Library buttons index this ImageList through Info.ImageIndex, and the Add and
            // Properties forms receive it through Initialize.
            InitializeImages();
        }

        private void InitializeImages()
        {
            ImageList = new ImageList();
            Image image = null;
            string resourceName = string.Empty;
            // Adds 12 resource images keyed Image_SymbolControl_ExtraLib_1 to _12, so valid image
            // indexes are 0 to 11.
            for (int i = 0; i < 12; i++)
            {
                resourceName = string.Format("Image_SymbolControl_ExtraLib_{0}", i + 1);
                image = ControlsResources.ResourceManager.GetObject(resourceName) as Image;
                ImageList.Images.Add(resourceName, image);
            }
        }

        //add按钮事件
        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            // Opens the info form in Add mode for a non-own library of the current symbol type.
            ExternalSymbolLibInfoForm form = new ExternalSymbolLibInfoForm();
            form.OpenReason = OpenReason.Add;
            form.ExternalSymbolLibInfo = new ExternalSymbolLibInfo();
            form.ExternalSymbolLibInfo.IsOwn = false;
            form.SymbolType = this.SymbolType;
            form.Initialize(ImageList);
            // Items[Count - 2] is the button just before Add: the last external library, or the
            // own button when there is none. The new entry takes the next image so neighbours
            // differ; with 12 images, 4 becomes 5 and 11 wraps to 0.
            ToolStripButtonExternalLibrary tempButton = this.Items[this.Items.Count - 2] as ToolStripButtonExternalLibrary;
            int imageIndex = tempButton.Info.ImageIndex;
            imageIndex++;
            if (imageIndex >= ImageList.Images.Count)
            {
                imageIndex = 0;
            }
            form.ExternalSymbolLibInfo.ImageIndex = imageIndex;
            // Nothing is added unless OpenFile returns true.
            if (form.OpenFile())
            {
                form.ClickButtonOK();
                ToolStripButtonExternalLibrary newItem = null;
                // Paths are compared as exact strings. A library already on the strip is moved to
                // index 1, right after the own button, and the new order is saved instead of
                // adding a duplicate.
                foreach (ToolStripItem item in Items)
                {
                    newItem = item as ToolStripButtonExternalLibrary;
                    if (newItem != null && newItem.Info.ExternalFullPath == form.ExternalSymbolLibInfo.ExternalFullPath)
                    {
                        this.Items.Remove(item);
                        this.Items.Insert(1, item);
                        MessageBox.Show(string.Format(StringResources.String_ExternalSymbolLibraryBar_HasOpened,
                            Path.GetFileNameWithoutExtension(form.ExternalSymbolLibInfo.ExternalFullPath), System.Environment.NewLine, newItem.Info.Caption),
                            StringResources.String_MessageBoxCaption);
                        SaveExternalLibrary(null);
                        return;
                    }
                }
                // A new button copies the own button's display settings so both render alike;
                // assigning Info then supplies Text and ImageIndex.
                newItem = new ToolStripButtonExternalLibrary();
                newItem.Name = "toolStripLibrary";
                newItem.DisplayStyle = this.m_toolStripOwnLibrary.DisplayStyle;
                newItem.TextDirection = this.m_toolStripOwnLibrary.TextDirection;
                newItem.TextImageRelation = this.m_toolStripOwnLibrary.TextImageRelation;
                newItem.Info = form.ExternalSymbolLibInfo;
                // Inserted before Add, then the whole strip order is written back to the XML.
                this.Items.Insert(this.Items.Count - 1, newItem);
                SaveExternalLibrary(null);
            }
        }

        private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            // Acts on the button recorded at the last right click; the own button and buttons
            // without a path are ignored.
            if (_mouseRightClickSelectedItem != null)
            {
                ToolStripButtonExternalLibrary item = _mouseRightClickSelectedItem as ToolStripButtonExternalLibrary;
                if (item != null && !string.IsNullOrEmpty(item.Info.ExternalFullPath))
                {
                    // Selecting the own library first moves the highlight and SelectedLibrary off
                    // this item before its workspace is disposed.
                    this.OnItemClicked(new ToolStripItemClickedEventArgs(m_toolStripOwnLibrary));
                    if (item.Info.ExternalLibrary != null)
                    {
                        // A loaded library lives in the Workspace created for it in LoadLibrary,
                        // so disposing that workspace releases it; an entry never loaded has
                        // nothing to release.
                        item.Info.ExternalLibrary.Resources.Workspace.Dispose();
                        item.Info.ExternalLibrary = null;
                    }
                    this.Items.Remove(item);
                    // The item is already off the strip, so its XML entry would survive only as a
                    // leftover file entry; passing its Info makes SaveExternalLibrary drop it.
                    SaveExternalLibrary(item.Info);
                }
            }
        }

        private void toolStripMenuItemInfo_Click(object sender, EventArgs e)
        {
            if (_mouseRightClickSelectedItem != null)
            {
                ToolStripButtonExternalLibrary item = _mouseRightClickSelectedItem as ToolStripButtonExternalLibrary;
                if (item != null && !string.IsNullOrEmpty(item.Info.ExternalFullPath))
                {
                    // On OK, reassigning Info runs the button's setter again so the caption and
                    // image pick up the edited values before saving.
                    ExternalSymbolLibInfoForm form = new ExternalSymbolLibInfoForm();
                    form.OpenReason = OpenReason.Edit;
                    form.Initialize(ImageList);
                    form.ExternalSymbolLibInfo = item.Info;
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        item.Info = form.ExternalSymbolLibInfo;
                        SaveExternalLibrary(null);
                    }
                }
            }
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // 不知道为什么右键时 Clicks 为 1，之后点击左键 Clicks 为 2 ，再次点击左键 Clicks 为 3 ，之后再点击都为 1 。
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                // GetItemAt returns null over empty strip space. The value is stored either way,
                // and the menu opens only for library buttons other than the own one.
                this._mouseRightClickSelectedItem = this.GetItemAt(e.Location);
                if (this._mouseRightClickSelectedItem is ToolStripButtonExternalLibrary
                    && this._mouseRightClickSelectedItem.Name != "OwnLibrary")
                {
                    this.m_contextMenuStrip.Show(this, e.Location);
                }
            }
            // Calling base afterwards keeps MouseClick subscribers notified for both mouse
            // buttons.
            base.OnMouseClick(e);
        }

        internal void LoadExternalLibraryXml()
        {
            // Removes only buttons that have a path, so reloading for another SymbolType keeps the
            // own and Add buttons.
            ClearExternalLibrary();
            if (File.Exists(DefaultExternalLibraryXmlPath))
            {
                XmlDocument xmlDocument = new XmlDocument();
                // A null XmlResolver stops Load from fetching external DTDs or entities.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(DefaultExternalLibraryXmlPath);
                XmlNode root = xmlDocument.DocumentElement;
                if (root != null)
                    foreach (XmlNode node in root.ChildNodes)
                    {
                        // Matching is by substring, so a type such as Line3D reads the Line node
                        // and Fill3D reads the Fill node; nodes whose names are not contained in
                        // the type name are skipped.
                        if (this.SymbolType.ToString().Contains(node.Name))
                        {
                            ExternalSymbolLibInfo info = null;
                            foreach (XmlNode child in node.ChildNodes)
                            {
                                info = new ExternalSymbolLibInfo();
                                info.IsOwn = false;
                                // Each child becomes a button inserted before Add, in file order,
                                // so the saved order is restored.
                                info.FromXMLNode(child);
                                ToolStripButtonExternalLibrary item = new ToolStripButtonExternalLibrary();
                                item.Name = "toolStripLibrary";
                                item.DisplayStyle = this.m_toolStripOwnLibrary.DisplayStyle;
                                item.TextDirection = this.m_toolStripOwnLibrary.TextDirection;
                                item.TextImageRelation = this.m_toolStripOwnLibrary.TextImageRelation;
                                item.Info = info;
                                this.Items.Insert(this.Items.Count - 1, item);
                            }
                        }
                    }
            }
        }

        /// <summary>
        /// Rebuilds only the XML node for the current SymbolType. The file's existing entries are
        /// read into a dictionary keyed by path, and the node is emptied. The strip's library
        /// buttons are then written in strip order. Any file entries not on the strip are appended
        /// after them, except one whose path equals deleteInfo's. For example, a file holding A, B,
        /// C, a strip showing C, A after B was removed, and deleteInfo B produce C, A. Nodes for
        /// other types are kept unchanged.
        /// </summary>
        private void SaveExternalLibrary(ExternalSymbolLibInfo deleteInfo)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            if (File.Exists(DefaultExternalLibraryXmlPath))
                xmlDocument.Load(DefaultExternalLibraryXmlPath);
            else
            {
                // A new file starts with an XML 1.0 utf-8 declaration.
                XmlDeclaration xmlDec = xmlDocument.CreateXmlDeclaration("1.0", "utf-8", null);
                xmlDocument.AppendChild(xmlDec);
            }
            XmlNode root = xmlDocument.DocumentElement;
            if (root == null)
            {
                // A file without a root gets ExternalLibrary with Marker, Line and Fill children,
                // the names the substring test below matches against.
                root = xmlDocument.CreateElement("ExternalLibrary");
                xmlDocument.AppendChild(root);
                root.AppendChild(xmlDocument.CreateElement("Marker"));
                root.AppendChild(xmlDocument.CreateElement("Line"));
                root.AppendChild(xmlDocument.CreateElement("Fill"));
            }
            foreach (XmlNode node in root.ChildNodes)
            {
                if (this.SymbolType.ToString().Contains(node.Name))
                {
                    Dictionary<string, ExternalSymbolLibInfo> dic = new Dictionary<string, ExternalSymbolLibInfo>();
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        ExternalSymbolLibInfo info = new ExternalSymbolLibInfo();
                        info.IsOwn = false;
                        info.FromXMLNode(child);
                        // Dictionary.Add throws ArgumentException if two saved entries share the
                        // same path.
                        dic.Add(info.ExternalFullPath, info);
                    }
                    // RemoveAll also clears the node's attributes, not only its LibInfo children.
                    node.RemoveAll();
                    ToolStripButtonExternalLibrary item = null;
                    foreach (ToolStripItem releativeItem in Items)
                    {
                        item = releativeItem as ToolStripButtonExternalLibrary;
                        // 防止将自定义库加入到 xml 中
                        if (item != null && !string.IsNullOrEmpty(item.Info.ExternalFullPath))
                        {
                            XmlNode child = xmlDocument.CreateElement("LibInfo");
                            item.Info.ToXMLNode(child);
                            node.AppendChild(child);
                            if (dic.ContainsKey(item.Info.ExternalFullPath))
                            {
                                dic.Remove(item.Info.ExternalFullPath);
                            }
                        }
                    }

                    // 保存未删除的库信息
                    foreach (ExternalSymbolLibInfo info in dic.Values)
                    {
                        // File entries that are not on the strip are kept; only the entry whose
                        // path matches deleteInfo is dropped.
                        if (deleteInfo == null || info.ExternalFullPath != deleteInfo.ExternalFullPath)
                        {
                            XmlNode child = xmlDocument.CreateElement("LibInfo");
                            info.ToXMLNode(child);
                            node.AppendChild(child);
                        }
                    }
                    dic.Clear();
                }
            }
            // Overwrites the culture-specific file chosen by DefaultExternalLibraryXmlPath.
            xmlDocument.Save(DefaultExternalLibraryXmlPath);
        }

        private void ClearExternalLibrary()
        {
            ToolStripButtonExternalLibrary item = null;
            // Walks backwards so RemoveAt does not shift indexes still to be visited.
            for (int i = Items.Count - 1; i >= 0; i--)
            {
                item = Items[i] as ToolStripButtonExternalLibrary;
                if (item != null && !string.IsNullOrEmpty(item.Info.ExternalFullPath))
                {
                    Items.RemoveAt(i);
                }
            }
        }


        #region 重写

        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            // 此处的判断很重要，因为右键时也会触发该事件，并让 e.ClickedItem 为最后一次点击的非右键按钮
            if (e.ClickedItem is ToolStripButtonExternalLibrary && e.ClickedItem != this._lastClickItem)
            {
                //先前被单击的符号库取消标记（颜色）
                if (this._lastClickItem != null)
                    this._lastClickItem.BackColor = Color.Transparent;
                this._lastClickItem = e.ClickedItem as ToolStripButtonExternalLibrary;
                //被单击的符号库标记颜色
                this._lastClickItem.BackColor = Color.LightBlue;

                // A library that was never loaded and whose file is missing shows a message and
                // returns before base.OnItemClicked; the button stays recorded as last clicked and
                // highlighted.
                if (_lastClickItem.Info.ExternalLibrary == null && !File.Exists(_lastClickItem.Info.ExternalFullPath))
                {
                    // 文件不存在
                    MessageBox.Show(string.Format(StringResources.String_ExternalSymbolLibrary_LibraryFileNotFound, _lastClickItem.Info.ExternalFullPath, System.Environment.NewLine), StringResources.String_MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    if (LoadingExternalLibrary != null)
                    {
                        LoadingExternalLibrary(null, null);
                    }

                    // On a first click, the worker loads the library while ShowDialog blocks here.
                    // ShowDialog keeps pumping messages, so the worker's Invoke calls can run and
                    // close the form.
                    if (_lastClickItem.Info.ExternalLibrary == null)
                    {
                        Thread thread = new Thread(new ParameterizedThreadStart(LoadLibrary));
                        thread.Start(_lastClickItem.Info.ExternalFullPath);

                        this.form = new ProgressBarForm();
                        this.form.Message = StringResources.String_String_ExternalSymbolLibraryBar_Loading;
                        this.form.ShowDialog(FindForm());
                    }
                    else
                    {
                        // An already loaded library is reused without reading the file again.
                        SelectedLibrary = _lastClickItem.Info.ExternalLibrary;
                        if (SelectedLibraryChanged != null)
                        {
                            SelectedLibraryChanged(e.ClickedItem, new EventArgs());
                        }
                    }

                    // A button picked from the overflow menu is not among DisplayedItems. It is
                    // moved to index 1 so it shows on the strip, and the new order is saved.
                    if (!DisplayedItems.Contains(e.ClickedItem))
                    {
                        Items.Remove(e.ClickedItem);
                        Items.Insert(1, e.ClickedItem);
                        Refresh();
                        SaveExternalLibrary(null);
                    }

                }
            }
            base.OnItemClicked(e);
        }

        /// <summary>
        /// 加载外部符号库
        /// </summary>
        /// <param name="args"></param>
        private void LoadLibrary(object args)
        {
            // Runs on the worker thread started by OnItemClicked, with the file path as its
            // argument. Each library gets its own new Workspace, which stays alive with the
            // library when loading succeeds.
            string fullPath = args.ToString();
            Workspace workspace = new Workspace();
            SymbolLibrary library = null;
            bool loaded = false;
            try
            {
                Resources resources = workspace.Resources;
                library = GetSymbolLibrary(resources);
                // A false result from FromFile and any thrown exception both count as a failed
                // load, after which the unused workspace is disposed.
                loaded = library.FromFile(fullPath);
            }
            catch (Exception)
            {
                loaded = false;
            }
            if (!loaded)
            {
                workspace.Dispose();
            }

            try
            {
                // Invoke runs the result handling on the UI thread and blocks the worker until it
                // finishes.
                this.Invoke(new MethodInvoker(() =>
                {
                    if (!loaded)
                    {
                        // On failure the highlight and the last-click record are cleared, so the
                        // next click on the same button passes the repeat check in OnItemClicked
                        // and tries again.
                        if (_lastClickItem != null)
                        {
                            _lastClickItem.BackColor = Color.Transparent;
                            _lastClickItem = null;
                        }
                        return;
                    }
                    // Caching the library in Info sends later clicks down the already-loaded
                    // branch.
                    _lastClickItem.Info.ExternalLibrary = library;
                    SelectedLibrary = _lastClickItem.Info.ExternalLibrary;
                    if (SelectedLibraryChanged != null)
                    {
                        SelectedLibraryChanged(null, new EventArgs());
                    }
                }));
            }
            finally
            {
                // 直接调用 close 会产生异常
                this.Invoke(new MethodInvoker(() =>
                {
                    // Runs from finally, so the progress form is closed even if the first Invoke
                    // threw.
                    if (form != null)
                    {
                        form.Close();
                        form.Dispose();
                        form = null;
                    }
                }));
            }
        }

        /// <summary>
        /// Chooses which library of the new workspace's Resources to fill. Fill and Fill3D share
        /// FillLibrary, Line and Line3D share LineLibrary, and every other SymbolType uses
        /// MarkerLibrary.
        /// </summary>
        private SymbolLibrary GetSymbolLibrary(Resources resources)
        {
            SymbolLibrary result = null;
            switch (SymbolType)
            {
                case SymbolType.Fill:
                case SymbolType.Fill3D:
                    result = resources.FillLibrary;
                    break;
                case SymbolType.Line:
                case SymbolType.Line3D:
                    result = resources.LineLibrary;
                    break;
                default:
                    result = resources.MarkerLibrary;
                    break;
            }
            return result;
        }

        protected override void Dispose(Boolean disposing)
        {
            // Disposes the workspace of each button that has a path and a loaded library, then
            // runs the base dispose.
            ToolStripButtonExternalLibrary temp = null;
            foreach (ToolStripItem item in this.Items)
            {
                temp = item as ToolStripButtonExternalLibrary;
                if (temp != null && !string.IsNullOrEmpty(temp.Info.ExternalFullPath) && temp.Info.ExternalLibrary != null)
                {
                    Workspace workspace = temp.Info.ExternalLibrary.Resources.Workspace;
                    if (workspace != null)
                    {
                        workspace.Dispose();
                        workspace = null;
                    }
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 辅助方法
        /// <summary>
        /// Compares each button's loaded library with the argument using ==. Returns the Caption of
        /// the last match, or an empty string when none matches; a null argument matches buttons
        /// whose library is not loaded yet.
        /// </summary>
        internal string GetExternalLibraryDisplayName(SymbolLibrary library)
        {
            string result = string.Empty;
            foreach (ToolStripItem item in Items)
            {
                if (item is ToolStripButtonExternalLibrary && (item as ToolStripButtonExternalLibrary).Info.ExternalLibrary == library)
                {
                    result = (item as ToolStripButtonExternalLibrary).Info.Caption;
                }
            }
            return result;
        }
        #endregion

        #region 字段及派生类
        internal static string DefaultExternalLibraryXmlPath
        {
            get
            {
                // The zh-CN culture uses ExternalLibrary.zh-CN.xml and every other culture uses
                // ExternalLibrary.xml, both under Resource in the base path.
                if (SuperMap.Data.Environment.CurrentCulture.Equals("zh-CN"))
                {
                    return Path.Combine(SuperMap.Data.Environment.GetBasePath(), "Resource/ExternalLibrary.zh-CN.xml");
                }
                else
                {
                    return Path.Combine(SuperMap.Data.Environment.GetBasePath(), "Resource/ExternalLibrary.xml");
                }
            }
        }

        /// <summary>
        /// Tool strip button that carries an ExternalSymbolLibInfo; its Info setter keeps the
        /// button's text and image in step with that info.
        /// </summary>
        class ToolStripButtonExternalLibrary : ToolStripButton
        {
            private ExternalSymbolLibInfo m_info;
            public ToolStripButtonExternalLibrary()
            {
                BackColor = Color.Transparent;
            }
            public ExternalSymbolLibInfo Info
            {
                get { return m_info; }
                set
                {
                    m_info = value;
                    // Own-library info leaves the image and tooltip set in the constructor
                    // untouched; any other info drives Text and ImageIndex, an index into the
                    // strip's ImageList. A null value throws here.
                    if (!m_info.IsOwn)
                    {
                        ImageIndex = m_info.ImageIndex;
                        Text = m_info.Caption;
                    }
                }
            }
        }
        #endregion
    }
}
