/*
 * Draws a graduated ruler on a PictureBox, with ticks along the bottom edge when horizontal or
 * along the right edge when vertical. The caller passes pixel offsets of graduations through
 * AllGraduation. Its setter measures the spacing over the first four steps and picks a grade. In
 * OnPaint the grade decides which graduations are visited and which get long, middle or short
 * ticks, fine sub-ticks and labels. RulerValue scales the numbers GetCurrentValue turns into
 * labels. Tick lengths, the label gap and a fixed base value together set the control's size
 * across the ruler whenever the direction, long line length or interval changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.UI.Properties;
using System.Resources;

namespace SuperMap.UI
{
    /// <summary>
    /// 刻度尺
    /// </summary>
    internal class Rule : PictureBox
    {
        /// <summary>
        /// Horizoutal places ticks on the bottom row with positions growing to the right. Vertical
        /// places them on the right column with positions growing downward.
        /// </summary>
        public enum RuleDirection
        {
            Horizoutal,
            Vertical
        }

        /// <summary>
        /// Chosen by the AllGraduation setter from pixel spacing. In OnPaint each value sets how
        /// far the loop index jumps and which graduations get ticks and labels. Min is chosen for
        /// the widest spacing (over 100 px across four steps) and Max for the narrowest (under 8
        /// px).
        /// </summary>
        enum RuleGrade
        {
            Min,
            Five,
            Default,
            Twenty,
            Fifty,
            Max
        }

        /// <summary>
        /// Fixed pixels added to long line length plus interval to give the control's width
        /// (vertical) or height (horizontal). With the defaults this is 6 + 1 + 22 = 29.
        /// </summary>
        readonly int Vertical_Base_Value = 22;
        readonly int Horizoutal_Base_Value = 22;
        /// <summary>
        /// Stays Default until AllGraduation is given a non-empty list.
        /// </summary>
        RuleGrade m_ruleGrade = RuleGrade.Default;     
        RuleDirection m_ruleDirection;
        /// <summary>
        /// When true, horizontal positions are measured leftward from the right edge, and vertical
        /// positions ignore the start offset; see OnPaint.
        /// </summary>
        bool m_isReversal;
        /// <summary>
        /// A horizontal ruler uses only X and a vertical one only Y. The value shifts every
        /// graduation and sets the lower clip bound in OnPaint.
        /// </summary>
        Point m_ruleStartLocation;
        int m_ruleLength;
        Font m_ruleFont;
        //短线长度
        int m_shortLineLength;
       //中线长度
        int m_middleLineLength;
        //长线长度
        int m_longLineLength;
        /// <summary>
        /// Gap in pixels between the tip of a long tick and its label. It is also part of the
        /// control's size across the ruler.
        /// </summary>
        int m_interval;

        /// <summary>
        /// Pixel offsets of the graduations, relative to the start location. OnPaint draws nothing
        /// while this list is empty.
        /// </summary>
        List<int> m_allGraduation;
        /// <summary>
        /// Multiplier used by GetCurrentValue to turn a graduation index into a label value. It is
        /// 5 by default and becomes one twentieth of whatever RulerValue receives.
        /// </summary>
        double m_rulerValue;

        public Rule()
        {
            Initialize();
        }

        /// <summary>
        /// Sets defaults for a horizontal ruler: start (10, 10), tick lengths 2/4/6 and a 1 px
        /// label gap. Because the direction already starts as Horizoutal, assigning Horizoutal
        /// later does not resize the control.
        /// </summary>
        private void Initialize()
        {
            m_allGraduation = new List<int>();
            m_ruleDirection = RuleDirection.Horizoutal;
            m_isReversal = false;
            m_ruleStartLocation = new Point(10, 10);
            m_ruleLength = UIBase.SymbolMarker.SMALL_VIEW_SIZE;
            // The only font used to measure and draw labels; RuleFont exposes it read-only.
            m_ruleFont = new Font(new FontFamily("Arial"), 6, FontStyle.Regular);
            // The initial height comes from the DPI helper, not from the long + interval + base
            // formula. The formula takes over only once direction, long line length or interval is
            // set.
            this.Height =ObjectsToolkit.GetHighDPIValue(18);
            m_shortLineLength = 2;
            m_middleLineLength = 4;
            m_longLineLength = 6;
            m_interval = 1;
            m_rulerValue = 5;
        }

        /// <summary>
        /// Resizes only on an actual change. Horizontal sets Height and vertical sets Width, each
        /// to long line length + interval + base, and the other dimension is left as it was.
        /// Assigning the current direction again keeps the DPI-based height from Initialize.
        /// </summary>
        public RuleDirection RuleDiretion
        {
            get { return m_ruleDirection; }
            set
            {
                if (m_ruleDirection != value)
                {
                    m_ruleDirection = value;
                    if (m_ruleDirection == RuleDirection.Horizoutal)
                        this.Height = m_longLineLength + m_interval + Horizoutal_Base_Value;
                    else
                        this.Width = m_longLineLength + m_interval + Vertical_Base_Value;
                }
            }
        }

        public bool IsReversal
        {
            get { return m_isReversal; }
            set { m_isReversal = value; }
        }

        public Point RuleStartLocation
        {
            get { return m_ruleStartLocation; }
            set { m_ruleStartLocation = value; }
        }

        /// <summary>
        /// Zero and negative values throw an exception whose message comes from the string
        /// resources. A valid value is stored and the control is invalidated so it repaints.
        /// </summary>
        public int RuleLength
        {
            get { return m_ruleLength; }
            set
            {
                if (value <= 0)
                {
                    throw new Exception(StringResources.String_Rule_ScaleLength);
                }
                m_ruleLength = value;
                this.Invalidate();
            }
        }

        public Font RuleFont
        {
            get { return m_ruleFont; }            
        }

        /// <summary>
        /// A new short length is accepted only when it is strictly below the current middle length;
        /// otherwise it is silently ignored. With middle at 4, setting 3 takes effect but 4 or 5 do
        /// not.
        /// </summary>
        public int ShortLineLength
        {
            get { return m_shortLineLength; }
            set
            {
                if (m_middleLineLength > value)
                {
                    m_shortLineLength = value;
                }
            }
        }

        /// <summary>
        /// Accepted only when strictly below the current long length. It is not compared with the
        /// short length.
        /// </summary>
        public int MiddleLineLength
        {
            get { return m_middleLineLength; }
            set
            {
                if (m_longLineLength > value)
                {
                    m_middleLineLength = value;
                }
            }
        }

        /// <summary>
        /// No range check is made. The control's size across the ruler is recomputed from the
        /// incoming value before the field is stored. For a horizontal ruler, 10 gives a height of
        /// 10 + 1 + 22 = 33. The size is assigned only when it differs, to avoid a needless resize.
        /// </summary>
        public int LongLineLength
        {
            get { return m_longLineLength; }
            set
            {
                if (RuleDiretion == RuleDirection.Horizoutal)
                {
                    int h = value + m_interval + Horizoutal_Base_Value;
                    if (h != this.Height)
                        this.Height = h;
                }
                else
                {
                    int w = value + m_interval + Vertical_Base_Value;
                    if (w != this.Width)
                        this.Width = w;
                }
                m_longLineLength = value;                 
            }
        }

        /// <summary>
        /// Zero and negative values are ignored. A positive value is stored and resizes the control
        /// across the ruler using the current long line length.
        /// </summary>
        public int Interval
        {
            get { return m_interval; }
            set
            {
                if (value > 0)
                {
                    m_interval = value;
                    if (RuleDiretion == RuleDirection.Horizoutal)
                        this.Height = m_longLineLength + m_interval + Horizoutal_Base_Value;
                    else
                        this.Width = m_longLineLength + m_interval + Vertical_Base_Value;
                }
            }
        }

        /// <summary>
        /// Write-only, and it does not repaint by itself. It replaces the list and, for a non-empty
        /// list, classifies the grade from the pixel distance between entries 0 and 4.
        /// </summary>
        public List<int> AllGraduation 
        {
            set
            {
                m_allGraduation = value;
                // An empty list keeps the previous grade. A non-empty list is read at index 4, so
                // it needs at least five entries.
                if (m_allGraduation.Count > 0)
                {
                    // Math.Abs makes the span the same whether the offsets ascend or descend.
                    int length = Math.Abs(m_allGraduation[4] - m_allGraduation[0]);
                    // Thresholds: under 8 gives Max, 8–15 Fifty, 16–27 Twenty, 28–40 Default,
                    // 41–100 Five and over 100 Min. For example, entries 0 and 4 at 10 and 42 give
                    // 32, which is Default; at 0 and 60 they give 60, which is Five.
                    if (length < 28)
                    {
                        if (length < 16)
                        {
                            if (length < 8)
                            {
                                m_ruleGrade = RuleGrade.Max;

                            }
                            else
                            {
                                m_ruleGrade = RuleGrade.Fifty;
                            }
                        }
                        else
                        {
                            m_ruleGrade = RuleGrade.Twenty;
                        }
                    }
                    else
                    {
                        if (length > 40)
                        {
                            if (length > 100)
                            {
                                m_ruleGrade = RuleGrade.Min;
                            }
                            else
                            {
                                m_ruleGrade = RuleGrade.Five;
                            }
                        }
                        else
                        {
                            m_ruleGrade = RuleGrade.Default;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Write-only. Stored as value × 0.05, so 100 gives the default factor 5 and 20 gives 1.
        /// </summary>
        public int RulerValue
        {
            set { m_rulerValue = value * 0.05; }
        }

        /// <summary>
        /// Walks m_allGraduation with index k, which advances by a step that depends on the grade.
        /// Each visited graduation is mapped to a pixel position and drawn only inside a clip
        /// range. Fine sub-ticks are clipped on their own, so they can appear next to a main tick
        /// that was skipped.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            int allGraduationCount = m_allGraduation.Count;

            if (allGraduationCount > 0)
            {
                Pen myPen = new Pen(Color.Gray);
                // Only the coordinate along the ruler's axis matters.
                int rulerStartLocation = m_ruleDirection == RuleDirection.Horizoutal ? m_ruleStartLocation.X : m_ruleStartLocation.Y;

                // Lower clip bound: one pixel before the start, but never negative. A start of 10
                // gives 9 and a start of 0 gives 0.
                int rulerBeginLocation = rulerStartLocation < 1 ? 0 : rulerStartLocation - 1;
                if (m_ruleDirection == RuleDirection.Horizoutal)
                {
                    // Horizontal ticks rise from the bottom row (Height - 1) upward by their line
                    // length.
                    int currentLocation = 0;
                    int k = 0;
                    while (k < allGraduationCount)
                    {
                        // Reversed positions count from the right edge. With Width 200, start 10
                        // and offset 30 the tick is at 200 - 10 - 30 = 160; unreversed it would be
                        // at 30 + 10 + 1 = 41.
                        if (m_isReversal)
                        {
                            currentLocation = this.Width - rulerStartLocation - m_allGraduation[k];
                        }
                        else
                        {
                            currentLocation = m_allGraduation[k] + rulerStartLocation + 1;
                        }

                        switch (m_ruleGrade)
                        {
                            case RuleGrade.Min:
                                #region 画0.1 x*10 长度
                                // Upper clip bound keeps ticks at least 4 px inside the right
                                // edge.
                                if (currentLocation >= rulerBeginLocation && currentLocation <= this.Width - 4)
                                {
                                    // Min visits every graduation. Indices 0, 4, 8 get a long tick
                                    // and indices 2, 6 a middle tick, and every even index also
                                    // gets a label. Odd indices get only a short tick.
                                    if (k % 4 == 0)
                                    {
                                        e.Graphics.DrawLine(myPen, currentLocation, this.Height - 1,
                                            currentLocation, this.Height - m_longLineLength - 1);
                                    }
                                    if (k % 4 == 2)
                                    {
                                        e.Graphics.DrawLine(myPen, currentLocation, this.Height - 1,
                                            currentLocation, this.Height - m_middleLineLength - 1);
                                    }
                                    if (k % 2 == 0)
                                    {
                                        // Centers the label on the tick, then places its bottom
                                        // interval pixels above the tip of the long tick.
                                        SizeF size = e.Graphics.MeasureString(GetCurrentValue(k).ToString(), m_ruleFont);
                                        e.Graphics.DrawString(GetCurrentValue(k).ToString(), m_ruleFont,
                                            new SolidBrush(Color.Gray), new PointF(currentLocation - size.Width / 2 + 1,
                                            this.Height - m_longLineLength - 1 - m_interval - size.Height));
                                    }
                                    else
                                    {
                                        e.Graphics.DrawLine(myPen, currentLocation, this.Height - 1,
                                            currentLocation, this.Height - m_shortLineLength - 1);
                                    }
                                }
                                // Fine ticks need a following graduation, so the last one gets
                                // none.
                                if (k < allGraduationCount - 1)
                                {
                                    // Splits the gap to the next graduation into fifths and draws
                                    // four 1 px ticks. A gap of 30 px gives an offset of 6 and
                                    // ticks at +6, +12, +18 and +24. Each position is rounded from
                                    // the start, so fractional spacing does not add up.
                                    double offset = (m_allGraduation[k + 1] - m_allGraduation[k]) / 5.0;
                                    int xxx = 0;
                                    for (int i = 1; i < 5; i++)
                                    {
                                        xxx = currentLocation + (int)Math.Round(i * (double)offset);
                                        // Each fine tick uses the same clip range as the main
                                        // ticks.
                                        if (xxx >= rulerBeginLocation && xxx <= this.Width - 4)
                                        {
                                            e.Graphics.DrawLine(myPen, xxx, this.Height - 1,
                                           xxx, this.Height - 1 - 1);
                                        }
                                    }
                                }
                                k++;
                                #endregion
                                break;

                            // Five visits only even indices (k += 2), and every visited graduation
                            // is labelled. Multiples of 4 get a long tick and the rest a middle
                            // tick; no short tick is drawn at a graduation itself.
                            case RuleGrade.Five:
                                #region 画0.2 x*5 长度
                                if (currentLocation >= rulerBeginLocation && currentLocation <= this.Width - 4)
                                {
                                    if (k % 4 == 0)
                                    {
                                        e.Graphics.DrawLine(myPen, currentLocation, this.Height - 1,
                                            currentLocation, this.Height - m_longLineLength - 1);
                                    }
                                    if (k % 4 == 2)
                                    {
                                        e.Graphics.DrawLine(myPen, currentLocation, this.Height - 1,
                                            currentLocation, this.Height - m_middleLineLength - 1);
                                    }
                                    SizeF size = e.Graphics.MeasureString(GetCurrentValue(k).ToString(), m_ruleFont);
                                    e.Graphics.DrawString(GetCurrentValue(k).ToString(), m_ruleFont,
                                        new SolidBrush(Color.Gray), new PointF(currentLocation - size.Width / 2 + 1,
                                        this.Height - m_longLineLength - 1 - m_interval - size.Height));
                                }
                                // Fine ticks need the graduation two ahead to exist.
                                if (k < allGraduationCount - 2)
                                {
                                    // Fine ticks span two graduations, from k to k + 2. The four
                                    // ticks at fifths use the short line length rather than 1 px.
                                    double offset = (m_allGraduation[k + 2] - m_allGraduation[k]) / 5.0;
                                    int xxx = 0;
                                    for (int i = 1; i < 5; i++)
                                    {
                                        xxx = currentLocation + (int)Math.Round(i * (double)offset);
                                        if (xxx >= rulerBeginLocation && xxx <= this.Width - 4)
                                        {
                                            e.Graphics.DrawLine(myPen, xxx, this.Height - 1,
                                                xxx, this.Height - m_shortLineLength - 1);
                                        }
                                    }
                                }
                                k += 2;
                                #endregion
                                break;

                            // Same tick and label rule as Min but without fine ticks: long at
                            // multiples of 4, middle at 2 past them, labels on even indices, short
                            // ticks on odd ones.
                            case RuleGrade.Default:
                                #region 画0.2 x*4 长度
                                if (currentLocation >= rulerBeginLocation && currentLocation <= this.Width - 4)
                                {
                                    if (k % 4 == 0)
                                    {
                                        e.Graphics.DrawLine(myPen, currentLocation, this.Height - 1,
                                            currentLocation, this.Height - m_longLineLength - 1);
                                    }
                                    if (k % 4 == 2)
                                    {
                                        e.Graphics.DrawLine(myPen, currentLocation, this.Height - 1,
                                            currentLocation, this.Height - m_middleLineLength - 1);
                                    }
                                    if (k % 2 == 0)
                                    {
                                        SizeF size = e.Graphics.MeasureString(GetCurrentValue(k).ToString(), m_ruleFont);
                                        e.Graphics.DrawString(GetCurrentValue(k).ToString(), m_ruleFont,
                                            new SolidBrush(Color.Gray), new PointF(currentLocation - size.Width / 2 + 1,
                                            this.Height - m_longLineLength - 1 - m_interval - size.Height));
                                    }
                                    if (k % 2 == 1)
                                    {
                                        e.Graphics.DrawLine(myPen, currentLocation, this.Height - 1,
                                            currentLocation, this.Height - m_shortLineLength - 1);
                                    }
                                }
                                k++;
                                #endregion
                                break;

                            // Like Default, except only multiples of 4 get labels. Indices 2, 6,
                            // 10 keep their middle tick without a number, and odd indices get
                            // short ticks.
                            case RuleGrade.Twenty:
                                #region 画0.4 x*4 长度
                                if (currentLocation >= rulerBeginLocation && currentLocation <= this.Width - 4)
                                {
                                    if (k % 4 == 0)
                                    {
                                        e.Graphics.DrawLine(myPen, currentLocation, this.Height - 1,
                                            currentLocation, this.Height - m_longLineLength - 1);
                                    }
                                    if (k % 4 == 2)
                                    {
                                        e.Graphics.DrawLine(myPen, currentLocation, this.Height - 1,
                                            currentLocation, this.Height - m_middleLineLength - 1);
                                    }
                                    if (k % 4 == 0)
                                    {
                                        SizeF size = e.Graphics.MeasureString(GetCurrentValue(k).ToString(), m_ruleFont);
                                        e.Graphics.DrawString(GetCurrentValue(k).ToString(), m_ruleFont,
                                            new SolidBrush(Color.Gray), new PointF(currentLocation - size.Width / 2 + 1,
                                            this.Height - m_longLineLength - 1 - m_interval - size.Height));
                                    }
                                    if (k % 2 == 1)
                                    {
                                        e.Graphics.DrawLine(myPen, currentLocation, this.Height - 1,
                                            currentLocation, this.Height - m_shortLineLength - 1);
                                    }
                                }
                                k++;
                                #endregion
                                break;

                            // Fifty visits only even indices. Every fifth visit (k a multiple of
                            // 10) gets a long tick and a label. A middle tick is drawn at every
                            // visited graduation, including over the long one.
                            case RuleGrade.Fifty:
                                #region 画1 x*10 长度
                                if (currentLocation >= rulerBeginLocation && currentLocation <= this.Width - 4)
                                {
                                    if (k % 10 == 0)
                                    {
                                        e.Graphics.DrawLine(myPen, currentLocation, this.Height - 1,
                                            currentLocation, this.Height - m_longLineLength - 1);
                                        SizeF size = e.Graphics.MeasureString(GetCurrentValue(k).ToString(), m_ruleFont);
                                        e.Graphics.DrawString(GetCurrentValue(k).ToString(), m_ruleFont,
                                            new SolidBrush(Color.Gray), new PointF(currentLocation - size.Width / 2 + 1,
                                            this.Height - m_longLineLength - 1 - m_interval - size.Height));
                                    }
                                    e.Graphics.DrawLine(myPen, currentLocation, this.Height - 1,
                                        currentLocation, this.Height - m_middleLineLength - 1);
                                }
                                k += 2;
                                #endregion
                                break;

                            // Max jumps 20 graduations per visit (0, 20, 40, …). Multiples of 40
                            // get a long tick and a label, and the ones between (20, 60, …) get a
                            // middle tick.
                            case RuleGrade.Max:
                                #region 画5 x*40 长度
                                if (currentLocation >= rulerBeginLocation && currentLocation <= this.Width - 4)
                                {
                                    if (k % 40 == 0)
                                    {
                                        e.Graphics.DrawLine(myPen, currentLocation, this.Height - 1,
                                        currentLocation, this.Height - m_longLineLength - 1);
                                        SizeF size = e.Graphics.MeasureString(GetCurrentValue(k).ToString(), m_ruleFont);
                                        e.Graphics.DrawString(GetCurrentValue(k).ToString(), m_ruleFont,
                                            new SolidBrush(Color.Gray), new PointF(currentLocation - size.Width / 2 + 1,
                                            this.Height - m_longLineLength - 1 - m_interval - size.Height));
                                    }
                                    else
                                    {
                                        e.Graphics.DrawLine(myPen, currentLocation, this.Height - 1,
                                        currentLocation, this.Height - m_middleLineLength - 1);
                                    }
                                }
                                k += 20;
                                #endregion
                                break;
                        }
                    }

                }
                else
                {
                    // Vertical ticks extend leftward from the right column (Width - 1) by their
                    // line length.
                    int currentLocation = 0;
                    int k = 0;
                    while (k < allGraduationCount)
                    {
                        // Reversed positions drop the start offset and add 1. With start 10 and
                        // offset 30 that is 31, against 40 unreversed.
                        if (m_isReversal)
                        {
                            currentLocation = m_allGraduation[k] + 1;
                        }
                        else
                        {
                            currentLocation = m_allGraduation[k] + rulerStartLocation;
                        }

                        switch (m_ruleGrade)
                        {
                            case RuleGrade.Min:
                                #region 画0.1 x*10 长度
                                // Upper clip bound is Height - start + 1. With Height 300 and
                                // start 10, ticks below row 291 are skipped.
                                if (currentLocation >= rulerBeginLocation && currentLocation <= this.Height - rulerStartLocation + 1)
                                {
                                    if (k % 4 == 0)
                                    {
                                        e.Graphics.DrawLine(myPen, this.Width - 1, currentLocation,
                                            this.Width - m_longLineLength - 1, currentLocation);
                                    }
                                    if (k % 4 == 2)
                                    {
                                        e.Graphics.DrawLine(myPen, this.Width - 1, currentLocation,
                                            this.Width - m_middleLineLength - 1, currentLocation);
                                    }
                                    if (k % 2 == 0)
                                    {
                                        // The label's right edge ends interval + 1 px left of the
                                        // long tick's tip, and it is centered vertically on the
                                        // tick.
                                        SizeF size = e.Graphics.MeasureString(GetCurrentValue(k).ToString(), m_ruleFont);
                                        e.Graphics.DrawString(GetCurrentValue(k).ToString(), m_ruleFont,
                                            new SolidBrush(Color.Gray), new PointF(this.Width - m_longLineLength -
                                            1 - m_interval - size.Width, currentLocation - size.Height / 2));
                                    }
                                    else
                                    {
                                        e.Graphics.DrawLine(myPen, this.Width - 1, currentLocation,
                                            this.Width - m_shortLineLength - 1, currentLocation);
                                    }
                                }
                                if (k < allGraduationCount - 1)
                                {
                                    // Same fifths subdivision as the horizontal Min case, drawn as
                                    // 1 px ticks pointing in from the right edge.
                                    double offset = (m_allGraduation[k + 1] - m_allGraduation[k]) / 5.0;
                                    int xxx = 0;
                                    for (int i = 1; i < 5; i++)
                                    {
                                        xxx = currentLocation + (int)Math.Round(i * (double)offset);
                                        if (xxx >= rulerBeginLocation && xxx <= this.Height - rulerStartLocation + 1)
                                        {
                                            e.Graphics.DrawLine(myPen, this.Width - 1, xxx,
                                                this.Width - 1 - 1, xxx);
                                        }
                                    }
                                }
                                k++;
                                #endregion
                                break;

                            // Vertical counterpart of Five: even indices only, each labelled, long
                            // or middle tick by k % 4.
                            case RuleGrade.Five:
                                #region 画0.2 x*5 长度
                                if (currentLocation >= rulerBeginLocation && currentLocation <= this.Height - rulerStartLocation + 1)
                                {
                                    if (k % 4 == 0)
                                    {
                                        e.Graphics.DrawLine(myPen, this.Width - 1, currentLocation,
                                            this.Width - m_longLineLength - 1, currentLocation);
                                    }
                                    if (k % 4 == 2)
                                    {
                                        e.Graphics.DrawLine(myPen, this.Width - 1, currentLocation,
                                            this.Width - m_middleLineLength - 1, currentLocation);
                                    }
                                    SizeF size = e.Graphics.MeasureString(GetCurrentValue(k).ToString(), m_ruleFont);
                                    e.Graphics.DrawString(GetCurrentValue(k).ToString(), m_ruleFont,
                                            new SolidBrush(Color.Gray), new PointF(this.Width - m_longLineLength -
                                            1 - m_interval - size.Width, currentLocation - size.Height / 2));
                                }
                                if (k < allGraduationCount - 2)
                                {
                                    // Fine ticks span two graduations and use the short line
                                    // length.
                                    double offset = (m_allGraduation[k + 2] - m_allGraduation[k]) / 5.0;
                                    int xxx = 0;
                                    for (int i = 1; i < 5; i++)
                                    {
                                        xxx = currentLocation + (int)Math.Round(i * (double)offset);
                                        if (xxx >= rulerBeginLocation && xxx <= this.Height - rulerStartLocation + 1)
                                        {
                                            e.Graphics.DrawLine(myPen, this.Width - 1, xxx,
                                                this.Width - m_shortLineLength - 1, xxx);
                                        }
                                    }
                                }
                                k += 2;
                                #endregion
                                break;

                            // Vertical counterpart of Default: labels on even indices, short ticks
                            // on odd ones, no fine ticks.
                            case RuleGrade.Default:
                                #region 画0.2 x*4 长度
                                if (currentLocation >= rulerBeginLocation && currentLocation <= this.Height - rulerStartLocation + 1)
                                {
                                    if (k % 4 == 0)
                                    {
                                        e.Graphics.DrawLine(myPen, this.Width - 1, currentLocation,
                                            this.Width - m_longLineLength - 1, currentLocation);
                                    }
                                    if (k % 4 == 2)
                                    {
                                        e.Graphics.DrawLine(myPen, this.Width - 1, currentLocation,
                                            this.Width - m_middleLineLength - 1, currentLocation);
                                    }
                                    if (k % 2 == 0)
                                    {
                                        SizeF size = e.Graphics.MeasureString(GetCurrentValue(k).ToString(), m_ruleFont);
                                        e.Graphics.DrawString(GetCurrentValue(k).ToString(), m_ruleFont,
                                            new SolidBrush(Color.Gray), new PointF(this.Width - m_longLineLength - size.Width,
                                            currentLocation - size.Height / 2));
                                    }
                                    if (k % 2 == 1)
                                    {
                                        e.Graphics.DrawLine(myPen, this.Width - 1, currentLocation,
                                            this.Width - m_shortLineLength - 1, currentLocation);
                                    }

                                }
                                k++;
                                #endregion
                                break;

                            // Vertical counterpart of Twenty: labels only where k is a multiple of
                            // 4.
                            case RuleGrade.Twenty:
                                #region 画0.4 x*4 长度
                                if (currentLocation >= rulerBeginLocation && currentLocation <= this.Height - rulerStartLocation + 1)
                                {
                                    if (k % 4 == 0)
                                    {
                                        e.Graphics.DrawLine(myPen, this.Width - 1, currentLocation,
                                            this.Width - m_longLineLength - 1, currentLocation);
                                    }
                                    if (k % 4 == 2)
                                    {
                                        e.Graphics.DrawLine(myPen, this.Width - 1, currentLocation,
                                            this.Width - m_middleLineLength - 1, currentLocation);
                                    }
                                    if (k % 4 == 0)
                                    {
                                        SizeF size = e.Graphics.MeasureString(GetCurrentValue(k).ToString(), m_ruleFont);
                                        e.Graphics.DrawString(GetCurrentValue(k).ToString(), m_ruleFont,
                                            new SolidBrush(Color.Gray), new PointF(this.Width - m_longLineLength -
                                            1 - m_interval - size.Width, currentLocation - size.Height / 2));
                                    }
                                    if (k % 2 == 1)
                                    {
                                        e.Graphics.DrawLine(myPen, this.Width - 1, currentLocation,
                                            this.Width - m_shortLineLength - 1, currentLocation);
                                    }
                                }
                                k++;

                                #endregion
                                break;

                            // Vertical counterpart of Fifty: even indices only, a long tick and
                            // label every tenth index, and a middle tick at each visited
                            // graduation.
                            case RuleGrade.Fifty:
                                #region 画1 x*10 长度
                                if (currentLocation >= rulerBeginLocation && currentLocation <= this.Height - rulerStartLocation + 1)
                                {
                                    if (k % 10 == 0)
                                    {
                                        e.Graphics.DrawLine(myPen, this.Width - 1, currentLocation,
                                            this.Width - m_longLineLength - 1, currentLocation);
                                        SizeF size = e.Graphics.MeasureString(GetCurrentValue(k).ToString(), m_ruleFont);
                                        e.Graphics.DrawString(GetCurrentValue(k).ToString(), m_ruleFont,
                                            new SolidBrush(Color.Gray), new PointF(this.Width - m_longLineLength - 1 - m_interval - size.Width,
                                            currentLocation - size.Height / 2));
                                    }
                                    e.Graphics.DrawLine(myPen, this.Width - 1, currentLocation,
                                            this.Width - m_middleLineLength - 1, currentLocation);
                                }
                                k += 2;
                                #endregion
                                break;

                            // Vertical counterpart of Max: every 20th graduation is visited, and
                            // multiples of 40 get a long tick and a label.
                            case RuleGrade.Max:
                                #region 画5 x*40 长度
                                if (currentLocation >= rulerBeginLocation && currentLocation <= this.Height - rulerStartLocation + 1)
                                {
                                    if (k % 40 == 0)
                                    {
                                        e.Graphics.DrawLine(myPen, this.Width - 1, currentLocation,
                                            this.Width - m_longLineLength - 1, currentLocation);
                                        SizeF size = e.Graphics.MeasureString(GetCurrentValue(k).ToString(), m_ruleFont);
                                        e.Graphics.DrawString(GetCurrentValue(k).ToString(), m_ruleFont,
                                            new SolidBrush(Color.Gray), new PointF(this.Width - m_longLineLength - 1 - m_interval - size.Width,
                                            currentLocation - size.Height / 2));
                                    }
                                    else
                                    {
                                        e.Graphics.DrawLine(myPen, this.Width - 1, currentLocation,
                                               this.Width - m_middleLineLength - 1, currentLocation);
                                    }
                                }
                                k += 20;
                                #endregion
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 根据当前比例尺的级别取得对应的格式值
        /// </summary>
        /// <param name="k"></param>
        /// <returns></returns>
        private double GetCurrentValue(int k)
        {
            // The label is k × m_rulerValue / 2. It is truncated toward zero to two decimals when
            // the factor is under 4, otherwise to one decimal. With the default 5, k = 3 gives 7.5
            // and k = 4 gives 10. With a factor of 0.15 (RulerValue 3), k = 1 gives 0.075, which
            // truncates to 0.07.
            double j = m_rulerValue < 4 ? 100d : 10d;
            return ((int)((k * m_rulerValue) / 2d * j)) / j;
        } 
    }
}
