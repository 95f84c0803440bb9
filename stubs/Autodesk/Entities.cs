// Stand-in for the AutoCAD .NET API (Autodesk.AutoCAD.DatabaseServices): the entities the parts draw,
// with their geometry kept in memory and written to the drawing file. Not the real API; see stubs/README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum Intersect { OnBothOperands = 0, ExtendThis = 1, ExtendArgument = 2, ExtendBoth = 3 }
    public enum AttachmentPoint { BaseLeft = 0, TopLeft = 1, TopCenter = 2, TopRight = 3, MiddleLeft = 4, MiddleCenter = 5, MiddleRight = 6, BottomLeft = 7, BottomCenter = 8, BottomRight = 9, BaseCenter = 10, BaseRight = 11, BaseAlign = 12, BaseMid = 13, BaseFit = 14 }

    public abstract class Entity : DBObject
    {
        internal string layerName;
        /// <summary>"0" until set; an entity appended with none set takes the drawing's current layer.</summary>
        public string Layer { get => layerName ?? "0"; set => layerName = value; }
        public Color Color { get; set; } = Color.FromColorIndex(ColorMethod.ByLayer, 256);
        public int ColorIndex { get => Color.ColorIndex; set => Color = Color.FromColorIndex(ColorMethod.ByAci, (short)value); }
        public string Linetype { get; set; } = "ByLayer";
        public LineWeight LineWeight { get; set; } = LineWeight.ByLayer;
        public bool Visible { get; set; } = true;
        public bool ForceAnnoAllVisible { get; set; }
        /// <summary>The applications whose extended data the entity holds (each with its REGAPP record).</summary>
        internal string[] xdataApps = new string[0];
        public string BlockName => db != null && db.objects.TryGetValue(ownerHandle, out DBObject o) ? (o as BlockTableRecord)?.Name ?? "" : "";

        public void SetDatabaseDefaults() => SetDatabaseDefaults(HostApplicationServices.WorkingDatabase);
        public void SetDatabaseDefaults(Database database) { if (database != null) Layer = database.CurrentLayerName; }

        public virtual DBObject Clone()
        {
            var copy = (Entity)MemberwiseClone();
            copy.db = null; copy.handle = 0; copy.ownerHandle = 0; copy.ExtensionDictionary = ObjectId.Null;
            return copy;
        }

        /// <summary>Makes sure this entity's layer exists in the target drawing (copying it from this one).</summary>
        internal void EnsureLayer(Database target)
        {
            if (target.Table<LayerTableRecord>(Layer) != null) return;
            var lt = (LayerTable)target.LayerTableId.GetObject(OpenMode.ForWrite);
            var src = db?.Table<LayerTableRecord>(Layer);
            lt.Add(new LayerTableRecord { Name = Layer, Color = src?.Color ?? Color.FromColorIndex(ColorMethod.ByAci, 7), Description = src?.Description ?? "", LineWeight = src?.LineWeight ?? LineWeight.ByLineWeightDefault });
        }

        /// <summary>The entity's DXF name, which selection filters test with group 0.</summary>
        internal virtual string DxfName => KindOf(GetType());

        /// <summary>Segments and circles that make up the entity, for IntersectWith.</summary>
        internal virtual IEnumerable<Shape> Shapes => Enumerable.Empty<Shape>();

        /// <summary>
        /// The two graphic-system markers are ignored here and the test runs in the XY plane, so
        /// circle-to-circle points come back with Z of 0; AutoCAD's IntersectWith can use the
        /// markers to narrow the test to one subentity and finds the points in 3D.
        /// </summary>
        public void IntersectWith(Entity entityPointer, Intersect intersectType, Point3dCollection points, IntPtr thisGraphicSystemMarker, IntPtr otherGraphicSystemMarker)
        {
            bool extendThis = intersectType == Intersect.ExtendThis || intersectType == Intersect.ExtendBoth;
            bool extendOther = intersectType == Intersect.ExtendArgument || intersectType == Intersect.ExtendBoth;
            foreach (Shape a in Shapes)
                foreach (Shape b in entityPointer.Shapes)
                    foreach (Point3d p in Shape.Cross(a, b))
                        if (a.Holds(p, extendThis) && b.Holds(p, extendOther)) points.Add(p);
        }
        public void IntersectWith(Entity entityPointer, Intersect intersectType, Point3dCollection points, long thisGraphicSystemMarker, long otherGraphicSystemMarker)
            => IntersectWith(entityPointer, intersectType, points, IntPtr.Zero, IntPtr.Zero);

        internal override void Write(Props p)
        {
            p.Set("owner", BlockName);
            p.Set("layer", Layer);
            if (!Color.IsByLayer) p.Set("color", Color.ColorIndex);
            if (Linetype != "ByLayer") p.Set("linetype", Linetype);
            if (xdataApps.Length > 0) p.Set("xdata", string.Join(",", xdataApps));
            base.Write(p);
        }
        internal override void Read(Props p)
        {
            base.Read(p);
            Layer = p.Get("layer", "0");
            if (p.Has("color")) ColorIndex = (int)p.Num("color");
            Linetype = p.Get("linetype", "ByLayer");
            xdataApps = p.Get("xdata", "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string app in xdataApps)
                if (db.Table<RegAppTableRecord>(app) == null) throw new System.IO.InvalidDataException("xdata of application " + app + ": its REGAPP must stand before it");
        }
    }

    /// <summary>A line segment (or an unbounded line) or a circle (or an arc of it) in the XY plane.</summary>
    internal class Shape
    {
        internal Point3d A, B;              // segment ends
        internal bool IsCircle, Unbounded;
        internal Point3d Center; internal double Radius, Start, End;   // arc from Start to End counter-clockwise

        internal static Shape Segment(Point3d a, Point3d b, bool unbounded = false) => new Shape { A = a, B = b, Unbounded = unbounded };
        internal static Shape Circle(Point3d c, double r, double start = 0, double end = 2 * Math.PI) => new Shape { IsCircle = true, Center = c, Radius = r, Start = start, End = end };

        internal bool Holds(Point3d p, bool extended)
        {
            const double eps = 1e-9;
            if (extended) return true;
            if (!IsCircle)
            {
                if (Unbounded) return true;
                double len = A.DistanceTo(B);
                return Math.Abs(A.DistanceTo(p) + p.DistanceTo(B) - len) <= eps * Math.Max(1, len);
            }
            double a = Norm(Math.Atan2(p.Y - Center.Y, p.X - Center.X) - Start), sweep = Norm(End - Start);
            return sweep < eps || a <= sweep + eps || a >= 2 * Math.PI - eps;
        }

        private static double Norm(double a) { a %= 2 * Math.PI; return a < 0 ? a + 2 * Math.PI : a; }

        internal static IEnumerable<Point3d> Cross(Shape a, Shape b)
        {
            if (!a.IsCircle && !b.IsCircle)
            {
                double dx1 = a.B.X - a.A.X, dy1 = a.B.Y - a.A.Y, dx2 = b.B.X - b.A.X, dy2 = b.B.Y - b.A.Y;
                double den = dx1 * dy2 - dy1 * dx2;
                if (Math.Abs(den) < 1e-12) yield break;
                double t = ((b.A.X - a.A.X) * dy2 - (b.A.Y - a.A.Y) * dx2) / den;
                yield return new Point3d(a.A.X + t * dx1, a.A.Y + t * dy1, a.A.Z + t * (a.B.Z - a.A.Z));
            }
            else if (a.IsCircle && b.IsCircle)
            {
                double d = a.Center.DistanceTo(b.Center);
                if (d < 1e-12 || d > a.Radius + b.Radius || d < Math.Abs(a.Radius - b.Radius)) yield break;
                double l = (a.Radius * a.Radius - b.Radius * b.Radius + d * d) / (2 * d), h = Math.Sqrt(Math.Max(0, a.Radius * a.Radius - l * l));
                double ux = (b.Center.X - a.Center.X) / d, uy = (b.Center.Y - a.Center.Y) / d;
                double mx = a.Center.X + l * ux, my = a.Center.Y + l * uy;
                yield return new Point3d(mx - h * uy, my + h * ux, 0);
                if (h > 1e-12) yield return new Point3d(mx + h * uy, my - h * ux, 0);
            }
            else
            {
                Shape line = a.IsCircle ? b : a, circle = a.IsCircle ? a : b;
                double dx = line.B.X - line.A.X, dy = line.B.Y - line.A.Y, fx = line.A.X - circle.Center.X, fy = line.A.Y - circle.Center.Y;
                double qa = dx * dx + dy * dy, qb = 2 * (fx * dx + fy * dy), qc = fx * fx + fy * fy - circle.Radius * circle.Radius;
                double disc = qb * qb - 4 * qa * qc;
                if (qa < 1e-18 || disc < 0) yield break;
                foreach (double t in disc == 0 ? new[] { -qb / (2 * qa) } : new[] { (-qb - Math.Sqrt(disc)) / (2 * qa), (-qb + Math.Sqrt(disc)) / (2 * qa) })
                    yield return new Point3d(line.A.X + t * dx, line.A.Y + t * dy, line.A.Z + t * (line.B.Z - line.A.Z));
            }
        }
    }

    public abstract class Curve : Entity
    {
        public virtual Point3d StartPoint { get; set; }
        public virtual Point3d EndPoint { get; set; }
        public virtual bool Closed { get; set; }
    }

    public class Line : Curve
    {
        public Line() { }
        public Line(Point3d pointer1, Point3d pointer2) { StartPoint = pointer1; EndPoint = pointer2; }
        public double Length => StartPoint.DistanceTo(EndPoint);
        public double Angle => new Vector2d(EndPoint.X - StartPoint.X, EndPoint.Y - StartPoint.Y).Angle;
        internal override IEnumerable<Shape> Shapes { get { yield return Shape.Segment(StartPoint, EndPoint); } }
        internal override void Write(Props p) { base.Write(p); p.Set("start", StartPoint); p.Set("end", EndPoint); }
        internal override void Read(Props p) { base.Read(p); StartPoint = p.Pt("start"); EndPoint = p.Pt("end"); }
    }

    public class Xline : Curve
    {
        public Point3d BasePoint { get; set; }
        public Vector3d UnitDir { get; set; } = Vector3d.XAxis;
        public Point3d SecondPoint { get => BasePoint + UnitDir; set => UnitDir = BasePoint.GetVectorTo(value).GetNormal(); }
        internal override IEnumerable<Shape> Shapes { get { yield return Shape.Segment(BasePoint, BasePoint + UnitDir, true); } }
        internal override void Write(Props p) { base.Write(p); p.Set("base", BasePoint); p.Set("second", SecondPoint); }
        internal override void Read(Props p) { base.Read(p); BasePoint = p.Pt("base"); SecondPoint = p.Pt("second"); }
    }

    public class Circle : Curve
    {
        public Circle() { }
        /// <summary>
        /// The normal is ignored here, so the circle always lies parallel to the XY plane;
        /// AutoCAD's Circle keeps it as its Normal.
        /// </summary>
        public Circle(Point3d center, Vector3d normal, double radius) { Center = center; Radius = radius; }
        public Point3d Center { get; set; }
        public double Radius { get; set; }
        public double Diameter { get => 2 * Radius; set => Radius = value / 2; }
        internal override IEnumerable<Shape> Shapes { get { yield return Shape.Circle(Center, Radius); } }
        internal override void Write(Props p) { base.Write(p); p.Set("center", Center); p.Set("radius", Radius); }
        internal override void Read(Props p) { base.Read(p); Center = p.Pt("center"); Radius = p.Num("radius"); }
    }

    public class Arc : Curve
    {
        public Arc() { }
        public Arc(Point3d center, double radius, double startAngle, double endAngle) { Center = center; Radius = radius; StartAngle = startAngle; EndAngle = endAngle; }
        /// <summary>
        /// The normal is ignored here as well, unlike AutoCAD's Arc, which keeps it as its Normal.
        /// </summary>
        public Arc(Point3d center, Vector3d normal, double radius, double startAngle, double endAngle) : this(center, radius, startAngle, endAngle) { }
        public Point3d Center { get; set; }
        public double Radius { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        public override Point3d StartPoint { get => At(StartAngle); set { } }
        public override Point3d EndPoint { get => At(EndAngle); set { } }
        private Point3d At(double a) => new Point3d(Center.X + Radius * Math.Cos(a), Center.Y + Radius * Math.Sin(a), Center.Z);
        internal override IEnumerable<Shape> Shapes { get { yield return Shape.Circle(Center, Radius, StartAngle, EndAngle); } }
        internal override void Write(Props p) { base.Write(p); p.Set("center", Center); p.Set("radius", Radius); p.Set("startangle", StartAngle); p.Set("endangle", EndAngle); }
        internal override void Read(Props p) { base.Read(p); Center = p.Pt("center"); Radius = p.Num("radius"); StartAngle = p.Num("startangle"); EndAngle = p.Num("endangle"); }
    }

    /// <summary>A lightweight polyline; vertices are written as x,y,bulge;x,y,bulge ...</summary>
    public class Polyline : Curve
    {
        private List<double[]> vertices = new List<double[]>();
        /// <summary>
        /// Only the point and the bulge are kept; the start and end widths are dropped, whereas
        /// AutoCAD's Polyline stores both for each vertex.
        /// </summary>
        public void AddVertexAt(int index, Point2d pt, double bulge, double startWidth, double endWidth) => vertices.Insert(index, new[] { pt.X, pt.Y, bulge });
        public int NumberOfVertices => vertices.Count;
        public double Elevation { get; set; }
        public Point2d GetPoint2dAt(int index) => new Point2d(vertices[index][0], vertices[index][1]);
        public Point3d GetPoint3dAt(int index) => new Point3d(vertices[index][0], vertices[index][1], Elevation);
        public override Point3d StartPoint { get => GetPoint3dAt(0); set { } }
        public override Point3d EndPoint { get => GetPoint3dAt(vertices.Count - 1); set { } }
        /// <summary>
        /// Sums the straight distances between consecutive vertices, ignoring bulges and the
        /// closing segment of a closed polyline; AutoCAD's Length counts arc segments along the arc
        /// and includes the closing segment.
        /// </summary>
        public double Length { get { double l = 0; for (int i = 1; i < vertices.Count; i++) l += GetPoint2dAt(i - 1).GetDistanceTo(GetPoint2dAt(i)); return l; } }
        public override DBObject Clone() { var c = (Polyline)base.Clone(); c.vertices = vertices.Select(v => (double[])v.Clone()).ToList(); return c; }
        /// <summary>
        /// Each span becomes a straight segment even where its bulge makes it an arc, so
        /// intersections on arc spans differ from AutoCAD's.
        /// </summary>
        internal override IEnumerable<Shape> Shapes
        {
            get
            {
                int n = vertices.Count, count = Closed ? n : n - 1;
                for (int i = 0; i < count; i++) yield return Shape.Segment(GetPoint3dAt(i), GetPoint3dAt((i + 1) % n));
            }
        }
        internal override void Write(Props p)
        {
            base.Write(p);
            p.Set("vertices", string.Join(";", vertices.Select(v => Props.Num(v[0]) + "," + Props.Num(v[1]) + "," + Props.Num(v[2]))));
            if (Closed) p.Set("closed", "1");
        }
        internal override void Read(Props p)
        {
            base.Read(p);
            vertices.Clear();
            foreach (string v in p.Get("vertices", "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)) { Point3d q = Props.ParsePt(v); vertices.Add(new[] { q.X, q.Y, q.Z }); }
            Closed = p.Has("closed");
        }
    }

    /// <summary>A 3D polyline; its vertices are objects of their own, written inline as x,y,z;x,y,z ...</summary>
    public class Polyline3d : Curve, IEnumerable, IOwner
    {
        private readonly List<long> vertexHandles = new List<long>();
        void IOwner.Adopt(long h) { }
        void IOwner.Forget(long h) => vertexHandles.Remove(h);
        internal IEnumerable<PolylineVertex3d> Vertices => vertexHandles.Select(h => (PolylineVertex3d)db.objects[h]);
        internal override IEnumerable<DBObject> Children => Vertices;
        public ObjectId AppendVertex(PolylineVertex3d vertex)
        {
            if (db == null) throw new Runtime.Exception(ErrorStatus.NotApplicable, "eNoDatabase: append the polyline to a block first");
            db.Add(vertex, handle);
            vertexHandles.Add(vertex.handle);
            return vertex.ObjectId;
        }
        public IEnumerator GetEnumerator() => vertexHandles.Select(h => new ObjectId(db, h)).ToList().GetEnumerator();
        public override Point3d StartPoint { get => Vertices.First().Position; set { } }
        public override Point3d EndPoint { get => Vertices.Last().Position; set { } }
        internal override string DxfName => "POLYLINE";
        /// <summary>
        /// No segment joins the last vertex back to the first even when Closed is set, unlike a
        /// closed 3D polyline in AutoCAD.
        /// </summary>
        internal override IEnumerable<Shape> Shapes
        {
            get
            {
                var v = Vertices.Select(x => x.Position).ToList();
                for (int i = 1; i < v.Count; i++) yield return Shape.Segment(v[i - 1], v[i]);
            }
        }
        internal override void Write(Props p)
        {
            base.Write(p);
            p.Set("vertices", string.Join(";", Vertices.Select(v => Props.Pt(v.Position))));
            if (Closed) p.Set("closed", "1");
        }
        internal override void Read(Props p)
        {
            base.Read(p);
            foreach (string v in p.Get("vertices", "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)) AppendVertex(new PolylineVertex3d(Props.ParsePt(v)));
            Closed = p.Has("closed");
        }
    }

    public class PolylineVertex3d : Entity
    {
        public PolylineVertex3d() { }
        public PolylineVertex3d(Point3d point) { Position = point; }
        public Point3d Position { get; set; }
    }

    public class DBText : Entity
    {
        public Point3d Position { get; set; }
        public Point3d AlignmentPoint { get; set; }
        public double Height { get; set; } = 0.2;
        public double Rotation { get; set; }
        public string TextString { get; set; } = "";
        public AttachmentPoint Justify { get; set; } = AttachmentPoint.BaseLeft;
        internal string TextStyleName;
        internal override void Write(Props p)
        {
            base.Write(p);
            p.Set("text", TextString); p.Set("position", Position); p.Set("height", Height); p.Set("rotation", Rotation);
            p.Set("style", TextStyleName ?? "Standard");
            if (Justify != AttachmentPoint.BaseLeft) { p.Set("justify", Justify.ToString()); p.Set("alignment", AlignmentPoint); }
        }
        internal override void Read(Props p)
        {
            base.Read(p);
            TextString = p.Get("text", ""); Position = p.Pt("position"); Height = p.Num("height", 0.2); Rotation = p.Num("rotation");
            TextStyleName = p.Get("style", "Standard");
            Justify = (AttachmentPoint)Enum.Parse(typeof(AttachmentPoint), p.Get("justify", "BaseLeft"), true);
            AlignmentPoint = p.Pt("alignment");
        }
    }

    public class BlockReference : Entity
    {
        public BlockReference() { }
        public BlockReference(Point3d position, ObjectId blockTableRecord) { Position = position; BlockTableRecord = blockTableRecord; }
        public Point3d Position { get; set; }
        public ObjectId BlockTableRecord { get; set; }
        public string Name => BlockTableRecord.IsValid ? ((BlockTableRecord)BlockTableRecord.GetObject(OpenMode.ForRead)).Name : "";
        public Scale3d ScaleFactors { get; set; } = new Scale3d(1);
        public double Rotation { get; set; }
        internal override void Write(Props p)
        {
            base.Write(p);
            p.Set("name", Name); p.Set("position", Position); p.Set("rotation", Rotation);
            p.Set("scale", new Point3d(ScaleFactors.X, ScaleFactors.Y, ScaleFactors.Z));
        }
        internal override void Read(Props p)
        {
            base.Read(p);
            BlockTableRecord = db.Table<BlockTableRecord>(p.Get("name"))?.ObjectId ?? throw new System.IO.InvalidDataException("insert: no block named " + p.Get("name") + " before it");
            Position = p.Pt("position"); Rotation = p.Num("rotation");
            Point3d s = p.Has("scale") ? Props.ParsePt(p.Get("scale")) : new Point3d(1, 1, 1);
            ScaleFactors = new Scale3d(s.X, s.Y, s.Z);
        }
    }
}
