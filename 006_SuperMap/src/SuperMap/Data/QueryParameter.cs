/*
 * Holds query settings split between a native query-definition block and managed fields. The
 * managed fields are the spatial query object, the spatial mode, the spatial filter, and the link
 * and join item collections. The public constructors allocate and own a fresh block, either empty
 * or copied from another instance, and the public copy constructor also passes across the managed
 * spatial settings. CreateUGCManagedInstance instead wraps a borrowed block that this object does
 * not free. Every public property first checks the native pointer and throws
 * ObjectDisposedException once it is null. Release nulls the pointer, detaches the link and join
 * items through their ClearHandle, and drops the spatial references.
 */
namespace SuperMap.Data
{
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary> 查询过滤条件的配置类，基于指定条件和参数过滤记录集。 </summary>
    /// <remarks>
    /// <para> 使用指定的空间查询模式和空间查询对象查询记录集能够查询指定的空间关系。有关查询空间关系的查询模式，参见
    /// <see cref="SuperMap.Data.SpatialQueryMode" />；空间查询对象，参见 <see cref="QueryParameter.SpatialQueryObject" />。</para> 
    /// <para> 通过 <see cref="QueryParameter.JoinItems" /> 和 <see cref="QueryParameter.LinkItems" /> 可以关联其他数据集进行查询。</para>
    /// </remarks>
    /// <example>
    /// 查询在指定矩形范围内的记录：
    ///    <code>
    ///    QueryParameter queryParam = new QueryParameter();
    ///    queryParam.SpatialQueryMode = SpatialQueryMode.Contain;
    ///    queryParam.SpatialQueryObject = rectangle2D;
    ///    Recordset rs = datasetVector.Query(queryParam);
    ///    </code>
    /// </example> 
    /// <overloads>要创建一个新的 <c>QueryParameter</c> 实例， 
    ///   可以使用其两个重载，
    ///   注意使用后调用 <see cref="QueryParameter.Dispose()" /> 释放相关资源。  
    /// </overloads>
    public partial class QueryParameter : IDisposable
    {
        #region 私有方法
        /// <summary>
        /// 将字符串数组整合为一个字符串，数组中的每个字符串使用逗号分隔
        /// </summary>
        /// <param name="collection">要整合的字符串数组</param>
        private static string MergeToString(string[] collection)
        {
            // Joins the elements with bare commas and no spaces: {"a","b","c"} gives "a,b,c", a
            // single element is appended alone, and an empty array gives "".
            StringBuilder strBuilder = new StringBuilder();
            int num = collection.Length;
            if (0 < num)
            {
                int index = 0;
                int length = num - 1;
                for (; index < length; index++)
                {
                    strBuilder.Append(collection[index]);
                    strBuilder.Append(",");
                }
                strBuilder.Append(collection[length]);
            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// 将“,”分隔的字符串分离为一个字符串数组
        /// </summary>
        /// <param name="value">需要分离转换的字符串</param>
        private static string[] SplitToCollection(string value)
        {
            // Blank or whitespace-only input returns an empty array. Otherwise the input is split
            // on every comma and each part is trimmed, keeping empty parts: " a, b ,,c" yields
            // "a", "b", "", "c".
            string[] outPut = new string[0];

            
            if (value.Trim().Length > 0)
            {
                string[] results = value.Split(',');
                outPut = new string[results.Length];
                int length = outPut.Length;
                for (int index = 0; index < length; index++)
                {
                    outPut[index] = results[index].Trim();
                }
            }
           
            return outPut;
        }

        /// <summary>
        /// 将字符串数组转化为一个格式化的字符串，使用“{}”显示，字符串数组中的每个元素使用”“扩住,
        /// 类似数组元素为str1, str2,str3则得到的格式化字符串为“{"str1","str2","str3"}”.
        /// </summary>
        /// <param name="collection">要格式化为字符串的数组</param>
        private static string CollectionToString(string[] collection)
        {
            // Wraps every element in double quotes inside braces: {"x","y"} becomes {"x","y"} as
            // text, and an empty array becomes {}.
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            int index = 0;
            int num = collection.Length;
            if (num > 0)
            {
                //只要不是数组的最后一个元素都要使用双引号扩住元素值，使用“,”分隔
                int lastindex = num - 1;
                for (; index < lastindex; ++index)
                {
                    sb.Append("\"");
                    sb.Append(collection[index]);
                    sb.Append("\",");
                }
                //最后一个元素必须使用双引号扩住但是没有","
                sb.Append("\"");
                sb.Append(collection[lastindex]);
                sb.Append("\"");

            }
            sb.Append("}");
            return sb.ToString();
        }

        /// <summary>
        /// 返回内部的 UGC.UGQueryDef 指针。
        /// </summary>
        internal unsafe UGC.UGQueryDef* ugcHandle
        {
            // This pointer is borrowed rather than owned when the instance came from
            // CreateUGCManagedInstance.
            get
            {
                return this.m_pQueryDef;
            }
        }
        #endregion
        #region  构造函数
        /// <summary>
        /// 使用指定的QueryParameter 来初始化类的新实例。
        /// </summary>
        /// <param name="queryParameter">用于初始化当前类的实例的 <see cref="QueryParameter" /> 参数</param>
        /// <exception cref="System.ObjectDisposedException">
        /// QueryParameter 已经被释放 <c>Dispose</c>。</exception>
        public unsafe QueryParameter(QueryParameter queryParameter)
        {

            //当参数已被释放的时候，异常
            if (queryParameter.m_pQueryDef == null)
            {
                // A released source cannot be copied, so this is reported as
                // ObjectDisposedException before any allocation.
                throw new ObjectDisposedException("queryParameter", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }

            //创建ＵＧＣ 的　ＵＧＱｕｅｒｙＤｅｆ
            UGC.UGQueryDef* pUGQueryDef = (UGC.UGQueryDef*)Module1.@new(624ul);
            bool isInitialize = false;
            try
            {
                // Allocate-then-construct: isInitialize stays false only if ConstructQueryDef
                // throws, and in that case the finally block deletes the raw storage.
                if (pUGQueryDef != null)
                {
                    this.m_pQueryDef = Module1.ConstructQueryDef(pUGQueryDef);
                    isInitialize = true;
                }
               
                else
                {
                    this.m_pQueryDef = null;
                    isInitialize = true;
                }              
            }
            finally
            {
                if (!isInitialize)
                {
                    UGC.UGQueryDef* pUGQueryDef3 = pUGQueryDef;
                    Module1.delete(pUGQueryDef3);
                }
            }
            //初始化 QueryParameter
            Initialize(true);

            //复制UGC中的属性
            Module1.CopyQueryDef(this.m_pQueryDef, queryParameter.m_pQueryDef);

            //设置管理属性，如SpatialQueryObject。
            this.InitializeManagedFields(queryParameter.HasGeometry, queryParameter.m_spatialFilter, queryParameter.m_spatialQueryObject, queryParameter.m_spatialQueryMode);
        }

        /// <summary>
        /// QueryParameter类的一个新实例 初始化QueryParameter的公共构造函数
        /// </summary>
        public unsafe QueryParameter()
        {
            
            //初始化ＵＧＣ底层
            UGC.UGQueryDef* pUGQueryDef = (UGC.UGQueryDef*)Module1.@new(624ul);
            bool isInitialize = false;
            try
            {
                if (pUGQueryDef != null)
                {
                    this.m_pQueryDef = Module1.ConstructQueryDef(pUGQueryDef);
                    isInitialize = true;
                }
                else
                {
                    this.m_pQueryDef = null;
                    isInitialize = true;
                }
            }
            finally
            {
                if (!isInitialize)
                {
                    UGC.UGQueryDef* pUGQueryDef2 = pUGQueryDef;
                    Module1.delete(pUGQueryDef2);
                }
            }

            this.Initialize(true);
            // Defaults: true for the first argument, no spatial filter, no query object, and
            // SpatialQueryMode.None.
            this.InitializeManagedFields(true, null, null, SpatialQueryMode.None);
        }

        /// <summary>
        /// 通过一个UGC.UGQueryDef的对象初始化QueryParameter类的一个新实例
        /// </summary>
        /// <param name="pUGQueryDef">要复制的 UGC.UGQueryDef 对象</param>
        internal unsafe QueryParameter(UGC.UGQueryDef* pUGQueryDef)
        {
            // Copies from a native definition into a new owned block. Unlike the public copy
            // constructor, this path does not call InitializeManagedFields.
            UGC.UGQueryDef* pUGQueryDef1 = (UGC.UGQueryDef*)Module1.@new(624ul);
            bool isInitialize = false;
            try
            {
                if (pUGQueryDef1 != null)
                {
                    this.m_pQueryDef = Module1.ConstructQueryDef(pUGQueryDef1);
                    isInitialize = true;
                }
                else
                {
                    this.m_pQueryDef = null;
                    isInitialize = true;
                }
            }
            finally
            {
                if (!isInitialize)
                {
                    UGC.UGQueryDef* pUGQueryDef2 = pUGQueryDef1;
                    Module1.delete(pUGQueryDef2);
                }
            }
            this.Initialize(true);
            Module1.CopyQueryDef(this.m_pQueryDef, pUGQueryDef);
        }

        /// <summary>
        /// 通过一个UGC.UGQueryDef的对象初始化QueryParameter类的一个新实例
        /// </summary>
        /// <param name="pUGQueryDef"></param>
        /// <param name="disposable"></param>
        private unsafe QueryParameter(UGC.UGQueryDef* pUGQueryDef, [MarshalAs(UnmanagedType.U1)] bool disposable)
        {
            // Borrowing constructor: the pointer is stored as given and Initialize is not called
            // on this path, while the managed spatial fields get their defaults.
            this.m_pQueryDef = pUGQueryDef;
            this.m_disposable = disposable;
            this.InitializeManagedFields(true, null, null, SpatialQueryMode.None);
        }

        ~QueryParameter()
        {
            this.Dispose(false);
        }
        #endregion


        #region 内部方法

        /// <summary>
        /// disposable is false here, so Dispose() throws InvalidOperationException and the
        /// finalizer leaves the native block to its owner.
        /// </summary>
        internal unsafe static QueryParameter CreateUGCManagedInstance(UGC.UGQueryDef* pUGQueryDef)
        {
            return new QueryParameter(pUGQueryDef, false);
        }

        /// <summary>
        /// Drops the pointer without freeing it, even when it is owned, and detaches the link and
        /// join items. m_spatialQueryMode is kept.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            m_pQueryDef = null;
            if (m_linkItems != null)
            {
                m_linkItems.ClearHandle();
                m_linkItems = null;
            }
            if (m_joinItems != null)
            {
                m_joinItems.ClearHandle();
                m_joinItems = null;
            }
            this.m_spatialFilter = null;
            this.m_spatialQueryObject =null;
          
        }

        internal unsafe void Reset(QueryParameter value)
        {
            // Overwrites this block's native settings with value's, then resets the link and join
            // collections in place from value's.
            Module1.CopyQueryDef(m_pQueryDef, value.m_pQueryDef);
            // Requires m_linkItems and m_joinItems to still exist; after ClearHandle or release
            // they are null and these calls throw NullReferenceException.
            m_linkItems.Reset(value.LinkItems);
            m_joinItems.Reset(value.JoinItems);
            // The filter array is taken by reference, so both instances share the same array
            // object.
            m_spatialFilter = value.m_spatialFilter;
            m_spatialQueryObject = value.SpatialQueryObject;
            m_spatialQueryMode=value.SpatialQueryMode;

        }

        #endregion

        #region DisposeCore

        /// <summary>
        /// 释放通过对象QueryParameter使用的资源
        /// </summary>
        private void DisposeCore()
        {
            if (!m_disposable)
            {
                // An explicit Dispose on a borrowed definition is an error rather than a no-op.
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            ReleaseHandle();
        }

        /// <summary>
        /// 释放内存和初始化相关变量
        /// </summary>
        private unsafe void ReleaseHandle()
        {
            #region 释放ＵＧＣ底层内存

            // Native memory is destructed and deleted only when this instance owns it.
            if (m_disposable)
            {
                UGC.UGQueryDef* pUGQueryDef = m_pQueryDef;
                if (pUGQueryDef != null)
                {
                    Module1.DestructQueryDef(pUGQueryDef);
                    Module1.delete(pUGQueryDef);
                }
            }
            #endregion

            // The managed state is cleared in both cases, so the disposed checks in the properties
            // trip afterwards.
            m_pQueryDef = null;
            if (m_linkItems != null)
            {
                m_linkItems.ClearHandle();
                m_linkItems = null;
            }
            if (m_joinItems != null)
            {
                m_joinItems.ClearHandle();
                m_joinItems = null;
            }
            m_spatialFilter = null;
            m_spatialQueryObject = null;
        }
        #endregion

        #region DelcProperty

        /// <summary>
        /// 查询的空间对象。
        /// </summary>
        public unsafe object SpatialQueryObject
        {
            get
            {
                if (m_pQueryDef == null)
                {
                    throw new ObjectDisposedException("QueryParameter",
                        ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_spatialQueryObject;
            }
            set
            {
                if (m_pQueryDef == null)
                {
                    throw new ObjectDisposedException("QueryParameter",
                        ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // null is accepted and clears the object. Otherwise the type must be exactly
                // Point2D, Rectangle2D, DatasetVector or Recordset (subclasses fail the == test),
                // or any Geometry including its subclasses.
                if (value != null)
                {
                    Type type = value.GetType();
                    Geometry obj = value as Geometry;
                    if (!(type == (typeof(Point2D))
                        || type == (typeof(Rectangle2D))
                        || type == (typeof(DatasetVector))
                        || type == (typeof(Recordset))
                        || obj != null))
                    {
                        throw new ArgumentException(
                            ResourceStrings.GetString(ResourceStrings.QueryParameter_UnSupportedType),
                            "value");
                    }
                }
                m_spatialQueryObject = value;
            }
        }


        /// <summary>
        /// 空间关系的查询模式。
        /// </summary>
        /// <remarks>
        /// 查询模式指定要进行空间查询的空间关系。具体的空间查询模式集，参见<see cref="SuperMap.Data.SpatialQueryMode"/>。
        /// </remarks>
        public unsafe SpatialQueryMode SpatialQueryMode
        {
            get
            {
                if (this.m_pQueryDef == null)
                    throw new ObjectDisposedException("QueryParameter", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                return this.m_spatialQueryMode;
            }
            set
            {
                if (this.m_pQueryDef == null)
                    throw new ObjectDisposedException("QueryParameter", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                // Rejects integer values cast to SpatialQueryMode that match no declared member.
                if (!Enum.IsDefined(typeof(SpatialQueryMode), value))
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(SpatialQueryMode));
                this.m_spatialQueryMode = value;
            }
        }
        
        /// <summary>返回或设置关联数据集，以实现一对多的关系查询。
        /// </summary>
        public unsafe JoinItems JoinItems
        {
            get
            {
                if (this.m_pQueryDef == null)
                    throw new ObjectDisposedException("QueryParameter", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                // Returns the live collection itself, so edits made through it change this query.
                return this.m_joinItems;
            }
            set
            {
                if (this.m_pQueryDef == null)
                    throw new ObjectDisposedException("QueryParameter", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                // A null value throws NullReferenceException here. A value whose handle is
                // released is reported as disposed.
                if (value.ugcHandle == null)
                    throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                // The contents are copied into the existing collection instead of replacing the
                // reference, so collections obtained earlier from the getter stay attached.
                this.m_joinItems.Reset(value);
            }
        }

        /// <summary>
        /// 返回或设置连接数据集，以实现一对一的属性字段查询，此属性为一个集合。
        /// </summary>
        public unsafe LinkItems LinkItems
        {
            get
            {
                if (this.m_pQueryDef == null)
                    throw new ObjectDisposedException("QueryParameter", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                return this.m_linkItems;
            }
            set
            {
                if (this.m_pQueryDef == null)
                    throw new ObjectDisposedException("QueryParameter", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                if (value.ugcHandle == null)
                    throw new ObjectDisposedException("value", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                // Same in-place copy as JoinItems; earlier references to m_linkItems stay
                // attached.
                this.m_linkItems.Reset(value);
            }
        }
        #endregion

        #region 私有字段
        private unsafe UGC.UGQueryDef* m_pQueryDef;
        /// <summary>
        /// False for borrowed definitions, which makes Dispose() throw and makes ReleaseHandle skip
        /// freeing.
        /// </summary>
        private bool m_disposable;
        private LinkItems m_linkItems;
        private JoinItems m_joinItems;
        /// <summary>
        /// Shared by reference with any instance it was copied from by Reset.
        /// </summary>
        private SpatialComparePattern[,] m_spatialFilter;
        private object m_spatialQueryObject;
        private SpatialQueryMode m_spatialQueryMode;
        private static string OrderByKeyWorld = "ORDER BY ";
        private static string GroupByKeyWorld = "GROUP BY ";
        #endregion
        #region  释放资源的方法

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // true comes from Dispose() and can throw for borrowed definitions; false comes from
            // the finalizer and always releases.
            if (disposing)
            {
                this.DisposeCore();
            }
            else
            {
                this.ReleaseHandle();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // If DisposeCore threw, this line is not reached, so the finalizer still runs and
            // clears the managed references.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
