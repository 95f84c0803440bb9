/*
 * Bridges AutoLISP and .NET: the LispFunction methods typically unpack their ResultBuffer into an
 * array of TypedValues, convert entries by fixed position, hand them to helper classes or a modal
 * dialog, and pack the outcome into a new ResultBuffer for Lisp. Most handlers read from index 1
 * and ignore index 0, while the coincidence, radian and angle helpers start at index 0. The public
 * static fields carry status and storm pipe values: two handlers set them before showing a dialog
 * and return what they hold once it closes. Two methods go the other way and queue Lisp
 * expressions into the active document with SendStringToExecute.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Runtime;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.GraphicsInterface;

using Acad = Autodesk.AutoCAD.ApplicationServices.Application;

using AcDbSymbolTableRecord = Autodesk.AutoCAD.DatabaseServices.SymbolTableRecord;
using AcDbSymbolTable = Autodesk.AutoCAD.DatabaseServices.SymbolTable;


namespace CS
{
    //*********************************************************************************************

    public class VisualLispInterface
    {
        // ********************** Class Properties *********************************

        static public int giStatus = 0;
        /// <summary>
        /// Status exactly as received by CsInterface; unlike giStatus it isn't remapped, so an
        /// input of 7 leaves this at 7 while giStatus becomes 3.
        /// </summary>
        static public int giStatusInitial = 0;
        /// <summary>
        /// Bracketed, equal-width label picked from giStatus in CsInterface; it keeps its
        /// placeholder until that method first runs.
        /// </summary>
        static public string sStatus = "<Undetermined>";
        static public string strType = "<Undetermined>";
        /// <summary>
        /// Text of argument 2 from the latest CsInterface call.
        /// </summary>
        static public string sPlanType = "<Undetermined>";
        static public string strInfo01 = "Info:";
        /// <summary>
        /// These four hold the values of the latest StormPipeProperties call and are returned to
        /// Lisp, in this order, after its dialog closes.
        /// </summary>
        static public string stormPipeId = "<>";
        static public double stormPipeWidth = 0.0;
        /// <summary>
        /// Kept as short because it is parsed with Convert.ToInt16 and returned to Lisp as an
        /// Int16.
        /// </summary>
        static public short patternSize = 1;
        static public string stormPipeMaterial = "RGRCP";

        /// <summary>
        /// Clears the Lisp global gaLayerStandard in the active document by queuing a setq
        /// expression at the command line.
        /// </summary>
        static public void CsPlanTypeRefresh()
        {

            // Get the current document
            Autodesk.AutoCAD.ApplicationServices.Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            // The lock is held only while the string is queued; SendStringToExecute runs the
            // expression later, after the current command returns, so the setq has not happened
            // yet when this method exits.
            using (acDoc.LockDocument())
            {
                // The trailing space ends the input the way Enter would, so the expression gets
                // evaluated.
                string sString ="( Setq gaLayerStandard nil ) ";
                // Arguments: activate the document, don't wrap up an inactive document, and don't
                // echo the expression.
                acDoc.SendStringToExecute(sString, true, false, false);
            }
        }

        // ********************** end CsPlanTypeRefresh()

        static public void CsQuarantineRemoveCurrent()
        {

            // Get the current document
            Autodesk.AutoCAD.ApplicationServices.Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            // Same deferred pattern as CsPlanTypeRefresh: the call to the Lisp function
            // QuarantineRemoveCurrent is queued, not run, while the lock is held.
            using (acDoc.LockDocument())
            {
                string sString = "( QuarantineRemoveCurrent ) ";
                acDoc.SendStringToExecute(sString, true, false, false);
            }
        }

        // ********************** end CsQuarantineRemoveCurrent()

        [LispFunction("aseAddLightweightPolyline")]
        public ResultBuffer aseAddLightweightPolyline(ResultBuffer LispArguments)
        {
            // With no Lisp arguments LispArguments is null and AsArray throws, so callers must
            // pass at least one value; the whole array goes unchanged to AddLightweightPolyline.
            System.Array aLispArguments = LispArguments.AsArray();
            ObjectId oidPlineId = CsObjectCreation.AddLightweightPolyline(aLispArguments);

            TypedValue[] arrayRetVal = new TypedValue[1];
            // LispDataType.ObjectId reaches Lisp as an entity name for the new polyline.
            arrayRetVal[0] = new TypedValue((int)LispDataType.ObjectId, oidPlineId);
            ResultBuffer rbLispReturn = new ResultBuffer(arrayRetVal);
            return rbLispReturn;
        }

        // ********************** end aseAddLightweightPolyline()

        [LispFunction("StatusUpdateNet")]
        public void StatusUpdateNet(ResultBuffer arguments)
        {
            // A null buffer means the Lisp call had no arguments; only a message box is shown and
            // giStatus keeps its value.
            if (arguments == null)
            {
                MessageBox.Show("ASE ERROR: No Arguments were passed to 'StatusUpdateNet()'!");
            }
            else
            {
                System.Array aArguments = null;
                aArguments = arguments.AsArray();
                // Reads index 1, so at least two arguments are needed; Convert.ToInt16 throws
                // OverflowException for Lisp integers outside -32768 to 32767.
                giStatus = Convert.ToInt16(((TypedValue)aArguments.GetValue(1)).Value);
            }
        }

        // ********************** end StatusUpdateNet()

        [LispFunction("ASE")]
        public ResultBuffer CsInterface(ResultBuffer arguments)
        {
            // With no arguments this shows an error and returns (0) without opening the dialog.
            if (arguments == null)
            {
                MessageBox.Show("ASE ERROR: No Arguments were passed to .NET!");
                TypedValue[] aInterface00 = new TypedValue[1];
                aInterface00[0] = new TypedValue((int)LispDataType.Int16, 0);
                ResultBuffer rbInferface00 = new ResultBuffer(aInterface00);
                return rbInferface00;
            }
            else
            {
                System.Array aArguments = null;
                aArguments = arguments.AsArray();
                int iArrayCount = aArguments.Length;
                // Argument layout: index 0 is ignored, index 1 is the status code and index 2 the
                // plan type; both status fields start from the same value.
                giStatus = Convert.ToInt16(((TypedValue)aArguments.GetValue(1)).Value);
                giStatusInitial = Convert.ToInt16(((TypedValue)aArguments.GetValue(1)).Value);
                sPlanType = Convert.ToString(((TypedValue)aArguments.GetValue(2)).Value);
                // Codes 0 to 3 map to their labels; any other code, such as -1 or 9, is forced to
                // 3 and labelled "[Active/Saving]", so Lisp gets 0 to 3 back unless the dialog
                // changes giStatus.
                switch (giStatus)
                {
                    case 0:
                        sStatus = "[  Inactive   ]";
                        break;
                    case 1:
                        sStatus = "[Awaiting Save]";
                        break;
                    case 2:
                        sStatus = "[  Transient  ]";
                        break;
                    case 3:
                        sStatus = "[Active/Saving]";
                        break;
                    default:
                        giStatus = 3;
                        sStatus = "[Active/Saving]";
                        break;
                }

                // ShowModalDialog blocks until the dialog closes, so the value returned below is
                // whatever giStatus holds at that moment.
                Form CsDialog = new CsDialog();
                Acad.ShowModalDialog(CsDialog);
                TypedValue[] aInterface00;
                aInterface00 = new TypedValue[1];
                aInterface00[0] = new TypedValue((int)LispDataType.Int16, giStatus);
                ResultBuffer rbInferface00 = new ResultBuffer(aInterface00);
                return rbInferface00;
            }
        }

        // ********************** end CsInterface()

        [LispFunction("userStatusAudit")]
        public void userStatusAudit(ResultBuffer arguments)
        {

        }

        // ********************** end userStatusAudit()

        [LispFunction("StormPipeProperties")]
        public ResultBuffer StormPipeProperties(ResultBuffer arguments)
        {
            // Without arguments it returns (0) and never opens the dialog.
            if (arguments == null)
            {
                MessageBox.Show("ASE ERROR: No Arguments were passed to .NET!");
                TypedValue[] aInterface00 = new TypedValue[1];
                aInterface00[0] = new TypedValue((int)LispDataType.Int16, 0);
                ResultBuffer rbInferface00 = new ResultBuffer(aInterface00);
                return rbInferface00;
            }
            else
            {
                System.Array aArguments = null;
                // Argument layout after the ignored index 0: 1 pipe id, 2 material, 3 width, 4
                // pattern size; with fewer than five arguments GetValue throws
                // IndexOutOfRangeException.
                aArguments = arguments.AsArray();
                //
                stormPipeId = Convert.ToString(((TypedValue)aArguments.GetValue(1)).Value);
                stormPipeMaterial = Convert.ToString(((TypedValue)aArguments.GetValue(2)).Value);
                stormPipeWidth = Convert.ToDouble(((TypedValue)aArguments.GetValue(3)).Value);
                // Convert.ToInt16 throws OverflowException if the pattern size is outside the
                // short range.
                patternSize = Convert.ToInt16(((TypedValue)aArguments.GetValue(4)).Value);
                //

                Form CsStormPipeProperties = new CsStormPipeProperties();
                Acad.ShowModalDialog(CsStormPipeProperties);
                TypedValue[] aInterface00;
                // The reply drops index 0 and lists the four fields in argument order: passing (x
                // "P-12" "RGRCP" 24.0 2) returns ("P-12" "RGRCP" 24.0 2) if the dialog leaves the
                // fields alone.
                aInterface00 = new TypedValue[4];
                aInterface00[0] = new TypedValue((int)LispDataType.Text, stormPipeId);
                aInterface00[1] = new TypedValue((int)LispDataType.Text, stormPipeMaterial);
                aInterface00[2] = new TypedValue((int)LispDataType.Double, stormPipeWidth);
                aInterface00[3] = new TypedValue((int)LispDataType.Int16, patternSize);
                ResultBuffer rbInferface00 = new ResultBuffer(aInterface00);
                return rbInferface00;
            }
        }

        // ********************** end StormPipeProperties()
        
        [LispFunction("c:helloworld")]
        public void hw( ResultBuffer args )
        {
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            // (Char)10 is a line feed, so the text sits on its own line in the command window.
            ed.WriteMessage((Char)10 + "Hello World!" + (Char)10);
        }

        // ********************** end hw()


        [LispFunction("getArg")]
        public ResultBuffer dNetLispDemo02(ResultBuffer myLispArgs)
        {
            Editor ed = null;
            ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;

            if (myLispArgs == null)
            {
                MessageBox.Show("No Arguments passed to the .NET function!");
            }
            else
            {
                System.Array arrArgs = null;
                arrArgs = myLispArgs.AsArray();
                TypedValue tVal;
                tVal = new TypedValue();

                // One blocking message box shows the count, then each argument gets its own box
                // with its TypeCode and value; the original buffer is returned unchanged, or null
                // when nothing was passed.
                int i = arrArgs.Length;
                MessageBox.Show("'" + i.ToString() + "' arguments were passed to the .NET method.\n");
                for (int j = 0; j < i; j++)
                {
                    tVal = (TypedValue)arrArgs.GetValue(j);
                    MessageBox.Show("TypeCode of argument #'" + j + "' = " + tVal.TypeCode.ToString() + "\nValue of argument = " + tVal.Value.ToString());
                }
            }
            return myLispArgs;
        }

        // ********************** end dNetLispDemo02()

        [LispFunction("CsLayerAuditColorAudit")]
        public ResultBuffer CsLayerAuditColorAudit(ResultBuffer csLispArgs)
        {

            System.Array aLispArray = null;
            aLispArray = csLispArgs.AsArray();
            // Argument layout: index 1 a flag, index 2 the layer name, index 3 the color as text;
            // index 0 is ignored.
            bool bFlag = Convert.ToBoolean(((TypedValue)aLispArray.GetValue(1)).Value);
            string strLayerName = Convert.ToString(((TypedValue)aLispArray.GetValue(2)).Value);
            string strLayerColor = Convert.ToString(((TypedValue)aLispArray.GetValue(3)).Value);

            // Case-sensitive test: only names containing "Plat" get the color remapping.
            if (strLayerName.Contains("Plat"))
            {
                // Colors "8", "9" and anything starting with "25" become "7"; the length check
                // keeps Substring from throwing on one-character colors such as "5". Example:
                // layer "C-Plat-Line" with "253" returns "7", while with "3" it returns "nil" when
                // the flag is true and "3" when it is false.
                if ((strLayerColor == "8") || (strLayerColor == "9") || ((strLayerColor.Length > 1) && (strLayerColor.Substring(0, 2) == "25")))
                {
                    strLayerColor = "7";
                }
                else
                {
                    if (bFlag)
                    { strLayerColor = "nil"; }
                }
            }
            else if (bFlag)
            { strLayerColor = "nil"; }

            ResultBuffer rbLispReturn;
            TypedValue[] arrayRetVal = new TypedValue[1];
            // The result is text, so "nil" reaches Lisp as the string "nil", not the nil atom.
            arrayRetVal[0] = new TypedValue((int)LispDataType.Text, strLayerColor);
            rbLispReturn = new ResultBuffer(arrayRetVal);
            return rbLispReturn;
        }

        // ********************** end CsLayerAuditColorAudit()

        [LispFunction("CsIsLinetypeException")]
        public ResultBuffer CsIsLineTypeException(ResultBuffer csLispArgs)
        {
            ResultBuffer rbLispReturn;
            string strLinetypeException = "nil";
            System.Array aLispArray = null;
            aLispArray = csLispArgs.AsArray();
            // Only index 1, the layer name, is read.
            string strLayerName = Convert.ToString(((TypedValue)aLispArray.GetValue(1)).Value);
            
            // && binds tighter than ||, so the test is: (drawing name starts with "VB" or "VS" and
            // the layer starts with "V-") or the layer contains any listed fragment. The
            // drawing-name part is evaluated first on every call, so a drawing name shorter than
            // two characters makes Substring throw. Example: drawing "VS101" with layer "V-TOPO"
            // gives "T", drawing "CS101" with the same layer gives "nil", and any drawing with
            // "X-ROAD-PROF-GRID" gives "T".
            if ( ( ( DotNetInterface.ActiveDwgGetName().Substring ( 0 , 2 ) == "VB"   ) || ( DotNetInterface.ActiveDwgGetName().Substring ( 0 , 2 ) == "VS" ) ) && ( strLayerName.StartsWith ( "V-" ) ) || ( strLayerName.Contains ( "C-WALL" ) || strLayerName.Contains ( "C-WALL-FENC" ) || strLayerName.Contains ( "V-WALL" ) || strLayerName.Contains ( "-ROAD-PROF-GRID" ) || strLayerName.Contains ( "-WALL-ANNO" ) ) || ( strLayerName.Contains ( "C-WALL-RTWL" ) ) )
                { strLinetypeException = "T"; }

            TypedValue[] arrayRetVal = new TypedValue[1];
            // Like the color audit, the answer is the text "T" or "nil", not a Lisp atom.
            arrayRetVal[0] = new TypedValue((int)LispDataType.Text, strLinetypeException);
            rbLispReturn = new ResultBuffer(arrayRetVal);
            return rbLispReturn;
        }

        // ********************** end CsIsLinetypeException()
        
        [LispFunction("LayerAuditor")]
        public void LayerAuditor(ResultBuffer csLispArgs)
        {
            try
            {
                // Only exceptions deriving from System.SystemException are caught and shown in an
                // alert; other exceptions reach the Lisp caller.
                CsLayers.csLayersResetWeightsTypesDescriptions();
            }
            catch (System.SystemException ex)
            {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.Message);
            }
        }

        // ********************** end LayerAuditor()

        // ********************** 5 Nov 2009 *********************************

        [LispFunction("csCoordinatesAreCoincident")]
        public static ResultBuffer csCoordinatesAreCoincident(ResultBuffer LispArguments)
        {
            // A null buffer is replaced by an empty one so the length check below also handles a
            // call with no arguments.
            System.Array aLispArguments = (LispArguments ?? new ResultBuffer()).AsArray();
            double doublepsilon;

            if (aLispArguments.Length < 2)
            {
                Editor acEd = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                acEd.WriteMessage("\nERROR: Invalid number of Lisp arguments passed to C#.net.\nFound: '" + aLispArguments.Length.ToString() + "' argument.");
                // On too few arguments the original buffer is returned, which is null when none
                // were passed.
                return LispArguments;
            }

            // Unlike most handlers, the points are read from index 0 and 1; each must be a 3D
            // point or the cast throws InvalidCastException.
            Point3d point00 = (Point3d)((TypedValue)aLispArguments.GetValue(0)).Value;
            Point3d point01 = (Point3d)((TypedValue)aLispArguments.GetValue(1)).Value;

            // The tolerance is used only when exactly three arguments are passed; with four or
            // more the default 1e-03 applies.
            if (aLispArguments.Length == 3)
            {
                doublepsilon = Convert.ToDouble(((TypedValue)aLispArguments.GetValue(2)).Value);
            }
            else { doublepsilon = 1e-03; }

            double dist = CsGeometrics.DistanceAse(point00, point01);


            // The comparison is inclusive: a distance of exactly 0.001 with the default tolerance
            // returns T.
            if ( dist <= doublepsilon )
            {
                TypedValue[] retArray = new TypedValue[1];
                // T_atom and Nil values reach Lisp as T and nil.
                retArray[0] = new TypedValue((int)LispDataType.T_atom);
                return new ResultBuffer(retArray);          // Result is true
            }
            else
            {
                TypedValue[] retArray = new TypedValue[1];
                retArray[0] = new TypedValue((int)LispDataType.Nil);
                return new ResultBuffer(retArray);          // Result is false
            }
        }
        // ********************** end csCoordinatesAreCoincident()


        // ********************** 3 Nov 2009 *********************************

        [LispFunction("csRadiansToDegrees")]
        public ResultBuffer csRadiansToDegrees(ResultBuffer LispArguments)
        {
            System.Array aLispArguments = (LispArguments ?? new ResultBuffer()).AsArray();
            ResultBuffer rbRetVal = null;
            double dbRadians;
            double dbDegrees;

            if (aLispArguments.Length == 0)
            {
                Editor acEd = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                acEd.WriteMessage("\nERROR: No Lisp arguments passed to C#.net!");
                // With no arguments the original buffer is returned, which is null for an empty
                // call.
                return LispArguments;
            }

            // Only the first argument is used: 3.14159265 gives about 180.0 and 1.0 about 57.2958.
            dbRadians = Convert.ToDouble(((TypedValue)aLispArguments.GetValue(0)).Value);
            dbDegrees = (180.0 * (dbRadians / Math.PI));
            TypedValue[] retArray = new TypedValue[1];
            retArray[0] = new TypedValue((int)LispDataType.Double, dbDegrees);
            rbRetVal = new ResultBuffer(retArray);
            return rbRetVal;
        }

        // ********************** end csRadiansToDegrees(
        // ********************** 10 Nov 2009 *****************************

        [LispFunction("AngleNormalize")]
        public ResultBuffer AngleNormalize(ResultBuffer LispArguments)
        {
            System.Array aLispArguments = (LispArguments ?? new ResultBuffer()).AsArray();
            ResultBuffer rbRetVal = null;
            double dbInput;

            if (aLispArguments.Length == 0)
            {
                Editor acEd = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                acEd.WriteMessage("\nERROR: No Lisp arguments passed to C#.net!");
                return LispArguments;
            }

            dbInput = Convert.ToDouble(((TypedValue)aLispArguments.GetValue(0)).Value);
            // & binds tighter than |, and both operands are always evaluated, so the loop runs
            // while the value is above 2π or below -2π. Each pass moves one full turn: values
            // above 2π shrink into (0, 2π] and values below -2π grow into [-2π, 0), while values
            // from -2π to 2π are returned as given. Examples: 7.0 gives about 0.717, -7.0 about
            // -0.717, -1.0 stays -1.0, and 4π gives 2π rather than 0.
            while ((dbInput > (2 * Math.PI)) | ((dbInput < 0)) &  ( Math.Abs ( dbInput ) > ( 2 * Math.PI ) ) )
            {
                if ( (dbInput < 0 ) )
                    { dbInput += (2 * Math.PI);   }
                else { dbInput -= (2 * Math.PI); }
                
            }
            TypedValue[] retArray = new TypedValue[1];
            retArray[0] = new TypedValue((int)LispDataType.Double, dbInput);
            rbRetVal = new ResultBuffer(retArray);
            return rbRetVal;
        }

        // ********************** end AngleNormalize(

        // ********************** 15 February 2010 *****************************

        [LispFunction("NetPipeDiameterSelect")]
        public ResultBuffer NetPipeDiameterSelect(ResultBuffer LispArguments)
        {
            // AsArray is called on the buffer, so a call with no arguments throws before the
            // dialog opens.
            System.Array aLispArguments = LispArguments.AsArray();

            // PipeSizeSelection is shown modally; once it closes, its static iPipeDiameter is
            // returned to Lisp as an Int16.
            Form netPipeDiameterSelect = new PipeSizeSelection();
            Acad.ShowModalDialog(netPipeDiameterSelect);
            ResultBuffer rbRetVal;
            TypedValue[] retArray = new TypedValue[1];
            retArray[0] = new TypedValue((int)LispDataType.Int16, PipeSizeSelection.iPipeDiameter);
            rbRetVal = new ResultBuffer(retArray);

            return rbRetVal;
    
        }

        // ********************** end NetPipeDiameterSelect(


        // ********************** 25 March 2010  *****************************

        [LispFunction("CsSingleLineTextGenerator")]
        static public void CsSingleLineTextGenerator(ResultBuffer ListFromAcad)
        {
            // With no arguments only a message box is shown and no text is created.
            if (ListFromAcad == null)
            {
                MessageBox.Show("ASE ERROR: No Arguments were passed to .NET!");
                TypedValue[] aRetVal = new TypedValue[1];
                aRetVal[0] = new TypedValue((int)LispDataType.Int16, 0);
                ResultBuffer rbRetVal = new ResultBuffer(aRetVal);
            }
            else
            {
                // create a copy of the array in the memory
                System.Array aArgs = null;
                // Argument layout after the ignored index 0: 1 to 3 insertion x, y, z, 4 rotation,
                // 5 height, 6 text, 7 layer, 8 text style.
                aArgs = ListFromAcad.AsArray();

                // Create Point3d
                Point3d p = new Point3d(Convert.ToDouble(((TypedValue)aArgs.GetValue(1)).Value),
                                                        Convert.ToDouble(((TypedValue)aArgs.GetValue(2)).Value),
                                                        Convert.ToDouble(((TypedValue)aArgs.GetValue(3)).Value));

                // Other values
                double textRotation = Convert.ToDouble(((TypedValue)aArgs.GetValue(4)).Value);
                Double textHeight = Convert.ToDouble(((TypedValue)aArgs.GetValue(5)).Value);
                String textValue = Convert.ToString(((TypedValue)aArgs.GetValue(6)).Value);
                String layerName = Convert.ToString(((TypedValue)aArgs.GetValue(7)).Value);
                // The call below takes the style before the layer, the reverse of their argument
                // positions.
                String textStyleName = Convert.ToString(((TypedValue)aArgs.GetValue(8)).Value);

                // Call method to CreateSingleLineText
                CsObjectCreation.CsCreateSingleLineText(p, textRotation, textHeight, textValue, textStyleName, layerName);
            } // fi ListFromAcad
        }

        // ********************** end CsSingleLineTextGenerator()


        // ********************** 15 March 2010  *****************************

        [LispFunction("CsInsertBlock")]
        static public ResultBuffer CsInsertBlock(ResultBuffer ListFromAcad)
        {
            System.Array aArgs = null;
            // A call with no arguments throws in AsArray. Layout after index 0: 1 block name, 2 to
            // 4 insertion point, 5 rotation, 6 to 8 x, y, z scale, 9 layer.
            aArgs = ListFromAcad.AsArray();
            String blockName = Convert.ToString(((TypedValue)aArgs.GetValue(1)).Value);
            Point3d insPt = new Point3d(Convert.ToDouble(((TypedValue)aArgs.GetValue(2)).Value),
                                        Convert.ToDouble(((TypedValue)aArgs.GetValue(3)).Value),
                                        Convert.ToDouble(((TypedValue)aArgs.GetValue(4)).Value));

            Double rotationValue = Convert.ToDouble(((TypedValue)aArgs.GetValue(5)).Value);

            Scale3d scaleValue = new Scale3d(Convert.ToDouble(((TypedValue)aArgs.GetValue(6)).Value),
                                             Convert.ToDouble(((TypedValue)aArgs.GetValue(7)).Value),
                                             Convert.ToDouble(((TypedValue)aArgs.GetValue(8)).Value));


            String layername = Convert.ToString(((TypedValue)aArgs.GetValue(9)).Value);

            // The ObjectId of the new block reference goes back to Lisp as an entity name.
            ObjectId oidBlockReferenceInsert = CsObjectCreation.InsertDrawingAsBlock1(blockName,insPt, rotationValue, scaleValue, layername);
            TypedValue[] retArray = new TypedValue[1];
            retArray[0] = new TypedValue((int)LispDataType.ObjectId, oidBlockReferenceInsert);
            return new ResultBuffer(retArray);
            
        }

        // ********************** end CsInsertBlock()

        // ********************** 15 March 2010  *****************************

        [LispFunction("CsInsertDwg")]
        static public void CsInsertDwg(ResultBuffer ListFromAcad)
        {
            // With no arguments only a message box is shown.
            if (ListFromAcad == null)
            {
                MessageBox.Show("ASE ERROR: No Arguments were passed to .NET!");
                TypedValue[] aRetVal = new TypedValue[1];
                aRetVal[0] = new TypedValue((int)LispDataType.Int16, 0);
                ResultBuffer rbRetVal = new ResultBuffer(aRetVal);
            }
            else
            {
                // create a copy of the array in the memory
                System.Array aArgs = null;
                aArgs = ListFromAcad.AsArray();
                // Only index 1, the drawing file path, is read and passed on to
                // InsertDrawingAsBlock0; nothing is returned to Lisp.
                String blockLibraryPath = Convert.ToString(((TypedValue)aArgs.GetValue(1)).Value);  // Path to file.
                CsObjectCreation.InsertDrawingAsBlock0(blockLibraryPath);
            }
        }

        // ********************** end CsInsertDwg()
        
        // ********************** 28 March 2010  *****************************

        [LispFunction("CsXrefAttach0")]
        static public ResultBuffer CsXrefAttach0(ResultBuffer ListFromAcad)
        {
            // create a copy of the array in the memory
            System.Array aArgs = null;
            // Takes the same ten-argument layout as CsInsertBlock, with the xref name in place of
            // the block name, and returns the ObjectId from XrefAttach.
            aArgs = ListFromAcad.AsArray();
            String xrefName = Convert.ToString(((TypedValue)aArgs.GetValue(1)).Value);
            Point3d insPt = new Point3d(Convert.ToDouble(((TypedValue)aArgs.GetValue(2)).Value),
                                        Convert.ToDouble(((TypedValue)aArgs.GetValue(3)).Value),
                                        Convert.ToDouble(((TypedValue)aArgs.GetValue(4)).Value));

            Double rotationValue = Convert.ToDouble(((TypedValue)aArgs.GetValue(5)).Value);

            Scale3d scaleValue = new Scale3d(Convert.ToDouble(((TypedValue)aArgs.GetValue(6)).Value),
                                             Convert.ToDouble(((TypedValue)aArgs.GetValue(7)).Value),
                                             Convert.ToDouble(((TypedValue)aArgs.GetValue(8)).Value));


            String layername = Convert.ToString(((TypedValue)aArgs.GetValue(9)).Value);
            ObjectId oidBlockReferenceInsert = CsObjectCreation.XrefAttach(xrefName, insPt, rotationValue, scaleValue, layername);
            TypedValue[] retArray = new TypedValue[1];
            retArray[0] = new TypedValue((int)LispDataType.ObjectId, oidBlockReferenceInsert);
            return new ResultBuffer(retArray);
        }

        // ********************** end CsXrefAttach0()

        // ********************** 28 March 2010  *****************************

        [LispFunction("CsXrefDetach_0")]
        static public void CsXrefDetach_0(ResultBuffer ListFromAcad)
        {
            // create a copy of the array in the memory
            System.Array aArgs = null;
            aArgs = ListFromAcad.AsArray();
            // Index 1 names the file whose xref is looked up through CsSelection.FilterSS_Xref.
            String sFileName = Convert.ToString(((TypedValue)aArgs.GetValue(1)).Value);
            // Each message box in this method reports a step and blocks until dismissed.
            MessageBox.Show("String sFileName = " + sFileName);

            SelectionSet ssXref = CsSelection.FilterSS_Xref (sFileName);
            MessageBox.Show("SelectionSet ssXref assigned");

            if ((ssXref != null) && (ssXref.Count > 0))
            {
                MessageBox.Show("( ( ssXref != null ) && ( ssXref.Count > 0 ) ) = true!");
                // If the selection holds several objects, only the first one is detached.
                ObjectId oidFileToDetach = ssXref.GetObjectIds()[0];
                MessageBox.Show("ObjectId oidFileToDetach = ssXref.GetObjectIds()[ 0 ]; ok...");
                CsObjectCreation.XrefDetach(oidFileToDetach);
            }
            else
            {
                MessageBox.Show("Xref not selected");
            }
        }
    }
}
