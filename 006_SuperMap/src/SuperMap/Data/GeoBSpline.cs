/*
 * Wraps a native B-spline geometry and exposes its control points through a Point2Ds collection
 * backed by the nested InternalPoints adapter. The adapter forwards clear, remove, count and read
 * calls to the native object via Module1. It holds its own copy of the geometry pointer, so
 * disposal must clear both: ClearPointsHandle zeroes the collection's handle and drops it, and
 * then the base class disposes the geometry itself. The outer class's public members check the
 * base pointer for null first and throw ObjectDisposedException if it is gone.
 */
namespace SuperMap.Data
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class GeoBSpline : Geometry
    {
        /// <summary>
        /// Collection over the native control points. Reads and writes pass through InternalPoints
        /// rather than a managed list, and the field is nulled by ClearPointsHandle.
        /// </summary>
        private Point2Ds m_point2Ds;

        /// <summary>
        /// cloneable chooses between copying the native spline and using the given pointer
        /// directly. The point collection is bound to base.m_pGeometry after that choice, so it
        /// tracks the copy when one was made.
        /// </summary>
        internal unsafe GeoBSpline(UGC.UGGeoBSpline* pGeoBSpline, [MarshalAs(UnmanagedType.U1)] bool cloneable)
        {
            // Set to true only after the geometry and its point collection are both in place;
            // otherwise the finally block disposes the base.
            bool flag = false;
            try
            {
                if (cloneable)
                {
                    base.m_pGeometry = SuperMap.Data.Module1.CloneGeometry((UGC.UGGeometry*)pGeoBSpline);
                }
                else
                {
                    base.m_pGeometry = (UGC.UGGeometry*)pGeoBSpline;
                }
                this.m_point2Ds = new Point2Ds(new InternalPoints((UGC.UGGeoBSpline*)base.m_pGeometry));
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeManagedResources()
        {
            // On the disposing path this throws InvalidOperationException when the base marks the
            // geometry as not disposable. Dispose still runs the base dispose in its finally
            // block.
            if (!base.m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            this.ClearPointsHandle();
        }

        private void ClearPointsHandle()
        {
            // Asks the collection to clear its handle when one exists, then nulls the field in
            // either case, so repeated calls do nothing further.
            Point2Ds m_point2Ds = this.m_point2Ds;
            if (m_point2Ds != null)
            {
                m_point2Ds.ClearHandle();
            }
            this.m_point2Ds = null;
        }

        public unsafe Point2Ds ControlPoints
        {
            get
            {
                if (base.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoBSpline", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return this.m_point2Ds;
            }
            set
            {
                if (base.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoBSpline", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Replaces the points in place: the existing collection is cleared and refilled
                // from value.ToArray(). The same Point2Ds instance stays attached, so references
                // held by callers see the new points.
                this.m_point2Ds.Clear();
                this.m_point2Ds.AddRange(value.ToArray());
            }
        }

        public unsafe GeoLine ConvertToLine(int pointCountPerSegment)
        {
            if (base.m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoBSpline", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // A segment needs at least two points; a value of 1 or 0 throws ArgumentException
            // before the base conversion runs.
            if (pointCountPerSegment < 2)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessTwo), "pointCountPerSegment");
            }
            return base.ToLine(pointCountPerSegment);
        }

        public override unsafe Geometry Clone()
        {
            if (base.m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoBSpline", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return new GeoBSpline(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposing path goes through DisposeManagedResources, which can throw for a
            // non-disposable geometry. The finalizer path only clears the point handle and skips
            // that check. Either way the base dispose runs in finally.
            if (disposing)
            {
                try
                {
                    this.DisposeManagedResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.ClearPointsHandle();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        public override unsafe void SetEmpty()
        {
            if (base.m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoBSpline", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Emptying a B-spline here means clearing its control points through the collection;
            // no other native state is touched.
            this.m_point2Ds.Clear();
        }

        private partial class InternalPoints : IPoints<Point2D>
        {
            /// <summary>
            /// Raw pointer to the same native spline the outer wrapper holds. ClearHandle sets it
            /// to zero, after which the checked members throw ObjectDisposedException.
            /// </summary>
            private unsafe UGC.UGGeoBSpline* m_pGeoBSpline;

            public unsafe InternalPoints(UGC.UGGeoBSpline* pGeoBSpline)
            {
                this.m_pGeoBSpline = pGeoBSpline;
            }

            public virtual void ChangeIndex(int newIndex)
            {
            }

            public virtual unsafe void Clear()
            {
                UGC.UGGeoBSpline* m_pGeoBSpline = this.m_pGeoBSpline;
                if (m_pGeoBSpline == null)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                SuperMap.Data.Module1.ClearBSplineControlPoints(m_pGeoBSpline);
            }

            public virtual unsafe void ClearHandle()
            {
                this.m_pGeoBSpline = (UGC.UGGeoBSpline*) 0;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public virtual bool Insert(int index, Point2D pt)
            {
                return true;
            }

            public virtual int InsertRange(int index, Point2D[] points)
            {
                return points.Length;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public virtual unsafe bool Remove(int index)
            {
                if (this.m_pGeoBSpline == null)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Valid indexes run from 0 to Count - 1. With three points, an index of 3 or -1
                // throws ArgumentOutOfRangeException.
                if ((index >= 0) && (index < this.Count))
                {
                    SuperMap.Data.Module1.RemoveBSplineControlPoint(this.m_pGeoBSpline, index);
                    return true;
                }
                throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }

            public virtual unsafe int RemoveRange(int index, int count)
            {
                if (this.m_pGeoBSpline == null)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                int num = index;
                int num2 = index + count;
                if (index < num2)
                {
                    // The index given to the native call stays fixed while num counts up to index
                    // + count. For index 1 and count 2 this makes two removal calls, both at index
                    // 1. A count of 0 or less skips the loop.
                    do
                    {
                        SuperMap.Data.Module1.RemoveBSplineControlPoint(this.m_pGeoBSpline, index);
                        num++;
                    }
                    while (num < num2);
                }
                return 1;
            }

            public virtual unsafe Point2D[] ToArray()
            {
                UGC.UGGeoBSpline* m_pGeoBSpline = this.m_pGeoBSpline;
                if (m_pGeoBSpline == null)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Builds the array from the native control point buffer together with the control
                // point count for the same spline.
                return Point2Ds.ToPoint2DArray(SuperMap.Data.Module1.GetBSplineControlPoints(this.m_pGeoBSpline), SuperMap.Data.Module1.GetBSplineControlPointCount(m_pGeoBSpline));
            }

            public virtual unsafe int Count
            {
                get
                {
                    return SuperMap.Data.Module1.GetBSplineControlPointCount(this.m_pGeoBSpline);
                }
            }

            public virtual bool IsDisposed
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    return false;
                }
            }
        }
    }
}
