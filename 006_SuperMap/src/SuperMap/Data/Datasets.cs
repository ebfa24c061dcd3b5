/*
 * Keeps a managed list of Dataset wrappers that mirrors the datasets of one native data source.
 * The constructor stores the data source, builds the list through Reset, then creates a native
 * mutex. Reset reads the native dataset count and wraps each entry by index, while Add appends a
 * single new wrapper and may raise Created. ClearHandle detaches every wrapper, frees the mutex
 * and drops the data source; after that, members that check m_datasource throw
 * ObjectDisposedException. Name lookups ignore case, whereas GetDatasetByTableName compares
 * exactly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UGC;

namespace SuperMap.Data
{
	/// <summary>
	/// 数据集集合类。
	/// </summary>
	/// <remarks>
	/// 该类用于管理数据源中所有的数据集，包括创建数据集、删除数据集、创建栅格数据集以及创建镶嵌数据集等方法。
	/// </remarks>
	/// <seealso cref="Dataset"/>
	/// <seealso cref="Datasource.Datasets"/>
	public partial class Datasets : IEnumerable
	{
        /// <summary>
        /// Live list of wrappers. Reset rebuilds it in place, and DatasetsList hands out this same
        /// instance.
        /// </summary>
        private List<Dataset> m_datasets;

        //datasets的数据来源。
        private Datasource m_datasource;

        /// <summary>
        /// Native mutex created in the constructor; it stays null if the native allocation returned
        /// null.
        /// </summary>
        private unsafe UGC.UGMutex* m_pMutex;

		
		/// <summary>
		/// 数据集集合的构造函数。
		/// </summary>
        internal unsafe Datasets(Datasource datasource)
		{
            // Both fields must be set before Reset runs, because Reset asserts them and enumerates
            // m_datasets. No handler can be subscribed to Reseted yet, so this first Reset raises
            // nothing.
            this.m_datasource = datasource;
            this.m_datasets = new System.Collections.Generic.List<Dataset>();
            this.Reset();
            // Storage is obtained natively and then constructed as a mutex. If construction
            // throws, the storage is deleted and the exception rethrown, so the storage is not
            // leaked.
            UGC.UGMutex* pMutex = (UGC.UGMutex*)NativeMethods.@new(0x60uL);
            try
            {
                if (pMutex != null)
                {
                    this.m_pMutex = NativeMethods.ConstructMutex(pMutex, 1);
                }
                else
                {
                    this.m_pMutex = null;
                }
            }
            catch
            {
                NativeMethods.@delete(pMutex);
                throw;
            }
		}

        /// <summary>
        /// Wraps a native dataset and appends it. When CreateInstance returns null, nothing is
        /// added, no event is raised and null is returned. With doingEvent true, Created fires
        /// after the append, so handlers already find the dataset in the collection.
        /// </summary>
        internal unsafe Dataset Add(UGC.UGDataset* pUGDataset, bool doingEvent)
        {
            Dataset dataset = Dataset.CreateInstance(pUGDataset, this.m_datasource);
            if (dataset != null)
            {
                this.m_datasets.Add(dataset);
                if (doingEvent)
                {
                    DatasetCreatedEventArgs eventArgs = new DatasetCreatedEventArgs(dataset.Name);
                    this.OnCreated(this, eventArgs);
                }
            }
            return dataset;
        }

        internal unsafe Dataset Add(UGC.UGDataset* pUGDataset)
        {
            // Defaults to raising Created.
            return this.Add(pUGDataset, true);
        }

        internal unsafe void ClearHandle()
        {
            // Each non-null wrapper is detached from its native handle before the list is cleared
            // and set to null.
            if (this.m_datasets != null)
            {
                List<Dataset>.Enumerator enumerator = this.m_datasets.GetEnumerator();
                if (enumerator.MoveNext())
                {
                    do
                    {
                        Dataset current = enumerator.Current;
                        if (current != null)
                        {
                            current.ClearHandle();
                        }
                    }
                    while (enumerator.MoveNext());
                }
                this.m_datasets.Clear();
                this.m_datasets = null;
            }
            UGC.UGMutex* pMutex = this.m_pMutex;
            if (pMutex != null)
            {
                NativeMethods.DestroyMutex(pMutex);
                NativeMethods.@delete(pMutex);
                this.m_pMutex = null;
            }
            // Clearing m_datasource is what makes Count, both indexers, Contains, IndexOf,
            // GetDatasetByTableName and Datasource throw ObjectDisposedException afterwards.
            this.m_datasource = null;
        }

        /// <summary>
        /// 重置集合中的数据集记录。
        /// </summary>
        internal unsafe void Reset()
        {
            UGC.UGDataSource* pUGDataSource;
            System.Diagnostics.Debug.Assert((null != this.m_datasets) && (null != this.m_datasource));
            // Old wrappers have their handles cleared before the list is emptied. The loop below
            // builds new wrapper objects, so references held elsewhere are not part of the rebuilt
            // list.
            foreach (Dataset item in this.m_datasets)
            {
                if (item != null)
                {
                    item.ClearHandle();
                }
            }
            this.m_datasets.Clear();
            pUGDataSource = this.m_datasource.ugcHandle;
            // GetDatasetCount is called on every iteration. Entries for which CreateInstance
            // returns null are skipped, so Count can be smaller than the native count, and list
            // positions can then differ from native indices.
            for (int i = 0; i < NativeMethods.GetDatasetCount(pUGDataSource); i++)
            {
                Dataset dt = Dataset.CreateInstance(NativeMethods.GetDatasetAt(pUGDataSource, i), this.m_datasource);
                if (dt != null)
                {
                    this.m_datasets.Add(dt);
                }
            }
            // Raised with an empty EventArgs only after the list is fully rebuilt.
            if (this.Reseted != null)
            {
                Reseted(this, new EventArgs());
            }
        }

        internal List<Dataset> DatasetsList
        {
            get
            {
                // Returns the list itself, not a copy, so changes made by callers alter this
                // collection directly.
                return this.m_datasets;
            }
        }

        /// <summary>
        /// The sender argument is ignored; subscribers receive this collection as sender.
        /// </summary>
        internal void OnDeleted(object sender, DatasetDeletedEventArgs e)
        {
            if (this.Deleted != null)
            {
                Deleted(this, e);
            }
        }

        /// <summary>
        /// As with OnDeleted, the passed sender is replaced by this collection.
        /// </summary>
        internal void OnCreated(object sender, DatasetCreatedEventArgs e)
        {
            if (this.Created != null)
            {
                Created(this, e);
            }
        }


        
        internal event DatasetsResetedEventHandler Reseted;

        /// <summary>
        /// 该方法返回指定 TableName 的 Dataset
        /// </summary>
        internal Dataset GetDatasetByTableName(string strTableName)
        {
            if (this.m_datasource == null)
            {
                throw new ObjectDisposedException("Datasets", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            Dataset data = null;
            for (int n = 0; n < this.m_datasets.Count; n++)
            {
                // Exact, case-sensitive comparison of TableName, unlike the name lookups. The
                // first match wins, and null is returned when nothing matches.
                if (this.m_datasets[n].TableName == strTableName)
                {
                    data = this.m_datasets[n];
                    break;
                }
            }
            return data;
        }
        #region Events

		/// <summary>
		/// 用于执行（或响应）数据集重命名即将进行的操作的委托函数。
		/// </summary>
		/// <remarks>
		/// 该事件在数据集重命名即将执行的时刻发生。
		/// 应用程序可处理 时间 Renaming，该事件在数据集被重新命名之前发生。
		/// 若应用程序不处理此事件，数据集将被重新命名。
		/// 如果应用程序处理了该事件并决定将数据集重命名，它可以将数据集重命名，也可以引发异常停止该过程。
		/// 在处理此事件时，Handled 属性设置为 true，表明应用程序已处理该事件。
		/// </remarks>
		/// <seealso cref="DatasetRenamingEventHandler"/>
		public event DatasetRenamingEventHandler Renaming;

		/// <summary>
		/// 用于通知数据集已经重命名的委托函数。
		/// </summary>
		/// <remarks>
		/// 在数据集重新命名之后发生。
		/// </remarks>
		/// <seealso cref="DatasetRenamedEventHandler"/>
		public event DatasetRenamedEventHandler Renamed;

		/// <summary>
		/// 用于执行（或响应）即将而且未经请示删除特定数据集的委托函数。
		/// </summary>
		/// <remarks>
		/// 删除之后的方法作为操作的结果发生。应用程序可处理 Deleting 事件，该事件在数据集被删除前发生。
		/// 若应用程序不处理此事件，则删除操作继续。如果应用程序处理了该事件并决定删除数据集，则它将引发该事件的异常。
		/// 在处理此事件时，Handled 属性设置为 true，表明应用程序已处理该事件。
		/// </remarks>
		/// <seealso cref="DatasetDeletingEventHandler"/>
		public event DatasetDeletingEventHandler Deleting;

		/// <summary>
		/// 用于通知数据集已经删除的委托函数。
		/// </summary>
		/// <seealso cref="DatasetDeletedEventHandler"/>
		public event DatasetDeletedEventHandler Deleted;

        /// <summary>
        /// 用于执行（或响应）数据集集合中所有的数据集即将而且未经请示删除的委托函数。
        /// </summary>
        /// <remarks>
        /// 该事件在数据集集合中的所有数据集被删除的时刻发生。
        /// 应用程序可处理 DeletingAll 事件，该事件在数据集集合中的所有数据集被删除之前发生。
        /// 若应用程序不处理此事件，则删除数据集集合中的所有数据集的操作继续。
        /// 如果应用程序处理该事件并决定删除所有数据集，则它将引发该事件的异常。 
        /// 在处理此事件时，Handled 属性设置为 true，表明应用程序已处理该事件。
        /// </remarks>
        /// <seealso cref="DatasetsDeletingAllEventHandler"/>
        /// <seealso cref="Datasets.DeleteAll()"/>
        public event DatasetsDeletingAllEventHandler DeletingAll;

        /// <summary>
        /// 用于通知数据集集合中所有的数据集已经被删除的委托函数。
        /// </summary>
        /// <seealso cref="DatasetsDeletedAllEventHandler"/>
        /// <seealso cref="Datasets.DeleteAll()"/>
        public event DatasetsDeletedAllEventHandler DeletedAll;

        /// <summary>
        /// 该事件在创建一个数据集的时刻发生。
        /// </summary>
        /// <seealso cref="DatasetCreatedEventHandler"/>
        public event DatasetCreatedEventHandler Created;
       
        #endregion

		/// <summary>
		/// 数据集集合中数据集的个数。
		/// </summary>
		public int Count
		{
			get
			{
                if (m_datasource == null)
				{
                    throw new ObjectDisposedException("Datasets", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				
                return this.m_datasets.Count;
			}
		}

		/// <summary>
		/// 按索引返回指定数据集。
		/// </summary>
		/// <value>数据集集合的数据集。</value>
		public Dataset this[int index]
		{
			get
			{
                if (m_datasource == null)
				{
                    throw new ObjectDisposedException("Datasets", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
                // An index outside 0 to Count - 1 throws ArgumentOutOfRangeException from the
                // list.
                return m_datasets[index];
			}
		}

		/// <summary>
		/// 按名称返回指定数据集。
		/// </summary>
		/// <value>数据集集合的数据集。</value>
		public Dataset this[string name]
		{
			get
			{
                if (m_datasource == null)
				{
                    throw new ObjectDisposedException("Datasets", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
                Dataset dataset = null;
                // Returns the first case-insensitive name match, or null rather than an exception
                // when no dataset has that name.
                foreach (Dataset items in m_datasets)
                {
                    if (Toolkit.IsEqulasIgnoreCase(items.Name,name))
                    {
                        dataset = items;
                        break;
                    }
                }
                return dataset;
                
			}
		}

		/// <summary>
		/// 数据集集合所属的数据源。
		/// </summary>
		public Datasource Datasource
		{
			get
			{
                Datasource localDatasource = this.m_datasource;
                if (localDatasource == null)
                {
                    throw new ObjectDisposedException("Datasets", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return localDatasource;
			}
		}

        /// <summary>
        /// 在数据集集合当前数据源中，按指定的数据集名称创建一个镶嵌数据集。
        /// </summary>
        /// <param name="name">镶嵌数据集名称。</param>
        /// <returns>镶嵌数据集。</returns>
        /// <remarks>
        /// <para>
        /// Mosaic 镶嵌数据集，结合了矢量和栅格数据集两种类型的功能，随着活动数据集的变换，
        /// 其代表的图层的查询、编辑、显示等功能也随之变化。因此这种类型的数据集可以成为连接栅格与矢量的桥梁，
        /// 无缝的进行转化与查询操作，但是镶嵌数据集又区别于矢量和栅格数据集，它不存储任何数据，
        /// 只是保存了镶嵌数据集包含的其他数据集名，并进行引用。镶嵌数据集提供地理信息数据管理新的方法。
        /// 用户将同种数据类型包含的子数据集用镶嵌数据集进行管理，
        /// 但子数据集并不从当前数据源中删除，仍然存储在原始数据源中。
        /// </para>
        /// <para>
        /// 创建镶嵌数据集时首先应该确定被管理子数据集的数据类型，设置镶嵌数据集的名称 Name，
        /// 及是否需要进行坐标系转换，然后设置与子数据集相关的各项操作，可以进行的操作有添加、删除、
        /// 设置优先级等，当所有子数据集添加完成，且设置后，方可创建镶嵌数据集。
        /// </para>
        /// <para>
        ///  1. 创建镶嵌数据集时必须要求子数据集名称的唯一性，否则将创建失败；
        ///  2. 创建镶嵌数据集时，一个镶嵌数据集中的栅格子数据集必须要求使用相同的地理参照系统。
        /// </para>
        /// </remarks>
        public DatasetMosaic CreateMosaic(string name)
        {
            return CreateMosaic(name, null);
        }

        /// <summary>
        /// 判断当前数据集集合中是否存在指定的数据集。
        /// </summary>
        /// <param name="name">数据集名称。</param>
        /// <returns>是否存在指定的数据集?</returns>
        public bool Contains(string name)
        {
            if (this.m_datasource == null)
            {
                throw new ObjectDisposedException("Datasets", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // A null name is answered with false before any comparison.
            if (null == name)
            {
                return false;
            }

            bool ret = false;


            foreach (Dataset items in this.m_datasets)
            {

                if (Toolkit.IsEqulasIgnoreCase(items.Name, name))
                {
                    ret = true;
                    break;
                }

            }

            return ret;
        }

        /// <summary>
        /// 返回指定数据集在数据集集合中的位置索引。
        /// </summary>
        /// <param name="name">数据集名称。</param>
        /// <returns>数据集所在的索引值，如果没有找到，则返回-1。</returns>
        public int IndexOf(string name)
        {
            if (this.m_datasource == null)
            {
                throw new ObjectDisposedException("Datasets", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            int i;
            // The loop leaves i at the match or at count. With three datasets and a match at index
            // 1 the result is 1; with no match, i ends at 3 and -1 is returned.
            int count = Count;
            for (i = 0; i < count; i++)
            {
                if (Toolkit.IsEqulasIgnoreCase(this[i].Name, name))
                {
                    break;
                }
            }
            return i != count ? i : -1;
        }

        /// <summary>
        /// 获取一个能够循环访问当前对象中数据集集合的enumerator。
        /// </summary>
        /// <returns>一个能够循环访问数据集集合的枚举数。</returns>
        public virtual IEnumerator GetEnumerator()
        {
            // Each call creates a fresh enumerator over this collection.
            return new DatasetsEnumerator(this);
        }

        /// <summary>
        /// Datasets枚举类，用于支持使用iterator来遍历datasets。定义为Datasets类
        /// 内部类。
        /// </summary>
        internal class DatasetsEnumerator : IEnumerator
        {
            private int m_current;
            private Datasets m_datasets;

            /// <summary>
            /// Datasets枚举类构造函数。
            /// </summary>
            /// <param name="datasets">要遍历的数据集合
            /// </param>
            public DatasetsEnumerator(Datasets datasets)
            {
                // Starts before the first element, so Current is valid only after MoveNext returns
                // true; reading it at -1 throws from the list indexer.
                m_current = -1;
                this.m_datasets = datasets;
            }

            /// <summary>
            /// 返回下一个可用的数据集。
            /// </summary>
            /// <returns>是否返回成功</returns>
            public virtual bool MoveNext()
            {
                m_current++;
                // Count is read on every step rather than captured, so it reflects a Reset or Add
                // made during enumeration. It throws ObjectDisposedException once the collection
                // has been cleared.
                return (m_current < m_datasets.Count);
            }

            /// <summary>
            /// 重置iterator指针，回到当前数据集集合的开始位置。
            /// </summary>
            public virtual void Reset()
            {
                m_current = -1;
            }

            /// <summary>
            /// 当前的数据集对象。
            /// </summary>
            public virtual object Current
            {
                get { return m_datasets[m_current]; }
            }

        }
	}
}
