/*
 * Exposes AutoCAD commands and helper methods that connect the drawing editor to the program's
 * dialogs, layer tools and AutoLISP routines. Most commands either open a modal WinForms dialog,
 * hand off to another class, or queue text on the active document with SendStringToExecute, which
 * runs later in the order it was queued. Static fields hold state shared across calls, such as the
 * plan type, the path of the layer-standard file and the layer table that CsDataBaseLoad parses
 * from that file. The CsUtilizationLog_* methods each queue a setq of the LISP global
 * gsActivitySpecification and then a call to CsUtilizationLog, so the logger reads the value just
 * set. The document is locked around each setq because these methods may run from session context,
 * where no lock is held.
 */
using System;
using System.IO;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using System.Windows.Forms;
using Autodesk.AutoCAD.EditorInput;

namespace CS
{
    public class DotNetInterface
    {

        /// <summary>
        /// Set from CsRegistry.GetPlanType() by DeveloperArrayViewer and CsDataBaseLoad, then used
        /// to pick which .csn file is read.
        /// </summary>
        public static string planType;
        /// <summary>
        /// Table with 11 columns per row, built by CsDataBaseLoad. It stays null until that method
        /// finds the file, and a later load replaces it completely.
        /// </summary>
        public static string[,] saStandardLayers;
        /// <summary>
        /// Full path of the layer-standard file, "C:/Program
        /// Files/CS/CVL.StandardLayers.&lt;planType&gt;.csn", rebuilt each time the plan type is
        /// read.
        /// </summary>
        public static string sDatabaseSourceFile;

        public static string sStatus = "<Undetermined>";
        public static string strType = "<Undetermined>";
        public static string sPlanType = "<Undetermined>";
        public static string strInfo01 = "Info:";
        public static int giStatusInitial = 0;

        /// <summary>
        /// Fixed 100 slots filled by ListOpenDrawings from index 0 onward. A 101st open window
        /// would index past the end and throw IndexOutOfRangeException.
        /// </summary>
        public static string[] saOpenDrawings = new string[100];
        public static string sWindowsLogonName = System.Security.Principal.WindowsIdentity.GetCurrent().Name;

        /// <summary>Driver program.
        /// </summary>
        [CommandMethod("Add_evhDocCommandEnded")]
        public static void Add_evhDocCommandEnded()
        {
            // Only the document active at the time of the call is subscribed, so other open
            // drawings do not raise the handler.
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            // Running this command twice adds the handler twice, and it then fires twice for each
            // command that ends.
            doc.CommandEnded +=
                new CommandEventHandler(CsEvents.evhDocCommandEnded);
        } // Add_evhDocCommandEnded()

        /// <summary>Driver program.
        /// </summary>
        [CommandMethod("Remove_evhDocCommandEnded")]
        public static void Remove_evhDocCommandEnded()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            // Removing with a new delegate works because delegates compare equal by target and
            // method. Each call removes one subscription.
            doc.CommandEnded -= new
                    CommandEventHandler(CsEvents.evhDocCommandEnded);
        } // Remove_evhDocCommandEnded()

        /// <summary>Driver program.
        /// </summary>
        [CommandMethod("cvlSeals", CommandFlags.Session)]
        public static void cvlSeals()
        {
            // ShowModalDialog blocks until the form closes. The Session flag runs the command in
            // application context rather than inside one document.
            System.Windows.Forms.Form MyDialog = new CsSeals();
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(MyDialog);
        } // cvlSeals()


        /// <summary>Driver program.
        /// </summary>
        [CommandMethod("HeadWalls", CommandFlags.Session)]
        public static void HeadWalls()
        {
            Form MyDialog = new HeadWalls();
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(MyDialog);
        } // HeadWalls()


        /// <summary>Driver program.
        /// </summary>
        [CommandMethod("StandardsCycle1", CommandFlags.Session)]
        public static void StandardsCycle1()
        {
            CsLayers.csLayersResetWeightsTypesDescriptions();
        } // StandardsCycle1()


        /// <summary>Driver program.
        /// </summary>
        [CommandMethod("cvlddb", CommandFlags.Session)]
        public static void DeveloperArrayViewer()
        {
            planType = CsRegistry.GetPlanType();
            // For example, a plan type of P gives "C:/Program Files/CS/CVL.StandardLayers.P.csn",
            // the same path that CsDataBaseLoad builds.
            sDatabaseSourceFile = "C:/Program Files/CS/CVL.StandardLayers." + planType + ".csn";
            if (!File.Exists(sDatabaseSourceFile))
            {
                // UpdateLayerStandard only queues the LISP call and does not run it. The file may
                // therefore still be missing when the viewer below opens.
                UpdateLayerStandard();
            } // if

            Form MyDialog = new DataBaseViewer();
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(MyDialog);
        } // DeveloperArrayViewer()


