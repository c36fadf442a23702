// A small replacement for the unavailable EGIS.ShapeFileLib, with only the members this program calls.
// PointD (a vertex as read and written), PointL (a point or direction returned by PolylineL) and
// PolylineL (length along a line and the point halfway along it, used to place transect points).
using System;

namespace EGIS.ShapeFileLib
{
    public struct PointD
    {
        public double X;
        public double Y;

        public PointD(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    public struct PointL
    {
        public double X;
        public double Y;
    }

    public class PolylineL
    {
        private readonly double[] _x;
        private readonly double[] _y;

        /// <summary>A line through the points (x[i], y[i]). The tolerance is accepted for the
        /// callers and not used.</summary>
        public PolylineL(double[] x, double[] y, double tolerance)
        {
            _x = x;
            _y = y;
        }

        /// <summary>Total length of the line.</summary>
        public double GetPerimeter()
        {
            double total = 0;
            for (int i = 1; i < _x.Length; i++)
                total += Math.Sqrt((_x[i] - _x[i - 1]) * (_x[i] - _x[i - 1]) + (_y[i] - _y[i - 1]) * (_y[i] - _y[i - 1]));
            return total;
        }

        /// <summary>
        /// Returns the point lying <paramref name="distance"/> along the line from its first point
        /// (clamped to the line's ends); <paramref name="point"/> gets the same point.
        /// <paramref name="direction"/> gets the unit vector perpendicular to the line there,
        /// pointing to the right of the direction of travel, so that offsets along it lay a cross
        /// section across the line from its left side to its right side (looking from the first
        /// point towards the last). It is (0, 0) when the line has no length.
        /// </summary>
        public PointL GetPointFromPerimeter(double distance, ref PointL point, ref PointL direction)
        {
            var result = new PointL();
            direction = new PointL();
            if (_x.Length > 0) { result.X = _x[0]; result.Y = _y[0]; }
            double walked = 0;
            for (int i = 1; i < _x.Length; i++)
            {
                double dx = _x[i] - _x[i - 1], dy = _y[i] - _y[i - 1];
                double len = Math.Sqrt(dx * dx + dy * dy);
                if (len == 0) continue;
                double t = Math.Min(1.0, Math.Max(0.0, (distance - walked) / len));
                result.X = _x[i - 1] + t * dx;
                result.Y = _y[i - 1] + t * dy;
                direction.X = dy / len;
                direction.Y = -dx / len;
                walked += len;
                if (walked >= distance) break;
            }
            point = result;
            return result;
        }
    }
}
