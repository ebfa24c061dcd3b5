/*
 * Builds a scrolling panel of editors for the parameters of one material primitive in a 3D fill
 * symbol. SymbolFill3DModel hands out a MaterialSettingManager for a material base at a given
 * index. Assigning that manager to the panel walks its cursor to the end and stacks one
 * ParameterSetting per supported value type. When an editor changes, the panel moves the same
 * cursor to that parameter by name, writes the value back and raises ValueChanged. ListMode and
 * SettingList are read only during that walk, so set them before assigning the manager.
 */
namespace SuperMap.UI {
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    ///  SymbolFill3D 设置面板
    /// </summary>
    internal class SymbolFill3DEditorPropertyControl : UserControl {

        /// <summary>
        /// All shows every parameter, OnlyList shows only names in SettingList, and ExcludeList
        /// shows every name except those.
        /// </summary>
        internal enum SettingListMode {
            All,
            OnlyList,
            ExcludeList
        }

        public event EventHandler ValueChanged = null;

        /// <summary>
        /// Consulted only when ListMode is OnlyList or ExcludeList; the mode test comes first at
        /// 126, so the list may stay null under All.
        /// </summary>
        internal List<string> SettingList;

        private MaterialSettingManager m_materialSettingManager;

        private IContainer components = null;

        /// <summary>
        /// Write-only; every assignment rebuilds the panel at once.
        /// </summary>
        internal MaterialSettingManager MaterialSettingManager {
            set {
                m_materialSettingManager = value;
                Reset();
            }
        }

        public SettingListMode ListMode {
            get;
            set;
        }

        public SymbolFill3DEditorPropertyControl() {
            InitializeComponent();
        }

        /// <summary>
        /// The walk starts at the manager's current Position, not at 0. A freshly built manager
        /// starts at 0, but one already walked to the end produces an empty panel.
        /// </summary>
        private void Reset() {
            Controls.Clear();

            int y = 0;

            while (!m_materialSettingManager.IsEOF()) {
                // Null entries are skipped here because every other property of the manager
                // dereferences the current entry.
                if (m_materialSettingManager.IsNull) {
                    m_materialSettingManager.Next();
                    continue;
                }

                // Filters by name according to ListMode; a skipped entry still advances the cursor
                // so the loop ends.
                if ((ListMode == SettingListMode.ExcludeList && SettingList.Contains(m_materialSettingManager.Name)) ||
                    (ListMode == SettingListMode.OnlyList && !SettingList.Contains(m_materialSettingManager.Name))) {
                    m_materialSettingManager.Next();
                    continue;
                }
                ParameterSetting setting = null;

                // Only float, Point2D, Bitmap and Color get an editor; any other type leaves
                // setting null and is skipped below.
                if (m_materialSettingManager.Type == typeof(float)) {
                    setting = new DoubleParameterSetting();
                } else if (m_materialSettingManager.Type == typeof(SuperMap.Data.Point2D)) {
                    setting = new VectorParameterSetting();
                } else if (m_materialSettingManager.Type == typeof(System.Drawing.Bitmap)) {
                    setting = new ImageParameterSetting();
                } else if (m_materialSettingManager.Type == typeof(System.Drawing.Color)) {
                    setting = new ColorParameterSetting();
                }

                if (setting != null) {
                    // The range goes in before the value. VectorParameterSetting passes its value
                    // to VectorEditor, whose X and Y setters drop values outside XMin..XMax and
                    // YMin..YMax.
                    setting.ParamMaxValue = m_materialSettingManager.MaxValue;
                    setting.ParamMinValue = m_materialSettingManager.MinValue;
                    setting.ParamName = m_materialSettingManager.Name;
                    setting.ParamValue = m_materialSettingManager.Value;
                    setting.ParamDescription = m_materialSettingManager.Description;
                    // Appends the parameter name to the editor's own name, giving each editor a
                    // distinct name.
                    setting.Name += m_materialSettingManager.Name;
                    setting.ParamText = m_materialSettingManager.Label;

                    setting.ValueChanged += setting_ValueChanged;

                    // Editors are stacked with no gap: heights 107 and 40 place them at y 0 and
                    // 107, and the next one goes at 147.
                    setting.Location = new System.Drawing.Point(0, y);
                    y += setting.Height;
                    // Full panel width plus left/right anchoring lets each editor stretch when the
                    // panel is resized.
                    setting.Width = this.Width;

                    this.Controls.Add(setting);

                    setting.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                }
                m_materialSettingManager.Next();
            }
        }

