/*
 * A modal Windows Forms dialog for picking a map symbol. It wraps a SymbolControl and passes most
 * of its properties straight through, adding OK, Cancel, Apply, Edit and open-library buttons in a
 * bottom panel. Callers must set Resources before the form loads, and usually set SymbolType,
 * which picks the window size and, on handle creation, the title. When OK or Apply is pressed
 * after a change, a symbol chosen from an external library is first copied into the form's own
 * library, and the style IDs are rewritten. Then GeoStyleChanged and GeoStyle3DChanged are raised.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using SuperMap.UI.Properties;

namespace SuperMap.UI
{
    internal class SymbolDialogInternalForm : Form
    {
        /// <summary>
        /// Custom caption. When it is empty, HandleCreated builds the caption from SymbolType
        /// instead.
        /// </summary>
        private string m_title = string.Empty;
        /// <summary>
        /// Backing flag for UseApplyButton. RefreshApplyButton reads it to decide whether the Apply
        /// button is shown and takes a slot in the button row.
        /// </summary>
        private bool m_useApplyButton;
        /// <summary>
        /// Remembers the ShowEditButton request, so that a later non-null GeoStyle can make the
        /// Edit button visible again.
        /// </summary>
        private bool m_showEditButton;

        /// <summary>
        /// Raised only by Apply, and only when the symbol control reports a change, after both
        /// style events have fired.
        /// </summary>
        public event EventHandler ApplyButtonClicked;

        public event GeoStyleChangedEventHandler GeoStyleChanged;

        public event GeoStyle3DChangedEventHandler GeoStyle3DChanged;

        /// <summary>
        /// Wires the symbol control's events into this form. The control's DoubleClickActionOK
        /// event is routed to the OK handler, so a double-click in the list behaves exactly like
        /// pressing OK. KeyPreview lets the form see Ctrl shortcuts before the focused child
        /// control does.
        /// </summary>
        public SymbolDialogInternalForm()
        {
            InitializeComponent();
            this.KeyPreview = true;
            this.Load += new EventHandler(FormSymbolLibrary_Load);
            this.Shown += new EventHandler(SymbolDialogInternalForm_Shown);
            this.HandleCreated += new EventHandler(SymbolDialogInternalForm_HandleCreated);
            this.HandleDestroyed += new EventHandler(SymbolDialogInternalForm_HandleDestroyed);
            this.KeyDown += new KeyEventHandler(SymbolDialogInternalForm_KeyDown);

            this.m_symbolControl.SelectedIndexChanged += new EventHandler(m_symbolControl_SelectedIndexChanged);
            this.m_symbolControl.GeoStyleChanged += new GeoStyleChangedEventHandler(m_symbolControl_GeoStyleChanged);
            this.m_symbolControl.GeoStyle3DChanged += new GeoStyle3DChangedEventHandler(m_symbolControl_GeoStyle3DChanged);
            this.m_symbolControl.InerSymbolTreeNodeSelected += new EventHandler(m_symbolControl_InerSymbolTreeNodeSelected);
            this.m_symbolControl.DoubleClickActionOK += new EventHandler(m_buttonOK_Click);
            this.m_buttonEdit.Visible = false;
        }

        public SuperMap.Data.Resources Resources
        {
            get
            {
                return this.m_symbolControl.Resources;
            }
            set
            {
                this.m_symbolControl.Resources = value;
            }
        }

        /// <summary>
        /// The setter shows the Edit button only when ShowEditButton was set to true first and the
        /// value is not null.
        /// </summary>
        public SuperMap.Data.GeoStyle GeoStyle
        {
            get
            {
                return this.m_symbolControl.GeoStyle;
            }
            set
            {
                this.m_symbolControl.GeoStyle = value;
                if (value != null && this.m_showEditButton)
                {
                    this.m_buttonEdit.Visible = true;
                }
            }
        }

        public SuperMap.Data.GeoStyle3D GeoStyle3D
        {
            get
            {
                return this.m_symbolControl.GeoStyle3D;
            }
            // A non-null 3D style always hides the Edit button, even if ShowEditButton was
            // requested.
            set
            {
                this.m_symbolControl.GeoStyle3D = value;
                if (value != null)
                {
                    this.m_buttonEdit.Visible = false;
                }
            }
        }

        public SuperMap.Data.SymbolType SymbolType
        {
            get
            {
                return this.m_symbolControl.SymbolType;
            }
            // Setting the type also resizes the window through OnSymbolTypeChanged and
            // SetWindowSize.
            set
            {
                this.m_symbolControl.SymbolType = value;
                OnSymbolTypeChanged(value);
            }
        }

        /// <summary>
        /// Both accessors check for a null control, because Dispose sets the control to null. After
        /// disposal the getter returns false and the setter does nothing.
        /// </summary>
        public bool AlphaEnabled
        {
            get
            {
                return this.m_symbolControl != null && this.m_symbolControl.AlphaEnabled;
            }
            set
            {
                if (this.m_symbolControl != null)
                {
                    this.m_symbolControl.AlphaEnabled = value;
                }
            }
        }

        public int SymbolID
        {
            get
            {
                return this.m_symbolControl.SymboID;
            }
        }

        public DoubleClickAction DoubleClickAction
        {
            get
            {
                return this.m_symbolControl.DoubleClickAction;
            }
            set
            {
                this.m_symbolControl.DoubleClickAction = value;
            }
        }

        public bool UseApplyButton
        {
            get
            {
                return this.m_useApplyButton;
            }
            // The buttons are laid out again only when the value actually changes. HandleCreated
            // also lays them out, so setting this before the form is shown is enough.
            set
            {
                if (this.m_useApplyButton != value)
                {
                    this.m_useApplyButton = value;
                    RefreshApplyButton();
                }
            }
        }

        public string Title
        {
            get
            {
                return m_title;
            }
            set
            {
                m_title = value;
            }
        }

        /// <summary>
        /// The getter reports the button's current visibility, not the stored request. The two can
        /// differ after GeoStyle or GeoStyle3D is assigned.
        /// </summary>
        public bool ShowEditButton
        {
            get
            {
                return this.m_buttonEdit.Visible;
            }
            set
            {
                this.m_showEditButton = value;
                this.m_buttonEdit.Visible = this.m_showEditButton;
            }
        }

        public bool ShowOpenManagerButton
        {
            get
            {
                return this.m_buttonOpenManager.Visible;
            }
            set
            {
                this.m_buttonOpenManager.Visible = value;
            }
        }

        internal SymbolControl SymbolControl
        {
            get
            {
                return this.m_symbolControl;
            }
        }

        internal bool FillSettingOpaqueControlEnabled
        {
            get
            {
                return this.m_symbolControl.FillSettingOpaqueControlEnabled;
            }
            set
            {
                this.m_symbolControl.FillSettingOpaqueControlEnabled = value;
            }
        }

        internal DisplaySymbolType DisplaySymbolType
        {
            get
            {
                return this.m_symbolControl.DisplaySymbolType;
            }
            set
            {
                this.m_symbolControl.DisplaySymbolType = value;
            }
        }

        internal bool SymbolSettingEnable
        {
            get
            {
                return this.m_symbolControl.SymbolSettingEnable;
            }
            set
            {
                this.m_symbolControl.SymbolSettingEnable = value;
            }
        }

        internal bool MultiSelect
        {
            get
            {
                return this.m_symbolControl.MultiSelect;
            }
            set
            {
                this.m_symbolControl.MultiSelect = value;
            }
        }

        /// <summary>
        /// Passes the form's font on to the symbol control, so both share one font.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            this.m_symbolControl.Font = this.Font;
        }

        /// <summary>
        /// Resources is a precondition: showing the form without it throws an ApplicationException
        /// during Load.
        /// </summary>
        private void FormSymbolLibrary_Load(object sender, EventArgs e)
        {
            if (this.Resources == null)
            {
                throw new ApplicationException();
            }

            this.m_symbolControl.SetDefaulFocus();
            this.m_symbolControl.MakeFirstHestoryRecord();
        }

        private void SymbolDialogInternalForm_Shown(object sender, EventArgs e)
        {
            // Style updates are switched off while the list panel is refreshed. IsModified is then
            // cleared, so OK and Apply start with no pending change and raise no events until the
            // user changes something.
            this.m_symbolControl.IsUpdateStyle = false;

            this.m_symbolControl.RefreshSymbolListPanel();

            this.m_symbolControl.IsUpdateStyle = true;
            this.m_symbolControl.IsModified = false;
        }

        /// <summary>
        /// Clears the caption. It is set again from Title or SymbolType each time a handle is
        /// created.
        /// </summary>
        private void SymbolDialogInternalForm_HandleDestroyed(object sender, EventArgs e)
        {
            this.Text = string.Empty;
        }

        private void SymbolDialogInternalForm_HandleCreated(object sender, EventArgs e)
        {
            // With no custom title, the caption and the open-manager button label follow the
            // symbol type. For example, Line, CartographicLine and Sample2DLine all get the line
            // caption and the line-library label. Other types keep the designer's marker-library
            // label and the current caption. A custom title sets only the caption.
            if (string.IsNullOrEmpty(m_title))
            {
                switch (this.SymbolType)
                {
                    case SuperMap.Data.SymbolType.Marker:
                    case SuperMap.Data.SymbolType.CartographicMarker:
                    case SuperMap.Data.SymbolType.Sample2D:
                        this.Text = StringResources.String_SymbolDialog_Title_Marker;
                        this.m_buttonOpenManager.Text = StringResources.String_Button_MarkerLibrary;
                        break;
                    case SuperMap.Data.SymbolType.Line:
                    case SuperMap.Data.SymbolType.CartographicLine:
                    case SuperMap.Data.SymbolType.Sample2DLine:
                        this.Text = StringResources.String_SymbolDialog_Title_Line;
                        this.m_buttonOpenManager.Text = StringResources.String_Button_LineLibrary;
                        break;
                    case SuperMap.Data.SymbolType.Fill:
                        this.Text = StringResources.String_SymbolDialog_Title_Fill;
                        this.m_buttonOpenManager.Text = StringResources.String_Button_FillLibrary;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                this.Text = m_title;
            }
            // Positions the button row for the current UseApplyButton value now that the panel
            // exists.
            RefreshApplyButton();
        }

        private void SymbolDialogInternalForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+F shows and focuses the find control, and Ctrl+E focuses the search control.
            // SuppressKeyPress keeps the keystroke from also reaching the focused child control.
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F:
                        this.m_symbolControl.FindControl.Visible = true;
                        this.m_symbolControl.FindControl.Focus();
                        e.SuppressKeyPress = true;
                        break;
                    case Keys.E:
                        this.m_symbolControl.SearchControl.Focus();
                        e.SuppressKeyPress = true;
                        break;
                    default:
                        break;
                }
            }
        }

        private void m_symbolControl_InerSymbolTreeNodeSelected(object sender, System.EventArgs e)
        {
            // Selecting an inner tree node enables Edit without asking the control whether the
            // symbol is editable.
            this.m_buttonEdit.Enabled = true;
        }

        private void m_symbolControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The symbol control decides whether Edit and OK are enabled. Apply always mirrors
            // OK's state.
            this.m_buttonEdit.Enabled = this.m_symbolControl.CheckSelectedSymbolIsEditable();
            this.m_buttonOK.Enabled = this.m_symbolControl.ButtonOKIsEnable();
            this.m_buttonApply.Enabled = this.m_buttonOK.Enabled;
        }

        private void m_symbolControl_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            OnGeoStyleChanged(e);
        }

        private void OnGeoStyleChanged(GeoStyleChangedEventArgs e)
        {
            if (GeoStyleChanged != null)
            {
                GeoStyleChanged(this, e);
            }
        }

        private void m_symbolControl_GeoStyle3DChanged(object sender, GeoStyle3DChangedEventArgs e)
        {
            OnGeoStyle3DChanged(e);
        }

        private void OnGeoStyle3DChanged(GeoStyle3DChangedEventArgs e)
        {
            if (GeoStyle3DChanged != null)
            {
                GeoStyle3DChanged(this, e);
            }
        }

        /// <summary>
        /// Sets a fixed window size per symbol type family. ThreeDimenSymbol and any other types
        /// keep the current size.
        /// </summary>
        private void SetWindowSize()
        {
            switch (this.SymbolType)
            {
                case SuperMap.Data.SymbolType.Marker:
                case SuperMap.Data.SymbolType.CartographicMarker:
                case SuperMap.Data.SymbolType.Sample2D:
                    this.Size = new Size(850, 590);
                    break;
                case SuperMap.Data.SymbolType.Line:
                case SuperMap.Data.SymbolType.CartographicLine:
                case SuperMap.Data.SymbolType.Sample2DLine:
                    this.Size = new Size(790, 430);
                    break;
                case SuperMap.Data.SymbolType.Fill:
                    this.Size = new Size(850, 650);
                    break;
                case SuperMap.Data.SymbolType.ThreeDimenSymbol:
                    break;
                default:
                    break;
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // The copy and both events happen only after a change. The dialog result is set to OK
            // in every case, which closes the modal dialog.
            if (this.m_symbolControl.IsModified)
            {
                CopyExternalSymbolToCurrentResources();
                this.OnGeoStyleChanged(new GeoStyleChangedEventArgs(this.GeoStyle));
                this.OnGeoStyle3DChanged(new GeoStyle3DChangedEventArgs(this.GeoStyle3D));
            }

            DialogResult = DialogResult.OK;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            // Apply does the same work as OK but keeps the dialog open. It also raises
            // ApplyButtonClicked and clears IsModified, so a second Apply, or a later OK, with no
            // new change raises nothing.
            if (this.m_symbolControl.IsModified)
            {
                this.CopyExternalSymbolToCurrentResources();
                this.OnGeoStyleChanged(new GeoStyleChangedEventArgs(this.GeoStyle));
                this.OnGeoStyle3DChanged(new GeoStyle3DChangedEventArgs(this.GeoStyle3D));
                this.OnApplyButtonClicked();
                this.m_symbolControl.IsModified = false;
            }
        }

        private void m_buttonEdit_Click(object sender, EventArgs e)
        {
            this.m_symbolControl.EditSelectedSymbol();
        }

        // 把选中的外部符号库中的符号复制到当前的符号库中，并更新GeoStyle中符号的ID
        private void CopyExternalSymbolToCurrentResources()
        {
            // Copying happens only while the browsed library is not the form's own library.
            // Otherwise the style already refers to the own library.
            if (this.m_symbolControl.SymbolLibrary != this.m_symbolControl.SymbolLibraryOwn)
            {
                // 外部符号库中用到Marker或Line，并且需要将其更新为自己的符号库中对应的ID的集合
                // 键为将外部符号库变更为自己的符号库时的ID，值为拷贝符号后自己符号库中的ID
                Dictionary<int, int> oldInlineMarkersIdMap = new Dictionary<int, int>();
                // Fill and ThreeDimenSymbol both use the fill library, and the line types use the
                // line library; both of these branches return when done. Marker types break out of
                // the switch into the marker block below, and any other type returns without
                // copying.
                switch (this.SymbolType)
                {
                    case SuperMap.Data.SymbolType.Fill:
                    case SuperMap.Data.SymbolType.ThreeDimenSymbol:
                        {
                            // The ID comes from GeoStyle when it is set, otherwise from
                            // GeoStyle3D. It stays -1 when both are null.
                            int id = -1;
                            if (this.GeoStyle != null)
                            {
                                id = this.GeoStyle.FillSymbolID;
                            }
                            else if (this.GeoStyle3D != null)
                            {
                                id = this.GeoStyle3D.FillSymbolID;
                            }

                            SuperMap.Data.Symbol oldSymbol = this.m_symbolControl.Resources.FillLibrary.FindSymbol(id);
                            // The type checks guard the casts below. If the symbol is not found,
                            // or either library is not a fill library, nothing is copied and the
                            // style keeps its old ID.
                            if (oldSymbol != null && this.m_symbolControl.SymbolLibraryOwn is SymbolFillLibrary && this.m_symbolControl.SymbolLibrary is SymbolFillLibrary)
                            {
                                // Hands the helper the map together with the inline marker
                                // libraries of the own and the external fill library, for the
                                // markers the fill symbol uses.
                                SymbolLibraryControl.CheckFillUsedInlineMarkers(
                                    oldSymbol as SymbolFill, oldInlineMarkersIdMap,
                                    (this.m_symbolControl.SymbolLibraryOwn as SymbolFillLibrary).InlineMarkerLib,
                                    (this.m_symbolControl.SymbolLibrary as SymbolFillLibrary).InlineMarkerLib);
                                // Copied symbols go into a child group of the own library's root
                                // group, named after the external library's display name. The
                                // group is created once and reused on later copies.
                                string groupName = this.m_symbolControl.GetExternalLibraryDisplayName(this.m_symbolControl.SymbolLibrary);
                                if (!this.m_symbolControl.SymbolLibraryOwn.Resources.FillLibrary.RootGroup.ChildGroups.Contains(groupName))
                                {
                                    this.m_symbolControl.SymbolLibraryOwn.Resources.FillLibrary.RootGroup.ChildGroups.Create(groupName);
                                }
                                // Add returns the symbol's ID in the own library. For example, if
                                // external fill 12 is added and 305 comes back, the style's
                                // FillSymbolID becomes 305. A negative result leaves the ID
                                // unchanged.
                                id = this.m_symbolControl.SymbolLibraryOwn.Resources.FillLibrary.Add(oldSymbol,
                                    this.m_symbolControl.SymbolLibraryOwn.Resources.FillLibrary.RootGroup.ChildGroups[groupName]);
                                if (id >= 0)
                                {
                                    if (this.GeoStyle != null)
                                    {
                                        this.GeoStyle.FillSymbolID = id;
                                    }
                                    else if (this.GeoStyle3D != null)
                                    {
                                        this.GeoStyle3D.FillSymbolID = id;
                                    }
                                }
                            }
                        }
                        return;
                    case SuperMap.Data.SymbolType.Line:
                    case SuperMap.Data.SymbolType.CartographicLine:
                    case SuperMap.Data.SymbolType.Sample2DLine:
                        {

                            int id = -1;
                            if (this.GeoStyle != null)
                            {
                                id = this.GeoStyle.LineSymbolID;
                            }
                            else if (this.GeoStyle3D != null)
                            {
                                id = this.GeoStyle3D.LineSymbolID;
                            }

                            // The same steps as the fill branch, using the line library,
                            // LineSymbolID and the line-library inline markers.
                            SuperMap.Data.Symbol oldSymbol = this.m_symbolControl.Resources.LineLibrary.FindSymbol(id);
                            if (oldSymbol != null && this.m_symbolControl.SymbolLibraryOwn is SymbolLineLibrary && this.m_symbolControl.SymbolLibrary is SymbolLineLibrary)
                            {
                                SymbolLibraryControl.CheckLineUsedInlineMarkers(
                                    oldSymbol as SymbolLine, oldInlineMarkersIdMap,
                                    (this.m_symbolControl.SymbolLibraryOwn as SymbolLineLibrary).InlineMarkerLib,
                                    (this.m_symbolControl.SymbolLibrary as SymbolLineLibrary).InlineMarkerLib);

                                string groupName = this.m_symbolControl.GetExternalLibraryDisplayName(this.m_symbolControl.SymbolLibrary);
                                if (!this.m_symbolControl.SymbolLibraryOwn.Resources.LineLibrary.RootGroup.ChildGroups.Contains(groupName))
                                {
                                    this.m_symbolControl.SymbolLibraryOwn.Resources.LineLibrary.RootGroup.ChildGroups.Create(groupName);
                                }
                                id = this.m_symbolControl.SymbolLibraryOwn.Resources.LineLibrary.Add(oldSymbol,
                                    this.m_symbolControl.SymbolLibraryOwn.Resources.LineLibrary.RootGroup.ChildGroups[groupName]);
                                if (id >= 0)
                                {
                                    if (this.GeoStyle != null)
                                    {
                                        this.GeoStyle.LineSymbolID = id;
                                    }
                                    else if (this.GeoStyle3D != null)
                                    {
                                        this.GeoStyle3D.LineSymbolID = id;
                                    }
                                }
                            }
                        }
                        return;
                    case SuperMap.Data.SymbolType.Marker:
                    case SuperMap.Data.SymbolType.CartographicMarker:
                    case SuperMap.Data.SymbolType.Sample2D:
                        break;
                    default:
                        return;
                }

                {
                    // The marker path has no inline-marker step. It only finds the symbol, ensures
                    // the group exists, adds the symbol and rewrites MarkerSymbolID.
                    int id = -1;
                    if (this.GeoStyle != null)
                    {
                        id = this.GeoStyle.MarkerSymbolID;
                    }
                    else if (this.GeoStyle3D != null)
                    {
                        id = this.GeoStyle3D.MarkerSymbolID;
                    }
                    SuperMap.Data.Symbol oldSymbol = this.m_symbolControl.Resources.MarkerLibrary.FindSymbol(id);
                    if (oldSymbol != null && this.m_symbolControl.SymbolLibraryOwn is SymbolMarkerLibrary && this.m_symbolControl.SymbolLibrary is SymbolMarkerLibrary)
                    {
                        string groupName = this.m_symbolControl.GetExternalLibraryDisplayName(this.m_symbolControl.SymbolLibrary);
                        if (!this.m_symbolControl.SymbolLibraryOwn.Resources.MarkerLibrary.RootGroup.ChildGroups.Contains(groupName))
                        {
                            this.m_symbolControl.SymbolLibraryOwn.Resources.MarkerLibrary.RootGroup.ChildGroups.Create(groupName);
                        }
                        id = this.m_symbolControl.SymbolLibraryOwn.Resources.MarkerLibrary.Add(oldSymbol,
                            this.m_symbolControl.SymbolLibraryOwn.Resources.MarkerLibrary.RootGroup.ChildGroups[groupName]);
                        if (id >= 0)
                        {
                            if (this.GeoStyle != null)
                            {
                                this.GeoStyle.MarkerSymbolID = id;
                            }
                            else if (this.GeoStyle3D != null)
                            {
                                this.GeoStyle3D.MarkerSymbolID = id;
                            }
                        }
                    }
                }
            }
        }

        private void RefreshApplyButton()
        {
            // Computes the rightmost button slot, then steps left by one button width plus 6
            // pixels. With a 735×41 panel and 75×23 buttons, the first slot is at (640, 10) and
            // each step is -81. With Apply, the order is Apply 640, Cancel 559, OK 478, Edit 397.
            // Without Apply, it is Cancel 640, OK 559, Edit 478.
            int width = this.panelButtons.Width - this.m_buttonApply.Width - 20;
            int height = this.panelButtons.Height - this.m_buttonApply.Height - 8;
            int offset = -1 * (this.m_buttonApply.Size.Width + 6);
            Point point = new Point(width, height);

            this.m_buttonApply.Visible = this.m_useApplyButton;

            // 与OK、Cancel按钮排在一起
            if (this.m_useApplyButton)
            {
                this.m_buttonApply.Location = point;
                point.Offset(offset, 0);
            }

            this.m_buttonCancel.Location = point;
            point.Offset(offset, 0);
            this.m_buttonOK.Location = point;
            point.Offset(offset, 0);

            // edit按钮
            this.m_buttonEdit.Location = point;
        }

        private void OnApplyButtonClicked()
        {
            if (ApplyButtonClicked != null)
            {
                ApplyButtonClicked(this, new EventArgs());
            }
        }

        /// <summary>
        /// The new type is not used here; SetWindowSize reads SymbolType again itself.
        /// </summary>
        private void OnSymbolTypeChanged(SuperMap.Data.SymbolType type)
        {
            SetWindowSize();
        }

        private void m_buttonOpenManager_Click(object sender, EventArgs e)
        {
            // The library manager opens 30 pixels right of and below this form. The current symbol
            // is preselected, and a double-click there edits the symbol.
            Point position = this.Location;
            position.X += 30;
            position.Y += 30;
            SymbolLibraryDialogInternalForm dialog = new SymbolLibraryDialogInternalForm();
            dialog.Resources = this.Resources;
            dialog.SymbolType = this.SymbolType;
            dialog.SetSelectedID(this.SymbolID);
            dialog.DoubleClickAction = SuperMap.UI.DoubleClickAction.EditSymbol;

            dialog.StartPosition = FormStartPosition.Manual;
            dialog.Location = position;
            dialog.ShowDialog();

            // Whatever way the manager closes, the control is reloaded with the manager's selected
            // ID and nearest item ID and marked modified. OK or Apply will therefore raise the
            // style events. The finally block restores the cursor even if the reload throws.
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                m_symbolControl.RefreshData(dialog.SymbolID, dialog.SelectedNearestItemID);
                m_symbolControl.IsModified = true;
            }
            finally
            {
                Cursor.Current = cursor;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // A double-click on the title bar toggles between normal and maximized. The message is
            // not passed to the base class, so default handling does not run for it.
            if (m.Msg == (int)Enums.WMessages.WM_NCLBUTTONDBLCLK)
            {
                if (this.WindowState == FormWindowState.Normal)
                {
                    this.WindowState = FormWindowState.Maximized;
                }
                else if (this.WindowState == FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                if (m_symbolControl != null)
                {
                    m_symbolControl.Dispose();
                    m_symbolControl = null;
                }
            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: the symbol control fills the form and the button panel is docked at the
        /// bottom. The button positions set here are replaced by RefreshApplyButton when the handle
        /// is created.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_symbolControl = new SuperMap.UI.SymbolControl();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.m_buttonEdit = new System.Windows.Forms.Button();
            this.m_buttonApply = new System.Windows.Forms.Button();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_buttonOpenManager = new System.Windows.Forms.Button();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_symbolControl
            // 
            this.m_symbolControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_symbolControl.Location = new System.Drawing.Point(0, 0);
            this.m_symbolControl.Name = "m_symbolControl";
            this.m_symbolControl.DoubleClickAction = SuperMap.UI.DoubleClickAction.OK;
            this.m_symbolControl.Size = new System.Drawing.Size(735, 516);
            this.m_symbolControl.TabIndex = 0;
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = System.Drawing.SystemColors.Control;
            this.panelButtons.Controls.Add(this.m_buttonEdit);
            this.panelButtons.Controls.Add(this.m_buttonApply);
            this.panelButtons.Controls.Add(this.m_buttonOK);
            this.panelButtons.Controls.Add(this.m_buttonCancel);
            this.panelButtons.Controls.Add(this.m_buttonOpenManager);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 516);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(735, 41);
            this.panelButtons.TabIndex = 1;
            // 
            // m_buttonEdit
            // 
            this.m_buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonEdit.Location = new System.Drawing.Point(478, 11);
            this.m_buttonEdit.Name = "m_buttonEdit";
            this.m_buttonEdit.Size = new System.Drawing.Size(75, 23);
            this.m_buttonEdit.TabIndex = 0;
            this.m_buttonEdit.Text = StringResources.String_ShowEditForm;
            this.m_buttonEdit.UseVisualStyleBackColor = true;
            this.m_buttonEdit.Click += new System.EventHandler(this.m_buttonEdit_Click);
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonApply.Location = new System.Drawing.Point(640, 11);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApply.TabIndex = 3;
            this.m_buttonApply.Text = StringResources.String_Button_Apply;
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Visible = false;
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_buttonOK.Location = new System.Drawing.Point(559, 11);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = StringResources.String_Button_OK;
            this.m_buttonOK.UseVisualStyleBackColor = false;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_buttonCancel.Location = new System.Drawing.Point(640, 11);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = StringResources.String_Button_Cancel;
            this.m_buttonCancel.UseVisualStyleBackColor = false;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOpenManager
            // 
            this.m_buttonOpenManager.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonOpenManager.BackColor = System.Drawing.SystemColors.Control;
            this.m_buttonOpenManager.Location = new System.Drawing.Point(10, 11);
            this.m_buttonOpenManager.Name = "m_buttonOpenManager";
            this.m_buttonOpenManager.Size = new System.Drawing.Size(106, 23);
            this.m_buttonOpenManager.TabIndex = 4;
            this.m_buttonOpenManager.Text = StringResources.String_Button_MarkerLibrary;
            this.m_buttonOpenManager.UseVisualStyleBackColor = false;
            this.m_buttonOpenManager.Click += new System.EventHandler(this.m_buttonOpenManager_Click);
            // 
            // SymbolDialogInternalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 535);
            this.Controls.Add(this.m_symbolControl);
            this.Controls.Add(this.panelButtons);
            this.Name = "SymbolDialogInternalForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;            
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Nearly every public property forwards to this control. Dispose sets it to null.
        /// </summary>
        private SymbolControl m_symbolControl;
        /// <summary>
        /// Its size drives the button positions computed in RefreshApplyButton.
        /// </summary>
        protected System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Button m_buttonApply;
        private System.Windows.Forms.Button m_buttonEdit;
        private System.Windows.Forms.Button m_buttonOpenManager;
    }
}
