// Stand-in for the CAD program's geometry API (Tekla.Structures.Geometry3d): points, vectors,
// coordinate systems, boxes and line segments.
namespace Tekla.Structures.Geometry3d
{
    public class Point
    {
        public double X;
        public double Y;
        public double Z;

        public Point()
        {
        }

        public Point(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Point(Point point) : this(point.X, point.Y, point.Z)
        {
        }

        public static Point operator +(Point p1, Point p2)
        {
            return new Point(p1.X + p2.X, p1.Y + p2.Y, p1.Z + p2.Z);
        }

        public static Point operator -(Point p1, Point p2)
        {
            return new Point(p1.X - p2.X, p1.Y - p2.Y, p1.Z - p2.Z);
        }
    }

    public class Vector : Point
    {
        public Vector(double x, double y, double z) : base(x, y, z)
        {
        }

        public static Vector operator *(Vector vector, double multiplier)
        {
            return new Vector(vector.X * multiplier, vector.Y * multiplier, vector.Z * multiplier);
        }
    }

    public class CoordinateSystem
    {
        public Point Origin;

        /// <summary>
        /// This stub drops both axes and keeps only Origin, unlike the library's CoordinateSystem,
        /// which also stores them as AxisX and AxisY.
        /// </summary>
        public CoordinateSystem(Point origin, Vector axisX, Vector axisY)
        {
            Origin = origin;
        }
    }

    public class AABB
    {
        public Point MinPoint;
        public Point MaxPoint;

        public AABB(Point minPoint, Point maxPoint)
        {
            MinPoint = minPoint;
            MaxPoint = maxPoint;
        }
    }

    public class LineSegment
    {
        public Point Point1;
        public Point Point2;

        public LineSegment(Point point1, Point point2)
        {
            Point1 = point1;
            Point2 = point2;
        }
    }
}
