// Stands in for the absent native engine (generated from the calls in this part's code): the types and
// entries it calls. Plain behaviour: objects are zeroed blocks, getters return what setters stored,
// and the engine's own work returns an empty result or its failure code.
#pragma warning disable CS0649, CS0169, CS0108, CS0114, CS0414
using System;
using System.Runtime.InteropServices;
using SuperMap.Data;

namespace NativeLayouts
{
    internal enum ImgColorSpace
    {
        RGB,
        RGBA,
        CMY,
        CMYK,
        YIQ,
        YUV,
        YCC,
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct LayoutBlock074
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct NativeLinkItems
    {
        private long storage;
        internal static global::NativeLayouts.NativeLinkItems* New() => (global::NativeLayouts.NativeLinkItems*)NativeStore.Alloc(sizeof(global::NativeLayouts.NativeLinkItems));
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct OGDCCharset
    {
        private long storage;
        // The second names are the same codes under the spellings other callers use.
        internal enum Charset
        {
            charsetOEM,
            charsetANSI,
            charsetDefault,
            charsetSymbol,
            charsetIA5,
            charsetIA5German,
            charsetIA5Swedish,
            charsetIA5Norwegian,
            charsetUTF7,
            charsetMac,
            charsetISO2022JP,
            charsetShiftJIS,
            charsetHangeul,
            charsetJohab,
            charsetKorean,
            charsetUnicode,
            charsetGB18030,
            charsetCyrillic,
            charsetTraditionalChinese,
            charsetWindows1252,
            charsetGreek,
            charsetTurkish,
            charsetVietnamese,
            charsetHebrew,
            charsetArabic,
            charsetBaltic,
            charsetRussian,
            charsetThai,
            charsetEE,
            charsetUTF8,
            CHARSET_UTF8 = charsetUTF8,
            OEM = charsetOEM,
            Ansi = charsetANSI,
            Default = charsetDefault,
            Symbol = charsetSymbol,
            IA5 = charsetIA5,
            IA5German = charsetIA5German,
            IA5Swedish = charsetIA5Swedish,
            IA5Norwegian = charsetIA5Norwegian,
            UTF7 = charsetUTF7,
            Mac = charsetMac,
            ISO2022JP2 = charsetISO2022JP,
            ShiftJIS = charsetShiftJIS,
            Hangeul = charsetHangeul,
            Johab = charsetJohab,
            Korean = charsetKorean,
            Unicode = charsetUnicode,
            GB18030 = charsetGB18030,
            Cyrillic = charsetCyrillic,
            ChineseBig5 = charsetTraditionalChinese,
            Windows1252 = charsetWindows1252,
            Greek = charsetGreek,
            Turkish = charsetTurkish,
            Vietnamese = charsetVietnamese,
            Hebrew = charsetHebrew,
            Arabic = charsetArabic,
            Baltic = charsetBaltic,
            Russian = charsetRussian,
            Thai = charsetThai,
            EastEurope = charsetEE,
            UTF8 = charsetUTF8,
        }

    }

    internal unsafe partial struct OgdcFieldInfo
    {
        internal enum FieldSign
        {
            NodeID,
            FNode,
            TNode,
            EdgeID,
            SMID,
            SMGeometry,
        }

        internal enum FieldType
        {
            Boolean,
            Byte,
            Int16,
            Int32,
            Int64,
            Single,
            Double,
            DateTime,
            DateTime15,
            DateTime16,
            Binary,
            BlobBin,
            Grid,
            Char,
            Memo,
            Text,
            WideChar,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct OgdcJoinItem
    {
        private long storage;
        internal static string GetForeignTable(global::NativeLayouts.OgdcJoinItem* Handle) => NativeStore.Get<string>(Handle, "ForeignTable");
        internal static string GetJoinFilter(global::NativeLayouts.OgdcJoinItem* Handle) => NativeStore.Get<string>(Handle, "JoinFilter");
        internal static global::NativeLayouts.OgdcJoinItem.JoinType GetJoinType(global::NativeLayouts.OgdcJoinItem* Handle) => NativeStore.Get<global::NativeLayouts.OgdcJoinItem.JoinType>(Handle, "JoinType");
        internal static string GetName(global::NativeLayouts.OgdcJoinItem* Handle) => NativeStore.Get<string>(Handle, "Name");
        internal static global::NativeLayouts.OgdcJoinItem* New() => (global::NativeLayouts.OgdcJoinItem*)NativeStore.Alloc(sizeof(global::NativeLayouts.OgdcJoinItem));
        internal static void SetForeignTable(global::NativeLayouts.OgdcJoinItem* Handle, string value) { NativeStore.Set(Handle, "ForeignTable", value); }
        internal static void SetJoinFilter(global::NativeLayouts.OgdcJoinItem* Handle, string value) { NativeStore.Set(Handle, "JoinFilter", value); }
        internal static void SetJoinType(global::NativeLayouts.OgdcJoinItem* Handle, global::NativeLayouts.OgdcJoinItem.JoinType p1) { NativeStore.Set(Handle, "JoinType", p1); }
        internal static void SetName(global::NativeLayouts.OgdcJoinItem* Handle, string value) { NativeStore.Set(Handle, "Name", value); }
        internal enum JoinType
        {
            INNER_JOIN,
            LEFT_JOIN,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct OgdcLinkItem
    {
        private long storage;
        internal static global::UGC.UGDsConnection* GetConnection(global::NativeLayouts.OgdcLinkItem* pLinkItem) => NativeStore.Child<global::UGC.UGDsConnection>(pLinkItem, "Connection");
        internal static string[] GetForeignKeys(global::NativeLayouts.OgdcLinkItem* Handle) => NativeStore.Get<string[]>(Handle, "ForeignKeys");
        internal static string GetForeignTable(global::NativeLayouts.OgdcLinkItem* Handle) => NativeStore.Get<string>(Handle, "ForeignTable");
        internal static string[] GetLinkFields(global::NativeLayouts.OgdcLinkItem* Handle) => NativeStore.Get<string[]>(Handle, "LinkFields");
        internal static string GetLinkFilter(global::NativeLayouts.OgdcLinkItem* Handle) => NativeStore.Get<string>(Handle, "LinkFilter");
        internal static string GetName(global::NativeLayouts.OgdcLinkItem* Handle) => NativeStore.Get<string>(Handle, "Name");
        internal static string[] GetPrimaryKeys(global::NativeLayouts.OgdcLinkItem* Handle) => NativeStore.Get<string[]>(Handle, "PrimaryKeys");
        internal static global::NativeLayouts.OgdcLinkItem* New() => (global::NativeLayouts.OgdcLinkItem*)NativeStore.Alloc(sizeof(global::NativeLayouts.OgdcLinkItem));
        internal static void SetForeignKeys(global::NativeLayouts.OgdcLinkItem* Handle, string[] value) { NativeStore.Set(Handle, "ForeignKeys", value); }
        internal static void SetForeignTable(global::NativeLayouts.OgdcLinkItem* Handle, string value) { NativeStore.Set(Handle, "ForeignTable", value); }
        internal static void SetLinkFields(global::NativeLayouts.OgdcLinkItem* Handle, string[] value) { NativeStore.Set(Handle, "LinkFields", value); }
        internal static void SetLinkFilter(global::NativeLayouts.OgdcLinkItem* Handle, string value) { NativeStore.Set(Handle, "LinkFilter", value); }
        internal static void SetName(global::NativeLayouts.OgdcLinkItem* Handle, string value) { NativeStore.Set(Handle, "Name", value); }
        internal static void SetPrimaryKeys(global::NativeLayouts.OgdcLinkItem* Handle, string[] value) { NativeStore.Set(Handle, "PrimaryKeys", value); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct OgdcQueryDef
    {
        private long storage;
        internal enum CursorType
        {
            CT_DYNAMIC,
            CT_STATIC,
        }

    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct OgdcRect
    {
        private long storage;
        internal global::NativeLayouts.OgdcRect* Construct() => (global::NativeLayouts.OgdcRect*)NativeStore.Alloc(sizeof(global::NativeLayouts.OgdcRect));
        internal void Dispose() { }
        internal int GetHeight() { fixed (global::NativeLayouts.OgdcRect* self = &this) return NativeStore.Get<int>(self, "Height"); }
        internal int GetWidth() { fixed (global::NativeLayouts.OgdcRect* self = &this) return NativeStore.Get<int>(self, "Width"); }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct OgdcTime
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct OgdcUnicodeString
    {
        private long storage;
    }

    internal enum PixelFormat
    {
        Bit1,
        Bit4,
        UBit8,
        Bit16,
        RGB,
        RGBA,
        Bit64,
        UBit32,
        Bit32,
        Bit8,
        UBit16,
        Single,
        Double,
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoCompound
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGGeoLine
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGStyle
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UGSubText
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct OgdcJoinItemArray
    {
        private long storage;
        internal static global::NativeLayouts.OgdcJoinItemArray* New() => (global::NativeLayouts.OgdcJoinItemArray*)NativeStore.Alloc(sizeof(global::NativeLayouts.OgdcJoinItemArray));
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct OgdcFieldInfoArray
    {
        private long storage;
    }

    internal enum tagSM_ENUM_STOCK_GRADIENT_SET_STYLE
    {
        GRADIENTSET_STYLE_BLACK_WHITE,
        GRADIENTSET_STYLE_RED_WHITE,
        GRADIENTSET_STYLE_GREEN_WHITE,
        GRADIENTSET_STYLE_BLUE_WHITE,
        GRADIENTSET_STYLE_YELLOW_WHITE,
        GRADIENTSET_STYLE_PURPLE_WHITE,
        GRADIENTSET_STYLE_CYAN_WHITE,
        GRADIENTSET_STYLE_RED_BLACK,
        GRADIENTSET_STYLE_GREEN_BLACK,
        GRADIENTSET_STYLE_BLUE_BLACK,
        GRADIENTSET_STYLE_YELLOW_BLACK,
        GRADIENTSET_STYLE_PURPLE_BLACK,
        GRADIENTSET_STYLE_CYAN_BLACK,
        GRADIENTSET_STYLE_YELLOW_RED,
        GRADIENTSET_STYLE_YELLOW_GREEN,
        GRADIENTSET_STYLE_YELLOW_BLUE,
        GRADIENTSET_STYLE_GREEN_BLUE,
        GRADIENTSET_STYLE_GREEN_RED,
        GRADIENTSET_STYLE_BLUE_RED,
        GRADIENTSET_STYLE_PURPLE_RED,
        GRADIENTSET_STYLE_PURPLE_BLUE,
        GRADIENTSET_STYLE_CYAN_BLUE,
        GRADIENTSET_STYLE_CYAN_GREEN,
        GRADIENTSET_STYLE_RAINBOW,
        GRADIENTSET_STYLE_GREEN_ORANGE_VIOLET,
        GRADIENTSET_STYLE_TERRAIN,
        GRADIENTSET_STYLE_SPECTRUM,
    }

}

namespace NativeLayouts2
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct BlockIj
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct BlockIm
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct BlockIn
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct BlockZ
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct CedarBlock
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct ContainerBaseEc
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct ContainerBaseEf
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct ContainerBaseEg
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct ContainerBaseEi
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct ContainerBaseR
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct ContainerBaseS
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct ContainerBaseV
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct ContainerEc
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct ContainerEf
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct ContainerEg
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct ContainerEi
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct ContainerEo
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct ContainerH
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct ContainerK
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct ContainerO
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct ContainerR
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct ContainerS
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct ContainerV
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct DeltaChunk
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct HarborChunk
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct NativeBlock062
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct NativeBlock072
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct NativeObject
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct NovaChunk
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct SizedNativeBlock031
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct SizedNativeBlock036
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct SizedNativeBlock038
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct SizedNativeBlock044
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct SizedNativeBlock045
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct SizedNativeBlock059
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct SizedNativeBlock060
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct SizedNativeBlock061
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct SizedNativeBlock065
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct SizedNativeBlock112
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct SizedNativeBlock114
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct SizedNativeBlock116
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct SizedNativeBlock120
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct SizedNativeBlock122
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct SizedNativeBlock124
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct SizedNativeBlock126
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct SizedNativeBlock128
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct SizedNativeBlock131
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct UnicodeStringVector
    {
        private long storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe partial struct ts
    {
        private long storage;
    }

}

