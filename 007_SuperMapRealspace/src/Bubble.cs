/*
 * Wraps a native bubble through a raw pointer and exposes its ID, frame width, round quality and
 * auto-hide flag as properties that read or write straight through to that native object.
 * Instances come from CreateUGCManagedInstance, which records whether an explicit Dispose may
 * clear the pointer. Every accessor throws ObjectDisposedException once ClearHandle has nulled the
 * pointer, whether that happened through Dispose, the finalizer or a direct call.
 */
using System;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 气泡类
    /// </summary>
    public partial class Bubble : IDisposable
    {
        /// <summary>
        /// Null after ClearHandle; each accessor tests it before use.
        /// </summary>
        private unsafe UGC.UGBubble* m_pBubble;
        private TextStyle m_textStyle;
        /// <summary>
        /// Decides whether an explicit Dispose clears the handle; the finalizer clears it either
        /// way.
        /// </summary>
        internal bool m_isDisposable;

        #region 内部方法
        unsafe private Bubble(UGC.UGBubble* pBubble, bool isDisposable)
        {
            m_pBubble = pBubble;
            m_isDisposable = isDisposable;
        }

        unsafe internal UGC.UGBubble* ugcHandle
        {
            get
            {
                return m_pBubble;
            }
        }

        /// <summary>
        /// Clears only when m_isDisposable is true; otherwise the object keeps its pointer after
        /// Dispose and stays usable.
        /// </summary>
        private void CheckDispose()
        {
            if (m_isDisposable)
            {
                ClearHandle();
            }
        }
        ~Bubble()
        {
            ClearHandle();
        }

        unsafe internal static Bubble CreateUGCManagedInstance(UGC.UGBubble* pUGBubble, bool isDisposable)
        {
            return new Bubble(pUGBubble, isDisposable);
        }

        /// <summary>
        /// Swaps the pointer without touching m_textStyle or m_isDisposable.
        /// </summary>
        unsafe internal void SetugcHandle(UGC.UGBubble* pUGBubble)
        {
            m_pBubble = pUGBubble;
        }

        /// <summary>
        /// Lets go of the native bubble and of the text style over it.
        /// </summary>
        unsafe internal void ClearHandle()
        {
            // The text style is cleared and dropped along with the pointer, so neither keeps
            // referring to the native bubble.
            if (m_textStyle != null)
            {
                m_textStyle.ClearHandle();
                m_textStyle = null;
            }
            m_pBubble = null;
        }

        #endregion

        #region 属性及公共方法
        /// <summary>
        /// 气泡 ID
        /// </summary>
        unsafe public int ID
        {
            get
            {
                // Copies the pointer into a local so the null check and the native call use the
                // same value.
                UGC.UGBubble* pBl = m_pBubble;
                if (pBl == null)
                {
                    throw new ObjectDisposedException("Bubble", RS.GetString(RS.HasDisposed));
                }
                return pBl->GetID();
            }
        }

        /// <summary>
        /// 获取气泡的边框宽度
        /// </summary>
        public unsafe int FrameWidth
        {
            get
            {
                UGC.UGBubble* pBl = m_pBubble;
                if (pBl == null)
                {
                    throw new ObjectDisposedException("Bubble", RS.GetString(RS.HasDisposed));
                }
                return pBl->GetFrameWidth();
            }
            set
            {
                UGC.UGBubble* pBl = m_pBubble;
                if (pBl == null)
                {
                    throw new ObjectDisposedException("Bubble", RS.GetString(RS.HasDisposed));
                }
                // The int is cast to uint, so a negative width wraps: -1 becomes 4294967295.
                pBl->SetFrameWidth((uint)value);
            }
        }

        /// <summary>
        /// 气泡外观圆滑精度
        /// </summary>
        public unsafe int RoundQuality
        {
            set
            {
                UGC.UGBubble* pBl = m_pBubble;
                if (pBl == null)
                {
                    throw new ObjectDisposedException("Bubble", RS.GetString(RS.HasDisposed));
                }
                // Set-only: the value goes to the native generic parameter setter under the
                // round-quality parameter id, with the same int-to-uint cast as FrameWidth.
                pBl->SetParameter((uint)UGC.UGBubble.UGBubbleParameter.UGBubbleParamRoundQuality, (uint)value);
            }
        }

        /// <summary>
        /// 获取气泡是否自动隐藏
        /// </summary>
        public unsafe bool IsAutoHide
        {
            get
            {
                UGC.UGBubble* pBl = m_pBubble;
                if (pBl == null)
                {
                    throw new ObjectDisposedException("Bubble", RS.GetString(RS.HasDisposed));
                }
                // The native flag is a byte; any nonzero value reads as true.
                return (pBl->GetAutoHide() != 0);
            }
            set
            {
                UGC.UGBubble* pBl = m_pBubble;
                if (pBl == null)
                {
                    throw new ObjectDisposedException("Bubble", RS.GetString(RS.HasDisposed));
                }
                // Written back as exactly 1 or 0.
                pBl->SetAutoHide((byte)(value ? 1 : 0));
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool isDisposing)
        {
            // A true argument clears the handle only if m_isDisposable allows it; a false argument
            // always clears.
            if (isDisposing)  //是主动调用的则释放掉非托管及托管资源
            {
                CheckDispose();
                return;
            }
            else
            {
                this.ClearHandle();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // After this the finalizer no longer runs, so a bubble created with isDisposable false
            // keeps its pointer until ClearHandle is called directly.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
