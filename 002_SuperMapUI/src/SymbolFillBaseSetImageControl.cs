/*
 * Edits the image of one or more fill symbols: assigning SymbolFillBases loads the fills, shows
 * their size in millimetres and their resolution, and stores a source bitmap for each fill. The
 * user can then pick a new image for all fills, change their resolution, or type a new width or
 * height. Each such edit is written into every fill and raises PropertyChanged. All handlers first
 * test the shared m_isInitialize flag, so values set by code do not feed back into the fills.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
namespace SuperMap.UI
{

    /// <summary>
    /// 填充符号图片设置控件
    /// </summary>
    internal partial class SymbolFillBaseSetImageControl : UserControl
    {
        /// <summary>
        /// The fills being edited; every edit is applied to each of them in list order.
        /// </summary>
        private List<SuperMap.Data.SymbolFillBase> m_symbolFillBases;
        /// <summary>
        /// True while code, not the user, is changing control values. It stays true from the
        /// constructor until SymbolFillBases is first assigned.
        /// </summary>
        private bool m_isInitialize;
        /// <summary>
        /// Source bitmap per fill, index-matched to m_symbolFillBases. ResetBitmap scales from
        /// these and only runs when both lists have the same count.
        /// </summary>
        private List<Bitmap> m_bitmaps;
        /// <summary>
        /// Supplies the fore and back colors for every GetBitmap call.
        /// </summary>
        private SuperMap.Data.GeoStyle m_geoStyle;
        /// <summary>
        /// 属性改变事件
        /// </summary>
        public event EventHandler PropertyChanged;
        /// <summary>
        /// 要设置的填充符号
        /// </summary>
        public SuperMap.Data.SymbolFillBase[] SymbolFillBases
        {
            get
            {
                return m_symbolFillBases.ToArray();
            }
            set
            {
                // Set before clearing so that control values changed by Reset do not resize the
                // new fills. A null value leaves both lists empty.
                m_isInitialize = true;
                m_symbolFillBases.Clear();
                m_bitmaps.Clear();
                if (value != null)
                {
                    m_symbolFillBases.AddRange(value);
                    Reset();
                }
                m_isInitialize = false;
            }
        }
        /// <summary>
        /// 实例化填充符号图片设置控件
        /// </summary>
        public SymbolFillBaseSetImageControl()
        {
            InitializeComponent();
            m_upDownControlHeight.Initialize(0, 500, 0);
            m_upDownControlWidth.Initialize(0, 500, 0);
            InitializeResources();
            InitializeResolution();
            // InitializeResolution leaves the flag false, so it is set again; the lists below do
            // not exist yet.
            m_isInitialize = true;
            m_symbolFillBases = new List<SuperMap.Data.SymbolFillBase>();
            m_bitmaps = new List<Bitmap>();
            m_geoStyle = ObjectsToolkit.DefaultGeoStyle;
        }
        /// <summary>
        /// 初始化界面资源
        /// </summary>
        private void InitializeResources()
        {
            m_groupBoxFillBitmap.Text = UI.Properties.StringResources.String_GroupBoxSymbolFillBitmapProperty;
            m_labelFillWidth.Text = UI.Properties.StringResources.String_SymbolFillEdit_FillWidth;
            m_labelFillHeight.Text = UI.Properties.StringResources.String_SymbolFillEdit_FillHeight;
            m_labelResolution.Text = UI.Properties.StringResources.String_SymbolFillEdit_Resolution;
            m_labelHeightUnit.Text = UI.Properties.StringResources.String_SymbolMarker_mm;
            m_labelWidthUnit.Text = UI.Properties.StringResources.String_SymbolMarker_mm;
        }
        /// <summary>
        /// 初始化分辨率列表
        /// </summary>
        private void InitializeResolution()
        {
            // Raised before SelectedIndex is set, so the SelectedIndexChanged handler returns at
            // its first test instead of reaching the still-null fill list.
            m_isInitialize = true;
            var enume = Enum.GetValues(typeof(SuperMap.Data.FillResolutionType));
            foreach (SuperMap.Data.FillResolutionType value in enume)
            {
                this.m_comboBoxFillResolution.Items.Add(value);
            }
            this.m_comboBoxFillResolution.SelectedIndex = 0;
            m_isInitialize = false;
        }

        /// <summary>
        /// 重置
        /// </summary>
        private void Reset()
        {
            Bitmap bitmap = null;
            // Zeroed first so that with no fills the boxes show 0; the setter's flag keeps this
            // from reaching ResetBitmap.
            m_upDownControlWidth.Value = 0;
            m_upDownControlHeight.Value = 0;
            if (m_symbolFillBases.Count > 0)
            {
                // Rebuilds m_bitmaps and loads the shown size and resolution from the first fill.
                this.ResetValueOfWidthHeightControl(true);
                if (m_symbolFillBases.Count == 1)
                {
                    // Only a single fill gets a preview; with two or more the button shows a blank
                    // image.
                    Bitmap temp = m_symbolFillBases[0].GetBitmap(m_geoStyle.FillForeColor, m_geoStyle.FillBackColor);
                    // Each side is capped at the button size on its own, so the aspect ratio is
                    // not kept: a 200 x 30 image becomes 48 x 30 on the 48 x 48 button.
                    int height = temp.Height > m_buttonOpenBitmap.Height ? m_buttonOpenBitmap.Height : temp.Height;
                    int width = temp.Width > m_buttonOpenBitmap.Width ? m_buttonOpenBitmap.Width : temp.Width;
                    bitmap = new Bitmap(temp, width, height);
                    temp.Dispose();
                }
            }
            if (bitmap == null)
            {
                bitmap = new Bitmap(m_buttonOpenBitmap.Width, m_buttonOpenBitmap.Height);
            }
            m_buttonOpenBitmap.Image = bitmap;
            this.Refresh();
        }


        private void OnPropertyChanged()
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// 打开文件并设置填充符号的图片
        /// </summary>
        private void m_buttonOpenBitmap_Click(object sender, EventArgs e)
        {
            try
            {
                // With no fills loaded the click does nothing.
                if (m_symbolFillBases.Count > 0)
                {
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.Multiselect = false;
                    openFileDialog.Title = UI.Properties.StringResources.String_Title_ImportImageSymbolFill;
                    openFileDialog.Filter = UI.Properties.StringResources.String_PictureFileFilter;
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        Bitmap bitmap = new Bitmap(openFileDialog.FileName);
                        bool isCanSetBitmap = true;
                        // Images over 512 pixels on either side are rejected with a message, and
                        // nothing changes.
                        if (bitmap.Width > 512 || bitmap.Height > 512)
                        {
                            MessageBox.Show(string.Format(UI.Properties.StringResources.String_SymbolLibraryControl_MessageBoxMessage_ImportImageError, openFileDialog.FileName), UI.Properties.StringResources.String_MessageBoxCaption);
                            isCanSetBitmap = false;
                        }
                        if (isCanSetBitmap)
                        {
                            m_bitmaps.Clear();
                            // The same bitmap object goes to every fill and is added once per
                            // fill, so m_bitmaps matches the count ResetBitmap requires.
                            foreach (var item in m_symbolFillBases)
                            {
                                item.SetBitmap(bitmap);
                                m_bitmaps.Add(bitmap);
                            }
                            // false keeps the new source bitmaps and only updates the sizes shown
                            // for the new image.
                            this.ResetValueOfWidthHeightControl(false);
                            int height = bitmap.Height > m_buttonOpenBitmap.Height ? m_buttonOpenBitmap.Height : bitmap.Height;
                            int width = bitmap.Width > m_buttonOpenBitmap.Width ? m_buttonOpenBitmap.Width : bitmap.Width;
                            // The scaled copy is only the button preview; the full-size image
                            // stays in m_bitmaps.
                            bitmap = new Bitmap(bitmap, width, height);
                            m_buttonOpenBitmap.Image = bitmap;
                            this.OnPropertyChanged();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }
        /// <summary>
        /// 更改位图分辨率，图像尺寸按照更改后的分辨率重新计算尺寸
        /// </summary>
        private void m_comboBoxFillResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Focused limits this to the user's own choice. Selection set by code while the
                // box is not focused is ignored even when the flag is clear.
                if (!m_isInitialize && m_comboBoxFillResolution.Focused && m_comboBoxFillResolution.SelectedItem != null)
                {
                    foreach (var item in m_symbolFillBases)
                    {
                        item.Resolution = (SuperMap.Data.FillResolutionType)m_comboBoxFillResolution.SelectedItem;
                    }
                    // The pixel size is unchanged, but its size in millimetres depends on
                    // resolution, so the shown values are recomputed.
                    this.ResetValueOfWidthHeightControl(false);
                    this.OnPropertyChanged();
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        private void m_upDownControlWidth_ValueChanged(object sender, EventArgs e)
        {
            // Only the changed dimension is replaced; the other keeps each fill's current pixel
            // size.
            this.ResetBitmap(true, false);
        }

        private void m_upDownControlHeight_ValueChanged(object sender, EventArgs e)
        {
            this.ResetBitmap(false, true);
        }

        /// <summary>
        /// 修改宽或者高
        /// </summary>
        private void ResetBitmap(bool isChangedWidth, bool isChangedHeight)
        {
            // Runs only once m_bitmaps holds one bitmap per fill, as after assigning fills or
            // opening an image.
            if (!m_isInitialize && m_symbolFillBases.Count > 0 && m_bitmaps.Count == m_symbolFillBases.Count)
            {
                if (isChangedHeight || isChangedWidth)
                {
                    Bitmap bitmap = null;
                    int width = 0;
                    int height = 0;
                    int resolution = 0;
                    for (int i = 0; i < m_symbolFillBases.Count; i++)
                    {
                        resolution = Convert.ToInt32(m_symbolFillBases[i].Resolution);
                        bitmap = m_symbolFillBases[i].GetBitmap(m_geoStyle.FillForeColor, m_geoStyle.FillBackColor);
                        width = bitmap.Width;
                        height = bitmap.Height;
                        bitmap.Dispose();
                        bitmap = null;
                        if (isChangedWidth)
                        {
                            // The value is taken in truncated tenths, so 12.3 gives 123. The
                            // helper then turns this into pixels at this fill's resolution.
                            width = (int)(m_upDownControlWidth.Value * 10);
                            width = ObjectsToolkit.GetBitmapWidthHeightByValue(width, resolution);
                        }
                        if (isChangedHeight)
                        {
                            height = (int)(m_upDownControlHeight.Value * 10);
                            height = ObjectsToolkit.GetBitmapWidthHeightByValue(height, resolution);
                        }
                        // A zero or negative size leaves this fill's bitmap unchanged.
                        if (width > 0 && height > 0)
                        {
                            // Scaling from the stored source means repeated edits do not build on
                            // an already resized image.
                            bitmap = new Bitmap(m_bitmaps[i], width, height);
                            m_symbolFillBases[i].SetBitmap(bitmap);
                            bitmap.Dispose();
                            bitmap = null;
                        }
                    }
                    GC.Collect();
                    OnPropertyChanged();
                }
            }
        }

        private void ResetValueOfWidthHeightControl(bool isReset)
        {
            // Set for the whole method so that the Value, MaxValue and SelectedItem changes below
            // do not trigger ResetBitmap or the resolution handler. It is cleared at the end, even
            // when called from the setter.
            m_isInitialize = true;
            if (m_symbolFillBases.Count > 0)
            {
                SuperMap.Data.SymbolFillBase symbolFillBase = m_symbolFillBases[0];
                Bitmap bitmap = symbolFillBase.GetBitmap(m_geoStyle.FillForeColor, m_geoStyle.FillBackColor);
                // true rebuilds m_bitmaps from the fills' current images, first fill first. It
                // also selects that fill's resolution when the combo box lists it.
                if (isReset)
                {
                    m_bitmaps.Clear();
                    m_bitmaps.Add(bitmap);
                    if (m_comboBoxFillResolution.Items.Contains(symbolFillBase.Resolution))
                    {
                        m_comboBoxFillResolution.SelectedItem = symbolFillBase.Resolution;
                    }
                }
                if (bitmap != null)
                {
                    int width = bitmap.Width;
                    int height = bitmap.Height;
                    int resolution = Convert.ToInt32(symbolFillBase.Resolution);
                    // Values are integer tenths of a millimetre, so 123 is shown as 12.3.
                    int heightValue = ObjectsToolkit.GetValueByBitmapWidthHeight(height, resolution);
                    int widthValue = ObjectsToolkit.GetValueByBitmapWidthHeight(width, resolution);
                    // 5000 tenths is the designer's 500 maximum; a larger size raises the maximum
                    // so the value fits.
                    if (heightValue > 5000)
                    {
                        m_upDownControlHeight.MaxValue = heightValue / 10d;
                    }
                    if (widthValue > 5000)
                    {
                        m_upDownControlWidth.MaxValue = widthValue / 10d;
                    }
                    m_upDownControlWidth.Value = widthValue / 10d;
                    m_upDownControlHeight.Value = heightValue / 10d;
                    // Later fills are only compared with the first; the shown values stay the
                    // first fill's.
                    for (int i = 1; i < m_symbolFillBases.Count; i++)
                    {
                        SuperMap.Data.FillResolutionType fillresolution = m_symbolFillBases[i].Resolution;
                        bitmap = m_symbolFillBases[i].GetBitmap(m_geoStyle.FillForeColor, m_geoStyle.FillBackColor);
                        width = bitmap.Width;
                        height = bitmap.Height;
                        resolution = Convert.ToInt32(m_symbolFillBases[i].Resolution);
                        width = ObjectsToolkit.GetValueByBitmapWidthHeight(width, resolution);
                        height = ObjectsToolkit.GetValueByBitmapWidthHeight(height, resolution);
                        // A differing value only ever enables a box; this method never disables
                        // one.
                        if (!m_upDownControlWidth.Enabled && m_upDownControlWidth.Value != width / 10d)
                        {
                            m_upDownControlWidth.Enabled = true;
                        }
                        if (!m_upDownControlHeight.Enabled && m_upDownControlHeight.Value != height / 10d)
                        {
                            m_upDownControlHeight.Enabled = true;
                        }
                        if (isReset)
                        {
                            m_bitmaps.Add(bitmap);
                            // For mixed resolutions the selection is cleared to -1, so no single
                            // value is shown.
                            if (m_comboBoxFillResolution.SelectedIndex != -1 && (SuperMap.Data.FillResolutionType)m_comboBoxFillResolution.SelectedItem != fillresolution)
                            {
                                m_comboBoxFillResolution.SelectedIndex = -1;
                            }
                        }
                    }
                }
            }
            m_isInitialize = false;
        }
    }
}
