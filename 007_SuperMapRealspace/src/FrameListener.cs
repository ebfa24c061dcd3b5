using System;
using System.Runtime.InteropServices;
using SuperMap.Mapping;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    /// <summary>
    /// FrameListener，三维场景帧监听类
    /// </summary>
    public class FrameListener : IDisposable
    {
        public FrameListener()
        {
        }

        /// <summary>
        /// 帧开始
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool frameStarted()
        {
            // Default keeps the frame going; overrides return their result marshalled as a
            // one-byte boolean.
            return true;
        }

        /// <summary>
        /// 帧结束
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool frameEnded()
        {
            return true;
        }


        /// <summary>
        /// disposing is true when called from Dispose(); the base does nothing, so overrides release
        /// their own resources.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            // Finalization is skipped because Dispose(true) has already run.
            GC.SuppressFinalize(this);
        }

    }
}
