/*
 * Describes a circular arc by a start angle and a sweep angle in degrees, and derives points on it
 * from its center and radius. Every public member first checks that the native geometry pointer is
 * still set and throws ObjectDisposedException otherwise. FindPointOnArc folds the requested angle
 * into the range -360 to 360, rejects angles beyond the arc's sweep in the sweep's direction, and
 * then converts the summed angle to radians for cosine and sine. ConvertToLine validates its
 * segment count before handing the work to ToLine.
 */
using System;


using System.Text;


using UGC;

namespace SuperMap.Data
{
    public partial class GeoArc : Geometry
    {

       /// <summary>
        /// 弧段对象所在的圆的起始角度
        /// </summary>
        private double m_startAngle;


        /// <summary>
        /// 弧段对象扫过的角度
        /// </summary>
        private double m_sweepAngle;




        #region Methods



        /// <summary>
        /// Turns the arc into a polyline of segmentCount pieces; a count of zero or less is
        /// rejected before any conversion is tried.
        /// </summary>
        public unsafe GeoLine ConvertToLine(int segmentCount)
        {

            if (this.m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoArc", ResourceStrings.GetString(ResourceStrings.HasDisposed));            
            }

            if (segmentCount <= 0)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.CannotLessOrEqualsZero), "segmentCount");
            }

            return this.ToLine(segmentCount); 
        }

           /// <summary>
        /// 获取从当前弧段对象的起始角度开始，旋转指定角度后位于弧段所在圆上的一点。
        /// </summary>
        /// <param name="sweepAngle">旋转的角度，不应超出弧段扫过角度的范围。</param>
        /// <returns>坐标对象。</returns>
        public unsafe Point2D FindPointOnArc(double sweepAngle)
        {
            if (this.m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoArc", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Large angles are folded by whole turns: 725 becomes 365 and then 5, and -400 becomes
            // -40. Exactly 360 or -360 passes both loops unchanged and is reset to 0 below.
            if (sweepAngle > 360)
            {

                do
                {
                    sweepAngle = sweepAngle - 360;
                } while (sweepAngle > 360);
            }
            if (sweepAngle < -360)
            {

                do
                {
                    sweepAngle = sweepAngle + 360;
                } while (sweepAngle < -360);
            }
            if (sweepAngle == 360 || sweepAngle == -360)
            {
                sweepAngle = 0.0;
            }

            // The check follows the sign of the arc's own sweep: with SweepAngle 90 a request of
            // 120 throws, and with SweepAngle -90 a request of -120 throws.
            if ((this.SweepAngle > 0 && sweepAngle > this.SweepAngle) || (this.SweepAngle < 0 && sweepAngle < this.SweepAngle))
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.PointIsNotOnTheArc), "sweepAngle");
            }


            // Angles are kept in degrees, so the sum is converted to radians for Math.Cos and
            // Math.Sin. With StartAngle 30 and sweepAngle 60 the angle is 90 degrees, giving the
            // point (Center.X, Center.Y + Radius).
            double angle = (this.StartAngle + sweepAngle) * (Math.PI / 180.0);
            double newX;
            double newY;
            Point2D point;
            newX = Math.Cos(angle) * this.Radius + this.Center.X;
            newY = Math.Sin(angle) * this.Radius + this.Center.Y;
            point = new Point2D(newX, newY);
            return point;
        }

        /// <summary>
        /// 克隆对象。
        /// </summary>
        /// <returns>返回当前弧对象的克隆体。</returns>
        public override unsafe Geometry Clone()
        {
            if (this.m_pGeometry == null)
            {
                throw new ObjectDisposedException("GeoArc", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return new GeoArc(this);
        }

        #endregion


        #region Properties

        /// <summary>   
        /// 弧段对象所在的圆的起始角度[度]。
        /// </summary>
        public unsafe double StartAngle
        {

            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoArc", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return this.m_startAngle;

            }

        }

        /// <summary>
        /// 弧段对象扫过的角度[度]。
        /// </summary>
        public unsafe double SweepAngle
        {
            get
            {
                if (this.m_pGeometry == null)
                {
                    throw new ObjectDisposedException("GeoArc", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return this.m_sweepAngle;
            }
        }

        #endregion
    }
}
