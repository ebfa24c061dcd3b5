// Stands in for the absent map object model: called members only, written from their callers.
// Each theme holds the items put in it.
using System.Collections.Generic;
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    /// <summary>A theme made of a list of items.</summary>
    public abstract class ThemeItems<T> : Theme
    {
        private readonly List<T> m_items = new List<T>();

        public int Count => m_items.Count;

        public T this[int index] => m_items[index];

        public void Add(T item)
        {
            m_items.Add(item);
        }
    }

    public class ThemeUnique : ThemeItems<ThemeUniqueItem>
    {
        public override ThemeType Type => ThemeType.Unique;
    }

    public class ThemeRange : ThemeItems<ThemeRangeItem>
    {
        public override ThemeType Type => ThemeType.Range;
    }

    public class ThemeGridUnique : ThemeItems<ThemeGridUniqueItem>
    {
        public override ThemeType Type => ThemeType.GridUnique;
    }

    public class ThemeGridRange : ThemeItems<ThemeGridRangeItem>
    {
        public override ThemeType Type => ThemeType.GridRange;
    }

    public class ThemeGraph : ThemeItems<ThemeGraphItem>
    {
        public override ThemeType Type => ThemeType.Graph;
    }

    public class ThemeLabel : Theme
    {
        public override ThemeType Type => ThemeType.Label;

        /// <summary>The labels of a matrix label theme; null otherwise.</summary>
        public ThemeLabel[,] Labels { get; set; }

        /// <summary>The one mixed text style all labels take; null when none.</summary>
        public object UniformMixedStyle { get; set; }

        public List<ThemeLabelUniqueItem> UniqueItems { get; } = new List<ThemeLabelUniqueItem>();

        public List<ThemeLabelRangeItem> RangeItems { get; } = new List<ThemeLabelRangeItem>();
    }

    /// <summary>What every theme item has: a caption and whether it shows.</summary>
    public abstract class ThemeItem
    {
        public string Caption { get; set; } = string.Empty;

        public bool IsVisible { get; set; } = true;
    }

    public class ThemeUniqueItem : ThemeItem
    {
        public GeoStyle Style { get; set; }
    }

    public class ThemeRangeItem : ThemeItem
    {
        public GeoStyle Style { get; set; }
    }

    public class ThemeLabelUniqueItem : ThemeItem
    {
        public TextStyle Style { get; set; }
    }

    public class ThemeLabelRangeItem : ThemeItem
    {
        public TextStyle Style { get; set; }
    }

    public class ThemeGridUniqueItem : ThemeItem
    {
        public Color Color { get; set; }
    }

    public class ThemeGridRangeItem : ThemeItem
    {
        public Color Color { get; set; }
    }

    public class ThemeGraphItem : ThemeItem
    {
        public GeoStyle UniformStyle { get; set; }
    }
}
