/*
 * Owns a native trajectory preprocessing object that is allocated and constructed in the
 * constructor and destroyed by ClearHandle, which both Dispose and the finalizer call. Every
 * property first checks the native pointer and throws ObjectDisposedException when it is null,
 * then forwards to a native getter or setter. ValidRegion and PrjCoordSys also keep the managed
 * object whose handle was passed to the native side, and their getters return that object instead
 * of querying native state. Rectify splits track points into parallel location and tick arrays,
 * calls the native rectifier, and rebuilds track points from its outputs.
 */
using System;
using System.Runtime.ExceptionServices;

namespace SuperMap.Analyst.NetworkAnalyst
{
	public class TrajectoryPreprocessing : System.IDisposable
	{
		public unsafe TrajectoryPreprocessing()
		{
			// Raw native memory the size of the structure is allocated first, and the object is
			// then constructed in that memory.
			GeoComponents.UGTrajectoryPreprocessing* ptr = (GeoComponents.UGTrajectoryPreprocessing*)GeoComponents.allocate.@new((ulong)((long)sizeof(GeoComponents.UGTrajectoryPreprocessing)));
			bool flag = false;
			GeoComponents.UGTrajectoryPreprocessing* pTrajectory;
			try
			{
				// If the allocation returns null, the pointer stays null and every member
				// afterwards throws ObjectDisposedException.
				if (ptr != null)
				{
					pTrajectory = GeoComponents.UGTrajectoryPreprocessing.UGTrajectoryPreprocessing_new(ptr);
				}
				else
				{
					pTrajectory = null;
				}
				// The flag is set only after construction returns normally. If
				// UGTrajectoryPreprocessing_new throws, the finally block frees the raw memory so
				// it is not leaked.
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					GeoComponents.allocate.delete(ptr);
				}
			}
			this.m_pUGTrajectory = pTrajectory;
			this.m_validRegion = null;
		}

		private unsafe void ClearHandle()
		{
			// The native destructor runs before the memory is freed, the reverse of construction.
			// The pointer is nulled afterwards, so a second call does nothing.
			GeoComponents.UGTrajectoryPreprocessing* ptr = this.m_pUGTrajectory;
			if (ptr != null)
			{
				GeoComponents.UGTrajectoryPreprocessing* ptr2 = ptr;
				GeoComponents.UGTrajectoryPreprocessing.UGTrajectoryPreprocessing_delete(ptr2);
				GeoComponents.allocate.delete(ptr2);
			}
			this.m_pUGTrajectory = null;
		}

		~TrajectoryPreprocessing()
		{
			// The finalizer takes the same cleanup path as Dispose.
			this.m_validRegion = null;
			this.ClearHandle();
		}

