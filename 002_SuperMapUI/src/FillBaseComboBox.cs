/*
 * Shows the non-Null values of SymbolFillBaseType as an owner-drawn list that can only be picked
 * from, not typed into. The constructor fills a name dictionary and adds the enum names as items,
 * skipping Null. From then on, item index i stands for enum value i + 1, and both the draw handler
 * and the hover-tip handler rely on that mapping. Each row is painted as a framed cell: a
 * fill-base preview square, followed by the localized type name from GetBaseTypeName.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI.Properties;
namespace SuperMap.UI
{
    /// <summary>
    /// 组成填充段的类型选择下拉列表,目前支持Image类型和Symbol符号
    /// </summary>
    internal class FillBaseComboBox : DropExComboBox
    {
        /// <summary>
        /// Only the Resources property reads or writes this field.
        /// </summary>
        private SuperMap.Data.Resources m_resources;

        private Dictionary<SymbolFillBaseType, string> m_dicTypeName;

        public FillBaseComboBox()
        {
            // The dictionary must exist before InitializeNameDictionary writes into it.
            m_dicTypeName = new Dictionary<SymbolFillBaseType, string>();
            InitializeNameDictionary();
            //listbox添加可用的枚举类型，去掉Null类型
            foreach (string str in Enum.GetNames(typeof(SymbolFillBaseType)))
            {
                // Null is left out of the list, which is why the index lookups in the draw and tip
                // handlers add 1.
                if (SymbolFillBaseType.Null.ToString() != str)
                {
                    this.Items.Add(str);
                }
            }

            // OwnerDrawFixed makes FillBaseComboBox_DrawItem responsible for painting every row.
            this.DrawMode = DrawMode.OwnerDrawFixed;
            base.DropDownStyle = ComboBoxStyle.DropDownList;

            this.HandleDestroyed += new EventHandler(FillBaseComboBox_HandleDestroyed);
            this.DrawItem += new DrawItemEventHandler(FillBaseComboBox_DrawItem);
            this.MouseSelectChanged += new MouseSelectChangedHandler(FillBaseComboBox_MouseSelectChanged);
        }

        /// <summary>
        /// 获取组成填充段类型的名称
        /// </summary>
        /// <param name="baseType">组成填充段类型枚举</param>
        /// <returns>组成填充段类型名字符串</returns>
        public string GetBaseTypeName(SymbolFillBaseType baseType)
        {
            // Any value missing from the dictionary falls back to the "unknown" text joined with
            // the fill-base text.
            string name = StringResources.String_Unknow + StringResources.String_FillBase;
            if (m_dicTypeName.ContainsKey(baseType))
            {
                name = this.m_dicTypeName[baseType];
            }
            return name;
        }

        private void FillBaseComboBox_MouseSelectChanged(object sender, MouseSelectChangedEventArgs args)
        {
            // The item index plus one gives the enum value, because Null is not listed.
            SymbolFillBaseType key = (SymbolFillBaseType)(args.Index + 1);
            if (m_dicTypeName.ContainsKey(key))
            {
                args.Message = m_dicTypeName[key];
            }
            else
            {
                // With no localized name, the message is set to empty so an earlier tip is not
                // left showing.
                args.Message = String.Empty;
            }
        }

        private void FillBaseComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index of -1 means there is no item to draw, so nothing is painted.
            if (sender == null || e.Index < 0)
            {
                return;
            }

            Graphics g = e.Graphics;
            using (SolidBrush brush = new SolidBrush(e.BackColor))
            {
                if ((e.State & DrawItemState.Selected) != 0)
                {
                    // Selected rows get a fixed blue background instead of e.BackColor.
                    brush.Color = Color.FromArgb(49, 106, 197);
                }
                Rectangle drawRect = e.Bounds;
                g.FillRectangle(brush, drawRect);

                // Worked example: bounds (0,0,100,16) give a black frame at (1,1) sized 97x13,
                // then an inner area at (2,2) sized 96x12.
                drawRect.Offset(1, 1);
                drawRect.Width -= 3;
                drawRect.Height -= 3;
                g.DrawRectangle(Pens.Black, drawRect);

                drawRect.Offset(1, 1);
                drawRect.Width -= 1;
                drawRect.Height -= 1;
                SymbolFillBaseType baseType = (SymbolFillBaseType)(e.Index + 1);
                Point pt = drawRect.Location;
                // The preview square's side is the full inner height. In the example that is a
                // 12x12 square at (2,2) and a name area at (14,2), 84 wide.
                int halfHeight = drawRect.Height;

                SymbolFillModel.DrawFillBaseWithName(g, new Rectangle(pt, new Size(halfHeight, halfHeight)), new Rectangle(pt.X + halfHeight, pt.Y, drawRect.Width - halfHeight, halfHeight), baseType, null, -1, GetBaseTypeName(baseType));

                brush.Color = e.ForeColor;
            }
        }

        private void FillBaseComboBox_HandleDestroyed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 初始化名称字典
        /// </summary>
        private void InitializeNameDictionary()
        {
            // Null also gets a name, so GetBaseTypeName can resolve it even though it is not
            // listed.
            m_dicTypeName[SymbolFillBaseType.Null] = StringResources.String_FillBaseCombo_Null;
            m_dicTypeName[SymbolFillBaseType.Image] = StringResources.String_FillBaseCombo_Image;
            m_dicTypeName[SymbolFillBaseType.Symbol] = StringResources.String_FillBaseCombo_Symbol;
        }

        internal SuperMap.Data.Resources Resources
        {
            get
            {
                return this.m_resources;
            }

            set
            {
                m_resources = value;
            }
        }
    }
}
