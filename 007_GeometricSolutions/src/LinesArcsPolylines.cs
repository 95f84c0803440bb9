/*
 * Exposes three AutoCAD Lisp-callable functions: a point-coincidence test, an arc midpoint and an
 * angle reduction. Each reads its inputs by position from a ResultBuffer of typed values and
 * answers with a new ResultBuffer. The coincidence test delegates to the static Euclidean distance
 * helper, while the other two compute their results directly. Each function checks the argument
 * count first. When too few arrive, it prints an error to the active document's editor and hands
 * back the incoming buffer instead of a result.
 */
using System;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using RTMATH = System.Math;
using ACAD = Autodesk.AutoCAD.DatabaseServices;
using ACCORE = Autodesk.AutoCAD.ApplicationServices.Core;

namespace GeometricSolutions
{
    public class LinesArcsPolylines{
        /// <summary>
        /// Writes a start banner to the command line of whichever document is active at call time.
        /// </summary>
        static void DotNetActivityMessageBegin()
        {
            Editor ed = ACCORE.Application.DocumentManager.MdiActiveDocument.Editor;
            ed.WriteMessage("\n[***DotNet: Running...***]\n");
        }
        static void DotNetActivityMessageEnd()
        {
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            ed.WriteMessage("\n[***DotNet: Done!***]\n");
        }

        #region ACAD Lisp

        [LispFunction("CoordinatesAreCoincident")]
        public static ResultBuffer CoordinatesAreCoincident(ResultBuffer LispArguments)
        {
            // A null buffer is counted as empty, so a call with no arguments reports zero instead
            // of throwing.
            int lngArgsLength = (LispArguments ?? new ResultBuffer()).AsArray().Length;

            if (lngArgsLength < 2)
            {
                Editor ed = ACCORE.Application.DocumentManager.MdiActiveDocument.Editor;
                ed.WriteMessage("\nERROR: Invalid number of Lisp arguments passed to C#.net.\n"
                                       + "Found: '" +
                                       lngArgsLength.ToString() + "' argument.");

                // Returns the input unchanged, which is null when Lisp passed nothing.
                return LispArguments;
            }

            Autodesk.AutoCAD.DatabaseServices.ResultBuffer resbuffreturn = null;
            Point3d p3Coordinate1, p3Coordinate2;
            double dblTol;

            //Get the arguments passed
            p3Coordinate1 = (Point3d)((TypedValue)LispArguments.AsArray().GetValue(0)).Value;
            p3Coordinate2 = (Point3d)((TypedValue)LispArguments.AsArray().GetValue(1)).Value;

            // Only exactly three arguments supply a tolerance; four or more fall back to the
            // default.
            if (LispArguments.AsArray().Length == 3)
            {
                dblTol = (double)((TypedValue)LispArguments.AsArray().GetValue(2)).Value;
            }
            else
            {
                dblTol = 1e-3;
            }


            double dblDistance;

            dblDistance = GeometricSolutions.LinesArcsPolylines.DistanceAse(p3Coordinate1, p3Coordinate2);

            // A distance equal to the tolerance counts as coincident: (0,0,0) and (0,0,0.001) with
            // the default give 0.001 <= 0.001, so the result is T.
            if (dblDistance <= dblTol)
            {
                // T_atom and Nil map to Lisp T and nil, so the caller can test the result directly
                // in an if.
                resbuffreturn = new Autodesk.AutoCAD.DatabaseServices.ResultBuffer(new TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.T_atom));
            }
            else
            {
                resbuffreturn = new Autodesk.AutoCAD.DatabaseServices.ResultBuffer(new TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Nil));
            }
            
