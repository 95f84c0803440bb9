/*
 * Connects AutoCAD and its LISP layer to the plugin's surface, basin, paving and corridor tools.
 * Attributed methods register commands and LISP-callable functions, and the plain public methods
 * are helpers that forms and other classes can call. Commands either open Windows Forms dialogs,
 * modal or modeless, or hand the work to AseSurfaces, AseDesign and AseRegistry. Most helpers only
 * queue a command name or LISP expression into the active document with SendStringToExecute, so
 * that work runs after the caller returns. The LISP functions unpack their ResultBuffer by
 * position and answer with one Text value, an Int16 0 when no arguments arrive, or a list. The
 * corridor-preference functions load static fields from LISP, resolve assembly nicknames, show a
 * dialog, and send the fields back unless dialogCanceled is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

// This line is not mandatory, but improves loading performances
[assembly: Autodesk.AutoCAD.Runtime.CommandClass(typeof(ValleZo.AseCommandInterface))]

namespace ValleZo
{
    /// <summary>
    /// Static fields keep their values for the whole session and are shared by every call,
    /// including calls from the dialogs. Instance fields such as acEditor and the count fields
    /// belong to the object on which AutoCAD runs the instance commands and LISP functions. The
    /// assembly attribute above points AutoCAD at this class when it looks for command and LISP
    /// function attributes.
    /// </summary>
    public class AseCommandInterface
    {
        #region ============================================ DECLARATIONS ============================================
        #region DECLARATIONS of VARIABLES

        /// DIALOG DECLARATIONS -----------------------------
        public static string sPavingFeatureAlignment;	//Select /DATA/PAVING-FEATURES/ /ALIGNMENT/value			align_1
        public static string sPavingFeatureType;		//Select /DATA/PAVING-FEATURES/ /TYPE/type				bc-ht
        public static string sPavingFeatureComponent;	//Select /DATA/PAVING-FEATURES/ /DEFINITIONS/component		CL
        public static string sPavingFeatureMode;		//Select /DATA/PAVING-FEATURES/ /MODE/mode				view
        /// SURFACE DIALOG VARIABLES
        public string sMessage001 = "This method or operation has not yet been implemented.";
        public string sMessage002 = "\nHello World!\n";
        public string sMessage003 = "\nCivil 3D DotNet interface now available!\n";
        /// <summary>
        /// acCivil3dInfo writes these on each run from the Civil document's alignment, site and
        /// surface id counts. They stay at 0 until that command has run on this instance.
        /// </summary>
        public int iAlignmentsCount = 0;
        public int iSitesCount = 0;
        public int iSurfacesCount = 0;

        #region DECLARATIONS OF DESIGN VARIABLES
        ///dialog parameters for corridor modelint
        ///
        /// Tru/False settings for Corridor Model preferences are recorded here for speed of use during build
        /// this is initially created for use with 2D Control Boxes and can be used for alignments and
        /// preferences both ( initiall )
        /// First step involves reading the regiter variables into the variables
        /// after read mode dialog is invoked, then dialog writes into the same variables
        /// these variables are then able to be used in modelint methodology down below
        public static bool dialogCanceled = false;
        /// <summary>
        /// Holds the raw '|'-separated assembly names received as LISP argument 1 by the
        /// corridor-preference functions. The string is split into arr_assemblies before any name
        /// is validated, and it is not sent back to LISP.
        /// </summary>
        public static string assembliesCollectionFiltered;
        /// <summary>
        /// These five assembly names arrive as LISP arguments 4 to 8. assemblyNameValidate replaces
        /// each one with a full name before the dialog opens. They are returned at list positions 3
        /// to 7 in the same order.
        /// </summary>
        public static string str_assemblyDividedOffset;
        public static string str_assemblyDividedMedian;
        public static string str_assemblyDividedReturn;
        public static string str_assemblyLocalOffset;
        public static string str_assemblyLocalReturn;
        /// <summary>
        /// The short fields are filled with Convert.ToInt16. A LISP value outside -32768..32767, or
        /// a non-numeric string, therefore throws during parsing. They are returned to LISP as
        /// LispDataType.Int16 values.
        /// </summary>
        public static short int_rebuild2DControl;
        public static short int_rebuildAfterDialog;
        public static short int_surfaceType;
        public static short int_autoGenerate;
        public static short int_autoDelete;
        public static short int_incrementLinearNormal;
        public static short int_incrementLinearMinimum;
        public static short int_incrementCurvedMinimum;
        public static short int_incrementCurvedNormal;
        public static short int_curbControlReference;
        /// <summary>
        /// The thicknesses are parsed with Convert.ToDecimal from LISP arguments 12 and 13. They
        /// are cast back to double on return, because a LispDataType.Double value carries a double;
        /// for example, a LISP real of 0.25 comes back as 0.25.
        /// </summary>
        public static decimal dbl_pavementThicknessDivided;
        public static decimal dbl_pavementThicknessLocal;
        /// <summary>
        /// This is the lookup table for getActualAssemblyName. Empty entries produced by
        /// consecutive '|' separators stay in the array but never match, because only entries
        /// longer than six characters are compared.
        /// </summary>
        public static string[] arr_assemblies;
        #endregion

        #endregion
        #endregion

        #region ==================================== .NET Defined Methods ====================================
        /// <summary>
        /// The initializer runs when an instance is constructed, so it captures the editor of
        /// whichever document is active at that moment. If no document is active, the dereference
        /// throws and construction fails.
        /// </summary>
        private Autodesk.AutoCAD.EditorInput.Editor acEditor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;

        public void Initialize()
        {
            // Do we need to call something here?
            // Nope
        }

        /// .Net Commands Defined -----------------------------
        #region .Net Command Defined Methods
        [Autodesk.AutoCAD.Runtime.CommandMethod("AseSurfaceMgt")]
        public static void AseSurfaceMgt()
        {
            ///Check Authorization
            aseAuthorize();
            // aseAuthorize only queues check_auth, so the toolbar is created and shown without
            // waiting for that LISP check to run.
            System.Windows.Forms.Form surfaceToolbar = new AseSurfacesToolBar();
            // The toolbar is modeless, so the command returns at once and the toolbar stays open
            // while further commands run.
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModelessDialog(surfaceToolbar);
        }

        public static void recordRoadModelSurfaceType()
        {
            // Uses the document that is active at the time of the call. The lock is released as
            // soon as the string is queued, before the LISP function runs.
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDocument.LockDocument())
            {
                // The parenthesised string is evaluated as a LISP expression, and the trailing
                // space ends the input. getRoadModelSurfaceType later reads the registry value
                // named roadModelSurfaceType, so any change made by this queued function is only
                // seen once it has actually run.
                acDocument.SendStringToExecute("( 3DrmOutputSurfaceTypeRecordToRegistry ) ", true, false, false);
            }
        }
        public static void getRoadModelSurfaceType()
        {
            // Both refreshes run first because the branch below copies surfaceNameDatum or
            // surfaceNameTop into surfaceNameActive as they stand after the reload.
            ValleZo.AseDesign.aseRefreshDataPath();
            ValleZo.AseSurfaces.surfaceNamingElementsLoad();
            // The value 1 is passed as the third argument of the registry read. For example, a
            // stored 0 or any negative value makes the datum name active, while a stored 1 or 2
            // makes the top name active.
            AseSurfaces.roadModelSurfaceType = ValleZo.AseRegistry.RegKeyIntegerGet(
                                               ValleZo.AseRegistry.RegKeyApplicationVariables, "roadModelSurfaceType", 1);
            if(ValleZo.AseSurfaces.roadModelSurfaceType < 1)
                AseSurfaces.surfaceNameActive = ValleZo.AseSurfaces.surfaceNameDatum;
            else
                ValleZo.AseSurfaces.surfaceNameActive = ValleZo.AseSurfaces.surfaceNameTop;
           
        }

        /// Surface options / Advanced
        [Autodesk.AutoCAD.Runtime.CommandMethod("AseSurfaceOptions")]
        public static void AseSurfaceOptions()
        {
            ///Check Authorization
            aseAuthorize();
            // aseAuthorize has already set AseDesign.sDataPath from the registry. The refresh runs
            // before the dialog is built, so the dialog starts from the refreshed path.
            ValleZo.AseDesign.aseRefreshDataPath();
            System.Windows.Forms.Form surfaceOptions = new AseSurfaceOptionsDialog();
            // The dialog is modal, so the command does not return until the options dialog closes.
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(surfaceOptions);
        }

        [Autodesk.AutoCAD.Runtime.CommandMethod("AboutAse14")]
        public static void AboutAse14()
        {
            // Modeless, like the surface toolbar. Each run creates a new form instance.
            System.Windows.Forms.Form aboutase14 = new AboutAse14();
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModelessDialog(aboutase14);
        }

        [Autodesk.AutoCAD.Runtime.CommandMethod("AseSurfaceBuild")]
        public static void AseSurfaceBuild()
        {
            // This must run before the build so that surfaceNameActive is set from the current
            // registry value rather than from a name left by an earlier call.
            getRoadModelSurfaceType();
            ValleZo.AseSurfaces.aseSurfaceFgBuild();
        }

        [Autodesk.AutoCAD.Runtime.CommandMethod("BasinModifySpecsNet")]
        public static void BasinModifySpecsNet()
        {
            // Opens the basin specification dialog modally; the command blocks until it closes,
            // and nothing is read back from it here.
            System.Windows.Forms.Form mySpecs = new ValleZo.AseBasins();
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(mySpecs);
        }

        /// // Overrides Add dialog
        [Autodesk.AutoCAD.Runtime.CommandMethod("BasinOverridesAddDialog")]
        public static void BasinOverridesAddDialog()
        {
            // Opens the basin override dialog modally. No data is passed in or read back here.
            System.Windows.Forms.Form basinOverride = new ValleZo.BasinOverrides();
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(basinOverride);
        }

        [Autodesk.AutoCAD.Runtime.CommandMethod("DIALOG_DEFINITION_DisplaySettings")]
        public static void DIALOG_DEFINITION_DisplaySettings()
        {
            // This is the same display settings form that ProtoTypeDialog opens.
            System.Windows.Forms.Form displaySetting = new ValleZo.AseDisplaySettings();
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(displaySetting);
        }

        [Autodesk.AutoCAD.Runtime.CommandMethod("aseSelectSurfaceEG")]
        public static void aseSelectSurfaceEG()
        {
            // Opens the surface library list modally. Nothing is read back from the form after it
            // closes.
            System.Windows.Forms.Form surfaceList = new ValleZo.AseSurfacesLibrary();
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(surfaceList);
        }

        /// <summary>
        /// Exposed to LISP as (CheckForSurfaceDefinition ...). The argument buffer is handed to
        /// AseSurfaces unparsed, and the string answer is wrapped as one Text value so that LISP
        /// receives a plain string.
        /// </summary>
        [Autodesk.AutoCAD.Runtime.LispFunction("CheckForSurfaceDefinition")]
        public Autodesk.AutoCAD.DatabaseServices.ResultBuffer CheckForSurfaceDefinition(
            Autodesk.AutoCAD.DatabaseServices.ResultBuffer Arguments)
        {
            string sResult = ValleZo.AseSurfaces.CheckForSurfaceDefinitionMethod(Arguments);
            Autodesk.AutoCAD.DatabaseServices.ResultBuffer aResult;
            aResult = new Autodesk.AutoCAD.DatabaseServices.ResultBuffer(new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Text, sResult));
            return aResult;
        }
        [Autodesk.AutoCAD.Runtime.LispFunction("SelectUserLayerObjects")]
        public static void SelectUserLayerObjects(Autodesk.AutoCAD.DatabaseServices.ResultBuffer Arguments)
        {
            // AsArray is called on the buffer directly. A call with no arguments leaves Arguments
            // null and throws here, so at least one argument is required.
            Array passedargs = Arguments.AsArray();
            // Index 0 must hold a string, because the cast from TypedValue.Value fails for a
            // number, for example.
            string sSurfaceName = (string)((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(0)).Value;

            if (ValleZo.AseSurfaces.DoesSurfaceExist(sSurfaceName) == true)
            {  }
            else
                { }
        }

        #region public static Autodesk.AutoCAD.DatabaseServices.ResultBuffer EgSurfaceModify20121102(Autodesk.AutoCAD.DatabaseServices.ResultBuffer Arguments)
        /// <summary>
        /// Only the second LISP argument is used, as the data path; the first is skipped, so
        /// callers must pass two values. Convert.ToString turns a null value into an empty string
        /// rather than throwing.
        /// </summary>
        [Autodesk.AutoCAD.Runtime.LispFunction("EgSurfaceModify20121102")]
        public Autodesk.AutoCAD.DatabaseServices.ResultBuffer EgSurfaceModify20121102(Autodesk.AutoCAD.DatabaseServices.ResultBuffer Arguments)
        {

            string result = "";
            // A call with no arguments leaves Arguments null, so AsArray throws before
            // EgSurfaceManager is reached.
            Array passedargs = Arguments.AsArray();

            string data_path = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(1)).Value);
            result = AseSurfaces.EgSurfaceManager(data_path);

            // The manager's string is both stored here and returned, so later C# code that reads
            // sSurfaceEG sees the same value LISP received.
            ValleZo.AseSurfaces.sSurfaceEG = result;

            Autodesk.AutoCAD.DatabaseServices.ResultBuffer aResult;
            aResult = new Autodesk.AutoCAD.DatabaseServices.ResultBuffer(new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Text, result));
            return aResult;
        }
        #endregion

        /// <summary>
        /// Does the same work as EgSurfaceModify20121102 without going through LISP. The data path
        /// is whatever aseRefreshDataPath returns at that moment, and the manager's result is
        /// stored in AseSurfaces.sSurfaceEG rather than returned. aseDesignSurfaceModifyEg calls
        /// this directly.
        /// </summary>
        public static void EgSurfaceModify()
        {
            /// This code executes the command to place an linear feature ( breakline ) on the EG surface
            string result = AseSurfaces.EgSurfaceManager(ValleZo.AseDesign.aseRefreshDataPath());

            ValleZo.AseSurfaces.sSurfaceEG = result;
        }

        /// create surface
        [Autodesk.AutoCAD.Runtime.LispFunction("CreateAseTinSurface")]
        public Autodesk.AutoCAD.DatabaseServices.ResultBuffer CreateAseTinSurface(
            Autodesk.AutoCAD.DatabaseServices.ResultBuffer Arguments)
        {
            // The LISP arguments are ignored. The surface type is re-read from the registry first
            // so that surfaceNameActive is current when CreateAseTinSurfaceMethod runs.
            getRoadModelSurfaceType();
            string sResult = ValleZo.AseSurfaces.CreateAseTinSurfaceMethod();
            Autodesk.AutoCAD.DatabaseServices.ResultBuffer aResult;
            aResult = new Autodesk.AutoCAD.DatabaseServices.ResultBuffer(new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Text, sResult));
            return aResult;
        }
        [Autodesk.AutoCAD.Runtime.LispFunction("CreateEmptySurface")]
        public Autodesk.AutoCAD.DatabaseServices.ResultBuffer CreateEmptySurface(
          Autodesk.AutoCAD.DatabaseServices.ResultBuffer Arguments)
        {
            // Unlike CreateAseTinSurface, this forwards the whole argument buffer and does not
            // re-read the surface type.
            string sResult = AseSurfaces.CreateEmptySurfaceMethod(Arguments);
            Autodesk.AutoCAD.DatabaseServices.ResultBuffer aResult;
            aResult = new Autodesk.AutoCAD.DatabaseServices.ResultBuffer(new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Text, sResult));
            return aResult;
        }
        /// BreakLines
        
        public static void AddAseBreakLines_0()
        {
        }

        /// Volume Surface
        public void CreateEmptyTinVolumeSurface_0(
            Autodesk.AutoCAD.DatabaseServices.ResultBuffer Arguments)
        {
        }
        /// MISC Functions / Tools

        [Autodesk.AutoCAD.Runtime.LispFunction("c:helloworld")]
        public void hw(Autodesk.AutoCAD.DatabaseServices.ResultBuffer args)
        {
            // The c: prefix makes this LISP function callable as a command named helloworld. args
            // is not read, and nothing is returned to LISP.
            Autodesk.AutoCAD.EditorInput.Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            ed.WriteMessage("\n" + "Hello World!" + "\n");
        }

        /// <summary>
        /// Diagnostic LISP function: it shows one message box per argument, giving that argument's
        /// type code and value, then hands the buffer back unchanged.
        /// </summary>
        [Autodesk.AutoCAD.Runtime.LispFunction("ProfileDrawingCreate2")]
        public Autodesk.AutoCAD.DatabaseServices.ResultBuffer ProfileDrawingCreate2(
            Autodesk.AutoCAD.DatabaseServices.ResultBuffer myLispArgs)
        {
            Autodesk.AutoCAD.EditorInput.Editor ed = null;
            ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;

            // A call with no arguments gives a null buffer. The message is shown and null is
            // returned, which LISP sees as nil.
            if (myLispArgs == null)
                System.Windows.Forms.MessageBox.Show("No Arguments passed to the .NET function!");
            else
            {
                Array rbArgs = null;
                rbArgs = myLispArgs.AsArray();
                Autodesk.AutoCAD.DatabaseServices.TypedValue argValue;
                argValue = default(Autodesk.AutoCAD.DatabaseServices.TypedValue);
                int count = rbArgs.Length;
                for (int i = 0; i < count; i++)
                {
                    // Each element is a TypedValue whose TypeCode is a numeric LispDataType code,
                    // so the box shows a number rather than a type name.
                    argValue = (Autodesk.AutoCAD.DatabaseServices.TypedValue)rbArgs.GetValue(i);
                    System.Windows.Forms.MessageBox.Show("TypeCode of argument #'" + i.ToString() + "' = " + argValue.TypeCode.ToString() + "\nValue of argument = " + argValue.Value.ToString());
                }
            }
            // Returns the caller's own buffer. For example, (ProfileDrawingCreate2 1 "a") shows
            // two message boxes and then evaluates to (1 "a").
            return myLispArgs;
        }

        /// <summary>
        /// Registered under the LISP name getArg, not its C# name. It behaves like
        /// ProfileDrawingCreate2 but first reports how many arguments arrived.
        /// </summary>
        [Autodesk.AutoCAD.Runtime.LispFunction("getArg")]
        public Autodesk.AutoCAD.DatabaseServices.ResultBuffer dNetLispDemo02(
            Autodesk.AutoCAD.DatabaseServices.ResultBuffer myLispArgs)
        {
            Autodesk.AutoCAD.EditorInput.Editor ed = null;
            ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;

            if (myLispArgs == null)
                System.Windows.Forms.MessageBox.Show("No Arguments passed to the .NET function!");
            else
            {
                Array rbArgs = null;
                rbArgs = myLispArgs.AsArray();
                Autodesk.AutoCAD.DatabaseServices.TypedValue argValue;
                argValue = default(Autodesk.AutoCAD.DatabaseServices.TypedValue);
                int count = rbArgs.Length;
                // For example, (getArg 5 "x") first shows '2' arguments, then one box for each
                // argument, then returns (5 "x").
                System.Windows.Forms.MessageBox.Show("'" + count.ToString() + "' arguments were passed to the .NET method.\n");
                for (int i = 0; i < count; i++)
                {
                    argValue = (Autodesk.AutoCAD.DatabaseServices.TypedValue)rbArgs.GetValue(i);
                    System.Windows.Forms.MessageBox.Show("TypeCode of argument #'" + i.ToString() + "' = " + argValue.TypeCode.ToString() + "\nValue of argument = " + argValue.Value.ToString());
                }
            }
            return myLispArgs;
        }
        
        /// <summary>
        /// This is an instance command, so the counts it stores stay on the instance AutoCAD uses
        /// to run it; the static fields are not touched.
        /// </summary>
        [Autodesk.AutoCAD.Runtime.CommandMethod("acCivil3dInfo")]
        public void acCivil3dInfo()
        {
            //  First, let's get the active CivilDocument
            Autodesk.Civil.ApplicationServices.CivilDocument oCivilDoc = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;

            //  Next, we retrieve the ObjectId for each alignment in the document.  If there are no alignments, then
            //  the collection will have a count of zero
            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection alignmentIds = oCivilDoc.GetAlignmentIds();

            //  We do the same for sites and surfaces.
            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection siteIds = oCivilDoc.GetSiteIds();

            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection surfaceIds = oCivilDoc.GetSurfaceIds();

            //  Let's create a string we'll use to report the number of alignments, sites and surfaces in the drawing.
            string sMessageToUser = string.Format("\nThis drawing contains {0} alignments, {1} sites and {2} surfaces.\n",
                alignmentIds.Count, siteIds.Count, surfaceIds.Count);

            //  Save the Object Id Collection counts as integers
            iAlignmentsCount = alignmentIds.Count;
            iSitesCount = siteIds.Count;
            iSurfacesCount = surfaceIds.Count;

            //  Let's get an Editor object from the active document, and we'll use the WriteMessage function to
            //  write our string to the document.
            Autodesk.AutoCAD.EditorInput.Editor oDocEditor = Autodesk.AutoCAD.ApplicationServices.Core.
                Application.DocumentManager.MdiActiveDocument.Editor;
            // The message begins and ends with a newline so it sits on its own command-line line.
            // Example output: This drawing contains 2 alignments, 1 sites and 3 surfaces.
            oDocEditor.WriteMessage(sMessageToUser);
        }

        #region Prototype Section

        [Autodesk.AutoCAD.Runtime.CommandMethod("ProtoType")]
        public static void ProtoType()
        {
            int i = 0;
            i++;
            
        }
        [Autodesk.AutoCAD.Runtime.CommandMethod("ProtoTypeDialog")]
        public static void ProtoTypeDialog()
        {
            // Opens AseDisplaySettings, the same form as DIALOG_DEFINITION_DisplaySettings, under
            // a separate command name.
            System.Windows.Forms.Form innerDialog = new AseDisplaySettings();
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(innerDialog);
        }

        #endregion
        #endregion
        #endregion

        #region ==================================== END OF AutoCAD 2014 Commands .Net Defined METHODS ====================================


        #region /// Call upon 
        /// AUTHORIZE USER
        #region AND REGISTRY MANIPULATIONS
        public static void aseAuthorize()
        { 
            // check_auth is only queued and runs after this method returns. The registry read
            // below therefore sees the data path stored before that check runs, not anything the
            // check may write.
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDocument.LockDocument())
            {
                acDocument.SendStringToExecute("( check_auth ) ", true, false, false);
            }

            // AseDesign.sDataPath is overwritten on every call with the registry's active data
            // path.
            AseDesign.sDataPath = ValleZo.AseRegistry.RegKeyActiveDataPathGet();
        }

        public static void aseBasinFrameWorkOff()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDocument.LockDocument())
            {
                // Queues the BasinFrameWorkOff LISP expression under a document lock. Nothing here
                // waits for or reads its outcome.
                acDocument.SendStringToExecute("( BasinFrameWorkOff ) ", true, false, false);
            }
        }
        #endregion

        #region Site Definitions  
        /// MODIFY SURFACE DEFINITION
        public static void aseSurfaceSelectEg()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // The string is queued without a document lock. data_path inside it is a LISP symbol
            // that is evaluated when the expression runs; this code does not supply its value.
            acDocument.SendStringToExecute("( EgSurfaceModify( List data_path ) ) ", true, false, false);
        }
        #endregion
        #region Site Preferences
        /// <summary>
        /// The preference helpers from here through aseDesignPreferencesRoadModels queue bare
        /// command names rather than parenthesised expressions, so AutoCAD runs them as commands.
        /// The trailing space acts as Enter, and no document lock is taken.
        /// </summary>
        public static void aseDesignPreferencesMarkers()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            acDocument.SendStringToExecute("DIALOG_DESIGN_MARKERS ", true, false, false);
        }
        public static void aseDesignPreferencesFlowLabels()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            acDocument.SendStringToExecute("DIALOG_FLOW_LABELS ", true, false, false);
        }
        public static void aseDesignPreferencesLinks()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            acDocument.SendStringToExecute("DIALOG_LINKS_CONNECTIONS ", true, false, false);
        }
        public static void aseDesignPreferencesPadDesign()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            acDocument.SendStringToExecute("DIALOG_FINISHED_FLOORS ", true, false, false);
        }
        public static void aseDesignPreferencesPadLabels()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            acDocument.SendStringToExecute("DIALOG_FINISHED_FLOOR_LABEL_FORMAT ", true, false, false);
        }
        public static void aseDesignPreferencesPadTies()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            acDocument.SendStringToExecute("DIALOG_PAD_TIES ", true, false, false);
        }
        public static void aseDesignPreferencesWalls()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            acDocument.SendStringToExecute("DIALOG_RETAINING_WALLS ", true, false, false);
        }

        public static void aseDesignPreferencesRoadModels()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            acDocument.SendStringToExecute("DIALOG_3DRM_PREFS_SITE ", true, false, false);
        }
        #endregion
        #region Site Elements

        /// <summary>
        /// Runs the EG surface change in-process through EgSurfaceModify instead of queuing a
        /// string, so the change completes before this method returns.
        /// </summary>
        public static void aseDesignSurfaceModifyEg()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            EgSurfaceModify();
        }
        public static void aseDesignAlignmentFeatures()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // The command is queued, so this method returns before the dialog appears.
            acDocument.SendStringToExecute("DIALOG_ALIGNMENT_FEATURES ", true, false, false);

        }
        public static void aseDesignProjectParameters()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // Queues the project parameter command without a lock, like the preference helpers
            // above.
            acDocument.SendStringToExecute("EDIT_PROJECT_PARAMETERS ", true, false, false);
        }
        public static void aseDesignAudit()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDocument.LockDocument())
            {
                // The audit command is queued while the lock is held. The lock is released when
                // the using block ends, before the command runs.
                acDocument.SendStringToExecute("DIALOG_MANUAL_AUDITING ", true, false, false);
            }
        }

        #endregion

        #region Construction  
        /// PAVED SURFACES
        /// 
        /// EDIT PAVING FEATURES DEFINITIONS
        public static void asePavingFeaturesEdit()
        {
            // Each paving and grade-break helper below queues its command under a document lock
            // that is held only while the string is queued.
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDocument.LockDocument())
            {
                acDocument.SendStringToExecute("DATA_EDIT_BC-HT ", true, false, false);
            }
        }
        /// PURGE NONREFERENCED PAVING FEATURES
        public static void asePavingFeaturesPurgeAll()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDocument.LockDocument())
            {
                acDocument.SendStringToExecute("FEAT_DEFS_PURGE ", true, false, false);
            }
        }
        /// PAVING GRADE BREAKS
        public static void PavingFeaturesGradeBreakDefineCL()
        {
            // The fifteen grade-break helpers differ only in the command they queue: Define,
            // Undefine or Display for each of CL, L1, R1, L2 and R2. Define commands are named
            // DATA_DEFINE_GB_<side>-IB, while the others use DATA_UNDEFINE_GRADE-BREAK_<side> or
            // DATA_DISPLAY_GRADE-BREAK_<side>. Each name has to match a defined command exactly,
            // or AutoCAD reports an unknown command when the string runs.
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDocument.LockDocument())
            {
                acDocument.SendStringToExecute("DATA_DEFINE_GB_CL-IB ", true, false, false);
            }
        }
        public static void PavingFeaturesGradeBreakDefineL1()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDocument.LockDocument())
            {
                acDocument.SendStringToExecute("DATA_DEFINE_GB_L1-IB ", true, false, false);
            }
        }
        public static void PavingFeaturesGradeBreakDefineR1()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDocument.LockDocument())
            {
                acDocument.SendStringToExecute("DATA_DEFINE_GB_R1-IB ", true, false, false);
            }
        }
        public static void PavingFeaturesGradeBreakDefineL2()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDocument.LockDocument())
            {
                acDocument.SendStringToExecute("DATA_DEFINE_GB_L2-IB ", true, false, false);
            }
        }
        public static void PavingFeaturesGradeBreakDefineR2()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDocument.LockDocument())
            {
                acDocument.SendStringToExecute("DATA_DEFINE_GB_R2-IB ", true, false, false);
            }
        }
        public static void PavingFeaturesGradeBreakUndefineCL()
        {
            // Undefine variants: the same lock-and-queue pattern, with the side suffix as the only
            // difference.
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDocument.LockDocument())
            {
                acDocument.SendStringToExecute("DATA_UNDEFINE_GRADE-BREAK_CL ", true, false, false);
            }
        }
        public static void PavingFeaturesGradeBreakUndefineL1()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDocument.LockDocument())
            {
                acDocument.SendStringToExecute("DATA_UNDEFINE_GRADE-BREAK_L1 ", true, false, false);
            }
        }
        public static void PavingFeaturesGradeBreakUndefineR1()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDocument.LockDocument())
            {
                acDocument.SendStringToExecute("DATA_UNDEFINE_GRADE-BREAK_R1 ", true, false, false);
            }
        }
        public static void PavingFeaturesGradeBreakUndefineL2()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDocument.LockDocument())
            {
                acDocument.SendStringToExecute("DATA_UNDEFINE_GRADE-BREAK_L2 ", true, false, false);
            }
        }
        public static void PavingFeaturesGradeBreakUndefineR2()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDocument.LockDocument())
            {
                acDocument.SendStringToExecute("DATA_UNDEFINE_GRADE-BREAK_R2 ", true, false, false);
            }
        }
        public static void PavingFeaturesGradeBreakDisplayCL()
        {
            // Display variants, queued the same way as the define and undefine helpers.
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDocument.LockDocument())
            {
                acDocument.SendStringToExecute("DATA_DISPLAY_GRADE-BREAK_CL ", true, false, false);
            }
        }
        public static void PavingFeaturesGradeBreakDisplayL1()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDocument.LockDocument())
            {
                acDocument.SendStringToExecute("DATA_DISPLAY_GRADE-BREAK_L1 ", true, false, false);
            }
        }
        public static void PavingFeaturesGradeBreakDisplayR1()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDocument.LockDocument())
            {
                acDocument.SendStringToExecute("DATA_DISPLAY_GRADE-BREAK_R1 ", true, false, false);
            }
        }
        public static void PavingFeaturesGradeBreakDisplayL2()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDocument.LockDocument())
            {
                acDocument.SendStringToExecute("DATA_DISPLAY_GRADE-BREAK_L2 ", true, false, false);
            }
        }
        public static void PavingFeaturesGradeBreakDisplayR2()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDocument.LockDocument())
            {
                acDocument.SendStringToExecute("DATA_DISPLAY_GRADE-BREAK_R2 ", true, false, false);
            }
        }
        #endregion
        #region Volume Surfaces 
        public static void aseDesignCreateVolumeSurface0()
        { }
        public static void aseDesignSurfaceVolumeUpdate_0() { }
        #endregion

        #region Datapath

        public static void AseDataPathEnsureRecord()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDocument.LockDocument())
            {
                // Queues the DATA_PATH_IDENTIFY LISP expression. This method does not read the
                // resulting path; aseAuthorize reads the stored path from the registry separately.
                acDocument.SendStringToExecute("( DATA_PATH_IDENTIFY ) ", true, false, false);
            }
        }

        #endregion 

        #endregion

        #endregion

        #region WEB INTERACTION METHODS

        /// <summary>
        /// Sends session details to a remote endpoint. Arguments 1 to 6 become the query values cl,
        /// user, se, ve, bu and sp, and the response body comes back to LISP as a string.
        /// </summary>
        [Autodesk.AutoCAD.Runtime.LispFunction("postSessionSpecs")]
        public Autodesk.AutoCAD.DatabaseServices.ResultBuffer postSessionSpecs(Autodesk.AutoCAD.DatabaseServices.ResultBuffer arguments)
        {
            // A call without arguments shows an error box and returns Int16 0 instead of a string,
            // so a LISP caller can tell this case apart by its type.
            if (arguments == null)
            {
                System.Windows.Forms.MessageBox.Show("ASE ERROR: No Arguments were passed to .NET!");
                Autodesk.AutoCAD.DatabaseServices.TypedValue[] retSingularArray = new Autodesk.AutoCAD.DatabaseServices.TypedValue[1];
                retSingularArray[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, 0);
                return new Autodesk.AutoCAD.DatabaseServices.ResultBuffer(retSingularArray);
            }
            else
            {
                Array passedargs = arguments.AsArray();

                // Index 0 is skipped, and at least seven arguments are needed or GetValue throws.
                // Each value is appended to the query text as given.
                string sCu_loc = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(1)).Value);
                string sCu_username = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(2)).Value);
                string sCu_serial = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(3)).Value);
                string sCu_version = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(4)).Value);
                string sCu_build = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(5)).Value);
                string sCu_product = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(6)).Value);

                string webAddress = "http://www.licensing.example/appuseregistry.php" +
                                    "?cl="   + sCu_loc +
                                    "&user=" + sCu_username +
                                    "&se="   + sCu_serial +
                                    "&ve="   + sCu_version +
                                    "&bu="   + sCu_build +
                                    "&sp="   + sCu_product;

                // Network failures do not throw out of this function, because getMyWebResponse
                // returns the exception message in place of a body.
                return getMyWebResponse(webAddress);
            }
        }

        /// <summary>
        /// Same contract as postSessionSpecs, but the arguments at indices 1 to 3 are location,
        /// serial and username. postSessionSpecs takes username before serial.
        /// </summary>
        [Autodesk.AutoCAD.Runtime.LispFunction("getSingularAuthorization")]
        public Autodesk.AutoCAD.DatabaseServices.ResultBuffer getSingularAuthorization(Autodesk.AutoCAD.DatabaseServices.ResultBuffer arguments)
        {
            if (arguments == null)
            {
                System.Windows.Forms.MessageBox.Show("ASE ERROR: No Arguments were passed to .NET!");
                Autodesk.AutoCAD.DatabaseServices.TypedValue[] retSingularArray = new Autodesk.AutoCAD.DatabaseServices.TypedValue[1];
                retSingularArray[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, 0);
                return new Autodesk.AutoCAD.DatabaseServices.ResultBuffer(retSingularArray);
            }
            else
            {
                Array passedargs = arguments.AsArray();

                string sCu_loc = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(1)).Value);
                string sCu_serial = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(2)).Value);
                string sCu_username = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(3)).Value);

                string webAddress = "http://www.licensing.example/aseSentinel.php" +
                                    "?cl=" + sCu_loc +
                                    "&user=" + sCu_username +
                                    "&se=" + sCu_serial;

                // The GET request is made inline rather than through getMyWebResponse, so no user
                // agent is set on it.
                try
                {
                    System.Net.HttpWebRequest myRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(webAddress);
                    myRequest.Method = "GET";
                    System.Net.HttpWebResponse myResponse = (System.Net.HttpWebResponse)myRequest.GetResponse();
                    System.IO.StreamReader sr = new System.IO.StreamReader(myResponse.GetResponseStream());
                    string result = sr.ReadToEnd();

                    Autodesk.AutoCAD.DatabaseServices.TypedValue[] retSingularArray = new Autodesk.AutoCAD.DatabaseServices.TypedValue[1];
                    retSingularArray[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Text, result.ToString());
                    return new Autodesk.AutoCAD.DatabaseServices.ResultBuffer(retSingularArray);
                }
                catch (Exception ex)
                {
                    // Any failure, including an HTTP error status that makes GetResponse throw, is
                    // returned as the exception message in the same Text form as a body. The
                    // caller receives text either way.
                    string result = ex.Message;
                    Autodesk.AutoCAD.DatabaseServices.TypedValue[] retSingularArray = new Autodesk.AutoCAD.DatabaseServices.TypedValue[1];
                    retSingularArray[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Text, result.ToString());
                    return new Autodesk.AutoCAD.DatabaseServices.ResultBuffer(retSingularArray);
                }
                
            }
        }

        /// <summary>
        /// Handles its arguments exactly as getSingularAuthorization does. It differs in calling a
        /// second endpoint and in going through getMyWebResponse, which sets the user agent.
        /// </summary>
        [Autodesk.AutoCAD.Runtime.LispFunction("getSingularAuthorization2")]
        public Autodesk.AutoCAD.DatabaseServices.ResultBuffer getSingularAuthorization2(Autodesk.AutoCAD.DatabaseServices.ResultBuffer arguments)
        {
            if (arguments == null)
            {
                System.Windows.Forms.MessageBox.Show("ASE ERROR: No Arguments were passed to .NET!");
                Autodesk.AutoCAD.DatabaseServices.TypedValue[] retSingularArray = new Autodesk.AutoCAD.DatabaseServices.TypedValue[1];
                retSingularArray[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, 0);
                return new Autodesk.AutoCAD.DatabaseServices.ResultBuffer(retSingularArray);
            }
            else
            {
                Array passedargs = arguments.AsArray();

                string sCu_loc = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(1)).Value);
                string sCu_serial = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(2)).Value);
                string sCu_username = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(3)).Value);

                string webAddress = "http://www.licensing.example/aseSentinel2.php" +
                                    "?cl=" + sCu_loc +
                                    "&user=" + sCu_username +
                                    "&se=" + sCu_serial;
                return getMyWebResponse(webAddress);
            }
        }

        /// <summary>
        /// Takes the serial at index 1 and the username at index 2, one slot earlier than the other
        /// web functions, and sends only user and se.
        /// </summary>
        [Autodesk.AutoCAD.Runtime.LispFunction("netGetLicensingStatus")]
        public Autodesk.AutoCAD.DatabaseServices.ResultBuffer netGetLicensingStatus(Autodesk.AutoCAD.DatabaseServices.ResultBuffer arguments)
        {
            if (arguments == null)
            {
                System.Windows.Forms.MessageBox.Show("ASE ERROR: No Arguments were passed to .NET!");
                Autodesk.AutoCAD.DatabaseServices.TypedValue[] retSingularArray = new Autodesk.AutoCAD.DatabaseServices.TypedValue[1];
                retSingularArray[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, 0);
                return new Autodesk.AutoCAD.DatabaseServices.ResultBuffer(retSingularArray);
            }
            else
            {
                Array passedargs = arguments.AsArray();

                string sCu_serial = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(1)).Value);
                string sCu_username = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(2)).Value);

                string webAddress = "http://www.licensing.example/aseLicenseStatus.php" +
                                    "?user=" + sCu_username +
                                    "&se=" + sCu_serial;
                return getMyWebResponse(webAddress);
            }
        }
        /// <summary>
        /// Shared GET helper for postSessionSpecs, getSingularAuthorization2 and
        /// netGetLicensingStatus. It sets the user agent, reads the whole body as text and wraps it
        /// as one Text value; on any exception it wraps the message instead. For example, a body of
        /// OK becomes the LISP string "OK".
        /// </summary>
        public static Autodesk.AutoCAD.DatabaseServices.ResultBuffer getMyWebResponse(string webAddress)
        {
            try
            {
                System.Net.HttpWebRequest myRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(webAddress);
                myRequest.UserAgent = "Example Client";
                // GetResponse throws a WebException for error status codes, so those cases end in
                // the catch block with the message text.
                System.Net.HttpWebResponse myResponse = (System.Net.HttpWebResponse)myRequest.GetResponse();
                System.IO.StreamReader sr = new System.IO.StreamReader(myResponse.GetResponseStream());
                // ReadToEnd decodes with the StreamReader's default UTF-8 encoding unless the
                // stream starts with a byte order mark.
                string result = sr.ReadToEnd();

                Autodesk.AutoCAD.DatabaseServices.TypedValue[] retSingularArray = new Autodesk.AutoCAD.DatabaseServices.TypedValue[1];
                retSingularArray[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Text, result.ToString());
                return new Autodesk.AutoCAD.DatabaseServices.ResultBuffer(retSingularArray);
            }
            catch (Exception ex)
            {
                string result = ex.Message;
                Autodesk.AutoCAD.DatabaseServices.TypedValue[] retSingularArray = new Autodesk.AutoCAD.DatabaseServices.TypedValue[1];
                retSingularArray[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Text, result.ToString());
                return new Autodesk.AutoCAD.DatabaseServices.ResultBuffer(retSingularArray);
            }

        }

        #endregion

        #region/// TRANSPOSE SPECIFICATIONS TO CIVIL PROCESS

        #region CORRIDOR MODEL INTERPRETER
        /// Passes the values from the LISP ( form input_t.lsp ) called modelint to the
        /// System.Windows.Forms.Form, loaded interactivly by the user with a click upon
        /// "Specification to Site" for corridor models
        [Autodesk.AutoCAD.Runtime.LispFunction("aseCorridorPreferences_site")]
        public Autodesk.AutoCAD.DatabaseServices.ResultBuffer aseCorridorPreferences_site(Autodesk.AutoCAD.DatabaseServices.ResultBuffer arguments)
        {
            ///INITIALIZED HERE, BUT USED FOR RESULT IN OTHER METHODS
            string result = "Testing!";

            /// RETREIVAL IF NET IS FUNCTIONING.  Check for flags here.
            if (arguments == null)
            {
                // With no arguments the function returns Int16 0, so a LISP caller sees 0 rather
                // than the value list or ("cancel").
                System.Windows.Forms.MessageBox.Show("ASE ERROR: No Arguments were passed to .NET!");
                Autodesk.AutoCAD.DatabaseServices.TypedValue[] retSingularArray = new Autodesk.AutoCAD.DatabaseServices.TypedValue[1];
                retSingularArray[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, 0);
                return new Autodesk.AutoCAD.DatabaseServices.ResultBuffer(retSingularArray);
            }
            else
            {
                // Expects at least 19 elements. Index 0 is skipped and indices 1 to 18 fill the
                // static fields below, so a shorter list throws from GetValue before the dialog
                // opens.
                Array passedargs = arguments.AsArray();

                assembliesCollectionFiltered = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(1)).Value);
                // The integer flags go through Convert.ToInt16, so a LISP real such as 1.0
                // converts to 1, and a value beyond the short range throws OverflowException.
                int_rebuild2DControl = System.Convert.ToInt16(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(2)).Value);
                int_rebuildAfterDialog = System.Convert.ToInt16(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(3)).Value);
                str_assemblyDividedOffset = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(4)).Value);
                str_assemblyDividedMedian = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(5)).Value);
                str_assemblyDividedReturn = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(6)).Value);
                str_assemblyLocalOffset = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(7)).Value);
                str_assemblyLocalReturn = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(8)).Value);
                int_surfaceType = System.Convert.ToInt16(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(9)).Value);
                int_autoGenerate = System.Convert.ToInt16(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(10)).Value);
                int_autoDelete = System.Convert.ToInt16(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(11)).Value);
                // The thicknesses go through Convert.ToDecimal, so either a LISP integer or a LISP
                // real is accepted.
                dbl_pavementThicknessDivided = System.Convert.ToDecimal(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(12)).Value);
                dbl_pavementThicknessLocal = System.Convert.ToDecimal(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(13)).Value);
                int_incrementLinearNormal = System.Convert.ToInt16(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(14)).Value);
                int_incrementLinearMinimum = System.Convert.ToInt16(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(15)).Value);
                int_incrementCurvedMinimum = System.Convert.ToInt16(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(16)).Value);
                int_incrementCurvedNormal = System.Convert.ToInt16(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(17)).Value);
                int_curbControlReference = System.Convert.ToInt16(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(18)).Value);

                char[] charSeparators = new char[] { '|' };
                // Split keeps empty pieces: 'A||B' yields three entries with an empty one in the
                // middle, and an empty collection yields a single empty entry that never matches.
                arr_assemblies = assembliesCollectionFiltered.Split(charSeparators);

                ///VALIDATE NAME ( USED FOR CONVERTING SHORTNAMES TO FULL NAMES, etc. ).
                str_assemblyLocalReturn = assemblyNameValidate(str_assemblyLocalReturn);
                // All five names are validated only after arr_assemblies has been set, because
                // getActualAssemblyName searches it. A name that matches no entry becomes the
                // fallback assembly name.
                str_assemblyLocalOffset = assemblyNameValidate(str_assemblyLocalOffset);
                str_assemblyDividedOffset = assemblyNameValidate(str_assemblyDividedOffset);
                str_assemblyDividedReturn = assemblyNameValidate(str_assemblyDividedReturn);
                str_assemblyDividedMedian = assemblyNameValidate(str_assemblyDividedMedian);
                // Modal: the method waits here until the dialog closes, then reads the static
                // fields back as they stand. dialogCanceled is not reset by this method, so the
                // value set by the dialog, or left by an earlier call, decides which branch runs.
                System.Windows.Forms.Form innerDialog = new corridorModelPreferences_Site();
                Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(innerDialog);
                ///RETURN THE VARIABLES OTHERWISE
                ///User has commanded dialog with no other information retrieved.
                if (dialogCanceled == false)
                {
                    // The list has 19 slots: ListBegin, 17 values and ListEnd. The values follow
                    // the input order without the assembly collection, so input index k lands at
                    // slot k-1; for example, the surface type, argument 9, is returned at slot 8.
                    Autodesk.AutoCAD.DatabaseServices.TypedValue[] retListArray = new Autodesk.AutoCAD.DatabaseServices.TypedValue[19];
                    retListArray[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.ListBegin, "(");
                    retListArray[1] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, int_rebuild2DControl); //!CHECKBOX ONLY
                    retListArray[2] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, int_rebuildAfterDialog); //!CHECKBOX ONLY
                    retListArray[3] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Text, str_assemblyDividedOffset);
                    retListArray[4] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Text, str_assemblyDividedMedian); //!CHECKBOX OPTION
                    retListArray[5] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Text, str_assemblyDividedReturn);
                    retListArray[6] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Text, str_assemblyLocalOffset);
                    retListArray[7] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Text, str_assemblyLocalReturn);
                    retListArray[8] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, int_surfaceType); //!CHECKBOX ONLY            
                    retListArray[9] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, int_autoGenerate); //!CHECKBOX OPTION
                    retListArray[10] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, int_autoDelete); //!CHECKBOX OPTION
                    // The decimal thickness is cast back to double because LispDataType.Double
                    // carries a double.
                    retListArray[11] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Double, (double)dbl_pavementThicknessDivided);
                    retListArray[12] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Double, (double)dbl_pavementThicknessLocal);
                    retListArray[13] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, int_incrementLinearNormal);
                    retListArray[14] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, int_incrementLinearMinimum);
                    retListArray[15] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, int_incrementCurvedMinimum);
                    retListArray[16] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, int_incrementCurvedNormal);
                    retListArray[17] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, int_curbControlReference);
                    retListArray[18] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.ListEnd, ")");
                    return new Autodesk.AutoCAD.DatabaseServices.ResultBuffer(retListArray);
                }
                else
                {
                    // On cancel, LISP receives the one-element list ("cancel") instead of the 17
                    // values.
                    Autodesk.AutoCAD.DatabaseServices.TypedValue[] retArray = new Autodesk.AutoCAD.DatabaseServices.TypedValue[3];
                    retArray[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.ListBegin, "(");
                    retArray[1] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Text, "cancel");
                    retArray[2] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.ListEnd, ")");
                    return new Autodesk.AutoCAD.DatabaseServices.ResultBuffer(retArray);
                }
            }
        }

        /// Add in picture and commentary handle for corridor model interpreter
        [Autodesk.AutoCAD.Runtime.LispFunction("aseCorridorPreferences_align")]
        public Autodesk.AutoCAD.DatabaseServices.ResultBuffer aseCorridorPreferences_align(Autodesk.AutoCAD.DatabaseServices.ResultBuffer arguments)
        {

            ///INITIALIZED HERE, BUT USED FOR RESULT IN OTHER METHODS
            string result = "Testing!";

            /// RETREIVAL IF NET IS FUNCTIONING.  Check for flags here.
            if (arguments == null)
            {
                // Gives the same answer for an empty call as the site version: an error box and
                // Int16 0.
                System.Windows.Forms.MessageBox.Show("ASE ERROR: No Arguments were passed to .NET!");
                Autodesk.AutoCAD.DatabaseServices.TypedValue[] retSingularArray = new Autodesk.AutoCAD.DatabaseServices.TypedValue[1];
                retSingularArray[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, 0);
                return new Autodesk.AutoCAD.DatabaseServices.ResultBuffer(retSingularArray);
            }
            else
            {
                // Argument layout, parsing, validation and return shapes match
                // aseCorridorPreferences_site. Only the LISP name differs, and both functions
                // write the same static fields.
                Array passedargs = arguments.AsArray();

                assembliesCollectionFiltered = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(1)).Value);
                int_rebuild2DControl = System.Convert.ToInt16(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(2)).Value);
                int_rebuildAfterDialog = System.Convert.ToInt16(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(3)).Value);
                str_assemblyDividedOffset = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(4)).Value);
                str_assemblyDividedMedian = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(5)).Value);
                str_assemblyDividedReturn = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(6)).Value);
                str_assemblyLocalOffset = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(7)).Value);
                str_assemblyLocalReturn = System.Convert.ToString(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(8)).Value);
                int_surfaceType = System.Convert.ToInt16(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(9)).Value);
                int_autoGenerate = System.Convert.ToInt16(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(10)).Value);
                int_autoDelete = System.Convert.ToInt16(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(11)).Value);
                dbl_pavementThicknessDivided = System.Convert.ToDecimal(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(12)).Value);
                dbl_pavementThicknessLocal = System.Convert.ToDecimal(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(13)).Value);
                int_incrementLinearNormal = System.Convert.ToInt16(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(14)).Value);
                int_incrementLinearMinimum = System.Convert.ToInt16(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(15)).Value);
                int_incrementCurvedMinimum = System.Convert.ToInt16(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(16)).Value);
                int_incrementCurvedNormal = System.Convert.ToInt16(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(17)).Value);
                int_curbControlReference = System.Convert.ToInt16(((Autodesk.AutoCAD.DatabaseServices.TypedValue)passedargs.GetValue(18)).Value);

                char[] charSeparators = new char[] { '|' };
                arr_assemblies = assembliesCollectionFiltered.Split(charSeparators);

                ///VALIDATE NAME ( USED FOR CONVERTING SHORTNAMES TO FULL NAMES, etc. ).
                str_assemblyLocalReturn = assemblyNameValidate(str_assemblyLocalReturn);
                str_assemblyLocalOffset = assemblyNameValidate(str_assemblyLocalOffset);
                str_assemblyDividedOffset = assemblyNameValidate(str_assemblyDividedOffset);
                str_assemblyDividedReturn = assemblyNameValidate(str_assemblyDividedReturn);
                str_assemblyDividedMedian = assemblyNameValidate(str_assemblyDividedMedian);

                // Opens corridorModelPreferences_Site, the same form the site function opens.
                System.Windows.Forms.Form innerDialog = new corridorModelPreferences_Site();
                Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(innerDialog);

                // Reads the shared static dialogCanceled flag, as the site version does; the flag
                // is not reset before the dialog is shown.
                if (dialogCanceled == false)
                {
                    // Builds the same 19-slot list as the site version, with input index k at slot
                    // k-1.
                    Autodesk.AutoCAD.DatabaseServices.TypedValue[] retListArray = new Autodesk.AutoCAD.DatabaseServices.TypedValue[19];
                    retListArray[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.ListBegin, "(");
                    retListArray[1] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, int_rebuild2DControl); //!CHECKBOX ONLY
                    retListArray[2] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, int_rebuildAfterDialog); //!CHECKBOX ONLY
                    retListArray[3] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Text, str_assemblyDividedOffset);
                    retListArray[4] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Text, str_assemblyDividedMedian); //!CHECKBOX OPTION
                    retListArray[5] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Text, str_assemblyDividedReturn);
                    retListArray[6] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Text, str_assemblyLocalOffset);
                    retListArray[7] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Text, str_assemblyLocalReturn);
                    retListArray[8] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, int_surfaceType); //!CHECKBOX ONLY            
                    retListArray[9] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, int_autoGenerate); //!CHECKBOX OPTION
                    retListArray[10] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, int_autoDelete); //!CHECKBOX OPTION
                    retListArray[11] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Double, (double)dbl_pavementThicknessDivided);
                    retListArray[12] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Double, (double)dbl_pavementThicknessLocal);
                    retListArray[13] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, int_incrementLinearNormal);
                    retListArray[14] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, int_incrementLinearMinimum);
                    retListArray[15] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, int_incrementCurvedMinimum);
                    retListArray[16] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, int_incrementCurvedNormal);
                    retListArray[17] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Int16, int_curbControlReference);
                    retListArray[18] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.ListEnd, ")");
                    return new Autodesk.AutoCAD.DatabaseServices.ResultBuffer(retListArray);
                }
                else
                {
                    Autodesk.AutoCAD.DatabaseServices.TypedValue[] retArray = new Autodesk.AutoCAD.DatabaseServices.TypedValue[3];
                    retArray[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.ListBegin, "(");
                    retArray[1] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.Text, "cancel");
                    retArray[2] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.Runtime.LispDataType.ListEnd, ")");
                    return new Autodesk.AutoCAD.DatabaseServices.ResultBuffer(retArray);
                }
            }
        }

        /// validate name
        private string assemblyNameValidate(string nameInput)
        {
            // Starts empty and is always replaced by getActualAssemblyName's answer, which is
            // never empty.
            string result = "";

            // An underscore at index 0 to 5 is treated as the end of a prefix, and everything up
            // to and including it is dropped before lookup. For example, '1130_Curb' has '_' at
            // index 4, so 'Curb' is looked up, while 'LongPrefix_Curb' has it at index 10, so the
            // whole string is looked up. A full name therefore survives if it is in the list, and
            // a null name throws from Contains.
            if (nameInput.Contains("_") && nameInput.IndexOf("_") < 6)
                result = getActualAssemblyName(nameInput.Substring(nameInput.IndexOf("_") + 1));
            else
                result = getActualAssemblyName(nameInput);

            return result;
        }

        /// <summary>
        /// Scans arr_assemblies in order and returns the first entry whose text after its first
        /// five characters equals nickName; entries of six characters or fewer are skipped. For
        /// example, nickName 'Curb' matches the entry '1130_Curb', because Substring(5) gives
        /// 'Curb'. The prefix width is fixed at five, so '12_Curb' is compared as 'rb'.
        /// </summary>
        private string getActualAssemblyName(string nickName)
        {
            string result = "";
            short i = 0;

            // The loop stops at the first match, so duplicate entries resolve to the earliest one.
            // i is a short, which limits the scan to 32767 entries.
            while (result == "" && i < arr_assemblies.Length)
            {
                if (arr_assemblies[i].ToString().Length > 6 && arr_assemblies[i].ToString().Substring(5) == nickName)
                    result = arr_assemblies[i].ToString();
                else
                    i++;
            }

            // With no match, or an empty list, the method falls back to this fixed assembly name.
            // Because every match is longer than six characters, the result is never empty.
            if (result == "")
                result = "1130_ASElongVerticalCurbGutter";

            return result;
        }
        #endregion

        #endregion
    }

}
