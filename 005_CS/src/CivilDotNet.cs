/*
 * Reads Civil 3D objects from the active drawing for a command and for helper calls. Each helper
 * asks the active Civil document for object ids and opens them read-only in a transaction it
 * starts and disposes without committing. It then picks the alignment nearest a point or shows
 * names in message boxes. Civil3dInfo reports counts directly from the id collections and stores
 * them in static fields that persist for the session. It prints its message only when the registry
 * value read through CsRegistry is 0.
 */
using System;
using System.Windows.Forms;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.ApplicationServices;
using Autodesk.AutoCAD.Geometry;

//-----------------Change "CS" to the name of your project------------------ 
namespace CS
{
    //---------------Change "Class1" to the name of your class---------------

    public class CivilDotNet
    { 
		/// <summary>
		/// sMessage003 is printed by Initialize, and sMessage001 is the text that Terminate throws.
		/// </summary>
		public static string sMessage001 = "This method or operation has not yet been implemented.";
        public static string sMessage002 = "\n";
        public static string sMessage003 = "\nToolkit is now connected to the Civil 3D database!\n";

        public static int iAlignmentsCount = 0;
        public static int iSitesCount = 0;
        public static int iSurfacesCount = 0;

		public void Initialize()
		{
			Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(sMessage003);
		}

		/// <summary>
		/// Always throws, so any caller must expect an exception that carries sMessage001.
		/// </summary>
		public void Terminate()
		{
			throw new System.Exception(sMessage001);
		}

		//----------------------------------------------------//
        // Method for determining Alignments, Sites and Surfaces
        // in a Civil 3D drawing using the Civil DotNet library
        //----------------------------------------------------//
        [CommandMethod("Civil3dInfo")]
        public static void Civil3dInfo()
        {
            Autodesk.Civil.ApplicationServices.CivilDocument acCurDoc =
                Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;

            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection alignmentIds =
                acCurDoc.GetAlignmentIds();

            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection siteIds =
                acCurDoc.GetSiteIds();

            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection surfaceIds =
                acCurDoc.GetSurfaceIds();

            string str =
                string.Format(
                "\nThis drawing contains {0} alignments, " +
                "{1} sites and {2} surfaces.\n", alignmentIds.Count,
                siteIds.Count, surfaceIds.Count);

            iAlignmentsCount = alignmentIds.Count;
            iSitesCount = siteIds.Count;
            iSurfacesCount = surfaceIds.Count;

            // The counts are stored before this check, so they are updated even when the message
            // is suppressed.
            if (CsRegistry.SilentRegKeyValueGet() == 0) Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(str);
        }

        //----------------------------------------------------//
        // Method for acquiring Station and Offset Information
        // from within a Civil 3D drawing using the Civil DotNet library
        //----------------------------------------------------//
        public static string[] csGetClosestStationOffset(Point3d pLocation)
        {
            // Element 0 receives the station and element 1 the offset, both as text.
            string[] astrStationOffset = new string[2];

            // Get the database for the current drawing, then
            // get the IDs of all the alignments in the drawing
            Autodesk.Civil.ApplicationServices.CivilDocument oDocument =
                Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection alignmentIds =
                oDocument.GetAlignmentIds();

            // Now open the Alignments
            double currentStation = 0.0;
            double currentOffset = 0.0;
            double currentBestStation = 0.0;
            // Acts as the starting best offset. An alignment is kept only if its absolute offset
            // is below 99999, and when none qualifies the result is "0" and "99999".
            double currentBestOffset = 99999.0;

            // The transaction is disposed without Commit; nothing is modified, so aborting on
            // dispose loses nothing.
            using (Autodesk.AutoCAD.DatabaseServices.Transaction myT =
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId alignmentId in alignmentIds)
                {
                    Autodesk.Civil.DatabaseServices.Alignment alignment =
                        myT.GetObject(alignmentId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead)
                        as Autodesk.Civil.DatabaseServices.Alignment;
                    string sAlignmentName = alignment.Name;

                    // An alignment whose lookup throws is skipped, and the search goes on with the
                    // next one.
                    try
                    {
                        // Projects the point onto the alignment and writes its station and signed
                        // offset into the two ref variables.
                        alignment.StationOffset(pLocation.X, pLocation.Y, ref currentStation, ref currentOffset);
                        // Comparing absolute values finds the nearest alignment on either side
                        // while keeping the sign. For example, offset -12.5 at station 140 and
                        // offset 30 at station 80 give station 140 and offset -12.5.
                        if (Math.Abs(currentOffset) < Math.Abs(currentBestOffset))
                        {
                            currentBestStation = currentStation;
                            currentBestOffset = currentOffset;
                        }
                    }
                    catch
                    {
                        // Station Lookup Failed Do Nothing And Proceed
                    }
                }
            }

            // Convert.ToString uses the current culture, so the decimal separator follows system
            // settings.
            astrStationOffset[0] = Convert.ToString(currentBestStation);
            astrStationOffset[1] = Convert.ToString(currentBestOffset);
            return astrStationOffset;
            // Return the results
        }

        //----------------------------------------------------//
        // Method for acquiring the name of an alignment from within a Civil 3D drawing using the Civil DotNet library
        //----------------------------------------------------//
        public static void csAlignmentsListNames()
        {
            Autodesk.Civil.ApplicationServices.CivilDocument oDocument =
                Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection alignmentIds =
                oDocument.GetAlignmentIds();

            // Each alignment opens a modal message box, so the loop waits for the user at every
            // name; a drawing with 20 alignments shows 20 dialogs in turn.
            using (Autodesk.AutoCAD.DatabaseServices.Transaction myT =
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId alignmentId in alignmentIds)
                {
                    Autodesk.Civil.DatabaseServices.Alignment alignment =
                        myT.GetObject(alignmentId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead)
                        as Autodesk.Civil.DatabaseServices.Alignment;
                    string sAlignmentName = alignment.Name;
                    MessageBox.Show("ALIGNMENT NAME = " + sAlignmentName);
                }
            }
        }

        //----------------------------------------------------//
        // Method for acquiring the name of a surface from within a Civil 3D drawing using the Civil DotNet library
        //----------------------------------------------------//
        public static void csSurfacesListNames()
        {
            Autodesk.Civil.ApplicationServices.CivilDocument oDocument =
                Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection surfaceIds =
                oDocument.GetSurfaceIds();

            // Follows the same pattern as csAlignmentsListNames, applied to surfaces: one
            // read-only transaction and one modal dialog per surface name.
            using (Autodesk.AutoCAD.DatabaseServices.Transaction myT =
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId surfaceId in surfaceIds)
                {
                    Autodesk.Civil.DatabaseServices.Surface surface =
                        myT.GetObject(surfaceId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead)
                        as Autodesk.Civil.DatabaseServices.Surface;
                    string sSurfaceName = surface.Name;
                    MessageBox.Show("SURAFCE NAME = " + sSurfaceName);
                }
            }
        }
    }
}
