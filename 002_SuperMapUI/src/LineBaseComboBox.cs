/*
 * Shows the line base types of SymbolLineBaseType as an owner-drawn, pick-only drop-down list.
 * Each entry is painted as a sample line plus its localized name. The constructor fills a
 * type-to-name map and then adds every enum name except User as an item. The draw and mouse-select
 * handlers cast an item's position back to the enum value to look up that name. Any type the map
 * lacks, User included, gets a generic unknown-line-base label when drawn and an empty message on
 * mouse selection.
 */
namespace SuperMap.UI
{
    using System;
    using System.Collections.Generic;
    using SuperMap.UI.Properties;
    using SuperMap.Data;
    using System.Windows.Forms;
    using System.Drawing;

    
    internal class LineBaseComboBox : DropExComboBox
    {
        /// <summary>
        /// Maps each line base type to its localized display name. It is filled once in the
        /// constructor and only read afterwards, so any type without an entry takes the fallback
        /// paths in GetBaseTypeName and the mouse-select handler.
        /// </summary>
        Dictionary<SymbolLineBaseType, string> m_dicTypeName;
        public LineBaseComboBox()
        {
            m_dicTypeName = new Dictionary<SymbolLineBaseType, string>();
            // The map is filled before any item is added, so drawing and selection lookups never
            // see it half-built.
            InitializeNameDictionary();
            // Enum.GetNames returns names ordered by underlying value. The handlers later cast an
            // item's position straight to SymbolLineBaseType, so items must keep this order with
            // nothing inserted ahead of them.
            foreach (string s in Enum.GetNames(typeof(SymbolLineBaseType)))
            {
                // User is left out of the list, and it also has no entry in the name map.
                if (!s.Equals(SymbolLineBaseType.User.ToString())) 
                {
                    Items.Add(s);
                }
            }

            // With OwnerDrawFixed the control raises DrawItem for each item at one fixed height
            // instead of painting the text itself. DropDownList stops the user from typing a value
            // that is not an item.
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            HandleDestroyed += new EventHandler(this.LineBaseComboBox_HandleDestroyed);
            this.DrawItem += new DrawItemEventHandler(this.LineBaseComboBox_DrawItem);
            this.MouseSelectChanged += new MouseSelectChangedHandler(this.LineBaseComboBox_MouseSelectChanged);
        }

        /// <summary>
        /// Returns the localized name of baseType. When the map has no entry, as for User, it
        /// returns the unknown-plus-line-base resource text instead. The result is used as the
        /// caption beside each drawn sample.
        /// </summary>
        public string GetBaseTypeName(SymbolLineBaseType baseType)
        {
            string name = StringResources.String_Unknow + StringResources.String_LineBase;
            if (m_dicTypeName.ContainsKey(baseType))
            {
                name = m_dicTypeName[baseType];
            }
            return name;
        }

        #region Events
        /// <summary>
        /// Writes the localized name for the item at args.Index into args.Message. When the cast
        /// value has no map entry it writes an empty string, so the message is never left null.
        /// </summary>
        private void LineBaseComboBox_MouseSelectChanged(object sender, MouseSelectChangedEventArgs args)
        {
            SymbolLineBaseType baseType = (SymbolLineBaseType)args.Index;
            if (m_dicTypeName.ContainsKey(baseType))
            {
                args.Message = m_dicTypeName[baseType];
            }
            else
            {
                args.Message = string.Empty;
            }
        }

        private void LineBaseComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Nothing is drawn without a sender or a real item. e.Index is -1 when the box has no
            // item to paint, for example when nothing is selected.
            if (sender == null)
            {
                return;
            }
            if (e.Index < 0)
            {
                return;
            }
            Graphics graphics = e.Graphics;
            {
                using (SolidBrush brush = new SolidBrush(e.BackColor))
                {
                    // Selected items get a fixed blue background; other items keep the background
                    // colour WinForms supplies in e.BackColor.
                    if ((e.State & DrawItemState.Selected) != 0)
                    {
                        brush.Color = Color.FromArgb(49, 106, 197);
                    }
                    Rectangle rcItem = e.Bounds;
                    //绘制背景
                    graphics.FillRectangle(brush, rcItem);

                    //绘制边框
                    rcItem.Offset(1, 1);
                    // The border rectangle is moved one pixel in and shrunk by three.
                    // DrawRectangle paints one pixel past width and height, so for bounds
                    // (0,0,100,20) the border spans x 1..98 and y 1..18, leaving a one-pixel gap
                    // to the item edge.
                    rcItem.Width -= 3;
                    rcItem.Height -= 3;
                    graphics.DrawRectangle(Pens.Black, rcItem);
                    // The drawing area moves in one more pixel and shrinks by one, giving
                    // (2,2,96,16) in that example. That covers x 2..97 and y 2..17, just inside
                    // the border lines.
                    rcItem.Offset(1, 1);
                    rcItem.Width -= 1;
                    rcItem.Height -= 1;

                    // The item position is taken as the enum value, matching the order in which
                    // the constructor filled the list.
                    SymbolLineBaseType baseType = (SymbolLineBaseType)e.Index;
                    // SymbolLineModel draws the sample line and its caption into the inner
                    // rectangle.
                    SymbolLineModel.DrawLineBaseWithName(graphics, rcItem,
                        baseType,
                        GetBaseTypeName(baseType));

                    brush.Color = e.ForeColor;
                }
            }
        }

