// Stand-in for the Civil .NET API (Autodesk.Civil.*): the civil document with its alignments, sites and
// surfaces, kept in the drawing as objects of their own. Not the real API; see stubs/README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Civil.ApplicationServices
{
    public static class CivilApplication
    {
        public static CivilDocument ActiveDocument => new CivilDocument(AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database);
    }

    public class CivilDocument
    {
        private readonly Database db;
        internal CivilDocument(Database db) { this.db = db; }
        private ObjectIdCollection Ids<T>() where T : DBObject => new ObjectIdCollection(db.All<T>().Select(o => o.ObjectId).ToArray());
        public ObjectIdCollection GetAlignmentIds() => Ids<DatabaseServices.Alignment>();
        public ObjectIdCollection GetSiteIds() => Ids<DatabaseServices.Site>();
        public ObjectIdCollection GetSurfaceIds() => Ids<DatabaseServices.Surface>();
        public DatabaseServices.Styles.StylesRoot Styles => new DatabaseServices.Styles.StylesRoot(db);
    }
}

namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class StylesRoot
    {
        private readonly Database db;
        internal StylesRoot(Database db) { this.db = db; }
        public SurfaceStyleCollection SurfaceStyles => new SurfaceStyleCollection(db);
    }

    /// <summary>The drawing's surface styles in handle order; a drawing that has none gets the style
    /// "Standard" when the collection is first indexed.</summary>
    public class SurfaceStyleCollection
    {
        private readonly Database db;
        internal SurfaceStyleCollection(Database db) { this.db = db; }
        public ObjectId this[int index]
        {
            get
            {
                if (!db.All<SurfaceStyle>().Any()) db.Add(new SurfaceStyle { Name = "Standard" }, db.NamedObjectsDictionaryId.Handle.Value);
                return db.All<SurfaceStyle>().ElementAt(index).ObjectId;
            }
        }
    }

    public class SurfaceStyle : DBObject
    {
        public string Name { get; set; } = "";
        internal override void Write(Props p) { p.Set("name", Name); base.Write(p); }
        internal override void Read(Props p) { base.Read(p); Name = p.Get("name", ""); }
    }
}

namespace Autodesk.Civil.DatabaseServices
{
    public class Site : DBObject
    {
        public string Name { get; set; } = "";
        internal override void Write(Props p) { p.Set("name", Name); base.Write(p); }
        internal override void Read(Props p) { base.Read(p); Name = p.Get("name", ""); }
    }

    /// <summary>An alignment: a named chain of straight segments through its vertices, stationed from 0 at the first.</summary>
    public class Alignment : Entity
    {
        internal List<Point3d> vertices = new List<Point3d>();
        public string Name { get; set; } = "";

        /// <summary>Station along the alignment of the foot of the perpendicular from (x, y) and the offset from it
        /// (positive to the right); throws eNotApplicable when no segment has the point alongside it.</summary>
        public void StationOffset(double easting, double northing, ref double station, ref double offset)
        {
            double run = 0, bestDistance = double.MaxValue;
            bool found = false;
            for (int i = 1; i < vertices.Count; i++)
            {
                Point3d a = vertices[i - 1], b = vertices[i];
                double dx = b.X - a.X, dy = b.Y - a.Y, len = Math.Sqrt(dx * dx + dy * dy);
                if (len == 0) continue;
                double t = ((easting - a.X) * dx + (northing - a.Y) * dy) / len;
                double side = ((easting - a.X) * dy - (northing - a.Y) * dx) / len;
                if (t >= -1e-9 && t <= len + 1e-9 && Math.Abs(side) < bestDistance)
                {
                    bestDistance = Math.Abs(side);
                    station = run + t;
                    offset = side;
                    found = true;
                }
                run += len;
            }
            if (!found) throw new AutoCAD.Runtime.Exception(ErrorStatus.NotApplicable, "eNotApplicable: the point is off the ends of alignment " + Name);
        }

        internal override void Write(Props p)
        {
            base.Write(p);
            p.Set("name", Name);
            p.Set("vertices", string.Join(";", vertices.Select(Props.Pt)));
        }
        internal override void Read(Props p)
        {
            base.Read(p);
            Name = p.Get("name", "");
            vertices = p.Get("vertices", "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(Props.ParsePt).ToList();
        }
    }