        /// <summary>Driver program.
        /// </summary>
        [CommandMethod("cvldb", CommandFlags.Session)]
        public static void CvlDataBase()
        {
            Form MyDialog = new CsDatabase();
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(MyDialog);
        } // CvlDataBase()



        /// <summary>
        /// Only asks AutoCAD to redraw the screen. Nothing here changes which window has focus.
        /// </summary>
        public static void AutoCadWindowMakeActive()
        {
            Autodesk.AutoCAD.ApplicationServices.Application.UpdateScreen();
        } // AutoCadWindowMakeActive()


        [CommandMethod("ase_FN", CommandFlags.Session)]
        public static void ase_FN()
        {
            System.Windows.Forms.Form MyDialog = new dlgFileNames();
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(MyDialog);
        } // ase_FN()


        /// <summary>Driver program.
        /// </summary>
        [CommandMethod("CSUS", CommandFlags.Session)]
        public static void CSUS()
        {
            System.Windows.Forms.Form MyDialog = new UtilitySettings();
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(MyDialog);
        } // CSUS()


        /// <summary>Driver program.
        /// </summary>
        [CommandMethod("CSPS", CommandFlags.Session)]
        public static void CSPS()
        {
            System.Windows.Forms.Form MyDialog = new PavingSettings();
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(MyDialog);
            // Runs after the dialog closes, however it was closed, and queues the LISP offsets
            // launcher.
            createOffsets();
        } // CSPS()



