/*
 * Wraps a native 3D graph theme and keeps a managed list of item wrappers, m_itemsList, whose
 * positions must match the native item collection. Most accessors read and write the native theme
 * directly and throw ObjectDisposedException once the pointer is null. Insert, ExchangeItem,
 * Remove and Clear change the native collection first, then bring the managed list back in line,
 * either by rebinding existing wrappers through ResetItemsHandle or by creating fresh ones. Each
 * of them then calls CalculateExtremum, which hands the linked layer's dataset to its overload
 * when there is one.
 */
namespace SuperMap.Realspace
{
    using System.Windows.Forms;
    using System.Data;
    using System.Text;
    using SuperMap.Data;
    using Module1 = global::Module1;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 三维统计专题图。
    /// </summary>
    public partial class Theme3DGraph : Theme3D
    {
        #region 字段

        /// <summary>
        /// items集合。
        /// </summary>
        private List<Theme3DGraphItem> m_itemsList;

        /// <summary>
        /// 显示项文本风格。
        /// </summary>
        private TextStyle m_graphTextStyle;

        #endregion 字段

        #region 内部方法

        /// <summary>
        /// Theme3DGraphItem的重置Items。
        /// </summary>
        private unsafe void ResetItemsHandle()
        {
            // Points each existing wrapper at the native item with the same index, without
            // creating wrappers. m_itemsList must hold at least the native count of entries, or
            // the list indexer throws ArgumentOutOfRangeException. For example, after a native
            // insert raises the count from 3 to 4, the list must already hold a fourth entry,
            // which is why Insert adds a placeholder first.
            int nCount, i;

            UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;

            nCount = Module1.GetCountNative(pThemeGraph);
            for (i = 0; i < nCount; i++)
            {
                m_itemsList[i].SetugcHandle(Module1.GetItemNative(pThemeGraph, i));
            }
        }

        /// <summary>
        /// 重置Items。
        /// </summary>
        private unsafe void ResetItems()
        {
            // Detaches every current wrapper first, so objects callers still hold lose their
            // native link. It then rebuilds the list with one new non-disposable wrapper per
            // native item.
            int nCount, i;
            foreach (Theme3DGraphItem tempItem in m_itemsList)
            {
                tempItem.ClearHandle();
            }
            m_itemsList.Clear();

            UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;

            nCount = Module1.GetCountNative(pThemeGraph);
            for (i = 0; i < nCount; i++)
            {
                m_itemsList.Add(Theme3DGraphItem.CreateUGCManagedInstance(
                    Module1.GetItemNative(pThemeGraph, i)));
            }
        }

        /// <summary>
        /// 修改非托管ThemeGraph相应的ItemS值。
        /// </summary>
        /// <param name="index">修改的索引</param>
        /// <param name="item">Theme3DGraphItem</param>
        private unsafe void SetUGCItem(int index, Theme3DGraphItem item)
        {
            // Pushes a managed item's data into the native item already at index: the caption from
            // the item's native handle and the style from its UniformStyle. The index is not
            // checked here, so callers must pass one inside the native collection.
            UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
            Module1.SetCaptionNative(Module1.GetItemNative(pThemeGraph, index), item.ugcHandle);

            Module1.SetStyleNative(
                pThemeGraph,
                index,
                item.UniformStyle.ugcHandle);
        }

        #endregion 内部方法

        #region 内部方法

        /// <summary>
        /// 重新计算极值。
        /// </summary>
        internal void CalculateExtremum()
        {
            {
                // Does nothing when the theme has no linked layer or the layer has no dataset.
                // This is the case for a wrapper built straight from a pointer or one whose handle
                // was cleared.
                if (m_themeDataLayer3D != null && m_themeDataLayer3D.Dataset != null)
                {
                    CalculateExtremum(m_themeDataLayer3D.Dataset);
                }
            }
        }

