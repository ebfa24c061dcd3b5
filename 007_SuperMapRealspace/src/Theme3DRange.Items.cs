using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Realspace {
    public partial class Theme3DRange {
        /// <summary>
        /// Detaches the old item wrappers and builds one per native range, each over its native
        /// style; with setDefaultCaptions the items get "start - end" captions.
        /// </summary>
        private void ResetItems (bool setDefaultCaptions) {
            // The old wrappers are detached before the list is dropped. A caller still holding one
            // keeps a detached item.
            foreach (Theme3DRangeItem item in m_theme3DRangeItems) {
                item.ClearHandle();
            }
            m_theme3DRangeItems.Clear();
            // Read once from the native theme. Wrappers carry no index, so their list position
            // lines up with the native range order.
            int count = Count;
            for (int i = 0; i < count; i++) {
                m_theme3DRangeItems.Add(new Theme3DRangeItem(this));
            }
            // Runs only after the list holds all count items, because it attaches each item to its
            // range's style.
            ResetItemStyleugcHandle();
            if (setDefaultCaptions) {
                SetDefaultCaptions();
            }
        }

        internal unsafe string GetCaption (int index) {
            // Managed indexes are zero-based and the native calls take index + 1. Item 0 is native
            // range 1, and item 2 is native range 3.
            return Module1.GetTheme3DRangeCaption(GetUGTheme3DRange(), index + 1);
        }

        internal unsafe void SetCaption (int index, string caption) {
            Module1.SetTheme3DRangeCaption(GetUGTheme3DRange(), index + 1, caption);
        }

        internal unsafe bool GetModellingStyleEnabled (int index) {
            // Any nonzero native value reads as true.
            return Module1.IsTheme3DRangeModellingStyleEnabled(GetUGTheme3DRange(), index + 1) != 0;
        }

        internal unsafe void SetModellingStyleEnabled (int index, bool isEnabled) {
            // Convert.ToByte gives 1 for true and 0 for false.
            Module1.SetTheme3DRangeModellingStyleEnabled(GetUGTheme3DRange(), index + 1, Convert.ToByte(isEnabled));
        }

        /// <summary>
        /// 分段专题图子项的个数。
        /// </summary>
        public unsafe int Count {
            get {
                return Module1.GetTheme3DRangeCount(GetUGTheme3DRange());
            }
        }

        /// <summary>
        /// 分段字段表达式。
        /// </summary>
        public unsafe string RangeExpression {
            get {
                return Module1.GetTheme3DRangeExpression(GetUGTheme3DRange());
            }
            set {
                if (null == value) {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                Module1.SetTheme3DRangeExpression(GetUGTheme3DRange(), value);
            }
        }

        /// <summary>
        /// 根据分段表达式、分段模式、分段参数、配色方案和连接项创建默认的分段专题图；引擎未能生成时返回 null。
        /// </summary>
        public static unsafe Theme3DRange MakeDefault (DatasetVector dataset, string rangeExpression, RangeMode3D rangeMode, double rangeParameter, ColorGradientType colorGradientType, JoinItems joinItems) {
            // Checked in order: a null dataset, a disposed dataset, then a null expression.
            // joinItems may be null and is passed as a null pointer.
            if (null == dataset) {
                throw new ArgumentNullException("dataset", RS.GetString(RS.ArgumentIsNull));
            }
            if (null == dataset.ugcHandle) {
                throw new ObjectDisposedException("dataset", RS.GetString(RS.HasDisposed));
            }
            if (null == rangeExpression) {
                throw new ArgumentNullException("rangeExpression", RS.GetString(RS.ArgumentIsNull));
            }
            UGC.UGTheme3DRange* pTheme = Module1.MakeDefaultTheme3DRange(dataset.ugcHandle, rangeExpression, SpaceConvertor.ToUGClass3DType(rangeMode), rangeParameter, (int)colorGradientType, null == joinItems ? null : joinItems.ugcHandle);
            // An engine failure gives null, not an exception.
            if (null == pTheme) {
                return null;
            }
            // true makes the new wrapper own the native theme. Captions are set only after the
            // wrapper exists.
            Theme3DRange theme = new Theme3DRange(pTheme, true);
            theme.SetDefaultCaptions();
            return theme;
        }
    }
}