    public abstract class Surface : Entity
    {
        public string Name { get; set; } = "";
        internal ObjectId styleId;
        /// <summary>Puts a new surface into model space of the working drawing; a surface needs a name.</summary>
        internal static ObjectId Append(Surface surface)
        {
            if (string.IsNullOrEmpty(surface.Name)) throw new AutoCAD.Runtime.Exception(ErrorStatus.InvalidInput, "eInvalidInput: a surface needs a name");
            Database db = HostApplicationServices.WorkingDatabase;
            return ((BlockTableRecord)db.CurrentSpaceId.GetObject(OpenMode.ForWrite)).AppendEntity(surface);
        }
        internal override void Write(Props p)
        {
            base.Write(p);
            p.Set("name", Name);
            if (!styleId.IsNull) p.Set("style", styleId.Handle.ToString());
        }
        internal override void Read(Props p)
        {
            base.Read(p);
            Name = p.Get("name", "");
            if (p.Has("style")) styleId = new ObjectId(db, p.Handle("style"));
        }
        internal static List<Point3d> ParsePoints(string s) => s.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(Props.ParsePt).ToList();
    }

    /// <summary>A TIN surface. Its definition is its own points (point data) and its breakline groups; Rebuild
    /// makes the surface's TIN (the points that volumes are measured on) from the definition again.</summary>
    public class TinSurface : Surface
    {
        internal List<Point3d> points = new List<Point3d>();
        internal List<Point3d> tin = new List<Point3d>();
        public SurfaceDefinitionBreaklines BreaklinesDefinition { get; } = new SurfaceDefinitionBreaklines();

        /// <summary>A new, empty TIN surface in model space of the working drawing.</summary>
        public static ObjectId Create(string surfaceName, ObjectId styleId) => Append(new TinSurface { Name = surfaceName, styleId = styleId });

        public void Rebuild() => tin = points.Concat(BreaklinesDefinition.groups.SelectMany(g => g.points)).ToList();

