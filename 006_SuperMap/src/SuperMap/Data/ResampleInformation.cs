/*
 * Wraps one native resample-information structure that controls topology rebuilding. The
 * constructor allocates native memory and builds the structure in place, keeping the pointer in
 * m_pResampleInfo. IsTopologyPreprocess reads and writes the first byte of that structure. The
 * internal ugcHandle passes the raw pointer to other code in the assembly. Dispose frees the
 * memory and nulls the pointer, after which property access throws ObjectDisposedException.
 */
namespace SuperMap.Data
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using UGC;

    ///<summary>
    ///<para>拓扑重建的控制参数类。</para>
    ///<para> ResampleInformation 提供了用来控制拓扑重建过程中的预处理等信息属性。直接构造该类将会使用所有属性的缺省值，如需要为属性设定指定值，请使用结果对象设置相应属性的值。
    ///当调用拓扑重建方法时，需传入该类的实例，用来控制拓扑重建过程中属性。
    ///</para>
    ///</summary>
    public class ResampleInformation : IDisposable
    {
        /// <summary>
        /// Null once disposed, or if the allocation returned null; both property accessors check it
        /// before touching native memory.
        /// </summary>
        private unsafe UGTopoResample.UGResampleInformation* m_pResampleInfo;

        #region 属性
        internal unsafe UGTopoResample.UGResampleInformation* ugcHandle
        {
            get
            {
                return m_pResampleInfo;
            }
        }
        #endregion


        ///<summary>
        ///<para>ResampleInformation 类的构造函数。</para>
        ///</summary>
        public unsafe ResampleInformation()
        {
            // Allocates 64 bytes of native memory, and the native constructor is then run on that
            // block in place.
            UGTopoResample.UGResampleInformation* p = (UGTopoResample.UGResampleInformation*)Module1.@new(64);
            // flag stays false only if the native constructor throws, so the finally block frees
            // the raw block in that case alone; on success the block is owned by m_pResampleInfo.
            bool flag = false;
            try
            {
                // If the allocation returned null, the pointer stays null and every later property
                // access throws ObjectDisposedException.
                m_pResampleInfo=(p != null) ? Module1.ConstructResampleInformation(p) : null;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    Module1.delete(p);
                }
            }
        }

        ///<summary>
        ///是否进行线面合并预处理拓扑重建。
        ///<para>若进行线面合并预处理，则重建过程在出现面与面打边界而发生的合并时，若其中一个为线对象且点重复则内部会进行去重复点的处理；反之，不会进行去重处理。
        ///将此值设置为 true 进行拓扑重建需要消耗更多的内存和速度。</para>
        ///</summary>
        public unsafe bool IsTopologyPreprocess
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGTopoResample.UGResampleInformation* p = m_pResampleInfo;
                if (p == null)
                {
                    throw new ObjectDisposedException("ResampleInformation", RS.GetString(RS.HasDisposed));
                }
                // Treats the first byte as the flag, with any nonzero value read as true; a stored
                // byte of 2, for example, returns true.
                byte flag = (*((sbyte*)p) != 0) ? ((byte)1) : ((byte)0);
                return (flag != 0);
            }
            // Writes into the same first byte the getter reads, so setting true and then reading
            // gives true.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGTopoResample.UGResampleInformation* p = m_pResampleInfo;
                if (p == null)
                {
                    throw new ObjectDisposedException("ResampleInformation", RS.GetString(RS.HasDisposed));
                }
                 *((bool*)p) = value;
            }
        }

        #region IDisposable 成员

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in ReleaseNativeObject, so the native memory is freed the same way
            // whichever value of disposing is passed.
            if (disposing)
            {
                this.DisposeNativeObject();
            }
            else
            {
                ReleaseNativeObject();
            }
        }

        ///<summary>
        ///释放对象
        ///</summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region IDisposable 成员

        private unsafe void ReleaseNativeObject()
        {
            UGTopoResample.UGResampleInformation* p = m_pResampleInfo;
            if (p != null)
            {
                Module1.delete(p);
                // Nulling the pointer makes a repeated Dispose do nothing and stops later property
                // access from touching freed memory.
                m_pResampleInfo = null;
            }
        }

        private void DisposeNativeObject()
        {
            ReleaseNativeObject();
        }


        #endregion


    }
}