        private void LineBaseComboBox_HandleDestroyed(object sender, EventArgs e)
        {
        }
        #endregion

        #region Prooerty
        /// <summary>
        /// Fills m_dicTypeName with one resource string per listed type. Assigning through the
        /// indexer means that running it again overwrites entries rather than throwing on
        /// duplicates. User gets no entry here.
        /// </summary>
        void InitializeNameDictionary()
        {
            this.m_dicTypeName[SymbolLineBaseType.Default] = StringResources.String_SymbolLineBaseType_Default;
            this.m_dicTypeName[SymbolLineBaseType.AlignmentCenter] = StringResources.String_SymbolLineBaseType_AlignmentCenter;
            this.m_dicTypeName[SymbolLineBaseType.AlignmentUp] = StringResources.String_SymbolLineBaseType_AlignmentUp;
            this.m_dicTypeName[SymbolLineBaseType.AlignmentDown] = StringResources.String_SymbolLineBaseType_AlignmentDown;
            this.m_dicTypeName[SymbolLineBaseType.CrossUpDown] = StringResources.String_SymbolLineBaseType_CrossUpDown;
            this.m_dicTypeName[SymbolLineBaseType.CrossShortLongUp] = StringResources.String_SymbolLineBaseType_CrossShortLongUp;
            this.m_dicTypeName[SymbolLineBaseType.CrossShortLongDown] = StringResources.String_SymbolLineBaseType_CrossShortLongDown;
            this.m_dicTypeName[SymbolLineBaseType.CrossShortLongUpDown] = StringResources.String_SymbolLineBaseType_CrossShortLongUpDown;
            this.m_dicTypeName[SymbolLineBaseType.CrossShortLongDownUp] = StringResources.String_SymbolLineBaseType_CrossShortLongDownUp;
                            
            this.m_dicTypeName[SymbolLineBaseType.Backlash] = StringResources.String_SymbolLineBaseType_Backlash;
            this.m_dicTypeName[SymbolLineBaseType.Slash] = StringResources.String_SymbolLineBaseType_Slash;
            this.m_dicTypeName[SymbolLineBaseType.CrossBiasUpDown] = StringResources.String_SymbolLineBaseType_CrossBiasUpDown;
            this.m_dicTypeName[SymbolLineBaseType.ArrowLeft]= StringResources.String_SymbolLineBaseType_ArrowLeft;
            this.m_dicTypeName[SymbolLineBaseType.ArrowRight] = StringResources.String_SymbolLineBaseType_ArrowRight;
            this.m_dicTypeName[SymbolLineBaseType.Wave] = StringResources.String_SymbolLineBaseType_Wave;
            this.m_dicTypeName[SymbolLineBaseType.GreatWall] = StringResources.String_SymbolLineBaseType_GreatWall;
            this.m_dicTypeName[SymbolLineBaseType.Box] = StringResources.String_SymbolLineBaseType_Box;
            this.m_dicTypeName[SymbolLineBaseType.CrossHorizonVertical]= StringResources.String_SymbolLineBaseType_CrossHorizonVertical;
                                      
            this.m_dicTypeName[SymbolLineBaseType.CrossXWHole] = StringResources.String_SymbolLineBaseType_CrossXWHole;
            this.m_dicTypeName[SymbolLineBaseType.CrossXUp]    = StringResources.String_SymbolLineBaseType_CrossXUp;
            this.m_dicTypeName[SymbolLineBaseType.CrossXDown]   = StringResources.String_SymbolLineBaseType_CrossXDown;
            this.m_dicTypeName[SymbolLineBaseType.CrossXUpDown]  = StringResources.String_SymbolLineBaseType_CrossXUpDown;
            this.m_dicTypeName[SymbolLineBaseType.ArcUp]         = StringResources.String_SymbolLineBaseType_ArcUp;
            this.m_dicTypeName[SymbolLineBaseType.ArcDown]       = StringResources.String_SymbolLineBaseType_ArcDown;
            this.m_dicTypeName[SymbolLineBaseType.CrossArcUpDown] = StringResources.String_SymbolLineBaseType_CrossArcUpDown;
            this.m_dicTypeName[SymbolLineBaseType.SolidCircle]    = StringResources.String_SymbolLineBaseType_SolidCircle;
            this.m_dicTypeName[SymbolLineBaseType.Circle]         = StringResources.String_SymbolLineBaseType_Circle;
            this.m_dicTypeName[SymbolLineBaseType.CircleUpDown]     = StringResources.String_SymbolLineBaseType_CircleUpDown;
            this.m_dicTypeName[SymbolLineBaseType.CharacterHorizon] = StringResources.String_SymbolLineBaseType_CharacterHorizon;
            this.m_dicTypeName[SymbolLineBaseType.CharacterReserveHorizon]= StringResources.String_SymbolLineBaseType_CharacterReserveHorizon;
            this.m_dicTypeName[SymbolLineBaseType.CharacterVertical]    = StringResources.String_SymbolLineBaseType_CharacterVertical;
            this.m_dicTypeName[SymbolLineBaseType.CharacterReserveVertical] = StringResources.String_SymbolLineBaseType_CharacterReserveVertical;
            this.m_dicTypeName[SymbolLineBaseType.CharacterFixedAngle]   = StringResources.String_SymbolLineBaseType_CharacterFixedAngle;
            this.m_dicTypeName[SymbolLineBaseType.CharacterFreeAngle]   = StringResources.String_SymbolLineBaseType_CharacterFreeAngle;
            this.m_dicTypeName[SymbolLineBaseType.DashWithRightArrow] = StringResources.String_SymbolLineBaseType_DashWithRightArrow;
            this.m_dicTypeName[SymbolLineBaseType.DashWithLeftArrow] = StringResources.String_SymbolLineBaseType_DashWithLeftArrow;
            this.m_dicTypeName[SymbolLineBaseType.DashWithDoubleArrow] = StringResources.String_SymbolLineBaseType_DashWithDoubleArrow;
            this.m_dicTypeName[SymbolLineBaseType.DashWithMiddleArrow] = StringResources.String_SymbolLineBaseType_DashWithMiddleArrow;
            this.m_dicTypeName[SymbolLineBaseType.DashWithMiddleReserverArrow] = StringResources.String_SymbolLineBaseType_DashWithMiddleReserverArrow;
            this.m_dicTypeName[SymbolLineBaseType.ElectricLine] = StringResources.String_SymbolLineBaseType_ElectricLine;
            this.m_dicTypeName[SymbolLineBaseType.ElectricWithLine] = StringResources.String_SymbolLineBaseType_ElectricWithLine;
            this.m_dicTypeName[SymbolLineBaseType.ElectricSpecial] = StringResources.String_SymbolLineBaseType_ElectricSpecial;
            this.m_dicTypeName[SymbolLineBaseType.ElectricCircle] = StringResources.String_SymbolLineBaseType_ElectricCircle;
            this.m_dicTypeName[SymbolLineBaseType.ParellelLineCenter] = StringResources.String_SymbolLineBaseType_ParellelLineCenter;
            this.m_dicTypeName[SymbolLineBaseType.ParellelLineUp] = StringResources.String_SymbolLineBaseType_ParellelLineUp;
            this.m_dicTypeName[SymbolLineBaseType.ParellelLineDown] = StringResources.String_SymbolLineBaseType_ParellelLineDown;
            this.m_dicTypeName[SymbolLineBaseType.Gradient] = StringResources.String_SymbolLineBaseType_Gradient;
            this.m_dicTypeName[SymbolLineBaseType.CustomizationFreeAngle] = StringResources.String_SymbolLineBaseType_CustomizationFreeAngle;
            this.m_dicTypeName[SymbolLineBaseType.CustomizationFixedAngle] = StringResources.String_SymbolLineBaseType_CustomizationFixedAngle;
        }
        #endregion
    }
}
