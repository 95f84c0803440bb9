/*
 * Places a water service from two user picks: a meter reference point and a point on the lot line.
 * It draws a service line from an offset meter position to a tap on the water main, inserts the
 * meter block and writes a station label. Offsets and the fallback service length come from
 * CsRegistry. GetWaterMainTapLocation tests a 100-unit probe from the service start against the
 * lines and arcs that FilterSelectionSet returns from layer C-WATR-PIPE. It falls back to a point
 * at the registry length when nothing is hit.
 */
using System;
using System.Windows.Forms;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;


namespace CS
{
    class CsWater
    {

        public static string sMessage001 = "This method or operation has not yet been implemented.";
        public static string sMessage002 = "\n";
        public static string sMessage003 = "\nASE now connected to Civil 3D database.\n";
        public static int iAlignmentsCount = 0;
        public static int iSitesCount = 0;
        public static int iSurfacesCount = 0;

        //--------

        public static void WaterServiceCreation()
            {

            // The longitudinal offset moves the label along the lot line; lateral offsets run
            // along the service direction.
            double dLabelOffsetLongitudinal = Convert.ToDouble(CsRegistry.GetWaterLabelOffsetLongitudinal());
            double dLabelOffsetLateral = Convert.ToDouble(CsRegistry.GetWaterLabelOffsetLateral());
            
            Point3d pRefMeterPoint = CsInquiry.GetPointFromUser("\nSelect meter REFERENCE point: >>");
            Point2d pRefMeterPoint2d = new Point2d(pRefMeterPoint.X, pRefMeterPoint.Y);

            Point3d pLotLineAnglePick = CsInquiry.GetPointFromUser("\nSelect a point ON the LOT LINE: >>");
            Point2d pLotLineAnglePick2d = new Point2d(pLotLineAnglePick.X, pLotLineAnglePick.Y);

            string sMeterBlockName = "Water.Meter";
            // Adding a quarter turn to the lot line angle gives the service direction; for
            // example, a lot line at 0 radians gives a service heading of π/2.
            double dRefLotLineAngle = CsInquiry.AngleFromXAxis(pRefMeterPoint2d, pLotLineAnglePick2d);
            double dServiceLineAngle = dRefLotLineAngle + Math.PI / 2;
            
            double dMeterOffset = Convert.ToDouble(CsRegistry.GetWaterServiceLineOffset());
            double dMeterLabelLofOffset = Convert.ToDouble(CsRegistry.GetWaterLabelOffsetLateral());

            //create the service line
            Point3d pServiceStart = new Point3d(
                    pRefMeterPoint.X + dMeterOffset * Math.Cos(dServiceLineAngle),
                    pRefMeterPoint.Y + dMeterOffset * Math.Sin(dServiceLineAngle),
                    0);

            //create the service text
            Point3d pServiceTextStart = new Point3d(
                    pRefMeterPoint.X + dMeterLabelLofOffset * Math.Cos(dServiceLineAngle) + dLabelOffsetLongitudinal * Math.Cos(dRefLotLineAngle),
                    pRefMeterPoint.Y + dMeterLabelLofOffset * Math.Sin(dServiceLineAngle) + dLabelOffsetLongitudinal * Math.Sin(dRefLotLineAngle),
                    0);

            //find the main
            Point3d pServiceStop = GetWaterMainTapLocation(pServiceStart, dRefLotLineAngle);

            //create object for annotation scale
            double annoScaleValue = 0.1 * (1 / Convert.ToDouble(Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("CANNOSCALEVALUE")));

            //create label
            string[] dPointStationOffset = null;
            // The tap point, not the meter, sets the station in the label.
            dPointStationOffset = CivilDotNet.csGetClosestStationOffset(pServiceStop);
            string sWaterStationLabel = CsDataFormatting.csArrayToStation(dPointStationOffset);
            
            // The meter block sits at the service start, rotated to the lot line angle, on the
            // service line's layer.
            CsObjectCreation.DrawLine2d(pServiceStart, pServiceStop, "C-WATR-SERV");
            ObjectId objectId001 = CsObjectCreation.InsertBlock(sMeterBlockName, pServiceStart, dRefLotLineAngle, 1, 1, 1, "C-WATR-SERV");
            // The size value is 0.1 divided by CANNOSCALEVALUE; for example, a scale value of
            // 0.025 gives 4.
            CsObjectCreation.CsCreateSingleLineText(pServiceTextStart, dRefLotLineAngle, annoScaleValue, sWaterStationLabel, "Standard", "C-WATR-STAN");
            }