        public static void createOffsets()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            // A session-context command holds no document lock, so one is taken before touching
            // the document.
            using (DocumentLock docLock = doc.LockDocument())
            {
                // The trailing space acts as Enter, which submits the expression. The second
                // argument (true) activates the document before the string is sent.
                doc.SendStringToExecute("(pavingOffsetsLauncher) ", true, false, false);
            }
        } // createOffsets()


        [CommandMethod("CsCurbHeightInput", CommandFlags.Session)]
        public static void CsCurbHeightInput()
        {
            System.Windows.Forms.Form MyDialog = new frmCurbHeightInput();
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(MyDialog);
        } // CsCurbHeightInput()


        /// <summary>Driver program.
        /// </summary>
        [CommandMethod("ase_CL", CommandFlags.Session)]
        public static void ase_CL()
        {
            // The collection is built before the form is created, so whatever it gathers is ready
            // when frmLayersUnused opens.
            CsLayers.LayersBuildCollection();
            System.Windows.Forms.Form MyDialog = new frmLayersUnused();
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(MyDialog);
        } // ase_CL()


        /// <summary>Driver program.
        /// </summary>
        [CommandMethod("ase_WM", CommandFlags.Session)]
        public static void ase_WM()
        {
            // All the work is done in CsWater.
            CsWater.WaterServiceCreation();
        } // ase_WM()


        /// <summary>Driver program.
        /// </summary>
        [CommandMethod("accScreenUpdate", CommandFlags.Session)]
        public static void accScreenUpdate()
        {
            Autodesk.AutoCAD.ApplicationServices.Application.UpdateScreen();
        } // accScreenUpdate()



        /// <summary>
        /// DWGPREFIX is the folder of the current drawing, including its trailing separator.
        /// Convert.ToString turns the object returned by GetSystemVariable into a string.
        /// </summary>
        public static string ActiveDwgGetPath()
        {
            // Returns the directory of the Active DWG as a string.
            return Convert.ToString(Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable("DWGPREFIX"));
        } // ActiveDwgGetPath()


        /// <summary>
        /// DWGNAME is the drawing's file name with its extension but without a folder.
        /// </summary>
        public static string ActiveDwgGetName()
        {
            // Returns the name of the Active DWG as a string.
            return Convert.ToString(Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable("DWGNAME"));
        } // ActiveDwgGetName()


        [CommandMethod("OsnapSetEndpoint")]
        public static void OsnapSetEndpoint()
        {
            // OSMODE is a bit mask. Writing 1 leaves endpoint as the only running object snap and
            // turns off all the others.
            Autodesk.AutoCAD.ApplicationServices.Application.SetSystemVariable("OSMODE", 1);
        } // OsnapSetEndpoint()


        [CommandMethod("AbcdEfg", CommandFlags.Session)]
        public static void AbcdEfg()
        {
            int i = 0;
            i++;
        }


        /// <summary>Driver program.
        /// </summary>
        [CommandMethod("ListAlignmentNames")]
        public static void ListAlignmentNames()
        {
            // The lookup and the output are both done in CivilDotNet.
            CivilDotNet.csAlignmentsListNames();
        } // ListAlignmentNames()


        /// <summary>Driver program.
        /// </summary>
        [CommandMethod("ListSurfaceNames")]
        public static void ListSurfaceNames()
        {
            // Like ListAlignmentNames, but for surfaces.
            CivilDotNet.csSurfacesListNames();
        } // ListSurfaceNames()


        /// <summary>
        /// Returns the shared saOpenDrawings array itself, not a copy, so a later call overwrites
        /// what earlier callers hold.
        /// </summary>
        public static string[] ListOpenDrawings()
        {
            int i = 0;
            DocumentWindowCollection dObs = Autodesk.AutoCAD.ApplicationServices.Application.DocumentWindowCollection;

            // Setting every slot to null stops names from a previous call staying behind when
            // fewer windows are open now.
            Array.Clear(saOpenDrawings, 0, saOpenDrawings.Length);
            // The message boxes show the window count and then each title, one at a time, before
            // the method returns.
            MessageBox.Show("Debug: ListOpenDrawings() 04" + dObs.Count.ToString());
            foreach (DocumentWindow oDrawing in dObs)
            {
                // The window caption is stored, which is not necessarily a full file path.
                saOpenDrawings[i] = oDrawing.Text;
                MessageBox.Show("oDrawing.Text = " + oDrawing.Text);
                i++;
            } // foreach
            MessageBox.Show("Debug: ListOpenDrawings() 05");
            return saOpenDrawings;
        } // ListOpenDrawings()





        [CommandMethod("SendACommandToAutoCAD")]
        public static void SendACommandToAutoCAD()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            // Each command string ends in a space that completes its input. The zoom is queued
            // second, so it runs after the circle is drawn.
            doc.SendStringToExecute("._circle 2,2,0 4 ", true, false, false);
            doc.SendStringToExecute("._zoom _all ", true, false, false);
        } // SendACommandToAutoCAD()

        public static void CsStatus()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            // Queues the CS command by name. No document lock is taken here, unlike CsSewerTap.
            doc.SendStringToExecute("CS ", true, false, false);
        } // CsStatus()


        public static void CsLayerDialog()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            doc.SendStringToExecute("CL ", true, false, false);
        } // CsLayerDialog()


        public static void CsSewerTap()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock docLock = doc.LockDocument())
            {
                doc.SendStringToExecute("STAP ", true, false, false);
            }
        } // CsSewerTap()

        [CommandMethod("ResetColors", CommandFlags.Session)]
        public static void ResetColors()
        {
            // Delegates to CsLayers, which does the actual colour reset.
            CsLayers.csLayersResetColors();
        } // ResetColors()


        public static void UpdateLayerStandard()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock docLock = doc.LockDocument())
            {
                // The expression is queued, so the LISP reader runs only after control returns to
                // AutoCAD.
                doc.SendStringToExecute("( ReadLayerStandard ) ", true, false, false);
            }
        } // UpdateLayerStandard()


        /// <summary>Driver program.
        /// </summary>
        [CommandMethod("CsDataBaseLoad", CommandFlags.Session)]
        public static void CsDataBaseLoad()
        {
            // The same plan type and path logic as DeveloperArrayViewer, repeated here so this
            // command works on its own.
            planType = CsRegistry.GetPlanType();
            sDatabaseSourceFile = "C:/Program Files/CS/CVL.StandardLayers." + planType + ".csn";
            // Check for the existence of the specified database.
            if (File.Exists(sDatabaseSourceFile))
            {
                // Read the specified file.
                System.Collections.ArrayList alDatabase = CsFoldersAndFiles.CsFileReadLines("C:/Program Files/CS",
                    "CVL.StandardLayers." + planType, "csn");

                // Convert the ArrayList into a 2D Array of strings.
                // In VisualLisp, we Add ";;INDEX" as the last element.
                // Here, we want to subtract the final "INDEX" instance.                
                saStandardLayers = new string[(alDatabase.Count - 10) / 11 + 1, 11];
                // index is the row being filled, and listBase is the position in alDatabase of
                // that row's first item.
                int index = 0;
                int listBase = 0;
                // Rows are filled only while their start lies below Count - 10. For example, Count
                // = 43 gives rowLimit 33, so rows start at 0, 11 and 22 (items 0 through 32), and
                // the loop stops at listBase 33.
                int rowLimit = alDatabase.Count - 10;
                // With Count = 43 the array gets (43 - 10) / 11 + 1 = 4 rows, but only three are
                // filled, so the last row stays null. An empty file gives (0 - 10) / 11 + 1 = 1
                // row, because C# division truncates toward zero, and the loop never runs.
                int element;
                // This "while" loop populate the 2d array saStandardLayers
                while (listBase < rowLimit)
                {
                    for (element = 0; element < 11; element++)
                    {
                        if (index <= rowLimit)
                        {
                            // Each of the 11 fields is copied from consecutive list items, so the
                            // file must list each layer as exactly 11 lines.
                            saStandardLayers[index, element] = alDatabase[listBase + element].ToString();
                        } // if
                        else
                        {
                            // Reports the counters if the row index passes rowLimit.
                            MessageBox.Show("OVERFLOW!\r\n" + "'rowLimit' = " + rowLimit + "\r\nindex = " + index + "\r\nlistBase = " + listBase);
                            // Raising element past 11 makes the for loop end after this pass, so
                            // the rest of the row is skipped.
                            element = element + 11;
                        } // else
                    } // for
                    index++;
                    // The start position is recomputed from the row number, so each row begins
                    // exactly 11 items after the previous one.
                    listBase = index * 11;
                } // while

                Console.WriteLine("Plan Type: '" + planType + "' Database loaded.\r\n");
            } // if                    
            else
            {
                // When the file is missing, saStandardLayers keeps whatever a previous load left,
                // or null.
                Console.WriteLine("Plan Type: '" + planType + "' file not found. Database NOT loaded.\r\n");
            } // else

        } // CsDataBaseLoad()

        public static void CsUtilizationLog_CL()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock docLock = doc.LockDocument())
            {
                // strcat with a single argument returns that string unchanged. The setq is queued
                // first, so the value is in place before CsUtilizationLog runs.
                doc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Layers><CVL.Standards><Unused>\" ) ) ", true, false, false);
            }
            // Queued outside the lock, but still after the setq, so the logger sees the new
            // activity.
            doc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);
        } // CsUtilizationLog_CL()


        public static void CsUtilizationLog_FN()
        {
            // The activity text comes from whatever is on the clipboard. GetText returns an empty
            // string when the clipboard has no text, which gives "<FileNames><>".
            string sActivity = Clipboard.GetText();
            // Backslashes are doubled before quotes are escaped, so the backslashes added for
            // quotes are not doubled again. For example, a\b"c becomes a\\b\"c inside the LISP
            // string.
            sActivity = sActivity.Replace("\\", "\\\\").Replace("\"", "\\\"");
            string sCommand = "( setq gsActivitySpecification ( strcat \"<FileNames><" + sActivity + ">\" ) ) ";

            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock docLock = doc.LockDocument())
            {
                doc.SendStringToExecute(sCommand, true, false, false);
            }
            doc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);
        } // CsUtilizationLog_FN()


        public static void CsUtilizationLog_CSUS()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock docLock = doc.LockDocument())
            {
                doc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><valteRio><Utilities>\" ) ) ", true, false, false);
            }
            doc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);
        } // CsUtilizationLog_CSUS()


        public static void CsUtilizationLog_CSPS()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock docLock = doc.LockDocument())
            {
                // NOMUTT is set to 1 so the setq runs without command-line echo, then set back to
                // 0, not to whatever value it had before.
                doc.SendStringToExecute("(setvar\"nomutt\"1)" +
                        "(setq gsActivitySpecification(strcat\"<Settings><valteRio><Paving>\"))" +
                        "(setvar\"nomutt\"0)", true, false, false);
            }
            // The logger call is wrapped the same way, so its messages are also muted.
            doc.SendStringToExecute("(setvar\"nomutt\"1)(CsUtilizationLog)(setvar\"nomutt\"0)", true, false, false);
        } // CsUtilizationLog_CSPS()


        public static void CsUtilizationLog_Passive()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock docLock = doc.LockDocument())
            {
                // A registry value of 0 logs Disabled, and any other value logs Enabled.
                if (CsRegistry.PassiveRegKeyValueGet() == 0)
                {
                    doc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><valteRio><PassiveProductivity><Disabled>\" ) ) ", true, false, false);
                } // if
                else
                {
                    doc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><valteRio><PassiveProductivity><Enabled>\" ) ) ", true, false, false);
                } // else
            }
            doc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);
        } // CsUtilizationLog_Passive()


        public static void CsUtilizationLog_PlanTypeChanged()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock docLock = doc.LockDocument())
            {
                // progn ends with (princ), so the expression finishes quietly instead of echoing
                // the assigned string.
                doc.SendStringToExecute("( progn ( setq gsActivitySpecification ( strcat \"<Settings><valteRio><Settings><PlanType>\" ) ) ( princ ) ) ", true, false, false);
            }
            doc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);
        } // CsUtilizationLog_PlanTypeChanged()                


        public static void CsUtilizationLog_ResetColors()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock docLock = doc.LockDocument())
            {
                doc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><valteRio><Settings><ResetColors>\" ) ) ", true, false, false);
            }
            doc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);
        } // CsUtilizationLog_ResetColors()


        public static void CsUtilizationLog_Messages()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock docLock = doc.LockDocument())
            {
                // Only the value 1 counts as Suppressed. Any other value, including 0, logs
                // Displayed.
                if (CsRegistry.SilentRegKeyValueGet() == 1)
                {
                    doc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><valteRio><CommandLineMessages><Suppressed>\" ) ) ", true, false, false);
                } // if
                else
                {
                    doc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><valteRio><CommandLineMessages><Displayed>\" ) ) ", true, false, false);
                } // else
            }
            doc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);
        } // CsUtilizationLog_Messages()


        public static void CsUtilizationLog_Save()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock docLock = doc.LockDocument())
            {
                // This activity is logged under AllowDwgBrowsing, even though the method is named
                // Save.
                doc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><valteRio><Settings><AllowDwgBrowsing>\" ) ) ", true, false, false);
            }
            doc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);
        } // CsUtilizationLog_Save()


        public static void CsUtilizationLog_Status()
        {
            // Check to see that the status function has been executed at least once.
            if (VisualLispInterface.giStatus != VisualLispInterface.giStatusInitial)
            {
                Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
                using (DocumentLock docLock = doc.LockDocument())
                {
                    // A status of 0 logs Disabled, and any other value that differs from the
                    // initial one logs Adjusted.
                    if (VisualLispInterface.giStatus == 0)
                    {
                        doc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><valteRio><Status><Disabled>\" ) ) ", true, false, false);
                    } // if
                    else
                    {
                        doc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><valteRio><Status><Adjusted>\" ) ) ", true, false, false);
                    } // else
                }
                doc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);
            } // if
        } // CsUtilizationLog_Status()


        public static void CsUtilizationLog_ExemptAdd()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock docLock = doc.LockDocument())
            {
                doc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><valteRio><Exemption><Add>\" ) ) ", true, false, false);
            }
            doc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);
        } // CsUtilizationLog_ExemptAdd() 


        public static void CsUtilizationLog_ExemptRemove()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock docLock = doc.LockDocument())
            {
                // This method and CsUtilizationLog_ExemptAdd differ only in the tag, Add versus
                // Removed.
                doc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><valteRio><Exemption><Removed>\" ) ) ", true, false, false);
            }
            doc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);
        } // CsUtilizationLog_ExemptRemove() 


        public static void CsUtilizationLog_UserComment()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock docLock = doc.LockDocument())
            {
                doc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><valteRio><UserComment>\" ) ) ", true, false, false);
            }
            doc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);
        } // CsUtilizationLog_UserComment() 


        public static void CsUtilizationLog_Quarantine()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock docLock = doc.LockDocument())
            {
                // Follows the same setq-then-log pattern as the other CsUtilizationLog_* methods,
                // using the Quarantine/Removed tag.
                doc.SendStringToExecute("( setq gsActivitySpecification ( strcat \"<Settings><valteRio><Quarantine><Removed>\" ) ) ", true, false, false);
            }
            doc.SendStringToExecute("( CsUtilizationLog ) ", true, false, false);
        } // CsUtilizationLog_Quarantine() 


        public static string CsGetLispVersion()
        {
            // Always returns the fixed text "0.0.0". Nothing is read from the LISP side.
            string sLispVersion = "0.0.0";
            return sLispVersion;
        } // CsGetLispVersion()

    } // class DotNetInterface
} // namespace CS
