/*
 * Wraps a SymbolLine so that an editor can change its stacked line bases through the ISymbolModel
 * members: deleting, reordering, copying and retyping a base by index, each passed on to the
 * SymbolLine. Static helpers draw previews. DrawRootLine draws any symbol line across the middle
 * of a new bitmap. DrawLineBase builds a temporary one-base line of a given base type and draws it
 * through DrawRootLine. DrawLineBaseWithName paints that preview with a caption onto a Graphics.
 * When a base changes between width classes from CheckSpesialType, ChangeItemType rescales its
 * VerticalLength by the ratio of the two classes.
 */
using System;
using System.Drawing;

namespace SuperMap.UI
{
    internal class SymbolLineModel : SuperMap.UI.ISymbolModel
    {
        /// <summary>
        /// The symbol being edited. It stays null if the constructor gets null or if the Symbol
        /// setter gets something other than a SymbolLine. The index methods below then throw
        /// NullReferenceException.
        /// </summary>
        private SuperMap.Data.SymbolLine m_symbolLine;
        /// <summary>
        /// Only stored and returned through the Resources property; no code in this class reads it.
        /// </summary>
        private SuperMap.Data.Resources m_resources;

        public SymbolLineModel(SuperMap.Data.SymbolLine symbolLine)
        {
            m_symbolLine = symbolLine;
        }

        public SuperMap.Data.SymbolLine SymbolLine
        {
            get
            {
                return m_symbolLine;
            }
            set
            {
                m_symbolLine = value;
            }
        }

        /// <summary>
        /// Only Width and Height of bounds are used; X and Y are ignored. The line runs at half
        /// height, so bounds of 100x30 draw from (0,15) to (100,15) with a default GeoStyle. A null
        /// symbol gives a blank bitmap. An exception is shown through TraceMessage.Show and the
        /// bitmap is still returned. The caller owns the bitmap and must dispose it.
        /// </summary>
        public static System.Drawing.Bitmap DrawRootLine(SuperMap.Data.SymbolLine symbolLine, Rectangle bounds)
        {
            Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height);
            try
            {
                if (symbolLine != null)
                {
                    SuperMap.Data.Point2Ds ptLineStyle = new SuperMap.Data.Point2Ds(new SuperMap.Data.Point2D[] { 
						new SuperMap.Data.Point2D(0, bounds.Height/2), 
						new SuperMap.Data.Point2D(bounds.Width, bounds.Height/2) });
                    symbolLine.Draw(bitmap, ptLineStyle, new SuperMap.Data.GeoStyle());
                }
            }
            catch (System.Exception e)
            {
                TraceMessage.Show(e);
            }
            return bitmap;
        }

        /// <summary>
        /// Every preview base uses the pattern {40, 40, 40, 40} and a VerticalLength of 15. The two
        /// branches below override that length, and set Code, for the listed marker types and for
        /// None or SimpleLine.
        /// </summary>
        public static System.Drawing.Bitmap DrawLineBase(SuperMap.Data.SymbolLineBaseType baseType, Rectangle bounds)
        {
            SuperMap.Data.SymbolLine symbolLine = new SuperMap.Data.SymbolLine();
            SuperMap.Data.SymbolLineBase lineBase = new SuperMap.Data.SymbolLineBase(new int[] { 40, 40, 40, 40 }, baseType);
            lineBase.VerticalLength = 15;

            // The six marker-line types here get VerticalLength 32 and Code 65 instead of the
            // default of 15.
            if (baseType == SuperMap.Data.SymbolLineBaseType.MarkerLineAcc ||
                baseType == SuperMap.Data.SymbolLineBaseType.MarkerLineAccient ||
                baseType == SuperMap.Data.SymbolLineBaseType.MarkerLineArrowAcc ||
                baseType == SuperMap.Data.SymbolLineBaseType.MarkerLineArrowDblAcc ||
                baseType == SuperMap.Data.SymbolLineBaseType.MarkerLineArrowDblAccient ||
                baseType == SuperMap.Data.SymbolLineBaseType.MarkerLineArrowSglAccient)
            {
                lineBase.VerticalLength = 32;
                lineBase.Code = 65;
            }
            else if (baseType == SuperMap.Data.SymbolLineBaseType.None || baseType == SuperMap.Data.SymbolLineBaseType.SimpleLine)
            {
                lineBase.VerticalLength = 32;
                lineBase.Code = 0;
            }

            symbolLine.Add(lineBase);

            Bitmap bitmap = DrawRootLine(symbolLine, bounds);

            // The temporary line is disposed once DrawRootLine has returned. The bitmap is the
            // only result that is kept.
            symbolLine.Dispose();

            return bitmap;
        }