        /// <summary>
        /// Returns the last intersection found along a probe opposite to the given angle, or a
        /// fallback point at the registry service length.
        /// </summary>
        public static Point3d GetWaterMainTapLocation(Point3d pServiceStart, double dAngleReference)
            {
            double dAngle;
            Point3d pResult, pMainTapLocation = CsGeometrics.pInvalidPoint;

            // Reverses the angle by half a turn, keeping an angle in [0, 2π) within that range;
            // for example, 0.5 gives about 3.64 and 4.0 gives about 0.86.
            if (dAngleReference < Math.PI)
                dAngle = dAngleReference + Math.PI;
            else
                dAngle = dAngleReference - Math.PI;

            // The probe is fixed at 100 units, so a main farther from the service start is not
            // found here.
            double length = 100;
            Point3d pEndPoi = CsGeometrics.csGetPoint2dAtAngleAndDistance(pServiceStart, dAngle, length);

            SelectionSet acSSet;
            acSSet = CsSelection.FilterSelectionSet();

            Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;

            // The document is locked before its objects are opened, and they are opened for read
            // only.
            using (DocumentLock acLckDocCur = acDoc.LockDocument())
                {
                using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                    {
                    foreach (ObjectId acObjId in acSSet.GetObjectIds())
                        {
                        DBObject obj = acTrans.GetObject(acObjId, OpenMode.ForRead);

                        // Did I select a Line?
                        Line line = obj as Line;
                        if (line != null)
                            {
                            Point3d pLineStart = line.StartPoint;
                            Point3d pLineEnd = line.EndPoint;
                            pResult = CsGeometrics.IntersectionLineLine(pServiceStart, pEndPoi, pLineStart, pLineEnd);

                            // A missing intersection comes back as pInvalidPoint, detected by its
                            // Z. Each later hit overwrites an earlier one, so the last main in the
                            // set wins.
                            if (pResult.Z != CsGeometrics.pInvalidPoint.Z)
                                {
                                pMainTapLocation = pResult;
                                }
                            line.Dispose();
                            }
                        else
                            {
                            
                            // Did I select an Arc?
                            Arc arc = obj as Arc;
                            if (arc != null)
                                {
                                Point3d pArcPoint = arc.Center;
                                Point3d pArcStart = arc.StartPoint;
                                Point3d pArcEnd = arc.EndPoint;

                                double dRadius = arc.Radius;
                                // Atan2 gives angles in (-π, π]. When the start angle exceeds the
                                // end, the arc crosses the ±π direction, so 2π is added to the end
                                // angle; for example, start 3.0 with end -3.0 makes the end about
                                // 3.28.
                                double dArcAngleStart = Math.Atan2((pArcStart.Y - pArcPoint.Y), (pArcStart.X - pArcPoint.X));
                                double dArcAngleEnd = Math.Atan2((pArcEnd.Y - pArcPoint.Y), (pArcEnd.X - pArcPoint.X));
                                if (dArcAngleStart > dArcAngleEnd)
                                    {
                                    dArcAngleEnd = dArcAngleEnd + 2 * Math.PI;
                                    }

                                pResult = CsGeometrics.IntersectionLineArc(
                                    pArcPoint, 
                                    dRadius, 
                                    dArcAngleStart, 
                                    dArcAngleEnd, 
                                    pServiceStart, 
                                    pEndPoi);

                                if (pResult.Z != CsGeometrics.pInvalidPoint.Z)
                                    {
                                    pMainTapLocation = pResult;
                                    }
                                arc.Dispose();
                                }
                            }

                        obj.Dispose();
                        } // for
                    acTrans.Dispose();
                    }
                }

            //if no main found, create it at the closest length
            if (pMainTapLocation == CsGeometrics.pInvalidPoint)
                {
                // With no hit, the tap is placed along the probe direction at the registry service
                // line length.
                pMainTapLocation = CsGeometrics.csGetPoint2dAtAngleAndDistance(
                    pServiceStart, 
                    dAngle, 
                    Convert.ToDouble(CsRegistry.GetWaterServiceLineLength()));
                }

            return pMainTapLocation;
            }
        } //Main
    } //Namespace
