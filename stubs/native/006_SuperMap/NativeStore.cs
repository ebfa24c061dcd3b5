// Stands in for the absent native engine: the blocks it allocates and one small store of the values
// its setters keep, keyed by handle and name, shared by the stand-ins of every part.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    internal static unsafe class NativeStore
    {
        private static readonly Dictionary<IntPtr, Dictionary<string, object>> values = new Dictionary<IntPtr, Dictionary<string, object>>();
        private static readonly HashSet<IntPtr> live = new HashSet<IntPtr>();

        /// <summary>The engine's own settings, those it keeps for no object (environment, log).</summary>
        internal static readonly void* Engine = Alloc(8);

        /// <summary>A fresh zeroed block of the given size, as the engine's constructors return.</summary>
        internal static void* Alloc(int size)
        {
            size = Math.Max(size, 8);
            byte* block = (byte*)Marshal.AllocHGlobal(size);
            for (int i = 0; i < size; i++) block[i] = 0;
            lock (values) live.Add((IntPtr)block);
            return block;
        }

        internal static T* Alloc<T>() where T : unmanaged => (T*)Alloc(sizeof(T));

        /// <summary>The sub-object of the given name a native object owns: made (a zeroed block)
        /// on first use, the same block after that.</summary>
        internal static T* Child<T>(void* parent, string name) where T : unmanaged
        {
            IntPtr child = Get<IntPtr>(parent, name);
            if (child == IntPtr.Zero && parent != null) Set(parent, name, child = (IntPtr)Alloc(sizeof(T)));
            return (T*)child;
        }

        /// <summary>The list of the given name a native object holds: made empty on first use, the
        /// same list after that.</summary>
        internal static List<T> List<T>(void* owner, string name)
        {
            List<T> list = Get<List<T>>(owner, name);
            if (list == null) Set(owner, name, list = new List<T>());
            return list;
        }

        /// <summary>The engine string of the given name a native object owns (a sub-object, see Child),
        /// holding the text the setter of that name stored; empty when none was.</summary>
        internal static NativeLayouts.OgdcUnicodeString* String(void* owner, string name)
        {
            var str = Child<NativeLayouts.OgdcUnicodeString>(owner, name + "String");
            Set(str, "Text", Get<string>(owner, name) ?? string.Empty);
            return str;
        }

        /// <summary>The characters of an engine string, in a block the string keeps until they are
        /// asked for again. A string never assigned (or a null one) is empty, not a null pointer.</summary>
        internal static char* Chars(NativeLayouts.OgdcUnicodeString* str)
        {
            string text = Get<string>(str, "Text") ?? string.Empty;
            char* chars = (char*)Alloc((text.Length + 1) * 2);
            for (int i = 0; i < text.Length; i++) chars[i] = text[i];
            Free((void*)Get<IntPtr>(str, "Chars"));
            Set(str, "Chars", (IntPtr)chars);
            return chars;
        }

        /// <summary>Frees a block and forgets what was stored for it. A block that is not a live
        /// one of this store (freed already, or never allocated here) is left alone.</summary>
        internal static void Free(void* block)
        {
            if (block == null) return;
            lock (values)
            {
                if (!live.Remove((IntPtr)block)) return;
                values.Remove((IntPtr)block);
            }
            Marshal.FreeHGlobal((IntPtr)block);
        }

        /// <summary>What the setter of this name stored for the handle, else the default.</summary>
        internal static T Get<T>(void* handle, string name, T otherwise = default)
        {
            lock (values)
            {
                if (!values.TryGetValue((IntPtr)handle, out var named) || !named.TryGetValue(name, out var value)) return otherwise;
                if (value is T typed) return typed;
                // A value stored as one enum or number and read as another keeps its number.
                Type target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
                if (value != null && (value is Enum || value.GetType().IsPrimitive) && (target.IsEnum || target.IsPrimitive))
                {
                    object number = Convert.ChangeType(value, target.IsEnum ? Enum.GetUnderlyingType(target) : target);
                    return (T)(target.IsEnum ? Enum.ToObject(target, number) : number);
                }
                return otherwise;
            }
        }

        /// <summary>Gives the second block every value stored for the first, as a copy does.</summary>
        internal static void CopyValues(void* from, void* to)
        {
            lock (values)
            {
                if (from != null && values.TryGetValue((IntPtr)from, out var named)) values[(IntPtr)to] = new Dictionary<string, object>(named);
                else values.Remove((IntPtr)to);
            }
        }

        internal static void Set<T>(void* handle, string name, T value)
        {
            lock (values)
            {
                if (!values.TryGetValue((IntPtr)handle, out var named)) values[(IntPtr)handle] = named = new Dictionary<string, object>();
                named[name] = value;
            }
        }
    }
}
