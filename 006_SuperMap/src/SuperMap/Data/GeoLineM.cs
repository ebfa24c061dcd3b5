/*
 * Wraps a native multi-part line whose points carry measure (M) values, and mirrors each native
 * part with a managed PointMs wrapper kept in m_subPointMs. Every public member first checks that
 * the native pointer is still set, then calls into OGDCNamespace. Any call that changes native
 * coordinates or measures is followed by a refresh of the wrappers, so that managed views match
 * native data. Part insertion and removal also re-number the later wrappers so that each wrapper's
 * index stays equal to its list position. Point lists are marshalled into a temporary native
 * array, and that array is freed after each native call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace SuperMap.Data
{
	/// <summary>
	/// GeoLineM对象保存多条待测线(LineM)类型的几何对象，用于保存路由等信息。
	/// </summary>
	public partial class GeoLineM : Geometry
	{
        /// <summary>
        /// One wrapper per native part, in native part order. Callers receive these same objects
        /// from GetPart and the indexer, so the list is updated in place rather than rebuilt
        /// wherever the part count is unchanged.
        /// </summary>
        List<PointMs> m_subPointMs;

        /// <summary>
        /// A null native pointer is the disposed state. Every public member calls this first, so
        /// use after disposal raises ObjectDisposedException instead of dereferencing null.
        /// </summary>
        private unsafe void CheckIsNotDisposed()
        {
            if (m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoLineM", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
        }

        private void CheckIndex(int index)
        {
            // Existing parts only, so the valid range is [0, PartCount-1]. With 3 parts, index 3
            // throws.
            if (index < 0 || index >= PartCount) 
            {
                throw new System.ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
        }

        private void CheckInsertPartIndex(int index)
        {
            // Insertion may also target the slot just past the end. With 3 parts, 0 to 3 pass, and
            // 3 means append.
            if (index < 0 || index > PartCount)
            {
                throw new System.ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
        }

        private static void CheckPointMs(PointMs pointMs)
        {
            // A measured line part needs at least two points. A null argument fails here with
            // NullReferenceException when Count is read.
            if (pointMs.Count < 2)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.GeoLineM_InvalidPointMs), "pointMs");
            }
        }

        private void RefreshDataInManagedMemery(int startIndex, int count)
        {
            // Count is used as an exclusive end index, not as a length. Every caller in this class
            // passes (0, PartCount), which refreshes all wrappers.
            for (int i = startIndex; i < count; i++)
            {
                m_subPointMs[i].RefreshDataInManagedMemery();
            }
        }

        unsafe private Boolean ugcSetPart(int index, NativeLayouts.OgdcPoint3D* pUGPoint3Ds, int pointCount)
        {
            // InsertPart uses this same native call to insert a new part at index. Here the part
            // that was at index has been shifted to index + 1, and it is removed next, so the pair
            // acts as an in-place replacement.
            bool isSetPartToUGCSuccess = OGDCNamespace.ugcGeoLineMSetPart((UGNamespace.UGGeoLineM*)m_pGeometry, index, pUGPoint3Ds, pointCount);
            if (isSetPartToUGCSuccess)
            {
                // If the set succeeds but this removal fails, false is returned even though the
                // native part count has already changed.
                return OGDCNamespace.ugcGeoLineMRemovePart((UGNamespace.UGGeoLineM*)m_pGeometry, index + 1);
            }
            return false;
        }

		/// <summary>
		/// With cloneable true, the object works on its own native copy. Otherwise it wraps the
		/// given pointer directly.
		/// </summary>
		internal unsafe GeoLineM(UGNamespace.UGGeoLineM* pUGGeoLineM, bool cloneable)
		{
		    bool isSuccess = false;
            try
            {
                // A clone isolates this object from later changes made through the caller's
                // pointer.
                if (cloneable)
                {
                    m_pGeometry = OGDCNamespace.ugcGeometryClone((UGNamespace.UGGeometry*)pUGGeoLineM);
                }
                else
                {
                    m_pGeometry = (UGNamespace.UGGeometry*)pUGGeoLineM;
                }

                // One wrapper per existing native part, each bound to its part index.
                m_subPointMs = new List<PointMs>();
                for (int i = 0; i < this.PartCount; i++) 
                {
                    m_subPointMs.Add(new PointMs(this, i));
                }
                isSuccess = true;
            }
            finally
            {
                // If cloning or wrapper creation throws, the native geometry is released here
                // before the exception leaves the constructor.
                if (!isSuccess)
                {
                    base.Dispose(true);
                }
            }
		}

		/// <summary>
		/// Replaces a native part from a raw PointM list. It does not check the point count and
		/// does not refresh the managed wrapper, so a caller that keeps using m_subPointMs[index]
		/// must refresh it.
		/// </summary>
		unsafe internal bool SetPartToUGC(int index, List<PointM> pointMs)
		{
			NativeLayouts.OgdcPoint3D* pUGPoint3Ds = Point3Ds.ToUGPoint3DArray(pointMs);
			bool isSetSucceed = ugcSetPart(index, pUGPoint3Ds, pointMs.Count);
			if(pUGPoint3Ds!=null)
			{
				// The temporary native array is freed whether or not the set succeeded.
				OGDCNamespace.FreeMemory(pUGPoint3Ds, 3);
			}
			return isSetSucceed;
		}


		internal override void ClearHandle()
		{
			// The base handle is released first. Each wrapper is then told it has been removed, so
			// wrappers that callers still hold do not keep addressing this geometry.
			base.ClearHandle();
						
			if(m_subPointMs != null)
			{
				foreach(PointMs subPoint in m_subPointMs)
				{
					if(subPoint!=null)
					{
						subPoint.RemovedByUser();
					}
				}
                // The list is both cleared and nulled, so a later ClearArrayInUserMemery or
                // ClearHandle sees null and does nothing.
                m_subPointMs.Clear();
				m_subPointMs = null;
			}
		}
		#region 实现dispose方法

		private void DisposeDelegate()
		{
			//用户调用Dispose方法
			if(!m_isDisposable)
			{
				// m_isDisposable is not set in this class. When it is false, explicit disposal is
				// refused, but Dispose(bool) still runs the base cleanup in its finally block.
				throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
			}
			ClearArrayInUserMemery();
		}

		private void ClearArrayInUserMemery()
		{
			// Unlike ClearHandle, this path does not skip null entries and only drops the list
			// reference without clearing it.
			if(m_subPointMs != null)
			{
				foreach(PointMs subPoint in m_subPointMs)
				{
					subPoint.RemovedByUser();
				}
				m_subPointMs = null;
			}

		}
		#endregion
		/// <summary>
		/// 返回当前 GeoLineM 对象是否为空。
		/// </summary>
		public override bool IsEmpty
		{ 
			get
			{
				CheckIsNotDisposed();
                // Emptiness depends only on the number of parts, not on the number of points in
                // them.
                return this.PartCount == 0;
			}
		}
		/// <summary>
		/// 索引器。用于访问GeoLineM属性中的某一段。
		/// <para>索引范围为[0,PartCount-1]，有多少段，PartCount就等于多少。</para>
		/// <para>与GetPart方法等效。</para>
		/// </summary>
		/// <example>
		/// 此示例使用索引器访问GeoLineM对象的所有的部件。
		/// <code>
		/// for(int i=0; i &lt; geoLineM.PartCount; i++)
		/// {
		/// 	PointMs points = geoLineM[i]; 
		/// }
		/// </code>
		/// </example>
        public unsafe PointMs this[int index]
        {
			get
			{
				CheckIsNotDisposed();
                this.CheckIndex(index);
				// Returns the cached wrapper itself, so repeated reads give the same object, and
				// changes made through the setter appear in it.
				return m_subPointMs[index];
			}

            set
			{
				// Same flow as SetPart, without the success result: a failed native replacement is
				// silently ignored.
				CheckIsNotDisposed();
				CheckIndex(index);
				CheckPointMs(value); 

                NativeLayouts.OgdcPoint3D* pUGPoint3Ds = Point3Ds.ToUGPoint3DArray(value);
                if (this.ugcSetPart(index, pUGPoint3Ds, value.Count))
                {
                    // The existing wrapper is refreshed with the new data instead of being
                    // replaced, so references callers already hold stay attached to this part.
                    m_subPointMs[index].RefreshDataInManagedMemery(value);
                }
                
                // The temporary array is freed on both the success and the failure paths.
                if (pUGPoint3Ds != null)
                {
                    OGDCNamespace.FreeMemory(pUGPoint3Ds, 3);
                }
            }
        }
        /// <summary>
        /// 获取最大测量值
        /// </summary>
        public unsafe double MaxM
        {
            get 
            {
                this.CheckIsNotDisposed();
                // Read directly from native data on each call; nothing is cached.
                return OGDCNamespace.ugcGeoLineMGetMaxM((UGNamespace.UGGeoLineM*)this.m_pGeometry);
            }
        }
        /// <summary>
        /// 获取最小的测量值
        /// </summary>
        public unsafe double MinM
        {
            get 
            { 
                this.CheckIsNotDisposed();
                return OGDCNamespace.ugcGeoLineMGetMinM((UGNamespace.UGGeoLineM*)this.m_pGeometry);
            }
        }
        /// <summary>
        /// 拷贝当前 GeoLineM 对象。
        /// </summary>
        /// <example>
        /// 此例复制 GeoLineM 对象geoLineM。
        /// <code>
        /// GeoLineM newGeoLineM = (GeoLineM)geoLineM.Clone();
        /// </code>
        /// </example>
        /// <returns>如果非空，则返回当前的 GeoLineM 的克隆；否则返回一个空的 GeoLineM 对象。</returns>
        public override Geometry Clone()
        {
            CheckIsNotDisposed();

            // An empty source gives a fresh empty object instead of a copy of the native data.
            if (this.IsEmpty)
            {
                return new GeoLineM();
            }

            return new GeoLineM(this);
        }
		/// <summary>
		/// 从 GeoLineM 对象中移走指定索引的部件。
		/// </summary>
		/// <example>
		/// 此例删除 GeoLineM 对象中第一个部件。
		/// <code>
		/// geoLineM.RemovePart(0);
		/// </code>
		/// </example>
		/// <param name="index">要移出的部件的索引号，范围是0至部件个数减1。</param>
		/// <returns>返回是否成功移出部件。</returns>
		public unsafe bool RemovePart(int index)
		{
			CheckIsNotDisposed();
			// Only existing parts can be removed. An out-of-range index throws before any native
			// call.
			CheckIndex(index);
		
		    bool isSucceed = false;
			if(OGDCNamespace.ugcGeoLineMRemovePart((UGNamespace.UGGeoLineM*)m_pGeometry, index))
			{
				isSucceed = true; 
				// The removed wrapper is detached before it leaves the list, so a caller still
				// holding it no longer maps it to this geometry.
				m_subPointMs[index].RemovedByUser();
				m_subPointMs.RemoveAt(index);
				//提交索引
                for (int i = index; i < this.PartCount; i++)
                {
					// PartCount now reflects the removal. With 4 parts, removing index 1 renumbers
					// the old parts 2 and 3 to 1 and 2.
					m_subPointMs[i].ChangeIndexInUser(i);
                }
			}

			return isSucceed;
		}

		/// <summary>
		/// 为 GeoLineM 增加一个段，作为其中第 index 段。如果 index 等于原来的总部件数，则等价于AddPart。
		/// </summary>
		/// <example>
		/// 此例在第三段前面插入一段。
		/// <code>
		/// geoLineM.InsertPart(3, partTmp);
		/// </code>
		/// </example>
		/// <param name="index">要插入部件的位置。其取值范围为0至原总部件数。</param>
		/// <param name="pointMs">要插入的对象。</param>
		/// <returns>如果操作成功则返回 True，否则返回False。</returns>
        public unsafe bool InsertPart(int index, PointMs pointMs)
        {
            this.CheckIsNotDisposed();
            // The index may equal PartCount, which appends. The point check runs before any native
            // memory is allocated.
            this.CheckInsertPartIndex(index);
            CheckPointMs(pointMs);

            NativeLayouts.OgdcPoint3D* pUGPoint3Ds = Point3Ds.ToUGPoint3DArray(pointMs);

            bool isSuccess = false;
            // An append goes through AddPart, and this method returns true without touching
            // m_subPointMs. If AddPart reports a different index, execution falls through with
            // isSuccess still false, and the method returns false.
            if (index == this.PartCount)
            {
                int addPartIndex = this.AddPart(pointMs);
                if (addPartIndex == index)
                {
                    // The array was allocated before the branch, so the early return must free it
                    // here.
                    if (pUGPoint3Ds != null)
                    {
                        OGDCNamespace.FreeMemory(pUGPoint3Ds, 3);
                    }
                    return true;
                }
            }
            else
            {
				// Inserts a new native part at index, and the previous occupants shift up by one.
				bool isSetSucceed = OGDCNamespace.ugcGeoLineMSetPart((UGNamespace.UGGeoLineM*)m_pGeometry, index, pUGPoint3Ds, pointMs.Count);
				isSuccess = (isSetSucceed==true?true:false);
            }

            if (pUGPoint3Ds != null)
            {
                OGDCNamespace.FreeMemory(pUGPoint3Ds, 3);
            }
            
            if (isSuccess)
            {
                // With 3 parts, inserting at 1 gives [old0, new, old1, old2]. The loop then gives
                // old1 index 2 and old2 index 3.
                m_subPointMs.Insert(index, new PointMs(this, index));
                for (int i = index + 1; i < this.PartCount; i++)
                {
                    m_subPointMs[i].ChangeIndexInUser(i);
                }
            }
            return isSuccess;
        }
		/// <summary>
		/// 反转 GeoLineM 对象以及所有部件的方向。反转后，对象的各段内点的顺序也发生了反转。
		/// </summary>
		/// <example>
		/// 此例翻转 GeoLineM 对象geoLineM。
		/// <code>
		/// geoLineM.Reverse();
		/// </code>
		/// </example>
		/// <returns>成功反转则返回True，否则返回False。</returns>
        public unsafe bool Reverse()
        {
            this.CheckIsNotDisposed();

            // The native call reports failure as 0. On failure the wrappers are left untouched.
            if (OGDCNamespace.ugcGeoLineMReverseOrder((UGNamespace.UGGeoLineM*)this.m_pGeometry) == 0)
            {
                return false;
            }

			// Point order changes inside every part, so all wrappers are reloaded.
			RefreshDataInManagedMemery(0, PartCount);
			return true;
        }
		/// <summary>
		/// 从 Xml 字符串中恢复 GeoLineM 对象，数据将覆盖原有的数据。
		/// </summary>
		/// <param name="xml">GeoLineM 对象 Xml 字符串。</param>
		/// <returns>如果成功，则返回 True，否则返回 False。</returns>
		public override bool FromXML(string xml)
		{
            // The base call overwrites the native data. Only on success are the wrappers rebuilt,
            // because the part count may have changed.
            bool result = base.FromXML(xml);
            if (result)
            {
                // Old wrappers are detached before the list is rebuilt, so stale references do not
                // point to parts that may no longer exist.
                foreach (PointMs subPoint in m_subPointMs)
                {
                    subPoint.RemovedByUser();
                }
                m_subPointMs.Clear();
                for (int i = 0; i < this.PartCount; i++)
                {
                    m_subPointMs.Add(new PointMs(this, i));
                }
            }
			return result;
		}


        /// <summary>
        /// 根据传进来的开始和结束点以当前的几何对象做镜像操作得到一个 Geometry 对象，该方法不改变对象自身的值
        /// </summary>
        /// <param name="startPoint">起始点，对称轴上的一点。</param>
        /// <param name="endPoint">结束点，对称轴上的另一点。</param>
        /// <returns>返回一个对象，该对象为当前 Geometry 对象经过该镜像操作后得到的 Geometry 对象。</returns>
        public override Geometry Mirror(Point2D startPoint, Point2D endPoint)
        {
            // The base returns a new geometry and leaves this one unchanged. The result's wrapper
            // list is replaced with one built from its own part count.
            GeoLineM geometry = (GeoLineM)base.Mirror(startPoint, endPoint);
            geometry.m_subPointMs = new List<PointMs>();
            for (int i = 0; i < geometry.PartCount; i++)
            {
                geometry.m_subPointMs.Add(new PointMs(geometry, i));
            }

            return geometry;
        }

        /// <summary>
        /// 对几何对象进行偏移
        /// </summary>
        /// <param name="dx">X 方向上的偏移量</param>
        /// <param name="dy">Y 方向上的偏移量</param>
        public override void Offset(double dx, double dy)
        {
            // The base moves the native coordinates. The wrappers are then reloaded so managed
            // point views show the shifted values.
            base.Offset(dx, dy); //调用基类的方法进行偏移处理
			RefreshDataInManagedMemery(0, PartCount);
        }

        /// <summary>
        /// 对 Geometry 对象进行缩放
        /// </summary>
        /// <param name="bounds">缩放操作所依据的 Rectangle2D 对象，表示缩放对象的最小外接矩形。</param>
        public override void Resize(Rectangle2D bounds)
        {
            // Every part's coordinates can change, so every wrapper is refreshed.
            base.Resize(bounds); //调用基类的方法进行缩放处理

			RefreshDataInManagedMemery(0, PartCount);

        }

        /// <summary>
        /// 将 Geometry 对象按某个角度进行旋转
        /// </summary>
        /// <param name="basePoint">进行旋转时所依据的基点</param>
        /// <param name="angle">旋转的角度，单位为度。</param>
        public override void Rotate(Point2D basePoint, double angle)
        {
            base.Rotate(basePoint, angle);  //调用基类的方法进行旋转			
			// Refreshed the same way as Offset and Resize, after the native rotation.
			RefreshDataInManagedMemery(0, PartCount);
        }

		/// <summary>
		/// 返回PointMs段在GeoLineM对象内的位置，段索引是从0开始的。
		/// </summary>
		/// <example>
		/// 此例删除 GeoLineM 对象geoLineM 中的某一段(PointMs 对象)。
		/// <code>
		/// if(geoLineM.PartCount > 0)
		/// {
		/// 	geoLineM.RemovePart(geoLineM.IndexOf(geoLineM.GetPart(0)));
		/// }
		/// </code>
		/// </example>
		/// <returns>该段的索引，不存在时返回-1。</returns>
		public int IndexOf(PointMs part)
		{
            this.CheckIsNotDisposed();
			// Searches the cached wrappers. A part taken from GetPart or the indexer is one of
			// these entries and is found; any other PointMs gives -1.
			return this.m_subPointMs.IndexOf(part);
		}

		/// <summary>
		/// 根据起点和终点更新GeoLineM对象指定范围内的测量值。
		/// </summary>
		/// <param name="fromPoint">更新范围起点。</param>
		/// <param name="toPoint">更新范围终点。</param>
		/// <param name="fromMeasure">从起点到终点的更新范围开始的测量值。</param>
		/// <param name="toMeasure">从起点到终点的更新范围结束的测量值。</param>
		/// <param name="tolerance">测量容差度。</param>
		/// <param name="whereToCalibrate">更新范围。</param>
		/// <param name="calibrateMeasureMethod">更新测量值的方式。</param>
		/// <returns>更新是否成功。</returns>
		[Obsolete]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool UpdateM(Point2D fromPoint, Point2D toPoint, double fromMeasure, double toMeasure, double tolerance, WhereToCalibrate whereToCalibrate, CalibrateMeasureMethod calibrateMeasureMethod)
		{
			// Forwards to the CalibrateMode overload by casting the old enum value, so the two
			// enums must keep matching numeric values.
			return this.UpdateM(fromPoint, toPoint, fromMeasure, toMeasure, tolerance, whereToCalibrate, (CalibrateMode)calibrateMeasureMethod);
		}

		/// <summary>
		/// 根据段索引更新GeoLineM对象指定范围内的测量值。
		/// </summary>
		/// <param name="fromIndex">更新范围起点段索引。</param>
		/// <param name="toIndex">更新范围终点段索引。</param>
		/// <param name="fromMeasure">起点索引上的测量值。</param>
		/// <param name="toMeasure">终点索引上的测量值。</param>
		/// <param name="whereToCalibrate">更新范围。</param>
		/// <param name="calibrateMeasureMethod">更新测量值的方式。</param>
		/// <returns>更新是否成功。</returns>
		[Obsolete]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool UpdateM(int fromIndex, int toIndex, double fromMeasure, double toMeasure,
			WhereToCalibrate whereToCalibrate, CalibrateMeasureMethod calibrateMeasureMethod)
		{
			// Same cast-forwarding as the point-based overload above.
			return this.UpdateM(fromIndex, toIndex,
				fromMeasure, toMeasure, whereToCalibrate, (CalibrateMode)calibrateMeasureMethod);			
		}

		/// <summary>
		/// 根据下面参数更新GeoLineM对象指定范围内的测量值
		/// </summary>
		/// <param name="fromIndex">更新范围起点段索引</param>
		/// <param name="toIndex">更新范围终点段索引</param>
		/// <param name="fromMeasure">起点索引上的测量值</param>
		/// <param name="toMeasure">终点索引上的测量值</param>
		/// <param name="whereToCalibrate">更新范围</param>
		/// <param name="calibrateMode">更新模式</param>
		/// <returns>更新是否成功。</returns>
		public unsafe bool UpdateM(int fromIndex, int toIndex, double fromMeasure, double toMeasure,
            WhereToCalibrate whereToCalibrate, CalibrateMode calibrateMode)
        {
            // No index range check is made here. Both indices are passed to native code as uint.
            CheckIsNotDisposed();
            // Tolerance and margin are fixed at zero and the fake-M flag is fixed at false, so
            // callers cannot change them through this overload.
            uint tolerance = 0;
            uint fakeMArgin = 0;
            bool isFakeMObject = false;
            bool isSucceed = OGDCNamespace.ugcGeoLineMUpdateMByTwoPoint(
                (UGNamespace.UGGeoLineM*)this.m_pGeometry, (uint)fromIndex,
                (uint)toIndex, fromMeasure, toMeasure,
                (UGNamespace.UGGeoLineM.UGWhereToComputeM)whereToCalibrate,
                (UGNamespace.UGGeoLineM.UGCalibrateBy)calibrateMode, fakeMArgin,
                tolerance, isFakeMObject);

            if (isSucceed)
            {
				// Measures may have changed in any part, so all wrappers are reloaded after a
				// successful update.
				RefreshDataInManagedMemery(0, PartCount);
                return true;
            }
            return false;            
        }
		/// <summary>
		/// 根据GeoLineM对象中的点重新计算线对象的M值，即重新对GeoLineM对象进行测量。
		/// </summary>
		/// <param name="isIgnoreGap">是否忽略空隙，从而连续计算Measure。</param>
		public unsafe void CalculateNoM(bool isIgnoreGap)
		{
			CheckIsNotDisposed();
			// The native result is not checked. The wrappers are refreshed in every case.
			OGDCNamespace.ugcGeoLineMCalibrate((UGNamespace.UGGeoLineM*)this.m_pGeometry, isIgnoreGap);
			RefreshDataInManagedMemery(0, PartCount);
		}

		/// <summary>
		/// 得到指定距离的测量值
		/// </summary>
		/// <param name="distance">指定距离(从线对象起点开始算起。)</param>
		/// <param name="subIndex">段的索引，从1开始。</param>
		/// <param name="isIgnoreGap">是否忽略空隙，从而连续计算Measure。</param>
		/// <returns>指定距离上的测量值</returns>
		public unsafe double GetMAtDistance(double distance, int subIndex, bool isIgnoreGap)
		{
			CheckIsNotDisposed();           
			// subIndex is 1-based for callers and converted to 0-based here, so subIndex 1 targets
			// native part 0.
			return OGDCNamespace.ugcGeoLineMGetMeasure((UGNamespace.UGGeoLineM*)this.m_pGeometry, distance, subIndex - 1, isIgnoreGap);
		}

		/// <summary>
		/// 得到指定距离的测量值
		/// </summary>
		/// <param name="distance">指定距离(从线对象起点开始算起。)</param>		
		/// <param name="isIgnoreGap">是否忽略空隙，从而连续计算Measure。</param>
		/// <returns>指定距离上的测量值</returns>
		public unsafe double GetMAtDistance(double distance,bool isIgnoreGap)
		{
			CheckIsNotDisposed();           
			// The native overload without a part index is used, so the distance is measured along
			// the whole line.
			return OGDCNamespace.ugcGeoLineMGetMeasure((UGNamespace.UGGeoLineM*)this.m_pGeometry, distance, isIgnoreGap);
		}

		/// <summary>
		/// 得到指定距离的测量值
		/// </summary>
		/// <param name="distance">指定距离(从线对象起点开始算起。)</param>		
		/// <returns>指定距离上的测量值</returns>
		public unsafe double GetMAtDistance(double distance)
		{
			CheckIsNotDisposed();
			
			// Gaps between parts are not ignored in this overload.
			return OGDCNamespace.ugcGeoLineMGetMeasure((UGNamespace.UGGeoLineM*)this.m_pGeometry, distance, false);
		}

		/// <summary>
		/// 得到指定测量值处的距离
		/// </summary>
		/// <param name="distance">指定的测量值。</param>
		/// <param name="subIndex">段的索引，从1开始。</param>
		/// <param name="isIgnoreGap">是否忽略空隙，从而连续计算Measure。</param>
		/// <returns>指定测量值处的距离</returns>
		public unsafe double GetDistanceAtM(double distance,int subIndex,bool isIgnoreGap)
		{
			CheckIsNotDisposed();

			// The argument named distance is the measure value to look up. subIndex 1 becomes part
			// 0 after the conversion.
			return OGDCNamespace.ugcGeoLineMGetDistance((UGNamespace.UGGeoLineM*)this.m_pGeometry,distance,(uint)(subIndex-1),isIgnoreGap);
		}

		/// <summary>
		/// 得到指定测量值处的距离
		/// </summary>
		/// <param name="distance">指定的测量值。</param>	
		/// <param name="isIgnoreGap">是否忽略空隙，从而连续计算Measure。</param>
		/// <returns>指定测量值处的距离</returns>
		public unsafe double GetDistanceAtM(double distance,bool isIgnoreGap)
		{
			CheckIsNotDisposed();

			return OGDCNamespace.ugcGeoLineMGetDistance((UGNamespace.UGGeoLineM*)this.m_pGeometry,distance,isIgnoreGap);
		}

		/// <summary>
		/// 得到指定测量值处的距离
		/// </summary>
		/// <param name="distance">指定的测量值。</param>	
		/// <returns>指定测量值处的距离</returns>
		public unsafe double GetDistanceAtM(double distance)
		{
			CheckIsNotDisposed();

			// Whole-line lookup with gaps not ignored.
			return OGDCNamespace.ugcGeoLineMGetDistance((UGNamespace.UGGeoLineM*)this.m_pGeometry,distance,false);
		}

		/// <summary>
		/// 根据传入的偏移量重新设置线对象中点的测量值。
		/// </summary>
		/// <param name="offset">线对象中点的测量值需要设置的偏移量。</param>
		public unsafe void OffsetMeasure(double offset)
		{
			CheckIsNotDisposed();
			// Measures are shifted natively. Coordinates are unchanged, but the wrappers also hold
			// M values, so they are refreshed.
			OGDCNamespace.ugcGeoLineMOffsetAllM((UGNamespace.UGGeoLineM*)this.m_pGeometry, offset);
			RefreshDataInManagedMemery(0, PartCount);
		}

		/// <summary>
		/// 根据GeoLineM以及指定距离(从线对象起点开始算起。)重新设置其测量值。
		/// </summary>
		/// <param name="OriginM">起始时的测量值。</param>
		/// <param name="scale">比例，即按该比例进行测量。</param>
		/// <param name="isIgnoreGap">是否忽略空隙，从而连续计算Measure。</param>
		public unsafe void SetMAsDistance(double OriginM, double scale, bool isIgnoreGap)
		{
			CheckIsNotDisposed();
			// The trailing native arguments are fixed values that callers of this overload cannot
			// change.
			OGDCNamespace.ugcGeoLineMComputDistanceM((UGNamespace.UGGeoLineM*)this.m_pGeometry, OriginM, scale, isIgnoreGap, 0d, false, -9999d);
			RefreshDataInManagedMemery(0, PartCount);
		}

		/// <summary>
		/// 根据GeoLineM以及指定距离(从线对象起点开始算起。)重新设置其测量值。
		/// </summary>
		/// <param name="OriginM">起始时的测量值。</param>
		/// <param name="scale">比例，即按该比例进行测量。</param>
		public unsafe void SetMAsDistance(double OriginM, double scale)
		{
			CheckIsNotDisposed();
			OGDCNamespace.ugcGeoLineMComputDistanceM((UGNamespace.UGGeoLineM*)this.m_pGeometry, OriginM, scale);
			RefreshDataInManagedMemery(0, PartCount);
		}

		/// <summary>
		/// 根据GeoLineM以及指定距离(从线对象起点开始算起。)重新设置其测量值。
		/// </summary>
		/// <param name="OriginM">起始时的测量值。</param>
		public unsafe void SetMAsDistance(double OriginM)
		{
			CheckIsNotDisposed();
			// A scale of 1 is passed, so this overload is SetMAsDistance(OriginM, 1).
			OGDCNamespace.ugcGeoLineMComputDistanceM((UGNamespace.UGGeoLineM*)this.m_pGeometry, OriginM, 1);
			RefreshDataInManagedMemery(0, PartCount);
		}
		
		/// <summary>
		/// 集合操作函数,将两个GeoLineM对象进行合并，返回新的对象，不修改传入的对象。
		/// 如果合并成功,则返回结果,否则返回NULL
		/// </summary>
		public static GeoLineM Union(GeoLineM geolinem, GeoLineM otherLineM)
        {
			// Both inputs are checked before the copy. A null argument throws
			// NullReferenceException here.
			geolinem.CheckIsNotDisposed();
			otherLineM.CheckIsNotDisposed();
            // The result starts as a copy of the first line, so neither input is modified. Parts
            // of the second line are appended in order after the copied parts.
            GeoLineM ugGeoLineM = new GeoLineM(geolinem);

            int firstIndex = 1;
            for (int i = 0; i < otherLineM.PartCount; i++)
            {
                // Once any AddPart call returns -1, firstIndex stays -1 and the method returns
                // null. The partially built copy is disposed in that case.
                firstIndex = (ugGeoLineM.AddPart(otherLineM.m_subPointMs[i]) != -1) ? firstIndex : -1;
            }

            // If any append failed, the partial copy is disposed, and null is returned instead of
            // a line with missing parts.
            if (firstIndex == -1)
            {
                ugGeoLineM.Dispose();
                return null;
            }

            return ugGeoLineM;
        }

		/// <summary>
		/// 将指定的GeoLineM对象连接到当前对象上。
		/// <para>当前对象最后一段与给定对象的第一段相连，给定对象的其余各段作为新的段添加到当前对象中。</para>
		/// </summary>
		/// <param name="otherLineM">指定的线对象。</param>
		/// <returns>成功返回True；否则返回False。</returns>
		public unsafe bool Joint(GeoLineM otherLineM)
		{
			CheckIsNotDisposed();
			otherLineM.CheckIsNotDisposed();
			// Both lines must have at least one part. An empty list makes the m_subPointMs indexer
			// throw ArgumentOutOfRangeException before the native call.
			NativeLayouts.OgdcPoint3D* pUGPoint3Ds = Point3Ds.ToUGPoint3DArray(otherLineM.m_subPointMs[0]);
			// The native call receives this line's part count and the point count of its last
			// part, plus the points of the other line's first part.
			bool isJointSucceed = OGDCNamespace.ugcGeoLineMJoint((UGNamespace.UGGeoLineM*)this.m_pGeometry, this.PartCount,
					this.m_subPointMs[PartCount - 1].Count, pUGPoint3Ds,
					otherLineM.m_subPointMs[0].Count);
			if (pUGPoint3Ds != null)
			{
				OGDCNamespace.FreeMemory(pUGPoint3Ds, 3);
			}
			if (isJointSucceed)
			{
				// After the native join, the managed last part gets the other line's first-part
				// points. The other line's remaining parts become new parts, so 2 parts joined
				// with 3 give 2 + 3 - 1 = 4 parts.
				m_subPointMs[PartCount - 1].AddRange(otherLineM.m_subPointMs[0].ToArray());
				for (int j = 1; j < otherLineM.PartCount; j++)
				{
					this.AddPart(otherLineM.m_subPointMs[j]);
				}
				return true;               
			}			
			return false;
		}

		/// <summary>
		/// 使用指定的线对象来计算插值得到的每个折点的测量值。
		/// </summary>
		/// <param name="geoLineM">作为参考的线对象。</param>
		/// <param name="calibrateMeasureMethod">进行测量的方法。</param>
		/// <param name="isIgnoreGap">如果设置为TRUE，那么空隙被忽略不计，从而确保连续地计算Measure。</param>
		/// <returns>成功返回True；否则返回False。</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete]
		public bool CalibrateLineM(GeoLineM geoLineM,CalibrateMeasureMethod calibrateMeasureMethod, bool isIgnoreGap)
		{
			// Forwards with the enum cast, as the other obsolete overloads do.
			return this.CalibrateLineM(geoLineM, (CalibrateMode)calibrateMeasureMethod, isIgnoreGap);
		}

		/// <summary>
		/// 根据起点和终点对指定范围内的测量值进行外插。
		/// </summary>
		/// <param name="fromPoint">起始点。</param>
		/// <param name="toPoint">终止点。</param>
		/// <param name="fromMeasure">起始测量值。</param>
		/// <param name="toMeasure">终止测量值。</param>
		/// <param name="tolerance">容差值。</param>
		/// <param name="calibrateMeasureMethod">进行测量的方法。</param>
		/// <returns>成功返回True；否则返回False。</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete]
		public bool ExtrapolateM(Point2D fromPoint, Point2D toPoint,
			double fromMeasure, double toMeasure, double tolerance,
          CalibrateMeasureMethod calibrateMeasureMethod)
		{
			// Forwards to the CalibrateMode overload of ExtrapolateM.
			return this.ExtrapolateM(fromPoint, toPoint, fromMeasure, toMeasure,
				tolerance, (CalibrateMode)calibrateMeasureMethod);
		}

		/// <summary>
		/// 使用指定的 PointMs 对象来计算插值得到的每个折点的测量值。
		/// </summary>
		/// <param name="pointMs">要用来作为参考的 PointMs 对象。</param>
		/// <param name="calibrateMeasureMethod">进行测量的方法。</param>
		/// <param name="isIgnoreGap">如果设置为TRUE，那么空隙被忽略不计，从而确保连续地计算Measure。</param>
		/// <returns>成功返回True；否则返回False。</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete]
		public bool CalibrateLineM(PointMs pointMs,CalibrateMeasureMethod calibrateMeasureMethod, bool isIgnoreGap)
		{
			// Forwards to the CalibrateMode overload below.
			return this.CalibrateLineM(pointMs, (CalibrateMode)calibrateMeasureMethod, isIgnoreGap);
		}
		
        /// <summary>
        /// 使用指定的参考坐标系统以及需要连接的线对象的某一个分段的折点来计算插值得到的每个折点的测量值。
        /// </summary>
        /// <param name="pointMs">要用来作为参考的 PointMs 对象</param>
        /// <param name="calibrateMode">进行测量的方法。</param>
        /// <param name="isIgnoreGap">如果设置为TRUE，那么空隙被忽略不计，从而确保连续地计算Measure。</param>
        /// <returns>是否成功</returns>
        public unsafe bool CalibrateLineM(PointMs pointMs, CalibrateMode calibrateMode, bool isIgnoreGap)
        {
            CheckIsNotDisposed();

            if (null == pointMs)
            {
                // The exception names byLineM, not pointMs, as the parameter.
                throw new ArgumentNullException("byLineM", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }

            // The reference part must have at least two points, which matches CheckPointMs.
            if (pointMs.Count < 2)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.GeoLineM_InvalidPointMs), "pointMs");
            }

            NativeLayouts.OgdcPoint3D* pUGPoint3Ds = Point3Ds.ToUGPoint3DArray(pointMs);

            // Fixed snap mode, tolerance and flag values are passed to native code; callers cannot
            // change them.
            int snapMode = 7;
            double tolerance = 1e-10;
            long isFibersonality = 0;

            bool isSuccess = OGDCNamespace.ugcGeoLineMCalibrateByUGPointArray(
                (UGNamespace.UGGeoLineM*)this.m_pGeometry, pUGPoint3Ds, pointMs.Count
                , (UGNamespace.UGGeoLineM.UGCalibrateBy)calibrateMode, snapMode, isIgnoreGap, tolerance, isFibersonality);

            if (pUGPoint3Ds != null)
            {
                OGDCNamespace.FreeMemory(pUGPoint3Ds, 3);
            }

            // On failure the wrappers are left as they are, and the native array has already been
            // freed.
            if (isSuccess)
            {
				RefreshDataInManagedMemery(0, PartCount);
            }

            return isSuccess;
        }
		
		/// <summary>
		/// 根据起点和终点对指定范围内的测量值进行内插。
		/// </summary>
		/// <param name="fromPoint">起始点。</param>
		/// <param name="toPoint">终止点。</param>
		/// <param name="fromMeasure">起始测量值。</param>
		/// <param name="toMeasure">终止测量值。</param>
		/// <param name="tolerance">容差值。</param>
		/// <param name="calibrateMeasureMethod">进行测量的方法。</param>
		/// <returns>成功返回True；否则返回False。</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete]
		public bool InterpolateM(Point2D fromPoint, Point2D toPoint,
			double fromMeasure, double toMeasure, double tolerance, CalibrateMeasureMethod calibrateMeasureMethod)
		{
			// Forwards to the CalibrateMode overload of InterpolateM.
			return this.InterpolateM(fromPoint, toPoint, fromMeasure,
				toMeasure, tolerance, (CalibrateMode)calibrateMeasureMethod);			
		}
		

		/// <summary>
		///反转GeoLineM中的线对象的测量值。
		/// </summary>
		/// <returns>成功返回True；否则返回False。</returns>
		public unsafe bool ReversMOrder()
		{
			CheckIsNotDisposed();
			// Unlike the measure updates above, this native call reports success as a nonzero
			// value.
			if (OGDCNamespace.ugcGeoLineMReverseM((UGNamespace.UGGeoLineM*)this.m_pGeometry) != 0)
			{
				RefreshDataInManagedMemery(0, PartCount);
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// 获取 GeoLineM 对象的其中某一部件。
		/// </summary>
		/// <example>
		/// 此例返回 geoLineM 的第一段(PointMs)。
		/// <code>
		/// PointMs partTmp = geoLineM.GetPart(0);
		/// </code>
		/// </example>
		/// <param name="index">要获取的部件的索引号。对于GeoLineM意味着第几段(PointMs)。</param>
		/// <returns>GeoLineM 对象中对应索引号的部件。</returns>
		public PointMs GetPart(int index)
		{
			CheckIsNotDisposed();
			CheckIndex(index);
			// Returns the same cached wrapper as the indexer, not a copy.
			return m_subPointMs[index];
		}

		/// <summary>
		/// 设置 GeoLineM 对象的其中某一部件，即 index 索引号对应的部件。index 部件将被pointMs覆盖。
		/// </summary>
		/// <example>
		/// 此例使用新的部件(PointMs)替换第一部件。
		/// <code>
		/// bool isOK = geoLineM.SetPart(0, partTemp);
		/// </code>
		/// </example>
		/// <param name="index">要设置的部件的索引号。范围:[0, PartCount-1]，PartCount等于组成该几何对象的段数。</param>
		/// <param name="pointMs">给定的 PointMs 对象。</param>
		/// <returns>如果设置成功，则返回 True，否则返回False。</returns>
        public unsafe bool SetPart(int index, PointMs pointMs)
        {
            CheckIsNotDisposed();
            CheckIndex(index);
            // Index and point count are checked before the native array is allocated, so no free
            // is needed when validation throws.
            CheckPointMs(pointMs);

            NativeLayouts.OgdcPoint3D* pUGPoint3Ds = Point3Ds.ToUGPoint3DArray(pointMs);

            bool isSuccess = false;
            // Replaces the native part in place, which is a native insert followed by removal of
            // the shifted old part.
            if (ugcSetPart(index, pUGPoint3Ds, pointMs.Count))
            {
                // The existing wrapper is reloaded from pointMs, so references to it that callers
                // hold see the new points.
                this.m_subPointMs[index].RefreshDataInManagedMemery(pointMs);
                if (pUGPoint3Ds != null)
                {
                    OGDCNamespace.FreeMemory(pUGPoint3Ds, 3);
                }
                isSuccess = true;
            }
            else
            {
                if (pUGPoint3Ds != null)
                {
                    OGDCNamespace.FreeMemory(pUGPoint3Ds, 3);
                }
                isSuccess = false;
            }
            return isSuccess;

        }

		/// <summary>
		/// 释放GeoLineM类所引用的非托管资源和托管资源。
		/// </summary>
		/// <param name="disposing">用户直接释放还是系统自动调用Finalize方法来释放，是用来区别托管资源和非托管资源的。</param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// Explicit disposal may throw from DisposeDelegate, but the finally block still
			// releases the base resources.
			if(disposing)
			{
				try
				{
					//用户调用Dispose方法
					DisposeDelegate();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				// The finalizer path skips the disposable check and only detaches the wrappers
				// before the base cleanup.
				try
				{
					//系统自动调用Dispose方法
					this.ClearArrayInUserMemery();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}
		
	}
}
