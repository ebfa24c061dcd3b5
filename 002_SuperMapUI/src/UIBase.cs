/*
 * Holds shared drawing constants: a default colour, the largest symbol ID, and SymbolMarker sizes.
 * Those sizes set marker bounds to a 50000-unit square with half-size 25000, and map-available
 * bounds to a MAP_VIEWBOUNDS square.
 */
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.UI
{
    internal class UIBase
    {
        internal static readonly Color DEFAULT_COLOR = Color.FromArgb(13, 80, 143);
        internal static readonly int MAX_SYMBOL_ID = int.MaxValue;

        internal class SymbolMarker
        {
            internal static int MAP_VIEWBOUNDS = 100;
            internal static int SMALL_VIEW_SIZE = 400;
            internal static int GREAT_VIEW_SIZE = 630;
            internal static readonly int SYMBOL_INTER_SIZE = 50000;
            internal static readonly int SYMBOL_HALF_SIZE = 25000;
            internal static readonly Rectangle2D MARKERBOUDS = new Rectangle2D(0d, 0d, SYMBOL_INTER_SIZE, SYMBOL_INTER_SIZE);
            /// <summary>
            /// The rectangle is built once when the type initialises, so later changes to the
            /// writable MAP_VIEWBOUNDS do not reach it.
            /// </summary>
            internal static readonly Rectangle2D MAPAVAILABLEBOUNDS = new Rectangle2D(0d, 0d, MAP_VIEWBOUNDS, MAP_VIEWBOUNDS);
        }
    }
}
