using System;
using System.Collections.Generic;
using UGC;

namespace SuperMap.Data
{
    public partial class SymbolLineBase
    {
        /// <summary>根据给定的子线对象复制一个新的子线对象，二者互不影响。</summary>
        public unsafe SymbolLineBase(SymbolLineBase lineBase) : this(lineBase == null ? throw new ArgumentNullException("lineBase", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull)) : lineBase.Handle, true)
        {
        }

        /// <summary>
        /// All native access goes through this property, so a disposed base line throws
        /// ObjectDisposedException.
        /// </summary>
        private unsafe UGLineSymbolBase* Handle
        {
            get
            {
                if (m_pUGLineBase == null)
                {
                    throw new ObjectDisposedException("SymbolLineBase", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_pUGLineBase;
            }
        }

        // The managed copy of the native dash pattern.
        private unsafe void ResetList()
        {
            // m_patternValues mirrors the native pattern. It is cleared first so a null native
            // pattern leaves it empty.
            m_patternValues.Clear();
            int[] values = UGLineSymbolBase.GetSolidPattern(Handle);
            if (values != null)
            {
                m_patternValues.AddRange(values);
            }
        }

        /// <summary>线型的虚实模式：实部、虚部长度交替排列。</summary>
        public unsafe int[] SolidPattern
        {
            get
            {
                UGLineSymbolBase* pUGLineBase = Handle;
                // The unused local forces the disposed check. The returned array is a copy, so
                // edits to it never reach the native pattern.
                return m_patternValues.ToArray();
            }
            set
            {
                // Null stores an empty pattern. A clone is passed so later edits to the caller's
                // array have no effect. The cache is then reread from native so it matches what
                // the engine kept.
                UGLineSymbolBase.SetSolidPattern(Handle, value == null ? new int[0] : (int[])value.Clone());
                ResetList();
            }
        }

        /// <summary>在虚实模式末尾添加一段。</summary>
        public void AddSolidPattern(int[] values)
        {
            // The whole pattern is rewritten. For example, {4, 2} plus {1, 1} gives {4, 2, 1, 1}.
            // A null values array throws ArgumentNullException from AddRange.
            List<int> pattern = new List<int>(SolidPattern);
            pattern.AddRange(values);
            SolidPattern = pattern.ToArray();
        }

        public unsafe SymbolLineBaseType Type
        {
            get { return Convertor.ToBaseType(UGLineSymbolBase.GetStyleType(Handle)); }
            set { UGLineSymbolBase.SetStyleType(Handle, Convertor.ToStyleType(value)); }
        }

        public unsafe int Code
        {
            get { return UGLineSymbolBase.GetCode(Handle); }
            set { UGLineSymbolBase.SetCode(Handle, value); }
        }

        public unsafe bool IsStartWithSolid
        {
            get { return UGLineSymbolBase.GetStartWithSolid(Handle) != 0; }
            set { UGLineSymbolBase.SetStartWithSolid(Handle, (byte)(value ? 1 : 0)); }
        }

        public unsafe int HorizonOffset
        {
            get { return UGLineSymbolBase.GetHorizonOffset(Handle); }
            set { UGLineSymbolBase.SetHorizonOffset(Handle, value); }
        }

        public unsafe int VerticalOffset
        {
            get { return UGLineSymbolBase.GetVerticalOffset(Handle); }
            set { UGLineSymbolBase.SetVerticalOffset(Handle, value); }
        }

        public unsafe int VerticalLength
        {
            get { return UGLineSymbolBase.GetVerticalLength(Handle); }
            set { UGLineSymbolBase.SetVerticalLength(Handle, value); }
        }

        public unsafe double Rotation
        {
            get { return UGLineSymbolBase.GetRotation(Handle); }
            set { UGLineSymbolBase.SetRotation(Handle, value); }
        }
    }
}
