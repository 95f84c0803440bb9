/*
 * Reads summary information from the active Civil 3D drawing and offers small input helpers. The
 * Civil3dInfo command counts the alignments, sites and surfaces and keeps the counts in static
 * fields, which hold their values until the next run. It prints the counts unless a registry
 * setting read through CsRegistry asks for silence. AngleFromXAxis and GetPointFromUser are
 * standalone helpers for angles and picked points.
 */
using System;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;

namespace CS
{
    class CsInquiry
    {
        public static string sMessage001 = "This method or operation has not yet been implemented.";
        public static string sMessage002 = "\n";
        public static string sMessage003 = "\nASE now connected to Civil 3D database.\n";

        public static int iAlignmentsCount = 0;
        public static int iSitesCount = 0;
        public static int iSurfacesCount = 0;

        public void Initialize()
        {
            Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(sMessage003);
            throw new System.Exception(sMessage002);
        }

        public void Terminate()
        {
            throw new System.Exception(sMessage001);
        }


        [CommandMethod("Civil3dInfo", CommandFlags.Modal)]
        public static void Civil3dInfo()
        {
            CivilDocument civilDoc = CivilApplication.ActiveDocument;
            int alignments = civilDoc.GetAlignmentIds().Count;
            int sites = civilDoc.GetSiteIds().Count;
            int surfaces = civilDoc.GetSurfaceIds().Count;
            string sMessage = String.Format("\nThis drawing contains {0} alignments, {1} sites and {2} surfaces.\n", alignments, sites, surfaces);
            iAlignmentsCount = alignments;
            iSitesCount = sites;
            iSurfacesCount = surfaces;

            // Only a value of 0 prints the message, and any other value suppresses it. The counts
            // above are stored either way.
            if (CsRegistry.SilentRegKeyValueGet() == 0)    Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(sMessage);
        }

        public static double AngleFromXAxis(Point2d point1, Point2d point2)
        {
            // Returns the angle in radians of the vector from point1 to point2, measured from +X,
            // so (0,0) to (0,1) gives pi/2.
            return point1.GetVectorTo(point2).Angle;
        }

        public static Point3d GetPointFromUser(string sMessage)
        {
            Document oDocument = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            PromptPointResult PPRResult;
            PromptPointOptions PPOPointPick = new PromptPointOptions(sMessage);
            PPRResult = oDocument.Editor.GetPoint(PPOPointPick);
            Point3d PPPoint = PPRResult.Value;
            
            // Cancel returns the origin, which a caller cannot tell apart from a real pick at the
            // origin. Other statuses fall through and return Value as it is.
            if (PPRResult.Status == PromptStatus.Cancel)    return new Point3d(0, 0, 0);
            return PPRResult.Value;
        }
    }
}
