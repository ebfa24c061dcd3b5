using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SuperMap.Realspace;

namespace SuperMap.UI
{
    /// <summary>
    /// <para type="description">三维场景控件：承载一个场景窗口及其场景，并转发引擎的选择、操作、气泡和输入通知。</para>
    /// </summary>
    public class SceneControl : UserControl
    {
        private unsafe UGC.UGSceneEditorWnd* m_pUGSceneWnd;
        private Scene m_scene;
        private NavigationControl m_navigationControl;
        private Point m_navigationLocation;
        private bool m_navigationVisible = true;
        private bool m_isStatusBarVisible = true;
        // The engine calls back with this handle; Module1.ToSceneControl turns it back into the control.
        private GCHandle m_selfHandle;
        // Kept here so the delegates handed to the engine live as long as the control.
        private readonly Delegate[] m_callBacks =
        {
            new Action<long, long, long>(Module1.OnBubbleEventFunc),
            new Action<long, int>(Module1.ObjectSelectedCallBack),
            new Action<long, int>(Module1.ObjectSelectChangedCallBack),
            new Action<long, UGC.UGSceneUserAction, UGC.UGSceneUserAction>(Module1.ActionChangedCallBack),
            new Action<long, double, double, double>(Module1.PointInputCallBack),
            new Action<long, int>(Module1.VRControllerHandleCallBack),
        };

        /// <summary>
        /// The parameterless constructor makes a globe scene.
        /// </summary>
        public SceneControl() : this(SceneType.Globe)
        {
        }

        /// <param name="isNonEarthFlat">true for a flat local scene, false for a globe.</param>
        public SceneControl([MarshalAs(UnmanagedType.U1)] bool isNonEarthFlat)
            : this(isNonEarthFlat ? SceneType.NonEarthFlat : SceneType.Globe)
        {
        }

        public unsafe SceneControl(SceneType sceneType)
        {
            m_pUGSceneWnd = UGCOMAPI.NewSceneWindow();
            // The handle is allocated before the callbacks are registered, so the value handed to
            // the engine is valid from the first callback. Dispose frees it.
            m_selfHandle = GCHandle.Alloc(this);
            // The handle's integer value is the long passed to the engine alongside the callback
            // delegates.
            UGCOMAPI.SetSceneWindowCallBacks(m_pUGSceneWnd, GCHandle.ToIntPtr(m_selfHandle).ToInt64(), m_callBacks);
            // The scene wrapper holds the window's own scene pointer, so it is valid only while
            // the window exists.
            m_scene = new Scene(this, UGCOMAPI.GetSceneWindowScene(m_pUGSceneWnd));
            m_scene.Type = sceneType;
            m_navigationControl = new NavigationControl(this);
            BackColor = Color.Black;
        }

        /// <summary>
        /// The field is static, so this delegate is never collected while any control has
        /// registered it.
        /// </summary>
        private static readonly Action<long, UGC.UGFlyStatus, UGC.UGFlyStatus> s_statusChangedCallBack = Module1.StatusChangedCallBack;

        /// <summary>
        /// The engine reports the fly status of the scene to its window, which StatusChangedCallBack
        /// turns back into this control.
        /// </summary>
        protected override unsafe void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // This needs the window handle, which exists only from this point; if WinForms
            // recreates the handle, this runs again and registers the new one.
            UGCOMAPI.SetFlyStatusChangedFunc(m_pUGSceneWnd, s_statusChangedCallBack, Handle.ToInt64());
        }

        internal unsafe UGC.UGSceneEditorWnd* ugcHandle
        {
            get { return m_pUGSceneWnd; }
        }

        /// <summary>
        /// <para type="property">控件中的三维场景。</para>
        /// </summary>
        public Scene Scene
        {
            get { return m_scene; }
        }

        /// <summary>
        /// <para type="property">导航驾驶器。</para>
        /// </summary>
        public NavigationControl NavigationControl
        {
            get { return m_navigationControl; }
        }

        /// <summary>
        /// <para type="property">是否显示状态栏。</para>
        /// </summary>
        public bool IsStatusBarVisible
        {
            get { return m_isStatusBarVisible; }
            set { m_isStatusBarVisible = value; }
        }

        /// <summary>
        /// The navigation location and visibility are only stored here; no native call is made.
        /// </summary>
        internal Point GetNavigationControlLocation()
        {
            return m_navigationLocation;
        }

        internal void SetNavigationControlLocation(Point location)
        {
            m_navigationLocation = location;
        }

        internal bool GetNavigationControlVisible()
        {
            return m_navigationVisible;
        }

        internal void SetNavigationControlVisible(bool visible)
        {
            m_navigationVisible = visible;
        }

        public event BubbleEventHandler BubbleInitialize;
        public event BubbleEventHandler BubbleResize;
        public event BubbleEventHandler BubbleClose;
        public event ObjectSelectedEventHandler ObjectSelected;
        public event ObjectSelectChangedEventHandler ObjectSelectChanged;
        public event Action3DChangedEventHandler ActionChanged;
        public event PointInput3DEventHandler PointInput;
        public event VREventHandler VRControllerHandle;

        /// <summary>
        /// Each raiser passes this control as sender and does nothing when there are no
        /// subscribers.
        /// </summary>
        internal void OnBubbleInitialize(BubbleEventArgs e) { BubbleInitialize?.Invoke(this, e); }
        internal void OnBubbleResize(BubbleEventArgs e) { BubbleResize?.Invoke(this, e); }
        internal void OnBubbleClose(BubbleEventArgs e) { BubbleClose?.Invoke(this, e); }
        internal void OnObjectSelected(ObjectSelectedEventArgs e) { ObjectSelected?.Invoke(this, e); }
        internal void OnObjectSelectChanged(ObjectSelectChangedEventArgs e) { ObjectSelectChanged?.Invoke(this, e); }
        internal void OnActionChanged(Action3DChangedEventArgs e) { ActionChanged?.Invoke(this, e); }
        internal void OnPointInput(PointInput3DEventArgs e) { PointInput?.Invoke(this, e); }
        internal void OnVRControllerHandle(VREventArgs e) { VRControllerHandle?.Invoke(this, e); }

        protected override unsafe void Dispose(bool disposing)
        {
            // The window pointer guards the teardown, so a second Dispose only reaches the base
            // call.
            if (m_pUGSceneWnd != null)
            {
                // The navigation control and the scene wrapper are released before the window is
                // deleted, because the wrapper holds the window's scene pointer.
                m_navigationControl.DestroyNavigationControl();
                m_scene.ClearHandle();
                UGCOMAPI.DeleteSceneWindow(m_pUGSceneWnd);
                m_pUGSceneWnd = null;
                // The self handle is freed only after the window is deleted, so callbacks carrying
                // it can be resolved until then.
                if (m_selfHandle.IsAllocated)
                {
                    m_selfHandle.Free();
                }
            }
            base.Dispose(disposing);
        }
    }
}
