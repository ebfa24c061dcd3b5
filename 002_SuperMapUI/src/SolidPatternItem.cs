/*
 * Edits a dash pattern as a horizontal row of child SolidPatternUnit controls, each holding one
 * solid or gap length, followed by a trailing add unit shown as "+". The constructor turns an
 * alternating length array into units, and GetSolidPattern turns the units back into an array,
 * inserting zeros wherever two neighbouring units share a state. Units are laid out left to right
 * with UNIT_MARGIN gaps and scrolled sideways by shifting their X positions.
 * RefreshAllUnitLocationFromFirst or RefreshAllUnitLocationFromLast re-derive the row from one
 * anchor unit, and SetUnitMovability then tells every unit whether the row overflows on either
 * side. Unit events, keys and a context menu insert, delete or invert units, optionally flipping
 * the following units to keep solid and gap alternating, while flags shared through
 * SolidPatternHelper carry Tab, menu and flip state between these handlers.
 */
namespace SuperMap.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SuperMap.UI.Properties;

    /// <summary>
    /// SolidPatternItem
    /// </summary>
    internal class SolidPatternItem : UserControl
    {
        #region 成员变量
        /// <summary>
        /// Start state passed to the constructor: it sets which array positions become solid in
        /// ResetUnitList, answers IsStartSolid when the first unit is the add unit, and is given to
        /// the add unit when it is the only unit left.
        /// </summary>
        private bool m_isStartSolid = false;
        /// <summary>
        /// Whole-item selection; the Selected setter copies it into each unit's ItemSelected, and
        /// InsertUnit copies it into every unit it creates.
        /// </summary>
        private bool m_selected = false;
        /// <summary>
        /// Running count of created units, used only to build control names; it grows on every
        /// insert and is not lowered on removal, so names are not reused within this item.
        /// </summary>
        private int _unitAddedCount = 0;
        /// <summary>
        /// Units in left-to-right order, which is also their tab order; GetSolidPattern and
        /// RefreshNextUnitsSolidPattern treat the last element as the add unit.
        /// </summary>
        private List<SolidPatternUnit> m_listUnit = null; //单元列表 
        #endregion

        #region 公共事件
        /// <summary>
        /// Raised after changes to unit lengths or solid states, including each insert and removal,
        /// so a listener can re-read GetSolidPattern.
        /// </summary>
        public event EventHandler SolidPatternChanged;

        /// <summary>
        /// 引发线型改变事件。
        /// </summary>
        protected void OnSolidPatternChanged()
        {
            if (this.SolidPatternChanged != null)
            {
                this.SolidPatternChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// 单元项改变事件
        /// </summary>
        public event EventHandler ItemChanged;

        /// <summary>
        /// 引发单元项改变事件。
        /// </summary>
        protected void OnItemChanged()
        {
            if (this.ItemChanged != null)
            {
                this.ItemChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// 鼠标按下
        /// </summary>
        public event EventHandler ItemMouseDown;

        /// <summary>
        /// 引发鼠标按下事件。
        /// </summary>
        protected void OnItemMouseDown()
        {
            if (this.ItemMouseDown != null)
            {
                this.ItemMouseDown(this, new EventArgs());
            }
        }
        #endregion

        #region 公共属性

        /// <summary>
        /// 第一个单元的初始X值
        /// </summary>
        public int FirstUnitXValue
        {
            get
            {
                // Returns 0 when there are no units.
                int firstUnitLocationX_Tmp = 0;
                if (m_listUnit != null && m_listUnit.Count > 0)
                {
                    firstUnitLocationX_Tmp = m_listUnit[0].Location.X;
                }
                return firstUnitLocationX_Tmp;
            }
            set
            {
                // Setting scrolls the row: only the first unit is moved, the rest follow through
                // the reflow, and the overflow flags are recomputed for the new position; with no
                // units the value is ignored.
                if (m_listUnit != null && m_listUnit.Count > 0)
                {
                    m_listUnit[0].Location = new Point(value, m_listUnit[0].Location.Y);
                    this.RefreshAllUnitLocationFromFirst();
                    base.Invalidate(true);
                    this.SetUnitMovability();
                }
            }
        }
        /// <summary>
        /// 所有单元的总长度(按像素长度)
        /// </summary>
        public int AllUnitTotalPixelLength
        {
            get
            {
                // Sums unit widths only, without the UNIT_MARGIN gaps between them, and includes
                // the add unit; for example units 20, 30 and 15 pixels wide give 65.
                int allUnitTotalPixelLength_Tmp = 0;
                if (m_listUnit != null)
                {
                    for (int i = 0; i < m_listUnit.Count; i++)
                    {
                        allUnitTotalPixelLength_Tmp += m_listUnit[i].Width;
                    }
                }
                return allUnitTotalPixelLength_Tmp;
            }
        }

        /// <summary>
        /// 是否第一个单元是实线。
        /// </summary>
        public bool IsStartSolid
        {
            get
            {
                // Falls back to the constructor value when the list is empty or begins with the
                // add unit, because then there is no real first segment to read.
                bool isStartSolid = m_isStartSolid;
                if (m_listUnit != null && m_listUnit.Count > 0 && !m_listUnit[0].IsAddUnit)
                {
                    isStartSolid = m_listUnit[0].IsSolid;
                }
                return isStartSolid;
            }
        }

        /// <summary>
        /// 单元被选中
        /// </summary>
        public bool Selected
        {
            get
            {
                return m_selected;
            }
            set
            {
                m_selected = value;
                // Relies on the unit list existing, which the constructor sets up.
                for (int i = 0; i < m_listUnit.Count; i++)
                {
                    m_listUnit[i].ItemSelected = m_selected;
                }
            }
        }

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="solidPattern"></param>
        /// <param name="isStartSolid"></param>
        public SolidPatternItem(int[] solidPattern, bool isStartSolid)
        {
            // Components must exist before units are built, since InsertUnit attaches
            // m_contextMenuStrip to every unit.
            this.InitializeComponent();
            _unitAddedCount = 0;
            m_listUnit = new List<SolidPatternUnit>();

            // Must be set before ResetUnitList, which reads it to decide which array positions are
            // solid.
            m_isStartSolid = isStartSolid;
            this.ResetUnitList(solidPattern);
            // ResetUnitList leaves every unit at (0,0), so positions are computed only here, and
            // the overflow flags after them.
            this.RefreshAllUnitLocationFromFirst();
            this.SetUnitMovability();
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 获取 solidPattern lengths
        /// </summary>
        /// <returns></returns>
        public int[] GetSolidPattern()
        {
            List<int> list = new List<int>();
            if (m_listUnit != null)
            {
                // Seeds the previous state with the opposite of the first unit, so the first unit
                // never gets a leading zero.
                bool isSolid = !m_listUnit[0].IsSolid;
                // Stops before the last element, the add unit, so its placeholder length is never
                // exported.
                for (int i = 0; i < m_listUnit.Count - 1; i++)
                {
                    // Two neighbours with the same state need a zero-length entry between them to
                    // keep the array alternating; for example units solid 5 and solid 3 yield 5,
                    // 0, 3.
                    if (m_listUnit[i].IsSolid == isSolid)
                    {
                        list.Add(0);
                    }
                    list.Add(m_listUnit[i].SolidPatternLength);
                    isSolid = m_listUnit[i].IsSolid;
                }
                // Pads to an even count so every solid entry has a gap partner; the 5, 0, 3
                // example becomes 5, 0, 3, 0. The array does not record whether it starts solid;
                // IsStartSolid supplies that.
                if (list.Count % 2 == 1)
                {
                    list.Add(0);
                }
            }
            return list.ToArray(); ;
        }
        /// <summary>
        /// 清除选中单元状态
        /// </summary>
        public void ClearItemSelectedUnit()
        {
            // Clears the unit-level Selected that GetSelectedUnitIndex reads; ItemSelected for the
            // whole item is left unchanged.
            for (int i = 0; i < m_listUnit.Count; i++)
            {
                m_listUnit[i].Selected = false;
            }
        }
        #endregion

        #region 重写方法
        /// <summary>
        /// 鼠标按下事件。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Records the press in a flag shared through SolidPatternHelper before focus moves to
            // this item.
            SolidPatternHelper.IsItemMouseDown = true;
            this.Focus();
            base.OnMouseDown(e);
            // ItemMouseDown is raised only for a plain click; with Ctrl, Shift or Alt held it is
            // suppressed, and SolidPatternUnit_MouseDown applies the same rule to clicks on units.
            if (Control.ModifierKeys == Keys.None)
            {
                this.OnItemMouseDown();
            }
        }
        #endregion

        #region Unit事件处理

        private void solidPatternUnit_GotFocus(object sender, EventArgs e)
        {
            SolidPatternUnit unit = sender as SolidPatternUnit;
            int unitIndex = m_listUnit.IndexOf(unit);
            // Scrolls the unit into view only when focus arrived by Tab, as tracked by
            // SolidPatternHelper; focus from a mouse click leaves the row where it is.
            if (SolidPatternHelper.IsPressTabKeyOnUnit || SolidPatternHelper.isPressTabKeyOnTextBox)
            {
                this.MakeSelectedUnitDispaly(unitIndex);
            }
        }

        private void solidPatternUnit_LostFocus(object sender, EventArgs e)
        {
            SolidPatternUnit unit = sender as SolidPatternUnit;
            // Tabbing off the add unit outside text editing wraps focus back to the first unit, so
            // Tab cycles through the row.
            if (SolidPatternHelper.IsPressTabKeyOnUnit && unit.UnitState != SolidPatternHelper.UnitState.TextEdit && unit.IsAddUnit)
            {
                m_listUnit[0].Focus();
            }
        }
      
        private void solidPatternUnit_KeyUp(object sender, KeyEventArgs e)
        {
            SolidPatternUnit unit = sender as SolidPatternUnit;
            int unitIndex = m_listUnit.IndexOf(unit);
            Keys k = e.KeyData;
            //如果是删除某个Unit，且该Unit不是AddUnit
            if (k == Keys.Delete)
            {
                // The add unit cannot be deleted.
                if (!unit.IsAddUnit)
                {
                    // After removal, unitIndex names the unit that followed the deleted one, which
                    // the Focus call below relies on.
                    this.RemoveUnit(unitIndex);

                    //一个Unit时
                    if (m_listUnit.Count == 1)
                    {
                        SolidPatternHelper.IsChangeNextUnitsSolidPattern = true;
                        this.RefreshNextUnitsSolidPattern(0);
                    }
                    //如果删除的是最后一个Unit
                    else if (unitIndex == m_listUnit.Count - 1)
                    {
                        SolidPatternHelper.IsChangeNextUnitsSolidPattern = true;
                        this.RefreshNextUnitsSolidPattern(unitIndex);
                    }
                    else
                    {
                        // A middle deletion asks whether the following units should be inverted to
                        // keep alternation, with No as default. Example: solid, gap, solid, gap, +
                        // with index 1 deleted gives solid, solid, gap, +, and answering Yes flips
                        // these to solid, gap, solid with + as gap.
                        SolidPatternHelper.IsChangeNextUnitsSolidPattern = MessageBox.Show(SuperMap.UI.Properties.StringResources.String_SolidPatternItem_MessageBox_InsertOrDeleteUnit, SuperMap.UI.Properties.StringResources.String_MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
                        this.RefreshNextUnitsSolidPattern(unitIndex);
                    }
                    //删除完以后，当前Unit的后一个成为选中状态
                    m_listUnit[unitIndex].Focus();
                }
            }
        }
        /// <summary>
        /// 鼠标按下事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SolidPatternUnit_MouseDown(object sender, MouseEventArgs e)
        {
            if (Control.ModifierKeys == Keys.None)
            {
                this.OnItemMouseDown();
            }
        }
        private void SolidPatternUnit_UnitChanged(object sender, SolidPatternUnit.UnitChangedEventArgs e)
        {
            SolidPatternUnit unit = sender as SolidPatternUnit;
            int unitIndex = m_listUnit.IndexOf(unit);

            switch (e.UnitState)
            {
                // 向左拖动,重新计算座标
                case SolidPatternHelper.UnitState.DragLeft:
                    {
                        // Places each earlier unit directly left of its successor: x[i-1] = x[i] -
                        // UNIT_MARGIN - width[i-1]; with the dragged unit at 50, a margin of 2 and
                        // a 20-pixel neighbour, the neighbour goes to 28.
                        for (int i = unitIndex; i > 0; i--)
                        {
                            int nextUnterX = m_listUnit[i].Location.X - SolidPatternHelper.UNIT_MARGIN - m_listUnit[i - 1].Width;
                            m_listUnit[i - 1].Location = new Point(nextUnterX, m_listUnit[i - 1].Location.Y);
                        }
                        // Then recomputes every position forward from the first unit, which also
                        // places the units after the dragged one.
                        this.RefreshAllUnitLocationFromFirst();
                        // CanMoveRight still holds the value from the previous SetUnitMovability;
                        // when the row was not scrolled past the left edge, a gap at the left is
                        // closed on release.
                        if (e.CurrentMouseEventType == SolidPatternUnit.UnitChangedEventArgs.MouseEventType.MouseUp
                                             && unit.CanMoveRight == false)
                        {
                            if (m_listUnit[0].Location.X > 0)
                            {
                                m_listUnit[0].Location = new Point(0, m_listUnit[0].Location.Y);
                                this.RefreshAllUnitLocationFromFirst();
                            }
                        }
                    }
                    break;
                // 向右拖动,重新计算座标
                case SolidPatternHelper.UnitState.DragRight:
                    {
                        // Places each later unit directly right of its predecessor: x[i+1] = x[i]
                        // + width[i] + UNIT_MARGIN.
                        for (int i = unitIndex; i < m_listUnit.Count - 1; i++)
                        {
                            int nextUnterX = m_listUnit[i].Location.X + m_listUnit[i].Width + SolidPatternHelper.UNIT_MARGIN;
                            m_listUnit[i + 1].Location = new Point(nextUnterX, m_listUnit[i + 1].Location.Y);
                        }
                        this.RefreshAllUnitLocationFromFirst();
                    }
                    break;
                // For a move or text edit the changed unit is the anchor, and its neighbours on
                // both sides are repositioned around it.
                case SolidPatternHelper.UnitState.Move:
                case SolidPatternHelper.UnitState.TextEdit:
                    {
                        // 向左计算 座标
                        for (int i = unitIndex; i > 0; i--)
                        {
                            int nextUnterX = m_listUnit[i].Location.X - SolidPatternHelper.UNIT_MARGIN - m_listUnit[i - 1].Width;
                            m_listUnit[i - 1].Location = new Point(nextUnterX, m_listUnit[i - 1].Location.Y);
                        }
                        // 向右计算 座标
                        for (int i = unitIndex; i < m_listUnit.Count - 1; i++)
                        {
                            int nextUnterX = m_listUnit[i].Location.X + m_listUnit[i].Width + SolidPatternHelper.UNIT_MARGIN;
                            m_listUnit[i + 1].Location = new Point(nextUnterX, m_listUnit[i + 1].Location.Y);
                        }
                        // 当鼠标放开时，如果第一项处于左侧不贴边时，强制贴边
                        if (e.CurrentMouseEventType == SolidPatternUnit.UnitChangedEventArgs.MouseEventType.MouseUp)
                        {
                            if (m_listUnit[0].Location.X > 0)
                            {
                                m_listUnit[0].Location = new Point(0, m_listUnit[0].Location.Y);
                                this.RefreshAllUnitLocationFromFirst();
                            }
                        }
                        // 当末项右侧不贴边时，强制贴边
                        {
                            // 当末项右端座标小于0时，强制首项座标X=0
                            if (m_listUnit[m_listUnit.Count - 1].Location.X + m_listUnit[m_listUnit.Count - 1].Width < 0)
                            {
                                m_listUnit[0].Location = new Point(0, m_listUnit[0].Location.Y);
                                this.RefreshAllUnitLocationFromFirst();
                            }
                            // 当右侧没有资格向右靠拢(表明已贴边)，且有靠右的可能后,强制向右单向移动.
                            if (unit.CanMoveLeft == false && this.AllUnitTotalPixelLength > this.Width)
                            {
                                // 当末项右端小于显示宽度时，强制末项右端贴齐显示区域右边
                                if (m_listUnit[m_listUnit.Count - 1].Location.X + m_listUnit[m_listUnit.Count - 1].Width < this.Width)
                                {
                                    // Aligns the last unit's right end with the control's right
                                    // edge and reflows backward, so no empty space opens on the
                                    // right; with Width 300 and a 30-pixel last unit it moves to
                                    // 270. The guard above compares AllUnitTotalPixelLength, which
                                    // leaves out margins.
                                    m_listUnit[m_listUnit.Count - 1].Location =
                                        new Point(this.Width - m_listUnit[m_listUnit.Count - 1].Width, m_listUnit[m_listUnit.Count - 1].Location.Y);
                                    this.RefreshAllUnitLocationFromLast();
                                }
                            }
                            // 当左侧没有资格向左靠拢(表明已贴边)，强制向右单向移动.
                            if (unit.CanMoveRight == false)
                            {
                                // 当首项向右推拢时，强制首项座标=0
                                if (m_listUnit[0].Location.X > 0)
                                {
                                    m_listUnit[0].Location = new Point(0, m_listUnit[0].Location.Y);
                                    this.RefreshAllUnitLocationFromFirst();
                                }
                            }
                        }
                    }
                    break;
            }
            // 设置向左右移动的可能性
            this.SetUnitMovability();
            // Raised for every state, including ones the switch does not handle.
            this.OnItemChanged();
        }

        private void SolidPatternUnit_SolidPatternChanged(object sender, EventArgs e)
        {
            SolidPatternUnit unit = sender as SolidPatternUnit;
            //如果是增加按钮信息改变
            if (unit.IsAddUnit)
            {
                // The add unit was just given a value, so it becomes a real unit and a fresh add
                // unit of the opposite state is appended, keeping one placeholder at the end.
                unit.IsAddUnit = false;
                this.InsertUnit(!unit.IsSolid, true, SolidPatternHelper.ADDUNIT_DEFAULT_LENGTH, m_listUnit.Count);
                // InsertUnit leaves the new unit at (0,0), so positions must be recomputed.
                this.RefreshAllUnitLocationFromFirst();
                //设置焦点，用于接着编辑
                if (SolidPatternHelper.isPressTabKeyOnTextBox)
                {
                    m_listUnit[m_listUnit.Count - 1].Focus();
                }
            }
            this.OnSolidPatternChanged();
        }

        /// <summary>
        /// 通知 由文字编辑状态返回到空闲状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void solidPatternUnit_TextEditEnter(object sender, EventArgs e)
        {
            SolidPatternUnit unit = sender as SolidPatternUnit;
            int unitIndex = m_listUnit.IndexOf(unit);
            DialogResult changeResult = DialogResult.Cancel;
            string messageBoxText = string.Empty;
            // The add unit is the last element and skips both prompts, so changeResult stays
            // Cancel and the unit is just restored.
            if (unitIndex != m_listUnit.Count - 1)
            {
                // Covers the last real unit, including a single real unit, where unitIndex 0
                // equals Count - 2.
                if (m_listUnit.Count == 2 || unitIndex == m_listUnit.Count - 2)
                {
                    // 不是中间的单元项需提示是否修改单元项
                    messageBoxText = SuperMap.UI.Properties.StringResources.String_SolidPatternItem_MessageBoxText_NotMiddle;
                    changeResult = MessageBox.Show(messageBoxText, SuperMap.UI.Properties.StringResources.String_MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                    // This prompt has no Cancel button, so No is mapped to Cancel and restores the
                    // unit instead of deleting it.
                    if (changeResult == DialogResult.No)
                    {
                        changeResult = DialogResult.Cancel;
                    }
                }
                else
                {
                    // 是中间的单元项需提示是否插入或删除重排。
                    messageBoxText = SuperMap.UI.Properties.StringResources.String_SolidPatternItem_MessageBoxText_Middle_One +
                        System.Environment.NewLine + SuperMap.UI.Properties.StringResources.String_SolidPatternItem_MessageBoxText_Middle_Two;
                    // A middle unit gets three choices with Cancel as default: Yes deletes and
                    // flips the following units, No deletes without flipping, Cancel restores.
                    changeResult = MessageBox.Show(messageBoxText, SuperMap.UI.Properties.StringResources.String_MessageBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button3);
                }
            }
            switch (changeResult)
            {
                case DialogResult.Yes:
                    {
                        this.RemoveUnit(unitIndex);
                        // Flipping is forced here instead of asked, since the dialog has already
                        // answered.
                        SolidPatternHelper.IsChangeNextUnitsSolidPattern = true;
                        this.RefreshNextUnitsSolidPattern(unitIndex);
                        //删除后，当前unit的下一个unit获得焦点
                        m_listUnit[unitIndex].Focus();
                        break;
                    }
                case DialogResult.No:
                    {
                        this.RemoveUnit(unitIndex);
                        //删除后，当前unit的下一个unit获得焦点
                        m_listUnit[unitIndex].Focus();
                        break;
                    }
                case DialogResult.Cancel:
                    {
                        // 如果是取消输入，恢复单元项以前的状态
                        unit.SetUnitActionStateToDefault();
                        break;
                    }
                default:
                    break;
            }
        }
        #endregion

        #region 系统菜单事件处理
        /// <summary>
        /// 当菜单打开以时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Reads the unit-level selection to decide which entries apply; for the add unit
            // Insert and Delete are hidden, leaving only the invert entries.
            int index = this.GetSelectedUnitIndex();
            if (m_listUnit[index].IsAddUnit)
            {
                toolStripMenuItemInsert.Visible = false;
                toolStripMenuItemDelete.Visible = false;
            }
            else
            {
                toolStripMenuItemInsert.Visible = true;
                toolStripMenuItemDelete.Visible = true;
            }
            // Marks the menu as opening in the flags shared through SolidPatternHelper.
            SolidPatternHelper.IsContextMenuStripOpening = true;
        }

        /// <summary>
        /// toolStripMenuItemInsert_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemInsert_Click(object sender, EventArgs e)
        {
            int unitIndex = this.GetSelectedUnitIndex();
            if (unitIndex != -1)
            {
                // The new unit copies the selected unit's state and is inserted before it, so the
                // selected unit shifts to unitIndex + 1.
                this.InsertUnit(m_listUnit[unitIndex].IsSolid, false, SolidPatternHelper.UNIT_DEFAULT_LENGTH, unitIndex);
                //插入后，当前unit的下一个unit获得焦点
                m_listUnit[unitIndex].Focus();
                m_listUnit[unitIndex].ShowTextEditer();
                // Takes the spot where the shifted unit was, so the reflow below pushes the rest
                // to the right of it.
                m_listUnit[unitIndex].Location = m_listUnit[unitIndex + 1].Location;
                this.MakeSelectedUnitDispaly(unitIndex);
                this.RefreshAllUnitLocationFromFirst();
                this.OnItemChanged();
                // Example: solid, gap, + with the gap selected at 1 becomes solid, gap, gap, +;
                // answering Yes flips from index 2 onward, giving solid, gap, solid with + as gap.
                SolidPatternHelper.IsChangeNextUnitsSolidPattern = MessageBox.Show(SuperMap.UI.Properties.StringResources.String_SolidPatternItem_MessageBox_InsertOrDeleteUnit, SuperMap.UI.Properties.StringResources.String_MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
                this.RefreshNextUnitsSolidPattern(unitIndex + 1);
                base.Invalidate(true);
            }
        }

        /// <summary>
        /// toolStripMenuItemDelete_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            int unitIndex = this.GetSelectedUnitIndex();
            if (unitIndex != -1)
            {
                this.RemoveUnit(unitIndex);
                //一个Unit时
                if (m_listUnit.Count == 1 || unitIndex == m_listUnit.Count - 1)
                {
                    SolidPatternHelper.IsChangeNextUnitsSolidPattern = true;
                    this.RefreshNextUnitsSolidPattern(unitIndex);
                }
                else
                {
                    SolidPatternHelper.IsChangeNextUnitsSolidPattern = MessageBox.Show(SuperMap.UI.Properties.StringResources.String_SolidPatternItem_MessageBox_InsertOrDeleteUnit, SuperMap.UI.Properties.StringResources.String_MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
                    this.RefreshNextUnitsSolidPattern(unitIndex);
                }
                //删除后，当前unit的下一个unit获得焦点
                m_listUnit[unitIndex].Focus();
            }
        }

        /// <summary>
        /// toolStripMenuItemAllAnti_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemAllAnti_Click(object sender, System.EventArgs e)
        {
            if (m_listUnit != null && m_listUnit.Count > 0)
            {
                for (int i = 0; i < m_listUnit.Count; i++)
                {
                    // Inverts the add unit too, so it stays opposite the last real unit.
                    m_listUnit[i].IsSolid = (!m_listUnit[i].IsSolid);
                }
                this.OnSolidPatternChanged();
                base.Invalidate(true);
            }
        }

        /// <summary>
        /// toolStripMenuItemOnlyAnti_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemOnlyAnti_Click(object sender, System.EventArgs e)
        {
            if (m_listUnit != null && m_listUnit.Count > 0)
            {
                int index = this.GetSelectedUnitIndex();
                if (index != -1)
                {
                    // Only the selected unit changes, which can leave two neighbours with the same
                    // state; GetSolidPattern encodes that with a zero entry.
                    m_listUnit[index].IsSolid = (!m_listUnit[index].IsSolid);
                    this.OnSolidPatternChanged();
                    base.Invalidate(true);
                }
            }
        }

        #endregion

        #region 私有方法
        /// <summary>
        /// 加载生成解码结构对应的单元列表
        /// </summary>
        /// <param name="lengths"></param>
        /// <returns></returns>
        private void ResetUnitList(int[] lengths)
        {
            // Removes existing child controls before the list is rebuilt from lengths.
            this.Controls.Clear();
            m_listUnit.Clear();
            // With a solid start, odd indexes are gaps and even ones solid; otherwise the reverse.
            // For lengths 5, 2, 3 and a solid start this gives solid 5, gap 2, solid 3.
            int remainder = m_isStartSolid ? 1 : 0;
            for (int i = 0; i < lengths.Length; i++)
            {
                // Zero lengths make no unit, so the entries around them become same-state
                // neighbours; GetSolidPattern restores the zero from that.
                if (lengths[i] != 0)
                {
                    if (i % 2 == remainder)
                    {
                        this.AddUnit(false, lengths[i]);
                    }
                    else
                    {
                        this.AddUnit(true, lengths[i]);
                    }
                }
            }
            // The add unit takes the state opposite the last real unit, or the start state when
            // lengths produced no unit.
            bool isSolid = m_listUnit.Count > 0 ? !m_listUnit[m_listUnit.Count - 1].IsSolid : m_isStartSolid;
            this.InsertUnit(isSolid, true, SolidPatternHelper.ADDUNIT_DEFAULT_LENGTH, m_listUnit.Count);
        }
        /// <summary>
        /// 设置单元的可移动性
        /// </summary>
        private void SetUnitMovability()
        {
            bool canMoveLeft, canMoveRight;
            // Indexes the last unit, so at least one unit, normally the add unit, must exist. The
            // row can move left when its right end overflows the control, and right when the first
            // unit begins left of 0.
            canMoveLeft = m_listUnit[m_listUnit.Count - 1].Location.X + m_listUnit[m_listUnit.Count - 1].Width > base.Width;
            canMoveRight = m_listUnit[0].Location.X < 0;
            for (int i = 0; i < m_listUnit.Count; i++)
            {
                // Every unit gets the same flags; the drag and move handlers read them from the
                // unit that raised the event.
                m_listUnit[i].CanMoveLeft = canMoveLeft;
                m_listUnit[i].CanMoveRight = canMoveRight;
            }
        }
        /// <summary>
        /// 获得选中单元的索引
        /// </summary>
        private int GetSelectedUnitIndex()
        {
            // Returns the first unit whose Selected is set, or -1 when none is.
            for (int i = 0; i < m_listUnit.Count; i++)
            {
                if (m_listUnit[i].Selected)
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// 以第一个到第n个的重新计算Unit的座标
        /// </summary>
        private void RefreshAllUnitLocationFromFirst()
        {
            // Keeps the first unit's X as the anchor and forces every unit to UNIT_TOP vertically.
            // Example: first at -30, widths 20, margin 2 gives -30, -8, 14.
            int oldX = 0;
            if (m_listUnit.Count > 0)
            {
                m_listUnit[0].Location = new Point(m_listUnit[0].Location.X, SolidPatternHelper.UNIT_TOP);
                oldX = m_listUnit[0].Location.X;
            }
            for (int i = 1; i < m_listUnit.Count; i++)
            {
                oldX = oldX + m_listUnit[i - 1].Width + SolidPatternHelper.UNIT_MARGIN;
                m_listUnit[i].Location = new Point(oldX, SolidPatternHelper.UNIT_TOP);
            }
        }
        /// <summary>
        /// 以最后一个到第一个的重新计算Unit的座标
        /// </summary>
        private void RefreshAllUnitLocationFromLast()
        {
            int oldX = 0;
            if (m_listUnit.Count > 0)
            {
                m_listUnit[m_listUnit.Count - 1].Location = new Point(m_listUnit[m_listUnit.Count - 1].Location.X, SolidPatternHelper.UNIT_TOP);
                oldX = m_listUnit[m_listUnit.Count - 1].Location.X;
            }
            // Mirror of the forward pass: each earlier unit ends UNIT_MARGIN left of the next
            // one's start.
            for (int i = m_listUnit.Count - 2; i >= 0; i--)
            {
                oldX = oldX - m_listUnit[i].Width - SolidPatternHelper.UNIT_MARGIN;
                m_listUnit[i].Location = new Point(oldX, SolidPatternHelper.UNIT_TOP);
            }
        }

        /// <summary>
        /// 刷新单元的顺序
        /// </summary>
        private void RefreshAllUnitTabIndex()
        {
            for (int i = 0; i < m_listUnit.Count; i++)
            {
                // Tab order follows list order, so Tab steps through units left to right.
                m_listUnit[i].TabIndex = i;
            }
        }
        /// <summary>
        /// 刷新从指定单元开始到最后前一个单元
        /// </summary>
        /// <param name="index"></param>
        private void RefreshNextUnitsSolidPattern(int index)
        {
            // Does nothing unless the shared IsChangeNextUnitsSolidPattern flag is set, so callers
            // set it right before calling; an out-of-range index is ignored.
            if (m_listUnit != null && m_listUnit.Count > 0 && SolidPatternHelper.IsChangeNextUnitsSolidPattern
                && index >= 0 && index < m_listUnit.Count)
            {
                // Inverts every real unit from index on, stopping before the last element, the add
                // unit.
                for (int i = index; i < m_listUnit.Count - 1; i++)
                {
                    m_listUnit[i].IsSolid = (!m_listUnit[i].IsSolid);
                }
                // The add unit is then reset to oppose the last real unit, or to the start state
                // when it is alone.
                if (m_listUnit.Count == 1)
                {
                    m_listUnit[0].IsSolid = m_isStartSolid;
                }
                else
                {
                    m_listUnit[m_listUnit.Count - 1].IsSolid = (!m_listUnit[m_listUnit.Count - 2].IsSolid);
                }
            }
        }
        //在末尾插入一个Unit
        private void AddUnit(bool isSolid, int lineSolidPatternLength)
        {
            this.InsertUnit(isSolid, false, lineSolidPatternLength, m_listUnit.Count);
        }

        /// <summary>
        ///在指定位置插入一个Unit
        /// </summary>
        /// <param name="isSolid"></param>
        /// <param name="isAddUnit"></param>
        /// <param name="lineSolidPatternLength"></param>
        /// <param name="index"></param>
        private void InsertUnit(bool isSolid, bool isAddUnit, int lineSolidPatternLength, int index)
        {
            SolidPatternUnit unit = new SolidPatternUnit(isSolid, isAddUnit, lineSolidPatternLength);
            unit.AutoSize = false;
            // Every unit starts at the origin; callers reflow positions afterwards.
            unit.Location = new Point(0, 0);
            unit.Font = SolidPatternHelper.TEXT_FONT;
            unit.Name = "SolidPatternUnit" + _unitAddedCount.ToString();
            unit.TabIndex = 0;
            // All units share this item's context menu, whose handlers find their target through
            // GetSelectedUnitIndex.
            unit.ContextMenuStrip = m_contextMenuStrip;
            unit.ItemSelected = m_selected;
            unit.UnitChanged += new SolidPatternUnit.UnitChangedEventHandle(this.SolidPatternUnit_UnitChanged);
            unit.SolidPatternChanged += new EventHandler(this.SolidPatternUnit_SolidPatternChanged);
            unit.TextEditEnter += new EventHandler(this.solidPatternUnit_TextEditEnter);
            unit.MouseDown += new MouseEventHandler(this.SolidPatternUnit_MouseDown);
            unit.KeyUp += new KeyEventHandler(this.solidPatternUnit_KeyUp);
            unit.GotFocus += new EventHandler(this.solidPatternUnit_GotFocus);
            unit.LostFocus += new EventHandler(this.solidPatternUnit_LostFocus);            
            if (isAddUnit)
            {
                unit.Text = "+";
            }
            else
            {
                unit.Text = lineSolidPatternLength.ToString();
            }
            // Inserting at index shifts the unit previously there, and all after it, one place
            // right.
            m_listUnit.Insert(index, unit);
            this.Controls.Add(unit);
            _unitAddedCount++;
            // Tab order is renumbered because the insertion shifted list positions.
            this.RefreshAllUnitTabIndex();

            this.SetUnitMovability();
            this.OnItemChanged();
            // Both events are raised on every insert, including each unit built during
            // construction.
            this.OnSolidPatternChanged();
        }
        /// <summary>
        /// 在选中状态时
        /// </summary>
        /// <param name="selectedIndex"></param>
        private void MakeSelectedUnitDispaly(int selectedIndex)
        {
            SolidPatternUnit selectedUnit = m_listUnit[selectedIndex];
            // 当右端对接时
            if ((selectedUnit.Location.X + selectedUnit.Width) > this.Width)
            {
                if (selectedUnit.IsAddUnit)
                {
                    // 增加单元右端贴齐显示区域右边
                    this.MoveAllUnit((this.Width - (selectedUnit.Location.X + selectedUnit.Width)));
                }
                else
                {
                    // Non-add units are shifted 10 pixels further so some space shows past their
                    // right end. Example: Width 300, a unit at 290 and 30 wide overflows by 20, so
                    // the row moves by -30, or by -20 for the add unit.
                    this.MoveAllUnit((this.Width - (selectedUnit.Location.X + selectedUnit.Width)) - 10);
                }
            }
            if (selectedUnit.Location.X < 0)
            {
                // 左端超出时，首项贴齐左边，其余单元多移动10个像素
                if (selectedIndex == 0)
                {
                    // The first unit is brought exactly to 0; others land 10 pixels in from the
                    // left edge. A unit at -15 moves the row by 15, or by 25 when it is not first.
                    this.MoveAllUnit(-selectedUnit.Location.X);
                }
                else
                {
                    this.MoveAllUnit(-selectedUnit.Location.X + 10);
                }
            }
        }
        /// <summary>
        /// 移除一个单元
        /// </summary>
        /// <param name="index"></param>
        private void RemoveUnit(int index)
        {
            // The control is detached before the list entry is dropped, so index still refers to
            // the same unit.
            this.Controls.Remove(m_listUnit[index]);
            m_listUnit.RemoveAt(index);
            this.RefreshAllUnitLocationFromFirst();

            // Closes any gap at the left after removal by snapping the first unit to 0; this
            // indexes the first element, so the list must not become empty, which holds while the
            // add unit is never removed.
            if (m_listUnit[0].Location.X > 0)
            {
                m_listUnit[0].Location = new Point(0, m_listUnit[0].Location.Y);
                this.RefreshAllUnitLocationFromFirst();
            }
            this.SetUnitMovability();
            this.OnItemChanged();
            this.OnSolidPatternChanged();
            base.Invalidate(true);
        }

        /// <summary>
        /// 移动单元,移动量为pixelLength
        /// </summary>
        /// <param name="pixelLength"></param>
        private void MoveAllUnit(int pixelLength)
        {
            // Shifts every unit by the same amount without reflowing; a positive value moves right
            // and a negative one left. Overflow flags are not recomputed here.
            for (int i = 0; i < m_listUnit.Count; i++)
            {
                m_listUnit[i].Location = new Point(m_listUnit[i].Location.X + pixelLength, m_listUnit[i].Location.Y);
            }
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the context menu, so disposing it releases the menu as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化菜单
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAllAnti = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOnlyAnti = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_contextMenuStrip
            // 
            this.m_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemInsert,
            this.toolStripMenuItemDelete,
            this.toolStripMenuItemOnlyAnti,
            this.toolStripSeparator1,
            this.toolStripMenuItemAllAnti});
            this.m_contextMenuStrip.Name = "m_contextMenuStrip";
            this.m_contextMenuStrip.ShowImageMargin = false;
            this.m_contextMenuStrip.Size = new System.Drawing.Size(168, 98);
            this.m_contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_contextMenuStrip_Opening);
            // 
            // toolStripMenuItemInsert
            // 
            this.toolStripMenuItemInsert.Name = "toolStripMenuItemInsert";
            this.toolStripMenuItemInsert.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemInsert.Text = StringResources.String_Insert;
            this.toolStripMenuItemInsert.Click += new System.EventHandler(this.toolStripMenuItemInsert_Click);
            // 
            // toolStripMenuItemDelete
            // 
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemDelete.Text = StringResources.String_RemoveSymbolOrGroup;
            this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
            // 
            // toolStripMenuItemAllAnti
            // 
            this.toolStripMenuItemAllAnti.Name = "toolStripMenuItemAllAnti";
            this.toolStripMenuItemAllAnti.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemAllAnti.Text = StringResources.String_SolidPatternItem_MenuItemAllAntiText;
            this.toolStripMenuItemAllAnti.Click += new System.EventHandler(this.toolStripMenuItemAllAnti_Click);
            // 
            // toolStripMenuItemOnlyAnti
            // 
            this.toolStripMenuItemOnlyAnti.Name = "toolStripMenuItemOnlyAnti";
            this.toolStripMenuItemOnlyAnti.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemOnlyAnti.Text = StringResources.String_SolidPatternItem_MenuItemOnlyAntiText;
            this.toolStripMenuItemOnlyAnti.Click += new System.EventHandler(this.toolStripMenuItemOnlyAnti_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(164, 6);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Name = "SolidPatternItem";
            this.Size = new System.Drawing.Size(300, 22);
            this.m_contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shared by every unit; created with components so it is disposed along with them.
        /// </summary>
        private ContextMenuStrip m_contextMenuStrip;
        private ToolStripMenuItem toolStripMenuItemInsert;
        private ToolStripMenuItem toolStripMenuItemDelete;
        private ToolStripMenuItem toolStripMenuItemAllAnti;
        private ToolStripMenuItem toolStripMenuItemOnlyAnti;
        private ToolStripSeparator toolStripSeparator1;
        #endregion
    }
}
