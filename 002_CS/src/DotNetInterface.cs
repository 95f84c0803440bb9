/*
 * Registers the plug-in's AutoCAD commands and the helpers that link them to the AutoLISP side of
 * the program. Many commands open a modal Windows Forms dialog, and some then queue AutoLISP
 * expressions with SendStringToExecute; queued strings run after the current command returns, in
 * the order they were queued. Each CsUtilizationLog_ method queues two strings in a fixed order:
 * first a setq of gsActivitySpecification, then (CsUtilizationLog), so the logger reads the value
 * set just before it. The cvlddb and CsDataBaseLoad commands build a layer-standard file name from
 * the plan type read through CsRegistry. CsDataBaseLoad then parses that file into the shared
 * saStandardLayers table, eleven lines per record.
 */
using System;

using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace CS
{
    /// <summary>
    /// All members are static, so the fields below hold one shared state for every command and
    /// every open drawing in the session.
    /// </summary>
    public class DotNetInterface
    {
        /// <summary>
        /// Set from CsRegistry.GetPlanType() by cvlddb and CsDataBaseLoad each time they run, and
        /// used to form the layer-standard file name.
        /// </summary>
        public static string planType;
        /// <summary>
        /// Filled only by CsDataBaseLoad: one row per record and eleven columns, one for each
        /// consecutive line of the source file. It stays null until that command has found the
        /// file.
        /// </summary>
        public static string[,] saStandardLayers;
        /// <summary>
        /// Full path of the plan-type layer file, rebuilt on every run of cvlddb or CsDataBaseLoad
        /// from the fixed install folder and planType.
        /// </summary>
        public static string sDatabaseSourceFile;

 
        //*****************************************************************************
        // New cs.lsp Command: Add_evhDocCommandEnded
        //*****************************************************************************
        //
        //      Implement Custom Application Event Handler evhDocCommandEnded
        //
        //*****************************************************************************

        [CommandMethod("Add_evhDocCommandEnded")]
        static public void Add_evhDocCommandEnded()
        {
            // The handler goes only on the drawing that is active now; other open drawings and
            // drawings opened later don't get it. Each call adds one more subscription, so running
            // the command twice makes the handler fire twice per command.
            Document oDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application .DocumentManager.MdiActiveDocument;
            
            oDoc .CommandEnded += new CommandEventHandler(CsEvents .evhDocCommandEnded );

        }

        //*****************************************************************************
        // New cs.lsp Command: Remove_evhDocCommandEnded
        //*****************************************************************************
        //
        //      Remove Custom Application Event Handler evhDocCommandEnded
        //
        //*****************************************************************************

        [CommandMethod("Remove_evhDocCommandEnded")]
        static public void Remove_evhDocCommandEnded()
        {
            Document oDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application .DocumentManager.MdiActiveDocument;
            
             // Removing a new delegate works because delegates compare equal when they share the
             // same target and method. One call removes one matching subscription, and if none is
             // attached the call has no effect.
             oDoc .CommandEnded -= new CommandEventHandler(CsEvents .evhDocCommandEnded );

        }

        //*****************************************************************************
        // New cs.lsp Command: cvlSeals
        //*****************************************************************************
        //
        //      Declare cvlSeals
        //
        //*****************************************************************************

        [CommandMethod("cvlSeals", CommandFlags.Modal)]
        static public void cvlSeals() 
        {

            // ShowModalDialog blocks until the form closes, so nothing after it in a command runs
            // while the dialog is open.
            System.Windows.Forms.Form oForm = new CsSeals();

            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(oForm);

        }

        //*****************************************************************************
        // New cs.lsp Command: HeadWalls
        //*****************************************************************************
        //
        //      Declare HeadWalls
        //
        //*****************************************************************************

        [CommandMethod("HeadWalls", CommandFlags.Modal)]
        static public void HeadWalls() 
        {

            System.Windows.Forms.Form oForm = new HeadWalls();

            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(oForm);

        }

        //*****************************************************************************
        // New cs.lsp Command: StandardsCycle1
        //*****************************************************************************
        //
        //      Declare StandardsCycle1
        //
        //*****************************************************************************

        [CommandMethod("StandardsCycle1", CommandFlags.Modal)]
        static public void StandardsCycle1() 
        {

            // Delegates the whole command to CsLayers, which resets the weights, types and
            // descriptions of the standard layers.
            CsLayers.csLayersResetWeightsTypesDescriptions();

        }

        //*****************************************************************************
        // New cs.lsp Command: cvlddb - CVL Developer Database
        //*****************************************************************************
        //
        //      This is the CVL Developer Database Viewer
        //
        //*****************************************************************************

        [CommandMethod("cvlddb", CommandFlags.Modal)]
        static public void DeveloperArrayViewer()
        {

            // Read again on each run, so a plan type changed in the registry takes effect the next
            // time the viewer opens.
            planType = CsRegistry.GetPlanType();

            // For example, a plan type of "Site" gives the file CVL.StandardLayers.Site.csn in the
            // CS folder under Program Files.
            sDatabaseSourceFile = "C:/Program Files/CS/CVL.StandardLayers." + planType + ".csn";

            if (!System.IO.File.Exists(sDatabaseSourceFile))
            {
                // UpdateLayerStandard only queues the (ReadLayerStandard) expression, so the file
                // is not yet rebuilt when the viewer below opens; it runs after this command
                // returns.
                UpdateLayerStandard();

            } // if (!System.IO.File.Exists(sDatabaseSourceFile))

            System.Windows.Forms.Form oForm = new DataBaseViewer();

            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(oForm);

        }

        //*****************************************************************************
        // New cs.lsp Command: cvldb - CAD Visuals Database
        //*****************************************************************************
        //
        //      This is the CAD Visuals Database FrontEnd
        //
        //*****************************************************************************

        [CommandMethod("cvldb", CommandFlags.Modal)]
        static public void CvlDataBase()
        {

            System.Windows.Forms.Form oForm = new CsDatabase();
 
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(oForm);

        }

        //*****************************************************************************
        // New cs.lsp Function: AutoCadWindowMakeActive
        //*****************************************************************************
        //
        //      AutoCAD Update Screen
        //
        //*****************************************************************************
         public static void AutoCadWindowMakeActive()
        {
            // Only requests a redraw through UpdateScreen; it does not change window focus or
            // activation.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.UpdateScreen();

        } // public static void AutoCadWindowMakeActive()

        [CommandMethod("ase_FN", CommandFlags.Modal)]
        static public void ase_FN()
        {

            // The dialog is shown first, and the log step afterward reads the file name from the
            // clipboard, so it depends on what the dialog left there.
            System.Windows.Forms.Form oForm = new dlgFileNames();

            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(oForm);

            // Logs the clipboard text as the file name of the activity.
            CsUtilizationLog_FN();

        } // static public void ase_FN()

        [CommandMethod("CSUS", CommandFlags.Modal)]
        static public void CSUS()
        {

            System.Windows.Forms.Form oForm = new UtilitySettings();

            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(oForm);

            // Runs only after the dialog closes, whether it was accepted or cancelled, because
            // ShowModalDialog's result is not checked.
            CsUtilizationLog_CSUS();

        }

        [CommandMethod("CSPS", CommandFlags.Modal)]
        static public void CSPS()
        {

            System.Windows.Forms.Form oForm = new PavingSettings();

            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(oForm);

            // Runs after the paving dialog closes, whatever its result, and only queues the
            // AutoLISP offset routine.
            createOffsets();
        } // static public void CSPS()
        public static void createOffsets()
        {
            Document myDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            // The lock is released at the end of the using block, just after the string is queued.
            using (myDoc.LockDocument())
            {
                // The trailing space acts as Enter so AutoLISP evaluates the expression; the two
                // false arguments skip waking an inactive document and keep the input from being
                // echoed.
                myDoc.SendStringToExecute("(pavingOffsetsLauncher) ", true, false, false);
            } // using (myDoc.LockDocument())
            
                            
        }
        [CommandMethod("CsCurbHeightInput", CommandFlags.Modal)]
        static public void CsCurbHeightInput()
        {
            System.Windows.Forms.Form oForm = new frmCurbHeightInput();

            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(oForm);

            // Logs under the paving-settings specification, the same string CSPS-related logging
            // uses.
            CsUtilizationLog_CSPS();
        } // static public void CsCurbHeightInput()

        [CommandMethod("ase_CL", CommandFlags.Modal)]
        static public void ase_CL()
        {
            // Runs before the form is created, so whatever it builds is already in place when the
            // dialog opens.
            CsLayers.LayersBuildCollection();

            System.Windows.Forms.Form oForm = new frmLayersUnused();

            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(oForm);

            CsUtilizationLog_CL();

        } // static public void ase_CL()

        [CommandMethod("ase_WM", CommandFlags.Modal)]
        static public void ase_WM()
        {

            // The whole command is handled by CsWater; no dialog or logging happens here.
            CsWater.WaterServiceCreation();
            
        }


        //*****************************************************************************
        // New cs.lsp Command: accScreenUpdate
        //*****************************************************************************
        //
        //      AutoCAD Update Screen
        //
        //*****************************************************************************
        [CommandMethod("accScreenUpdate", CommandFlags.Modal)]
        static public void accScreenUpdate()
        {

            Autodesk.AutoCAD.ApplicationServices.Core.Application.UpdateScreen();

        } // static public void accScreenUpdate()

        //*****************************************************************************
        // New cs.lsp Function: ActiveDwgGetPath
        //*****************************************************************************
        //
        //      Get Path to the active drawing
        //
        //*****************************************************************************
        public static string ActiveDwgGetPath()
        {
            object sPath;
            // DWGPREFIX is the folder of the active drawing, including its trailing separator.
            sPath = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("DWGPREFIX");

            // Convert.ToString gives an empty string for a null object rather than throwing.
            return Convert.ToString(sPath); // Must convert object sPath to string

        } // public static string ActiveDwgGetPath()

        //*****************************************************************************
        // New cs.lsp Function: ActiveDwgGetName
        //*****************************************************************************
        //
        //      Get the name of the active drawing
        //
        //*****************************************************************************
        public static string ActiveDwgGetName()
        {
            object sName;
            // DWGNAME holds only the file name of the active drawing, without the folder, so join
            // it with ActiveDwgGetPath to get a full path.
            sName = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("DWGNAME");

            return Convert.ToString(sName); // Must convert object sName to string

        } // public static string ActiveDwgGetName()

        //*****************************************************************************
        // New cs.lsp Command: OsnapSetEndpoint
        //*****************************************************************************
        //
        //    Set OSMODE to 1 --- Endpoints
        //
        //*****************************************************************************
        [CommandMethod("OsnapSetEndpoint")]
        static public void OsnapSetEndpoint()
        {
            // OSMODE is a bit mask, so writing 1 replaces the whole value and turns off every
            // other running object snap.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.SetSystemVariable("OSMODE", 1);
        }


        //*****************************************************************************
        // Abcd_Efg
        //*****************************************************************************
        //
        //      Abcd_Efg
        //
        //*****************************************************************************
        [CommandMethod("AbcdEfg", CommandFlags.Modal)]
        static public void AbcdEfg()
        {
            int i = 0;
            i = i + 1;
            }

        //*****************************************************************************
        // New cs.lsp Command: ListAlignmentNames
        //*****************************************************************************
        //
        //      List the names of all Alignment Entities as a Tool Tip
        //
        //*****************************************************************************
        [CommandMethod("ListAlignmentNames")]
        static public void ListAlignmentNames()
        {
            // Delegates to CivilDotNet, which gathers and shows the alignment names.
            CivilDotNet.csAlignmentsListNames();
        }

        //*****************************************************************************
        // New cs.lsp Command: ListSurfaceNames
        //*****************************************************************************
        //
        //      List the names of all Surface Entities as a Tool Tip
        //
        //*****************************************************************************
        [CommandMethod("ListSurfaceNames")]
        static public void ListSurfaceNames()
        {
            CivilDotNet.csSurfacesListNames();
        }

        //*****************************************************************************
        // ListOpenDrawings()
        //*****************************************************************************
        //
        //    Lists the open drawing windows, with debugging messages
        //
        //*****************************************************************************
        public static string sStatus = "<Undetermined>";
        public static string strType = "<Undetermined>";
        public static string sPlanType = "<Undetermined>";
        public static string strInfo01 = "Info:";
        public static int giStatusInitial = 0;
        static public string[] saOpenDrawings = new string[100];
        /// <summary>
        /// Read once, when the class is first used, so it keeps the account that loaded the
        /// plug-in.
        /// </summary>
        public static string sWindowsLogonName = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
        static public string[] ListOpenDrawings()
        {
            // Write position in saOpenDrawings; it starts at zero on each call, so earlier results
            // are overwritten from the first slot.
            int i = 0;

            Autodesk.AutoCAD.ApplicationServices.DocumentWindowCollection oDocumentWindowCollection;
            oDocumentWindowCollection = Autodesk.AutoCAD.ApplicationServices.Application.DocumentWindowCollection;

            saOpenDrawings.Initialize();

            // Shows one message before the loop and one per window, so n open windows need n+2
            // dialogs to be dismissed.
            System.Windows.Forms.MessageBox.Show("Debug: ListOpenDrawings() 04" + oDocumentWindowCollection.Count.ToString());

            foreach (DocumentWindow oDrawing in oDocumentWindowCollection)
            {
                // The window caption is stored, not a file path.
                saOpenDrawings[i] = oDrawing.Text;

                System.Windows.Forms.MessageBox.Show("oDrawing.Text = " + oDrawing.Text);

                i++;

            } // foreach (DocumentWindow oDrawing in oDocumentWindowCollection)

            System.Windows.Forms.MessageBox.Show("Debug: ListOpenDrawings() 05");

            // Returns the shared static array itself, not a copy, so a caller that changes it also
            // changes what the next caller sees.
            return saOpenDrawings;
            }

        //*****************************************************************************
        // SendACommandToAutoCAD()
        //           
        //
        //*****************************************************************************
        [CommandMethod("SendACommandToAutoCAD")]
        static public void SendACommandToAutoCAD()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // The "._" prefix calls the built-in command by its English name even when it has been
            // redefined or localized; this draws a circle centred at 2,2,0 with radius 4.
            doc.SendStringToExecute("._circle 2,2,0 4 ", true, false, false);
            // Queued after the circle, so the zoom runs once the circle exists and includes it in
            // the view.
            doc.SendStringToExecute("._zoom _all ", true, false, false);

        }

        //*****************************************************************************
        // CsStatus ()
        //*****************************************************************************
        // This function sends the CS command to AutoCAD after preRun issues have been resolved
        //
        //*****************************************************************************
        public static void CsStatus()
        {
            Document oDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // Queues the CS command with a trailing space as Enter; it runs after the calling code
            // returns.
            oDoc.SendStringToExecute("CS ", true, false, false);
        }

        public static void CsLayerDialog()
        {
            Document oDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // Queues the CL command the same way as CsStatus, without locking the document first.
            oDoc.SendStringToExecute("CL ", true, false, false);
        }

        public static void CsSewerTap()
        {

            Document oDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            // Locks the document only while the STAP command is queued; the command itself runs
            // after the lock is released.
            using (oDoc.LockDocument())
            {
                oDoc.SendStringToExecute("STAP ", true, false, false);
            } // using (oDoc.LockDocument())


        }

        //*****************************************************************************
        // New cs.lsp Command: ResetColors
        //*****************************************************************************
        //
        //      This executable command will reset Reset CVL Standard Layer Colors
        //
        //*****************************************************************************
        [CommandMethod("ResetColors", CommandFlags.Modal)]
        static public void ResetColors()
        {
            CsLayers.csLayersResetColors();
        }

        //*****************************************************************************
        // New cs.lsp Function: UpdateLayerStandard
        //*****************************************************************************
        //
        //      Update the CVL Layer Standard Database (vla-DefAllProperties includes a total reset where needed)
        //
        //*****************************************************************************    
        public static void UpdateLayerStandard()
        {
            Document oDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (oDoc.LockDocument())
            {

                // Queues the AutoLISP reader for the layer standard; callers such as cvlddb
                // continue before it has run.
                oDoc.SendStringToExecute("( ReadLayerStandard ) ", true, false, false);

            } // using (oDoc.LockDocument())

        } // public static void UpdateLayerStandard()

        //*****************************************************************************
        // New cs.lsp Command: CsDataBaseLoad
        //*****************************************************************************
        //
        //      This is run everytime AutoCAD loads an drawing.
        //
        //*****************************************************************************
        [CommandMethod("CsDataBaseLoad", CommandFlags.Modal)]
        static public void CsDataBaseLoad()
        {
            // Each load re-reads the plan type, so the table always matches the current registry
            // value.
            planType = CsRegistry.GetPlanType();

            sDatabaseSourceFile = "C:/Program Files/CS/CVL.StandardLayers." + planType + ".csn";

            // When the file is missing, saStandardLayers keeps whatever an earlier load put there,
            // or stays null.
            if (System.IO.File.Exists(sDatabaseSourceFile))
            {
                // Read from the same folder and base name as sDatabaseSourceFile, so the existence
                // check and the read refer to one file.
                System.Collections.ArrayList oArrayListing = CsFoldersAndFiles.CsFileReadLines("C:/Program Files/CS",
                    "CVL.StandardLayers." + planType, "csn");

                // For example, 43 lines give (43-10)/11+1 = 4 rows; with ten lines or fewer the
                // integer division yields 0, so there is one row and it is never filled.
                saStandardLayers = new string[(oArrayListing.Count - 10) / 11 + 1, 11];

                int index = 0;
                int listBase = 0;

                // Only records that start before this line count are read, so the final ten lines
                // are never copied into the table.
                int rowLimit = (oArrayListing.Count - 10);

                while (listBase < rowLimit)
                {
                    // Copies one record: eleven consecutive lines go into columns 0 to 10 of the
                    // current row.
                    for (int j = 0; j < 11; j = j + 1)
                    {
                        // Each entry is stored with ToString(), so every column holds text
                        // whatever the list element type.
                        if (index <= rowLimit)
                        {
                            saStandardLayers[index, j] = oArrayListing[listBase + j].ToString();
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(
                                "OVERFLOW!" + System.Environment.NewLine +
                                "'rowLimit' = " + rowLimit.ToString() + System.Environment.NewLine +
                                "index = " + index.ToString() + System.Environment.NewLine +
                                "listBase = " + listBase.ToString());

                            j = j + 11;
                        }

                    } // for (int j = 0; j < 11; j = j + 1)

                    // The row index and the line offset move together, so row k always starts at
                    // line k*11.
                    index = index + 1;
                    listBase = index * 11;

                } // while (listBase < rowLimit)

                // Written to the console, not the AutoCAD command line.
                System.Console.WriteLine("Plan Type: '" + planType.ToString() + "' Database loaded." + System.Environment.NewLine);

            }
            else // if (System.IO.File.Exists(sDatabaseSourceFile))
            {
                System.Console.WriteLine("Plan Type: '" + planType.ToString() + "' file not found. Database NOT loaded." + System.Environment.NewLine);
            } // if (System.IO.File.Exists(sDatabaseSourceFile))            

        } // static public void CsDataBaseLoad()

        //*****************************************************************************
        // New cs.lsp Function: 
        //*****************************************************************************
        //
        //      This function calls the activity logging routine after
        //      the VisualLisp variable gsActivitySpecification is updated.
        //
        //*****************************************************************************
        public static void CsUtilizationLog_CL()
        {
            // The setq is queued inside the lock and the logger outside it; both still run in
            // queue order, so the logger sees the new specification.
            Document oDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (oDoc.LockDocument())
            {

                // Sets gsActivitySpecification to the unused-layers tag that CsUtilizationLog
                // reads.
                oDoc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Layers><CVL.Standards><Unused>\" ) ) ", true, false, false);

            } // using (oDoc.LockDocument())

            oDoc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);

        } // public static void CsUtilizationLog_CL()


        //*****************************************************************************
        // New cs.lsp Function: 
        //*****************************************************************************
        //
        //      This function calls the activity logging routine after
        //      the VisualLisp variable gsActivitySpecification is updated.
        //
        //*****************************************************************************
        public static void CsUtilizationLog_FN()
        {
            // Backslashes are doubled before quotes are escaped, so the backslash added before
            // each quote is not doubled again. For example C:\a"b becomes C:\\a\"b, which is valid
            // inside an AutoLISP string literal.
            string sFileName = System.Windows.Forms.Clipboard.GetText().Replace("\\", "\\\\").Replace("\"", "\\\"");
            // The escaped clipboard text is placed between the FileNames tag and a closing angle
            // bracket to form the logged specification.
            string sActivitySpecification = "( setq gsActivitySpecification ( strcat \"<FileNames><" + sFileName + ">\" ) ) ";

            Document oDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (oDoc.LockDocument())
            {

                oDoc.SendStringToExecute(sActivitySpecification, true, false, false);

            } // using (oDoc.LockDocument())

            // Queued after the setq, so the logger reads the specification that contains the file
            // name.
            oDoc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);

        } // public static void CsUtilizationLog_FN()

        //*****************************************************************************
        // New cs.lsp Function: 
        //*****************************************************************************
        //
        //      This function calls the activity logging routine after
        //      the VisualLisp variable gsActivitySpecification is updated.
        //
        //*****************************************************************************
        public static void CsUtilizationLog_CSUS()
        {
            // Same two-step order as the other logging helpers, with the utility-settings tag.
            Document oDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (oDoc.LockDocument())
            {

                oDoc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><CS><Utilities>\" ) ) ", true, false, false);

            } // using (oDoc.LockDocument())

            oDoc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);
        } // public static void CsUtilizationLog_CSUS()



        //*****************************************************************************
        // New cs.lsp Function: 
        //*****************************************************************************
        //
        //      This function calls the activity logging routine after
        //      the VisualLisp variable gsActivitySpecification is updated.
        //
        //*****************************************************************************
        public static void CsUtilizationLog_CSPS()
        {
            // Same two-step order, with the paving-settings tag; CsCurbHeightInput also calls
            // this.
            Document oDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (oDoc.LockDocument())
            {

                oDoc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><CS><Paving>\" ) ) ", true, false, false);

            } // using (oDoc.LockDocument())

            oDoc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);

        } // public static void CsUtilizationLog_CSPS()



        //*****************************************************************************
        // New cs.lsp Function: 
        //*****************************************************************************
        //
        //      This function calls the activity logging routine after
        //      the VisualLisp variable gsActivitySpecification is updated.
        //
        //*****************************************************************************
        public static void CsUtilizationLog_Passive()
        {
            Document oDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (oDoc.LockDocument())
            {

                // A registry value of 0 logs Disabled; any other value, not only 1, logs Enabled.
                if (CsRegistry.PassiveRegKeyValueGet() == 0)
                {
                    oDoc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><CS><PassiveProductivity><Disabled>\" ) ) ", true, false, false);
                }
                else
                {
                    oDoc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><CS><PassiveProductivity><Enabled>\" ) ) ", true, false, false);
                } // if (CsRegistry.PassiveRegKeyValueGet() == 0)


            } // using (oDoc.LockDocument())

            oDoc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);

        } // public static void CsUtilizationLog_Passive()


        //*****************************************************************************
        // New cs.lsp Function: 
        //*****************************************************************************
        //
        //      This function calls the activity logging routine after
        //      the VisualLisp variable gsActivitySpecification is updated.
        //
        //*****************************************************************************
        public static void CsUtilizationLog_PlanTypeChanged()
        {
            Document oDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (oDoc.LockDocument())
            {

                // Used the progn LISP function to set gsActivitySpecification...

                oDoc.SendStringToExecute("( progn ( setq gsActivitySpecification ( strcat \"<Settings><CS><Settings><PlanType>\" ) ) ( princ ) ) ", true, false, false);

            } // using (oDoc.LockDocument())

            // Queued after the progn, so it sees the plan-type specification.
            oDoc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);

        } // public static void CsUtilizationLog_PlanTypeChanged()


        //*****************************************************************************
        // New cs.lsp Function: 
        //*****************************************************************************
        //
        //      This function calls the activity logging routine after
        //      the VisualLisp variable gsActivitySpecification is updated.
        //
        //*****************************************************************************
        public static void CsUtilizationLog_ResetColors()
        {
            Document oDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (oDoc.LockDocument())
            {

                oDoc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><CS><Settings><ResetColors>\" ) ) ", true, false, false);

            } // using (oDoc.LockDocument())

            oDoc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);

        } // public static void CsUtilizationLog_ResetColors()


        //*****************************************************************************
        // New cs.lsp Function: 
        //*****************************************************************************
        //
        //      This function calls the activity logging routine after
        //      the VisualLisp variable gsActivitySpecification is updated.
        //
        //*****************************************************************************
        public static void CsUtilizationLog_Messages()
        {
            // The tag is chosen from the registry at call time, so it shows the setting as it is
            // when this runs.
            Document oDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (oDoc.LockDocument())
            {

                // Only a value of exactly 1 logs Suppressed; 0 and any other value log Displayed.
                if (CsRegistry.SilentRegKeyValueGet() == 1)
                {
                    oDoc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><CS><CommandLineMessages><Suppressed>\" ) ) ", true, false, false);
                }
                else
                {
                    oDoc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><CS><CommandLineMessages><Displayed>\" ) ) ", true, false, false);
                } // if (CsRegistry.SilentRegKeyValueGet() == 1)


            } // using (oDoc.LockDocument())

            oDoc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);

        } // public static void CsUtilizationLog_Messages()


        //*****************************************************************************
        // New cs.lsp Function: 
        //*****************************************************************************
        //
        //      This function calls the activity logging routine after
        //      the VisualLisp variable gsActivitySpecification is updated.
        //
        //*****************************************************************************
        public static void CsUtilizationLog_Save()
        {
            Document oDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (oDoc.LockDocument())
            {

                oDoc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><CS><Settings><AllowDwgBrowsing>\" ) ) ", true, false, false);

            } // using (oDoc.LockDocument())

            oDoc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);

        } // public static void CsUtilizationLog_Save()

        //*****************************************************************************
        // New cs.lsp Function: 
        //*****************************************************************************
        //
        //      This function calls the activity logging routine after
        //      the VisualLisp variable gsActivitySpecification is updated.
        //
        //*****************************************************************************
        public static void CsUtilizationLog_Status()
        {
            // only change the status if it has been changed...
            if (VisualLispInterface.giStatus != VisualLispInterface.giStatusInitial)
            {
                // Nothing is queued when the status is unchanged, so that case produces no log
                // entry.
                Document oDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                using (oDoc.LockDocument())
                {

                    // A status of 0 logs Disabled; any other changed value logs Adjusted.
                    if (VisualLispInterface.giStatus == 0)
                    {
                        oDoc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><CS><Status><Disabled>\" ) ) ", true, false, false);
                    }
                    else
                    {
                        oDoc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><CS><Status><Adjusted>\" ) ) ", true, false, false);
                    } // if (VisualLispInterface.giStatus == 0)

                } // using (oDoc.LockDocument())

                // Sent inside the change check, so the logger runs only when a specification was
                // queued just before it.
                oDoc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);

            } // if (VisualLispInterface.giStatus != VisualLispInterface.giStatusInitial)

        } // public static void CsUtilizationLog_Status()


        //*****************************************************************************
        // New cs.lsp Function: 
        //*****************************************************************************
        //
        //      This function calls the activity logging routine after
        //      the VisualLisp variable gsActivitySpecification is updated.
        //
        //*****************************************************************************
        public static void CsUtilizationLog_ExemptAdd()
        {
            // Same two-step order, with the tag for adding an exemption.
            Document oDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (oDoc.LockDocument())
            {

                oDoc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><CS><Exemption><Add>\" ) ) ", true, false, false);

            } // using (oDoc.LockDocument())

            oDoc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);

        } // public static void CsUtilizationLog_ExemptAdd()

        //*****************************************************************************
        // New cs.lsp Function: 
        //*****************************************************************************
        //
        //      This function calls the activity logging routine after
        //      the VisualLisp variable gsActivitySpecification is updated.
        //
        //*****************************************************************************
        public static void CsUtilizationLog_ExemptRemove()
        {
            // Same two-step order, with the tag for removing an exemption.
            Document oDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (oDoc.LockDocument())
            {

                oDoc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><CS><Exemption><Removed>\" ) ) ", true, false, false);

            } // using (oDoc.LockDocument())

            oDoc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);

        } // public static void CsUtilizationLog_ExemptRemove()

        //*****************************************************************************
        // New cs.lsp Function: 
        //*****************************************************************************
        //
        //      This function calls the activity logging routine after
        //      the VisualLisp variable gsActivitySpecification is updated.
        //
        //*****************************************************************************
        public static void CsUtilizationLog_UserComment()
        {
            // Only the category tag is set; no comment text is passed to the logger from here.
            Document oDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (oDoc.LockDocument())
            {

                oDoc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><CS><UserComment>\" ) ) ", true, false, false);

            } // using (oDoc.LockDocument())

            oDoc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);

        } // public static void CsUtilizationLog_UserComment()

        //*****************************************************************************
        // New cs.lsp Function: 
        //*****************************************************************************
        //
        //      This function calls the activity logging routine after
        //      the VisualLisp variable gsActivitySpecification is updated.
        //
        //*****************************************************************************
        public static void CsUtilizationLog_Quarantine()
        {
            // Same two-step order, with the quarantine-removal tag.
            Document oDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (oDoc.LockDocument())
            {

                oDoc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><CS><Quarantine><Removed>\" ) ) ", true, false, false);

            } // using (oDoc.LockDocument())

            oDoc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);

        } // public static void CsUtilizationLog_Quarantine()




        //*****************************************************************************
        // New cs.lsp Function: 
        //*****************************************************************************
        //
        //      This function Gets the CS Lisp Version Number
        //
        //*****************************************************************************
        public static string CsGetLispVersion()
        {
            // Returns this fixed text on every call, without querying AutoLISP.
            string csLispVersion = "0.0.0";
            return csLispVersion;
        }



    } // public class DotNetInterface

} // namespace CS
