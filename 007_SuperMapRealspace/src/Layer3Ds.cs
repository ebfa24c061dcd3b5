/*
 * Keeps a managed list of Layer3D wrappers in step with the scene's native layer collection and
 * raises events as layers are added, removed or changed. Each change calls the native side through
 * Module1 first and then changes the list at the same index. Remove and MoveTo pass the same index
 * to both sides, so the two orders have to stay aligned. The Insert overloads add at the head
 * while m_isLayer3DAdded is false, which silences the Add event. They then move the layer into
 * place with MoveTo and raise Layer3DAdded themselves. Reset rebuilds every wrapper from the
 * native collection, and ClearHandle releases them all and leaves the collection disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SuperMap.Realspace
{
	/// <summary>
	/// 三维图层的集合类。
	/// </summary>
	public partial class Layer3Ds : System.Collections.IEnumerable
	{

		#region Events				// 定义自己事件

		/// <summary>
		/// 插入三维图层时触发的事件。
		/// </summary>
		public event Layer3DAddedEventHandler Layer3DAdded;

		/// <summary>
		/// 移除三维图层时触发的事件。
		/// </summary>
		public event Layer3DRemovedEventHandler Layer3DRemoved;

		/// <summary>
		/// 当三维图层的标题发生改变时触发的事件。
		/// </summary>
		public event Layer3DCaptionChangedEventHandler Layer3DCaptionChanged;

		/// <summary>
		/// 当三维图层的可选状态发生改变时触发的事件。
		/// </summary>
		public event Layer3DSelectableChangedEventHandler Layer3DSelectableChanged;

		/// <summary>
		/// 当三维图层的可编辑状态发生改变时触发的事件。
		/// </summary>
		public event Layer3DEditableChangedEventHandler Layer3DEditableChanged;

		/// <summary>
		/// 当三维图层的可显示性质发生改变时触发的事件。
		/// </summary>
		public event Layer3DVisibleChangedEventHandler Layer3DVisibleChanged;

		/// <summary>
		/// 当三维图层的阴影状态设置发生改变时触发的事件。
		/// </summary>
		public event Layer3DShadowEnabledChangedEventHandler Layer3DShadowEnabledChanged;

		/// <summary>
		/// 当三维图层的强制绘制性质发生改变时触发的事件。
		/// </summary>
		public event Layer3DAlwaysRenderChangedEventHandler Layer3DAlwaysRenderChanged;

		#endregion

		#region Events Out		// 处理事件转发

		/// <summary>
		/// 标注层被插入时调用。
		/// </summary>
		/// <param name="args">包含标注层被插入需要的信息。</param>
		internal void OnLayer3DAdded(Layer3DAddedEventArgs args)
		{
			// Each On* forwarder calls its event only when a handler is attached and passes this
			// collection as the sender.
			if (Layer3DAdded != null)
			{
				Layer3DAdded(this, args);
			}
		}

		/// <summary>
		/// 标注层被移出时调用。
		/// </summary>
		/// <param name="args">包含标注层移出需要的信息。</param>
		internal void OnLayer3DRemoved(Layer3DRemovedEventArgs args)
		{
			if (Layer3DRemoved != null)
			{
				Layer3DRemoved(this, args);
			}
		}

		/// <summary>
		/// 标注层的标题被改变时调用。
		/// </summary>
		/// <param name="args">包含标注层标题被改变需要的信息。</param>
		internal void OnLayer3DCaptionChanged(Layer3DCaptionChangedEventArgs args)
		{
			if (Layer3DCaptionChanged != null)
			{
				Layer3DCaptionChanged(this, args);
			}
		}

		/// <summary>
		/// 标注层的可选性被改变时调用。
		/// </summary>
		/// <param name="args">包含标注层可选性被改变需要的信息。</param>
		internal void OnLayer3DSelectableChanged(Layer3DSelectableChangedEventArgs args)
		{
			if (Layer3DSelectableChanged != null)
			{
				Layer3DSelectableChanged(this, args);
			}
		}

		/// <summary>
		/// 标注层的可编辑性被改变时调用。
		/// </summary>
		/// <param name="args">包含标注层可编辑性被改变需要的信息。</param>
		internal void OnLayer3DEditableChanged(Layer3DEditableChangedEventArgs args)
		{
			if (Layer3DEditableChanged != null)
			{
				Layer3DEditableChanged(this, args);
			}
		}

		/// <summary>
		/// 标注层的显示属性发生变化时调用。
		/// </summary>
		/// <param name="args">包含标注层的显示属性发生变化。</param>
		internal void OnLayer3DVisibleChanged(Layer3DVisibleChangedEventArgs args)
		{
			if (Layer3DVisibleChanged != null)
			{
				Layer3DVisibleChanged(this, args);
			}
		}

		/// <summary>
		/// 图层的阴影状态发生变化时调用。
		/// </summary>
		/// <param name="args">包含图层的阴影状态发生变化需要的信息。</param>
		internal void OnLayer3DShadowEnabledChanged(Layer3DShadowEnabledChangedEventArgs args)
		{
			if (Layer3DShadowEnabledChanged != null)
			{
				Layer3DShadowEnabledChanged(this, args);
			}
		}

		/// <summary>
		/// 图层的强制绘制属性发生变化时调用。
		/// </summary>
		/// <param name="args">包含标注层的强制绘制属性发生变化需要的信息。</param>
		internal void OnLayer3DAlwaysRenderChanged(Layer3DAlwaysRenderChangedEventArgs args)
		{
			if (Layer3DAlwaysRenderChanged != null)
			{
				Layer3DAlwaysRenderChanged(this, args);
			}
		}
		#endregion Events Out

		#region Class

		/// <summary>
		/// Walks the collection by position through the public indexer, so it sees the live list.
		/// Reading Current before the first MoveNext or after the last item goes through the
		/// indexer with an out-of-range index and throws ArgumentOutOfRangeException.
		/// </summary>
		internal class Layer3DsEnumerator : System.Collections.IEnumerator
		{
			/// <summary>
			/// Starts at -1, one step before the first item, so the first MoveNext lands on index
			/// 0.
			/// </summary>
			private int m_current;
			private Layer3Ds m_lys;

			// ctor

			public Layer3DsEnumerator(Layer3Ds layers):base()
			{
				m_current = -1;
				m_lys = layers;
			}

			// methods

			public virtual bool MoveNext()
			{
				// The position is moved forward even when it passes the end. For example, with 2
				// layers, the third call sets it to 2, and 2 < 2 is false.
				m_current++;
				if (m_current < m_lys.Count)
				{
					return true;					// true for next item
				}
				else
				{
					return false;					// false -- no next item
				}
			}

			public virtual void Reset()
			{
				m_current = -1;
			}

			// public properties
			public virtual object Current
			{
				get
				{
					return m_lys[m_current];
				}
			}

		} // End of Layer3DsEnumerator class

		#endregion Class

		/// <summary>
		/// Wrappers in the same order as the native layers. A null value here means the collection
		/// has been cleared, and every public member then throws ObjectDisposedException.
		/// </summary>
		private List<Layer3D> m_layer3Ds;
		/// <summary>
		/// When false, AddCreated and InternalInsert do not raise Layer3DAdded. The Insert
		/// overloads clear it around their inner Add so they can raise the event once, after the
		/// layer reaches its final index.
		/// </summary>
		private bool m_isLayer3DAdded;
        /// <summary>
        /// It is read by the Insert overloads: while it is true, they do not raise Layer3DAdded.
        /// </summary>
        private bool m_isWaitingForNameChanging;
		internal Scene m_scene;

        /// <summary>
        /// 返回标志是否符合条件。
        /// </summary>
		static bool DatasetIsMatchedType(Data.Dataset dataset, Layer3DSetting layer3DSetting)
		{
			// A null setting matches every dataset, so the layer is built with the default
			// display.
			if (layer3DSetting == null)
			{
				return true;
			}
			// The test compares exact runtime types, so an instance of a class derived from one of
			// these four gets false. So does any dataset class not listed here.
			if (dataset.GetType() == typeof(Data.DatasetVector))
			{
				return layer3DSetting.Type == Layer3DSettingType.Vector;
			}
			else if (dataset.GetType() == typeof(Data.DatasetGrid))
			{
				return layer3DSetting.Type == Layer3DSettingType.Grid ;
			}
			else if (dataset.GetType() == typeof(Data.DatasetImage))
			{
				return layer3DSetting.Type == Layer3DSettingType.Image;
			}
			else if (dataset.GetType() == typeof(Data.DatasetVolume))
			{
				return layer3DSetting.Type == Layer3DSettingType.Volume;
			}
			return false;
		}

		/// <summary>
		/// It checks four things in order: the dataset is not null, its native handle is still
		/// open, its type is one that can form a layer, and its coordinate system suits the scene.
		/// It also checks that it belongs to the scene's own workspace.
		/// </summary>
		private unsafe void AddDatasetCheck(Data.Dataset dataset)
		{
			if (dataset == null)
			{
				throw new ArgumentNullException("dataset", Data.RS.GetString(Data.RS.ArgumentIsNull));
			}
			if (dataset.ugcHandle == null)
			{
				throw new ObjectDisposedException("dataset", Data.RS.GetString(Data.RS.HasDisposed));
			}
			if (Data.DatasetType.Point != dataset.Type && Data.DatasetType.Line != dataset.Type && Data.DatasetType.Region != dataset.Type && Data.DatasetType.PointZ != dataset.Type && Data.DatasetType.LineZ != dataset.Type && Data.DatasetType.RegionZ != dataset.Type && Data.DatasetType.Text != dataset.Type && Data.DatasetType.Network != dataset.Type && Data.DatasetType.Network3D != dataset.Type && Data.DatasetType.LineM != dataset.Type && Data.DatasetType.Image != dataset.Type && Data.DatasetType.Grid != dataset.Type && Data.DatasetType.CAD != dataset.Type && Data.DatasetType.Model != dataset.Type && Data.DatasetType.Volume != dataset.Type && Data.DatasetType.PointEPS != dataset.Type && Data.DatasetType.LineEPS != dataset.Type && Data.DatasetType.RegionEPS != dataset.Type && Data.DatasetType.TextEPS != dataset.Type)
			{
				throw new ArgumentException(Data.RS.GetString(Data.RS.CannotSupportDatasetType), "dataset.Type");
			}
			UGC.SceneType sceneType = m_scene.ugcHandle->GetScene()->GetSceneType();
			UGC.tagPJSpatialRefType tagPJSpatialRefType = dataset.ugcHandle->GetSpatialRef()->GetPrjCoordSysType();
			// A flat scene rejects longitude/latitude data, and a globe scene rejects non-earth
			// planar data.
			if ((sceneType == UGC.SceneType.SceneTypeFlat && tagPJSpatialRefType == UGC.tagPJSpatialRefType.PJ_COORDSYS_TYPE_EARTH_LONGITUDE_LATITUDE) || (sceneType == UGC.SceneType.SceneTypeGeoGlobe && tagPJSpatialRefType == UGC.tagPJSpatialRefType.PJ_COORDSYS_TYPE_NON_EARTH))
			{
				throw new ArgumentException(Data.RS.GetString(Data.RS.Layer3D_NotSupportedPrjCoordSysType), "dataset.PrjCoordSysType");
			}
			// This is a reference comparison, so two separate workspace objects fail even if they
			// point at the same store.
			if (!object.ReferenceEquals(m_scene.Workspace, dataset.Datasource.Workspace))
			{
				throw new ArgumentException(Data.RS.GetString(Data.RS.Layer3Ds_NotTheSameWorkspace), "dataset");
			}
		}

		/// <summary>
		/// It rejects null, an empty or whitespace-only name, and a name already in use. Duplicates
		/// are found through IndexOf, which ignores case, so "Roads" clashes with "roads".
		/// </summary>
		private void CheckLayerName(string layerName)
		{
			if (layerName == null)
			{
				throw new ArgumentNullException("layerName", Data.RS.GetString(Data.RS.StringIsNull));
			}
			if (layerName.Trim().Length == 0)
			{
				throw new ArgumentException(Data.RS.GetString(Data.RS.StringIsEmpty), "layerName");
			}
			if (Contains(layerName))
			{
				throw new ArgumentException(Data.RS.GetString(Data.RS.NameAlreadyExist), "layerName");
			}
		}

		/// <summary>
		/// The layer type comes in as a pointer so the check can rewrite it. Add then creates the
		/// layer with whatever type ends up in that location.
		/// </summary>
		private unsafe void CheckDataNameAndLayerType(string dataName, UGC.UGLayer3DType* ugLayerType)
		{
			if (dataName == null)
			{
				throw new ArgumentNullException("dataName", Data.RS.GetString(Data.RS.StringIsNull));
			}
			if (dataName.Trim().Length == 0)
			{
				throw new ArgumentException(Data.RS.GetString(Data.RS.StringIsEmpty), "dataName");
			}
			// Model layers cannot be created from a data name, so they are turned away before any
			// open attempt.
			if (*ugLayerType == UGC.UGLayer3DType.MODEL)
			{
				throw new ArgumentException(Data.RS.GetString(Data.RS.UnsupportedType), "layerType");
			}
			bool flag = this.TryOpen(dataName, *ugLayerType);
			if (!flag)
			{
				// If a cache-file open fails and the extension is ".sci" (in any case), the type
				// is switched to OSGB-file and opened again. On success, the caller goes on with
				// the OSGB type.
				if (*ugLayerType == UGC.UGLayer3DType.CACHEFILE && Path.GetExtension(dataName).ToLower() == ".sci")
				{
					*ugLayerType = UGC.UGLayer3DType.OSGBFILE;
					flag = TryOpen(dataName, UGC.UGLayer3DType.OSGBFILE);
					if (flag)
					{
						return;
					}
				}
				throw new ArgumentException(Data.RS.GetString(Data.RS.Layer3Ds_DataNameAndLayerTypeNotMatched), "dataName,layerType");
			}
		}

		/// <summary>
		/// The list must exist before Reset so that it can fill the list with wrappers for the
		/// layers the native scene already holds.
		/// </summary>
		internal Layer3Ds(Scene scene)
		{
			m_scene = scene;
			m_layer3Ds = new List<Layer3D>();
			Reset();
			// Plain Add calls raise Layer3DAdded themselves; only the Insert overloads turn this
			// off for a while.
			m_isLayer3DAdded = true;
            m_isWaitingForNameChanging = false;
		}

		/// <summary>
		/// Looked up through the scene on every read; it is null once the scene reference has been
		/// cleared.
		/// </summary>
		internal unsafe UGC.UGLayer3Ds* ugcHandle
		{
			get
			{
				return GetUGLayer3Ds();
			}
		}

		/// <summary>
		/// It releases each wrapper's handle, then sets the list and the scene to null. After that,
		/// public members throw ObjectDisposedException and GetUGLayer3Ds returns null.
		/// </summary>
		internal void ClearHandle()
		{
			if (m_layer3Ds != null)
			{
				foreach (Layer3D layer in m_layer3Ds)
				{
					if (layer != null)
					{
						layer.ClearHandle();
					}
				}
				m_layer3Ds.Clear();
				m_layer3Ds = null;
			}
			m_scene = null;
		}

		/// <summary>
		/// 根据指定索引返回 Layers 中的图层。
		/// </summary>
		/// <param name="index">指定图层的索引。第一个图层的索引值是 0。可以通过 Count 属性获取图层的个数；如果指定的索引小于 0 或大于图层的个数减 1，将会引发 ArgumentOutOfRangeException 异常。</param>
		public Layer3D this [int index]
		{
			get
			{
				if (m_layer3Ds == null)
				{
					throw new ObjectDisposedException("Layer3Ds", Data.RS.GetString(Data.RS.HasDisposed));
				}
				// The valid range is 0 to Count - 1. With 3 layers, index 3 throws.
				if (index < 0 || index >= Count)
				{
					throw new ArgumentOutOfRangeException("index", index, Data.RS.GetString(Data.RS.ArgumentOutOfRange));
				}
				return m_layer3Ds[index];
			}
		}

		/// <summary>
		/// 通过名称返回一个已存在的标注层。
		/// </summary>
		/// <param name="name">图层的名称。</param>
		public Layer3D this [string name]
		{
			get
			{
				if (m_layer3Ds == null)
				{
					throw new ObjectDisposedException("Layer3Ds", Data.RS.GetString(Data.RS.HasDisposed));
				}
				// The lookup ignores case. An unknown or null name gives null here rather than an
				// exception.
				int num = IndexOf(name);
				if (num == -1)
				{
					return null;
				}
				return m_layer3Ds[num];
			}
		}

		/// <summary>
		/// 把指定的三维图层添加到当前三维图层集合的末尾，并添加到 Scene 中。
		/// </summary>
		/// <param name="layer">三维图层对象。如果插入的图层已经属于另外一个图层集合，会引发 ArgumentException 异常。</param>
		public void Add(Layer3D layer)
		{
			// The wrapper is placed at the end of the managed list only; this path makes no native
			// call.
			InternalInsert(Count, layer);
		}

		/// <summary>
		/// 将指定的数据插入到图层集合的指定索引处,并根据指定的数据集创建图层对象。
		/// </summary>
		/// <param name="index">要插入的图层在图层集合中的索引，查看此图层可以通过调用 Layers 中的 this[int]。</param>
		/// <param name="dataName">数据集名称或外部文件名称。</param>
		/// <param name="layerName">创建图层对象的名称。</param>
		/// <param name="layerType">所要创建图层的类型。</param>
		/// <param name="password">数据源的密码。</param>
		/// <returns>插入成功，返回图层对象，否则返回 null。</returns>
		public Layer3D Insert(int index, string dataName, string layerName, Layer3DType layerType, string password)
		{
			if (m_layer3Ds == null)
			{
				throw new ObjectDisposedException("Layer3Ds", Data.RS.GetString(Data.RS.HasDisposed));
			}
			m_scene.VerifyLicense();
			// Here index may equal Count. The layer is first added at index 0, which makes Count
			// one larger, so MoveTo(0, index) is always in range. For example, with 3 layers,
			// Insert(3, ...) adds the new layer at 0, and MoveTo(0, 3) then moves it to the end of
			// the now 4 layers.
			if (index < 0 || index > Count)
			{
				throw new ArgumentOutOfRangeException("index", index, Data.RS.GetString(Data.RS.ArgumentOutOfRange));
			}
			// This stops the inner Add from raising Layer3DAdded at index 0. The event is raised
			// below, once the layer sits at its final index.
			m_isLayer3DAdded = false;
			Layer3D layer3D = Add(dataName, layerType, true, layerName, password);
			m_isLayer3DAdded = true;
			// If the move fails, the layer just added at the head is taken out again. That Remove
			// raises Layer3DRemoved, and the method returns null.
			if (layer3D != null && !MoveTo(0, index))
			{
				Remove(0);
				layer3D = null;
			}
			if (!m_isWaitingForNameChanging && layer3D != null && this.Layer3DAdded != null)
			{
				Layer3DAddedEventArgs args = new Layer3DAddedEventArgs(layer3D);
				this.Layer3DAdded(this, args);
			}
			return layer3D;
		}

		/// <summary>
		/// 将指定的数据集插入到图层集合的指定索引处。
		/// </summary>
		/// <param name="index">要插入的图层在图层集合中的索引，查看此图层可以通过调用 Layers 中的 this[int]。</param>
		/// <param name="dataset">合法的数据集。如果数据集为 null 或数据集类型不可创建图层，将会引发 ArgumentException 异常。</param>
		/// <param name="theme3D">专题图。该参数如果设置为 null，根据该数据集所支持的默认符号化方式创建图层；非空且与数据集类型匹配时，根据该专题图创建图层。</param>
		/// <returns>如果插入图层集合成功，则返回 IDataset 对象；否则为 null。</returns>
		public Layer3DDataset Insert(int index, Data.Dataset dataset, Theme3D theme3D)
		{
			if (m_layer3Ds == null)
			{
				throw new ObjectDisposedException("Layer3Ds", Data.RS.GetString(Data.RS.HasDisposed));
			}
			m_scene.VerifyLicense();
			// Same flow as the data-name Insert: add at the head with the event silenced, move
			// into place, then raise Layer3DAdded once.
			if (index < 0 || index > Count)
			{
				throw new ArgumentOutOfRangeException("index", index, Data.RS.GetString(Data.RS.ArgumentOutOfRange));
			}
			m_isLayer3DAdded = false;
			// The Theme3D overload of Add runs here, so the theme is applied before the layer
			// moves to its index.
			Layer3DDataset layer3DDataset = Add(dataset, theme3D, true);
			m_isLayer3DAdded = true;
			if (layer3DDataset != null && !MoveTo(0, index))
			{
				Remove(0);
				layer3DDataset = null;
			}
			if (!m_isWaitingForNameChanging && layer3DDataset != null && this.Layer3DAdded != null)
			{
				Layer3DAddedEventArgs args = new Layer3DAddedEventArgs(layer3DDataset);
				this.Layer3DAdded(this, args);
			}
			return layer3DDataset;
		}

		/// <summary>
		/// 将指定的数据插入到图层集合的指定索引处,并根据使用默认的符号创建图层。
		/// </summary>
		/// <param name="index">要插入的图层在图层集合中的索引，查看此图层可以通过调用 Layers 中的 this[int]。</param>
		/// <param name="dataName">数据集名称或外部文件名称。</param>
		/// <param name="layerType">所要创建图层的类型。</param>
		/// <returns>插入成功，返回图层对象，否则返回 null。</returns>
		public Layer3D Insert(int index, string dataName, Layer3DType layerType)
		{
			if (m_layer3Ds == null)
			{
				throw new ObjectDisposedException("Layer3Ds", Data.RS.GetString(Data.RS.HasDisposed));
			}
			m_scene.VerifyLicense();
			if (index < 0 || index > Count)
			{
				throw new ArgumentOutOfRangeException("index", index, Data.RS.GetString(Data.RS.ArgumentOutOfRange));
			}
			m_isLayer3DAdded = false;
			// The layer name defaults to dataName and the password to an empty string.
			Layer3D layer3D = Add(dataName, layerType, true);
			m_isLayer3DAdded = true;
			if (layer3D != null && !MoveTo(0, index))
			{
				Remove(0);
				layer3D = null;
			}
			if (!m_isWaitingForNameChanging && layer3D != null && this.Layer3DAdded != null)
			{
				Layer3DAddedEventArgs args = new Layer3DAddedEventArgs(layer3D);
				this.Layer3DAdded(this, args);
			}
			return layer3D;
		}

		/// <summary>
		/// 将指定的数据集插入到图层集合的指定索引处。
		/// </summary>
		/// <param name="index">要插入的图层在图层集合中的索引，查看此图层可以通过调用 Layers 中的 this[int]。</param>
		/// <param name="dataset">合法的数据集。如果数据集为 null 或数据集类型不可创建图层，将会引发 ArgumentException 异常。</param>
		/// <param name="layer3DSetting">符号化方式。该参数如果设置为 null，根据该数据集所支持的默认符号化方式创建图层；非空且与数据集类型匹配时，根据该专题图创建图层。</param>
		/// <returns>如果插入图层集合成功，则返回 IDataset 对象；否则为 null。</returns>
		public Layer3DDataset Insert(int index, Data.Dataset dataset, Layer3DSetting layer3DSetting)
		{
			if (m_layer3Ds == null)
			{
				throw new ObjectDisposedException("Layer3Ds", Data.RS.GetString(Data.RS.HasDisposed));
			}
			m_scene.VerifyLicense();
			if (index < 0 || index > Count)
			{
				throw new ArgumentOutOfRangeException("index", index, Data.RS.GetString(Data.RS.ArgumentOutOfRange));
			}
			m_isLayer3DAdded = false;
			// A setting whose kind does not match the dataset's type makes Add throw
			// ArgumentException before any native layer is made.
			Layer3DDataset layer3DDataset = Add(dataset, layer3DSetting, true);
			m_isLayer3DAdded = true;
			if (layer3DDataset != null && !MoveTo(0, index))
			{
				Remove(0);
				layer3DDataset = null;
			}
			if (!m_isWaitingForNameChanging && layer3DDataset != null && this.Layer3DAdded != null)
			{
				Layer3DAddedEventArgs args = new Layer3DAddedEventArgs(layer3DDataset);
				this.Layer3DAdded(this, args);
			}
			return layer3DDataset;
		}

		/// <summary>
		/// 将指定的三维图层插入当前三维图层集合的指定索引处。
		/// </summary>
		/// <param name="index">要插入的图层在图层集合中的索引，查看此图层可以通过调用 Layers 中的 this[int]。</param>
		/// <param name="layer">三维图层对象。如果插入的图层已经属于另外一个图层集合，会引发 ArgumentException 异常。</param>
		public void Insert(int index, Layer3D layer)
		{
			// Count itself is accepted, which appends at the end.
			if (index < 0 || index > Count)
			{
				throw new ArgumentOutOfRangeException("index", index, Data.RS.GetString(Data.RS.ArgumentOutOfRange));
			}

			// 移动到相应位置。
			InternalInsert(index, layer);
		}

		/// <summary>
		/// 将标注层集合中索引出name的标注层移除，并从 Scene 中移除。
		/// </summary>
		/// <remarks>索引查看此图层可以通过“this”构造方法。
		/// </remarks>
		/// <param name="name">图层的名称。</param>
		/// <returns>移除成功返回 true，否则返回 false。</returns>
		public bool Remove(string name)
		{
			if (m_layer3Ds == null)
			{
				throw new ObjectDisposedException("Layer3Ds", Data.RS.GetString(Data.RS.HasDisposed));
			}
			bool result = false;
			// The match ignores case, and an unknown or null name gives false without touching
			// anything.
			int index = IndexOf(name);
			if (index != -1)
			{
				result = this.Remove(index);
			}
			return result;
		}

		/// <summary>
		/// 清空当前图层集合中的所有图层对象。
		/// </summary>
		public void Clear()
		{
			if (m_layer3Ds == null)
			{
				throw new ObjectDisposedException("Layer3Ds", Data.RS.GetString(Data.RS.HasDisposed));
			}
			// It always removes index 0 until the list is empty. Each call raises Layer3DRemoved
			// and releases that layer's handle.
			if (m_layer3Ds.Count != 0)
			{
				do
				{
					this.Remove(0);
				}
				while (m_layer3Ds.Count != 0);
			}
		}

		/// <summary>
		/// 如果指定的图层已属于当前图层集合返回 true；否则为 false。
		/// </summary>
		/// <param name="name">图层的名称。</param>
		public bool Contains(string name)
		{
			if (m_layer3Ds == null)
			{
				throw new ObjectDisposedException("Layer3Ds", Data.RS.GetString(Data.RS.HasDisposed));
			}
			int num;
			// True when IndexOf finds a layer whose name matches without regard to case.
			if (this.IndexOf(name) == -1)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return (byte)num != 0;
		}

		/// <summary>
		/// 将图层集合中索引的图层移到最前端。
		/// </summary>
		/// <param name="index">图层的索引。第一个图层的索引值是 0,可以通过Count属性获取图层的个数，如果指定的索引小于 0 或大于图层的个数减 1，将会引发 IndexOutOfRangeException 异常。</param>
		/// <returns>如果操作成功，返回 true；否则返回 false。</returns>
		public bool MoveToTop(int index)
		{
			if (m_layer3Ds == null)
			{
				throw new ObjectDisposedException("Layer3Ds", Data.RS.GetString(Data.RS.HasDisposed));
			}
			bool result = true;
			// No bounds check of its own: index 0 returns true with no move, and an out-of-range
			// index makes MoveTo return false.
			if (index != 0)
			{
				result = this.MoveTo(index, 0);
			}
			return result;
		}

		/// <summary>
		/// 将标图层集合中索引出的图层移到最底端。
		/// </summary>
		/// <param name="index">图层的索引。第一个图层的索引值是 0,可以通过Count属性获取图层的个数，如果指定的索引小于 0 或大于图层的个数减 1，将会引发 IndexOutOfRangeException 异常。</param>
		/// <returns>如果操作成功，返回 true；否则返回 false。</returns>
		public bool MoveToBottom(int index)
		{
			if (m_layer3Ds == null)
			{
				throw new ObjectDisposedException("Layer3Ds", Data.RS.GetString(Data.RS.HasDisposed));
			}
			bool result = true;
			// With an empty collection, Count - 1 is -1, so MoveTo gets -1 as its target and
			// returns false.
			if (index != this.Count - 1)
			{
				result = this.MoveTo(index, this.Count - 1);
			}
			return result;
		}

		/// <summary>
		/// 将标图层集合中索引出的图层向前移动一个位置。
		/// </summary>
		/// <param name="index">图层的索引。第一个图层的索引值是 0,可以通过Count属性获取图层的个数，如果指定的索引小于 0 或大于图层的个数减 1，将会引发 IndexOutOfRangeException 异常。</param>
		/// <returns>如果操作成功，返回 true；否则返回 false。</returns>
		public bool MoveUp(int index)
		{
			if (m_layer3Ds == null)
			{
				throw new ObjectDisposedException("Layer3Ds", Data.RS.GetString(Data.RS.HasDisposed));
			}
			bool result = true;
			// The top layer cannot go higher, so index 0 counts as success with no change.
			if (index != 0)
			{
				result = this.MoveTo(index, index - 1);
			}
			return result;
		}

		/// <summary>
		/// 将标图层集合中索引出的图层向后移动一个位置。
		/// </summary>
		/// <param name="index">图层的索引。第一个图层的索引值是 0,可以通过Count属性获取图层的个数，如果指定的索引小于 0 或大于图层的个数减 1，将会引发 IndexOutOfRangeException 异常。</param>
		/// <returns>如果操作成功，返回 true；否则返回 false。</returns>
		public bool MoveDown(int index)
		{
			if (m_layer3Ds == null)
			{
				throw new ObjectDisposedException("Layer3Ds", Data.RS.GetString(Data.RS.HasDisposed));
			}
			bool result = true;
			// The last layer cannot go lower, so Count - 1 counts as success with no change.
			if (index != this.Count - 1)
			{
				result = this.MoveTo(index, index + 1);
			}
			return result;
		}

		/// <summary>
		/// 返回当前集合的枚举器。
		/// </summary>
		/// <summary>
		/// 图层的数目。
		/// </summary>
		public int Count
		{
			get
			{
				// This is the managed count, which the native count matches as long as both sides
				// are kept in step.
				if (m_layer3Ds == null)
				{
					throw new ObjectDisposedException("Layer3Ds", Data.RS.GetString(Data.RS.HasDisposed));
				}
				return m_layer3Ds.Count;
			}
		}

		/// <summary>
		/// 返回指定名称的图层的索引，名称不区分大小写；找不到时返回 -1。
		/// </summary>
		public int IndexOf(string name)
		{
			if (m_layer3Ds == null)
			{
				throw new ObjectDisposedException("Layer3Ds", Data.RS.GetString(Data.RS.HasDisposed));
			}
			// A null name never matches, so Contains, Remove(string) and the string indexer all
			// treat null as not found.
			if (name == null)
			{
				return -1;
			}
			// The comparison is ordinal and ignores case, and the first matching layer wins.
			return m_layer3Ds.FindIndex(layer => string.Equals(layer.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// 将图层从一个位置移到另一个位置；索引越界时返回 false。
		/// </summary>
		public unsafe bool MoveTo(int srcIndex, int tgtIndex)
		{
			if (m_layer3Ds == null)
			{
				throw new ObjectDisposedException("Layer3Ds", Data.RS.GetString(Data.RS.HasDisposed));
			}
			// Both indices must lie in 0 to Count - 1; otherwise neither side is changed.
			if (srcIndex < 0 || srcIndex >= Count || tgtIndex < 0 || tgtIndex >= Count)
			{
				return false;
			}
			if (srcIndex != tgtIndex)
			{
				// The native layer is moved first, then the wrapper is moved the same way. For
				// example, MoveTo(0, 2) on [A,B,C,D] removes A to give [B,C,D], then inserts it at
				// 2 to give [B,C,A,D]. No event is raised for a move.
				Module1.MoveLayer3D(GetUGLayer3Ds(), srcIndex, tgtIndex);
				Layer3D layer = m_layer3Ds[srcIndex];
				m_layer3Ds.RemoveAt(srcIndex);
				m_layer3Ds.Insert(tgtIndex, layer);
			}
			return true;
		}

		/// <summary>
		/// 删除指定索引的图层。
		/// </summary>
		public unsafe bool Remove(int index)
		{
			if (m_layer3Ds == null)
			{
				throw new ObjectDisposedException("Layer3Ds", Data.RS.GetString(Data.RS.HasDisposed));
			}
			if (index < 0 || index >= Count)
			{
				return false;
			}
			Layer3D layer = m_layer3Ds[index];
			// The name is read before the handle is cleared, because the wrapper may not answer
			// once it is released.
			string name = layer.Name;
			Module1.RemoveLayer3D(GetUGLayer3Ds(), index);
			m_layer3Ds.RemoveAt(index);
			// The event fires while the layer's handle is still set, so handlers can read from it.
			// ClearHandle comes after.
			OnLayer3DRemoved(new Layer3DRemovedEventArgs(layer, name, index));
			layer.ClearHandle();
			return true;
		}

		/// <summary>
		/// Rebuilds the wrappers from the layers the native scene holds, as after opening or
		/// closing a scene.
		/// </summary>
		internal unsafe void Reset()
		{
			// A disposed collection has nothing to rebuild.
			if (m_layer3Ds == null)
			{
				return;
			}
			// Old wrappers are released before the list is refilled, so none is left pointing at a
			// native layer that may be gone.
			foreach (Layer3D layer in m_layer3Ds)
			{
				layer.ClearHandle();
			}
			m_layer3Ds.Clear();
			UGC.UGLayer3Ds* pLayers = GetUGLayer3Ds();
			// A null native collection, as when the scene has been cleared, counts as zero layers.
			int count = pLayers == null ? 0 : Module1.GetLayer3DCount(pLayers);
			for (int i = 0; i < count; i++)
			{
				Layer3D layer = Layer3D.CreateInstance(Module1.GetLayer3DAt(pLayers, i), this, m_scene.Workspace);
				// If CreateInstance returns null, no wrapper is added for that native layer.
				if (layer != null)
				{
					m_layer3Ds.Add(layer);
				}
			}
		}

		internal unsafe UGC.UGLayer3Ds* GetUGLayer3Ds()
		{
			// Returns null once ClearHandle has set the scene to null.
			return m_scene == null ? null : UGCOMAPI.GetLayer3Ds(m_scene.ugcHandle);
		}

		/// <summary>Whether the engine can open the named data as a layer of the given kind.</summary>
		internal unsafe bool TryOpen(string dataName, UGC.UGLayer3DType layerType)
		{
			// A nonzero result from the native call means the data could be opened as that layer
			// type.
			return Module1.TryOpenLayer3D(GetUGLayer3Ds(), dataName, layerType) != 0;
		}

		/// <summary>
		/// Puts a layer wrapper into the collection at the given index (for a layer the native side
		/// already holds), and raises Layer3DAdded.
		/// </summary>
		internal void InternalInsert(int index, Layer3D layer)
		{
			if (m_layer3Ds == null)
			{
				throw new ObjectDisposedException("Layer3Ds", Data.RS.GetString(Data.RS.HasDisposed));
			}
			if (layer == null)
			{
				throw new ArgumentNullException("layer", Data.RS.GetString(Data.RS.ArgumentIsNull));
			}
			// The layer's owner is set to this collection before it joins the list.
			layer.SetLayers(this);
			m_layer3Ds.Insert(index, layer);
			// Inserts that run the Insert overloads' inner Add turn this off, so the event is not
			// raised twice.
			if (m_isLayer3DAdded)
			{
				OnLayer3DAdded(new Layer3DAddedEventArgs(layer, index));
			}
		}

		/// <summary>
		/// Takes a new native layer into the collection, at the head or at the end as the native
		/// side placed it, and raises Layer3DAdded unless an Insert raises it itself.
		/// </summary>
		private unsafe Layer3D AddCreated(Layer3D layer, bool addToHead)
		{
			if (layer == null)
			{
				return null;
			}
			// The managed position must match where the native call put the layer: the head when
			// addToHead is true, otherwise the end.
			int index = addToHead ? 0 : m_layer3Ds.Count;
			m_layer3Ds.Insert(index, layer);
			if (m_isLayer3DAdded)
			{
				OnLayer3DAdded(new Layer3DAddedEventArgs(layer, index));
			}
			return layer;
		}

		/// <summary>
		/// 按数据名称和图层类型添加图层。
		/// </summary>
		public unsafe Layer3D Add(string dataName, Layer3DType layerType, bool addToHead, string layerName, string password)
		{
			if (m_layer3Ds == null)
			{
				throw new ObjectDisposedException("Layer3Ds", Data.RS.GetString(Data.RS.HasDisposed));
			}
			// The type may be switched to OSGB-file during the check below, and the native call
			// uses that switched value.
			UGC.UGLayer3DType ugLayerType = Layer3D.ToUGLayer3DType(layerType);
			CheckDataNameAndLayerType(dataName, &ugLayerType);
			if (layerName == null)
			{
				// Without a layer name, the data name is used, so adding the same data name twice
				// fails the duplicate-name check.
				layerName = dataName;
			}
			CheckLayerName(layerName);
			UGC.UGLayer3D* pLayer = Module1.AddLayer3D(GetUGLayer3Ds(), dataName, ugLayerType, layerName, password, addToHead ? (byte)1 : (byte)0);
			// If no wrapper can be made for the native layer, AddCreated gets null and returns
			// null.
			return AddCreated(Layer3D.CreateInstance(pLayer, this, m_scene.Workspace), addToHead);
		}

		public Layer3D Add(string dataName, Layer3DType layerType, bool addToHead, string layerName)
		{
			return Add(dataName, layerType, addToHead, layerName, "");
		}

		public Layer3D Add(string dataName, Layer3DType layerType, bool addToHead)
		{
			return Add(dataName, layerType, addToHead, null, "");
		}

		/// <summary>
		/// 添加数据集图层，并按三维图层设置显示。
		/// </summary>
		public unsafe Layer3DDataset Add(Data.Dataset dataset, Layer3DSetting layer3DSetting, bool addToHead)
		{
			if (m_layer3Ds == null)
			{
				throw new ObjectDisposedException("Layer3Ds", Data.RS.GetString(Data.RS.HasDisposed));
			}
			AddDatasetCheck(dataset);
			if (!DatasetIsMatchedType(dataset, layer3DSetting))
			{
				throw new ArgumentException(Data.RS.GetString(Data.RS.ArgumentTypeInvalid), "layer3DSetting");
			}
			// The name takes the form "dataset@alias". For example, a dataset "Roads" in a
			// datasource aliased "City" becomes "Roads@City". So the same dataset cannot be added
			// twice.
			string layerName = dataset.Name + "@" + dataset.Datasource.Alias;
			CheckLayerName(layerName);
			UGC.UGLayer3D* pLayer = Module1.AddLayer3DDataset(GetUGLayer3Ds(), dataset.ugcHandle, layerName, addToHead ? (byte)1 : (byte)0);
			if (pLayer == null)
			{
				return null;
			}
			Layer3DDataset layer = new Layer3DDataset(pLayer, this, dataset);
			// The setting is attached before AddCreated, so Layer3DAdded handlers already see it.
			if (layer3DSetting != null)
			{
				layer.AdditionalSetting = layer3DSetting;
			}
			return AddCreated(layer, addToHead) as Layer3DDataset;
		}

		public Layer3DDataset Add(Data.Dataset dataset, bool addToHead)
		{
			// The cast chooses the Layer3DSetting overload and not the Theme3D one.
			return Add(dataset, (Layer3DSetting)null, addToHead);
		}

		/// <summary>
		/// 添加数据集图层，并按三维专题图显示。
		/// </summary>
		public unsafe Layer3DDataset Add(Data.Dataset dataset, Theme3D theme3D, bool addToHead)
		{
			// The theme's handle is checked before the layer is made, so a disposed theme does not
			// leave a layer behind.
			if (theme3D != null && theme3D.ugcHandle == null)
			{
				throw new ObjectDisposedException("theme3D", Data.RS.GetString(Data.RS.HasDisposed));
			}
			// Layer3DAdded is raised inside this call, before the theme is set on the layer.
			Layer3DDataset layer = Add(dataset, (Layer3DSetting)null, addToHead);
			if (layer != null && theme3D != null)
			{
				// The layer shows a copy of the theme, made by the engine.
				Module1.SetLayer3DTheme(layer.ugcHandle, theme3D.ugcHandle);
			}
			return layer;
		}

		/// <summary>
		/// Puts a layer taken out of a group back into the collection at the given index (-1 for
		/// the end), natively and as a wrapper.
		/// </summary>
		internal unsafe void MoveBackLayerFromGroup(int index, Layer3D layer)
		{
			// Any index outside 0 to Count, -1 included, becomes Count, which appends at the end.
			if (index < 0 || index > Count)
			{
				index = Count;
			}
			// The native insert comes first, then the wrapper goes in at the same index and
			// Layer3DAdded is raised.
			Module1.InsertLayer3D(GetUGLayer3Ds(), index, layer.ugcHandle);
			InternalInsert(index, layer);
		}

		/// <summary>
		/// Takes a layer out of the collection without deleting it, as when it goes into a group.
		/// </summary>
		internal unsafe void Moveout(Layer3D layer)
		{
			// It is found by list lookup on the wrapper itself. A layer not in the list, or a
			// disposed collection, leaves everything unchanged.
			int index = m_layer3Ds == null ? -1 : m_layer3Ds.IndexOf(layer);
			if (index >= 0)
			{
				// Unlike Remove, the layer's handle is not cleared, so the wrapper stays usable
				// when it goes into a group.
				Module1.TakeLayer3D(GetUGLayer3Ds(), index);
				m_layer3Ds.RemoveAt(index);
				OnLayer3DRemoved(new Layer3DRemovedEventArgs(layer, layer.Name, index));
			}
		}

		/// <summary>
		/// Each call returns a new enumerator that starts before the first layer.
		/// </summary>
		public virtual System.Collections.IEnumerator GetEnumerator()
		{
			return new Layer3Ds.Layer3DsEnumerator(this);
		}
	}
}
