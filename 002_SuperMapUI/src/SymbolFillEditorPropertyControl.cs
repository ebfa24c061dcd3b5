using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// 填充符号子项属性面板: the properties of the selected layers of a fill symbol. Picture
    /// layers are set through the picture panel, which is shown while every selected layer is a
    /// picture one; a change there is announced through PropertyChanged.
    /// </summary>
    internal class SymbolFillEditorPropertyControl : UserControl
    {
        private SymbolFillBase[] m_symbolFillBases;
        private SymbolFillBaseSetImageControl m_imageControl;

        public event EventHandler PropertyChanged;

        public SymbolFillEditorPropertyControl()
        {
            m_symbolFillBases = new SymbolFillBase[0];
            m_imageControl = new SymbolFillBaseSetImageControl();
            m_imageControl.Dock = DockStyle.Top;
            m_imageControl.Visible = false;
            m_imageControl.PropertyChanged += new EventHandler(m_imageControl_PropertyChanged);
            this.Controls.Add(m_imageControl);
        }

        public Resources Resources { get; set; }

        public SymbolFillBase[] SymbolFillBases
        {
            get
            {
                return m_symbolFillBases;
            }
            set
            {
                m_symbolFillBases = value ?? new SymbolFillBase[0];
                bool allPictures = m_symbolFillBases.Length > 0;
                foreach (SymbolFillBase fillBase in m_symbolFillBases)
                {
                    allPictures = allPictures && IsPicture(fillBase);
                }
                m_imageControl.SymbolFillBases = allPictures ? m_symbolFillBases : new SymbolFillBase[0];
                m_imageControl.Visible = allPictures;
            }
        }

        /// <summary>
        /// Shows the panel that fits the kind of the given layer, after its kind was changed.
        /// </summary>
        public void SetControlsVisible(SymbolFillBase symbolFillBase)
        {
            bool isPicture = symbolFillBase != null && IsPicture(symbolFillBase);
            if (isPicture)
            {
                m_imageControl.SymbolFillBases = new SymbolFillBase[] { symbolFillBase };
            }
            m_imageControl.Visible = isPicture;
        }

        private static bool IsPicture(SymbolFillBase symbolFillBase)
        {
            return symbolFillBase.Type == SymbolFillBaseType.Image || symbolFillBase.Type == SymbolFillBaseType.Bitmap;
        }

        private void m_imageControl_PropertyChanged(object sender, EventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
    }
}
