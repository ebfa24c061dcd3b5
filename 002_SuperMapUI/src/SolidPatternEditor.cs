/*
 * Edits a vertical list of solid-pattern rows, one SolidPatternItem child control per sub-line,
 * stacked in panelItems under a ruler, with a horizontal scroll bar below. m_listItems holds the
 * rows in order and is kept in step with panelItems.Controls. Insert, Remove and the move methods
 * change the list and then rerun the Refresh helpers, which reposition rows, set TabIndex, mark
 * the active row, recompute the widest pattern length and resize the scroll bar. Horizontal
 * position is shared: scrolling, or a row reporting ItemChanged, sets the same FirstUnitXValue on
 * the ruler and on every row. Row selection and pattern edits are reported outward through
 * ItemSelectedChanged and SolidPatternChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// <para>${Windows_UI_Control_SolidPatternEditor.SolidPatternEditor_D}</para>
    /// </summary>
    internal partial class SolidPatternEditor : UserControl
    {
        /// <summary>
        /// <para>${Windows_UI_Control_SolidPatternEditor.SolidPatternChanged_E}</para>
        /// </summary>
        public event SolidPatternChangedEventHandle SolidPatternChanged;

        /// <summary>
        /// Raises SolidPatternChanged with the given sender. The row-edit handler passes the row
        /// control itself, not this editor, together with the row's list index.
        /// </summary>
        private void OnSolidPatternChanged(object sender, int index)
        {
            if (SolidPatternChanged != null)
            {
                SolidPatternChanged(sender, new SolidPatternChangedEventArgs(index));
            }
        }
        /// <summary>
        /// <para>${Windows_UI_Control_SolidPatternEditor.ItemSelectedChanged_E}</para>
        /// </summary>
        public event ItemSelectedChangedEventHandle ItemSelectedChanged;

        /// <summary>
        /// Raises ItemSelectedChanged, reusing SolidPatternChangedEventArgs as its argument type.
        /// The index is the active row, or -1 when the selection was cleared or the last row was
        /// removed.
        /// </summary>
        private void OnItemSelectedChanged(object sender, int index)
        {
            if (ItemSelectedChanged != null)
            {
                ItemSelectedChanged(sender, new SolidPatternChangedEventArgs(index));
            }
        }

        /// <summary>
        /// <para>${Windows_UI_Control_SolidPatternEditor.SolidPatternChangedEventHandle_D}</para>
        /// </summary>
        public delegate void SolidPatternChangedEventHandle(object sender, SolidPatternChangedEventArgs e); 

        /// <summary>
        /// <para>${Windows_UI_Control_SolidPatternEditor.ItemSelectedChangedEventHandle_D}</para>
        /// </summary>
        public delegate void ItemSelectedChangedEventHandle(object sender, SolidPatternChangedEventArgs e); 

        //用于维护每增加一项时新增项的名称，确保增加项识别的唯一性
        private int _itemAddedCount;
        //列表项管理类
        private List<SolidPatternItem> m_listItems;
        //当前活动项
        private int m_activeItem;
        //当前第一个显示的列表项索引
        private int m_topItem;
        //列表项被选中时背景使用的画刷
        private SolidBrush m_brush;

        /// <summary>
        /// Largest AllUnitTotalPixelLength among all rows, and 0 when there are none. It is the
        /// full horizontal extent that the scroll bar maps onto, and the divisor when a scroll
        /// position is converted back from a pixel offset.
        /// </summary>
        private int maxTotalPixelLength;

        /// <summary>
        /// <para>${Windows_UI_Control_SolidPatternEditor.SolidPatternChangedEventArgs_D}</para>
        /// </summary>
        public class SolidPatternChangedEventArgs
        {
            /// <summary>
            /// Row index carried by both editor events; it is -1 for a selection change that leaves
            /// no row active.
            /// </summary>
            private int m_index;

            /// <summary>
            /// <para>${Windows_UI_Control_SolidPatternEditor.SolidPatternChangedEventArgs_D}</para>
            /// </summary>
            /// <returns></returns>
            public SolidPatternChangedEventArgs(int index)
            {
                m_index = index;
            }

            /// <summary>
            /// <para>${Windows_UI_Control_SolidPatternEditor.Index_P}</para>
            /// </summary>
            /// <returns></returns>
            public int Index
            {
                get
                {
                    return m_index;
                }
            }
        }
        
        /// <summary>
        /// <para>${Windows_UI_Control_SolidPatternEditor.SolidPatternEditor_D}</para>
        /// </summary>
        public SolidPatternEditor()
        {
            InitializeComponent();

            m_listItems = new List<SolidPatternItem>();
            // -1 means no row is active; the methods that index m_listItems with this value check
            // for -1 first.
            m_activeItem = -1;
            // Index of the row placed at ITEM_TOP; rows before it are laid out above that
            // position.
            m_topItem = 0;
            // Only feeds control names, giving solidPatternItem1, solidPatternItem2 and so on;
            // Clear resets it to 1.
            _itemAddedCount = 1;

            // Fills the highlight band that panelItems_Paint draws around the active row.
            m_brush = new SolidBrush(SolidPatternHelper.BACKGROUND_BRIGHT);
            //标尺的高度不依赖于ItemHeight
            m_SolidPatternRuler.Size = new Size(m_SolidPatternRuler.Size.Width, ObjectsToolkit.GetHighDPIValue(m_SolidPatternRuler.Size.Height));
        }

        /// <summary>
        /// <para>${Windows_UI_Control_SolidPatternEditor.Initialize_D}</para>
        /// </summary>
        /// <returns></returns>
        public void Initialize(SymbolLine symbolline)
        {
            // Clearing first means repeated calls replace the rows rather than append to them.
            Clear();
            if (symbolline != null)
            {
                for (int i = 0; i < symbolline.Count; i++)
                {
                    Insert(0, symbolline[i].SolidPattern, symbolline[i].IsStartWithSolid);
                }
            }
        }

        /// <summary>
        /// <para>${Windows_UI_Control_SolidPatternEditor.Add_D}</para>
        /// </summary>
        /// <returns></returns>
        public void Add(int[] solidPattern)
        {
            // Appends a row that starts with a solid segment.
            Add(solidPattern, true);
        }

        /// <summary>
        /// <para>${Windows_UI_Control_SolidPatternEditor.Add_D}</para>
        /// </summary>
        /// <returns></returns>
        public void Add(int[] solidPattern, bool isStartSolid)
        {
            // Inserting at Count appends the row, and the new row becomes the active one.
            Insert(m_listItems.Count, solidPattern, isStartSolid);
        }

        /// <summary>
        /// <para>${Windows_UI_Control_SolidPatternEditor.Insert_D}</para>
        /// </summary>
        /// <returns></returns>
        public void Insert(int index, int[] solidPattern, bool isStartSolid)
        {
            //新建列表项控件
            SolidPatternItem newItem = new SolidPatternItem(solidPattern, isStartSolid);
            // New rows span the full panel width, and anchoring left and right keeps them
            // stretched when the panel resizes.
            newItem.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            newItem.Size = new Size(panelItems.Width, SolidPatternHelper.UNIT_DEFAULT_HEIGHT + 2);//与列表项对齐而定位
            // Temporary position only; RefreshItemsLocation below sets the real one.
            newItem.Location = new Point(0, 0);
            newItem.Name = "solidPatternItem" + _itemAddedCount.ToString();
            // The editor listens to all three row events: horizontal offset sync, mouse selection
            // and pattern edits.
            newItem.ItemChanged += new EventHandler(solidPatternItem_ItemChanged);
            newItem.ItemMouseDown += new EventHandler(solidPatternItem_ItemMouseDown);
            newItem.SolidPatternChanged += new EventHandler(solidPatternItem_SolidPatternChanged);                

            // 添加到管理数据结构
            m_listItems.Insert(index, newItem);

            //为了重绘编辑列表项，必须将列表项Add到ListBox的Controls集合中
            panelItems.Controls.Add(newItem);

            //当前添加的项目的计数也增加
            _itemAddedCount++;

            // The inserted row becomes active, but no ItemSelectedChanged is raised here, unlike
            // in Remove and mouse selection.
            m_activeItem = index;
            //刷新各个列表项的位置，确保正确的列表项显示在编辑器中
            RefreshItemsLocation();

            //刷新列表项的Index值
            RefreshItemsTabIndex();

            //选中当前活动项
            RefreshItemsSelected();

            //刷新实线纯实线组合像素的最大值
            RefreshMaxTotalPixelLength();

            //修改滚动条滚动范围与大小
            RefreshHScrollBar();
        }

        /// <summary>
        /// <para>${Windows_UI_Control_SolidPatternEditor.Remove_D}</para>
        /// </summary>
        /// <returns></returns>
        public void Remove(int index)
        {
            // Out-of-range indices are ignored without any effect.
            if (m_listItems != null && m_listItems.Count > 0 && index >= 0 && index < m_listItems.Count)
            {
                //从Controls集合中移除
                panelItems.Controls.Remove(m_listItems[index]);

                //从数据集合中删除
                m_listItems.RemoveAt(index);

                //更新m_activeItem 的值(即使删除时内容为空也要判断，下同)
                int tempIndex = index;
                // Walks the active index back to the last remaining row when the removed one was
                // at the end. Removing index 2 from three rows leaves Count 2, so 2 becomes 1.
                // Removing the only row leaves Count 0, so the index becomes -1, meaning no
                // selection.
                while (tempIndex >= m_listItems.Count)
                {
                    tempIndex--;
                }
                m_activeItem = tempIndex;
                // Keeps the top row valid. An empty list falls back to 0, which
                // RefreshItemsLocation tolerates because it does nothing when there are no rows.
                if (m_topItem >= m_listItems.Count)
                {
                    m_topItem = Math.Max(0, m_listItems.Count - 1);
                }

                
                //刷新各个列表项的位置，确保正确的列表项显示在编辑器中
                RefreshItemsLocation();

                //选中当前活动的列表项
                RefreshItemsSelected();

                //刷新实线纯实线组合像素的最大值
                RefreshMaxTotalPixelLength();

                //修改滚动条滚动范围与大小
                RefreshHScrollBar();

                //触发事件
                OnItemSelectedChanged(this, m_activeItem);
            }
        }

        /// <summary>
        /// <para>${Windows_UI_Control_SolidPatternEditor.MovedToTop_D}</para>
        /// </summary>
        /// <returns></returns>
        public void MovedToTop(int index)
        {
            // Moves the row to index 0, shifting each earlier row down by one.
            MovedItem(index, 0);
        }

        /// <summary>
        /// <para>${Windows_UI_Control_SolidPatternEditor.MovedUp_D}</para>
        /// </summary>
        /// <returns></returns>
        public void MovedUp(int index)
        {
            // A one-step move in MovedItem swaps the row with its predecessor.
            MovedItem(index, index - 1);
        }


        /// <summary>
        /// <para>${Windows_UI_Control_SolidPatternEditor.MovedDown_D}</para>
        /// </summary>
        /// <returns></returns>
        public void MovedDown(int index)
        {
            // A one-step move in MovedItem swaps the row with its successor.
            MovedItem(index, index+1);
        }


        /// <summary>
        /// <para>${Windows_UI_Control_SolidPatternEditor.MovedToBottom_D}</para>
        /// </summary>
        /// <returns></returns>
        public void MovedToBottom(int index)
        {
            // Moves the row to the last index, shifting each later row up by one.
            MovedItem(index, m_listItems.Count - 1);
        }

        /// <summary>
        /// <para>${Windows_UI_Control_SolidPatternEditor.SetSelectedItem_D}</para>
        /// </summary>
        /// <returns></returns>
        public void SetSelectedItem(int itemIndex)
        {
            // Any index outside the list clears the selection instead of failing. No
            // ItemSelectedChanged is raised from here.
            int selectIndex = -1;
            if (itemIndex >= 0 && itemIndex < m_listItems.Count)
            {
                selectIndex = itemIndex;
            }

            m_activeItem = selectIndex;
            RefreshItemsSelected();
            // Invalidating the panel makes panelItems_Paint redraw the highlight band at the new
            // active row.
            panelItems.Invalidate();
        }

        /// <summary>
        /// <para>${Windows_UI_Control_SolidPatternEditor.SetTopItem_D}</para>
        /// </summary>
        /// <returns></returns>
        public void SetTopItem(int index)
        {
            // Only the layout changes here; an out-of-range index leaves m_topItem as it was.
            if (index >= 0 && index < m_listItems.Count)
            {
                m_topItem = index;
                RefreshItemsLocation();
                panelItems.Invalidate();
            }
        }

        /// <summary>
        /// <para>${Windows_UI_Control_SolidPatternEditor.SetItemEnabled_D}</para>
        /// </summary>
        /// <returns></returns>
        public void SetItemEnabled(int index, bool enabled)
        {
            if (index >= 0 && index < m_listItems.Count)
            {
                // Enables or disables a single row control; invalid indices are ignored.
                m_listItems[index].Enabled = enabled;
            }
        }

        /// <summary>
        /// 列表项鼠标按下(获取焦点时包含了选中事件，故不额外处理获取焦点事件)
        /// </summary>
        private void solidPatternItem_ItemMouseDown(object sender, EventArgs e)
        {
            // The sender is the clicked row, and its list position becomes the active index.
            SolidPatternItem item = sender as SolidPatternItem;
          
            //寻找当前选中的列表项，更新活动选项
            int index = m_listItems.IndexOf(item);
            m_activeItem=index;

            //修改当前选中像素的颜色（刷新自绘颜色）
            RefreshItemsSelected();

            //刷新整个控件
            this.Invalidate(true);

            //触发选中变化的事件
            OnItemSelectedChanged(this, m_activeItem);
        }


        /// <summary>
        /// 编辑列表项选项改变
        /// </summary>
        private void solidPatternItem_ItemChanged(object sender, EventArgs e)
        {
            // Handles a row that reports a new FirstUnitXValue, its horizontal offset, and makes
            // the ruler and every other row follow it.
            SolidPatternItem item = sender as SolidPatternItem;

            //寻找改变项的索引
            int index = m_listItems.IndexOf(item);
          
            int firstUnitXValue = item.FirstUnitXValue;

            //标尺显示位移
            m_SolidPatternRuler.RefreshRuler(firstUnitXValue);

            //修改所有列表项起始订位置，实现列表项的同时定位
            for (int i = 0; i < m_listItems.Count; i++)
            {
                // The sender already has this offset, so it is skipped.
                if(i!=index)
                {
                    m_listItems[i].FirstUnitXValue = firstUnitXValue;
                }
            }

            // 若列表项可滚动，则根据初始像素坐标值的绝对值与水平滚动条最大值的比例大致定位滚动条值
            if (m_hScrollBar.Enabled)
            {
                // This is the inverse of the mapping in m_hScrollBar_Scroll. With StartValue -300,
                // Maximum 18 and maxTotalPixelLength 1000, the value is 300 * 18 / 1000 = 5 after
                // integer division. Only RefreshHScrollBar enables the bar, and only when
                // maxTotalPixelLength exceeds the panel width.
                m_hScrollBar.Value = Math.Abs(m_SolidPatternRuler.StartValue) * m_hScrollBar.Maximum / maxTotalPixelLength;
            }       


        }

        /// <summary>
        /// 列表项选项中的实际线形发生改变
        /// </summary>
        private void solidPatternItem_SolidPatternChanged(object sender, EventArgs e)
        {
            // The sender is the row whose pattern was edited.
            SolidPatternItem item = sender as SolidPatternItem;

            //寻找改变项的索引
            int index = m_listItems.IndexOf(item);
            //判断当前项的最大像素总和是否最重新赋值
            if (item.AllUnitTotalPixelLength < maxTotalPixelLength)
            {
                // The row is below the stored maximum, but it may be the row that set that maximum
                // and has now shrunk, so every row is rescanned.
                RefreshMaxTotalPixelLength();
            }
            else
            {
                // The row reached or passed the stored maximum, so it becomes the new maximum
                // without a rescan.
                maxTotalPixelLength = item.AllUnitTotalPixelLength;
            }

            //修改滚动条滚动范围与大小
            RefreshHScrollBar();

            //触发事件
            OnSolidPatternChanged(sender,index);
        }


        /// <summary>
        /// 水平滚动条滚动
        /// </summary>
        private void m_hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {          
            // Scroll position maps linearly to a negative pixel offset. With maxTotalPixelLength
            // 1000 and Maximum 18, a NewValue of 9 gives -9 * 1000 / 18 = -500, which shifts the
            // pattern 500 pixels left.
            if (e.NewValue != e.OldValue)
            {
                //第一个实心单元的位置等于 原来显示的位置减去 滚动条位置值所转换的当前显示的水平长度值，考虑到用户可能改变列表项的大小
                int firstUnitXValue = 0;

                //按滚动条最大值的比例计算最左侧位置的值（即最开始需要显示的部分）
                firstUnitXValue=-e.NewValue * maxTotalPixelLength / m_hScrollBar.Maximum;

                //标尺显示位移
                m_SolidPatternRuler.RefreshRuler(firstUnitXValue);

                //修改所有列表项起始订位置，实现列表项的同时定位
                for (int i = 0; i < m_listItems.Count; i++)
                {
                    // Every row gets the offset here, since none of them started the change.
                    m_listItems[i].FirstUnitXValue = firstUnitXValue;
                }
            }
        }

        /// <summary>
        /// 编辑器Panle鼠标按下 
        /// </summary>
        private void panelItems_MouseDown(object sender, MouseEventArgs e)
        {
            //编辑器panel获取焦点
            panelItems.Focus();
           
            //清空所有列表项的编辑器面板的选中状态
            if (m_activeItem != -1)
            {
                // Clicking empty panel space clears the selected units inside the previously
                // active row, then drops the row selection and reports -1.
                m_listItems[m_activeItem].ClearItemSelectedUnit();
            }

            //更新选中状态为false
            m_activeItem = -1;

            //修改当前选中像素的颜色（刷新自绘颜色）
            RefreshItemsSelected();

            // Invalidating with children included makes the panel and every row repaint after the
            // selection change.
            this.Invalidate(true);

            //触发选中变化的事件
            OnItemSelectedChanged(this, m_activeItem);
        }

        /// <summary>
        /// 列表项Panel重绘
        /// </summary>
        private void panelItems_Paint(object sender, PaintEventArgs e)
        {
            //选中项的编辑器背景明亮化
            if (SolidPatternHelper.IsSelectedItemBright && m_activeItem != -1 && m_listItems != null && m_activeItem < m_listItems.Count)
            {
                //选中项的编辑器轮廓矩形确定
                Rectangle rect=new Rectangle();
                // The band is the active row's rectangle grown by ITEM_MARGIN/2 above and below,
                // covering the gaps next to the row. It is painted on the panel, beneath the row
                // controls.
                Point pCurrentItemLocation=m_listItems[m_activeItem].Location;
                rect = new Rectangle(pCurrentItemLocation.X, m_listItems[m_activeItem].Location.Y - SolidPatternHelper.ITEM_MARGIN / 2, m_listItems[m_activeItem].Width, m_listItems[m_activeItem].Height + SolidPatternHelper.ITEM_MARGIN);               

                //选中项的编辑器矩形重绘
                e.Graphics.FillRectangle(m_brush, rect);
            }
        }

        /// <summary>
        /// Lays rows out vertically around m_topItem. That row sits at ITEM_TOP, earlier rows are
        /// stacked upward from it and later rows downward, and each step is the neighbour's height
        /// plus ITEM_MARGIN. X is copied from the neighbour, so every row stays at 0.
        /// </summary>
        private void RefreshItemsLocation()
        {
            // An empty list has nothing to place, which also keeps m_topItem 0 from indexing past
            // the end.
            if (m_listItems.Count > 0)
            {
                m_listItems[m_topItem].Location = new Point(0, SolidPatternHelper.ITEM_TOP);

                for (int i = m_topItem - 1; i >= 0; i--)
                {
                    m_listItems[i].Location = new Point(m_listItems[i + 1].Location.X, m_listItems[i + 1].Location.Y - m_listItems[i].Height - SolidPatternHelper.ITEM_MARGIN);
                }
                for (int i = m_topItem + 1; i < m_listItems.Count; i++)
                {
                    m_listItems[i].Location = new Point(m_listItems[i - 1].Location.X, m_listItems[i - 1].Location.Y + m_listItems[i - 1].Height + SolidPatternHelper.ITEM_MARGIN);
                }
            }
        }
        /// <summary>
        /// 刷新列表项的当前所处的位置（刷新Index值）
        /// </summary>
        private void RefreshItemsTabIndex()
        {
            // TabIndex follows list order.
            for (int i = 0; i < m_listItems.Count; i++)
            {
                m_listItems[i].TabIndex = i;
            }
        }

        /// <summary>
        /// 刷新列表项的当前选中项
        /// </summary>
        private void RefreshItemsSelected()
        {
            // Every row is cleared first, so at most one row ends up marked selected.
            for (int i = 0; i < m_listItems.Count; i++)
            {
                m_listItems[i].Selected = false;
            }

            if (m_activeItem!=-1&&m_listItems.Count > 0)
            {
                if (m_activeItem < m_listItems.Count)//防止索引越界（刷新前需要做判断，尤其是本身没有元素的时候）
                {
                    m_listItems[m_activeItem].Selected = true;
                }
            }
        }
        /// <summary>
        /// 刷新纯实线组合的实际总像素长度的最大值
        /// </summary>
        private void RefreshMaxTotalPixelLength()
        {
            // Starts at 0, so an empty editor has a maximum of 0 and RefreshHScrollBar disables
            // scrolling.
            int result = 0;
            for (int i = 0; i < m_listItems.Count; i++)
            {
                if(m_listItems[i].AllUnitTotalPixelLength> result)
                {
                    result=m_listItems[i].AllUnitTotalPixelLength;
                }
            }
            maxTotalPixelLength = result;
        }

        /// <summary>
        /// 刷新编辑器左侧面板的水平滚动条状态
        /// </summary>
        private void RefreshHScrollBar()
        {
            if (maxTotalPixelLength >= 0)
            {
                // When the widest pattern fits in the panel, scrolling is disabled and the bar
                // reset.
                if (maxTotalPixelLength <= panelItems.Width)
                {
                    m_hScrollBar.Value = 0;
                    m_hScrollBar.Maximum = 1;
                    m_hScrollBar.Enabled = false;
                }
                else
                {
                    m_hScrollBar.Enabled = true;

                    // Maximum gives about nine steps per panel width of content: 1000 pixels over
                    // a 500-pixel panel gives 1000 * 9 / 500 = 18.
                    m_hScrollBar.Maximum = maxTotalPixelLength * 9 / panelItems.Width;
                    // Value keeps the current ruler offset in the same proportion used in
                    // solidPatternItem_ItemChanged.
                    m_hScrollBar.Value = Math.Abs(m_SolidPatternRuler.StartValue) * m_hScrollBar.Maximum / maxTotalPixelLength;
                }

            }
        }

        /// <summary>
        /// 调整所有列表项元素的次序
        /// </summary>
        /// <param name="oldIndex">原始位置</param>
        /// <param name="newIndex">目标位置</param>
        private void MovedItem(int oldIndex, int newIndex)
        {
            if (m_listItems != null && m_listItems.Count > 0)
            {
                // The move rotates the range between the two indices. Each element from oldIndex
                // toward newIndex shifts one step back toward oldIndex, and the saved item lands
                // at newIndex. For [A, B, C, D] with oldIndex 1 and newIndex 3, C and D move to 1
                // and 2 and B ends at 3, giving [A, C, D, B].
                int moveAccount = newIndex - oldIndex;
                if (moveAccount != 0)
                {
                    // 表示下面移动数组元素的方向
                    int moveDirector = moveAccount > 0 ? 1 : -1;

                    moveAccount = Math.Abs(moveAccount);
                    SolidPatternItem temp = m_listItems[oldIndex];
                    int moveIndex = oldIndex;
                    for (int i = 0; i < moveAccount; i++)
                    {
                        m_listItems[moveIndex] = m_listItems[moveIndex + moveDirector];
                        moveIndex += moveDirector;
                    }
                    // Only the layout is refreshed afterwards; m_activeItem and each TabIndex keep
                    // their previous numbers.
                    m_listItems[newIndex] = temp;

                    //刷新列表项的位置
                    RefreshItemsLocation();
                }
            }
        }
      
        /// <summary>
        /// 清除内部控件元素
        /// </summary>
        private void Clear()
        {
            // Returns the editor to empty: rows leave both the panel and the list, and the ruler
            // goes back to offset 0.
            panelItems.Controls.Clear();
            m_listItems.Clear();
            m_hScrollBar.Enabled = false;
            m_activeItem = -1;
            m_topItem = 0;
            _itemAddedCount = 1;

            //标尺更新
            m_SolidPatternRuler.RefreshRuler(0);
        }
    }
}
