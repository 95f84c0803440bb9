/*
 * Creates entities in the active AutoCAD drawing (external references, a circle, lines,
 * lightweight polylines, block references, drawings copied in as block definitions and single-line
 * text labels) and reports an object's runtime type name. Most methods start a transaction on the
 * active document's database, open model space or the current space for write, append the new
 * entity, register it with AddNewlyCreatedDBObject and then commit; several take a DocumentLock
 * first. Five methods store the active drawing's name in the shared static field sDrawingName
 * before doing any work. The text methods read a flip tolerance from CsRegistry and use the
 * label's angle to choose a justification and whether to add π to its rotation.
 * GetDatabaseFromFile loads a side database, which InsertDrawingAsBlock0 copies into the working
 * database as a block definition.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices.Filters;

using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;

using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace CS
{
    /// <summary>
    /// Holds only static members, so the public fields below are a single copy that every caller in
    /// the program reads and writes.
    /// </summary>
    class CsObjectCreation
    {
        public static string sMessage001 = ("This method or operation has not yet been implemented.");
        public static string sMessage002 = "\n";
        public static string sMessage003 = "\nASE now connected to Civil 3D database.\n";
        public static int iAlignmentsCount = 0;
        public static int iSitesCount = 0;
        public static int iSurfacesCount = 0;
        /// <summary>
        /// XrefAttach, DrawCircle2d, DrawLine2d, InsertBlock and InsertBlock01 each overwrite this
        /// with DotNetInterface.ActiveDwgGetName(). It therefore holds the name fetched by
        /// whichever of them ran last, and it stays null until one of them runs.
        /// </summary>
        public static string sDrawingName;

        //Attach an external reference.
        public static ObjectId XrefAttach(string fileName,
            Autodesk.AutoCAD.Geometry.Point3d insertion,
            double rotation,
            Autodesk.AutoCAD.Geometry.Scale3d scale3d,
            string layer)
        {
            // Starts as ObjectId.Null and is replaced inside the transaction. If any step throws,
            // the exception leaves the method and no id is returned.
            ObjectId retId = ObjectId.Null;

            sDrawingName = DotNetInterface.ActiveDwgGetName();

            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            Database db = doc.Database;

            double dimScale = db.Dimscale;
          
            // No DocumentLock is taken here, so the caller's context has to allow writes to the
            // active document.
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // Attach the external file...
                ObjectId xrefId = db.AttachXref(
                                        fileName,
                                        System.IO.Path.GetFileNameWithoutExtension(fileName));

                // Insert the external file as a block reference
                BlockReference br = new BlockReference(insertion, xrefId);

                // Get current space to add the block reference to.
                BlockTableRecord btr = (BlockTableRecord)tr.GetObject(
                        db.CurrentSpaceId,
                        OpenMode.ForWrite);

                // Scale, rotation (radians) and layer are set on the in-memory reference before
                // AppendEntity, so it enters the space already transformed.
                br.ScaleFactors = scale3d;
                br.Rotation = rotation;
                br.Layer = layer;

                // db.CurrentSpaceId is whichever space is active, model or a paper space layout.
                // Appending gives the reference its ObjectId, and AddNewlyCreatedDBObject ties it
                // to the transaction so that Commit keeps it and an abort discards it.
                btr.AppendEntity(br);
                tr.AddNewlyCreatedDBObject(br, true);

                // Read before Commit; the id stays valid after the transaction ends and can be
                // used to open the reference again later.
                retId = br.ObjectId;

                // ...and all our changes
                tr.Commit();
            }

            return retId;
        }

        public static void XrefDetach(ObjectId oidReference)
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            Database db = doc.Database;

            // ObjectId.GetObject works through the database's top transaction, so one must already
            // be open, and the cast throws InvalidCastException when the id is not a block
            // reference. The detach is applied to the reference's BlockTableRecord, which is the
            // xref definition, not just this one inserted reference.
            db.DetachXref(((BlockReference)oidReference.GetObject(OpenMode.ForRead)).BlockTableRecord);
        }

        [CommandMethod("CsXrefAttach1")]
        public static void CsXrefAttach1()
        {
            string fileName = @"c:/clients/Proj 123/grid.dwg";
            string name = System.IO.Path.GetFileNameWithoutExtension(fileName);

            return;
        }

        [CommandMethod("CsXrefAttach2")]
        public static void CsXrefAttach2()
        {
            return;
        }

        /// <summary>
        /// The command typed at the prompt is CsXrefAttach3, even though the method is named
        /// CsXrefAtt3.
        /// </summary>
        [CommandMethod("CsXrefAttach3")]
        public static void CsXrefAtt3()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            string path = "c:/clients/Proj 123/grid.dwg";
            string xrefName = System.IO.Path.GetFileNameWithoutExtension(path);
            // AttachXref only adds an xref block definition, named after the file without its
            // extension. No BlockReference is placed, so nothing appears in any space from this
            // call.
            ObjectId oid = db.AttachXref(path, xrefName);
        }

        [CommandMethod("OpenCloseObjectId")]
        public static void OpenCloseObjectId()
        {

        }

        public static void DrawCircle2d()
        {
            DocumentCollection dm = Application.DocumentManager;
            sDrawingName = DotNetInterface.ActiveDwgGetName();
            Document activeDocument = Application.DocumentManager.MdiActiveDocument;
            Database db = activeDocument.Database;

            // The lock lets the method write to the document even when it is called from outside a
            // command, such as from a modeless form.
            using (DocumentLock docLock = activeDocument.LockDocument())
            {
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                    // Step three: open the Model space record for write
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    // Geometry is fixed: centre (1000, 1000, 0) and radius 100 in drawing units.
                    // The method takes no parameters.
                    Circle circle = new Circle();
                    circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(1000.0, 1000.0, 0.0);
                    circle.Radius = 100.0;

                    // The circle goes into model space regardless of which space is current.
                    btr.AppendEntity(circle);
                    tr.AddNewlyCreatedDBObject(circle, true);

                    tr.Commit();
                }
            }
            // Makes the document that was just drawn in the active one again; UpdateScreen then
            // redraws so the new circle shows at once.
            dm.MdiActiveDocument = activeDocument;
            Autodesk.AutoCAD.ApplicationServices.Application.UpdateScreen();
        }

        //Draw a line in 2d
        public static ObjectId DrawLine2d(Point3d ptStart, Point3d ptEnd, string sLayerName)
        {
            sDrawingName = DotNetInterface.ActiveDwgGetName();

            Document activeDocument = Application.DocumentManager.MdiActiveDocument;
            Database db = activeDocument.Database;

            using (DocumentLock docLock = activeDocument.LockDocument())
            {
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                    // Step three: open the Model space record for write
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    // The Z of both input points is dropped, so the line always lies at elevation
                    // zero; for example, (5, 5, 12) to (10, 5, 3) becomes (5, 5, 0) to (10, 5, 0).
                    Line line = new Line(new Autodesk.AutoCAD.Geometry.Point3d(ptStart.X, ptStart.Y, 0), new Autodesk.AutoCAD.Geometry.Point3d(ptEnd.X, ptEnd.Y, 0));
                    // SetDatabaseDefaults gives the line the database's current layer, colour and
                    // linetype. The Layer assignment after AppendEntity then replaces only the
                    // layer.
                    line.SetDatabaseDefaults();
                    btr.AppendEntity(line);
                    line.Layer = sLayerName;
                    tr.AddNewlyCreatedDBObject(line, true);
                    // Commit runs before the return. Returning from inside both using blocks still
                    // disposes the transaction and releases the lock on the way out.
                    tr.Commit();
                    return line.ObjectId;
                }
            }
        }

        //Adds a lightweight polyline
        public static ObjectId AddLightweightPolyline(Array Vertices)
        {

            // No DocumentLock is taken, so the caller has to be in a context that may write to the
            // active document.
            Document activeDocument = Application.DocumentManager.MdiActiveDocument;
            Database db = activeDocument.Database;

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                //open the Block table for read
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                //open the Model space record for write
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                //create the polyline from the vertex list
                Polyline polyline = new Polyline();
                polyline.SetDatabaseDefaults();

                // Coordinates are read in pairs starting at index 1, and element 0 is never read;
                // lIndex steps by 2 while it is at most Length − 3. With 7 elements, pairs (1, 2)
                // and (3, 4) are read, then lIndex = 5 exceeds 4 and the loop stops, giving two
                // vertices. Arrays with fewer than 4 elements give a polyline with no vertices.
                for (int lIndex = 1; lIndex <= (Vertices.Length - 3); lIndex = lIndex + 2)
                {
                    TypedValue tvItem;

                    // The cast throws InvalidCastException if the element is not a TypedValue.
                    tvItem = (TypedValue)Vertices.GetValue(lIndex);

                    // Unboxing to double throws unless Value holds a boxed double; a boxed int or
                    // a string will not convert.
                    double x = (double)tvItem.Value;

                    tvItem = (TypedValue)Vertices.GetValue(lIndex + 1);
                    double y = (double)tvItem.Value;

                    // Each vertex is inserted at index 0, which pushes earlier ones back, so the
                    // polyline's vertex order is the reverse of the array order. Bulge and both
                    // widths are 0, so every segment is straight and has no width.
                    polyline.AddVertexAt(0, new Point2d(x, y), 0, 0, 0);
                }

                //add the new object to the block table record and the transaction
                btr.AppendEntity(polyline);
                tr.AddNewlyCreatedDBObject(polyline, true);

                //Committing is cheaper than aborting
                tr.Commit();
                // Read after Commit; the id remains usable in later transactions.
                return polyline.ObjectId;
            }
        }

        /// <summary>
        /// Insert a block at a specified insertion point
        /// </summary>
        /// <param name="sBlockName">Block Name</param>
        /// <param name="pInsertion">Insertion point</param>
        /// <param name="dRotation">Rotation a radians</param>
        /// <param name="dScaleX">x scale</param>
        /// <param name="dScaleY">y scale</param>
        /// <param name="dScaleZ">z scale</param>
        public static ObjectId InsertBlock(string sBlockName, Point3d pInsertion, double dRotation,
            double dScaleX, double dScaleY, double dScaleZ, string sLayerName)
        {
            sDrawingName = DotNetInterface.ActiveDwgGetName();
            // A default ObjectId equals ObjectId.Null. This one is only replaced once the
            // reference has been appended.
            ObjectId objIdNull = new ObjectId();

            Document activeDocument = Application.DocumentManager.MdiActiveDocument;
            Database db = activeDocument.Database;
            Editor ed = activeDocument.Editor;

            // The lock allows calls from outside a command context, such as from a modeless form.
            using (DocumentLock docLock = activeDocument.LockDocument())
            {
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                    // Step three: open the Model space record for write
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    // The BlockTable indexer needs sBlockName to be defined in the drawing. Unlike
                    // InsertBlock01 there is no Has check, so an undefined name throws, and the
                    // transaction is disposed without committing anything.
                    BlockTableRecord btrefDef = (BlockTableRecord)tr.GetObject(bt[sBlockName], OpenMode.ForRead);

                    BlockReference bref = new BlockReference(pInsertion, btrefDef.ObjectId);

                    btr.AppendEntity(bref);
                    tr.AddNewlyCreatedDBObject(bref, true);

                    // Set the layer, angle and scale
                    bref.Rotation = dRotation;
                    // Rotation, scale and layer are set after the reference joins the transaction.
                    // That is allowed because the new object stays open for write until Commit.
                    bref.ScaleFactors = new Scale3d(dScaleX, dScaleY, dScaleZ);
                    bref.Layer = sLayerName;

                    objIdNull = bref.ObjectId;


                    tr.Commit();
                }
            }

            // Holds the new reference's id; if an exception was thrown, execution never reaches
            // this line.
            return objIdNull;
        }

        /// <summary>
        /// Insert a block at a specified insertion point
        /// </summary>
        /// <param name="sBlockName">Block Name</param>
        /// <param name="pInsertion">Insertion point</param>
        /// <param name="dRotation">Rotation a radians</param>
        /// <param name="dScaleX">x scale</param>
        /// <param name="dScaleY">y scale</param>
        /// <param name="dScaleZ">z scale</param>
        public static void InsertBlock01(
            string sBlockName, Point3d pInsertion, double dRotation,
            double dScaleX, double dScaleY, double dScaleZ, string sLayerName)
        {

            sDrawingName = DotNetInterface.ActiveDwgGetName();

            Document activeDocument = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Database db = activeDocument.Database;
            Editor ed = activeDocument.Editor;

            // No DocumentLock is taken, and scale is left at the block reference's default.
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                //Get blocktable and open for read
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                // Step three: open the Model space record for write
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                //test is blockName is defined in block table
                if (bt.Has(sBlockName))
                {
                    BlockTableRecord btrefDef = (BlockTableRecord)tr.GetObject(bt[sBlockName], OpenMode.ForRead);

                    BlockReference bref = new BlockReference(pInsertion, btrefDef.ObjectId);

                    btr.AppendEntity(bref);
                    tr.AddNewlyCreatedDBObject(bref, true);

                    bref.Rotation = dRotation;
                    bref.Layer = sLayerName;
                }
                else
                {
                    // The missing-block message is printed only when
                    // CsRegistry.SilentRegKeyValueGet() returns 0; any other value keeps the
                    // command line quiet.
                    if (CsRegistry.SilentRegKeyValueGet() == 0)
                    {
                        ed.WriteMessage("\nBlock: '" + sBlockName + "' was not found in the drawing.");
                    }
                }

                // Commit runs on both branches. When the block is missing, nothing was appended,
                // so the commit changes nothing.
                tr.Commit();
            }
        }

        /// <summary>
        /// Insert a drawing as a block definition
        /// </summary>
        /// <param name="sFileName">Drawing to insert</param>
        public static void InsertDrawingAsBlock0(string sFileName)
        {
            //
            //INSERT AN EXTERNAL DRAWING
            //
            string sSourceFileName = sFileName;

            try
            {
                // The side database returned by GetDatabaseFromFile belongs to this method, and
                // the using block disposes it after the copy.
                using (Database blockDb = GetDatabaseFromFile(sSourceFileName))
                {
                    // Database.Insert copies the source drawing into a new block definition in the
                    // working database, named after the file without its extension. The false
                    // argument means the source database does not have to be kept intact, since it
                    // is thrown away right afterwards.
                    HostApplicationServices.WorkingDatabase.Insert(System.IO.Path.GetFileNameWithoutExtension(sSourceFileName), blockDb, false);
                }
            }
            catch (Autodesk.AutoCAD.Runtime.Exception ex)
            {
                // Only AutoCAD runtime exceptions are caught here, and they are shown as their
                // ErrorStatus name; any other exception type propagates to the caller.
                MessageBox.Show(ex.ErrorStatus.ToString());
            }
        }

        /// <summary>
        /// Returns an open side database that the caller must dispose; InsertDrawingAsBlock0 does
        /// this with a using block.
        /// </summary>
        static Database GetDatabaseFromFile(string SourceFileName)
        {
            // false means no default drawing content is built, and true means the database is not
            // tied to a document, which gives ReadDwgFile an empty target to fill.
            Database tempDb = new Database(false, true);
            try
            {
                // Opens the file for exclusive read/write, with code-page conversion turned off
                // and no password.
                tempDb.ReadDwgFile(SourceFileName,
                    FileOpenMode.OpenForReadAndWriteNoShare, false, null);
            }
            catch
            {
                // The half-built database is disposed before the rethrow, so a failed read leaves
                // nothing open. The bare throw keeps the original exception and stack trace.
                tempDb.Dispose();
                throw;
            }

            return (tempDb);
        }

        /// <summary>
        /// Insert a drawing at a specified insertion point
        /// </summary>
        /// <param name="name">Drawing to insert</param>
        /// <param name="point3d">Insertion point</param>
        public static ObjectId InsertDrawingAsBlock1(string name, Point3d point3d, Double rotation, Scale3d csScale3d, string sLayerName)
        {
            // Stays ObjectId.Null when the block is not defined, so callers can test the result
            // against Null.
            ObjectId objIdNull = ObjectId.Null;
            // Uses the working database, which is usually the active document's but can differ
            // while another database is set as working.
            Database dbxref = HostApplicationServices.WorkingDatabase;

            using (Transaction tr = dbxref.TransactionManager.StartTransaction())
            {
                //Get BlockTable
                BlockTable bt = (BlockTable)tr.GetObject(dbxref.BlockTableId, OpenMode.ForRead);

                // The current space is first opened read-only; UpgradeOpen promotes it to write
                // only when the block exists, so it is never opened for write when nothing will be
                // appended.
                BlockTableRecord btr = (BlockTableRecord)tr.GetObject(dbxref.CurrentSpaceId, OpenMode.ForRead);

                if (bt.Has(name))
                {
                    btr.UpgradeOpen();

                    BlockTableRecord btrefDef = (BlockTableRecord)tr.GetObject(bt[name], OpenMode.ForRead);

                    BlockReference bref = new BlockReference(point3d, btrefDef.ObjectId);

                    btr.AppendEntity(bref);
                    tr.AddNewlyCreatedDBObject(bref, true);

                    objIdNull = bref.ObjectId;
                    bref.Layer = sLayerName;

                    // ForceAnnoAllVisible and Annotative = False make the reference display
                    // independently of annotation scales.
                    bref.ForceAnnoAllVisible = true;

                    bref.ScaleFactors = csScale3d;
                    bref.Rotation = rotation;
                    bref.Annotative = AnnotativeStates.False;

                    // Commit happens only in this branch. On the not-found branch the transaction
                    // is disposed uncommitted, which aborts it, but nothing had been changed.
                    tr.Commit();

                    objIdNull = bref.ObjectId;
                }
                else
                {
                    MessageBox.Show("Block : '" + name.ToString() + "' was NOT found in drawing: '" + dbxref.Filename.ToString());
                }
            }

            return objIdNull;
        }

        /// <summary>
        /// Create a lable at a specified insertion point
        /// </summary>
        /// <param name="pInsertion">Insertion point</param>
        /// <param name="dRotation">Text strint rotation ib radians - horizontal text is zero</param>
        /// <param name="dHeight">Text strint height</param> 
        /// <param name="sValue">Value to write</param>
        public static void CreateTextMiddleLeftOrRight(Point3d pInsertion, double dRotation, double dRotationText, double dHeight, string sValue, string sStyle, string sLayerName)
        {
            // No DocumentLock is taken here. The dRotation argument does not take part in the
            // result; only dRotationText controls the text's angle.
            Document activeDocument = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Database db = activeDocument.Database;

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                //Get blocktable and open
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                // Saves the current TEXTSTYLE system variable so it can be put back after the text
                // has been appended.
                string sCurrentStyle = Autodesk.AutoCAD.ApplicationServices.
                    Application.GetSystemVariable("TEXTSTYLE").ToString();

                // sStyle stays current while the text is created and appended, and is then
                // restored.
                Autodesk.AutoCAD.ApplicationServices.Application.SetSystemVariable("TEXTSTYLE", sStyle);

                // Step three: open the Model space record for write
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                DBText myText = new DBText();

                // The tolerance comes from CsRegistry and is passed through
                // CsGeometrics.csDegreesToRadians before its cosine is taken.
                double feta = Convert.ToDouble(CsRegistry.GetLabelFlipTolerance());
                double phi = CsGeometrics.csDegreesToRadians(feta);

                // A label whose angle θ satisfies cos θ ≥ cosPhi lies within phi of the zero
                // direction. That test, together with the sign of sin θ, picks one of four cases
                // below.
                double cosPhi = Math.Cos(phi);

                double cosTheta = Math.Cos(dRotationText);
                double sinTheta = Math.Sin(dRotationText);

                // Upper half-turn: near zero the text keeps MiddleLeft and its angle; otherwise it
                // becomes MiddleRight and is turned by π. With a 30° tolerance, θ = 20° gives cos
                // 20° ≈ 0.94 ≥ cos 30° ≈ 0.87, so it stays MiddleLeft at 20°. θ = 100° gives cos ≈
                // −0.17, so it becomes MiddleRight at 280°.
                if (sinTheta >= 0)
                {
                    if (cosTheta >= cosPhi)
                    {
                        myText.Justify = AttachmentPoint.MiddleLeft;
                    }
                    else
                    {
                        myText.Justify = AttachmentPoint.MiddleRight;
                        // The added π is not wrapped back into 0–2π here; DBText receives the raw
                        // sum.
                        dRotationText = dRotationText + Math.PI;
                    }
                }
                else
                {
                    // Lower half-turn: within phi below zero, for example θ = 350° with a 30°
                    // tolerance, the text keeps its angle but uses MiddleRight. Otherwise it
                    // becomes MiddleLeft and is turned by π.
                    if (cosTheta >= cosPhi)
                    {
                        myText.Justify = AttachmentPoint.MiddleRight;
                    }
                    else
                    {
                        myText.Justify = AttachmentPoint.MiddleLeft;
                        dRotationText = dRotationText + Math.PI;
                    }
                }

                myText.Layer = sLayerName;
                myText.Height = dHeight;
                myText.Annotative = AnnotativeStates.False;
                myText.TextString = sValue;
                myText.Rotation = dRotationText;
                // Both points are set to pInsertion so the text anchors there whichever
                // justification was chosen. For MiddleLeft, MiddleRight and BottomCenter, the
                // AlignmentPoint is the one that governs placement.
                myText.AlignmentPoint = pInsertion;

                myText.Position = pInsertion;

                btr.AppendEntity(myText);
                // TEXTSTYLE is restored after AppendEntity, so the user's setting is back in place
                // before the commit.
                Autodesk.AutoCAD.ApplicationServices.Application.SetSystemVariable("TEXTSTYLE", sCurrentStyle);

                tr.AddNewlyCreatedDBObject(myText, true);

                //Save the new object to the database
                tr.Commit();
            }
        }

        /// <summary>
        /// Create a single lable at a specified insertion point
        /// </summary>
        /// <param name="pInsertion">Insertion point</param>
        /// <param name="dRotationText">Text strint rotation ib radians - horizontal text is zero</param>
        /// <param name="dHeight">Text strint height</param> 
        /// <param name="sValue">Value to write</param>
        public static void CsCreateSingleLineText(Point3d pInsertion, double dRotationText, double dHeight, string sValue, string sStyle, string sLayerName)
        {
            Document activeDocument = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Database db = activeDocument.Database;

            // Unlike CreateTextMiddleLeftOrRight, this version locks the document, so it can be
            // called from outside a command context.
            using (DocumentLock docLock = activeDocument.LockDocument())
            {
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    //Get blocktable and open
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    // Saves TEXTSTYLE; sStyle is made current until the text has been appended.
                    string sCurrentStyle = Autodesk.AutoCAD.ApplicationServices.
                        Application.GetSystemVariable("TEXTSTYLE").ToString();

                    Autodesk.AutoCAD.ApplicationServices.Application.SetSystemVariable("TEXTSTYLE", sStyle);

                    // Step three: open the Model space record for write
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    DBText myText = new DBText();

                    // Same tolerance source and conversion as CreateTextMiddleLeftOrRight; the
                    // layer names tested below use case-sensitive ordinal string comparison.
                    double feta = Convert.ToDouble(CsRegistry.GetLabelFlipTolerance());
                    double phi = CsGeometrics.csDegreesToRadians(feta);

                    double cosPhi = Math.Cos(phi);
                    double cosTheta = Math.Cos(dRotationText);

                    double sinTheta = Math.Sin(dRotationText);

                    // Layers C-SSWR-STAN and G-MTCH-ANNO get their own rules, using fixed 45°,
                    // 135°, 225° and 315° limits; every other layer follows the tolerance rule
                    // alone. Note that cos 135° equals cos 225° (≈ −0.71) and cos 45° equals cos
                    // 315° (≈ 0.71).
                    if (sinTheta >= 0)
                    {
                        // Upper half, within phi of zero. For other layers this keeps MiddleLeft
                        // and the angle unchanged.
                        if (cosTheta >= cosPhi)
                        {
                            if (sLayerName == "C-SSWR-STAN")
                            {
                                // For C-SSWR-STAN, angles from 0° to 45° are flipped to
                                // MiddleRight plus π. When the tolerance is below 45°, every angle
                                // reaching this branch is at most the tolerance, so all of them
                                // flip; for example, 20° becomes 200°.
                                if (cosTheta >= Math.Cos(CsGeometrics.csDegreesToRadians(45)))
                                {
                                    myText.Justify = AttachmentPoint.MiddleRight;
                                    dRotationText = dRotationText + Math.PI;
                                }
                                else
                                {
                                    myText.Justify = AttachmentPoint.MiddleLeft;
                                }
                            }
                            else
                            {
                                // G-MTCH-ANNO is centred on the bottom edge and keeps its angle.
                                if (sLayerName == "G-MTCH-ANNO")
                                {
                                    myText.Justify = AttachmentPoint.BottomCenter;
                                }
                                else
                                {
                                    myText.Justify = AttachmentPoint.MiddleLeft;
                                }
                            }
                        }
                        else
                        {
                            // Upper half, beyond phi from zero. Other layers become MiddleRight
                            // turned by π, so 100° becomes 280°.
                            if (sLayerName == "C-SSWR-STAN")
                            {
                                // For C-SSWR-STAN, angles from 135° to 180° keep MiddleLeft and
                                // their angle; angles between phi and 135° become MiddleRight plus
                                // π.
                                if (cosTheta <= Math.Cos(CsGeometrics.csDegreesToRadians(135)))
                                {
                                    myText.Justify = AttachmentPoint.MiddleLeft;
                                }
                                else
                                {
                                    myText.Justify = AttachmentPoint.MiddleRight;
                                    dRotationText = dRotationText + Math.PI;
                                }
                            }
                            else
                            {
                                if (sLayerName == "G-MTCH-ANNO")
                                {
                                    // For G-MTCH-ANNO, angles from 135° to 180° keep their angle;
                                    // below 135° they are turned by π. Both cases use
                                    // BottomCenter.
                                    if (cosTheta <= Math.Cos(CsGeometrics.csDegreesToRadians(135)))
                                    {
                                        myText.Justify = AttachmentPoint.BottomCenter;
                                    }
                                    else
                                    {
                                        myText.Justify = AttachmentPoint.BottomCenter;
                                        dRotationText = dRotationText + Math.PI;
                                    }
                                }
                                else
                                {
                                    myText.Justify = AttachmentPoint.MiddleRight;
                                    dRotationText = dRotationText + Math.PI;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Lower half: this branch is taken only when cos θ < −cosPhi, meaning
                        // within phi past 180°. With a 30° tolerance, 200° qualifies (cos ≈ −0.94
                        // < −0.87) but 270° does not. This test differs from the lower-half test
                        // in CreateTextMiddleLeftOrRight.
                        if (cosTheta < (-1 * cosPhi))
                        {
                            if (sLayerName == "C-SSWR-STAN")
                            {
                                // For C-SSWR-STAN, angles from 180° to 225° keep MiddleLeft and
                                // their angle; beyond 225° they become MiddleRight plus π.
                                if (cosTheta <= Math.Cos(CsGeometrics.csDegreesToRadians(225)))
                                {
                                    myText.Justify = AttachmentPoint.MiddleLeft;
                                }
                                else
                                {
                                    myText.Justify = AttachmentPoint.MiddleRight;
                                    dRotationText = dRotationText + Math.PI;
                                }
                            }
                            else
                            {
                                // For G-MTCH-ANNO, angles up to 225° keep their angle and larger
                                // ones are turned by π, all with BottomCenter.
                                if (sLayerName == "G-MTCH-ANNO")
                                {
                                    if (cosTheta <= Math.Cos(CsGeometrics.csDegreesToRadians(225)))
                                    {
                                        myText.Justify = AttachmentPoint.BottomCenter;
                                    }
                                    else
                                    {
                                        myText.Justify = AttachmentPoint.BottomCenter;
                                        dRotationText = dRotationText + Math.PI;
                                    }
                                }
                                else
                                {
                                    // Other layers near 180° become MiddleRight turned by π, so
                                    // 200° with a 30° tolerance ends at 380°.
                                    myText.Justify = AttachmentPoint.MiddleRight;
                                    dRotationText = dRotationText + Math.PI;
                                }
                            }
                        }
                        else
                        {
                            // Rest of the lower half, from about 180° + phi up to 360°. Other
                            // layers keep MiddleLeft and their angle, so 270° stays 270°.
                            if (sLayerName == "C-SSWR-STAN")
                            {
                                // For C-SSWR-STAN, angles above 315° become MiddleRight plus π;
                                // those from 180° + phi up to 315° keep MiddleLeft.
                                if (cosTheta > Math.Cos(CsGeometrics.csDegreesToRadians(315)))
                                {
                                    myText.Justify = AttachmentPoint.MiddleRight;
                                    dRotationText = dRotationText + Math.PI;
                                }
                                else
                                {
                                    myText.Justify = AttachmentPoint.MiddleLeft;
                                }
                            }
                            else
                            {
                                // For G-MTCH-ANNO, angles above 315° are turned by π, and the rest
                                // keep their angle, all with BottomCenter.
                                if (sLayerName == "G-MTCH-ANNO")
                                {
                                    if (cosTheta > Math.Cos(CsGeometrics.csDegreesToRadians(315)))
                                    {
                                        myText.Justify = AttachmentPoint.BottomCenter;
                                        dRotationText = dRotationText + Math.PI;
                                    }
                                    else
                                    {
                                        myText.Justify = AttachmentPoint.BottomCenter;
                                    }
                                }
                                else
                                {
                                    myText.Justify = AttachmentPoint.MiddleLeft;
                                }
                            }
                        }
                    }

                    myText.Layer = sLayerName;

                    myText.Height = dHeight;

                    myText.Annotative = AnnotativeStates.False;
                    myText.TextString = sValue;
                    myText.Rotation = dRotationText;
                    // Position and AlignmentPoint both get pInsertion, so the chosen justification
                    // anchors the text at the insertion point.
                    myText.AlignmentPoint = pInsertion;

                    myText.Position = pInsertion;

                    btr.AppendEntity(myText);

                    // TEXTSTYLE goes back to the saved value after the text has been appended and
                    // before the commit.
                    Autodesk.AutoCAD.ApplicationServices.Application.SetSystemVariable("TEXTSTYLE", sCurrentStyle);

                    tr.AddNewlyCreatedDBObject(myText, true);

                    //Save the new object to the database
                    tr.Commit();
                }
            }
        }

        public static void CsCreateSingleLineTextOld(Point3d pInsertion, double dRotationText, double dHeight, string sValue, string sStyle, string sLayerName)
        {
            Document activeDocument = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Database db = activeDocument.Database;

            // No DocumentLock is taken in this variant.
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                //Get blocktable and open
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                string sCurrentStyle = Autodesk.AutoCAD.ApplicationServices.
                    Application.GetSystemVariable("TEXTSTYLE").ToString();

                // TEXTSTYLE is set to "Standard" while the text is created and appended, and the
                // saved value is restored afterwards.
                Autodesk.AutoCAD.ApplicationServices.Application.SetSystemVariable("TEXTSTYLE", "Standard");
                // Step three: open the Model space record for write
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                DBText myText = new DBText();

                double dRotationTemp = dRotationText;

                double feta = Convert.ToDouble(CsRegistry.GetLabelFlipTolerance());
                double phi = CsGeometrics.csDegreesToRadians(feta);

                double cosPhi = Math.Cos(phi);
                double cosTheta = Math.Cos(dRotationText);

                double sinTheta = Math.Sin(dRotationText);

                // Same justification and π-flip rule as CreateTextMiddleLeftOrRight, using the
                // same registry tolerance.
                if (sinTheta >= 0)
                {
                    if (cosTheta >= cosPhi)
                    {
                        myText.Justify = AttachmentPoint.MiddleLeft;
                    }
                    else
                    {
                        myText.Justify = AttachmentPoint.MiddleRight;
                        dRotationText = dRotationText + Math.PI;
                    }
                }
                else
                {
                    if (cosTheta >= cosPhi)
                    {
                        myText.Justify = AttachmentPoint.MiddleRight;
                    }
                    else
                    {
                        myText.Justify = AttachmentPoint.MiddleLeft;
                        dRotationText = dRotationText + Math.PI;
                    }
                }

                // The height is not assigned in this variant, so the text keeps the height DBText
                // starts with.
                myText.Layer = sLayerName;

                myText.Annotative = AnnotativeStates.False;
                myText.TextString = sValue;
                myText.Rotation = dRotationText;
                myText.AlignmentPoint = pInsertion;

                myText.Position = pInsertion;

                btr.AppendEntity(myText);

                Autodesk.AutoCAD.ApplicationServices.Application.SetSystemVariable("TEXTSTYLE", sCurrentStyle);

                tr.AddNewlyCreatedDBObject(myText, true);

                //Save the new object to the database
                tr.Commit();
            }
        }

        /// <summary>
        /// Open an Object from a drawing and return the Entity Type
        /// </summary>
        /// <param name="oObject">ObjectId</param>
        /// <returns>Entity Type as a string</returns>
        public static string GetEntityType(ObjectId oObject)
        {
            string sEntityType = "";

            Document activeDocument = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Database db = activeDocument.Database;

            // Read-only use: the transaction is disposed without Commit, which aborts it, and that
            // changes nothing here.
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                DBObject entity = tr.GetObject(oObject, OpenMode.ForRead);
                // GetType().Name gives the managed class name without its namespace, for example
                // "Line", "Circle" or "BlockReference".
                sEntityType = entity.GetType().Name;
            }
            return sEntityType;
        }
    }
}
