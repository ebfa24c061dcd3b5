/*
 * Range theme for 3D layers. It keeps the native range theme, reached through the base class
 * pointer, in step with a managed list of Theme3DRangeItem objects. The list is rebuilt by
 * ResetItems at construction and after a successful FromXML. It is detached item by item in Clear,
 * FromXML and ClearHandle. The internal accessors convert item positions to native ones. Style and
 * visibility use index + 1. Start uses the index itself, and end is read and written as the native
 * start at index + 1. Adjacent items therefore share one stored boundary.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace {
    public partial class Theme3DRange : Theme3D {
        /// <summary>
        /// Managed mirror of the native items, in the same order. Null after ClearHandle.
        /// </summary>
        private List<Theme3DRangeItem> m_theme3DRangeItems;

        /// <summary>
        /// Throws when disposed, otherwise casts the base pointer to the range-theme type.
        /// </summary>
        private unsafe UGC.UGTheme3DRange* GetUGTheme3DRange () {
            if (IsDisposed) {
                throw new ObjectDisposedException(RS.GetString(RS.HasDisposed));
            } else {
                return (UGC.UGTheme3DRange*)m_pUGTheme3D;
            }
        }

        private void InitializeItems () {
            m_theme3DRangeItems = new List<Theme3DRangeItem>();
            ResetItems(false);
        }

        /// <summary>
        /// An item from 0 to 100 gets the caption "0", then Theme.String_ForThemeRangeMiddleItem,
        /// then "100". Both numbers use the current culture, so 1.5 may appear as "1,5".
        /// </summary>
        private void SetDefaultCaptions () {
            foreach (Theme3DRangeItem item in m_theme3DRangeItems) {
                double end = item.End;
                double start = item.Start;
                item.Caption = start.ToString(CultureInfo.CurrentCulture)
                    + Theme.String_ForThemeRangeMiddleItem
                    + end.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Managed item i reads native style i + 1, so item 0 gets style 1. The existing item
        /// objects are refreshed rather than replaced.
        /// </summary>
        private unsafe void ResetItemStyleugcHandle () {
            int count = Count;
            for (int i = 0; i < count; i++) {
                UGC.UGStyle* pUGStyle = Module1.GetStyle(GetUGTheme3DRange(), i + 1);
                m_theme3DRangeItems[i].RefreshStyle(pUGStyle);
            }
        }

        /// <summary>
        /// If ResetItems throws, the finally block runs base.Dispose(true) on the half-built
        /// wrapper before the exception leaves the constructor.
        /// </summary>
        internal unsafe Theme3DRange (UGC.UGTheme3DRange* pUGTheme, [MarshalAs(UnmanagedType.U1)] bool isDisposable) {
            bool isInitialized = false;
            try {
                m_pUGTheme3D = (UGC.UGTheme3D*)pUGTheme;
                m_isDisposable = isDisposable;
                m_theme3DRangeItems = new System.Collections.Generic.List<Theme3DRangeItem>();
                ResetItems(false);
                isInitialized = true;
            } finally { if (!isInitialized) { base.Dispose(true); } }
        }

        /// <summary>
        /// Detaches every non-null item before dropping the list, then lets the base class clear
        /// its own handle.
        /// </summary>
        internal override void ClearHandle () {
            List<Theme3DRangeItem> items = m_theme3DRangeItems;
            if (null != items) {
                foreach (Theme3DRangeItem item in items) {
                    if (item != null) {
                        item.ClearHandle();
                    }
                }
                m_theme3DRangeItems.Clear();
                m_theme3DRangeItems = null;
            }

            base.ClearHandle();
        }

        internal unsafe void SetVisible (int index, [MarshalAs(UnmanagedType.U1)] bool visible) {
            Module1.SetVisible(GetUGTheme3DRange(), index + 1, Convert.ToByte(visible));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool GetVisible (int index) {
            return Convert.ToBoolean(Module1.GetVisible(GetUGTheme3DRange(), index + 1));
        }

        internal unsafe void SetStyle (int index, GeoStyle3D style) {
            Module1.SetStyle(GetUGTheme3DRange(), index + 1, style.ugcHandle);
        }

        internal unsafe UGC.UGStyle* GetStyle (int index) {
            return Module1.GetStyle(GetUGTheme3DRange(), index + 1);
        }

        /// <summary>
        /// The index is not shifted here, unlike SetStyle and SetVisible.
        /// </summary>
        internal unsafe void SetStart (int index, double value) {
            Module1.SetStart(GetUGTheme3DRange(), index, value);
        }

        internal unsafe double GetStart (int index) {
            return Module1.GetStart(GetUGTheme3DRange(), index);
        }

        /// <summary>
        /// Writes the same native slot as SetStart(index + 1). Setting item 0's end to 50 also
        /// moves item 1's start to 50.
        /// </summary>
        internal unsafe void SetEnd (int index, double value) {
            Module1.SetStart(GetUGTheme3DRange(), index + 1, value);
        }

        /// <summary>
        /// Always equals GetStart(index + 1).
        /// </summary>
        internal unsafe double GetEnd (int index) {
            return Module1.GetStart(GetUGTheme3DRange(), index + 1);
        }

        /// <summary>
        /// Returns -1 when the list is gone after ClearHandle or when the item is absent.
        /// </summary>
        internal int IndexOfItems (Theme3DRangeItem item) {
            int indexOf = -1;
            List<Theme3DRangeItem> items = m_theme3DRangeItems;
            if (null != items) {
                indexOf = items.IndexOf(item);
            }
            return indexOf;
        }

        public unsafe RangeMode3D RangeMode {
            get {
                if (IsDisposed) {
                    throw new ObjectDisposedException("Theme3DRange", RS.GetString(RS.HasDisposed));
                }

                return SpaceConvertor.ToRangeMode3D(Module1.GetRangeMode(GetUGTheme3DRange()));
            }
        }

        public static Theme3DRange MakeDefault (DatasetVector dataset, string rangeExpression, RangeMode3D rangeMode, double rangeParameter, ColorGradientType colorGradientType) {
            return Theme3DRange.MakeDefault(dataset, rangeExpression, rangeMode, rangeParameter, colorGradientType, null);
        }

        public static Theme3DRange MakeDefault (DatasetVector dataset, string rangeExpression, RangeMode3D rangeMode, double rangeParameter) {
            // YellowRed is the default gradient.
            return Theme3DRange.MakeDefault(dataset, rangeExpression, rangeMode, rangeParameter, ColorGradientType.YellowRed, null);
        }

        /// <summary>
        /// The native items are cleared first, then each managed item is detached and the list
        /// emptied.
        /// </summary>
        public unsafe void Clear () {
            Module1.Clear(GetUGTheme3DRange());
            foreach (Theme3DRangeItem item in m_theme3DRangeItems) {
                item.ClearHandle();
            }
            m_theme3DRangeItems.Clear();
        }

        /// <summary>
        /// Ranges are half-open, from Start up to but not including End. With items 0 to 10 and 10
        /// to 20, a value of 10 gives index 1. The first match wins, and a value equal to the last
        /// End gives -1.
        /// </summary>
        public int IndexOf (double value) {
            int index = -1;
            for (int itemIndex = 0; itemIndex < Count; itemIndex++) {
                if (this[itemIndex].Start <= value && value < this[itemIndex].End) {
                    index = itemIndex; break;
                }
            }
            return index;
        }

        /// <summary>
        /// Produces, for example, {Count = 3, RangeExpression = "Pop"}. Quotes inside the
        /// expression are not escaped.
        /// </summary>
        public override string ToString () {
            StringBuilder sb = new StringBuilder();
            sb.Append("{Count = ");
            int count = Count;
            sb.Append(count.ToString(CultureInfo.CurrentCulture));
            sb.Append(", RangeExpression = ");
            sb.Append("\"");
            sb.Append(RangeExpression);
            sb.Append("\"");
            sb.Append("}");
            return sb.ToString();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool FromXML (string xml) {
            if (IsDisposed) {
                throw new ObjectDisposedException("Theme3DRange", RS.GetString(RS.HasDisposed));
            }

            if (null == xml) {
                throw new ArgumentNullException("xml", RS.GetString(RS.ArgumentIsNull));
            } else if (0 == xml.Trim().Length) {
                throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "xml");
            }
            bool isSucceed = base.FromXML(xml);
            if (isSucceed) {
                foreach (Theme3DRangeItem item in m_theme3DRangeItems) {
                    item.ClearHandle();
                }
                m_theme3DRangeItems = new System.Collections.Generic.List<Theme3DRangeItem>();
                ResetItems(false);
            }
            return isSucceed;
        }

        /// <summary>
        /// Returns the cached item object, so repeated reads give the same instance. An
        /// out-of-range index throws from List.
        /// </summary>
        public Theme3DRangeItem this [int index] {
            get {
                if (IsDisposed) {
                    throw new ObjectDisposedException("Theme3DRange", RS.GetString(RS.HasDisposed));
                }

                return m_theme3DRangeItems[index];
            }
        }
    }
}
