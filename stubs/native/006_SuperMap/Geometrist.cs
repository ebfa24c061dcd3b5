// Stands in for the absent native engine: the plain plane geometry of points and lines that
// Geometrist asks of it. Overlays, splits and touch tests are the engine's own work and stay in
// the generated entries (no result).
using System;

namespace UGC
{
    internal unsafe partial struct UGGeometrist
    {
        private const double Tolerance = 1e-10;

        // Cross product of (b - a) and (p - a): zero when p lies on the line through a and b.
        private static double Cross(double ax, double ay, double bx, double by, double px, double py) => (bx - ax) * (py - ay) - (by - ay) * (px - ax);

        internal static int IsPointOnLine(double x, double y, double x1, double y1, double x2, double y2, byte isExtended)
        {
            double length = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
            if (Math.Abs(Cross(x1, y1, x2, y2, x, y)) > Tolerance * Math.Max(length, 1)) return 0;
            if (isExtended != 0) return 1;
            return (Math.Min(x1, x2) - Tolerance <= x && x <= Math.Max(x1, x2) + Tolerance && Math.Min(y1, y2) - Tolerance <= y && y <= Math.Max(y1, y2) + Tolerance) ? 1 : 0;
        }

        internal static void ComputePerpendicularPosition(double x, double y, double x1, double y1, double x2, double y2, out double footX, out double footY)
        {
            double dx = x2 - x1, dy = y2 - y1, lengthSquared = dx * dx + dy * dy;
            double t = lengthSquared == 0 ? 0 : ((x - x1) * dx + (y - y1) * dy) / lengthSquared;
            footX = x1 + t * dx;
            footY = y1 + t * dy;
        }

        internal static int IntersectLine(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4, byte isExtended, out double x, out double y)
        {
            double denominator = (x2 - x1) * (y4 - y3) - (y2 - y1) * (x4 - x3);
            x = y = 0;
            if (Math.Abs(denominator) < Tolerance) return 0;
            double t = ((x3 - x1) * (y4 - y3) - (y3 - y1) * (x4 - x3)) / denominator;
            double u = ((x3 - x1) * (y2 - y1) - (y3 - y1) * (x2 - x1)) / denominator;
            if (isExtended == 0 && (t < -Tolerance || t > 1 + Tolerance || u < -Tolerance || u > 1 + Tolerance)) return 0;
            x = x1 + t * (x2 - x1);
            y = y1 + t * (y2 - y1);
            return 1;
        }
    }
}
