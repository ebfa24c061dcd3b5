/*
 * Manages a line symbol library together with an inline marker library that holds the markers its
 * line layers and decorations use. Line layers of the three customization types refer to a marker
 * by their Code, and customization decorations refer to one by MarkerID;
 * GetInlineMarkerLibAssociatedIDList collects both. ContractInlineMarkerLib drops inline markers
 * that nothing references. RearrangeInlineMarkerLib renumbers the remaining markers from 10 and
 * hands the old-to-new map to UpdateInlineMarkerLibAssociatedIDs, which rewrites those references.
 * ConvertFrom61Version raises the layer codes and the inline marker IDs by 9.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    /// <summary>
    /// 线型符号库。
    /// </summary>
    /// <remarks>
    /// <para>
    /// 线型符号库是存放和管理线型符号的容器，使用线型符号库对象，可以实现线型符号的增、删、改、
    /// 查、符号的分组管理、搜索查询等功能。
    /// </para>
    /// <para>
    /// 除此之外，线型符号库对象还提供了一些与线型符号库相关的操作，如打开与关闭线型符号库，
    /// 转换为栅格、矢量等格式的符号库等等。。
    /// </para>
    /// <para>符号库由符号库内连模式（fsb）和符号库外连模式（sym/bru/dot）。</para>
    /// <para>
    /// 符号外连模式提供开放的SDK 接口，不允许增删改操作，其可用范围限定为仅供调用。
    /// 在内连模式中，标记符号作为填充符号的笔刷，采用内嵌的形式与填充符号一起保存在符号库中。
    /// </para>
    /// </remarks>
    public partial class SymbolLineLibrary : SymbolLibrary
    {
        /// <summary>
        /// Set in the constructor and set to null by ClearHandle, after which InlineMarkerLib
        /// returns null.
        /// </summary>
        private SymbolMarkerLibrary m_inlineMarkerLib = null;

        internal unsafe SymbolLineLibrary(UGNamespace.UGLineSymbolLib* pUGLineSymbolLib)
        {
            m_pUGSymbolLib = (UGNamespace.UGSymbolLib*)pUGLineSymbolLib;
            // Wraps the inline marker library that the native line library exposes.
            m_inlineMarkerLib = new SymbolMarkerLibrary(UGDataUtilities.GetSymbolLineInlineMarkerLib(pUGLineSymbolLib));
        }

        /// <summary>
        /// 符号库到矢量 sym 文件的转换。
        /// </summary>
        /// <param name="name">目标文件名。</param>
        /// <returns>一个布尔值，表示是否正确转换为矢量。</returns>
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
            // Walks from the last index down so that removals do not shift the indices still to be
            // visited. A marker survives only if some layer Code or decoration MarkerID in this
            // library names it.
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
                // IDs here start at 10, not 1 as in the fill library. For example, if GetID
                // returns 3 and 15 for indices 0 and 1, they become 10 and 11, and updateIDs maps
                // 3 to 10 and 15 to 11.
                newID = i + 10;
                symbol = m_inlineMarkerLib.FindSymbol(oldID);
                if (symbol != null)
                {
                    // If SetID fails, no mapping is recorded, so references keep the old ID.
                    if (symbol.SetID(i + 10, false))
                    {
                        if (updateIDs.ContainsKey(oldID))
                        {
                            // Follows earlier mappings to the last value in the chain, which is
                            // never a key, so the Add below cannot throw for a duplicate key.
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
                // The as cast skips null results and symbols that are not lines.
                if (symbol as SymbolLine != null)
                {
                    SymbolLine line = symbol as SymbolLine;
                    for (int j = 0; j < line.Count; j++)
                    {
                        SymbolLineBase lineBase = line[j];
                        // Only these three layer types carry a marker ID, held in Code; IDs of 0
                        // or less are ignored and each ID is listed once.
                        if ((lineBase.Type == SymbolLineBaseType.CustomizationFreeAngle) || (lineBase.Type == SymbolLineBaseType.CustomizationFixedAngle)
                            || (lineBase.Type == SymbolLineBaseType.Customization3D))
                        {
                            associatedID = lineBase.Code;
                            if ((associatedID > 0) && !(associatedIDList.Contains(associatedID)))
                            {
                                associatedIDList.Add(associatedID);
                            }
                        }
                    }
                    // Every value of DecorationPositionType is queried, and only Customization
                    // decorations add their MarkerID.
                    foreach (DecorationPositionType position in Enum.GetValues(typeof(DecorationPositionType)))
                    {
                        SymbolLineDecoration decoration = line.GetDecoration(position);
                        if (decoration.Type == DecorationType.Customization)
                        {
                            associatedID = decoration.MarkerID;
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
            // A null map changes nothing. Each reference gets a single lookup, so 3 becomes 10
            // with no further chaining.
            if (updateIDs != null)
            {
                SymbolLine line;
                SymbolLineBase lineBase;
                SymbolLineDecoration decoration;
                int associatedID;
                for (int i = 0; i < this.SymbolCount; i++)
                {
                    line = this.FindSymbol(this.GetID(i)) as SymbolLine;
                    if (line != null)
                    {
                        for (int j = 0; j < line.Count; j++)
                        {
                            lineBase = line[j];
                            if ((lineBase.Type == SymbolLineBaseType.CustomizationFreeAngle) || (lineBase.Type == SymbolLineBaseType.CustomizationFixedAngle)
                                || (lineBase.Type == SymbolLineBaseType.Customization3D))
                            {
                                associatedID = lineBase.Code;
                                if (updateIDs.ContainsKey(associatedID))
                                {
                                    // The new Code is assigned straight to the layer; decorations
                                    // below are handled differently.
                                    lineBase.Code = updateIDs[associatedID];
                                }
                            }
                        }
                        foreach (DecorationPositionType position in Enum.GetValues(typeof(DecorationPositionType)))
                        {
                            decoration = line.GetDecoration(position);
                            // SetDecoration is called only when a marker ID was actually remapped,
                            // so unchanged decorations are not written back.
                            bool decorationSet = false;
                            if (decoration.Type == DecorationType.Customization)
                            {
                                associatedID = decoration.MarkerID;
                                if (updateIDs.ContainsKey(associatedID))
                                {
                                    decoration.MarkerID = updateIDs[associatedID];
                                    decorationSet = true;
                                }
                            }
                            if (decorationSet)
                            {
                                line.SetDecoration(position, decoration);
                            }
                        }
                    }
                }
            }
        }

        internal void ConvertFrom61Version()
        {
            int i;
            Symbol symbol;
            SymbolMarker marker;
            SymbolMarker3D marker3D;
            int count;
            SymbolLineBase lineBase;
            SymbolLine line;
            for (int m = 0; m < this.SymbolCount; m++)
            {
                line = this.FindSymbol(this.GetID(m)) as SymbolLine;
                if (line != null)
                {
                    for (int n = 0; n < line.Count; n++)
                    {
                        lineBase = line[n];
                        if ((lineBase.Type == SymbolLineBaseType.CustomizationFreeAngle) || (lineBase.Type == SymbolLineBaseType.CustomizationFixedAngle)
                            || (lineBase.Type == SymbolLineBaseType.Customization3D))
                        {
                            // Raises each customization layer's Code by 9 so it matches the marker
                            // renumbering below. For example, 2 becomes 11. Decoration MarkerIDs
                            // are not changed by this method.
                            lineBase.Code = lineBase.Code + 9;
                        }
                    }
                }
            }
            int markerCount = m_inlineMarkerLib.SymbolCount;
            List<int> idList = new List<int>();
            for (i = 0; i < markerCount; i++)
            {
                idList.Add(m_inlineMarkerLib.GetID(i));
            }
            // Sorting ascending lets the loop below start from the highest ID.
            idList.Sort();
            // Highest IDs move first so that a lower marker never moves onto an ID still held. For
            // example, with IDs 1 and 10, 10 becomes 19 before 1 becomes 10.
            for (i = (markerCount - 1); i >= 0; i--)
            {
                int id = idList[i];
                symbol = m_inlineMarkerLib.FindSymbol(id);
                if (symbol != null)
                {
                    if (symbol.Type == SymbolType.Marker3D)
                    {
                        marker3D = (SymbolMarker3D)symbol;
                        // The 3D model is read before the marker's ID changes.
                        marker3D.GetGeoModel();
                    }
                    else if (symbol.Type == SymbolType.Marker)
                    {
                        marker = (SymbolMarker)symbol;
                        count = marker.Count;
                        for (int j = 0; j < count; j++)
                        {
                            // Bitmap and icon strokes are skipped; every other stroke has its
                            // material read.
                            if (marker[j].Type != StrokeType.Bitmap && marker[j].Type != StrokeType.Icon)
                            {
                                marker[j].GetMaterial();//get material in order to convert binary material to xml material
                            }
                        }
                    }
                    // The result of SetID is not checked here, unlike in RearrangeInlineMarkerLib.
                    symbol.SetID(id + 9, false);
                }
            }
        }

        /// <summary>
        /// 把符号添加到符号库中
        /// </summary>
        /// <remarks>
        /// 把要添加的符号添加到符号库中，返回符号在符号库中的 ID。一个符号库中，不能存在相同ID的符号。如果向符号库中添加
        /// 一个符号时，该符号的ID在该符号库中已经存在，则该符号将被添加在一个还没有被使用的ID处。如果添加的符号是根符号（即分组符
        /// 号）时，该操作将添加整组的符号，并输出GIS的日志信息。
        /// <para>
        /// 说明：当向符号库中添加线型符号时，核查线样式设置是否正确。如果带线装饰线使用了标记符号,那么在设计符号的阶段读入该标记符。
        /// 如果带装饰线线型是自定义的，那么标记符的ID  必须在11至50范围之内，在该范围内的标记符将会同带装饰线线型一起保存在符号库中
        /// 如超出该范围， 符号的ID 将会改变。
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