        /// <summary>
        /// Writes an editor's change back through the shared cursor; a name the manager does not
        /// know stores nothing and raises no event.
        /// </summary>
        void setting_ValueChanged(object sender, EventArgs e) {
            ParameterSetting setting = sender as ParameterSetting;

            // This moves the cursor that Reset also uses, so after any edit it no longer sits at
            // the end.
            if (m_materialSettingManager.MoveTo(setting.ParamName)) {
                m_materialSettingManager.Value = setting.ParamValue;
                if (ValueChanged != null) {
                    ValueChanged(this, new EventArgs());
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // SymbolFill3DEditorPropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Name = "SymbolFill3DEditorPropertyControl";
            this.Size = new System.Drawing.Size(150, 220);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// SymbolFill3D 数据模型
    /// </summary>
    internal class SymbolFill3DModel {

        /// <summary>
        /// May be null; GetBaseCount, GetBaseType and GetMaterialSetting fall back to 0, the
        /// default model type or null in that case.
        /// </summary>
        private SuperMap.Data.SymbolFill3D m_symbolFill3D;

        /// <summary>
        /// SymbolFill3D 对象
        /// </summary>
        public SuperMap.Data.SymbolFill3D SymbolFill3D {
            get { return m_symbolFill3D; }
            set { m_symbolFill3D = value; }
        }

        /// <summary>
        /// 获取 SymbolFill3D 基元个数
        /// </summary>
        /// <returns>返回 SymbolFill3D 基元个数</returns>
        public int GetBaseCount() {
            int count = 0;
            if (m_symbolFill3D != null) {
                count = m_symbolFill3D.Count;
            }
            return count;
        }

        /// <summary>
        /// 返回指定位置的基元类型
        /// </summary>
        /// <param name="index">指定位置</param>
        /// <returns>基元类型</returns>
        public SuperMap.Data.SymbolFill3DBaseType GetBaseType(int index) {
            // Returned as-is when the symbol is null or the index is outside 0..Count-1.
            SuperMap.Data.SymbolFill3DBaseType baseType = SuperMap.Data.SymbolFill3DBaseType.SuperMapDefaultModel;
            if (m_symbolFill3D != null && index >= 0 && index < m_symbolFill3D.Count) {
                baseType = m_symbolFill3D[index].Type;
            }

            return baseType;
        }

        /// <summary>
        /// 获取指定位置的Material 基元参数设置管理器
        /// </summary>
        /// <param name="index">位置</param>
        /// <returns>参数设置管理器</returns>
        public MaterialSettingManager GetMaterialSetting(int index) {
            MaterialSettingManager materialSettingManager = null;

            // Returns null unless the index is valid and that base is MaterialModel; that type
            // check is what allows the cast below.
            if (m_symbolFill3D != null && index >= 0 && index < m_symbolFill3D.Count &&
                m_symbolFill3D[index].Type == SuperMap.Data.SymbolFill3DBaseType.MaterialModel) {
                materialSettingManager = new MaterialSettingManager((SuperMap.Data.SymbolFill3DBaseMaterial)m_symbolFill3D[index]);
            }

            return materialSettingManager;
        }

        /// <summary>
        /// 设置预览图片
        /// </summary>
        /// <param name="thumbnail">预览图片</param>
        public void SetThumbnail(System.Drawing.Bitmap thumbnail) {
            // Uses the symbol directly, so SymbolFill3D must be set before either thumbnail call.
            m_symbolFill3D.SetThumbnail(thumbnail);
        }

        /// <summary>
        /// 获取预览图片
        /// </summary>
        /// <returns>预览图片</returns>
        public System.Drawing.Bitmap GetThumbnail() {
            return m_symbolFill3D.GetThumbnail();
        }
    }

    /// <summary>
    /// Material 基元参数设置管理器
    /// </summary>
    internal class MaterialSettingManager {

        /// <summary>
        /// Filled from the material's settings; entries may be null, and all per-parameter
        /// properties below read entry m_position.
        /// </summary>
        List<SuperMap.Data.SymbolFill3DSetting> m_fill3DSettingList;

        /// <summary>
        /// Maps each parameter name to its list index so MoveTo can jump by name; null entries get
        /// no key.
        /// </summary>
        Dictionary<string, int> m_materialPosDic;

        /// <summary>
        /// Cursor with no bounds check. Reading a property at or past Count throws from the list
        /// indexer, and reading a null entry throws, so check IsEOF and IsNull first as Reset does.
        /// </summary>
        int m_position;

        public MaterialSettingManager(SuperMap.Data.SymbolFill3DBaseMaterial baseMaterial) {
            m_fill3DSettingList = new List<SuperMap.Data.SymbolFill3DSetting>();
            m_fill3DSettingList.AddRange(baseMaterial.GetSymbolFill3DSettings());
            m_position = 0;
            m_materialPosDic = new Dictionary<string, int>();
            for (int i = 0; i < m_fill3DSettingList.Count; i++) {
                if (m_fill3DSettingList[i] != null) {
                    // If two settings share a name, the later index overwrites the earlier one, so
                    // MoveTo reaches only the last.
                    m_materialPosDic[m_fill3DSettingList[i].Name] = i;
                }
            }
        }

        /// <summary>
        /// 参数个数
        /// </summary>
        public int Count {
            get {
                return m_fill3DSettingList.Count;
            }
        }

        /// <summary>
        /// 当前参数位置
        /// </summary>
        public int Position {
            get {
                return m_position;
            }
            // Any value is accepted; assigning 0 lets a walked-out manager be enumerated again.
            set {
                m_position = value;
            }
        }

        /// <summary>
        /// 移动到参数名为指定名称的位置
        /// </summary>
        /// <param name="name">参数名</param>
        /// <returns>返回是否属性 SymbolFill3D 中有指定名称的属性</returns>
        public bool MoveTo(string name) {
            bool isExist = false;
            // An unknown name leaves the cursor where it was and returns false.
            if (m_materialPosDic.ContainsKey(name)) {
                m_position = m_materialPosDic[name];
                isExist = true;
            }

            return isExist;
        }

        /// <summary>
        /// 基元名称
        /// </summary>
        public string Name {
            get {
                return m_fill3DSettingList[m_position].Name;
            }
        }

        /// <summary>
        /// 基元数据类型
        /// </summary>
        public Type Type {
            get {
                return m_fill3DSettingList[m_position].Type;
            }
        }

        /// <summary>
        /// 参数描述
        /// </summary>
        public string Description {
            get {
                return m_fill3DSettingList[m_position].Description;
            }
        }

        /// <summary>
        /// 参数值
        /// </summary>
        public object Value {
            get {
                return m_fill3DSettingList[m_position].Value;
            }
            set {
                // Writes into the setting object held in the list at the cursor.
                m_fill3DSettingList[m_position].Value = value;
            }
        }

        /// <summary>
        /// 参数最大值
        /// </summary>
        public object MaxValue {
            get {
                return m_fill3DSettingList[m_position].MaxValue;
            }
        }

        /// <summary>
        /// 参数最小值
        /// </summary>
        public object MinValue {
            get {
                return m_fill3DSettingList[m_position].MinValue;
            }
        }

        /// <summary>
        /// 参数显示名称
        /// </summary>
        public string Label {
            get {
                return m_fill3DSettingList[m_position].Label;
            }
        }

        /// <summary>
        /// 当前设置是否为空
        /// </summary>
        public bool IsNull {
            get {
                // True for a null entry in the list; Reset checks this before touching Name or
                // Type.
                return m_fill3DSettingList[m_position] == null;
            }
        }

        /// <summary>
        /// 移动到下一个设置参数
        /// </summary>
        public void Next() {
            m_position++;
        }

        /// <summary>
        /// 是否已经到最后
        /// </summary>
        /// <returns>是否已经到最后</returns>
        public bool IsEOF() {
            // End is reached once the cursor passes the last index; an empty list is at the end
            // from the start.
            return m_position >= m_fill3DSettingList.Count;
        }
    }
}