        internal override void Write(Props p)
        {
            base.Write(p);
            p.Set("points", string.Join(";", points.Select(Props.Pt)));
            if (BreaklinesDefinition.Count > 0) p.Set("breaklines", string.Join("|", BreaklinesDefinition.groups.Select(g => string.Join(";", g.points.Select(Props.Pt)))));
        }
        internal override void Read(Props p)
        {
            base.Read(p);
            points = ParsePoints(p.Get("points", ""));
            foreach (string g in p.Get("breaklines", "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                BreaklinesDefinition.groups.Add(new SurfaceOperationAddBreakline(ParsePoints(g)));
            Rebuild();
        }
    }

    /// <summary>A TIN surface's breakline groups, one for each call that added breaklines.</summary>
    public class SurfaceDefinitionBreaklines
    {
        internal readonly List<SurfaceOperationAddBreakline> groups = new List<SurfaceOperationAddBreakline>();
        public int Count => groups.Count;
        public void RemoveAt(int index) => groups.RemoveAt(index);

        /// <summary>Adds one group holding the vertices of the given lines, arcs and 2D/3D polylines (ends of lines
        /// and arcs, every vertex of a polyline); the four numbers (mid-ordinate, maximum distance, weeding distance
        /// and angle) are taken and not applied. Any other kind of entity throws eInvalidInput and adds nothing.</summary>
        public SurfaceOperationAddBreakline AddStandardBreaklines(ObjectIdCollection entities, double midOrdinate, double maximumDistance, double weedingDistance, double weedingAngle)
        {
            var vertices = new List<Point3d>();
            foreach (ObjectId id in entities)
            {
                switch (id.GetObject(OpenMode.ForRead))
                {
                    case Line l: vertices.Add(l.StartPoint); vertices.Add(l.EndPoint); break;
                    case Arc a: vertices.Add(a.StartPoint); vertices.Add(a.EndPoint); break;
                    case Polyline pl: for (int i = 0; i < pl.NumberOfVertices; i++) vertices.Add(pl.GetPoint3dAt(i)); break;
                    case Polyline3d p3: vertices.AddRange(p3.Vertices.Select(v => v.Position)); break;
                    case DBObject o: throw new AutoCAD.Runtime.Exception(ErrorStatus.InvalidInput, "eInvalidInput: a " + DBObject.KindOf(o.GetType()) + " cannot be a breakline");
                }
            }
            var group = new SurfaceOperationAddBreakline(vertices);
            groups.Add(group);
            return group;
        }
    }

    /// <summary>One group of breaklines: the points it adds to the surface.</summary>
    public class SurfaceOperationAddBreakline
    {
        internal readonly List<Point3d> points;
        internal SurfaceOperationAddBreakline(List<Point3d> points) { this.points = points; }
    }

    /// <summary>A TIN volume surface between a base and a comparison surface; Create and Rebuild measure the
    /// cut and fill between the two surfaces' TINs (stubs/README.md, "Civil surfaces").</summary>
    public class TinVolumeSurface : Surface
    {
        internal ObjectId baseSurface, comparisonSurface;
        internal double cutFactor = 1.0, fillFactor = 1.0;
        private VolumeSurfaceProperties volumes;

        public static ObjectId Create(string surfaceName, ObjectId baseSurface, ObjectId comparisonSurface)
        {
            var surface = new TinVolumeSurface { Name = surfaceName, baseSurface = baseSurface, comparisonSurface = comparisonSurface };
            surface.Rebuild();
            return Append(surface);
        }

        public void Rebuild()
        {
            volumes = VolumeSurfaceProperties.Between(Tin(baseSurface), Tin(comparisonSurface));
            volumes.CutFactor = cutFactor;
            volumes.FillFactor = fillFactor;
        }

        public VolumeSurfaceProperties GetVolumeProperties()
        {
            if (volumes == null) Rebuild();
            return volumes;
        }

        private static List<Point3d> Tin(ObjectId id) => id.IsValid && id.GetObject(OpenMode.ForRead) is TinSurface t ? t.tin : new List<Point3d>();

        internal override void Write(Props p)
        {
            base.Write(p);
            p.Set("base", baseSurface.Handle.ToString());
            p.Set("comparison", comparisonSurface.Handle.ToString());
            p.Set("cut", GetVolumeProperties().UnadjustedCutVolume);
            p.Set("fill", GetVolumeProperties().UnadjustedFillVolume);
            if (cutFactor != 1.0) p.Set("cutfactor", cutFactor);
            if (fillFactor != 1.0) p.Set("fillfactor", fillFactor);
        }
        internal override void Read(Props p)
        {
            base.Read(p);
            baseSurface = new ObjectId(db, p.Handle("base"));
            comparisonSurface = new ObjectId(db, p.Handle("comparison"));
            cutFactor = p.Num("cutfactor", 1.0);
            fillFactor = p.Num("fillfactor", 1.0);
            if (p.Has("cut")) volumes = new VolumeSurfaceProperties { UnadjustedCutVolume = p.Num("cut"), UnadjustedFillVolume = p.Num("fill"), CutFactor = cutFactor, FillFactor = fillFactor };
        }
    }

    /// <summary>Cut and fill between two TINs, measured on a 100 x 100 grid over the overlap of their extents
    /// (stubs/README.md, "Civil surfaces"); net = fill - cut; the adjusted volumes are times the surface's factors.</summary>
    public class VolumeSurfaceProperties
    {
        public double UnadjustedCutVolume { get; internal set; }
        public double UnadjustedFillVolume { get; internal set; }
        public double UnadjustedNetVolume => UnadjustedFillVolume - UnadjustedCutVolume;
        public double AdjustedCutVolume => UnadjustedCutVolume * CutFactor;
        public double AdjustedFillVolume => UnadjustedFillVolume * FillFactor;
        public double AdjustedNetVolume => AdjustedFillVolume - AdjustedCutVolume;
        public double CutFactor { get; internal set; } = 1.0;
        public double FillFactor { get; internal set; } = 1.0;

        internal static VolumeSurfaceProperties Between(List<Point3d> baseTin, List<Point3d> comparisonTin)
        {
            var v = new VolumeSurfaceProperties();
            if (baseTin.Count == 0 || comparisonTin.Count == 0) return v;
            double x0 = Math.Max(baseTin.Min(q => q.X), comparisonTin.Min(q => q.X)), x1 = Math.Min(baseTin.Max(q => q.X), comparisonTin.Max(q => q.X));
            double y0 = Math.Max(baseTin.Min(q => q.Y), comparisonTin.Min(q => q.Y)), y1 = Math.Min(baseTin.Max(q => q.Y), comparisonTin.Max(q => q.Y));
            if (x1 <= x0 || y1 <= y0) return v;
            const int n = 100;
            double dx = (x1 - x0) / n, dy = (y1 - y0) / n;
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                {
                    double x = x0 + (i + 0.5) * dx, y = y0 + (j + 0.5) * dy;
                    double d = (Elevation(comparisonTin, x, y) - Elevation(baseTin, x, y)) * dx * dy;
                    if (d > 0) v.UnadjustedFillVolume += d; else v.UnadjustedCutVolume -= d;
                }
            return v;
        }

        /// <summary>The elevation of the TIN point nearest to (x, y) in plan (the first of equals).</summary>
        private static double Elevation(List<Point3d> tin, double x, double y)
        {
            Point3d best = tin[0];
            double bestDistance = double.MaxValue;
            foreach (Point3d q in tin)
            {
                double d = (q.X - x) * (q.X - x) + (q.Y - y) * (q.Y - y);
                if (d < bestDistance) { bestDistance = d; best = q; }
            }
            return best.Z;
        }
    }
}