        /// <summary>
        /// For types other than SimpleLine and None, the preview fills the top half of bounds and
        /// the caption sits at the bottom-left, 5 px in. For those two types only the caption is
        /// drawn, centred vertically. For example, bounds 40 high with text 12 high puts the
        /// caption at Top + 14. The font is created on each call and disposed at the end.
        /// </summary>
        public static void DrawLineBaseWithName(Graphics graphics, Rectangle bounds, SuperMap.Data.SymbolLineBaseType baseType, string name)
        {
            Font font = new Font(SuperMap.UI.Properties.StringResources.String_SystemDefaultFontName, 8);
            SizeF stringSize = graphics.MeasureString(name, font);

            if (baseType != SuperMap.Data.SymbolLineBaseType.SimpleLine && baseType != SuperMap.Data.SymbolLineBaseType.None)
            {
                graphics.DrawString(name, font, System.Drawing.Brushes.Black, bounds.X + 5, bounds.Bottom - stringSize.Height);
                // The preview rectangle has half the height of bounds. DrawRootLine ignores X and
                // Y, so the bitmap is placed explicitly at bounds.Left and bounds.Top. The using
                // block disposes the bitmap after it is drawn.
                using (Bitmap preview = DrawLineBase(baseType, new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height / 2)))
                {
                    graphics.DrawImage(preview, bounds.Left, bounds.Top);
                }
            }
            else
            {
                graphics.DrawString(name, font, System.Drawing.Brushes.Black, (float)bounds.X + 5, bounds.Top + (bounds.Height - stringSize.Height) / 2);
            }
            font.Dispose();
        }

        #region ISymbolModel 成员

        public SuperMap.Data.Symbol Symbol
        {
            get { return SymbolLine; }
            // The "as" cast stores null for any Symbol that is not a SymbolLine.
            set { SymbolLine = value as SuperMap.Data.SymbolLine; }
        }

        /// <summary>
        /// This and the four move methods pass the index to the SymbolLine and return its result.
        /// Range checking is left to the SymbolLine.
        /// </summary>
        public bool Delete(int index)
        {
            return m_symbolLine.Remove(index);
        }

        public bool MoveUp(int index)
        {
            return m_symbolLine.BringForward(index);
        }

        public bool MoveDown(int index)
        {
            return m_symbolLine.SendBackward(index);
        }

        public bool MoveToTop(int index)
        {
            return m_symbolLine.BringToFront(index);
        }

        public bool MoveToBottom(int index)
        {
            return m_symbolLine.SendToBack(index);
        }

        /// <summary>
        /// A non-negative index copies the base at that index. A negative index creates a fresh
        /// base with the solid pattern {40, 40}. Success means Add returned a non-negative index.
        /// </summary>
        public bool AddCopy(int index)
        {
            SuperMap.Data.SymbolLineBase newBase = null;
            if (index >= 0)
            {
                newBase = new SuperMap.Data.SymbolLineBase(m_symbolLine[index]);
            }
            else
            {
                newBase = new SuperMap.Data.SymbolLineBase();
                newBase.AddSolidPattern(new int[] { 40, 40 });
            }
            return m_symbolLine.Add(newBase) >= 0;
        }

        public bool ChangeItemType(int index, object type)
        {
            // Only an exact SymbolLineBaseType passes this check; anything else returns false and
            // changes nothing. A null type throws at GetType.
            bool result = type.GetType() == typeof(SuperMap.Data.SymbolLineBaseType);
            if (result)
            {
                // The old type is read before the assignment below overwrites it, so both width
                // classes can be compared.
                SuperMap.Data.SymbolLineBaseType oldType = m_symbolLine[index].Type;
                SuperMap.Data.SymbolLineBaseType newType = (SuperMap.Data.SymbolLineBaseType)type;
                Multiple oldMultiple = CheckSpesialType(oldType);
                Multiple newMultiple = CheckSpesialType(newType);
                m_symbolLine[index].Type = newType;

                // VerticalLength is rescaled only when the class changes. For example, One to Two
                // turns 30 into 15, and Three to One turns 10 into 30.
                if (newMultiple - oldMultiple != 0)
                {
                    switch (oldMultiple)
                    {
                        case Multiple.One:
                            if (newMultiple == Multiple.Two)
                            {
                                m_symbolLine[index].VerticalLength /= 2;
                            }
                            else if (newMultiple == Multiple.Three)
                            {
                                m_symbolLine[index].VerticalLength /= 3;
                            }
                            break;
                        case Multiple.Two:
                            if (newMultiple == Multiple.One)
                            {
                                m_symbolLine[index].VerticalLength *= 2;
                            }
                            else if (newMultiple == Multiple.Three)
                            {
                                // Two to Three multiplies before dividing: 30 * 2 / 3 = 20. Three
                                // to Two reverses it: 20 * 3 / 2 = 30.
                                m_symbolLine[index].VerticalLength = m_symbolLine[index].VerticalLength * 2 / 3;
                            }
                            break;
                        case Multiple.Three:
                            if (newMultiple == Multiple.One)
                            {
                                m_symbolLine[index].VerticalLength *= 3;
                            }
                            else if (newMultiple == Multiple.Two)
                            {
                                m_symbolLine[index].VerticalLength = m_symbolLine[index].VerticalLength * 3 / 2;
                            }
                            break;
                    }
                }
            }
            return result;
        }

        #endregion

        #region ISymbolModel 成员

        public SuperMap.Data.Resources Resources
        {
            get
            {
                return m_resources;
            }
            set
            {
                m_resources = value;
            }
        }

        #endregion

        /// <summary>
        /// Sixteen listed types map to Two and the two CrossShortLong up/down variants map to
        /// Three. Every other type, including any added later, falls back to One.
        /// </summary>
        private Multiple CheckSpesialType(SuperMap.Data.SymbolLineBaseType type)
        {
            Multiple result = Multiple.One;
            switch (type)
            {
                case SuperMap.Data.SymbolLineBaseType.AlignmentCenter:
                case SuperMap.Data.SymbolLineBaseType.CrossUpDown:
                case SuperMap.Data.SymbolLineBaseType.CrossShortLongUp:
                case SuperMap.Data.SymbolLineBaseType.CrossShortLongDown:
                case SuperMap.Data.SymbolLineBaseType.CrossBiasUpDown:
                case SuperMap.Data.SymbolLineBaseType.ArrowLeft:
                case SuperMap.Data.SymbolLineBaseType.ArrowRight:
                case SuperMap.Data.SymbolLineBaseType.Wave:
                case SuperMap.Data.SymbolLineBaseType.GreatWall:
                case SuperMap.Data.SymbolLineBaseType.Box:
                case SuperMap.Data.SymbolLineBaseType.CrossHorizonVertical:
                case SuperMap.Data.SymbolLineBaseType.CrossXWHole:
                case SuperMap.Data.SymbolLineBaseType.CrossXUpDown:
                case SuperMap.Data.SymbolLineBaseType.CrossArcUpDown:
                case SuperMap.Data.SymbolLineBaseType.CircleUpDown:
                case SuperMap.Data.SymbolLineBaseType.ParellelLineCenter:
                    result = Multiple.Two;
                    break;
                case SuperMap.Data.SymbolLineBaseType.CrossShortLongUpDown:
                case SuperMap.Data.SymbolLineBaseType.CrossShortLongDownUp:
                    result = Multiple.Three;
                    break;
            }
            return result;
        }

        /// <summary>
        /// The integer values equal the scale factors ChangeItemType uses. Its difference test
        /// relies on them being distinct.
        /// </summary>
        private enum Multiple : int
        {
            One = 1,
            Two = 2,
            Three = 3
        }
    }
}