		public unsafe double MeasurementError
		{
			get
			{
				GeoComponents.UGTrajectoryPreprocessing* pUGTrajectory = this.m_pUGTrajectory;
				if (pUGTrajectory == null)
				{
					throw new System.ObjectDisposedException("TrajectoryPreprocessing", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				return GeoComponents.UGTrajectoryPreprocessing.GetMeasurementError(pUGTrajectory);
			}
			set
			{
				GeoComponents.UGTrajectoryPreprocessing* pUGTrajectory = this.m_pUGTrajectory;
				if (pUGTrajectory == null)
				{
					throw new System.ObjectDisposedException("TrajectoryPreprocessing", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// Only strictly positive values are accepted. 0.0, any negative value and NaN all
				// fail this test and throw.
				if (value > 0.0)
				{
					GeoComponents.UGTrajectoryPreprocessing.SetMeasurementError(pUGTrajectory, value);
					return;
				}
				throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.CannotLessOrEqualsZero), "MeasurementError");
			}
		}

		public unsafe SuperMap.Data.DatasetVector ValidRegion
		{
			get
			{
				GeoComponents.UGTrajectoryPreprocessing* pUGTrajectory = this.m_pUGTrajectory;
				if (pUGTrajectory == null)
				{
					throw new System.ObjectDisposedException("TrajectoryPreprocessing", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// Returns the stored managed dataset, or null when no region has been set.
				return this.m_validRegion;
			}
			set
			{
				GeoComponents.UGTrajectoryPreprocessing* pUGTrajectory = this.m_pUGTrajectory;
				if (pUGTrajectory == null)
				{
					throw new System.ObjectDisposedException("TrajectoryPreprocessing", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// Passing null clears the region on both the managed and the native side.
				if (value != null)
				{
					// A disposed dataset is reported before a wrong dataset type is.
					if (value.ugcHandle == null)
					{
						throw new System.ObjectDisposedException("DatasetVector", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
					}
					if (value.Type != SuperMap.Data.DatasetType.Region)
					{
						throw new System.ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.MustBeRegion), "DatasetVector");
					}
					// The dataset is stored before its handle is given to the native side, so the
					// getter returns this same object.
					this.m_validRegion = value;
					GeoComponents.UGTrajectoryPreprocessing.SetValidRegion(this.m_pUGTrajectory, (GeoComponents.UGDatasetVector*)value.ugcHandle);
					return;
				}
				this.m_validRegion = null;
				GeoComponents.UGTrajectoryPreprocessing.SetValidRegion(pUGTrajectory, null);
			}
		}

		public unsafe double SharpAngle
		{
			get
			{
				GeoComponents.UGTrajectoryPreprocessing* pUGTrajectory = this.m_pUGTrajectory;
				if (pUGTrajectory == null)
				{
					throw new System.ObjectDisposedException("TrajectoryPreprocessing", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				return GeoComponents.UGTrajectoryPreprocessing.GetSharpAngle(pUGTrajectory);
			}
			set
			{
				GeoComponents.UGTrajectoryPreprocessing* pUGTrajectory = this.m_pUGTrajectory;
				if (pUGTrajectory == null)
				{
					throw new System.ObjectDisposedException("TrajectoryPreprocessing", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// SharpAngle is passed to the native side without any range check.
				GeoComponents.UGTrajectoryPreprocessing.SetSharpAngle(pUGTrajectory, value);
			}
		}

		public unsafe bool IsRemoveRedundantPoints
		{
			get
			{
				GeoComponents.UGTrajectoryPreprocessing* pUGTrajectory = this.m_pUGTrajectory;
				if (pUGTrajectory == null)
				{
					throw new System.ObjectDisposedException("TrajectoryPreprocessing", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// The native side returns an int, and any non-zero value is read as true.
				int num = GeoComponents.UGTrajectoryPreprocessing.IsRemoveRedundantPoints(pUGTrajectory);
				return num != 0;
			}
			set
			{
				GeoComponents.UGTrajectoryPreprocessing* pUGTrajectory = this.m_pUGTrajectory;
				if (pUGTrajectory == null)
				{
					throw new System.ObjectDisposedException("TrajectoryPreprocessing", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// true is sent as byte 1 and false as byte 0.
				GeoComponents.UGTrajectoryPreprocessing.SetIsRemoveRedundantPoints(pUGTrajectory, (byte)((!value) ? 0 : 1));
			}
		}

		public unsafe SuperMap.Data.PrjCoordSys PrjCoordSys
		{
			get
			{
				GeoComponents.UGTrajectoryPreprocessing* pUGTrajectory = this.m_pUGTrajectory;
				if (pUGTrajectory == null)
				{
					throw new System.ObjectDisposedException("TrajectoryPreprocessing", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// The getter returns null until a coordinate system is set, because the
				// constructor leaves this field unset.
				return this.m_prjCoordSys;
			}
			set
			{
				GeoComponents.UGTrajectoryPreprocessing* pUGTrajectory = this.m_pUGTrajectory;
				if (pUGTrajectory == null)
				{
					throw new System.ObjectDisposedException("TrajectoryPreprocessing", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// Unlike ValidRegion, null is rejected here, so the coordinate system cannot be
				// cleared once it is set.
				if (value == null)
				{
					throw new ArgumentNullException("PrjCoordSys", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
				}
				if (value.ugcHandle == null)
				{
					throw new System.ObjectDisposedException("PrjCoordSys", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				this.m_prjCoordSys = value;
				GeoComponents.UGTrajectoryPreprocessing.SetPrjCoordSys(this.m_pUGTrajectory, (GeoComponents.UGPrjCoordSys*)value.ugcHandle);
			}
		}

		/// <summary>
		/// <para>对轨迹点纠偏：去除误差、尖角、有效区域外及（按设置）冗余的点，返回处理后的轨迹点和轨迹；引擎处理失败时返回 null。</para>
		/// </summary>
		public unsafe TrajectoryPreprocessingResult Rectify(TrackPoint[] points)
		{
			GeoComponents.UGTrajectoryPreprocessing* pUGTrajectory = this.m_pUGTrajectory;
			if (pUGTrajectory == null)
			{
				throw new System.ObjectDisposedException("TrajectoryPreprocessing", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			if (points == null)
			{
				throw new ArgumentNullException("points", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			// The two arrays are parallel: index i of each holds the location and time of
			// points[i]. Times are passed as DateTime ticks, in 100-nanosecond units.
			SuperMap.Data.Point2D[] locations = new SuperMap.Data.Point2D[points.Length];
			long[] times = new long[points.Length];
			for (int i = 0; i < points.Length; i++)
			{
				locations[i] = points[i].Point;
				times[i] = points[i].TimeValue.Ticks;
			}
			SuperMap.Data.Point2D[] rectified, tracks;
			long[] rectifiedTimes;
			int[] keys;
			// A return value of 0 from the native call means failure, and the method then returns
			// null instead of a result.
			if (GeoComponents.UGTrajectoryPreprocessing.Rectify(pUGTrajectory, locations, times, out rectified, out rectifiedTimes, out keys, out tracks) == 0)
			{
				return null;
			}
			TrackPoint[] changedPoints = new TrackPoint[rectified.Length];
			for (int i = 0; i < rectified.Length; i++)
			{
				// Ticks are turned back into DateTime values, so the times keep exactly the tick
				// values the native side returned. The new values have DateTimeKind.Unspecified.
				changedPoints[i] = new TrackPoint(rectified[i], new DateTime(rectifiedTimes[i]));
				// Each rectified point carries the key value at the same index in keys.
				changedPoints[i].Key = keys[i];
			}
			return new TrajectoryPreprocessingResult(changedPoints, tracks);
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			// The disposing flag is ignored, so Dispose and the finalizer do the same cleanup.
			this.m_validRegion = null;
			this.ClearHandle();
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Finalization is suppressed so ClearHandle does not run again from the finalizer.
			GC.SuppressFinalize(this);
		}

		private SuperMap.Data.DatasetVector m_validRegion;

		private SuperMap.Data.PrjCoordSys m_prjCoordSys;

		internal unsafe GeoComponents.UGTrajectoryPreprocessing* m_pUGTrajectory;
	}
}
