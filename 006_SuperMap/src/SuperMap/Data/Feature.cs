/*
 * Wraps a native feature pointer for managed code and releases it through the standard dispose
 * pattern. WasNull returns the stored null flag only while the pointer is non-null.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security;
namespace SuperMap.Data
{
    ///<summary>
	///<para>记录数据。关于 Feature，请参阅矢量要素类[Feature](Feature.html)。</para>
	///<para>记录数据可以是几何数据，也可以是属性数据，或者是属性和几何一体化的数据。该对象封装了对记录的基本操作。</para>
	///<para>记录对象 Feature 和记录集 Recordset 息息相关，记录集对象包含了记录对象以进一步完成对数据的增、删、改、查等操作。</para>
	///<para>记录通过 Recordset 的 GetFeature 方法获得。</para>
    ///</summary>
    public partial class Feature : IDisposable
    {
        /// <summary>
        /// WasNull treats a null pointer here as a disposed object.
        /// </summary>
        private unsafe UGNamespace.UGFeature* m_pFeature;
        private int m_nFieldCount;
        private bool m_wasNullValue;

        /// <summary>
        /// Hands out the raw pointer to types in the same assembly with no disposed check.
        /// </summary>
        internal unsafe UGNamespace.UGFeature* ugcHandle
        {
            get
            {
                return this.m_pFeature;
            }
        }

        private void DisposeManaged()
        {
            this.ReleaseNativeResources();
        }

        public unsafe bool WasNull()
        {
            // A null pointer means there is no native record, so the call throws instead of
            // returning the flag.
            if (m_pFeature == null)
            {
                throw new ObjectDisposedException("Feature", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return this.m_wasNullValue;
        }

        //Dispose(bool disposing) 执行实际的清理操作
        [HandleProcessCorruptedStateExceptions] 
        protected virtual void Dispose(bool fromDispose)
        {
            // Both branches end in ReleaseNativeResources; the true branch reaches it through
            // DisposeManaged.
            if (fromDispose)
            {
                //释放托管和非托管资源
                this.DisposeManaged();
            }
            else
            {
                //这里只释放非托管（非CLR）对象资源
                this.ReleaseNativeResources();
            }
        }

        ///<summary>
        ///<para>释放 Feature 对象内部占用的系统资源。</para>
        ///</summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Tells the garbage collector to skip finalizing this object, since Dispose(true) has
            // already run.
            GC.SuppressFinalize(this);
        }
    }
}
