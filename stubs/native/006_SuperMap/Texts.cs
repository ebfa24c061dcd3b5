// Stands in for the absent native engine: its text geometries. A text keeps its sub-texts (each a
// block whose values sit in the shared value store) and their anchor points in a list.
using System;
using System.Collections.Generic;
using NativeLayouts;
using SuperMap.Data;

namespace UGC
{
    internal unsafe partial struct UGGeoText
    {
        private struct Sub { internal IntPtr Text; internal double X, Y, Z; }

        internal static List<IntPtr> Parts(void* text, string key)
        {
            List<IntPtr> parts = NativeStore.Get<List<IntPtr>>(text, key);
            if (parts == null) NativeStore.Set(text, key, parts = new List<IntPtr>());
            return parts;
        }

        /// <summary>A copy of the sub-text, at the given anchor.</summary>
        internal static void Add(void* text, string key, void* subText, double x, double y, double z)
        {
            void* copy = NativeStore.Alloc(64);
            NativeStore.CopyValues(subText, copy);
            NativeStore.Set(copy, "X", x);
            NativeStore.Set(copy, "Y", y);
            NativeStore.Set(copy, "Z", z);
            Parts(text, key).Add((IntPtr)copy);
        }

        internal static int GetSubTextCount(UGGeoText* text) => Parts(text, "SubTexts").Count;
        internal static void AddSubText(UGGeoText* text, UGSubText* subText, double x, double y) => Add(text, "SubTexts", subText, x, y, 0);
        internal static UGSubText* GetSubText(UGGeoText* text, int index) => (UGSubText*)Parts(text, "SubTexts")[index];
        internal static OgdcPoint2D GetPos(UGGeoText* text, int index)
        {
            void* sub = (void*)Parts(text, "SubTexts")[index];
            return new OgdcPoint2D { x = NativeStore.Get<double>(sub, "X"), y = NativeStore.Get<double>(sub, "Y") };
        }
        internal static void SetPos(UGGeoText* text, int index, double x, double y)
        {
            void* sub = (void*)Parts(text, "SubTexts")[index];
            NativeStore.Set(sub, "X", x);
            NativeStore.Set(sub, "Y", y);
        }
    }
}

namespace SuperMap.Data
{
    internal static unsafe partial class UGCTextPart3D
    {
        internal static int GetSubTextCount(UGC.UGGeoText3D* text) => UGC.UGGeoText.Parts(text, "SubTexts3D").Count;
        internal static void AddSubText(UGC.UGGeoText3D* text, UGC.UGSubText3D* subText, double x, double y, double z) => UGC.UGGeoText.Add(text, "SubTexts3D", subText, x, y, z);
        internal static UGC.UGSubText3D* GetSubTextPtr(UGC.UGGeoText3D* text, int index) => (UGC.UGSubText3D*)UGC.UGGeoText.Parts(text, "SubTexts3D")[index];
        internal static OgdcPoint3D GetPntPos(UGC.UGGeoText3D* text, int index)
        {
            void* sub = (void*)UGC.UGGeoText.Parts(text, "SubTexts3D")[index];
            return new OgdcPoint3D { x = NativeStore.Get<double>(sub, "X"), y = NativeStore.Get<double>(sub, "Y"), z = NativeStore.Get<double>(sub, "Z") };
        }
        internal static void SetPntPos(UGC.UGGeoText3D* text, int index, double x, double y, double z)
        {
            void* sub = (void*)UGC.UGGeoText.Parts(text, "SubTexts3D")[index];
            NativeStore.Set(sub, "X", x);
            NativeStore.Set(sub, "Y", y);
            NativeStore.Set(sub, "Z", z);
        }
    }

    internal static unsafe partial class MarshalUGCEntity
    {
        internal static int UGC_DeleteTextPart(UGC.UGGeoText* text, int index)
        {
            List<IntPtr> parts = UGC.UGGeoText.Parts(text, "SubTexts");
            if (index < 0 || index >= parts.Count) return 0;
            NativeStore.Free((void*)parts[index]);
            parts.RemoveAt(index);
            return 1;
        }
    }
}
