// Stands in for the absent native engine: an image's size and 32-bit ARGB pixels kept in the
// shared value store, and the typed symbol entries whose results the callers take through "var".
// A symbol library, its groups and a line or fill symbol's bases are containers: they hold what is
// put in them (copies, as the engine keeps). Reading and writing library files stays the engine's.
using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace UGC
{
    internal unsafe partial struct UGImageData
    {
        internal static UGImageData* New() => (UGImageData*)NativeStore.Alloc(sizeof(UGImageData));
        internal static void SetSize(UGImageData* image, int width, int height) { NativeStore.Set(image, "Width", width); NativeStore.Set(image, "Height", height); }
        internal static int GetWidth(UGImageData* image) => NativeStore.Get<int>(image, "Width");
        internal static int GetHeight(UGImageData* image) => NativeStore.Get<int>(image, "Height");
        internal static int[] GetPixels(UGImageData* image) => NativeStore.Get<int[]>(image, "Pixels");
        internal static void SetPixels(UGImageData* image, int[] pixels) => NativeStore.Set(image, "Pixels", pixels);
    }

    internal unsafe partial struct SymbolLibrary
    {
        /// <summary>Keeps a copy of the symbol in the group; its own ID when free, else the next one.</summary>
        internal static int AddSymbol(UGSymbolLib* library, UGSymbol* symbol, UGSymbolGroup* group)
        {
            UGSymbol* copy = SymbolObj.Clone(symbol);
            int id = NativeStore.Get<int>(symbol, "ID");
            if (id <= 0 || FindSymbol(library, id) != null) id = GetSymbolMaxID(library) + 1;
            NativeStore.Set(copy, "ID", id);
            Symbols(library).Add((IntPtr)copy);
            IDs(group).Add(id);
            return id;
        }

        /// <summary>The symbols a library holds, in the order they came; each keeps its ID.</summary>
        internal static List<IntPtr> Symbols(UGSymbolLib* library) => NativeStore.List<IntPtr>(library, "Symbols");

        /// <summary>The IDs of the symbols a group holds, in order.</summary>
        internal static List<int> IDs(UGSymbolGroup* group) => NativeStore.List<int>(group, "SymbolIDs");

        /// <summary>The group, at or under the given one, that holds the ID; null for none.</summary>
        internal static UGSymbolGroup* GroupOf(UGSymbolGroup* group, int id)
        {
            if (IDs(group).Contains(id)) return group;
            foreach (IntPtr child in global::Module1.ChildGroups(group))
            {
                UGSymbolGroup* found = GroupOf((UGSymbolGroup*)child, id);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>A copy of a group and all under it, for a library made the copy of another.</summary>
        internal static IntPtr CopyGroup(IntPtr group)
        {
            UGSymbolGroup* copy = NativeStore.Alloc<UGSymbolGroup>();
            NativeStore.Set(copy, "Name", NativeStore.Get<string>((void*)group, "Name"));
            IDs(copy).AddRange(IDs((UGSymbolGroup*)group));
            foreach (IntPtr child in global::Module1.ChildGroups((UGSymbolGroup*)group)) global::Module1.ChildGroups(copy).Add(CopyGroup(child));
            return (IntPtr)copy;
        }

        /// <summary>Moves count items of a list from index to the end of another; false when the range runs out.</summary>
        internal static bool Move<T>(List<T> from, int index, int count, List<T> to)
        {
            if (index < 0 || count < 0 || index + count > from.Count) return false;
            to.AddRange(from.GetRange(index, count));
            from.RemoveRange(index, count);
            return true;
        }

        /// <summary>The bases (sub-lines, sub-fills) a line or fill symbol holds, in order.</summary>
        internal static List<IntPtr> Bases(void* symbol) => NativeStore.List<IntPtr>(symbol, "Bases");

        /// <summary>Keeps a copy of the base at the index.</summary>
        internal static int InsertBase(void* symbol, int index, void* symbolBase)
        {
            if (symbolBase == null || index < 0 || index > Bases(symbol).Count) return 0;
            void* copy = NativeStore.Alloc(8);
            NativeStore.CopyValues(symbolBase, copy);
            Bases(symbol).Insert(index, (IntPtr)copy);
            return 1;
        }

        internal static byte RemoveBase(void* symbol, int index)
        {
            if (index < 0 || index >= Bases(symbol).Count) return 0;
            NativeStore.Free((void*)Bases(symbol)[index]);
            Bases(symbol).RemoveAt(index);
            return 1;
        }

        internal static void* GetBase(void* symbol, int index) => index >= 0 && index < Bases(symbol).Count ? (void*)Bases(symbol)[index] : null;

        /// <summary>A new engine symbol of the given kind.</summary>
        internal static T* New<T>(SymbolType type) where T : unmanaged
        {
            T* symbol = NativeStore.Alloc<T>();
            NativeStore.Set(symbol, "SymbolType", (int)type);
            return symbol;
        }
    }

    internal unsafe partial struct MarkerLibrary
    {
        internal static UGMarkerSymStroke* GetStroke(UGMarkerSymbol* marker, int index) => null;
    }

    internal unsafe partial struct UGFillSymbol
    {
        internal static UGFillSymbolBase* GetAtomicSymbol(UGFillSymbol* fill, int index) => (UGFillSymbolBase*)SymbolLibrary.GetBase(fill, index);
        internal static UGFillSymbolBase* Get(UGFillSymbol* fill, int index) => (UGFillSymbolBase*)SymbolLibrary.GetBase(fill, index);
    }
}
