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
        public double StartingStation => 0;
        public double EndingStation { get { double l = 0; for (int i = 1; i < vertices.Count; i++) l += vertices[i - 1].DistanceTo(vertices[i]); return l; } }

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
        internal override void Write(Props p) { base.Write(p); p.Set("name", Name); }
        internal override void Read(Props p) { base.Read(p); Name = p.Get("name", ""); }
    }

    /// <summary>A TIN surface: its points.</summary>
    public class TinSurface : Surface
    {
        internal List<Point3d> points = new List<Point3d>();
        internal override void Write(Props p) { base.Write(p); p.Set("points", string.Join(";", points.Select(Props.Pt))); }
        internal override void Read(Props p)
        {
            base.Read(p);
            points = p.Get("points", "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(Props.ParsePt).ToList();
        }
    }
}
