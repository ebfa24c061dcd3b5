// Stands in for the absent layout object model (namespace SuperMap.Layout): called members only,
// written from their callers. Laying out and drawing a page is the engine's work: nothing is drawn.
using SuperMap.Data;

namespace SuperMap.Layout
{
    /// <summary>A print layout: a page holding maps and other elements.</summary>
    public class MapLayout
    {
        /// <summary>Writing the layout's description is the engine's work: nothing is written.</summary>
        public string ToXML()
        {
            return string.Empty;
        }

        /// <summary>Reading a layout's description is the engine's work: nothing is read.</summary>
        public bool FromXML(string xml)
        {
            return false;
        }

        /// <summary>Layout units, like logical units, are tenths of a millimetre on the page.</summary>
        public Point2D LogicalToLayout(Point2D point)
        {
            return point;
        }

        public Point2D LayoutToLogical(Point2D point)
        {
            return point;
        }
    }
}
