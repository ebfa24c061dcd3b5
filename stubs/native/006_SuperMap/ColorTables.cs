// Stands in for the absent native engine: its colour table (a list of RGBA values) and colour
// dictionary (RGBA values keyed by a number), kept in the shared value store.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using SuperMap.Data;

namespace UGC
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal unsafe partial struct OgdcColorTable
    {
        private long storage;

        private static List<uint> Items(OgdcColorTable* table)
        {
            List<uint> items = NativeStore.Get<List<uint>>(table, "Colors");
            if (items == null) NativeStore.Set(table, "Colors", items = new List<uint>());
            return items;
        }

        internal static OgdcColorTable* New() => NativeStore.Alloc<OgdcColorTable>();
        internal static void Delete(OgdcColorTable* table) => NativeStore.Free(table);
        internal static int GetSize(OgdcColorTable* table) => Items(table).Count;
        internal static uint GetAt(OgdcColorTable* table, int index) => Items(table)[index];
        internal static void SetAt(OgdcColorTable* table, int index, uint color) => Items(table)[index] = color;
        internal static int Add(OgdcColorTable* table, uint color) { Items(table).Add(color); return Items(table).Count - 1; }
        internal static void RemoveAll(OgdcColorTable* table) => Items(table).Clear();
        internal static void Copy(OgdcColorTable* target, OgdcColorTable* source) => NativeStore.Set(target, "Colors", new List<uint>(Items(source)));
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal unsafe partial struct OgdcColorDictTable
    {
        private long storage;

        private static SortedDictionary<double, uint> Items(OgdcColorDictTable* table)
        {
            SortedDictionary<double, uint> items = NativeStore.Get<SortedDictionary<double, uint>>(table, "Colors");
            if (items == null) NativeStore.Set(table, "Colors", items = new SortedDictionary<double, uint>());
            return items;
        }

        internal static OgdcColorDictTable* New() => NativeStore.Alloc<OgdcColorDictTable>();
        internal static void Delete(OgdcColorDictTable* table) => NativeStore.Free(table);
        internal static int GetSize(OgdcColorDictTable* table) => Items(table).Count;
        internal static bool Lookup(OgdcColorDictTable* table, double key, out uint color) => Items(table).TryGetValue(key, out color);
        internal static void SetAt(OgdcColorDictTable* table, double key, uint color) => Items(table)[key] = color;
        internal static double[] GetKeys(OgdcColorDictTable* table) => Items(table).Keys.ToArray();
    }
}

// A colour as the engine packs it: red in the low byte, then green, blue and alpha.
internal unsafe partial class Module1
{
    internal static uint constructRGBA(byte R, byte G, byte B, byte A) => (uint)(R | G << 8 | B << 16 | A << 24);
    internal static int getRValueRGBA(uint color) => (int)(color & 0xFF);
    internal static int getGValueRGBA(uint color) => (int)(color >> 8 & 0xFF);
    internal static int getBValueRGBA(uint color) => (int)(color >> 16 & 0xFF);
    internal static int getAValueRGBA(uint color) => (int)(color >> 24 & 0xFF);
}
