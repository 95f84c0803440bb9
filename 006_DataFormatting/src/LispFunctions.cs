/*
 * Exposes three functions to AutoLISP, each taking its arguments as a ResultBuffer, unpacking them
 * into an array of TypedValues and returning a new buffer that holds one result. Two of them
 * convert angles between degrees and radians. The third places a point at a radius from a center
 * along an angle built from its arguments. Each checks the argument count first; on failure it
 * writes an error to the active document's command line and hands the input buffer back unchanged.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Exception = Autodesk.AutoCAD.Runtime.Exception;
using Autodesk.AutoCAD.EditorInput;

namespace DataFormatting
{
    public class LispFunctions
    {
        static void DotNetActivityMessageBegin()
        {
            Editor oEditor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            oEditor.WriteMessage("\n[***DotNet: Running...***]\n");
        }
        static void DotNetActivityMessageEnd()
        {
            Editor oEditor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            oEditor.WriteMessage("\n[***DotNet: Done!***]\n");
        }
        [LispFunction("Unnamed")]
        public ResultBuffer Unnamed(ResultBuffer LispArguments)
        {
            // A call with no arguments can arrive as a null buffer, so it is replaced by an empty
            // one, which lets the Length check run instead of throwing.
            Array MyArguments = (LispArguments ?? new ResultBuffer()).AsArray();
            ResultBuffer mResBuf = null;
            if (MyArguments.Length != 8)
            {
                Editor oEditor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                oEditor.WriteMessage("\nERROR: Invalid number of Lisp arguments passed to C#.net.\nFound: '" + MyArguments.Length.ToString() + "' arguments.");
                // The caller gets its own arguments back rather than a result, or nil when none
                // were passed.
                return LispArguments;
            }
            else
            {
                // Arguments must come in this order: three points, then five numbers. A value of
                // another type at a point position throws an invalid cast.
                Point3d centerPoint = (Point3d)((TypedValue)MyArguments.GetValue(0)).Value;
                Point3d linePoint = (Point3d)((TypedValue)MyArguments.GetValue(1)).Value;
                Point3d circlePoint = (Point3d)((TypedValue)MyArguments.GetValue(2)).Value;
                double arcRadiusInFt = Convert.ToDouble(((TypedValue)MyArguments.GetValue(3)).Value);
                double lineAngleInRadians = Convert.ToDouble(((TypedValue)MyArguments.GetValue(4)).Value);
                double circleStartAngleInRadians = Convert.ToDouble(((TypedValue)MyArguments.GetValue(5)).Value);
                double circleEndAngleInRadians = Convert.ToDouble(((TypedValue)MyArguments.GetValue(6)).Value);
                double circleDeltaAngleInRadians = Convert.ToDouble(((TypedValue)MyArguments.GetValue(7)).Value);

                // Example: line angle 0 and end angle π give π/2. With radius 10 about center
                // (0,0), the next two lines yield (0,10).
                double circleMidAngleInRadians = lineAngleInRadians + (circleEndAngleInRadians / 2);
                double theX2change = centerPoint.X + (arcRadiusInFt * System.Math.Cos(circleMidAngleInRadians));
                double theY2change = centerPoint.Y + (arcRadiusInFt * System.Math.Sin(circleMidAngleInRadians));

                // Z is always 0, whatever the center point's Z.
                Point3d anotherPoint = new Point3d(theX2change, theY2change, 0);

                mResBuf = new ResultBuffer(
                    new TypedValue((Int32)LispDataType.Point3d, anotherPoint)
                );
            }

            return mResBuf;
        }
        [LispFunction("DegreesToRadians")]
        public ResultBuffer DegreesToRadians(ResultBuffer LispArguments)
        {
            Array MyArguments = (LispArguments ?? new ResultBuffer()).AsArray();
            ResultBuffer mResBuf = null;

            double radians = 0.0;
            double degrees = 0.0;

            // Only an empty call is rejected. Any arguments beyond the first are ignored.
            if (MyArguments.Length == 0)
            {
                Editor oEditor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                oEditor.WriteMessage("\nERROR: No Lisp arguments passed to C#.net!");
                return LispArguments;
            }
            else
            {
                degrees = Convert.ToDouble(((TypedValue)MyArguments.GetValue(0)).Value);
                // Example: 90 degrees gives π × 0.5 ≈ 1.5708 radians.
                radians = System.Math.PI * (degrees / 180);


                // The result is tagged as a LISP real, so the caller receives a plain number.
                mResBuf = new ResultBuffer(
                   new TypedValue((Int32)LispDataType.Double, radians)
               );
            }

            return mResBuf;
        }

        [LispFunction("RadiansToDegrees")]
        public ResultBuffer RadiansToDegrees(ResultBuffer LispArguments)
        {
            Array MyArguments = (LispArguments ?? new ResultBuffer()).AsArray();
            ResultBuffer mResBuf = null;

            double radians = 0.0;
            double degrees = 0.0;

            if (MyArguments.Length == 0)
            {
                Editor oEditor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                oEditor.WriteMessage("\nERROR: No Lisp arguments passed to C#.net!");
                return LispArguments;
            }
            else
            {
                radians = Convert.ToDouble(((TypedValue)MyArguments.GetValue(0)).Value);
                // Example: π radians gives 180 × 1 = 180 degrees.
                degrees = 180 * (radians / System.Math.PI);


                mResBuf = new ResultBuffer(
                   new TypedValue((Int32)LispDataType.Double, degrees)
               );
            }

            return mResBuf;
        }
    }
}
