using System;
using System.Linq;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace acObjectCreation
{
    public class LispEntityCreator
    {
        /* Adds a Circle from LISP
         * Takes two LISP arguments : point and radius
         */
        [LispFunction("aseCircle")]
        public ResultBuffer aseCircle(ResultBuffer LispArguments)
        {
            Array LispArray = LispArguments.AsArray();

            //Get the arguments

            Point3d Center = (Point3d)((TypedValue)LispArray.GetValue(0)).Value;
            double Radius = Convert.ToDouble(((TypedValue)LispArray.GetValue(1)).Value);

            //Submit to function

            ObjectId ReturnId = AddCircle(Center, Radius);

            //Return to LISP
            TypedValue[] ReturnValue = new TypedValue[] { new TypedValue((int)LispDataType.ObjectId, ReturnId) };
            return new ResultBuffer(ReturnValue);
        } // Close aseCircle


        /* Add a circle to the Model Space */
        public static ObjectId AddCircle(Point3d Center, double Radius)
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            Database acCurDB = acDoc.Database;
            using (Transaction acTrans = acCurDB.TransactionManager.StartTransaction())
            {
                // Get the block table
                BlockTable acBlkTbl;
                acBlkTbl = acTrans.GetObject(acCurDB.BlockTableId, OpenMode.ForRead) as BlockTable;

                // Get the model space block record
                BlockTableRecord acBlkTblRec;
                acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                // Create the circle
                Circle acCirc = new Circle();
                acCirc.SetDatabaseDefaults();
                acCirc.Center = new Point3d(Center.X, Center.Y, Center.Z);
                acCirc.Radius = Radius;

                //Add the circle to the block table record
                acBlkTblRec.AppendEntity(acCirc);
                acTrans.AddNewlyCreatedDBObject(acCirc, true);

                acTrans.Commit();

                //Get the new Circle's Object ID
                ObjectId acObjId = acCirc.ObjectId;

                //Return the Object ID
                return acObjId;
            } // close DB transaction
        } // close AddCircle



        /* Create an Arc from LISP
         *  Takes Four Arguments: Center, Radius, Start Angle, End Angle
         */
        [LispFunction("aseArc")]
        public ResultBuffer aseArc(ResultBuffer LispArguments)
        {
            Array LispArray = LispArguments.AsArray();

            //Get the arguments

            Point3d Center = (Point3d)((TypedValue)LispArray.GetValue(0)).Value;
            double Radius = Convert.ToDouble(((TypedValue)LispArray.GetValue(1)).Value);
            double StartAngle = Convert.ToDouble(((TypedValue)LispArray.GetValue(2)).Value);
            double EndAngle = Convert.ToDouble(((TypedValue)LispArray.GetValue(3)).Value);

            //Submit to function

            ObjectId ReturnId = AddArc(Center, Radius, StartAngle, EndAngle);

            //Return to LISP
            TypedValue[] ReturnValue = new TypedValue[] { new TypedValue((int)LispDataType.ObjectId, ReturnId) };
            return new ResultBuffer(ReturnValue);
        } // Close aseArc


        /* Add an Arc to the Model Space */
        public static ObjectId AddArc(Point3d Center, double Radius, double AngleStart, double AngleEnd)
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            Database acCurDB = acDoc.Database;
            using (Transaction acTrans = acCurDB.TransactionManager.StartTransaction())
            {
                // Get the block table
                BlockTable acBlkTbl;
                acBlkTbl = acTrans.GetObject(acCurDB.BlockTableId, OpenMode.ForRead) as BlockTable;

                // Get the model space block record
                BlockTableRecord acBlkTblRec;
                acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                // Create the arc
                Arc acArc = new Arc(Center, Radius, AngleStart, AngleEnd);
                acArc.SetDatabaseDefaults();

                //Add the arc to the block table record
                acBlkTblRec.AppendEntity(acArc);
                acTrans.AddNewlyCreatedDBObject(acArc, true);

                acTrans.Commit();

                //Get the new Arc's Object ID
                ObjectId acObjId = acArc.ObjectId;

                //Return the Object ID
                return acObjId;
            } // close DB transaction
        } // close AddArc


        /* Create a Line. This takes 2 values - start and end points
         *  When attempting to send a "point" in LISP (different from a 3DPoint)
         *  This function will fail. Send a 3DPoints
         */
        [LispFunction("aseAddLine")]
        public ResultBuffer aseAddLine(ResultBuffer LispArguments)
        {
            //Get the arguments

            Array LispArray = LispArguments.AsArray();
            Point3d ptStart = (Point3d)((TypedValue)LispArray.GetValue(0)).Value;
            Point3d ptEnd = (Point3d)((TypedValue)LispArray.GetValue(1)).Value;

            ObjectId ReturnId = AddLine(ptStart, ptEnd);

            //Return to LISP
            TypedValue[] ReturnValue = new TypedValue[] 
                    {new TypedValue((int)LispDataType.ObjectId, ReturnId)};

            return new ResultBuffer(ReturnValue);
        } // Close aseAddLine

        /* Add a line to the Model Space */
        public static ObjectId AddLine(Point3d ptStart, Point3d ptEnd)
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            Database acCurDB = acDoc.Database;
            using (Transaction acTrans = acCurDB.TransactionManager.StartTransaction())
            {
                // Get the block table
                BlockTable acBlkTbl;
                acBlkTbl = acTrans.GetObject(acCurDB.BlockTableId, OpenMode.ForRead) as BlockTable;

                // Get the model space block record
                BlockTableRecord acBlkTblRec;
                acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                // Create the line
                Line acLine = new Line(
                    new Point3d(ptStart.X, ptStart.Y, ptStart.Z),
                    new Point3d(ptEnd.X, ptEnd.Y, ptEnd.Z));

                //Add the line to the block table record
                acBlkTblRec.AppendEntity(acLine);
                acTrans.AddNewlyCreatedDBObject(acLine, true);

                acTrans.Commit();

                //Get the new Line's Object ID
                ObjectId acObjId = acLine.ObjectId;

                //Return the Object ID
                return acObjId;
            } // close DB transaction
        } // close AddLine


        /* Create a Lightweight Polyline
         * This will accept a list of X and Y coordinates and return the completed polyline's Object ID
         * 
         * Take a single argument - a list of coordinates 
         */
        [LispFunction("aseAddLightweightPolyline")]
        public ResultBuffer aseAddLightweightPolyline(ResultBuffer LispArguments)
        {
            //Get the arguments

            Array LispArray = LispArguments.AsArray();


            ObjectId ReturnId = AddLightweightPolyline(LispArray);

            //Return to LISP
            TypedValue[] ReturnValue = new TypedValue[] 
                    {new TypedValue((int)LispDataType.ObjectId, ReturnId)};

            return new ResultBuffer(ReturnValue);
        } // close aseAddLightweightPolyline


        /* Add a lightweight polyline to the Model Space */
        public static ObjectId AddLightweightPolyline(Array Vertices)
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            using (Transaction acTrans = acDoc.Database.TransactionManager.StartTransaction())
            {
                // Get the block table
                BlockTable acBlkTbl;
                acBlkTbl = acTrans.GetObject(acDoc.Database.BlockTableId, OpenMode.ForRead) as BlockTable;

                // Get the model space block record
                BlockTableRecord acBlkTblRec;
                acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;


                // Create the object
                Polyline acPline = new Polyline();

                acPline.SetDatabaseDefaults();

                //Loop over the coordinates and add them to the polyline
                for (int i = 1; i <= Vertices.Length - 3; i += 2)
                {
                    // Get the X and Y coordinates from the array
                    double x = Convert.ToDouble(((TypedValue)Vertices.GetValue(i)).Value);
                    double y = Convert.ToDouble(((TypedValue)Vertices.GetValue(i + 1)).Value);


                    // Insert a vertex at the start of the 2D polyline
                    acPline.AddVertexAt(0, new Point2d(x, y), 0, 0, 0);

                }


                //Add the polyline to the block table record
                acBlkTblRec.AppendEntity(acPline);
                acTrans.AddNewlyCreatedDBObject(acPline, true);

                acTrans.Commit();

                //Get the new Polyline's Object ID
                ObjectId acObjId = acPline.ObjectId;

                //Return the Object ID
                return acObjId;

            } // close DB transaction
        } // close AddLightweightPolyline


        /* Create a 3D Polyline
         * This will accept a list of points and return the completed polyline's Object ID
         * 
         * Take a single argument - a list of points 
         */
        [LispFunction("aseAdd3DPolyline")]
        public ResultBuffer aseAdd3DPolyline(ResultBuffer LispArguments)
        {
            //Get the arguments

            Array LispArray = LispArguments.AsArray();

            ObjectId ReturnId = Add3DPolyline(LispArray);

            //Return to LISP
            TypedValue[] ReturnValue = new TypedValue[] 
                    {new TypedValue((int)LispDataType.ObjectId, ReturnId)};

            return new ResultBuffer(ReturnValue);
        } // close aseAdd3DPolyline


        /* Add a 3D polyline to the Model Space */
        public static ObjectId Add3DPolyline(Array Vertices)
        {
            Document acDoc = Application.DocumentManager.MdiActiveDocument;

            Database acCurDB = acDoc.Database;

            using (Transaction acTrans = acCurDB.TransactionManager.StartTransaction())
            {
                // Get the block table
                BlockTable acBlkTbl;
                acBlkTbl = acTrans.GetObject(acCurDB.BlockTableId, OpenMode.ForRead) as BlockTable;

                // Get the model space block record
                BlockTableRecord acBlkTblRec;
                acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;


                // Create the new polyline and set its defaults
                Polyline3d acPline3d = new Polyline3d();
                acPline3d.SetDatabaseDefaults();

                // Add the polyline to the block table record
                acBlkTblRec.AppendEntity(acPline3d);
                acTrans.AddNewlyCreatedDBObject(acPline3d, true);


                //Loop over the points and add them to the polyline
                for (int i = 1; i < Vertices.Length - 1; i++)
                {
                    // Get the current point from the array
                    TypedValue tvPoint = (TypedValue)Vertices.GetValue(i);
                    Point3d ptCurrent = (Point3d)tvPoint.Value;

                    // Create a new 3D polyline vertex at the point
                    PolylineVertex3d acVert3d = new PolylineVertex3d(ptCurrent);

                    // Add the vertex to the polyline
                    acPline3d.AppendVertex(acVert3d);
                    acTrans.AddNewlyCreatedDBObject(acVert3d, true);

                }


                acTrans.Commit();

                //Get the new Polyline's Object ID
                ObjectId acObjId = acPline3d.ObjectId;

                //Return the Object ID
                return acObjId;

            } // close DB transaction

        } // close Add3DPolyline



    } // close LispEntityCreator
} // close namespace
