using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using UGC;

namespace SuperMap.Data
{
    public partial class SymbolLine
    {
        /// <summary>构造一个新的线型符号对象。</summary>
        public unsafe SymbolLine() : this(UGLineSymbol.New(), null, false)
        {
        }

        /// <summary>根据给定的线型符号对象复制一个新的线型符号对象。</summary>
        public unsafe SymbolLine(SymbolLine symbolLine) : this((UGLineSymbol*)HandleOf(symbolLine, "symbolLine"), null, true)
        {
        }

        /// <summary>
        /// Initialize must run first, since ResetBaseLines reads the native symbol through
        /// LineHandle to build the wrappers.
        /// </summary>
        internal unsafe SymbolLine(UGLineSymbol* pUGLineSymbol, SymbolLibrary symbolLibrary, bool cloneable)
        {
            Initialize((UGSymbol*)pUGLineSymbol, symbolLibrary, cloneable);
            ResetBaseLines();
        }

        /// <summary>
        /// Every member reaches the native symbol through this property, so use after dispose
        /// throws ObjectDisposedException instead of following a null pointer.
        /// </summary>
        private unsafe UGLineSymbol* LineHandle
        {
            get
            {
                if (m_pUGSymbol == null)
                {
                    throw new ObjectDisposedException("SymbolLine", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return (UGLineSymbol*)m_pUGSymbol;
            }
        }

        // One wrapper for each native base line, in the native order.
        private unsafe void ResetBaseLines()
        {
            // Old wrappers are passed to ClearHandle before the list is rebuilt, because after an
            // insert, remove or move their native positions may no longer match.
            if (m_baseLines != null)
            {
                foreach (SymbolLineBase baseLine in m_baseLines)
                {
                    baseLine.ClearHandle();
                }
            }
            m_baseLines = new List<SymbolLineBase>();
            int count = UGLineSymbol.GetBaseCount(LineHandle);
            for (int i = 0; i < count; i++)
            {
                // Wrapper i stands for native base i, so indexes into m_baseLines and into the
                // native symbol always agree.
                m_baseLines.Add(new SymbolLineBase(UGLineSymbol.GetBase(LineHandle, i), false));
            }
        }

        public override SymbolType Type
        {
            get { return IsLine3D() ? SymbolType.Line3D : SymbolType.Line; }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Draw(Bitmap bitmap, Point2Ds points, GeoStyle style)
        {
            return DrawOnBitmap(bitmap, points, style);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Draw(Graphics graphics, Point2Ds points, GeoStyle style)
        {
            return DrawOnGraphics(graphics, points, style);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Draw(Bitmap bitmap, Geometry geometry)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException("bitmap", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // The Graphics made from the bitmap is disposed once drawing ends.
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                return Draw(graphics, geometry);
            }
        }

        /// <summary>沿线几何对象的各子对象，按它的风格绘制线型；其他几何对象不绘制。</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Draw(Graphics graphics, Geometry geometry)
        {
            // Only a GeoLine is drawn; any other geometry, or null, returns false without drawing.
            GeoLine line = geometry as GeoLine;
            if (line == null)
            {
                return false;
            }
            bool result = true;
            for (int i = 0; i < line.PartCount; i++)
            {
                // The draw call comes before && so every part is still drawn after one fails. The
                // result is false if any part failed, and true for a line with no parts.
                result = Draw(graphics, line[i], geometry.Style) && result;
            }
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal override unsafe bool Draw(UGGraphics* pUGGraphics, Point2Ds points, GeoStyle style)
        {
            return DrawNative(pUGGraphics, points, style);
        }

        /// <summary>线型符号所含线型基元的数目。</summary>
        public unsafe int Count
        {
            get
            {
                // The unused local forces the disposed check before the managed list is read.
                UGLineSymbol* pLine = LineHandle;
                return m_baseLines.Count;
            }
        }

        public unsafe SymbolLineBase this[int index]
        {
            get
            {
                UGLineSymbol* pLine = LineHandle;
                return m_baseLines[index];
            }
            set
            {
                UGLineSymbol* pLine = LineHandle;
                if (value == null)
                {
                    throw new ArgumentNullException("value", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }
                // The settings of value are copied into the existing wrapper. The list entry, and
                // any reference a caller holds to it, stays the same object.
                m_baseLines[index].Reset(value);
            }
        }

        /// <summary>在末尾添加线型基元的副本，返回它的索引。</summary>
        public int Add(SymbolLineBase lineBase)
        {
            // Inserting at Count appends the base line.
            Insert(Count, lineBase);
            return Count - 1;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Insert(int index, SymbolLineBase lineBase)
        {
            UGLineSymbol* pLine = LineHandle;
            if (lineBase == null)
            {
                throw new ArgumentNullException("lineBase", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // Count itself is a valid index here and means append.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
            bool inserted = UGLineSymbol.InsertBase(pLine, index, lineBase.ugcHandle) != 0;
            // The list is rebuilt whatever the native result, because every position from index on
            // may have shifted.
            ResetBaseLines();
            return inserted;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Remove(int index)
        {
            UGLineSymbol* pLine = LineHandle;
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
            bool removed = UGLineSymbol.RemoveBase(pLine, index) != 0;
            ResetBaseLines();
            return removed;
        }

        public void Clear()
        {
            // Removing from the end keeps the indexes still to be removed valid after each
            // rebuild.
            for (int i = Count - 1; i >= 0; i--)
            {
                Remove(i);
            }
        }

        // Moves the base line at index to the target position, the others keeping their order.
        private unsafe bool MoveTo(int index, int targetIndex)
        {
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
            // Equal indexes skip the native call and count as moved. targetIndex is not
            // range-checked here. The public callers only pass in-range targets for an in-range
            // index.
            bool moved = index == targetIndex || UGLineSymbol.MoveBase(LineHandle, index, targetIndex) != 0;
            ResetBaseLines();
            return moved;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool BringForward(int index) { return index == 0 || MoveTo(index, index - 1); }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool BringToFront(int index) { return MoveTo(index, 0); }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SendBackward(int index) { return index == Count - 1 || MoveTo(index, index + 1); }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SendToBack(int index) { return MoveTo(index, Count - 1); }

        /// <summary>线型在指定位置的装饰；返回副本，修改后用 SetDecoration 写回。</summary>
        public unsafe SymbolLineDecoration GetDecoration(DecorationPositionType position)
        {
            int width, height, rotation, markerID;
            UGLineSymbolExt.TokenID token;
            // The out values are copied into a new SymbolLineDecoration, so edits to it reach the
            // symbol only through SetDecoration.
            UGLineSymbol.GetDecoration(LineHandle, Convertor.ToTokenPos(position), out width, out height, out rotation, out markerID, out token);
            SymbolLineDecoration decoration = new SymbolLineDecoration();
            decoration.Reset(width, height, rotation, markerID, Convertor.ToDecorationType(token));
            return decoration;
        }

        public unsafe void SetDecoration(DecorationPositionType position, SymbolLineDecoration decoration)
        {
            if (decoration == null)
            {
                throw new ArgumentNullException("decoration", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // All five decoration settings at this position are written together, replacing the
            // previous ones.
            UGLineSymbol.SetDecoration(LineHandle, Convertor.ToTokenPos(position), decoration.Width, decoration.Height, decoration.Rotation, decoration.MarkerID, Convertor.ToTokenID(decoration.Type));
        }
    }
}
