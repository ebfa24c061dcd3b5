/*
 * Holds the Scene class's state and lifecycle: the native UGScene3D pointer, the managed wrappers
 * built around its parts, the events, and disposal. Initialize binds a native scene, registers a
 * weak handle to this object for the native flown callback, verifies licences and builds each
 * wrapper once. FromXML later reloads content and rebuilds only the layers, terrain, sliders and
 * splitters. A null m_pUGScene marks the scene as released, and the guarded members throw
 * ObjectDisposedException from then on. ClearHandle detaches the wrappers and drops the pointer.
 * ReleaseResources also deletes the native scene, but only when this wrapper created it, and a
 * scene owned by a scene control refuses Dispose().
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;

using SuperMap.Data;
using SuperMap.UI;
namespace SuperMap.Realspace
{
    public partial class Scene : IDisposable
    {
        #region private attrs

        private Layer3Ds m_layer3Ds; //场景内所有 layer 集合
        private Fog m_fog; // 三维场景的雾化效果
        private Lights m_lights; //灯光集
        private SuperMap.Data.Workspace m_workspace; //场景关联的工作空间
        /// <summary>
        /// Set only by the internal constructor that takes a scene control, and null otherwise.
        /// Open uses it to call into the control after loading.
        /// </summary>
        private SuperMap.UI.SceneControl m_sceneControl;
        private TerrainLayers m_terrainLayers;//三维场景的地形图层显示控制集合
        private Atmosphere m_atmosphere;//场景的大气
        private Sky m_sky;//场景的天空
        private Ocean m_ocean;//场景的海洋
        private OceanEffect m_oceanEffect; //场景的海洋效果
        private BloomSetting m_bloomEffect;//场景的泛光效果。
        private Underground m_underground;//场景地下效果
        private GlobalImage m_globalImage;
        private Sun m_sun;//场景的太阳
        private LatLonGrid m_latLonGrid;//经纬度网格
        private Splitter m_splitter;
        private TrackingLayer3D m_trackingLayer;
        private CoDesignerLayer3D m_coDesignerLayer;
        private ScreenLayer3D m_screenLayer;
        /// <summary>
        /// Created and verified in Initialize, checked again by VerifyLicense, and disposed in
        /// ClearHandle.
        /// </summary>
        private SuperMap.Data.License m_license;
        /// <summary>
        /// Created in Initialize and handed out by the Timer property. ReleaseResources disposes it
        /// before the handles are cleared.
        /// </summary>
        private System.Windows.Forms.Timer m_timer;
        private SceneOverlapDisplayedOptions m_overlapDisplayedOptions;
        /// <summary>
        /// Both dictionaries map names to wrappers. ResetSlidersAndSplitters refills them from the
        /// native scene after each successful FromXML, and GetSlider and GetSplitter read them.
        /// </summary>
        private Dictionary<string, Slider> m_dicSliders;
        private Dictionary<string, Splitter> m_dicSplitters;

        //标记是否允许释放
        private bool m_isDisposable;

        #endregion

        #region UG C++ 类指针
        #region unsafe attrs

        // UGScene3D对象指针
        private unsafe UGC.UGScene3D* m_pUGScene;
        // UGScale对象指针
        private unsafe UGC.UGScale* m_pUGScale;
        // UGCross对象指针
        private unsafe UGC.UGCross* m_pUGCross;
        /// <summary>
        /// A weak handle to this wrapper; its IntPtr value is given to the native scene together
        /// with the flown callback. Being weak, it does not keep the wrapper alive. ClearHandle
        /// frees it.
        /// </summary>
        private System.Runtime.InteropServices.GCHandle m_selfHandle;
        #endregion

        #endregion

        #region internal attrs

        internal const string CameraName = "Camera";
        /// <summary>
        /// Filled on the first read of the FlyManager property and reused after that.
        /// </summary>
        internal FlyManager m_flyManager;

        #endregion

        #region ctor && dtor
        /// <summary>
        /// Detaches each managed wrapper from its native object and drops the reference, then frees
        /// the self handle and nulls the scene and scale pointers. It does not delete the native
        /// scene; ReleaseResources does that afterwards when this wrapper owns the scene. Every
        /// step is guarded by a null or IsAllocated test, so a second call skips whatever is
        /// already gone.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            if (this.m_layer3Ds != null)
            {
                m_layer3Ds.ClearHandle();
                m_layer3Ds = null;
            }

            if (this.m_terrainLayers != null)
            {
                m_terrainLayers.ClearHandle();
                m_terrainLayers = null;
            }
            if (this.m_fog != null)
            {
                m_fog.ClearHandle();
                m_fog = null;
            }
            if (this.m_atmosphere != null)
            {
                m_atmosphere.ClearHandle();
                m_atmosphere = null;
            }
            if (this.m_sky != null)
            {
                m_sky.ClearHandle();
                m_sky = null;
            }
            if (this.m_ocean != null)
            {
                m_ocean.ClearHandle();
                m_ocean = null;
            }
            if (this.m_oceanEffect != null)
            {
                m_oceanEffect.ClearHandle();
                m_oceanEffect = null;
            }
            if (this.m_bloomEffect != null)
            {
                m_bloomEffect.ClearHandle();
                m_bloomEffect = null;
            }
            if (this.m_underground != null)
            {
                m_underground.ClearHandle();
                m_underground = null;
            }
            if (this.m_globalImage != null)
            {
                m_globalImage.ClearHandle();
                m_globalImage = null;
            }

            if (this.m_sun != null)
            {
                m_sun.ClearHandle();
                m_sun = null;
            }
            if (this.m_overlapDisplayedOptions != null)
            {
                m_overlapDisplayedOptions.ClearHandle();
                m_overlapDisplayedOptions = null;
            }
            if (this.m_latLonGrid != null)
            {
                m_latLonGrid.ClearHandle();
                m_latLonGrid = null;
            }

            if (this.m_trackingLayer != null)
            {
                m_trackingLayer.ClearHandle();
                m_trackingLayer = null;
            }

            if (this.m_coDesignerLayer != null)
            {
                m_coDesignerLayer.ClearHandle();
                m_coDesignerLayer = null;
            }

            if (this.m_screenLayer != null)
            {
                m_screenLayer.ClearHandle();
                m_screenLayer = null;
            }

            if (this.m_license != null)
            {
                m_license.Dispose();
                m_license = null;
            }
            // 是否需要释放，删除引用
            if (m_selfHandle.IsAllocated)
            {
                // Free resets the handle stored in this field, so IsAllocated is false on any
                // later call.
                m_selfHandle.Free();
            }

            // From this point the guarded members throw ObjectDisposedException, and
            // ReleaseResources returns at once.
            m_pUGScene = null;
            m_pUGScale = null;

            UGCOMAPI.cqoe(UGCOMAPI.cqog());
        }

        /// <summary>
        /// The scene of a scene control: the control's window holds the native scene, so the
        /// scene cannot be disposed on its own.
        /// </summary>
        internal unsafe Scene(SuperMap.UI.SceneControl sceneControl, UGC.UGScene3D* pUGScene)
        {
            m_sceneControl = sceneControl;
            // Passing false marks the native scene as owned by the control. DisposeChecked then
            // throws, and ReleaseResources never deletes this pointer.
            Initialize(pUGScene, false);
        }

        private unsafe void Initialize()
        {
            // A newly created native scene belongs to this wrapper, so true lets ReleaseResources
            // delete it.
            Initialize(UGCOMAPI.NewScene3D(), true);
        }

        /// <summary>
        /// Binds the wrapper to a native scene and builds the wrappers of what the scene holds:
        /// layers, terrain, effects, tracking and screen layers, and the licence the scene checks.
        /// </summary>
        private unsafe void Initialize(UGC.UGScene3D* pUGScene, bool isDisposable)
        {
            // The pointer and the ownership flag are stored first because each later step reaches
            // the native scene through m_pUGScene.
            m_pUGScene = pUGScene;
            m_isDisposable = isDisposable;
            // The handle is weak, so registering it with the native side does not stop this object
            // from being collected. Its IntPtr value is passed as a long to SetFlownFunc together
            // with the static delegate.
            m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
            UGCOMAPI.SetFlownFunc(m_pUGScene, s_flownCallBack, GCHandle.ToIntPtr(m_selfHandle).ToInt64());
            m_license = new SuperMap.Data.License();
            // The value returned by VerifyLicenses is not examined here. Open calls VerifyLicense,
            // which throws when Verify reports a nonzero code.
            m_license.VerifyLicenses(Toolkit.GetSpaceLicenses());
            m_pUGScale = UGCOMAPI.GetScale(m_pUGScene);
            m_pUGCross = UGCOMAPI.GetCross(m_pUGScene);
            // The two layer collections are built from the scene itself and are reset by FromXML
            // and Close. The effect and layer wrappers below are built once from pointers fetched
            // now, and FromXML does not rebuild them.
            m_layer3Ds = new Layer3Ds(this);
            m_terrainLayers = new TerrainLayers(this);
            m_fog = new Fog(UGCOMAPI.GetFog(m_pUGScene));
            m_atmosphere = Atmosphere.CreateUGCManagedInstance(UGCOMAPI.GetAtmosphere(m_pUGScene));
            m_sky = Sky.CreateUGCManagedInstance(UGCOMAPI.GetSkyDome(m_pUGScene), UGCOMAPI.GetTrueSky(m_pUGScene));
            m_ocean = Ocean.CreateUGCManagedInstance(UGCOMAPI.GetOcean(m_pUGScene));
            m_oceanEffect = OceanEffect.CreateUGCManagedInstance(UGCOMAPI.GetTritonOcean(m_pUGScene));
            m_bloomEffect = BloomSetting.CreateUGCManagedInstance(UGCOMAPI.GetBloomSetting(m_pUGScene));
            m_underground = Underground.CreateUGCMangedInstance(UGCOMAPI.GetUnderground(m_pUGScene));
            m_globalImage = GlobalImage.CreateUGCManagedInstance(UGCOMAPI.GetGlobalImage(m_pUGScene));
            m_sun = Sun.CreateUGCManagedInstance(UGCOMAPI.GetSunLight(m_pUGScene));
            m_latLonGrid = LatLonGrid.CreateUGCManagedInstance(UGCOMAPI.GetLatLongGrid(m_pUGScene));
            m_overlapDisplayedOptions = SceneOverlapDisplayedOptions.CreateUGCManagedInstance(UGCOMAPI.GetOverlapDisplayedOptions(m_pUGScene));
            // The tracking layer receives the raw scene pointer as well, while the screen layer
            // receives this wrapper.
            m_trackingLayer = new TrackingLayer3D(UGCOMAPI.GetTrackingLayer3D(m_pUGScene), m_pUGScene);
            m_screenLayer = new ScreenLayer3D(UGCOMAPI.GetScreenLayer3D(m_pUGScene), this);
            m_coDesignerLayer = CoDesignerLayer3D.CreateUGCManagedInstance(UGCOMAPI.GetCoDesignerLayer3D(m_pUGScene));
            // Nothing here starts the timer; it is only created and exposed through the Timer
            // property.
            m_timer = new System.Windows.Forms.Timer();
            m_dicSliders = new Dictionary<string, Slider>();
            m_dicSplitters = new Dictionary<string, Splitter>();
        }

        /// <summary>
        /// The static readonly field keeps the delegate given to SetFlownFunc reachable while the
        /// type is loaded, and one instance serves every scene.
        /// </summary>
        private static readonly Action<long> s_flownCallBack = Module1.FlownCallBack;

        /// <summary>
        /// Reads the sliders and splitters the scene's viewports hold, by name.
        /// </summary>
        private unsafe void ResetSlidersAndSplitters()
        {
            // Both maps are emptied before refilling, so names from a previous scene do not
            // survive. The native count is read again on each loop test. When two entries share a
            // name, the later index replaces the earlier one.
            m_dicSliders.Clear();
            m_dicSplitters.Clear();
            for (int i = 0; i < UGCOMAPI.GetSliderCount(m_pUGScene); i++)
            {
                Slider slider = Slider.CreateUGCManagedInstance(UGCOMAPI.GetSlider(m_pUGScene, i));
                m_dicSliders[UGCOMAPI.GetSliderName(m_pUGScene, i)] = slider;
            }
            for (int i = 0; i < UGCOMAPI.GetSplitterCount(m_pUGScene); i++)
            {
                Splitter splitter = Splitter.CreateUGCManagedInstance(UGCOMAPI.GetSplitter(m_pUGScene, i));
                m_dicSplitters[UGCOMAPI.GetSplitterName(m_pUGScene, i)] = splitter;
            }
        }

        /// <summary>
        /// Loads the scene from its XML, then rebuilds the wrappers of its layers, terrain,
        /// sliders and splitters and raises Opened.
        /// </summary>
        internal unsafe bool FromXML(string xml)
        {
            // A scene with no workspace passes a null workspace handle. Any nonzero native result
            // counts as success.
            bool succeed = UGCOMAPI.SceneFromXML(m_pUGScene, xml, m_workspace == null ? null : m_workspace.ugcHandle) != 0;
            if (succeed)
            {
                m_layer3Ds.Reset();
                m_terrainLayers.Reset();
                ResetSlidersAndSplitters();
                OnOpened(new EventArgs());
            }
            return succeed;
        }

        /// <summary>
        /// <para type="property">场景的名称。</para>
        /// </summary>
        public unsafe string Name
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }
                return UGCOMAPI.GetSceneName(m_pUGScene);
            }
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }
                UGCOMAPI.SetSceneName(m_pUGScene, value);
            }
        }

        /// <summary>
        /// <para type="method">刷新场景。</para>
        /// </summary>
        public unsafe void Refresh()
        {
            if (m_pUGScene == null)
            {
                throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
            }
            UGCOMAPI.RefreshScene(m_pUGScene, UGC.DrawMode.m_Default);
        }

        /// <summary>
        /// <para type="property">场景的相机。</para>
        /// </summary>
        public unsafe Camera Camera
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }
                // The native call fills six doubles in this order: longitude, latitude, altitude,
                // heading, tilt and altitude mode. The mode travels as a double and is cast back
                // to the enum through int.
                double* values = stackalloc double[6];
                UGCOMAPI.GetCamera(m_pUGScene, values);
                // Each read builds a new Camera, so changing the returned object does not affect
                // the scene until it is assigned back through the setter.
                Camera camera = new Camera(values[0], values[1], values[2]);
                camera.Heading = values[3];
                camera.Tilt = values[4];
                camera.AltitudeMode = (AltitudeMode)(int)values[5];
                return camera;
            }
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }
                // The setter writes the same six-value layout, with the altitude mode converted to
                // its integer value.
                double* values = stackalloc double[6] { value.Longitude, value.Latitude, value.Altitude, value.Heading, value.Tilt, (int)value.AltitudeMode };
                UGCOMAPI.SetCamera(m_pUGScene, values);
            }
        }

        /// <summary>
        /// Detaches every wrapper and frees the native scene this wrapper created.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            // The pointer is copied first because ClearHandle sets m_pUGScene to null, and
            // DeleteScene3D still needs the copy.
            UGC.UGScene3D* pUGScene = m_pUGScene;
            // A null pointer means the scene was already released, so a repeated release returns
            // here.
            if (pUGScene == null)
            {
                return;
            }
            if (m_timer != null)
            {
                m_timer.Dispose();
                m_timer = null;
            }
            ClearHandle();
            // Only a scene created by this wrapper is deleted. A control's scene stays alive after
            // its wrapper has been cleared.
            if (m_isDisposable)
            {
                UGCOMAPI.DeleteScene3D(pUGScene);
            }
        }

        /// <summary>
        /// <para type="description">检验授权书是否包含指定名称的权限。</para>
        /// </summary>
        internal void VerifyLicense()
        {
            // Any nonzero code from Verify becomes a LicenseException whose message comes from
            // License.GetErrorMessage. A result of zero returns normally.
            int result = this.m_license.Verify();
            if (result != 0)
            {
                string errMsg = SuperMap.Data.License.GetErrorMessage(result);
                throw new System.ComponentModel.LicenseException(typeof(SuperMap.Data.License),
                    this.m_license, errMsg);
            }
        }

        /// <summary>
        /// <para type="description">检验部分高级效果授权</para>
        /// </summary>
        internal unsafe void VerifyEffectLicense()
        {
            // A new License is created on each call to check the 3D effect licences. A nonzero
            // result writes 0 through Module1.bamc in place of throwing, so the caller continues
            // either way.
            int result = new SuperMap.Data.License().VerifyLicenses(Toolkit.GetSpace3DEffectLicenses());
            if (result != 0)
            {
                *Module1.bamc = (sbyte)0;
            }
        }

        #endregion

        #region 事件
        #region event

        /// <summary>
        /// <para type="description">场景飞行完成时引发的事件</para>
        /// </summary>
        public event SuperMap.UI.FlownEventHandler Flown;

        /// <summary>
        /// Raises Flown only when a handler is attached.
        /// </summary>
        internal void OnFlown(FlownEventArgs args)
        {
            if (this.Flown != null)
            {
                Flown(this, args);
            }
        }

        /// <summary>
        /// <para type="description">场景打开之后引发的事件。</para>
        /// </summary>
        public event SceneOpenedEventHandler Opened;

        /// <summary>
        /// FromXML calls this after a successful load, once the layer, terrain, slider and splitter
        /// wrappers have been reset.
        /// </summary>
        internal void OnOpened(EventArgs args)
        {
            if (Opened != null)
            {
                Opened(this, args);
            }
        }

        /// <summary>
        /// <para type="description">场景关闭之后引发的事件。</para>
        /// </summary>
        public event SceneClosedEventHandler Closed;

        /// <summary>
        /// Close raises Closed itself, with the same null test, rather than going through this
        /// method.
        /// </summary>
        internal void OnClosed(EventArgs args)
        {
            if (Closed != null)
            {
                Closed(this, args);
            }
        }

        #endregion
        #endregion

        #region attribute
        #region ctor && dtor

        //仅在允许释放时释放场景
        private void DisposeChecked()
        {
            // Scenes built for a scene control have m_isDisposable set to false. Dispose() on them
            // throws InvalidOperationException and releases nothing.
            if (!m_isDisposable)
            {
                throw new System.InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
            ReleaseResources();
        }

        #endregion

        #region public attrs

        /// <summary>
        /// <para type="property">场景关联的工作空间。</para> 
        /// </summary> 
        /// <exception cref="System.ObjectDisposedException">当前操作不被允许，因为该场景已经被释放。</exception>
        public unsafe SuperMap.Data.Workspace Workspace
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                return m_workspace;
            }
            // The setter has no disposal check and accepts null. While the workspace is null, Open
            // throws InvalidOperationException.
            set
            {
                m_workspace = value;
            }
        } // Property

        /// <summary>
        /// <para type="property">飞行管理器。</para> 
        /// </summary> 
        /// <exception cref="System.ObjectDisposedException">当前操作不被允许，因为该场景已经被释放。</exception>
        public unsafe FlyManager FlyManager
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }
                // The wrapper is created once and cached, so later reads skip the native checks
                // below.
                if (m_flyManager == null)
                {
                    // If the native scene has no fly manager yet, one is allocated with
                    // Module1.@new(304), constructed and attached. If that allocation returns
                    // null, null is attached instead.
                    if (UGCOMAPI.GetFlyManager(m_pUGScene) == null)
                    {
                        UGC.UGFlyManager* pUGFlyManager = null;
                        if ((pUGFlyManager = (UGC.UGFlyManager*)Module1.@new(304)) != null)
                        {
                            UGCOMAPI.SetFlyManager(this.m_pUGScene, UGCOMAPI.ConstructFlyManager(pUGFlyManager));
                        }
                        else
                        {
                            UGCOMAPI.SetFlyManager(this.m_pUGScene, null);
                        }
                    }
                    // The wrapper is created from this scene even when null was attached above.
                    m_flyManager = FlyManager.CreateUGCManagedInstance(this);
                }
                return m_flyManager;
            }
        }

        /// <summary>
        /// <para type="property">场景的大气对象。</para>
        /// </summary> 
        /// <exception cref="System.ObjectDisposedException">当前操作不被允许，因为该场景已经被释放。</exception>
        public unsafe Atmosphere Atmosphere
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }
                // Returns the wrapper built in Initialize. The same instance comes back on every
                // read until the scene is released; the Sky, Ocean, OceanEffect, Underground,
                // GlobalImage, Sun and LatLonGrid getters below do the same for their own
                // wrappers.
                return m_atmosphere;
            }
        }

        /// <summary>
        /// <para type="description">场景的天空对象。</para>
        /// </summary>
        ///<exception cref="System.ObjectDisposedException" savepos="P185">访问已经释放资源的场景对象。</exception>
        public unsafe Sky Sky
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                return m_sky;
            }
        }

        /// <summary>
        /// <para type="property">场景所属的海洋对象。</para> 
        /// </summary> 
        ///<exception cref="System.ObjectDisposedException" savepos="P185">访问已经释放资源的场景对象。</exception>
        public unsafe Ocean Ocean
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                return m_ocean;
            }
        }

        /// <summary>
        /// <para type="description">场景所属的海洋效果对象。</para>
        /// </summary>
        ///<exception cref="System.ObjectDisposedException" savepos="P185">访问已经释放资源的场景对象。</exception>
        public unsafe OceanEffect OceanEffect
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                return m_oceanEffect;
            }
        }

        /// <summary>
        /// <para type="property">场景在浏览状态下的地下管理对象。</para>
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">访问已经释放资源的场景对象。</exception>
        public unsafe Underground Underground
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                return m_underground;
            }
        }

        /// <summary>
        /// <para type="description">球面场景要素集合。</para>
        /// </summary>
        ///<exception cref="System.ObjectDisposedException" savepos="P185">访问已经释放资源的场景对象。</exception>
        public unsafe GlobalImage GlobalImage
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }
                return m_globalImage;
            }
        }

        /// <summary>
        /// <para type="property">场景的太阳对象。</para>
        /// </summary>
        ///<exception cref="System.ObjectDisposedException" savepos="P185">访问已经释放资源的场景对象。</exception>
        public unsafe Sun Sun
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                return m_sun;
            }
        }

        /// <summary>
        /// <para type="description">场景控件中的经纬度网格</para>
        /// </summary>
        ///<exception cref="System.ObjectDisposedException" savepos="P185">访问已经释放资源的场景对象。</exception>
        public unsafe LatLonGrid LatLonGrid
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }
                return m_latLonGrid;
            }
        }

        /// <summary>
        /// <para type="property">自动锁定的目标对象。</para>
        /// <para type="description">
        /// <format type="html">
        /// <![CDATA[
        /// <body>设置在三维场景中被自动锁定的三维几何对象。使用该属性指定自动锁定的目标之后，当三维场景被刷新时，视线会自动锁定在参数对象上。设置为 null 时清空当前锁定的目标对象。 </body>]]>
        /// </format>
        /// </para>
        /// </summary>
        public unsafe GeoModel AutoLockTarget
        {
            set
            {
                UGC.UGScene3D* pUGScene3D = m_pUGScene;
                // Set-only. Null clears the lock target; any other model is passed to the native
                // scene as its geometry handle.
                if (pUGScene3D == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }
                else if (value == null)
                {
                    UGCOMAPI.SetAutoLockTarget(pUGScene3D, null);
                    return;
                }

                UGCOMAPI.SetAutoLockTarget(m_pUGScene, (UGC.UGGeometry3D*)value.Handle);
            }
        }

        /// <summary>
        /// <para type="property">跟踪层。</para> 
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">访问已经释放资源的场景对象。</exception>
        public unsafe TrackingLayer3D TrackingLayer
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                return m_trackingLayer;
            }
        }

        /// <summary>
        /// <para type="property">场景所属的图层集合。</para>
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">访问已经释放资源的场景对象。</exception>
        public unsafe Layer3Ds Layers
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // The same collection object is returned each time. Open and Close reset its
                // contents; they do not replace it.
                return m_layer3Ds;
            }
        }

        /// <summary>
        /// <para type="property">场景的地形图层显示控制集合。</para> 
        /// </summary>
        ///<exception cref="System.ObjectDisposedException" savepos="P185">访问已经释放资源的场景对象。</exception>
        public unsafe TerrainLayers TerrainLayers
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }
                return m_terrainLayers;
            }
        }

        /// <summary>
        /// <para type="property">场景的屏幕图层对象 。</para>
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">访问已经释放资源的场景对象。</exception>
        public unsafe ScreenLayer3D ScreenLayer
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                return m_screenLayer;
            }
        }

        #endregion
        #endregion

        #region 其它方法

        /// <summary>
        /// <para type="method">将场景输出为一个 BMP 图片。</para>
        /// </summary>
        ///<exception cref="System.ObjectDisposedException" savepos="P185">访问已经释放资源的场景对象。</exception>
        /// <returns>场景输出的位图。</returns>
        public Bitmap OutputSceneToBitmap()
        {
            // Delegates to the overload with a transparent background.
            return OutputSceneToBitmap(true);
        }

        /// <summary>
        /// <para type="method">将场景输出为位图；参数指定背景是否透明。</para>
        /// </summary>
        /// <returns>场景输出的位图；场景未能输出时为 null。</returns>
        public unsafe Bitmap OutputSceneToBitmap(bool isBackTransparent)
        {
            if (m_pUGScene == null)
            {
                throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
            }
            IntPtr hBitmap = UGCOMAPI.OutputSceneToBitmap(m_pUGScene, isBackTransparent ? (byte)1 : (byte)0);
            // A zero native bitmap handle means no image was produced and gives null. Otherwise
            // Image.FromHbitmap builds a managed Bitmap from that handle.
            return hBitmap == IntPtr.Zero ? null : Image.FromHbitmap(hBitmap);
        }

        /// <summary>
        /// <para type="method">使用指定的参数将场景输出为电子地图。</para>
        /// </summary> 
        /// <param name="path">输出文件的地址。</param>
        /// <param name="insertPoint">电子地图在场景中的插入位置。</param>
        /// <param name="bounds">电子地图的显示范围。</param>
        /// <param name="resolution">电子地图的分辨率。</param>
        /// <param name="heading">电子地图对象在场景中的朝向。</param>
        /// <param name="tilt">电子地图对象在场景中的倾斜角度。</param>
        /// <param name="camHeight">电子地图对象在场景中的高度信息。</param>
        /// <returns>电子地图输出是否成功。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Output25DMap(
            string path,
            Point3D insertPoint,
            Rectangle2D bounds,
            double resolution,
            double heading,
            double tilt,
            double camHeight)
        {

            return false;
        }
        #endregion
        #region IDisposable 成员
        #region methods

        /// <summary>
        /// <para type="method">由 Dispose() 或者 Finalize() 方法调用，释放场景资源。</para>
        /// </summary> 
        /// <param name="disposing">为真时仅在场景允许释放时释放资源，否则直接释放资源。</param>
        /// <exception cref="System.InvalidOperationException">场景不允许被释放。</exception>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing true, the ownership check applies and a control's scene throws. With
            // false, ReleaseResources runs directly, and it still deletes the native scene only
            // when this wrapper owns it.
            if (disposing)
            {
                DisposeChecked();
            }
            else
            {
                ReleaseResources();
            }
        }

        /// <summary>
        /// <para type="method">释放场景资源。</para> 
        /// </summary> 
        /// <exception cref="System.InvalidOperationException">场景不允许被释放。</exception>
        public void Dispose()
        {
            Dispose(true);
            // This line is reached only when Dispose(true) returns without throwing, so a refused
            // Dispose leaves finalization as it was.
            System.GC.SuppressFinalize(this);
        }
        #endregion
        #endregion
        #region set の get
        #region heap領域

        /// <summary>
        /// <para type="description">三维场景的地形信息。</para>
        /// </summary>
        public class TerrainInfo
        {
            #region private attrs

            private double m_dMinTerrainAltitude;
            // 地形的最小海拔值
            private double m_dMaxTerrainAltitude; // 地形的最大海拔值

            #endregion

            #region ctor

            /// <summary>
            /// <para type="description">构造三维场景的地形信息。</para>
            /// </summary>
            /// <param name="minAltitude">最低高度。</param>
            /// <param name="maxAltitude">最高高度。</param>
            public TerrainInfo(double minAltitude, double maxAltitude)
            {
                // The two altitudes are stored as given, with no check that the minimum is not
                // above the maximum. The type has no setters, so the pair cannot change later.
                m_dMinTerrainAltitude = minAltitude;
                m_dMaxTerrainAltitude = maxAltitude;
            }

            #endregion

            #region public attrs

            /// <summary>
            /// <para type="description">地形的最小海拔值。</para> 
            /// </summary> 
            public double MinAltitude
            {
                get
                {
                    return m_dMinTerrainAltitude;
                }
            }

            /// <summary>
            /// <para type="description">地形的最大海拔值。</para> 
            /// </summary> 
            public double MaxAltitude
            {
                get
                {
                    return m_dMaxTerrainAltitude;
                }
            }

            #endregion
        }
        #endregion
        #endregion
    }
}
