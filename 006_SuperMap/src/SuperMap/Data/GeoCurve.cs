/*
 * Wraps a native curve geometry and exposes its vertices as a Point2Ds collection that reads and
 * writes the native point list directly. The internal constructor either clones the given native
 * curve or adopts its pointer. It then builds the Point2Ds over an InternalPoints adapter that
 * holds that same pointer, so the wrapper and the adapter work on one native object. Every public
 * member first checks that the base geometry pointer is still set and throws
 * ObjectDisposedException otherwise. On disposal the Point2Ds is asked to clear its handle and the
 * field is nulled before the base Dispose runs.
 */
namespace SuperMap.Data
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// <para>GeoCurve（dc）类是一条曲线对象的描述类，也是构成复合曲线的基本单元。曲线是线状对象，没有闭合性。从几何特性来分，曲线和线都是1维的，且可以是Empty的。
    ///
    /// </para>
    /// <para>GeoCurve (dc) class is a description for a curve, and also a basic curve part of a compound curve. A curve is a linear object that lacks of closure. According to geometry properties, curves and lines are both one-dimensional, and they could be empty.
    ///
    /// </para>
    /// </summary>
    public partial class GeoCurve : Geometry
    {
        /// <summary>
        /// Set once in the constructor and reset to null during disposal; ControlPoints, SetEmpty
        /// and both Dispose helpers all go through this one instance.
        /// </summary>
        private Point2Ds m_point2Ds;

        /// <summary>
        /// With cloneable true the wrapper holds its own native copy; with false it adopts the
        /// caller's pointer, so both refer to the same curve. If cloning or building the Point2Ds
        /// throws, flag stays false and the finally block disposes the partly built wrapper before
        /// the exception propagates.
        /// </summary>
        internal unsafe GeoCurve(UGC.UGGeoCurve* pUGGeoCurve, [MarshalAs(UnmanagedType.U1)]  bool cloneable)
        {
            bool flag = false;
            try
            {
                if (cloneable)
                {
                    base.m_pGeometry = UGC.UGGeometry.Clone((UGC.UGGeometry*) pUGGeoCurve);
                }
                else
                {
                    base.m_pGeometry = (UGC.UGGeometry*) pUGGeoCurve;
                }
                // The adapter receives m_pGeometry rather than pUGGeoCurve, so when cloneable is
                // true the points that get edited belong to the clone and not to the source curve.
                this.m_point2Ds = new Point2Ds(new InternalPoints((UGC.UGGeoCurve*) base.m_pGeometry));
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

        /// <summary>
        /// Used on the Dispose(true) path: a wrapper whose m_isDisposable is false is refused with
        /// InvalidOperationException, and any other wrapper falls through to the shared cleanup.
        /// </summary>
        private void CodeEliminationForMethod()
        {
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            this.CodeEliminationForMethod1();
        }

        /// <summary>
        /// Shared cleanup for both disposal paths: it reads the field into a local, clears the
        /// collection's handle if there is one, and nulls the field, so a second call skips
        /// ClearHandle.
        /// </summary>
        private void CodeEliminationForMethod1()
        {
            Point2Ds point2Ds = this.m_point2Ds;
            if (null != point2Ds)
            {
                point2Ds.ClearHandle();
            }
            this.m_point2Ds = null;
        }

        /// <summary>
        /// 构成曲线的顶点数组。
        /// </summary>
        public unsafe Point2Ds ControlPoints
        {
            get
            {
                if (null == base.m_pGeometry)
                {
                    throw new ObjectDisposedException("GeoCurve", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return this.m_point2Ds;
            }
            set
            {
                if (null == base.m_pGeometry)
                {
                    throw new ObjectDisposedException("GeoCurve", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Replaces the contents in place rather than swapping the instance, so a
                // collection obtained earlier from the getter sees the new points.
                this.m_point2Ds.Clear();
                this.m_point2Ds.AddRange(value.ToArray());
            }
        }

        /// <summary>
        /// <para>复制曲线对象（dc）
        /// </para>
        /// <para>复制一份与该曲线对象的克隆，并返回该副本。克隆对象中所有关键属性与原对象保持一致。
        ///
        /// </para>
        /// </summary>
        /// <returns> 克隆产生的曲线对象。  </returns>
        public unsafe override Geometry Clone()
        {
            if (null == base.m_pGeometry)
            {
                throw new ObjectDisposedException("GeoCurve", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return new GeoCurve(this);
        }

        /// <summary>
        /// <para>将一条曲线清空，使其Empty属性为true。
        /// </para>
        /// <para>Make a curve empty, so that its Empty property becomes true.
        /// </para>
        /// </summary>
        public unsafe override void SetEmpty()
        {
            if (null == base.m_pGeometry)
            {
                throw new ObjectDisposedException("GeoCurve", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Only the vertex list is cleared; m_pGeometry is left untouched, so the wrapper stays
            // usable after SetEmpty.
            this.m_point2Ds.Clear();
        }

        /// <summary>
        /// <para>将一条曲线线性化成折线。
        /// If curve is not linear in nature, the control points used to define it is may be off the curve itself. This method will draw the curve based on the control points specified for the curve to produce a linearized line with the specified number of points per segment
        /// </para>
        /// </summary>
        /// <param name="pointCountPerSegment"> 每段可视化的点数。  </param>
        /// <returns>  返回按曲线形状生成的折线（GeoLine类）。        </returns>
        public unsafe GeoLine ConvertToLine(int pointCountPerSegment)
        {
            if (null == base.m_pGeometry)
            {
                throw new ObjectDisposedException("GeoCurve", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // At least two points per segment are required: 1 throws ArgumentException, while 2 is
            // passed on to the base ToLine.
            if (pointCountPerSegment < 2)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessTwo), "pointCountPerSegment");
            }
            return base.ToLine(pointCountPerSegment);
        }

        /// <summary>
        /// With disposing true the m_isDisposable check can throw, but the finally block still runs
        /// base.Dispose(true). The finalizer path (false) skips that check and runs only the shared
        /// cleanup before base.Dispose(false).
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]  bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.CodeEliminationForMethod();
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
                    this.CodeEliminationForMethod1();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private partial class InternalPoints : IPoints<Point2D>
        {
            /// <summary>
            /// Copy of the native curve pointer taken at construction; in this class it is set to
            /// null only by ClearHandle.
            /// </summary>
            private unsafe UGC.UGGeoCurve* m_pUGGeoCurve;

            public unsafe InternalPoints(UGC.UGGeoCurve* pUGGeoCurve)
            {
                this.m_pUGGeoCurve = pUGGeoCurve;
            }

            public virtual void ChangeIndex(int newIndex)
            {
            }

            /// <summary>
            /// Clears the native point list directly; a null handle throws ObjectDisposedException
            /// named after Point2Ds rather than GeoCurve.
            /// </summary>
            public virtual unsafe void Clear()
            {
                if (null == this.m_pUGGeoCurve)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                UGC.UGGeoCurve.ClearPoint2Ds(this.m_pUGGeoCurve);
            }

            public virtual unsafe void ClearHandle()
            {
                this.m_pUGGeoCurve = null;
            }

            public virtual unsafe int Count
            {
                get
                {
                    return UGC.UGGeoCurve.GetPoint2DCount(this.m_pUGGeoCurve);
                }
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public virtual bool Insert(int index, Point2D pt) => 
                true;

            public virtual int InsertRange(int index, Point2D[] points) => 
                points.Length;

            public virtual bool IsDisposed
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// Valid indexes run from 0 to Count - 1. With three points, index 3 or -1 throws
            /// ArgumentOutOfRangeException before the native call.
            /// </summary>
            [return: MarshalAs(UnmanagedType.U1)]
            public virtual unsafe bool Remove(int index)
            {
                if (null == this.m_pUGGeoCurve)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                if ((index < 0) || (index >= this.Count))
                {
                    throw new ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
                UGC.UGGeoCurve.Remove(this.m_pUGGeoCurve, index);
                return true;
            }

            /// <summary>
            /// The check allows count up to Count - index: with five points and index 3, a count of
            /// 2 is accepted and 3 throws. Index equal to Count with count 0 passes and removes
            /// nothing. Every failure is reported against the count parameter, including a negative
            /// index.
            /// </summary>
            public virtual unsafe int RemoveRange(int index, int count)
            {
                if (null == this.m_pUGGeoCurve)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                if ((index < 0) || (count < 0) || (count > (this.Count - index)))
                {
                    throw new ArgumentOutOfRangeException("count", count, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
                // Each removal shifts later points down, so the point at index is removed count
                // times; e.g. index 0, count 2 on A,B,C removes A and then B.
                for (int i = 0; i < count; i++)
                {
                    UGC.UGGeoCurve.Remove(this.m_pUGGeoCurve, index);
                }
                return count;
            }

            /// <summary>
            /// Reads the native point buffer and its count at call time and hands both to
            /// Point2Ds.ToPoint2DArray to build the managed array.
            /// </summary>
            public virtual unsafe Point2D[] ToArray()
            {
                if (null == this.m_pUGGeoCurve)
                {
                    throw new ObjectDisposedException("Point2Ds", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return Point2Ds.ToPoint2DArray(UGC.UGGeoCurve.GetPoint2Ds(this.m_pUGGeoCurve), UGC.UGGeoCurve.GetPoint2DCount(this.m_pUGGeoCurve));
            }
        }
    }
}