            return resbuffreturn;
        }

        public static double DistanceAse(Point3d dPoint1, Point3d dPoint2)
        {
            double x1, y1, z1, x2, y2, z2;

            x1 = dPoint1.X;
            y1 = dPoint1.Y;
            z1 = dPoint1.Z;
            x2 = dPoint2.X;
            y2 = dPoint2.Y;
            z2 = dPoint2.Z;

            return System.Math.Sqrt(System.Math.Pow((dPoint2.X - dPoint1.X), 2) +
                             System.Math.Pow((dPoint2.Y - dPoint1.Y), 2) +
                             System.Math.Pow((dPoint2.Z - dPoint1.Z), 2));
        }
        [LispFunction("ArcGetMidpoint")]
        public ResultBuffer ArcGetMidpoint(ResultBuffer LispArguments)
        {
            // Eight positional arguments are expected and read by index below: centre, two points,
            // radius, start angle, end angle, swept angle and one more value.
            if ((LispArguments ?? new ResultBuffer()).AsArray().Length < 8)
            {
                Editor ed = ACCORE.Application.DocumentManager.MdiActiveDocument.Editor;
                ed.WriteMessage("\nERROR: No enough arguments passed to C#.net.\n"
                                       + "Found: '" +
                                       (LispArguments ?? new ResultBuffer()).AsArray().Length.ToString() + "' arguments.");

                return LispArguments;
            }

            ResultBuffer resbuffreturn = null;

            var tempLispArray = LispArguments.AsArray();

            Point3d p3CentroCirculo = (Point3d)((TypedValue)tempLispArray.GetValue(0)).Value;
            Point3d p3PuntoTangencia1 = (Point3d)((TypedValue)tempLispArray.GetValue(1)).Value;
            Point3d p3PuntoTangencia2 = (Point3d)((TypedValue)tempLispArray.GetValue(2)).Value;
            double dblDistance = (double)((TypedValue)tempLispArray.GetValue(3)).Value;
            double dblStart = (double)((TypedValue)tempLispArray.GetValue(4)).Value;
            double dblEnd = (double)((TypedValue)tempLispArray.GetValue(5)).Value;
            double dblBulgeAngle = (double)((TypedValue)tempLispArray.GetValue(6)).Value;
            double dblThickness = (double)((TypedValue)tempLispArray.GetValue(7)).Value;

            // The midpoint lies half the swept angle past the start. Start 0, swept π, radius 2
            // and centre (1,1) give angle π/2 and point (1,3,0).
            double dblMidpointAngle = dblStart + dblBulgeAngle / 2;
            double tempDblX = p3CentroCirculo.X + dblDistance * RTMATH.Cos(dblMidpointAngle);
            double tempDblY = p3CentroCirculo.Y + dblDistance * RTMATH.Sin(dblMidpointAngle);

            // Z is set to 0 whatever the centre's Z is, so the point lies in the XY plane.
            var p3MidPointArc = new Point3d(tempDblX, tempDblY, 0);

            resbuffreturn = new ResultBuffer(new TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Point3d, p3MidPointArc));
            return (resbuffreturn);
        }

        [LispFunction("AngleNormalize")]
        public ResultBuffer AngleNormalize(ResultBuffer LispArguments)
        {
            var tempLispArray = (LispArguments ?? new ResultBuffer()).AsArray();
            ResultBuffer resbuffreturn = null;
            double dblRadsAngle;

            if (tempLispArray.Length == 0)
            {
                Editor ed = ACCORE.Application.DocumentManager.MdiActiveDocument.Editor;
                ed.WriteMessage("\nERROR: No Lisp arguments passed to C#.net!");

                return LispArguments;
            }

            dblRadsAngle = (double)((TypedValue)tempLispArray.GetValue(0)).Value;

            // Subtracts or adds full turns until the angle lies within [-2π, 2π]. Negative angles
            // already above -2π are left as they are. For example, 7 becomes about 0.717 and -7
            // becomes about -0.717, while -1 stays -1 and exactly 2π is returned unchanged.
            while (dblRadsAngle > (2 * System.Math.PI) || dblRadsAngle < 0 && System.Math.Abs(dblRadsAngle) > (2 * System.Math.PI))
            {
                // check for negative angles
                if (dblRadsAngle < 0)
                {
                    dblRadsAngle += (2 * System.Math.PI);
                }
                else
                {
                    // shorten the angle
                    dblRadsAngle -= (2 * System.Math.PI);
                }
            }

            // The reduced angle goes back to Lisp as a real.
            resbuffreturn = new ResultBuffer(new TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Double, dblRadsAngle));
            return resbuffreturn;
        }
        #endregion // ACAD Lisp API
    }
}
