/*
 * Wraps a native vector dataset pointer held in m_pUGDataset and exposes its fields, tolerances,
 * child dataset, spatial index type, LOD state and record access. Most public members first throw
 * ObjectDisposedException when that pointer is null, then call the native layer through Module1
 * and convert the result to a managed type. Managed state is created by the constructor and
 * InitializeManagedFields: field infos, a tolerance wrapper, a lazily filled child dataset cache,
 * a weak GC handle to this object and a natively allocated mutex. ClearHandle tears that state
 * down, clearing the child first and the base class last. CheckIsCanUpdate and
 * CheckSpatialQueryDim are private guards that throw on a field that may not be updated or on a
 * query object whose dimension does not suit the spatial query mode.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace SuperMap.Data
{
    public partial class DatasetVector : Dataset
    {
        #region 数据集矢量类的属性和方法

        /// <summary>
        /// 成员变量：矢量数据集的字段信息集合
        /// </summary>
        private FieldInfos m_fieldInfos;

        /// <summary>
        /// 成员变量：矢量数据集的父数据集
        /// </summary>
        private Dataset m_parentDataset;
        /// <summary>
        /// Cached wrapper for the native child dataset, filled on first read of ChildDataset and
        /// cleared recursively in ClearHandle.
        /// </summary>
        private DatasetVector m_childDataset;

        /// <summary>
        /// 成员变量 矢量数据集的容错设置
        /// </summary>
        private Tolerance m_tolerance;

        /// <summary>
        /// Weak handle to this object, allocated in the constructor and freed in ClearHandle; being
        /// weak, it does not keep the wrapper alive.
        /// </summary>
        private GCHandle m_selfHandle;
        /// <summary>
        /// Native mutex built in a 96-byte block in the constructor and destroyed then deleted in
        /// ClearHandle; it stays null if the raw allocation returned null.
        /// </summary>
        private unsafe UGC.UGMutex* m_pMutex;

        /// <summary>
        /// 检查字段是否可更新
        /// </summary>
        /// <param name="fieldName">给定的字段名称，不区分大小写，不能是几何字段的名称</param>
        private void CheckIsCanUpdate(string fieldName)
        {
            // System fields are rejected, except SmUserID, which is compared case-insensitively,
            // so "smuserid" passes while any other system field name throws.
            if (FieldInfos[fieldName].IsSystemField && string.Compare(fieldName, "SmUserID", true) != 0)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.DatasetVector_CannotUpdateSystemField));
            }
        }


        /// <summary>
        /// 检查空间查询模式以及查询对象是否对应
        /// </summary>
        /// <param name="queryObject"></param>
        /// <param name="queryMode"></param>
        private void CheckSpatialQueryDim(object queryObject, SpatialQueryMode queryMode)
        {
            // With mode None no dimension rule applies, so any query object is accepted without
            // being inspected.
            if (queryMode == SpatialQueryMode.None)
            {
                return;
            }

            //查询对象：0表示点，1表示线，2表示面
            int nQueryObjectIndex = -1;
            // Both indices start at -1, meaning "not mapped"; if either is still -1 after the
            // switches below, the method ends in the ArgumentException.
            int nSourceObjectIndex = -1;

            // CAD datasets skip the dimension check entirely, whatever the query object or mode.
            if (this.Type == DatasetType.CAD)
            {
                return;
            }

            // Maps this dataset's own type to a dimension: 0 point, 1 line, 2 region (text counts
            // as region). Network and Network3D count as lines here, but the query-object switches
            // below do not list them, so a network dataset or recordset passed as the query object
            // stays at -1.
            switch (this.Type)
            {
                case DatasetType.Point:
                case DatasetType.Point3D:
                case DatasetType.PointEPS:
                    nQueryObjectIndex = 0;
                    break;
                case DatasetType.Line:
                case DatasetType.Network:
                case DatasetType.Network3D:
                case DatasetType.Line3D:
                case DatasetType.LineM:
                case DatasetType.LineEPS:
                    nQueryObjectIndex = 1;
                    break;
                case DatasetType.Region:
                case DatasetType.Text:
                case DatasetType.TextEPS:
                case DatasetType.Region3D:
                case DatasetType.RegionEPS:
                    nQueryObjectIndex = 2;
                    break;
            }

            // Type tests use exact GetType() equality, so a subclass of DatasetVector, Recordset
            // or the geometry classes does not match any branch and leaves the source index at -1.
            if (queryObject.GetType() == typeof(DatasetVector))
            {
                DatasetVector datasetVector = queryObject as DatasetVector;
                switch (datasetVector.Type)
                {
                    case DatasetType.Point:
                    case DatasetType.Point3D:
                    case DatasetType.PointEPS:
                        nSourceObjectIndex = 0;
                        break;
                    case DatasetType.Line:
                    case DatasetType.Line3D:
                    case DatasetType.LineM:
                    case DatasetType.LineEPS:
                        nSourceObjectIndex = 1;
                        break;
                    case DatasetType.Region:
                    case DatasetType.Text:
                    case DatasetType.TextEPS:
                    case DatasetType.Region3D:
                    case DatasetType.RegionEPS:
                        nSourceObjectIndex = 2;
                        break;
                    default:
                        break;
                }
            }
            else
                if (queryObject.GetType() == typeof(Recordset))
                {
                    Recordset recordset = queryObject as Recordset;
                    switch (recordset.Dataset.Type)
                    {
                        case DatasetType.Point:
                        case DatasetType.Point3D:
                        case DatasetType.PointEPS:
                            nSourceObjectIndex = 0;
                            break;
                        case DatasetType.Line:
                        case DatasetType.Line3D:
                        case DatasetType.LineM:
                        case DatasetType.LineEPS:
                            nSourceObjectIndex = 1;
                            break;
                        case DatasetType.Region:
                        case DatasetType.Text:
                        case DatasetType.Region3D:
                        case DatasetType.TextEPS:
                        case DatasetType.RegionEPS:
                            nSourceObjectIndex = 2;
                            break;
                        default:
                            break;
                    }
                }
                else
                    if (queryObject.GetType() == typeof(GeoPoint) || queryObject.GetType() == typeof(GeoLine) || queryObject.GetType() == typeof(GeoLineM) || queryObject.GetType() == typeof(GeoRegion) || queryObject.GetType() == typeof(GeoText))
                    {
                        // Only objects whose runtime class is exactly GeoPoint, GeoLine, GeoLineM,
                        // GeoRegion or GeoText reach this switch; the 3D, parametric and solid
                        // cases are reached only when one of those five classes reports such a
                        // Type.
                        Geometry geometry = queryObject as Geometry;
                        switch (geometry.Type)
                        {
                            case GeometryType.GeoPoint:
                            case GeometryType.GeoPoint3D:
                            case GeometryType.GeoParametricPoint:
                                nSourceObjectIndex = 0;
                                break;
                            case GeometryType.GeoLine:
                            case GeometryType.GeoLine3D:
                            case GeometryType.GeoLineM:
                            case GeometryType.GeoParametricLine:
                                nSourceObjectIndex = 1;
                                break;
                            case GeometryType.GeoRegion:
                            case GeometryType.GeoRegion3D:
                            case GeometryType.GeoModel:
                            case GeometryType.GeoSphere:
                            case GeometryType.GeoHemiSphere:
                            case GeometryType.GeoBox:
                            case GeometryType.GeoCylinder:
                            case GeometryType.GeoCone:
                            case GeometryType.GeoPyramid:
                            case GeometryType.GeoPie3D:
                            case GeometryType.GeoCircle3D:
                            case GeometryType.GeoPieCylinder:
                            case GeometryType.GeoEllipsoid:
                            case GeometryType.GeoText:
                            case GeometryType.GeoParametricText:
                            case GeometryType.GeoParametricRegion:
                                nSourceObjectIndex = 2;
                                break;
                            default:
                                break;
                        }
                    }
            // Each mode below returns (accepts) when its dimension rule holds; a failed rule falls
            // through to the exception at the end.
            if (nQueryObjectIndex != -1 && nSourceObjectIndex != -1)
            {
                if (queryMode == SpatialQueryMode.Identity)
                {
                    if (nQueryObjectIndex == nSourceObjectIndex)
                    {
                        return;
                    }
                }
                else
                    if (queryMode == SpatialQueryMode.Touch)
                    {
                        // Touch is rejected only when both sides are points (0 and 0); every other
                        // pairing passes.
                        if (nQueryObjectIndex != 0 || nSourceObjectIndex != 0)
                        {
                            return;
                        }
                    }
                    else
                        if (queryMode == SpatialQueryMode.Overlap)
                        {
                            // Overlap needs both sides to have the same dimension and neither to
                            // be a point, e.g. Line dataset with GeoLine (1,1) passes, Point with
                            // GeoPoint (0,0) fails.
                            if (nQueryObjectIndex != 0 && nQueryObjectIndex == nSourceObjectIndex)
                            {
                                return;
                            }
                        }
                        else
                            if (queryMode == SpatialQueryMode.Cross)
                            {
                                // Cross needs this dataset to be a line or region and the query
                                // object to be a line, e.g. Region dataset with GeoLine (2,1)
                                // passes.
                                if (nQueryObjectIndex != 0 && nSourceObjectIndex == 1)
                                {
                                    return;
                                }
                            }
                            else
                                if (queryMode == SpatialQueryMode.Within)
                                {
                                    // Within passes when this dataset's dimension is at least the
                                    // query object's, e.g. Region dataset with GeoLine (2 >= 1)
                                    // passes, Point dataset with GeoRegion (0 >= 2) fails.
                                    if (nQueryObjectIndex >= nSourceObjectIndex)
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    // Any mode not handled above passes. Contain passes only when
                                    // this dataset's dimension is at most the query object's:
                                    // Point dataset with a region recordset (0 <= 2) passes,
                                    // Region dataset with GeoLine (2 <= 1) throws.
                                    if (queryMode != SpatialQueryMode.Contain || nQueryObjectIndex <= nSourceObjectIndex)
                                    {
                                        return;
                                    }
                                }
            }
            // Reached when an index is still unmapped or the mode's rule failed; the parameter
            // name reported is "SpatialQueryObject".
            throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.DatasetVector_InvalidSpatialQueryParam), "SpatialQueryObject");
        }

        /// <summary>
        /// 创建指定类型的空间索引
        /// </summary>
        /// <param name="spatialIndexInfo">指定的空间索引类型</param>
        /// <returns> 返回布尔值</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool BuildSpatialIndex(SpatialIndexInfo spatialIndexInfo)
        {
            // Disposal is checked first, so a disposed dataset reports ObjectDisposedException
            // even when the index info is also invalid.
            if (m_pUGDataset == null)
            {
                throw new ObjectDisposedException("DatasetVector", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The index type is validated before the index info's own native handle, so an
            // unsupported type throws ArgumentException even if spatialIndexInfo is disposed.
            if (!IsSpatialIndexTypeSupported(spatialIndexInfo.Type))
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.DatasetVector_BuildSpatialIndexUnsupportTheSpatialIndexType), "spatialIndexInfo.Type");
            }
            if (spatialIndexInfo.ugcHandle == null)
            {
                throw new ObjectDisposedException("spatialIndexInfo", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Records the public method name in the sender field before the pointer-based overload
            // does the native work.
            m_strMethodNameSender = "BuildSpatialIndex";
            return BuildSpatialIndex(spatialIndexInfo.ugcHandle);
        }
        /// <summary>
        ///初始化 DatasetVector对象的所有托管字段，包括静态字段和成员字段
        /// </summary>
        protected void InitializeManagedFields()
        {
            // Resets cached wrappers; the tolerance object is built with a reference to this
            // dataset, so its values are tied to it rather than copied.
            m_fieldInfos = null;
            m_tolerance = new Tolerance(this);
            m_parentDataset = null;
            m_childDataset = null;
        }
        #endregion 数据集属性和公开方法

        #region 内部方法
        /// <summary>
        /// 使用指定的 UGDataset* 类型的数据集指针和 Datasource 对象的引用构造一个新的矢量数据集对象
        /// </summary>
        /// <param name="pUGDatasetVector">UGDataset* 类型的数据集指针</param>
        /// <param name="datasource">Datasource 对象的引用</param>
        internal unsafe DatasetVector(UGC.UGDatasetVector* pUGDatasetVector, Datasource datasource)
        {
            // The vector pointer is stored in the base-class field as a plain UGDataset pointer
            // and cast back to UGDatasetVector wherever vector calls are made.
            m_pUGDataset = (UGC.UGDataset*)pUGDatasetVector;
            m_datasource = datasource;
            InitializeManagedFields();
            // Weak handle: it refers to this wrapper without preventing its collection;
            // ClearHandle frees it.
            m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);

            // Raw 96-byte native block for the mutex; it is constructed in place below rather than
            // allocated by a constructor call.
            UGC.UGMutex* pMemory = (UGC.UGMutex*)Module1.@new(96ul);
            UGC.UGMutex* pMutex = null;
            bool constructed = false;
            try
            {
                if (pMemory != null)
                {
                    // Builds the mutex in the raw block with argument 1; when the allocation
                    // returned null, construction is skipped and the field ends up null.
                    pMutex = Module1.ConstructMutex(pMemory, 1);
                }
                constructed = true;
            }
            finally
            {
                // If ConstructMutex throws, constructed is still false, so the raw block is freed
                // here and the exception continues to the caller.
                if (!constructed)
                {
                    Module1.delete(pMemory);
                }
            }
            m_pMutex = pMutex;
        }

        /// <summary>
        /// 移除矢量数据集中字段信息集合中指定名称的字段信息对象
        /// </summary>
        /// <param name="name">字段名称</param>
        /// <returns>如果移除成功，则为true，否则为false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        internal bool Remove(string name)
        {
            // Looks up the position by name and delegates to the index-based Remove, which decides
            // what a missing name (index -1) yields.
            int index = this.FieldInfos.IndexOf(name);
            return this.Remove(index);
        }

        /// <summary>
        /// 判断矢量数据集中字段信息集合是否包含指定字段信息对象
        /// </summary>
        /// <param name="fieldInfo">指定的字段信息对象</param>
        /// <returns>如果包含则为true，否则为false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        internal bool Contains(FieldInfo fieldInfo)
        {
            // Membership is defined by IndexOf finding the object, so -1 is the only "absent"
            // result.
            return this.FieldInfos.IndexOf(fieldInfo) != -1 ? true : false;
        }

        /// <summary>
        /// 获取容限的悬挂容限
        /// </summary>
        /// <returns>double类型果</returns>
        internal unsafe double GetDangle()
        {
            // Tolerance getters read the native value directly without opening the dataset; the
            // matching setters open it first.
            return Module1.DatasetVector_GetToleranceDangle((UGC.UGDatasetVector*)m_pUGDataset);
        }

        /// <summary>
        /// 设置容限的悬挂容限
        /// </summary>
        /// <param name="value"></param>
        internal unsafe void SetDangle(double value)
        {
            // Setters open a closed dataset before writing so the native tolerance change is
            // applied to an open dataset.
            if (!IsOpen)
            {
                Open();
            }
            Module1.DatasetVector_SetToleranceDangle((UGC.UGDatasetVector*)m_pUGDataset, value);
        }

        /// <summary>
        /// 获取容限的模糊容限
        /// </summary>
        /// <returns>double类型果</returns>
        [Obsolete]
        internal unsafe double GetFuzzy()
        {
            // Fuzzy has no native value of its own: this reads the node-snap tolerance, and
            // SetFuzzy writes it, so Fuzzy and NodeSnap always report the same number.
            return Module1.DatasetVector_GetToleranceNodeSnap((UGC.UGDatasetVector*)m_pUGDataset);
        }

        /// <summary>
        /// 设置容限的模糊容限
        /// </summary>
        /// <param name="value">模糊容限值</param>
        [Obsolete]
        internal unsafe void SetFuzzy(double value)
        {
            if (!IsOpen)
            {
                Open();
            }
            Module1.DatasetVector_SetToleranceNodeSnap((UGC.UGDatasetVector*)m_pUGDataset, value);
        }

        /// <summary>
        /// 获取容限的网格容限
        /// </summary>
        /// <returns>double类型果</returns>
        internal unsafe double GetGrain()
        {
            return Module1.DatasetVector_GetToleranceGrain((UGC.UGDatasetVector*)m_pUGDataset);
        }

        /// <summary>
        /// 设置容限的网格容限
        /// </summary>
        /// <param name="value">double类指</param>
        internal unsafe void SetGrain(double value)
        {
            if (!IsOpen)
            {
                Open();
            }
            Module1.DatasetVector_SetToleranceGrain((UGC.UGDatasetVector*)m_pUGDataset, value);
        }

        /// <summary>
        /// 获取容限的结点捕捉容限
        /// </summary>
        /// <returns>double类型果</returns>
        internal unsafe double GetNodeSnap()
        {
            // Unlike the other tolerance getters, this one opens the dataset before reading.
            if (!IsOpen)
            {
                Open();
            }
            return Module1.DatasetVector_GetToleranceNodeSnap((UGC.UGDatasetVector*)m_pUGDataset);
        }

        /// <summary>
        /// 设置容限的结点捕捉容限
        /// </summary>
        /// <param name="value">double类指</param>
        internal unsafe void SetNodeSnap(double value)
        {
            if (!IsOpen)
            {
                Open();
            }
            Module1.DatasetVector_SetToleranceNodeSnap((UGC.UGDatasetVector*)m_pUGDataset, value);
        }

        /// <summary>
        /// 获取容限的面积容限
        /// </summary>
        /// <returns>double类型果</returns>
        internal unsafe double GetSmallPolygon()
        {
            return Module1.DatasetVector_GetToleranceSmallPolygon((UGC.UGDatasetVector*)m_pUGDataset);
        }

        /// <summary>
        /// 设置容限的面积容限
        /// </summary>
        /// <param name="value">double类指</param>
        internal unsafe void SetSmallPolygon(double value)
        {
            if (!IsOpen)
            {
                Open();
            }
            Module1.DatasetVector_SetToleranceSmallPolygon((UGC.UGDatasetVector*)m_pUGDataset, value);
        }

        /// <summary>
        /// 获取容限的延伸容限
        /// </summary>
        /// <returns>double类果</returns>
        internal unsafe double GetExtend()
        {
            return Module1.DatasetVector_GetToleranceExtend((UGC.UGDatasetVector*)m_pUGDataset);
        }

        /// <summary>
        /// 设置容限的延伸容限
        /// </summary>
        /// <param name="value">double类指</param>
        internal unsafe void SetExtend(double value)
        {
            if (!IsOpen)
            {
                Open();
            }
            Module1.DatasetVector_SetToleranceExtend((UGC.UGDatasetVector*)m_pUGDataset, value);
        }

        /// <summary>
        /// 设置容限为空
        /// </summary>
        internal unsafe void SetToleranceEmpty()
        {
            if (!IsOpen)
            {
                Open();
            }
            Module1.DatasetVector_SetToleranceEmpty((UGC.UGDatasetVector*)m_pUGDataset);
        }

        /// <summary>
        /// 判断容限是否为空
        /// </summary>
        /// <returns>是否为空</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool ToleranceIsEmpty()
        {
            // The native flag is an integer; any nonzero value is reported as empty.
            bool result = Module1.DatasetVector_GetIsToleranceEmpty((UGC.UGDatasetVector*)m_pUGDataset) != 0 ? true : false;
            return result;
        }
        internal override unsafe void ClearHandle()
        {
            // Teardown order: drop the parent, clear the child recursively, release field infos,
            // free the weak handle, destroy the mutex, and only then let the base class release
            // the native dataset.
            m_parentDataset = null;

            var childDatasetVector = m_childDataset;
            if (childDatasetVector != null)
            {
                // The child wrapper is cleared before this dataset's own handles so it no longer
                // refers to native data owned through this object.
                childDatasetVector.ClearHandle();
                m_childDataset = null;
            }

            var InfoFields = m_fieldInfos;
            if (InfoFields != null)
            {
                // Field infos release their own native handles before the reference is dropped.
                InfoFields.ClearHandler();
                m_fieldInfos = null;
            }

            m_selfHandle.Free();

            if (m_pMutex != null)
            {
                var it = m_pMutex;
                // The mutex is destroyed before its memory is deleted, the reverse of the in-place
                // construction in the constructor.
                Module1.DestroyMutex(it);
                Module1.delete(it);
                m_pMutex = null;
            }

            // Base cleanup runs last so the native dataset pointer is still set while the members
            // above are released.
            base.ClearHandle();
        }
        #endregion 内部方法

        #region 矢量数据集类数据集属性
        /// <summary>
        /// 获取矢量数据集中对象字符串的编码类型
        /// </summary>
        public unsafe Charset Charset
        {
            get
            {
                UGC.UGDataset* pUGDataset = m_pUGDataset;
                if (pUGDataset == null)
                {
                    throw new ObjectDisposedException("DatasetVector", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The charset is read through the table view of the same native pointer and
                // converted to the public Charset enum.
                UGC.UGCharSet cs = Module1.Table_GetCharset((UGC.UGTable*)pUGDataset);
                return Module1.ToSuperMapCharset(cs);
            }
        }

        /// <summary>
        /// 获取矢量数据集的子数据集
        /// </summary>
        public unsafe DatasetVector ChildDataset
        {
            get
            {
                var it = m_pUGDataset;
                if (it == null)
                {
                    throw new ObjectDisposedException("DatasetVector", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The child wrapper is created once and reused; later reads return the same
                // object.
                if (m_childDataset == null)
                {
                    // A null native child leaves the cache empty, so the property returns null and
                    // retries the native lookup on the next read.
                    UGC.UGDatasetVector* udata = Module1.DatasetVector_GetChildDataset((UGC.UGDatasetVector*)it);
                    if (udata != null)
                    {
                        // The child wrapper shares this dataset's datasource reference.
                        m_childDataset = new DatasetVector(udata, m_datasource);
                    }
                }
                return m_childDataset;
            }
        }

        /// <summary>
        /// 获取矢量数据集的空间索引类型
        /// </summary>
        public unsafe SpatialIndexType SpatialIndexType
        {
            get
            {
                UGC.UGDataset* pUGDataset = m_pUGDataset;
                if (pUGDataset == null)
                {

                    throw new ObjectDisposedException("DatasetVector", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                UGC.IndexType udata = (UGC.IndexType)Module1.dfkx(Module1.DatasetVector_GetSpatialIndexType((UGC.UGDatasetVector*)pUGDataset));

                // The native index type is mapped to the public SpatialIndexType by
                // SpatialIndexTypeConvertor.
                return SpatialIndexTypeConvertor.ToSpatialIndexType(udata);
            }
        }

        /// <summary>
        /// 获取一个值，该值判断矢量数据集是否包含LOD
        /// </summary>
        public unsafe bool HasLOD
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGDataset* pUGDataset = m_pUGDataset;
                if (pUGDataset == null)
                {
                    throw new ObjectDisposedException("DatasetVector", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Native nonzero means the dataset has LOD.
                return Module1.DatasetVector_GetHasLOD((UGC.UGDatasetVector*)pUGDataset) != 0 ? true : false;
            }
        }

        /// <summary>
        /// 获取矢量数据集的容限
        /// </summary>
        public unsafe Tolerance Tolerance
        {
            get
            {
                if (m_pUGDataset == null)
                {
                    throw new ObjectDisposedException("DatasetVector", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Returns the same tolerance object on every call; it was created for this dataset
                // in InitializeManagedFields.
                return m_tolerance;
            }
            set
            {
                if (m_pUGDataset == null)
                {
                    throw new ObjectDisposedException("DatasetVector", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The setter writes straight to the native dataset and, unlike SetDangle and the
                // other tolerance setters, does not open it first.
                if (value == null)
                {
                    throw new ArgumentNullException("value", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }
                // Only five values are written to the native engine. Fuzzy is not copied, and the
                // cached object stays bound to this dataset, so later reads go to the dataset.
                Module1.DatasetVector_SetToleranceDangle((UGC.UGDatasetVector*)m_pUGDataset, value.Dangle);
                Module1.DatasetVector_SetToleranceGrain((UGC.UGDatasetVector*)m_pUGDataset, value.Grain);
                Module1.DatasetVector_SetToleranceNodeSnap((UGC.UGDatasetVector*)m_pUGDataset, value.NodeSnap);
                Module1.DatasetVector_SetToleranceExtend((UGC.UGDatasetVector*)m_pUGDataset, value.Extend);
                Module1.DatasetVector_SetToleranceSmallPolygon((UGC.UGDatasetVector*)m_pUGDataset, value.SmallPolygon);
            }
        }

        /// <summary>
        /// 获取矢量数据集字段信息的数目
        /// </summary>
        public unsafe int FieldCount
        {
            get
            {
                if (m_pUGDataset == null)
                {
                    throw new ObjectDisposedException("DatasetVector", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The count comes from the field-info collection returned by the FieldInfos
                // property, not from a separate native call.
                return this.FieldInfos.Count;
            }
        }
        #endregion 属性

        #region 矢量数据集类的方法

        /// <summary>
        /// 根据查询范围和字符串查询条件查询记录集
        /// </summary>
        /// <param name="bounds">查询范围</param>
        /// <param name="cursorType">游标类型，引用百科</param>
        public Recordset Query(Rectangle2D bounds, CursorType cursorType)
        {
            // Delegates to the three-argument overload with null in the middle argument.
            return Query(bounds, null, cursorType);
        }


        /// <summary>
        /// 按查询对象查询指定数据集
        /// </summary>
        /// <param name="geometry">指定查询对象，与当前数据集比较，必须是点与点，线与线，面与面或文本</param>
        /// <param name="bufferDistance">一个需考虑的缓冲区距离</param>
        /// <param name="cursorType">游标类型，引用百科</param>
        /// <returns>符合查询条件的记录集合</returns>
        public Recordset Query(Geometry geometry, double bufferDistance, CursorType cursorType)
        {
            // Delegates to the four-argument overload with null as the third argument.
            return Query(geometry, bufferDistance, null, cursorType);
        }

        /// <summary>
        /// 根据指定字段统计方式，统计矢量数据集内指定简单字段的统计结果
        /// </summary>
        /// <param name="fieldIndex">字段索引号</param>
        /// <param name="mode">字段的统计方式</param>
        /// <returns>由statisticMode指定统计方式得到的统计结果</returns>
        public unsafe double Statistic(int fieldIndex, StatisticMode mode)
        {
            if (m_pUGDataset == null)
            {
                throw new ObjectDisposedException("DatasetVector", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Disposal is checked here before the index is resolved to a field name for the
            // name-based overload.
            return Statistic(this.FieldInfos[fieldIndex].Name, mode);
        }

        /// <summary>
        /// 根据计算器给出的查询表达式对矢量数据集中指定的字段进行批量更新
        /// </summary>
        /// <param name="fieldIndex">需要更新的字段</param>
        /// <param name="expression">用来更新字段的计算器表达式</param>
        /// <param name="attributeFilter">指定矢量数据集中满足查询条件的字段。该字段必须存在</param>
        /// <returns>是否更新成功</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UpdateField(int fieldIndex, string expression, string attributeFilter)
        {
            // The index is turned into a field name and the name-based overload does the update.
            return this.UpdateField(this.FieldInfos[fieldIndex].Name, expression, attributeFilter);
        }

        /// <summary>
        /// 给定查询条件更新矢量数据集中的字段值
        /// </summary>
        /// <param name="fieldIndex">需要更新的字段</param>
        /// <param name="value">字段值</param>
        /// <param name="attributeFilter">指定矢量数据集中满足查询条件的字段。该字段必须存在</param>
        /// <returns>是否更新成功</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UpdateField(int fieldIndex, object value, string attributeFilter)
        {
            // Same index-to-name resolution as above, for the overload taking a literal value.
            return this.UpdateField(this.FieldInfos[fieldIndex].Name, value, attributeFilter);
        }

        /// <summary>
        /// 根据指定游标类型获得记录集
        /// </summary>
        /// <param name="isEmptyRecordset">标识是返回空还是全部的记录集</param>
        /// <param name="cursorType">游标类型</param>
        /// <returns>返回的记录集</returns>
        public Recordset GetRecordset([MarshalAs(UnmanagedType.U1)] bool isEmptyRecordset, CursorType cursorType)
        {
            // True yields an empty recordset, false one holding all records; both use the given
            // cursor type.
            return isEmptyRecordset ? this.GetEmptyRecordset(cursorType) : this.GetAllRecordsByRecordset(cursorType);
        }

        /// <summary>
        /// 移除矢量数据集的LOD
        /// </summary>
        /// <returns>布尔值</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool RemoveLOD()
        {
            UGC.UGDataset* pUGDataset = m_pUGDataset;
            if (pUGDataset == null)
            {
                throw new ObjectDisposedException("DatasetVector", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The native result is an integer; nonzero is reported as success.
            bool result = Module1.DatasetVector_RemoveLOD((UGC.UGDatasetVector*)pUGDataset) != 0 ? true : false;
            return result;
        }

        /// <summary>
        /// 获取矢量数据集中所有地物的ID和Feature组成的一个的字典对象
        /// </summary>
        /// <remarks>  
        /// <para>公共类 Dictionary<TKey,TValue> 的具体说明请参见MSDN帮助。</para>
        /// <para>获取矢量数据集中所有地物的ID和Feature组成的一个的字典对象用来快速访问矢量数据集中所有的地物，对于编辑器功能的实现是非常重要的，比如当0，237，457，774四个地物被删除掉一个后，再次获取所有地物的ID和Feature的时候就会按次序(ID按次序存放)排序没有被删除的地物，所以在对矢量数据集中所有地物进行删除操作时我们事由时间顺序倒序排列所有地物的ID的方式进行的。</para>
        /// </remarks>
        /// <example>
        ///  此处用示例代码描述当要删除矢量数据集中的所有地物时需要使用GetAllFeatures方法。
        ///  <code>
        ///  Workspace desWork = new Workspace();
        ///  DatasourceConnectionInfo desConnectionInfo = new DatasourceConnectionInfo("Culture.udd");
        ///  Datasource datasource = desWork.Datasources.Create(desConnectionInfo);
        ///  DatasetVector reg = datasource.Datasets["Culture_R"] as DatasetVector;
        ///  System.Diagnostics.Debug.WriteLine("reg.RecordCount:" + reg.RecordCount);
        ///  //获取图层中所有几何对象ID和Geometry<key,value>对象字典
        ///  Dictionary<int, Geometry> geo = reg.GetAllFeatures();
        ///  int[] geoarray = new int[geo.Count];
        ///  geo.Keys.CopyTo(geoarray, 0);
        ///  int length = geoarray.Length;
        ///  Array.Sort(geoarray);//根据适用于数组中的所有元素的比较程序将一维Array或部分Array的元素排序 
        ///  Array.Reverse(geoarray);
        ///  for (int i = 0; i < geoarray.Length; i++)
        ///  {
        ///      System.Diagnostics.Debug.WriteLine("geoarray" + geoarray[i]);
        /// }
        ///  reg.Delete(geoarray);
        ///  desWork.Close();
        ///  
        /// </code>
        /// </example>
        public unsafe Dictionary<int, Feature> GetAllFeatures()
        {
            if (m_pUGDataset == null)
            {
                throw new ObjectDisposedException("DatasetVector", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // A static cursor is used so the loop can walk every record from first to last.
            Recordset recordset = GetAllRecordsByRecordset(CursorType.Static);
            // RecordCount only presizes the dictionary; entries come from the records actually
            // visited.
            Dictionary<int, Feature> allFeatures = new Dictionary<int, Feature>(RecordCount);
            recordset.MoveFirst();
            // An empty dataset is at EOF immediately after MoveFirst, so an empty dictionary is
            // returned.
            if (!recordset.IsEOF)
            {
                Feature feature;
                do
                {
                    feature = recordset.GetFeature();
                    // Keyed by feature ID; Dictionary.Add throws ArgumentException if the same ID
                    // appears twice. Four records with IDs 0, 237, 457 and 774 give four entries.
                    allFeatures.Add(feature.GetID(), feature);
                    recordset.MoveNext();
                }
                while (!recordset.IsEOF);
            }
            // The recordset is disposed once the loop ends; the collected Feature objects remain
            // in the returned dictionary.
            recordset.Dispose();
            return allFeatures;
        }

        /// <summary>
        /// Throws if disposed; otherwise returns true without calling the native layer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool DropVertexIndex()
        {
            if (m_pUGDataset == null)
            {
                throw new ObjectDisposedException("DatasetVector", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return true;
        }
        #endregion 矢量数据集类的方法
    }
}
