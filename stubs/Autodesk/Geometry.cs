// Stand-in for the AutoCAD .NET API (Autodesk.AutoCAD.Geometry): plain points, vectors and lines.
// Not the real API; see stubs/README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.AutoCAD.Geometry
{

    public struct Point2d
    {
        public Point2d(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
        public static Point2d Origin => new Point2d(0, 0);
        public Vector2d GetVectorTo(Point2d p) => new Vector2d(p.X - X, p.Y - Y);
        public double GetDistanceTo(Point2d p) => GetVectorTo(p).Length;
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0},{1})", X, Y);
    }

    public struct Vector2d
    {
        public Vector2d(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
        public double Length => Math.Sqrt(X * X + Y * Y);
        /// <summary>Angle from the X axis, 0 to 2 pi.</summary>
        public double Angle { get { double a = Math.Atan2(Y, X); return a < 0 ? a + 2 * Math.PI : a; } }
    }

    public struct Point3d
    {
        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public Point3d(double[] xyz) : this(xyz[0], xyz[1], xyz.Length > 2 ? xyz[2] : 0) { }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public static Point3d Origin => new Point3d(0, 0, 0);
        public Vector3d GetVectorTo(Point3d p) => new Vector3d(p.X - X, p.Y - Y, p.Z - Z);
        public double DistanceTo(Point3d p) => GetVectorTo(p).Length;
        public Point3d TransformBy(Matrix3d m) => m.Apply(this);
        public Point3d Add(Vector3d v) => this + v;
        public static Point3d operator +(Point3d p, Vector3d v) => new Point3d(p.X + v.X, p.Y + v.Y, p.Z + v.Z);
        public static Point3d operator -(Point3d p, Vector3d v) => new Point3d(p.X - v.X, p.Y - v.Y, p.Z - v.Z);
        public static Vector3d operator -(Point3d a, Point3d b) => b.GetVectorTo(a);
        public static bool operator ==(Point3d a, Point3d b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        public static bool operator !=(Point3d a, Point3d b) => !(a == b);
        public override bool Equals(object o) => o is Point3d p && p == this;
        public override int GetHashCode() => X.GetHashCode() ^ Y.GetHashCode() ^ Z.GetHashCode();
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0},{1},{2})", X, Y, Z);
    }

    public struct Vector3d
    {
        public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public static Vector3d XAxis => new Vector3d(1, 0, 0);
        public static Vector3d ZAxis => new Vector3d(0, 0, 1);
        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);
        public double DotProduct(Vector3d v) => X * v.X + Y * v.Y + Z * v.Z;
        public Vector3d CrossProduct(Vector3d v) => new Vector3d(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);
        public Vector3d Negate() => new Vector3d(-X, -Y, -Z);
        public Vector3d GetNormal() { double l = Length; return l == 0 ? this : this / l; }
        public bool IsParallelTo(Vector3d v) => CrossProduct(v).Length <= 1e-9 * Math.Max(1, Length * v.Length);
        public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3d operator -(Vector3d a, Vector3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vector3d operator *(Vector3d a, double d) => new Vector3d(a.X * d, a.Y * d, a.Z * d);
        public static Vector3d operator *(double d, Vector3d a) => a * d;
        public static Vector3d operator /(Vector3d a, double d) => new Vector3d(a.X / d, a.Y / d, a.Z / d);
    }

    public struct Scale3d
    {
        public Scale3d(double factor) : this(factor, factor, factor) { }
        public Scale3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }

    /// <summary>Only the identity and translations are needed by the parts.</summary>
    public struct Matrix3d
    {
        private readonly Vector3d offset;
        private Matrix3d(Vector3d offset) { this.offset = offset; }
        public static Matrix3d Identity => new Matrix3d(new Vector3d(0, 0, 0));
        internal Point3d Apply(Point3d p) => p + offset;
    }

    public class Plane
    {
        public Plane() { }
        /// <summary>
        /// The origin and normal are ignored here; AutoCAD's Plane keeps them.
        /// </summary>
        public Plane(Point3d origin, Vector3d normal) { }
    }

    public class Point3dCollection : IEnumerable
    {
        private readonly List<Point3d> points = new List<Point3d>();
        public Point3dCollection() { }
        public Point3dCollection(Point3d[] points) { this.points.AddRange(points); }
        public int Add(Point3d p) { points.Add(p); return points.Count - 1; }
        public int Count => points.Count;
        public Point3d this[int i] { get => points[i]; set => points[i] = value; }
        public void Clear() => points.Clear();
        public IEnumerator GetEnumerator() => points.GetEnumerator();
    }

    public abstract class LinearEntity3d
    {
        protected LinearEntity3d(Point3d a, Point3d b) { PointOnLine = a; Direction = a.GetVectorTo(b); }
        public Point3d PointOnLine { get; }
        public Vector3d Direction { get; }
        public bool IsParallelTo(LinearEntity3d other) => Direction.IsParallelTo(other.Direction);
        public bool IsCoplanarWith(LinearEntity3d other, out Plane plane)
        {
            // The plane handed back is always an empty one, not the common plane that AutoCAD's
            // IsCoplanarWith returns.
            plane = new Plane();
            Vector3d n = Direction.CrossProduct(other.Direction);
            return n.Length < 1e-12 || Math.Abs(n.GetNormal().DotProduct(PointOnLine.GetVectorTo(other.PointOnLine))) < 1e-9;
        }
        /// <summary>The intersection of the two unbounded lines, or an empty array.</summary>
        public Point3d[] IntersectWith(LinearEntity3d other)
        {
            Vector3d d1 = Direction, d2 = other.Direction, w = other.PointOnLine.GetVectorTo(PointOnLine);
            Vector3d n = d1.CrossProduct(d2);
            double nn = n.DotProduct(n);
            if (nn < 1e-18 || !IsCoplanarWith(other, out _)) return new Point3d[0];
            double t = d2.CrossProduct(w).DotProduct(n) / nn;
            return new[] { PointOnLine + d1 * t };
        }
    }

    public class Line3d : LinearEntity3d
    {
        public Line3d(Point3d a, Point3d b) : base(a, b) { }
    }
}
