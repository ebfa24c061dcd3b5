/*
 * Shows one layer tree at a time, either a 2D LayersTree for a Map or a 3D Layer3DsTree for a
 * Scene, under a tree-node finder toolbar docked at the top. Trees are cached in two dictionaries
 * keyed by Map and by Scene, so switching back to a map or scene shown earlier reuses its tree and
 * nodes instead of building a new one. Setting Map hides the 3D tree and setting Scene hides the
 * 2D tree, while AddFinderBar points the shared finder at whichever tree is shown. Remove disposes
 * a cached tree and drops it from the cache. Setters and tree getters catch exceptions and report
 * them through TraceMessage.Show instead of throwing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using SuperMap.Realspace;

using SuperMap.Mapping;

namespace SuperMap.UI
{
    /// <summary>
    /// <para>LayersControl<c>图层控件</c>
    /// 提供交互的地图图层（矢量图层和影像图层）的界面，用于维护图层的生命周期。
    /// </para>
    /// </summary>
    [ToolboxBitmap(typeof(LayersControl))]
    public class LayersControl : UserControl
    {
        #region 私有字段
        /// <summary>
        /// Created in InitializeComponent and added to Controls once in Initialize; it is never
        /// removed, only retargeted at the shown tree.
        /// </summary>
        private ToolStripTreeNodeFinder m_treeNodeFinderBar;
        /// <summary>
        /// 当前OlbsTool对应的OlbsScene
        /// </summary>
        private SuperMap.Realspace.Scene m_currentScene;
        /// <summary>
        /// 保存所有OlbsTool对应的OlbsScene以及和当前OlbsScene绑定的Layer3DsTree，该集合随着当前OlbsTool的OlbsScene改变而改变
        /// </summary>
        private Dictionary<SuperMap.Realspace.Scene, Layer3DsTree> m_layer3DsTrees;
        /// <summary>
        /// 当前选中的地图对象
        /// </summary>
        private SuperMap.Mapping.Map m_currentMap;
        /// <summary>
        /// 记录一对地图与该地图所绑定的LayersTree对象，当MapControl对象的Map发生改变时，该对象也会同步变化
        /// </summary>
        private Dictionary<SuperMap.Mapping.Map, LayersTree> m_layersTrees;
        /// <summary>
        /// Container created in InitializeComponent and disposed in Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion 私有字段

        #region 构造函数，调用Initialize()初始化为它成员变量赋值
        /// <summary>
        /// <para> LayersControl 构造函数。</para>
        /// </summary>
        public LayersControl()
        {
            // Initialize must run before any property setter, because the Map and Scene setters
            // use the dictionaries and finder bar it creates.
            Initialize();
        }

        /// <summary>
        /// <para>LayersControl 构造函数。</para>
        /// </summary>
        /// <param name="map">地图。</param>
        public LayersControl(Map map)
        {
            Initialize();
            this.Map = map;
        }

        /// <summary>
        /// <para>LayersControl 构造函数。</para>
        /// </summary>
        /// <param name="scene">三维场景。</param>
        public LayersControl(SuperMap.Realspace.Scene scene)
        {
            Initialize();
            this.Scene = scene;
        }
        #endregion 构造函数

        #region public属性
        /// <summary>
        /// 三维场景对象
        /// </summary>
        [Browsable(false)]
        public SuperMap.Realspace.Scene Scene
        {
            get
            {
                return m_currentScene;
            }
            set
            {
                try
                {
                    // The Layer3DsTree getter reads m_currentScene, which is still the old scene
                    // here, so this detaches the previously shown tree. When value is null, that
                    // tree is also unbound from its scene and the search is reset, but it stays in
                    // the cache.
                    if (Layer3DsTree != null)
                    {
                        if (value == null)
                        {
                            this.Layer3DsTree.SetSceneNull();
                            m_treeNodeFinderBar.ResetSearch();
                        }
                        Controls.Remove(this.Layer3DsTree);
                    }
                    if (value != null)
                    {
                        // Showing a scene hides the 2D tree but leaves m_currentMap set, so Map
                        // and LayersTree still return the previous map and its tree.
                        HideLayersTree();
                        // A scene seen before reuses its cached tree: setting scene A, then B,
                        // then A again creates two trees and shows A's first tree again.
                        if (!m_layer3DsTrees.ContainsKey(value))
                        {
                            Layer3DsTree layer3DsTree = new Layer3DsTree();
                            layer3DsTree.Scene = value;
                            layer3DsTree.Visible = true;
                            layer3DsTree.Dock = DockStyle.Fill;
                            m_layer3DsTrees.Add(value, layer3DsTree);
                        }
                        // The scene is assigned even to a cached tree, so a tree unbound by an
                        // earlier null assignment is bound again.
                        m_layer3DsTrees[value].Scene = value;
                        Controls.Add(m_layer3DsTrees[value]);
                        AddFinderBar(m_layer3DsTrees[value]);
                    }
                    // Assigned last, so the getters above still referred to the old scene; if an
                    // earlier step throws, the current scene is left unchanged.
                    m_currentScene = value;
                }
                catch (Exception exception)
                {
                    TraceMessage.Show(exception);
                }
            }
        }

        /// <summary>
        /// 地图对象
        /// </summary>
        [Browsable(false)]
        public Map Map
        {
            get
            {
                return m_currentMap;
            }
            set
            {
                try
                {
                    // Same steps as the Scene setter, with the roles of the 2D and 3D trees
                    // swapped.
                    if (LayersTree != null)
                    {
                        if (value == null)
                        {
                            this.LayersTree.SetMapNull();
                            m_treeNodeFinderBar.ResetSearch();
                        }
                        Controls.Remove(this.LayersTree);
                    }
                    if (value != null)
                    {
                        // Hides the 3D tree while m_currentScene stays set, so Scene still returns
                        // the previous scene.
                        HideLayer3DsTree();
                        if (!m_layersTrees.ContainsKey(value))
                        {
                            LayersTree layersTree = new LayersTree();
                            layersTree.Map = value;
                            layersTree.Visible = true;
                            layersTree.Dock = DockStyle.Fill;
                            m_layersTrees.Add(value, layersTree);
                        }
                        // Rebinds the map in case SetMapNull cleared it on a cached tree.
                        m_layersTrees[value].Map = value;
                        Controls.Add(m_layersTrees[value]);
                        AddFinderBar(m_layersTrees[value]);
                    }
                    m_currentMap = value;
                }
                catch (Exception exception)
                {
                    TraceMessage.Show(exception);
                }
            }
        }

        /// <summary>
        /// 当前地图图层树
        /// </summary>
        [Browsable(false)]
        public LayersTree LayersTree
        {
            get
            {
                LayersTree tree = null;
                try
                {
                    // Returns null when no map is current or the current map has no cached tree,
                    // for example after Remove(map).
                    if (m_currentMap != null && m_layersTrees.ContainsKey(m_currentMap))
                    {
                        tree = m_layersTrees[m_currentMap];
                    }
                }
                catch (Exception exception)
                {
                    TraceMessage.Show(exception);
                }
                return tree;
            }
        }

        /// <summary>
        /// 当前三维图层树
        /// </summary>
        [Browsable(false)]
        public Layer3DsTree Layer3DsTree
        {
            get
            {
                Layer3DsTree tree = null;
                try
                {
                    if (m_currentScene != null && m_layer3DsTrees.ContainsKey(m_currentScene))
                    {
                        tree = m_layer3DsTrees[m_currentScene];
                    }
                }
                catch (Exception exception)
                {
                    TraceMessage.Show(exception);
                }
                return tree;
            }

        }
        #endregion public属性

        #region public方法
        /// <summary>
        /// 当二维/三维地图对象销毁时，图层控件对应的图层集合要同时销毁
        /// </summary>
        public void Remove(SuperMap.Realspace.Scene scene)
        {
            // Clearing m_currentScene makes the Layer3DsTree getter return null from here on.
            if (m_currentScene == scene)
            {
                m_currentScene = null;
                Controls.Remove(this.Layer3DsTree);
            }
            // A scene with no cached tree is ignored; otherwise its nodes are cleared, the tree
            // disposed and the cache entry removed, followed by a forced garbage collection.
            if (m_layer3DsTrees.ContainsKey(scene))
            {
                Layer3DsTree tree = m_layer3DsTrees[scene];
                tree.Nodes.Clear();
                tree.Dispose();
                m_layer3DsTrees.Remove(scene);
                GC.Collect();
            }
        }

        /// <summary>
        /// 当二维/三维地图对象销毁时，图层控件对应的图层集合要同时销毁
        /// </summary>
        public void Remove(SuperMap.Mapping.Map map)
        {
            // Mirrors Remove(scene) for 2D maps.
            if (m_currentMap == map)
            {
                m_currentMap = null;
                Controls.Remove(this.LayersTree);
            }
            if (m_layersTrees.ContainsKey(map))
            {
                m_layersTrees[map].Nodes.Clear();
                m_layersTrees[map].Dispose();
                m_layersTrees.Remove(map);
                GC.Collect();
            }
        }
        #endregion public方法

        /// <summary>
        /// 工具栏上面显示的树节点查找控件。用户操作的时候，与显示的treeView是同一TreeView对象。
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content), Category("Behavior")]
        internal ToolStrip LayersTreeNodeFinderBar
        {
            get
            {
                return m_treeNodeFinderBar;
            }
        }


        #region internal方法
        /// <summary>
        /// 内部加载地图对象接口用于【地图图层】控件与绘图控件MapControl关联时调用
        /// </summary>
        /// <param name="map"></param>
        internal void SetLayersTree(Map map)
        {
            // Goes through the Map setter, so the same caching and hiding of the 3D tree apply.
            this.Map = map;
        }

        /// <summary>
        /// 内部加载地图对象接口用于【地图图层】控件与绘图控件MapControl关联时调用
        /// </summary>
        /// <param name="scene"></param>
        internal void SetLayer3DsTree(SuperMap.Realspace.Scene scene)
        {
            this.Scene = scene;
        }

        /// <summary>
        /// 内部判断图层树中是否包含该地图Map对象
        /// </summary>
        internal bool Contains(Map map)
        {
            // Reports whether a tree is cached for the map, not whether it is current; a null map
            // makes ContainsKey throw ArgumentNullException.
            bool result = false;
            result = m_layersTrees.ContainsKey(map);
            return result;
        }

        /// <summary>
        /// 内部判断图层树中是否包含该地图Scene对象
        /// </summary>
        internal bool Contains(SuperMap.Realspace.Scene scene)
        {
            bool result = false;
            result = m_layer3DsTrees.ContainsKey(scene);
            return result;
        }
        #endregion internal方法

        #region 重写OnPaint()、Dispose()
        /// <summary>
        /// 设计模式下绘制背景和控件名称
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Only in design mode is the background filled and the control name drawn; at run time
            // painting is left to the base class.
            if (ObjectsToolkit.IsInDesignMode)
            {
                //绘制背景
                e.Graphics.FillRectangle(new SolidBrush(BackColor), ClientRectangle);
                //绘制控件名称
                Font boldFont = new Font(Font, FontStyle.Bold);
                // Centres the bold name: in a 200x300 control with text measuring 60x14, drawing
                // starts at (100-30, 150-7) = (70, 143).
                Point centerPoint = new Point(Bounds.Width / 2, Bounds.Height / 2);
                Size nameStringSize = TextRenderer.MeasureText(this.Name, boldFont);
                Point stringStartPoint = new Point(centerPoint.X - nameStringSize.Width / 2, centerPoint.Y - nameStringSize.Height / 2);
                // Alpha 100 out of 255 draws the name as faint text over the background.
                Color nameStringColor = Color.FromArgb(100, ForeColor);
                SolidBrush nameStringBrush = new SolidBrush(nameStringColor);
                e.Graphics.DrawString(Name, boldFont, nameStringBrush, stringStartPoint);
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// 释放组件。
        /// </summary>
        /// <param name="disposing">如果释放托管资源设为true，否则为false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; cached trees are disposed only
            // through Remove.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion 重写OnPaint()、Dispose()

        #region 初始化
        /// <summary>
        /// 找到工具栏查找控件应该添加到的位置
        /// </summary>
        /// <param name="tree"></param>
        private void AddFinderBar(TreeView tree)
        {
            // In WinForms docking the control furthest back is docked first, so sending the
            // Top-docked finder to the back keeps it above the Fill-docked tree.
            m_treeNodeFinderBar.TreeView = tree;
            m_treeNodeFinderBar.SendToBack();
        }

        /// <summary>
        /// 初始化组件。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            this.m_treeNodeFinderBar = new ToolStripTreeNodeFinder();
            this.m_treeNodeFinderBar.Dock = DockStyle.Top;
            // 
            // LayersControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(SystemColors.Window.ToArgb());
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Size = new System.Drawing.Size(200, 300);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// InitializeComponent must come first because it creates m_treeNodeFinderBar, which is
        /// added to Controls at the end.
        /// </summary>
        private void Initialize()
        {
            InitializeComponent();
            m_currentScene = null;
            m_layer3DsTrees = new Dictionary<SuperMap.Realspace.Scene, Layer3DsTree>();
            m_currentMap = null;
            m_layersTrees = new Dictionary<SuperMap.Mapping.Map, LayersTree>();
            Controls.Add(m_treeNodeFinderBar);
        }

        /// <summary>
        /// 隐藏当前图层树
        /// </summary>
        private void HideLayer3DsTree()
        {
            // Only detaches the tree: it stays in the cache and m_currentScene stays set, and the
            // flag is restored afterwards so later font changes are sent again.
            if (this.Layer3DsTree != null)
            {
                //隐藏当前三维图层树则不需要事件激发执行查找控件失去焦点的操作，影响到三维图层树焦点的获取
                this.Layer3DsTree._sendFontChanged = false;
                Controls.Remove(this.Layer3DsTree);
                this.Layer3DsTree._sendFontChanged = true;
            }

        }

        /// <summary>
        /// 隐藏当前图层树
        /// </summary>
        private void HideLayersTree()
        {
            // Mirrors HideLayer3DsTree for the 2D tree, keeping the tree cached and m_currentMap
            // set.
            if (this.LayersTree != null)
            {
                this.LayersTree._sendFontChanged = false;
                Controls.Remove(this.LayersTree);
                this.LayersTree._sendFontChanged = true;
            }
        }
        #endregion 初始化
    }
}
