/*
 * Defines the shared base of managed datasets. It wraps a native UGDataset pointer together with
 * its owning Datasource, a lazily built PrjCoordSys and stepped-progress handlers. Properties
 * first check the native pointer and throw ObjectDisposedException once it is null, which happens
 * when ClearHandle drops the pointer, the datasource and the coordinate system wrapper. The
 * constructor allocates a weak GCHandle to the instance, and the pointer of that handle is handed
 * to IndexUtils.SetSteppedCallback. OnStepped forwards progress to Stepped subscribers, and
 * Closing and Closed are raised through null-checked local copies of their delegates.
 */
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    using System;

    /// <summary>
    /// <para>地理空间信息由矢量数据和栅格数据构成，数据集（Dataset）是抽象的地理对象的集合。数据集中的对象可用于显示和操作。数据集包括栅格数据集和矢量数据集。在 SuperMap 里，矢量数据集包括点数据集、线数据集、面数据集、文本数据集、属性数据集、网络数据集、3维模型数据集、路由数据集、路由事件数据集、CAD 数据集。</para>
    /// </summary>
    /// <remarks>
    /// <para>栅格数据由像元矩阵组成，每个象元对应一个值。通常属性编码在值中（例如高程表面），但是它可由引用代码启动，引用代码又连接到一个带有属性的属性表。这些数据类型已经开发用于连续表面，用来表示离散数据类别，也用来表示透明背景上的符号。SuperMap 支持的栅格数据集包括格网型数据集、影像型数据集。</para>
    /// <para>数据集 Dataset 通常存在于数据源(Datasouce)之下，在 SuperMap 中，数据源可以看作是一种容器，支持把数据集保存到文件、DBMS 或多数据空间的文件当中。系统支持同时打开多个数据源，当然出于管理和系统资源的考虑，不建议打开过多的数据源。用户可以打开数据源和该数据源下的所有数据集，并将其中的数据层（layer）添加到地图中进行可视化表达，然后通过调整图层的显示顺序，就可以在 SuperMap Objects 的地图窗口中显示出数据集对象。</para>
    /// <para>读取数据集时，不同数据集存储的形式会略有差异。用户将*.shp 矢量地理数据文件导入到数据源，矢量图形数据作为 Stander Shape，此时的属性数据单独存储一个 dBase 表文件(*.dbf)；CAD 数据文件 (*.dwg 和*.dxf)不会被导入，只会产生关联的记录；而在导入影像数据(*.pcx, *.png, *.bmp, *.img)时，会产生关联的记录形成影像数据集，SuperMap 对这些影像数据集提供重采样、镶嵌等操作。</para>
    /// <para> 通过数据集，我们可以对该数据集中的数据分别进行压缩、打包、拷贝、重命名和删除等操作，但是这些操作的前提是该数据集已经被关闭。</para>
    /// </remarks>
    public abstract partial class Dataset
    {
        // Fields
        private protected unsafe UGNamespace.UGDataset* m_pUGDataset;
        /// <summary>
        /// Owning datasource returned by the Datasource property. ClearHandle sets it to null
        /// together with the native pointer.
        /// </summary>
        private protected Datasource m_datasource;
        /// <summary>
        /// Cache filled on the first read of the PrjCoordSys property. ClearHandle clears the
        /// wrapper's own handle before dropping it.
        /// </summary>
        private protected PrjCoordSys m_prjCoordSys;
        private protected LockStateType m_lockState;

        /// <summary>
        /// <para> 分步数据将要被处理或已经被处理的事件。有些长事务处理，如创建一个大的文件，需要很长时间才能完成。处理这些类型数据的函数，将触发一个或多个此类事件。这些事件后的参数是表示目前处理情况的分步事件参数。</para>
        /// </summary>	
        protected SteppedEventHandler m_stepped;

        /// <summary>
        /// 对象引用句柄
        /// </summary>
        protected GCHandle m_gcHandle;
        /// <summary>
        /// 函数名称
        /// </summary>
        protected string m_strMethodNameSender;

        /// <summary>
        /// <para>在数据集关闭之前发生的事件。</para>
        /// </summary>
        public event DatasetClosingEventHandler Closing;
        private protected void OnClosing(DatasetClosingEventArgs args)
        {
            // The delegate is copied to a local first, so a subscriber removed between the null
            // check and the call cannot turn the invocation into a NullReferenceException.
            DatasetClosingEventHandler handler = Closing;
            if (handler != null)
            {
                handler(this, args);
            }
        }
        internal unsafe UGNamespace.UGDataset* ugcHandle
        {
            get
            {
                return m_pUGDataset;
            }
        }

        /// <summary>
        /// <para>该静态方法根据指定的数据集类型确定它是否支持矢量数据集类型</para>
        /// </summary>
        /// <param name="type">指定要测试的数据集类型</param>
        /// <returns>如果支持矢量数据集类型，返回 true, 否则返回 false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsSupportedDatasetVectorType(DatasetType type)
        {
            // caution changes below, if add new DatasetType
            bool result;
            // Returns true for exactly these fourteen types. Any other DatasetType, including one
            // added to the enumeration later, falls to default and returns false.
            switch (type)
            {
                case DatasetType.Tabular:
                case DatasetType.Point:
                case DatasetType.Line:
                case DatasetType.Network:
                case DatasetType.Region:
                case DatasetType.Text:
                case DatasetType.LineM:
                case DatasetType.Point3D:
                case DatasetType.Line3D:
                case DatasetType.Region3D:
                case DatasetType.CAD:
                case DatasetType.LinkTable:
                case DatasetType.Model:
                case DatasetType.Network3D:
                    result = true;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// After this call m_pUGDataset is null, so Datasource, GeoStoreType and PrjCoordSys throw
        /// ObjectDisposedException. Because the method is virtual, a derived dataset can override
        /// it to clear further state.
        /// </summary>
        internal virtual unsafe void ClearHandle()
        {
            m_pUGDataset = null;
            m_datasource = null;
            if (null != m_prjCoordSys)
            {
                m_prjCoordSys.ClearHandle();
                m_prjCoordSys = null;
            }
        }

        /// <summary>
        /// Invokes the combined Stepped handlers with this dataset as sender. Nothing happens when
        /// no handler is subscribed.
        /// </summary>
        internal void OnStepped(SteppedEventArgs args)
        {
            if (m_stepped != null)
            {
                m_stepped(this, args);
            }
        }

        internal string GetMethodNameSender()
        {
            return m_strMethodNameSender;
        }

        protected Dataset()
        {
            // A weak handle does not keep the dataset alive. Its IntPtr form is what the Stepped
            // remove accessor passes to IndexUtils.SetSteppedCallback.
            GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(this, GCHandleType.Weak);
            m_gcHandle = handle;
            // GetMethodNameSender returns this value, and it starts as PJConvert for every
            // dataset.
            m_strMethodNameSender = "PJConvert";
        }

        /// <summary>
        /// Unlike OnClosing, which always passes this, the caller chooses the sender here. The
        /// delegate is copied to a local before the null check for the same reason as in OnClosing.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_Closing(object value0, DatasetClosingEventArgs value1)
        {
            DatasetClosingEventHandler handler = Closing;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// <para>在数据集关闭之后发生的事件。</para>
        /// </summary>
        public event DatasetClosedEventHandler Closed;
        /// <summary>
        /// Raises Closed with a sender chosen by the caller, using the same local-copy null check
        /// as raise_Closing.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_Closed(object value0, DatasetClosedEventArgs value1)
        {
            DatasetClosedEventHandler handler = Closed;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// <para>获取该数据集关联的数据源。</para>
        /// </summary>
        public unsafe Datasource Datasource
        {
            get
            {
                // A null native pointer means ClearHandle has run, so the dataset is treated as
                // disposed.
                if (m_pUGDataset == null)
                {
                    throw new ObjectDisposedException("Dataset", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_datasource;
            }
        }

        /// <summary>
        /// <para>该属性是只读属性，用于获取数据集的空间存储类型。</para>
        /// </summary>
        /// <remarks>
        /// <para>SMID 字段在矢量数据集中有下面几种存储类型:</para>
        /// <para>GeoStoreType.UNIQUE: 在数据集中每条记录的 SMID 具有唯一性,并且主键不为空。非 UNIQUE 的矢量数据集采用的是拓扑关系存储方式。</para>
        /// <para>GeoStoreType.NOT_UNIQUE: 数据集中每条记录的 SMID 不具有唯一性，要求主键为空，非 GeoStoreType.NOT_UNIQUE 的矢量数据集在转储时会自动重建主键，将主键赋值到指定字段或者自动新建一个名为“SMUserID”的字段存储主键数据。</para>
        /// <para>GeoStoreType.NULL: 该数据集不能求空间。</para>
        /// <para>对于后两者，用户可以先通过自动拓扑重建的方式构建拓扑关系，然后将数据集中的空间对象存储方式转变为采用拓扑关系存储，方能做拓扑关系的使用。</para>
        /// </remarks>
        public unsafe GeoStoreType GeoStoreType
        {
            get
            {
                UGNamespace.UGDataset* ptr = m_pUGDataset;
                if (ptr == null)
                {
                    throw new ObjectDisposedException("Dataset", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Casts the native dataset to UGDatasetVector, reads its vector info, takes the
                // store type from that info and converts it to the managed GeoStoreType.
                return GeoStoreTypeConvertor.ToGeoStoreType(IndexUtils.GetGeoStoreType(IndexUtils.GetDatasetVectorInfo((UGNamespace.UGDatasetVector*)ptr)));
            }
        }

        /// <summary>
        /// 数据集的空间参考系。
        /// 如果当前数据集在地理坐标系或投影坐标系下，那么该属性
        /// 会返回相应的地理坐标系对象或投影坐标系对象。
        /// 如果当前数据集采用非地理或投影坐标系，在返回失败。
        /// </summary>
        public unsafe PrjCoordSys PrjCoordSys
        {
            get
            {
                if (m_pUGDataset == null)
                {
                    throw new ObjectDisposedException("Dataset", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The dataset is opened before its coordinate system is first read. The wrapper is
                // built once and cached, and ClearHandle later detaches it.
                if (m_prjCoordSys == null)
                {
                    Open();
                    m_prjCoordSys = PrjCoordSys.CreateUGCManagedInstance(IndexUtils.GetPrjCoordSys(m_pUGDataset));
                }
                return m_prjCoordSys;
            }
        }

        /// <summary>
        /// 该事件在进行一些长时间的空间分析或投影转换等操作时发生。触发的参数为表示目前处理情况的分步事件参数。
        /// </summary>	
        public unsafe event SteppedEventHandler Stepped
        {
            add
            {
                // Adding a handler only combines delegates; this accessor registers no native
                // callback.
                m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
            }
            remove
            {
                SteppedEventHandler handler = (SteppedEventHandler)Delegate.Remove(m_stepped, value);
                m_stepped = handler;
                // When the last handler is removed, m_stepped becomes null. The weak handle's
                // pointer is then passed to IndexUtils.SetSteppedCallback together with a null
                // dataset pointer.
                if (handler == null)
                {
                    nint handlePtr = GCHandle.ToIntPtr(this.m_gcHandle);
                    IndexUtils.SetSteppedCallback((UGNamespace.UGDataset*)0, (void*)handlePtr);
                }
            }
        }
    }
}
