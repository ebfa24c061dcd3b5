// Stands in for the absent map object model: called members only, written from their callers.
using System;

namespace SuperMap.Mapping
{
    /// <summary>The kinds of thematic map; two kinds are also spelled with a lower-case second word.</summary>
    public enum ThemeType
    {
        Unknown,
        Unique,
        Range,
        Label,
        Graph,
        GraduatedSymbol,
        DotDensity,
        GridUnique,
        GridRange,
        Custom,
        Graduatedsymbol = GraduatedSymbol,
        Dotdensity = DotDensity,
    }

    /// <summary>The base of the thematic settings a layer draws with.</summary>
    public abstract class Theme
    {
        /// <summary>Joins the two ends in a range item's default caption.</summary>
        internal const string String_ForThemeRangeMiddleItem = " - ";

        /// <summary>Raised when the theme's items are made again from its settings.</summary>
        public event EventHandler ThemeReseted;

        public abstract ThemeType Type { get; }
    }
}
