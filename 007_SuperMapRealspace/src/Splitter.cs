/*
 * Wraps a native splitter pointer so managed code can read and set its split ratio, bar width and
 * orientation, and raises SplitRatioChanged when the engine reports a new ratio. The constructor
 * registers a static callback with the engine, and passes a weak GCHandle to this object as a long
 * for the engine to hand back. ClearHandle detaches the object by nulling the pointer and freeing
 * that handle. After that, every property accessor throws ObjectDisposedException.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 该类用于创建或修改水平和垂直方向上的iClient3D对象框架。
    /// </summary>
    public partial class Splitter
    {
        /// <summary>
        /// Null once ClearHandle has run; every property accessor tests it before touching native
        /// memory.
        /// </summary>
        unsafe private UGC.UGSplitter* m_pUGSplitter;
        internal GCHandle m_selfHandle;

        /// <summary>
        /// Held in a static field so the delegate given to the engine stays reachable for as long
        /// as the type is loaded, not just for one call.
        /// </summary>
        private static readonly Action<long, float> s_splitRatioChangedCallBack = Module1.SplitRatioChangedCallBack;

        /// <summary>
        /// Wraps a splitter the scene holds and hands the engine the handle
        /// SplitRatioChangedCallBack turns back into this splitter.
        /// </summary>
        private unsafe Splitter(UGC.UGSplitter* pUGSplitter)
        {
            m_pUGSplitter = pUGSplitter;
            // A weak handle lets the engine refer back to this object without keeping it from
            // being collected. The handle's IntPtr is widened to long to match the callback's
            // first parameter.
            m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
            Module1.SetSplitRatioChangedFunc(pUGSplitter, s_splitRatioChangedCallBack, GCHandle.ToIntPtr(m_selfHandle).ToInt64());
        }

        internal static unsafe Splitter CreateUGCManagedInstance(UGC.UGSplitter* m_pUGSplitter)
        {
            return new Splitter(m_pUGSplitter);
        }

        internal unsafe UGC.UGSplitter* ugcHandle
        {
            get
            {
                return m_pUGSplitter;
            }
        }

        /// <summary>
        /// The pointer is nulled first so later property calls fail with ObjectDisposedException.
        /// The IsAllocated test makes a repeated call harmless, since freeing a freed GCHandle
        /// throws InvalidOperationException.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            m_pUGSplitter = null;
            if (this.m_selfHandle.IsAllocated)
            {
                m_selfHandle.Free();
            }
        }

        /// <summary>
        /// Hands both native pointers to UGC.Splitter.Reset, so the work is done entirely on the
        /// native side.
        /// </summary>
        internal unsafe void Reset(Splitter splitter)
        {
            UGC.Splitter.Reset(m_pUGSplitter, splitter.m_pUGSplitter);
        }

        /// <summary>
        /// 分割比例改变后触发的事件。
        /// </summary>
        public event SplitRatioChangedEventHandler SplitRatioChanged;

        /// <summary>
        /// The handler is copied to a local so an unsubscribe on another thread between the null
        /// test and the call cannot leave a null delegate to invoke.
        /// </summary>
        internal void SendSplitRatioChanged(float splitRatio)
        {
            SplitRatioChangedEventArgs eve = new SplitRatioChangedEventArgs(splitRatio);
            SplitRatioChangedEventHandler tempHandler = SplitRatioChanged;
            if (tempHandler != null)
            {
                tempHandler(this, eve);
            }
        }

        /// <summary>
        /// 分割比例，即当前目标 Viewer 在分割块中所占的百分比。其值范围为 0 到 1 之间，如果是 0.6，则表示 Viewer 在该方向上占 60%，Layout 占 40%。
        /// </summary>
        public unsafe float SplitRatio
        {
            get
            {
                UGC.UGSplitter* handle = m_pUGSplitter;
                if (handle == null)
                {
                    throw new ObjectDisposedException("Splitter", RS.GetString(RS.HasDisposed));
                }
                return m_pUGSplitter->GetSplitRatio();
            }
            set
            {
                UGC.UGSplitter* handle = m_pUGSplitter;
                if (handle == null)
                {
                    throw new ObjectDisposedException("Splitter", RS.GetString(RS.HasDisposed));
                }
                // Both bounds are inclusive. For example, 0, 0.6 and 1 are forwarded to the native
                // setter, while -0.1 or 1.2 throw ArgumentOutOfRangeException.
                if (!(value < 0) && !(value > 1))
                {
                    m_pUGSplitter->SetSplitRatio(value);
                }
                else
                {
                    throw new System.ArgumentOutOfRangeException("Splitter", RS.GetString(RS.MustBetween0And1));
                }
            }
        }
        /// <summary>
        /// 分割块的宽度（单位：像素）
        /// </summary>
        public unsafe int Width
        {
            get
            {
                UGC.UGSplitter* handle = m_pUGSplitter;
                if (handle == null)
                {
                    throw new ObjectDisposedException("Splitter", RS.GetString(RS.HasDisposed));
                }
                return m_pUGSplitter->GetBarWidth();
            }
            set
            {
                UGC.UGSplitter* handle = m_pUGSplitter;
                if (handle == null)
                {
                    throw new ObjectDisposedException("Splitter", RS.GetString(RS.HasDisposed));
                }
                // Unlike SplitRatio, the width is forwarded with no range check of its own.
                m_pUGSplitter->SetBarWidth(value);
            }
        }

        /// <summary>
        /// 分割的方向。默认为垂直分割。
        /// </summary>
        public unsafe SplitterOrientation Orientation
        {
            get
            {
                UGC.UGSplitter* handle = m_pUGSplitter;
                if (handle == null)
                {
                    throw new ObjectDisposedException("Splitter", RS.GetString(RS.HasDisposed));
                }
                return SpaceConvertor.ToSpliterOrientation(m_pUGSplitter->GetOrientation());
            }
            set
            {
                if (m_pUGSplitter == null)
                {
                    throw new ObjectDisposedException("Splitter", RS.GetString(RS.HasDisposed));
                }
                // The public enum is mapped to the native one here, and the getter maps it back
                // with ToSpliterOrientation.
                UGC.SplitterOrientation type = SpaceConvertor.ToUGSpliterOrientation(value);
                m_pUGSplitter->SetOrientation(type);
            }
        }
    }
}