        /// <summary>
        /// 三维统计专题图。
        /// </summary>
        /// <param name="pUGTheme3DGrap">三维统计专题图UGC指针</param>
        /// <param name="isDisposable">可否释放</param>
        internal unsafe Theme3DGraph(UGC.UGTheme3DGraph* pUGTheme3DGrap,
                                     [MarshalAs(UnmanagedType.U1)]bool isDisposable)
        {
            // succeeded stays false if InitializeManagedFields throws, so the finally block calls
            // base.Dispose(true) before the exception leaves the constructor.
            bool succeeded = false;
            try
            {
                m_pUGTheme3D = (UGC.UGTheme3D*)pUGTheme3DGrap;
                m_isDisposable = isDisposable;
                InitializeManagedFields();
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                {
                    base.Dispose(true);
                }
            }
        }

        #endregion 内部方法

        #region 私有方法

        /// <summary>
        /// 手动释放时检查是否可释放，并释放非托管资源。
        /// </summary>
        private void DisposeInternal()
        {
            // Same check as the base class: a non-disposable graph wrapper throws
            // InvalidOperationException before DisposeNative runs.
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(
                    RS.GetString(RS.CannotDispose));
            }
            DisposeNative();
        }

        #endregion 私有方法

        #region 属性

        /// <summary>
        /// 获取专题图里某个索引值的子项。
        /// </summary>
        /// <param name="index">索引值。</param>
        public unsafe Theme3DGraphItem this[int index]
        {
            get
            {
                if (m_pUGTheme3D == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3DGraph),
                        RS.GetString(RS.HasDisposed));
                }
                // Returns the cached wrapper rather than reading the native item, so the same
                // object comes back until a collection change replaces or rebinds it. An index
                // outside the list throws ArgumentOutOfRangeException from List.
                return m_itemsList[index];
            }
        }

        /// <summary>
        /// 专题图条目个数。
        /// </summary>
        public unsafe int Count
        {
            get
            {
                UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
                if (pThemeGraph == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3DGraph),
                        RS.GetString(RS.HasDisposed));
                }
                // Read from the native collection, not from m_itemsList. The mutating methods
                // below keep the list at this same length.
                return Module1.GetCountNative(pThemeGraph);
            }
        }

        /// <summary>
        /// 柱状统计图中柱体的宽度。
        /// </summary>
        public unsafe double BarWidth
        {
            get
            {
                UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
                if (pThemeGraph == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3DGraph),
                        RS.GetString(RS.HasDisposed));
                }
                return Module1.GetBarWidthNative(pThemeGraph);
            }
            set
            {
                UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
                if (pThemeGraph == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3DGraph),
                        RS.GetString(RS.HasDisposed));
                }
                // Zero is accepted and only negative widths are rejected. For example, -0.5 throws
                // ArgumentException while 0 is passed through.
                if (value < 0)
                {
                    throw new ArgumentException(
                        RS.GetString(RS.MustEqualsOrGreaterThanZero),
                        nameof(value));
                }
                Module1.SetBarWidthNative(pThemeGraph, value);
            }
        }

        /// <summary>
        /// 图表最小的显示值。
        /// </summary>
        public unsafe double MinGraphSize
        {
            get
            {
                UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
                if (pThemeGraph == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3DGraph),
                        RS.GetString(RS.HasDisposed));
                }
                return Module1.GetMinGraphSizeNative(pThemeGraph);
            }
            set
            {
                UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
                if (pThemeGraph == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3DGraph),
                        RS.GetString(RS.HasDisposed));
                }
                // No range check or ordering against MaxGraphSize is made in managed code; the
                // value goes straight to the native theme.
                Module1.SetMinGraphSizeNative(pThemeGraph, value);
            }
        }

        /// <summary>
        /// 图表最大的显示值。
        /// </summary>
        public unsafe double MaxGraphSize
        {
            get
            {
                UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
                if (pThemeGraph == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3DGraph),
                        RS.GetString(RS.HasDisposed));
                }
                return Module1.GetMaxGraphSizeNative(pThemeGraph);
            }
            set
            {
                UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
                if (pThemeGraph == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3DGraph),
                        RS.GetString(RS.HasDisposed));
                }
                // Like MinGraphSize, the value goes to the native theme without a managed check.
                Module1.SetMaxGraphSizeNative(pThemeGraph, value);
            }
        }

        /// <summary>
        /// 统计专题图类型。
        /// </summary>
        public unsafe Theme3DGraphType Graph3DType
        {
            get
            {
                UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
                if (pThemeGraph == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3DGraph),
                        RS.GetString(RS.HasDisposed));
                }
                // The native code becomes the managed enum through SpaceConvertor. The setter
                // converts back with ToUG3DGraphType and passes the result as an int.
                return SpaceConvertor.ToTheme3DGraphType(
                    Module1.GetGraph3DTypeNative(pThemeGraph));
            }
            set
            {
                UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
                if (pThemeGraph == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3DGraph),
                        RS.GetString(RS.HasDisposed));
                }
                Module1.SetGraph3DTypeNative(
                    pThemeGraph, (int)SpaceConvertor.ToUG3DGraphType(value));
            }
        }

        /// <summary>
        /// 是否显示标注文字。
        /// </summary>
        public unsafe bool IsGraph3DTextDisplayed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
                if (pThemeGraph == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3DGraph),
                        RS.GetString(RS.HasDisposed));
                }
                // Any nonzero native value is read as displayed.
                byte result = (Module1.IsGraph3DTextDisplayedNative(pThemeGraph) != 0 ? (byte)1 : (byte)0);
                return result != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
                if (pThemeGraph == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3DGraph),
                        RS.GetString(RS.HasDisposed));
                }
                // Sent to native code as 1 for true and 0 for false.
                Module1.SetGraph3DTextDisplayedNative(pThemeGraph, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 标签文本格式。
        /// </summary>
        public unsafe Theme3DGraphTextFormat Graph3DTextFormat
        {
            get
            {
                UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
                if (pThemeGraph == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3DGraph),
                        RS.GetString(RS.HasDisposed));
                }
                // Converted in both directions by Module1 helpers and carried as an int on the
                // native side.
                return Module1.ConvertToTheme3DGraphTextFormat(
                    Module1.GetGraph3DTextFormatNative(pThemeGraph));
            }
            set
            {
                UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
                if (pThemeGraph == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3DGraph),
                        RS.GetString(RS.HasDisposed));
                }
                Module1.SetGraph3DTextFormatNative(
                    pThemeGraph, (int)Module1.ConvertFromTheme3DGraphTextFormat(value));
            }
        }

        /// <summary>
        /// 统计专题图显示项大小.
        /// </summary>
        public unsafe GraduatedMode3D GraduatedMode3D
        {
            get
            {
                UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
                if (pThemeGraph == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3DGraph),
                        RS.GetString(RS.HasDisposed));
                }
                // Same pattern as Graph3DTextFormat: Module1 helpers convert each way, with an int
                // on the native side.
                return Module1.ConvertToGraduatedMode3D(
                    Module1.GetGraduatedMode3DNative(pThemeGraph));
            }
            set
            {
                UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
                if (pThemeGraph == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3DGraph),
                        RS.GetString(RS.HasDisposed));
                }
                Module1.SetGraduatedMode3DNative(
                    pThemeGraph, (int)Module1.ConvertFromGraduatedMode3D(value));
            }
        }

        /// <summary>
        /// 显示项表示的文本风格(字体风格)。
        /// </summary>
        public unsafe TextStyle Graph3DTextStyle
        {
            get
            {
                if (m_pUGTheme3D == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3DGraph),
                        RS.GetString(RS.HasDisposed));
                }
                // Returns the cached object last stored by the setter rather than reading the
                // native theme.
                return m_graphTextStyle;
            }
            set
            {
                if (m_pUGTheme3D == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3DGraph),
                        RS.GetString(RS.HasDisposed));
                }
                // A style whose native handle is null is rejected as disposed before anything
                // native is touched.
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException(
                        nameof(value), RS.GetString(RS.HasDisposed));
                }
                // The native theme is updated first, and the style is cached only after that call
                // returns, so a throwing native call leaves the cached style unchanged.
                Module1.SetGraph3DTextStyleNative(
                    (UGC.UGTheme3DGraph*)m_pUGTheme3D, value.ugcHandle);
                m_graphTextStyle = value;
            }
        }

        /// <summary>
        /// 统计图表的起始角度值。
        /// </summary>
        public unsafe double StartAngle
        {
            get
            {
                UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
                if (pThemeGraph == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3DGraph),
                        RS.GetString(RS.HasDisposed));
                }
                // Passed through in both directions with no managed range check or normalisation.
                return Module1.GetStartAngleNative(pThemeGraph);
            }
            set
            {
                UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
                if (pThemeGraph == null)
                {
                    throw new ObjectDisposedException(
                        nameof(Theme3DGraph),
                        RS.GetString(RS.HasDisposed));
                }
                Module1.SetStartAngleNative(pThemeGraph, value);
            }
        }

        #endregion 属性

        #region 方法

        /// <summary>
        /// 在指定的索引处插入一个专题图子项。
        /// </summary>
        /// <param name="index">一个大于或等于 0， 同时小于或等于count的自然数。一个整数表示插入的位置。</param>
        /// <param name="item">要插入的专题图子项。</param>
        /// <returns>插入结果。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Insert(int index, Theme3DGraphItem item)
        {
            UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
            if (pThemeGraph == null)
            {
                throw new ObjectDisposedException(
                    nameof(Theme3DGraph),
                    RS.GetString(RS.HasDisposed));
            }
            // Valid positions run from 0 to count inclusive, so an index equal to count appends.
            // With 3 items, 0 to 3 are accepted and 4 throws ArgumentOutOfRangeException.
            int count = Module1.GetCountNative(pThemeGraph);
            if (index >= 0 && index <= count)
            {
                // A disposed item is only detected for an in-range index; an out-of-range index
                // throws before the item is looked at.
                if (item.ugcHandle == null)
                {
                    throw new ObjectDisposedException(
                        nameof(item), RS.GetString(RS.HasDisposed));
                }
                UGC.UG3DGraphItem* ug3dItem = item.ugcHandle;
                Module1.InsertNative(pThemeGraph, index, ug3dItem);
                // A handle-less placeholder keeps m_itemsList the same length as the native
                // collection. ResetItemsHandle then binds every wrapper, this one included, to the
                // native item at its index, so the caller's item object is not itself stored in
                // the list.
                m_itemsList.Insert(index, Theme3DGraphItem.CreateUGCManagedInstance(null));
                ResetItemsHandle();
                CalculateExtremum();
                return true;
            }
            throw new ArgumentOutOfRangeException(
                nameof(index),
                RS.GetString(RS.ArgumentOutOfRange));
        }

        /// <summary>
        /// 交换专题图里两个子项的顺序.
        /// </summary>
        /// <param name="index1">交换子项的第一个索引。</param>
        /// <param name="index2">交换子项的第二个索引。</param>
        /// <returns>交换结果。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ExchangeItem(int index1, int index2)
        {
            UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
            if (pThemeGraph == null)
            {
                throw new ObjectDisposedException(
                    nameof(Theme3DGraph),
                    RS.GetString(RS.HasDisposed));
            }
            int count = Module1.GetCountNative(pThemeGraph);
            // Both indices must lie in 0 to count-1. index1 is checked first, so when both are bad
            // the exception names index1.
            if (index1 >= 0 && index1 < count)
            {
                if (index2 >= 0 && index2 < count)
                {
                    // Nothing managed changes unless the native exchange reports success.
                    bool result = (Module1.ExchangeItemAtNative(pThemeGraph, index1, index2) != 0);
                    if (result)
                    {
                        // The two old wrappers are detached before replacement, so UniformStyle on
                        // item objects a caller fetched earlier for these positions now throws
                        // ObjectDisposedException. Wrappers at other positions are kept as they
                        // are.
                        m_itemsList[index1].ClearHandle();
                        m_itemsList[index2].ClearHandle();
                        m_itemsList[index1] = Theme3DGraphItem.CreateUGCManagedInstance(
                            Module1.GetItemNative(pThemeGraph, index1));
                        m_itemsList[index2] = Theme3DGraphItem.CreateUGCManagedInstance(
                            Module1.GetItemNative(pThemeGraph, index2));
                        CalculateExtremum();
                    }
                    return result;
                }
                throw new ArgumentOutOfRangeException(
                    nameof(index2),
                    RS.GetString(RS.ArgumentOutOfRange));
            }
            throw new ArgumentOutOfRangeException(
                nameof(index1),
                RS.GetString(RS.ArgumentOutOfRange));
        }

        /// <summary>
        /// 删除专题图里某个索引的子项。
        /// </summary>
        /// <param name="index">要删除处的索引值。</param>
        /// <returns>删除结果。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Remove(int index)
        {
            UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
            if (pThemeGraph == null)
            {
                throw new ObjectDisposedException(
                    nameof(Theme3DGraph),
                    RS.GetString(RS.HasDisposed));
            }
            int count = Module1.GetCountNative(pThemeGraph);
            if (index >= 0 && index < count)
            {
                Module1.RemoveAtNative(pThemeGraph, index);
                bool result = false;
                // The managed list changes only when the native count dropped by exactly one;
                // otherwise it is left as it is and false is returned. For example, removing index
                // 1 of 3 items must leave a native count of 2. Wrapper 1 is then detached and
                // removed, and the old wrapper 2 moves to index 1 and is rebound to native item 1.
                if (count - 1 == Module1.GetCountNative(pThemeGraph))
                {
                    m_itemsList[index].ClearHandle();
                    m_itemsList.RemoveAt(index);
                    ResetItemsHandle();
                    CalculateExtremum();
                    result = true;
                }
                return result;
            }
            throw new ArgumentOutOfRangeException(
                nameof(index),
                RS.GetString(RS.ArgumentOutOfRange));
        }

        /// <summary>
        /// 清除专题图上的所有子项。
        /// </summary>
        public unsafe void Clear()
        {
            UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
            if (pThemeGraph == null)
            {
                throw new ObjectDisposedException(
                    nameof(Theme3DGraph),
                    RS.GetString(RS.HasDisposed));
            }
            // Native items are cleared before the wrappers are detached and the list emptied, and
            // CalculateExtremum runs last.
            Module1.ClearItems(pThemeGraph);
            foreach (Theme3DGraphItem item in m_itemsList)
            {
                item.ClearHandle();
            }
            m_itemsList.Clear();
            CalculateExtremum();
        }

        /// <summary>
        /// 返回一个基于对象当前状态的字符串表达。
        /// </summary>
        /// <returns>包含此对象状态信息的字符串。</returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("{Count=");
            // Each value is read through its property, so ToString throws ObjectDisposedException
            // once the handle is cleared. Numbers use the current culture, so under a
            // comma-decimal culture a bar width of 2.5 appears as
            // {Count=3,BarWidth=2,5,MinGraphSize=0,MaxGraphSize=1}.
            int nCount = Count;
            stringBuilder.Append(nCount.ToString(CultureInfo.CurrentCulture));

            stringBuilder.Append(",BarWidth=");
            double fBarWidth = BarWidth;
            stringBuilder.Append(fBarWidth.ToString(CultureInfo.CurrentCulture));

            stringBuilder.Append(",MinGraphSize=");
            double fMinGraphSize = MinGraphSize;
            stringBuilder.Append(fMinGraphSize.ToString(CultureInfo.CurrentCulture));

            stringBuilder.Append(",MaxGraphSize=");
            double fMaxGraphSize = MaxGraphSize;
            stringBuilder.Append(fMaxGraphSize.ToString(CultureInfo.CurrentCulture));

            stringBuilder.Append("}");
            return stringBuilder.ToString();
        }

        /// <summary>
        /// 获取专题图内存数据的键。
        /// </summary>
        /// <returns>内存数据键组成的数组。</returns>
        public unsafe int[] GetMemoryKeys()
        {
            UGC.UGTheme3DGraph* pThemeGraph = (UGC.UGTheme3DGraph*)m_pUGTheme3D;
            if (pThemeGraph == null)
            {
                throw new ObjectDisposedException(
                    nameof(Theme3DGraph),
                    RS.GetString(RS.HasDisposed));
            }
            // Native keys are turned into a managed int array by Convertor.ToInt32Array.
            return Convertor.ToInt32Array(Module1.GetMemoryKeysNative(pThemeGraph));
        }
        #endregion

        #region Dispose
        [HandleProcessCorruptedStateExceptions]
        /// <summary>
        /// 释放由本类使用的非托管资源。
        /// </summary>
        /// <param name="disposing">是否是手动调用Dispose.</param>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Each path releases this class's part first and always calls the base Dispose with
            // the same flag from a finally block, even if this class's check or release throws.
            if (disposing)
            {
                try
                {
                    DisposeInternal();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    DisposeNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        #endregion Dispose
    }
}
