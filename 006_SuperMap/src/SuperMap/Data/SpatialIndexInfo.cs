/*
 * Wraps a native spatial index information structure behind a pointer and controls who may release
 * it. Instances come from two internal factories: one wraps an existing native pointer and the
 * other creates an object with no pointer, and both mark the wrapper as not disposable. Explicit
 * Dispose goes through CheckDisposed, which throws InvalidOperationException while that flag is
 * false. The finalizer calls InnerDispose directly without consulting the flag. ToString gathers
 * the index properties into one brace-delimited line.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Globalization;
using UGC;

namespace SuperMap.Data
{
    /// <summary>
    /// 矢量数据集空间索引的信息类。
    /// </summary>
    /// <remarks>
    /// 通过此类可以获得当前数据集对象或影像数据集对象所关联的数据源对应物理文件的空间索引的相关信息。
    /// 空间索引信息主要包括：空间索引类型，叶子节点包含对象个数，瓦片场名称,瓦片宽度，瓦片高度，网格中心，
    /// 第一层网格的大小，第二层网格的大小和第三层网格的大小。
    /// 可以通过相应的属性即可获得当前结果集中每条记录的相应的信息。
    /// </remarks>
    /// <example>
    /// 在以下示例中，获得当前Datasource的第一个VectorDataset的SpatialIndexInfo对象，并输出SpatialIndexInfo对象对应的各个属性值。
    /// <code>
    /// DatasourceConnectionInfo info = new DatasourceConnectionInfo();
    /// info.Alias ="World";
    /// info.Server = "..\\..\\..\\..\\Data\\World\\World.udd";
    /// info.EngineType =EngineType.UDB;
    /// Datasource data = workspace.Datasources.Open(info);
    /// DatasetVector dataset = ((DatasetVector)data.Datasets[0]);
    /// SpatialIndexInfo si=dataset.SpatialIndexInfo ;
    /// System.Diagnostics.Debug.WriteLine("GridCenter:"+si.GridCenter);
    /// System.Diagnostics.Debug.WriteLine("GridSize0"+si.GridSize0);
    /// System.Diagnostics.Debug.WriteLine("GridSize1"+si.GridSize1);
    /// System.Diagnostics.Debug.WriteLine("GridSize2"+si.GridSize2);
    /// System.Diagnostics.Debug.WriteLine("LeafObjectCount:"+si.LeafObjectCount);
    /// System.Diagnostics.Debug.WriteLine("TileField:"+si.TileField);
    /// System.Diagnostics.Debug.WriteLine("TileHeight:"+si.TileHeight);
    /// System.Diagnostics.Debug.WriteLine("TileWidth:"+si.TileWidth);
    /// System.Diagnostics.Debug.WriteLine("Type:"+si.Type);
    /// </code>
    /// </example>
    public partial class SpatialIndexInfo : IDisposable
    {
        /// <summary>
        /// The native structure handed out through ugcHandle. It stays null for instances built by
        /// the private parameterless constructor.
        /// </summary>
        private unsafe UGC.UGSpatialIndexInfo* m_pUGSpatialIndexInfo;

        /// <summary>
        /// Gates explicit disposal: Dispose() reaches InnerDispose only when this is true. Both
        /// creation paths set it to false.
        /// </summary>
        private bool m_isDisposable;
        
        /// <summary>
        /// 析构函数
        /// </summary>
        ~SpatialIndexInfo()
        {
            // The finalizer path passes false, which skips the disposability check and releases
            // through InnerDispose.
            Dispose(false);
        }

        private SpatialIndexInfo()
        {
 
        }

        private unsafe SpatialIndexInfo(UGC.UGSpatialIndexInfo* pUGSpatialIndexInfo)
        {
            m_pUGSpatialIndexInfo = pUGSpatialIndexInfo;
            m_isDisposable = false;
        }

        internal unsafe UGC.UGSpatialIndexInfo* ugcHandle
        {
            // Returns the raw native pointer, or null for an instance created without one.
            get { return m_pUGSpatialIndexInfo; }
        }

        /// <summary>
        /// Creates a wrapper with no native pointer, marked not disposable.
        /// </summary>
        internal static SpatialIndexInfo CreateObjectsManagedInstance()
        {
            SpatialIndexInfo info = new SpatialIndexInfo();
            info.m_isDisposable = false;
            return info;
        }

        internal static unsafe SpatialIndexInfo CreateUGCManagedInstance(UGC.UGSpatialIndexInfo* pUGSpatialIndexInfo)
        {
            // The wrapper refers to the caller's native structure and is marked not disposable, so
            // a user call to Dispose() throws instead of releasing it.
            return new SpatialIndexInfo(pUGSpatialIndexInfo);
        }

        /// <summary>
        /// 检查当前索引信息是否允许释放，允许则释放
        /// </summary>
        private void CheckDisposed()
        {
            // Despite its name, this method performs the release: it throws when the object may
            // not be disposed and otherwise calls InnerDispose.
            if (!m_isDisposable)
            {
                string mesage = ResourceStrings.GetString(ResourceStrings.CannotDispose);
                throw new System.InvalidOperationException(mesage);
            }
            InnerDispose();
        }


        /// <summary>
        /// 以字符串形式返回SpatialIndexInfo对象。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Produces text such as
            // {Type=...,LeafObjectCount=100,TileField="...",...,GridSize2=0}. Numbers use the
            // current culture, so 2.5 prints as 2,5 under a culture with a decimal comma.
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("Type=");
            sb.Append(this.Type.ToString());
            sb.Append(",");
            sb.Append("LeafObjectCount=");
            sb.Append(this.LeafObjectCount.ToString(CultureInfo.CurrentCulture));
            sb.Append(",");
            sb.Append("TileField=\"");
            sb.Append(this.TileField);
            sb.Append("\",");
            sb.Append("TileWidth=");
            sb.Append(this.TileWidth.ToString(CultureInfo.CurrentCulture));
            sb.Append(",");
            sb.Append("TileHeight=");
            sb.Append(this.TileHeight.ToString(CultureInfo.CurrentCulture));
            sb.Append(",");
            sb.Append("GridCenter=");
            sb.Append(this.GridCenter.ToString());
            sb.Append(",");
            sb.Append("GridSize0=");
            sb.Append(this.GridSize0.ToString(CultureInfo.CurrentCulture));
            sb.Append(",");
            sb.Append("GridSize1=");
            sb.Append(this.GridSize1.ToString(CultureInfo.CurrentCulture));
            sb.Append(",");
            sb.Append("GridSize2=");
            sb.Append(this.GridSize2.ToString(CultureInfo.CurrentCulture));
            sb.Append("}");

            return sb.ToString();
        }

        /// <summary>
        /// 释放非托管的资源
        /// </summary>
        /// <param name="disposing"></param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // 如果不用释放，表示是函数内部自动产生的空间索引信息，不暴露给用户
            if (disposing)
            {
                // disposing is true only when called from the public Dispose(), and then the
                // disposability check applies.
                CheckDisposed();
            }
            else
            {
                // The finalizer path releases without the check, so a finalizer call never raises
                // the InvalidOperationException.
                InnerDispose();
            }
        }

        /// <summary>
        /// 删除SpatialIndexInfo对象
        /// </summary>
        public void Dispose()
        {
            // If Dispose(true) throws because the object is not disposable, SuppressFinalize is
            // not reached and the finalizer later runs Dispose(false).
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
