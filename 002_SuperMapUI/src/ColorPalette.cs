/*
 * Shows a ColorSwatch as a flowing grid of ColorPatch controls, and keeps the child control order
 * matching the order of the swatch's ColorCells so that an index into one names the same colour in
 * the other. Assigning ColorSwatch rebuilds every patch through ResetColorSwatch and
 * CreatColorPatch. SelectOnly must be set before that, because it fixes the patch size and decides
 * whether keyboard and drag-and-drop editing handlers are attached. In editable mode patches can
 * be added, deleted, deduplicated, swapped by dragging, sorted by colour distance, imported and
 * exported, and most of these edits set Modified. Selection always goes through
 * SetSelectedColorPatch, and the SelectedColorPatch setter raises SelectedChanged only when the
 * selection really changes.
 */
namespace SuperMap.UI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    internal class ColorPalette : FlowLayoutPanel
    {
        private ColorSwatch m_colorSwatch;
        private ColorPatch m_selectedColorPatch;
        private bool m_modified;
        /// <summary>
        /// Size given to each new patch. It stays 0 by 0 until SelectOnly is assigned, and
        /// ColorPatch draws nothing at an empty size, so SelectOnly has to be set before the
        /// swatch.
        /// </summary>
        private Size m_patchSize;
        private bool m_selectOnly;
        private ToolTip m_toolTip;
        /// <summary>
        /// Rectangle the size of SystemInformation.DragSize, centred on the last press point in
        /// patch coordinates. A left-button move outside it starts a drag in path_MouseMove.
        /// </summary>
        private Rectangle m_dragBoxFromMouseDown;
        /// <summary>
        /// Cursor pair rebuilt by SetDragCursor for each drag and used by path_GiveFeedback. Both
        /// are null until the first drag, and while they are null the default drag cursors are
        /// shown.
        /// </summary>
        private Cursor m_dragCursorArrow;
        private Cursor m_dragCursorNo;

        /// <summary>
        /// 颜色选择发生变化时产生的事件.
        /// </summary>
        public event EventHandler SelectedChanged;

        /// <summary>
        /// 颜色板对象.
        /// </summary>
        internal ColorSwatch ColorSwatch
        {
            get
            {
                return this.m_colorSwatch;
            }
            set
            {
                this.m_colorSwatch = value;
                // Rebuilding here means every swatch assignment drops the old patches and clears
                // the selection, which raises SelectedChanged if a patch was selected.
                this.ResetColorSwatch();
            }
        }

        /// <summary>
        /// 已经被选择的的颜色.
        /// </summary>
        internal ColorPatch SelectedColorPatch
        {
            get
            {
                return this.m_selectedColorPatch;
            }
            set
            {
                // Reassigning the patch that is already selected only refocuses it and raises no
                // event.
                if (this.SetSelectedColorPatch(value) && this.SelectedChanged != null)
                {
                    this.SelectedChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// 是否显示ToolTip中的Alpha通道值.
        /// </summary>
        internal bool IsTipContainAlphaValue { get; set; }

        /// <summary>
        /// 设置当前选择的颜色补丁.
        /// </summary>
        /// <param name="colorPatch">The color patch.</param>
        /// <returns>是否选中颜色补丁是否发生变化</returns>
        internal bool SetSelectedColorPatch(ColorPatch colorPatch)
        {
            bool selectionChanged = false;
            if (this.m_selectedColorPatch != colorPatch)
            {
                // The old patch is unmarked before the field moves, so at most one patch shows the
                // selection image.
                if (this.m_selectedColorPatch != null)
                {
                    this.m_selectedColorPatch.Selected = false;
                }

                this.m_selectedColorPatch = colorPatch;
                if (this.m_selectedColorPatch != null)
                {
                    this.m_selectedColorPatch.Selected = true;
                    // Focus lets the patch receive the arrow and Delete keys that path_KeyDown
                    // handles.
                    this.m_selectedColorPatch.Focus();
                }

                selectionChanged = true;
            }
            else if (this.m_selectedColorPatch != null)
            {
                // The same patch was passed again: no change is reported, but focus returns to it.
                this.m_selectedColorPatch.Focus();
            }

            return selectionChanged;
        }

        /// <summary>
        /// 指示颜色板是否发生变化.
        /// </summary>
        internal bool Modified
        {
            get
            {
                return this.m_modified;
            }

            private set
            {
                this.m_modified = value;
            }
        }

        /// <summary>
        /// 是否仅仅用于选择颜色.为True表示不可编辑颜色板
        /// </summary>
        public bool SelectOnly
        {
            get
            {
                return this.m_selectOnly;
            }

            set
            {
                this.m_selectOnly = value;
                if (this.m_selectOnly)
                {
                    // Selection-only mode uses 14 by 14 patches, scaled by GetHighDPISize, and
                    // lets the panel size itself. Editable mode uses 24 by 24 patches in a
                    // fixed-size panel. Patches that already exist keep their old size until the
                    // swatch is reset.
                    this.m_patchSize = ObjectsToolkit.GetHighDPISize(new Size(14, 14));
                    this.AutoSize = true;
                }
                else
                {
                    this.m_patchSize = ObjectsToolkit.GetHighDPISize(new Size(24, 24));
                    this.AutoSize = false;
                }
            }
        }

        /// <summary>
        /// 重置颜色板.
        /// </summary>
        internal void ResetColorSwatch()
        {
            this.SuspendLayout();
            this.m_toolTip.RemoveAll();
            // The selection is cleared before the controls are disposed, so it never points at a
            // disposed patch.
            this.SelectedColorPatch = null;
            // Walking backwards keeps each index valid even if a disposed child leaves Controls.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                this.Controls[i].Dispose();
            }

            this.Controls.Clear();
            // This discards any placeholder that OnControlRemoved drew while the list emptied. The
            // placeholder is drawn again below only for an empty swatch in editable mode.
            this.BackgroundImage = null;
            if (this.m_colorSwatch == null || this.m_colorSwatch.Count == 0)
            {
                if (!this.m_selectOnly)
                {
                    this.SetBackgroundImage();
                }
            }
            else
            {
                List<ColorPatch> patches = new List<ColorPatch>();
                foreach (ColorCell colorCell in this.m_colorSwatch)
                {
                    patches.Add(this.CreatColorPatch(colorCell));
                }

                // Selection-only mode shows no more than MaxPatchCount patches. With a cap of N
                // and N+5 cells, all are built but only the first N are added.
                if (this.m_selectOnly && patches.Count > ColorParameter.MaxPatchCount)
                {
                    this.Controls.AddRange(patches.GetRange(0, ColorParameter.MaxPatchCount).ToArray());
                }
                else
                {
                    this.Controls.AddRange(patches.ToArray());
                }
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// 更新工具提示的内容
        /// </summary>
        /// <param name="colorPatch">The color patch.</param>
        internal void RefreshColorPatchToolTip(ColorPatch colorPatch)
        {
            if (colorPatch != null)
            {
                Color color = colorPatch.ColorCell.Color;
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                builder.Append("R:");
                builder.Append(color.R.ToString());
                builder.Append("  G:");
                builder.Append(color.G.ToString());
                builder.Append("  B:");
                builder.Append(color.B.ToString());
                if (this.IsTipContainAlphaValue)
                {
                    builder.Append("  A:");
                    // Alpha is shown as a percentage of 255, rounded to the nearest whole number.
                    // A=128 gives 128/2.55=50.2, shown as 50%, and A=255 gives 100%.
                    builder.Append(((int)Math.Round(color.A / 2.55)).ToString());
                    builder.Append("%");
                }

                // The tags label and the tags go on a second line beneath the RGB values.
                builder.AppendLine();
                builder.Append(global::SuperMap.UI.Properties.StringResources.String_ColorButton_Tags);
                builder.Append(": ");
                builder.Append(colorPatch.ColorCell.Tags);
                // Setting the tip again replaces the earlier text. This is why path_DragDrop calls
                // this method for both swapped patches.
                this.m_toolTip.SetToolTip(colorPatch, builder.ToString());
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ColorPalette"/> class.
        /// </summary>
        public ColorPalette()
        {
            // GrowAndShrink matters only while AutoSize is on, and only the SelectOnly setter
            // turns AutoSize on.
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.AutoScroll = false;
            this.Modified = false;
            this.IsTipContainAlphaValue = false;
            this.m_toolTip = new ToolTip();
            // Zero delays and no animation make the RGB tip appear as soon as the pointer enters a
            // patch.
            this.m_toolTip.InitialDelay = 0;
            this.m_toolTip.ReshowDelay = 0;
            this.m_toolTip.UseAnimation = false;
            this.m_toolTip.UseFading = false;
        }

        /// <summary>
        /// 新建颜色补丁.
        /// </summary>
        /// <param name="colorCell">The ColorCell.</param>
        /// <param name="selected">指示新建的颜色补丁是否被选择.</param>
        internal void NewPatch(ColorCell colorCell, bool selected)
        {
            // When the swatch is full, the user is told the limit and nothing is added or marked
            // as modified.
            if (this.m_colorSwatch.Count >= ColorParameter.MaxPatchCount)
            {
                MessageBox.Show(string.Format(global::SuperMap.UI.Properties.StringResources.String_ColorButton_MessageBox_FullOfColorPatch, ColorParameter.MaxPatchCount),
                                      global::SuperMap.UI.Properties.StringResources.String_MessageBoxCaption);
                return;
            }

            // A new ColorCell object is stored, not the caller's. It goes into the swatch and into
            // Controls at the end of both, which keeps the two orders aligned.
            ColorCell newColorCell = new ColorCell(colorCell.Color, colorCell.Tags);
            this.m_colorSwatch.Add(newColorCell);
            ColorPatch newColorPatch = this.CreatColorPatch(newColorCell);
            this.Controls.Add(newColorPatch);

            if (selected)
            {
                this.SelectedColorPatch = newColorPatch;
            }

            this.Modified = true;
        }

        /// <summary>
        /// 重载，释放资源
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected override void Dispose(bool disposing)
        {
            // Child patches are disposed from the end, as in ResetColorSwatch, before the panel
            // itself is disposed.
            this.SuspendLayout();
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                this.Controls[i].Dispose();
            }

            this.Controls.Clear();
            this.ResumeLayout();
            base.Dispose(disposing);
        }

        /// <summary>
        /// 创建颜色补丁.
        /// </summary>
        /// <param name="colorCell">The ColorCell.</param>
        /// <returns>颜色补丁.</returns>
        private ColorPatch CreatColorPatch(ColorCell colorCell)
        {
            ColorPatch colorPatch = new ColorPatch();
            colorPatch.BackColor = this.BackColor;
            colorPatch.Margin = new Padding(0, 0, 0, 0);
            // Size is set before ColorCell because the ColorCell setter draws the patch at its
            // current size, and an empty size draws nothing.
            colorPatch.Size = this.m_patchSize;
            colorPatch.ColorCell = colorCell;
            RefreshColorPatchToolTip(colorPatch);
            colorPatch.MouseEnter += new EventHandler(path_MouseEnter);
            colorPatch.MouseLeave += new EventHandler(path_MouseLeave);
            colorPatch.MouseDown += new MouseEventHandler(path_MouseDown);
            // Editing handlers are attached only when SelectOnly is false at creation time. That
            // value therefore decides whether a patch can be dragged, dropped on, or deleted by
            // key.
            if (!this.m_selectOnly)
            {
                colorPatch.KeyDown += new KeyEventHandler(path_KeyDown);
                colorPatch.AllowDrop = true;
                colorPatch.MouseMove += new MouseEventHandler(path_MouseMove);
                colorPatch.MouseUp += new MouseEventHandler(path_MouseUp);
                colorPatch.DragEnter += new DragEventHandler(path_DragEnter);
                colorPatch.DragLeave += new EventHandler(path_DragLeave);
                colorPatch.DragOver += new DragEventHandler(path_DragOver);
                colorPatch.GiveFeedback += new GiveFeedbackEventHandler(path_GiveFeedback);
                colorPatch.QueryContinueDrag += new QueryContinueDragEventHandler(path_QueryContinueDrag);
                colorPatch.DragDrop += new DragEventHandler(path_DragDrop);
            }

            return colorPatch;
        }

        /// <summary>
        /// MouseEnter的响应.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        private void path_MouseEnter(object sender, EventArgs e)
        {
            (sender as ColorPatch).Selecting = true;
        }

        /// <summary>
        /// MouseLeave的响应.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        private void path_MouseLeave(object sender, EventArgs e)
        {
            (sender as ColorPatch).Selecting = false;
        }

        /// <summary>
        /// MouseDown的响应.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="T:System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void path_MouseDown(object sender, MouseEventArgs e)
        {
            // A press with any mouse button selects the patch.
            this.SelectedColorPatch = sender as ColorPatch;
            if (!this.m_selectOnly)
            {
                // With a 4 by 4 DragSize and a press at (10,10), the box spans (8,8) to (12,12).
                // path_MouseMove starts a drag once the pointer, with the left button down, leaves
                // it.
                this.m_dragBoxFromMouseDown = new Rectangle(new Point(e.X - SystemInformation.DragSize.Width / 2, e.Y - SystemInformation.DragSize.Height / 2), SystemInformation.DragSize);
            }
        }

        /// <summary>
        /// MouseUp的响应.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="T:System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void path_MouseUp(object sender, MouseEventArgs e)
        {
            // The box is cleared on release, and the next press sets a new one.
            this.m_dragBoxFromMouseDown = Rectangle.Empty;
        }

        /// <summary>
        /// MouseMove的响应.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="T:System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void path_MouseMove(object sender, MouseEventArgs e)
        {
            // The patch itself is the drag data, so drop targets can find it by type and compare
            // it by reference.
            if (e.Button == MouseButtons.Left && !this.m_dragBoxFromMouseDown.Contains(e.X, e.Y))
            {
                // The cursors are built from this patch's colour before DoDragDrop, which returns
                // only when the drag ends.
                this.SetDragCursor((sender as ColorPatch).ColorCell.Color);
                (sender as ColorPatch).DoDragDrop((sender as ColorPatch), DragDropEffects.Move);
            }
        }

        /// <summary>
        /// DragEnter的响应.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="T:System.Windows.Forms.DragEventArgs"/> instance containing the event data.</param>
        private void path_DragEnter(object sender, DragEventArgs e)
        {
            ColorPatch colorPatch = sender as ColorPatch;
            if (colorPatch != null)
            {
                // The highlight marks the patch under the drag. DragLeave or DragDrop removes it
                // again.
                colorPatch.Selecting = true;
            }
        }

        /// <summary>
        /// DragLeave的响应.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        private void path_DragLeave(object sender, EventArgs e)
        {
            ColorPatch colorPatch = sender as ColorPatch;
            if (colorPatch != null)
            {
                colorPatch.Selecting = false;
            }
        }

        /// <summary>
        /// DragOver的响应.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="T:System.Windows.Forms.DragEventArgs"/> instance containing the event data.</param>
        private void path_DragOver(object sender, DragEventArgs e)
        {
            // Move is allowed only when the data holds a ColorPatch other than the target, so
            // holding a patch over itself shows the "no" effect.
            if ((sender is ColorPatch) && e.Data.GetDataPresent(typeof(ColorPatch)) && sender != e.Data.GetData(typeof(ColorPatch)))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// GiveFeedback的响应.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="T:System.Windows.Forms.GiveFeedbackEventArgs"/> instance containing the event data.</param>
        private void path_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Custom cursors are used only after SetDragCursor has built both. The arrow form is
            // shown while a move is allowed and the "no" form otherwise.
            if (this.m_dragCursorArrow != null && this.m_dragCursorNo != null)
            {
                e.UseDefaultCursors = false;
                if (e.Effect == DragDropEffects.Move)
                {
                    Cursor.Current = this.m_dragCursorArrow;
                }
                else
                {
                    Cursor.Current = this.m_dragCursorNo;
                }
            }
            else
            {
                e.UseDefaultCursors = true;
            }
        }

        /// <summary>
        /// QueryContinueDrag的响应.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="T:System.Windows.Forms.QueryContinueDragEventArgs"/> instance containing the event data.</param>
        private void path_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
        }

        /// <summary>
        /// DragDrop的响应.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="T:System.Windows.Forms.DragEventArgs"/> instance containing the event data.</param>
        private void path_DragDrop(object sender, DragEventArgs e)
        {
            ColorPatch colorPatch = sender as ColorPatch;
            if (colorPatch != null && e.Data.GetDataPresent(typeof(ColorPatch)))
            {
                colorPatch.Selecting = false;
                ColorPatch sourceColorPatch = e.Data.GetData(typeof(ColorPatch)) as ColorPatch;
                if (sourceColorPatch != null && sourceColorPatch != (sender as ColorPatch) && e.Effect == DragDropEffects.Move)
                {
                    // The two cells are swapped both in the swatch list and on the patches, so the
                    // controls keep their places and only the colours move. For example, dropping
                    // index 2 onto index 5 puts cell 5 at index 2 and cell 2 at index 5. Both
                    // indices are read with IndexOf before either slot is overwritten.
                    ColorCell tempColorCell = sourceColorPatch.ColorCell;
                    int sourceIndex = this.m_colorSwatch.ColorCells.IndexOf(sourceColorPatch.ColorCell);
                    int targetIndex = this.m_colorSwatch.ColorCells.IndexOf(colorPatch.ColorCell);
                    this.m_colorSwatch.ColorCells[sourceIndex] = colorPatch.ColorCell;
                    sourceColorPatch.ColorCell = colorPatch.ColorCell;
                    this.m_colorSwatch.ColorCells[targetIndex] = tempColorCell;
                    colorPatch.ColorCell = tempColorCell;
                    // Each ColorCell assignment has already repainted its patch, so only the
                    // tooltips still need refreshing.
                    this.RefreshColorPatchToolTip(sourceColorPatch);
                    this.RefreshColorPatchToolTip(colorPatch);
                    // The selection follows the dropped colour to its new place.
                    this.SelectedColorPatch = colorPatch;
                    this.Modified = true;
                }
            }
        }

        /// <summary>
        /// KeyDown的响应.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="T:System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void path_KeyDown(object sender, KeyEventArgs e)
        {
            ColorPatch colorPatch = sender as ColorPatch;
            if (colorPatch != null)
            {
                // The Controls index equals the swatch index. Navigation treats the panel as a
                // grid with ColorItemCountInRow patches per row.
                int index = this.Controls.IndexOf(colorPatch);
                if (index != -1)
                {
                    switch (e.KeyData)
                    {
                        case Keys.Delete:
                            // Delete acts only when the patch receiving the key is also the
                            // selected one.
                            if (this.m_selectedColorPatch == sender)
                            {
                                this.DeletePatch(this.m_selectedColorPatch);
                            }

                            return;
                        case Keys.Left:
                            // Left moves only when the patch is not in the first column. With 10
                            // per row, index 13 (column 3) moves to 12, while index 10 (column 0)
                            // stays.
                            int colIndex = index % ColorParameter.ColorItemCountInRow;
                            if (colIndex > 0 && colIndex < ColorParameter.ColorItemCountInRow)
                            {
                                index--;
                                this.SelectedColorPatch = this.Controls[index] as ColorPatch;
                            }

                            return;
                        case Keys.Up:
                            // Up moves back one row: with 10 per row, index 13 goes to 3. A result
                            // below 0 means the patch is in the first row, so nothing happens.
                            index = index - ColorParameter.ColorItemCountInRow;
                            if (index >= 0)
                            {
                                this.SelectedColorPatch = this.Controls[index] as ColorPatch;
                            }

                            return;
                        case Keys.Right:
                            // Right needs a following patch and a column before the last. With 10
                            // per row, index 19 (column 9) stays put.
                            if (index < this.Controls.Count - 1)
                            {
                                colIndex = index % ColorParameter.ColorItemCountInRow;
                                if (colIndex >= 0 && colIndex < ColorParameter.ColorItemCountInRow - 1)
                                {
                                    index++;
                                    this.SelectedColorPatch = this.Controls[index] as ColorPatch;
                                }
                            }

                            return;
                        case Keys.Down:
                            // Down moves from 13 to 23 only if at least 24 patches exist, so a
                            // patch in the last row stays.
                            index = index + ColorParameter.ColorItemCountInRow;
                            if (index < this.Controls.Count)
                            {
                                this.SelectedColorPatch = this.Controls[index] as ColorPatch;
                            }

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 删除颜色补丁.
        /// </summary>
        /// <param name="colorPatch">The color patch.</param>
        internal void DeletePatch(ColorPatch colorPatch)
        {
            if (colorPatch != null)
            {
                // Only patches shown in this panel are removed. The cell and the control are
                // removed together to keep the two orders aligned.
                int deleteIndex = this.Controls.IndexOf(colorPatch);
                if (deleteIndex != -1)
                {
                    this.m_colorSwatch.Remove(colorPatch.ColorCell);
                    this.Controls.Remove(colorPatch);
                    // The selection moves to the patch that slid into the freed slot, else to the
                    // new last patch, else to none. For example, deleting index 4 of 5 leaves 4
                    // patches, so index 3 is selected.
                    if (colorPatch == this.SelectedColorPatch)
                    {
                        if (deleteIndex < this.Controls.Count)
                        {
                            this.SelectedColorPatch = this.Controls[deleteIndex] as ColorPatch;
                        }
                        else if (this.Controls.Count > 0)
                        {
                            this.SelectedColorPatch = this.Controls[this.Controls.Count - 1] as ColorPatch;
                        }
                        else
                        {
                            this.SelectedColorPatch = null;
                        }
                    }

                    this.Modified = true;
                }
            }
        }

        /// <summary>
        /// 删除重复颜色补丁.
        /// </summary>
        internal void DeleteRepeatPatch()
        {
            // The first patch of each Color (compared with Color equality) is kept and gets the
            // later duplicates' Tags appended to its own. Duplicates are collected first and
            // deleted after the loop, because removing controls inside the foreach would break its
            // enumeration.
            Dictionary<Color, ColorPatch> colorPatchs = new Dictionary<Color, ColorPatch>();
            List<ColorPatch> deleteColorPatchs = new List<ColorPatch>();
            foreach (ColorPatch colorPatch in this.Controls)
            {
                if (colorPatchs.ContainsKey(colorPatch.ColorCell.Color))
                {
                    colorPatchs[colorPatch.ColorCell.Color].ColorCell.Tags += colorPatch.ColorCell.Tags;
                    deleteColorPatchs.Add(colorPatch);
                }
                else
                {
                    colorPatchs.Add(colorPatch.ColorCell.Color, colorPatch);
                }
            }

            foreach (ColorPatch colorPatch in deleteColorPatchs)
            {
                this.DeletePatch(colorPatch);
            }

            deleteColorPatchs.Clear();
            colorPatchs.Clear();
        }

        /// <summary>
        /// 对颜色进行排序.
        /// </summary>
        internal void SortPatch()
        {
            // This is a greedy chain: starting from the first cell, each step takes the remaining
            // cell nearest to the previous pick. For A, B, C where C is nearer to A than B is, the
            // order becomes A, C, B. An empty swatch is left alone and not marked as modified.
            List<ColorCell> sourceList = this.m_colorSwatch.ColorCells;
            List<ColorCell> sortedList = new List<ColorCell>();
            if (sourceList.Count > 0)
            {
                ColorCell colorCell = sourceList[0];
                // Cells leave sourceList as they are placed, so each cell appears exactly once in
                // sortedList.
                sourceList.RemoveAt(0);
                sortedList.Add(colorCell);
                while (sourceList.Count > 0)
                {
                    colorCell = this.GetClosestColor(colorCell, sourceList);
                    sourceList.Remove(colorCell);
                    sortedList.Add(colorCell);
                }

                this.m_colorSwatch.ColorCells = sortedList;
                // The patches are rebuilt from the new order, which also clears the selection.
                this.ResetColorSwatch();
                this.Modified = true;
            }
        }

        /// <summary>
        /// Gets the closest color.
        /// </summary>
        /// <param name="sourceColorCell">The source color cell.</param>
        /// <param name="colorCells">The color cells.</param>
        /// <returns>颜色.</returns>
        private ColorCell GetClosestColor(ColorCell sourceColorCell, List<ColorCell> colorCells)
        {
            // A linear scan keeps the smallest distance seen so far. The strict < keeps the
            // earlier cell on a tie. An empty list returns null, which SortPatch avoids by calling
            // this only while cells remain.
            double tempDelta = Double.MaxValue;
            ColorCell tempColorCell = null;
            for (int i = 0; i < colorCells.Count; i++)
            {
                ColorCell nextColorCell = colorCells[i];
                double delta = this.CalculateDeltaE(sourceColorCell.Color, nextColorCell.Color);
                if (delta < tempDelta)
                {
                    tempColorCell = nextColorCell;
                    tempDelta = delta;
                }
            }

            return tempColorCell;
        }

        /// <summary>
        /// 计算颜色误差.
        /// </summary>
        /// <param name="color1">The color1.</param>
        /// <param name="color2">The color2.</param>
        /// <returns>颜色误差.</returns>
        private double CalculateDeltaE(Color color1, Color color2)
        {
            double d_l1 = 0, d_a1 = 0, d_b1 = 0, d_l2 = 0, d_a2 = 0, d_b2 = 0;
            ColorTransform.RGB2Lab(color1, ref d_l1, ref d_a1, ref d_b1);
            ColorTransform.RGB2Lab(color2, ref d_l2, ref d_a2, ref d_b2);
            // This is the straight-line distance between the three components that
            // ColorTransform.RGB2Lab fills in. Components differing by 3, 4 and 0 give a distance
            // of 5.
            return Math.Sqrt((d_l2 - d_l1) * (d_l2 - d_l1) + (d_a2 - d_a1) * (d_a2 - d_a1) + (d_b2 - d_b1) * (d_b2 - d_b1));
        }

        /// <summary>
        /// 导入颜色板.
        /// </summary>
        /// <returns>颜色板对象.</returns>
        internal ColorSwatch ImportColorSwatch()
        {
            // Returns the loaded swatch, or null if the dialog is cancelled or FromFile reports
            // failure. The palette itself is not changed, so the caller must assign the result to
            // ColorSwatch. Modified is set only on a successful load.
            ColorSwatch colorSwatch = null;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = global::SuperMap.UI.Properties.StringResources.String_ColorButton_SwatchFileFilter;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                colorSwatch = new ColorSwatch();
                if (colorSwatch.FromFile(openFileDialog.FileName))
                {
                    this.Modified = true;
                }
                else
                {
                    colorSwatch = null;
                }
            }

            return colorSwatch;
        }

        /// <summary>
        /// 导出颜色板.
        /// </summary>
        internal void ExportColorSwatch()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = global::SuperMap.UI.Properties.StringResources.String_ColorButton_SwatchFileFilter;
            // The current swatch is written to the chosen file. A cancelled dialog writes nothing,
            // and Modified is not touched either way.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.m_colorSwatch.ToFile(saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// 重设大小.
        /// </summary>
        internal void ResetSize()
        {
            // This works only in auto-size (selection-only) mode. The height becomes the lowest
            // patch bottom, and never less than one patch. With 14-pixel patches in three rows
            // from the top and zero margins, the height is 42.
            if (this.AutoSize)
            {
                Rectangle tempBounds = new Rectangle(new Point(), this.m_patchSize);
                foreach (ColorPatch colorPatch in this.Controls)
                {
                    tempBounds = Rectangle.Union(tempBounds, colorPatch.Bounds);
                }

                this.Height = tempBounds.Height;
            }
        }

        /// <summary>
        /// OnControlAdded事件响应.
        /// </summary>
        /// <param name="e">The <see cref="T:System.Windows.Forms.ControlEventArgs"/> instance containing the event data.</param>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // In editable mode the placeholder text is dropped as soon as a patch is added.
            if (!this.m_selectOnly && this.BackgroundImage != null)
            {
                this.BackgroundImage = null;
            }
        }

        /// <summary>
        /// OnControlRemoved事件响应.
        /// </summary>
        /// <param name="e">The <see cref="T:System.Windows.Forms.ControlEventArgs"/> instance containing the event data.</param>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            // The placeholder is drawn again when the last patch leaves an editable panel.
            if (!this.m_selectOnly && this.BackgroundImage == null && this.Controls.Count == 0)
            {
                this.SetBackgroundImage();
            }
        }

        /// <summary>
        /// Sets the background image.
        /// </summary>
        private void SetBackgroundImage()
        {
            // The placeholder is drawn at the panel's current size, with the no-colour text
            // centred on BackColor. A later resize does not redraw it.
            Bitmap image = new Bitmap(this.Width, this.Height);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                graphics.FillRectangle(new SolidBrush(this.BackColor), new Rectangle(new Point(), image.Size));
                TextRenderer.DrawText(graphics, global::SuperMap.UI.Properties.StringResources.String_ColorButton_NoColorPatch,
                    this.Font, new Rectangle(new Point(), image.Size), Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }

            this.BackgroundImage = image;
        }

        /// <summary>
        /// Sets the drag cursor.
        /// </summary>
        /// <param name="color">颜色.</param>
        private void SetDragCursor(Color color)
        {
            // The previous cursors are disposed first, because a new pair is built for every drag.
            if (this.m_dragCursorArrow != null)
            {
                this.m_dragCursorArrow.Dispose();
                this.m_dragCursorArrow = null;
            }

            const int BorderWidth = 13;//调整鼠标移动显示框。
            // For 24 by 24 patches, posX is 23 and posY is 36. This gives a 47 by 73 bitmap with
            // the arrow drawn at (23,36) and the colour square at (23,49).
            int posX = m_patchSize.Width - 1;
            int posY = BorderWidth + m_patchSize.Height - 1;
            Bitmap bmp = new Bitmap(posX + m_patchSize.Width, posY + BorderWidth + m_patchSize.Height);
            bmp.MakeTransparent();
            using (Graphics graphic = Graphics.FromImage(bmp))
            {
                // Alpha 200 makes the colour square slightly see-through.
                using (Brush brush = new SolidBrush(Color.FromArgb(200, color)))
                {
                    graphic.FillRectangle(brush, new Rectangle(posX, posY + BorderWidth, m_patchSize.Width, m_patchSize.Height));
                    graphic.DrawImage(global::SuperMap.UI.Properties.ControlsResources.Image_ColorButton_DragCursor_Arrow, new Point(posX, posY));
                }
            }

            this.m_dragCursorArrow = new Cursor(bmp.GetHicon());
            if (this.m_dragCursorNo != null)
            {
                this.m_dragCursorNo.Dispose();
                this.m_dragCursorNo = null;
            }

            Int32 BorderWidth2 = 9;//调整禁止移动时的显示框
            // For 24 by 24 patches, posX and posY are both 32. This gives a 65 by 65 bitmap with
            // the "no" mark at (32,32) and the colour square at (41,41).
            posX = BorderWidth2 + m_patchSize.Width - 1;
            posY = BorderWidth2 + m_patchSize.Height - 1;
            Bitmap bmp2 = new Bitmap(posX + BorderWidth2 + m_patchSize.Width, posY + BorderWidth2 + m_patchSize.Height);
            bmp2.MakeTransparent();
            using (Graphics graphic = Graphics.FromImage(bmp2))
            {
                using (Brush brush = new SolidBrush(Color.FromArgb(200, color)))
                {
                    graphic.FillRectangle(brush, new Rectangle(posX + BorderWidth2, posY + BorderWidth2, m_patchSize.Width, m_patchSize.Height));
                    graphic.DrawImage(global::SuperMap.UI.Properties.ControlsResources.Image_ColorButton_DragCursor_No, new Point(posX, posY));
                }
            }

            this.m_dragCursorNo = new Cursor(bmp2.GetHicon());
        }

        /// <summary>
        /// 将颜色移到第一个位置
        /// </summary>
        /// <param name="patch">颜色块.</param>
        internal void MovePatchToFirst(ColorPatch patch)
        {
            // The cell moves to the front of the swatch list and the control moves to child index
            // 0 together, which keeps both orders aligned. A patch that is not in this panel is
            // ignored.
            if (patch != null && this.Controls.Contains(patch))
            {
                this.m_colorSwatch.ColorCells.Remove(patch.ColorCell);
                this.m_colorSwatch.ColorCells.Insert(0, patch.ColorCell);
                this.Controls.SetChildIndex(patch, 0);
            }
        }
    }
}
