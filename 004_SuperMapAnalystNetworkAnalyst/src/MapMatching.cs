/*
 * Wraps a native HMM map-matching engine in a managed class. The constructor allocates and builds
 * the native object. The setters pass the path-analysis setting, measurement error and speed limit
 * into it. Match sends the track points and their times to the engine and wraps what comes back. A
 * path-analysis setting must be assigned before Match, which otherwise throws. Every property and
 * Match first check the native pointer, so once Dispose has nulled it they all throw
 * ObjectDisposedException.
 */
using SuperMap.Data;
using System;
using System.Runtime.InteropServices;
using System.Text;
using GeoComponents;

namespace SuperMap.Analyst.NetworkAnalyst
{
    /// <summary>
    /// 基于 HMM 模型的地图匹配类
    /// 地图匹配（Map Matching）对交通位置点坐标进行准确的偏差纠正，确保车辆运行轨迹，以及匹配到路网线上。
    /// 利用隐形马尔科夫链（HMM）地图匹配算法进行坐标匹配分析。
    /// 
    /// <para>要进行地图匹配，必须提供可用的路径分析设置。
    /// 通常用 <see cref="MapMatching.PathAnalystSetting"/> 属性设置路径分析设置，并用 <see cref="MapMatching.MeasurementError"/> 和 <see cref="MapMatching.MaxLimitedSpeed"/> 确定最大的纠偏距离和速度。</para>
    /// </summary>
    public class MapMatching: IDisposable
    {
        /// <summary>
        /// Native engine pointer; null once released, and the public members treat null as
        /// disposed.
        /// </summary>
        unsafe UGHmmMapMatching *m_pMapMatching;

        PathAnalystSetting m_pathAnalystSetting;
        
        /// <summary>
        /// 创建一个新的基于 HMM 的地图匹配查询类实例。
        /// </summary>
        public unsafe MapMatching()
        {
            // Raw native memory is allocated first and UGHmmMapMatching.New builds the object
            // inside it; if the allocation yields null, the field stays null and the instance acts
            // as already disposed.
            UGHmmMapMatching * pMapMatching = (UGHmmMapMatching *)UGMemory.New(904);
            bool isExceptionThrown = false;
            try
            {
                 m_pMapMatching = pMapMatching == null ? null : UGHmmMapMatching.New(pMapMatching);
                // The flag is set only after New returns, so the finally block frees the raw
                // memory only when New threw; on success m_pMapMatching owns the memory and
                // ReleaseHandle frees it later.
                isExceptionThrown = true;
            }
            finally
            {
                if (!isExceptionThrown)
                {
                    UGObject.Delete(pMapMatching);
                }
            }
            m_pathAnalystSetting = null;
        }

        private void CheckDispose()
        {
            ReleaseHandle();
        }

        /// <summary>
        /// Runs the native Dispose before freeing the memory, then nulls the field so a second call
        /// does nothing and later property or Match calls throw ObjectDisposedException.
        /// </summary>
        private unsafe void ReleaseHandle()
        {
            UGHmmMapMatching* pMapMatching = m_pMapMatching;
            if (pMapMatching != null && pMapMatching != null)
            {
                UGHmmMapMatching * pMapMatchingLocal = pMapMatching;
                UGHmmMapMatching.Dispose(pMapMatchingLocal);
                UGObject.Delete(pMapMatchingLocal);
                m_pMapMatching = null;
            }
        }

        /// <summary>
        /// <para>获取或设置地图匹配的路径分析设置。可以是交通路径分析设置或 SSC 路径分析设置，不可为 null。</para>
        /// </summary>
        public unsafe PathAnalystSetting PathAnalystSetting
        {
            get
            {
                if (m_pMapMatching == null)
                {
                    throw new System.ObjectDisposedException("MapMatching", RS.GetString(RS.HasDisposed));
                }

                return this.m_pathAnalystSetting;
            }

            set
            {
                if (m_pMapMatching == null)
                {
                    throw new System.ObjectDisposedException("MapMatching", RS.GetString(RS.HasDisposed));
                }
                if (value == null)
                {
                    throw new ArgumentNullException("PathAnalystSetting", RS.GetString(RS.ArgumentIsNull));
                }


                // The exact runtime type is compared, so a class derived from either setting type
                // falls through to the ArgumentTypeInvalid branch.
                if (value.GetType() == typeof(TransportationPathAnalystSetting))
                {
                    TransportationPathAnalystSetting pathAnalystSetting = value as TransportationPathAnalystSetting;
                    // Load must succeed before anything is stored; on failure the previous setting
                    // and the engine's analyst stay as they were.
                    if (!pathAnalystSetting.Load())
                    {
                        throw new ArgumentException(RS.GetString(RS.PathAnalystSettingLoadFailed), "PathAnalystSetting");
                    }

                    this.m_pathAnalystSetting = value;

                    UGNetworkAnalyst* handle = pathAnalystSetting.ugcHandle;
                    // The transportation handle goes through the three-argument SetAnalyst; the
                    // SSC branch uses the two-argument overload with its own handle type.
                    UGHmmMapMatching.SetAnalyst(m_pMapMatching, handle, 0);
                }
                else if (value.GetType() == typeof(SSCPathAnalystSetting))
                {
                    SSCPathAnalystSetting pathAnalystSetting = value as SSCPathAnalystSetting;
                    if (!pathAnalystSetting.Load())
                    {
                        throw new ArgumentException(RS.GetString(RS.PathAnalystSettingLoadFailed), "PathAnalystSetting");
                    }

                    this.m_pathAnalystSetting = value;

                    UGCHNetworkAnalyst* handle = pathAnalystSetting.ugcHandle;
                    UGHmmMapMatching.SetAnalyst(m_pMapMatching, handle);

                }
                else
                {
                    throw new ArgumentException(RS.GetString(RS.ArgumentTypeInvalid), "PathAnalystSetting");
                }
            }
        }

