/*
 * Manages a fill symbol library together with an inline marker library that holds the markers its
 * fill layers draw with. The constructor wraps both native libraries, and ClearHandle and
 * ResetLibrary act on the inline library before the base. GetInlineMarkerLibAssociatedIDList
 * gathers the marker IDs that fill layers reference. ContractInlineMarkerLib removes inline
 * markers that no fill references. RearrangeInlineMarkerLib renumbers the remaining markers from 1
 * and rewrites the references through UpdateInlineMarkerLibAssociatedIDs.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    /// <summary>
    /// 面符号库。
    /// </summary>
    /// <remarks>
    /// <para>
    /// 面符号库是存放和管理面符号的容器，使用面符号库对象，可以实现面符号的增、删、改、
    /// 查、符号的分组管理、搜索查询等功能。
    /// </para>
    /// <para>
    /// 除此之外，面符号库对象还提供了一些与面符号库相关的操作，如打开与关闭面符号库，
    /// 转换为栅格、矢量等格式的符号库等等。。
    /// </para>
    /// <para>符号库由符号库内连模式（FSB）和符号库外连模式（sym/bru/dot）。</para>
    /// <para>
    /// 符号外连模式提供开放的SDK 接口，不允许增删改操作，其可用范围限定为仅供调用。
    /// 在内连模式中，标记符号作为填充符号的笔刷，采用内嵌的形式与填充符号一起保存在符号库中。
    /// </para>
    /// </remarks>
    public partial class SymbolFillLibrary : SymbolLibrary
    {
        /// <summary>
        /// Set in the constructor and set to null by ClearHandle, after which InlineMarkerLib
        /// returns null.
        /// </summary>
        private SymbolMarkerLibrary m_inlineMarkerLib = null;

        internal unsafe SymbolFillLibrary(UGNamespace.UGFillSymbolLib* pUGFillSymbolLib)
        {
            m_pUGSymbolLib = (UGNamespace.UGSymbolLib*)pUGFillSymbolLib;
            // Wraps the inline marker library that the native fill library exposes, so its markers
            // can be handled through SymbolMarkerLibrary.
            m_inlineMarkerLib = new SymbolMarkerLibrary(UGDataUtilities.GetSymbolFillInlineMarkerLib(pUGFillSymbolLib));
        }

        /// <summary>
        /// 将面符号作为面要素的不透明底图的颜色保存为一个文件。
        /// </summary>
        /// <remarks>
        /// 底图颜色文件格式为utx格式,这是一种内部数据文件格式。
        /// </remarks>
        /// <param name="name">目标文件的文件名。</param>
        /// <returns>一个布尔值，表示符号库是否成功存为文件。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool ToFile(string name)
        {
            return this.ToFile(name, 0);
        }

        internal SymbolMarkerLibrary InlineMarkerLib
        {
            get
            {
                return m_inlineMarkerLib;
            }
        }

        internal override void ClearHandle()
        {
            // The inline library's handle is cleared and the reference dropped before the base
            // clears this library's own handle.
            if (m_inlineMarkerLib != null)
            {
                m_inlineMarkerLib.ClearHandle();
                m_inlineMarkerLib = null;
            }
            base.ClearHandle();
        }

        internal override void ResetLibrary()
        {
            // Unlike ClearHandle, this keeps the inline library reference; the inline library is
            // reset before the base.
            if (m_inlineMarkerLib != null)
            {
                m_inlineMarkerLib.ResetLibrary();
            }
            base.ResetLibrary();
        }

        internal void ContractInlineMarkerLib()
        {
            List<int> inlineMarkerLibAssociatedIDList = GetInlineMarkerLibAssociatedIDList();
            // Walks from the last index down so that removing an entry does not shift the indices
            // still to be visited. For example, with inline IDs 3, 7 and 9 and fill references to
            // 3 and 9, only 7 is removed.
            for (int i = (m_inlineMarkerLib.SymbolCount - 1); i >= 0; i--)
            {
                int id = m_inlineMarkerLib.GetID(i);
                if (!inlineMarkerLibAssociatedIDList.Contains(id))
                {
                    m_inlineMarkerLib.Remove(id);
                }
            }
        }

        internal void RearrangeInlineMarkerLib()
        {
            int oldID, newID;
            Dictionary<int, int> updateIDs = new Dictionary<int, int>();
            Symbol symbol;
            int markerLibCount = m_inlineMarkerLib.SymbolCount;
            for (int i = 0; i < markerLibCount; i++)
            {
                oldID = m_inlineMarkerLib.GetID(i);
                // Markers get consecutive IDs from 1 in index order. For example, if GetID returns
                // 5 and 8 for indices 0 and 1, they become 1 and 2, and updateIDs maps 5 to 1 and
                // 8 to 2.
                newID = i + 1;
                symbol = m_inlineMarkerLib.FindSymbol(oldID);
                if (symbol != null)
                {
                    // If SetID fails, no mapping is recorded, so references to that marker keep
                    // the old ID.
                    if (symbol.SetID(i + 1, false))
                    {
                        if (updateIDs.ContainsKey(oldID))
                        {
                            // When oldID is already a key, the chain of earlier mappings is
                            // followed to its last value. The loop ends only on a value that is
                            // not a key, so the Add below cannot meet a duplicate key.
                            do
                            {
                                oldID = updateIDs[oldID];
                            }
                            while (updateIDs.ContainsKey(oldID));
                        }
                        // A marker already at its target ID needs no reference update.
                        if (oldID != newID)
                        {
                            updateIDs.Add(oldID, newID);
                        }
                    }
                }
            }
            UpdateInlineMarkerLibAssociatedIDs(updateIDs);
        }

        internal List<int> GetInlineMarkerLibAssociatedIDList()
        {
            List<int> associatedIDList = new List<int>();
            int associatedID;
            for (int i = 0; i < this.SymbolCount; i++)
            {
                Symbol symbol = this.FindSymbol(this.GetID(i));
                // Only fill-type symbols are examined, and within them only MarkerSymbol layers.
                // IDs of 0 or less are skipped, and each ID is listed once.
                if (symbol.Type == SymbolType.Fill)
                {
                    SymbolFill fill = (SymbolFill)symbol;
                    for (int j = 0; j < fill.Count; j++)
                    {
                        SymbolFillBase fillBase = fill[j];
                        if (fillBase.Type == SymbolFillBaseType.MarkerSymbol)
                        {
                            associatedID = fillBase.GetFillMarker().MarkerID;
                            if ((associatedID > 0) && !(associatedIDList.Contains(associatedID)))
                            {
                                associatedIDList.Add(associatedID);
                            }
                        }
                    }
                }
            }
            return associatedIDList;
        }

        internal void UpdateInlineMarkerLibAssociatedIDs(Dictionary<int, int> updateIDs)
        {
            // A null map changes nothing. Each reference is looked up once and replaced by its
            // mapped value, with no further chaining.
            if (updateIDs != null)
            {
                SymbolFillMarker fillMarker;
                int associatedID;
                for (int i = 0; i < this.SymbolCount; i++)
                {
                    Symbol symbol = this.FindSymbol(this.GetID(i));
                    if (symbol.Type == SymbolType.Fill)
                    {
                        SymbolFill fill = (SymbolFill)symbol;
                        for (int j = 0; j < fill.Count; j++)
                        {
                            SymbolFillBase fillBase = fill[j];
                            if (fillBase.Type == SymbolFillBaseType.MarkerSymbol)
                            {
                                fillMarker = fillBase.GetFillMarker();
                                associatedID = fillMarker.MarkerID;
                                if (updateIDs.ContainsKey(associatedID))
                                {
                                    // The changed marker is written back through SetFillMarker so
                                    // the fill layer holds the new ID.
                                    fillMarker.MarkerID = updateIDs[associatedID];
                                    fillBase.SetFillMarker(fillMarker);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 把符号添加到符号库中。
        /// </summary>
        /// <remarks>
        /// 把要添加的符号添加到符号库中，返回符号在符号库中的 ID。一个符号库中，不能存在相同ID的符号。如果向符号库中添加
        /// 一个符号时，该符号的ID在该符号库中已经存在，则该符号将被添加在一个还没有被使用的ID处。如果添加的符号是根符号（即分组符
        /// 号）时，该操作将添加整组的符号，并输出GIS的日志信息。
        /// <para>
        /// 说明：当向符号库中添加面符号时，核查面样式设置是否正确，如果填充符号使用了标记符,
        /// 那标记符的ID 必须在21至50范围之内，在该范围内的标记符将会同填充符一起保存在符号库中
        /// 如超出该范围， 符号的ID将会改变。
        /// </para>
        /// </remarks>
        /// <param name="symbol">添加到符号库中的符号。</param>
        /// <returns>一个整型数，表示符号添加到符号库的位置。</returns>
        public override int Add(Symbol symbol)
        {
            return this.Add(symbol, this.RootGroup);
        }
    }
}