        /// <summary>
        /// <para>获取或设置地图匹配纠偏的误差半径。必须为大于 0 的值。</para>
        /// </summary>
        public unsafe double MeasurementError
        {
            get
            {
                UGHmmMapMatching* measurementError = m_pMapMatching;
                if (measurementError == null)
                {
                    throw new ObjectDisposedException("MapMatching", RS.GetString(RS.HasDisposed));
                }

                return UGHmmMapMatching.GetMeasurementError(measurementError);
            }
            set
            {
                UGHmmMapMatching* measurementError = m_pMapMatching;
                if (measurementError == null)
                {
                    throw new ObjectDisposedException("MapMatching", RS.GetString(RS.HasDisposed));
                }
                // The comparison is negated so that NaN is rejected along with zero and negatives;
                // for example 0, -5 and NaN all throw, while 0.5 passes.
                if (!(value > 0))
                {
                    throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "MeasurementError");
                }

                UGHmmMapMatching.SetMeasurementError(measurementError, value);
            }
        }

        /// <summary>
        /// <para>获取或设置轨迹点的最大限制速度，单位为千米/小时。</para>
        /// </summary>
        public unsafe double MaxLimitedSpeed
        {
            get
            {
                UGHmmMapMatching* measurementError = m_pMapMatching;
                if (measurementError == null)
                {
                    throw new ObjectDisposedException("MapMatching", RS.GetString(RS.HasDisposed));
                }

                // The engine's value is scaled by 3600/1000 for the caller, so a stored 25 is
                // returned as 90 km/h.
                return UGHmmMapMatching.GetMaxLimitedSpeed(measurementError) * 3600.0 / 1000.0;
            }
            set
            {
                UGHmmMapMatching* measurementError = m_pMapMatching;
                if (measurementError == null)
                {
                    throw new ObjectDisposedException("MapMatching", RS.GetString(RS.HasDisposed));
                }
                // Only positive speeds are scaled by 1000/3600, so 90 becomes 25; zero and
                // negative values reach the engine unchanged, which means a negative value read
                // back is 3.6 times what was set.
                if (value > 0)
                {
                    value = value * 1000 / 3600;
                }
                UGHmmMapMatching.SetMaxLimitedSpeed(measurementError, value);
            }
        }

        /// <summary>
        /// <para>把轨迹点依次匹配到路网上，返回纠偏后的点、轨迹点和经过的弧段；引擎匹配失败时返回 null。</para>
        /// </summary>
        public unsafe MapMatchingResult Match(TrackPoint[] points)
        {
            if (m_pMapMatching == null)
            {
                throw new ObjectDisposedException("MapMatching", RS.GetString(RS.HasDisposed));
            }
            if (points == null)
            {
                throw new ArgumentNullException("points", RS.GetString(RS.ArgumentIsNull));
            }
            // The PathAnalystSetting setter is the only code shown that hands the engine an
            // analyst, so Match refuses to run until it has been assigned.
            if (m_pathAnalystSetting == null)
            {
                throw new ArgumentNullException("PathAnalystSetting", RS.GetString(RS.ArgumentIsNull));
            }
            // Positions and times are copied into two parallel arrays of equal length, with index
            // i of each taken from points[i]; an empty input array is passed on without any check.
            Point2D[] locations = new Point2D[points.Length];
            long[] times = new long[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                locations[i] = points[i].Point;
                times[i] = points[i].TimeValue.Ticks;
            }
            Point2D[] matchedPoints, trackPoints;
            int[] edges;
            // A zero return from the engine is reported as null rather than as an exception;
            // otherwise the three output arrays are wrapped in the result exactly as received.
            if (UGHmmMapMatching.Match(m_pMapMatching, locations, times, out matchedPoints, out trackPoints, out edges) == 0)
            {
                return null;
            }
            return new MapMatchingResult(matchedPoints, trackPoints, edges);
        }

        #region IDisposable 成员

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches release the native handle, so the disposing flag does not change the
            // outcome.
            if (disposing)
            {
                ReleaseHandle();
            }
            else
            {
                ReleaseHandle();
            }
        }

        /// <summary>
        /// Releases the native engine and suppresses finalization; calling it twice does no harm
        /// because ReleaseHandle checks for null.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
