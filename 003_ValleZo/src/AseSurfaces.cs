/*
 * Builds and measures Civil 3D terrain surfaces for the add-in. Naming preferences are read from a
 * text file into prefix, root and suffix parts, which are joined into the finished-grade and datum
 * names. The existing-ground name is read from another file, or chosen through a dialog and
 * written back. The build path creates an empty TIN named by surfaceNameActive, clears its
 * breaklines, adds objects from the design layers and then from the user's layers, and rebuilds
 * it. The volume path then creates or rebuilds a TIN volume surface between the existing-ground
 * and finished surfaces, and stores the rounded cut, fill and net figures as strings. All state
 * lives in public static fields shared by every method, so the order of calls matters.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Surface = Autodesk.Civil.DatabaseServices.Surface;


namespace ValleZo
{
    public class AseSurfaces
    {
        /// <summary>
        /// Filled by SurfacesGetDefined with surface names starting at index 0, in the order
        /// GetSurfaceIds returns them.
        /// </summary>
        public static string[] aSurfacesCollection = new string[100];
        /// <summary>
        /// SurfacesGetDefined2 fills this with the drawing's names, and EgSurfaceLoadString checks a stored
        /// base-surface name against this list.
        /// </summary>
        public static ArrayList arlSurfaces = new ArrayList();
        //
        public static string surfaceNameTopPrefix;
        /// <summary>
        /// These name parts, with the top prefix above, are filled by surfaceNamingElementsLoad
        /// from the stored preference lines; a part with no matching line stays null.
        /// </summary>
        public static string surfaceNameTopRoot;
        public static string surfaceNameTopSuffix;
        public static string surfaceNameDatumPrefix;
        public static string surfaceNameDatumRoot;
        public static string surfaceNameDatumSuffix;
        //
        public static string surfaceNameTop;
        /// <summary>
        /// surfaceNameDatum and surfaceNameTop are only set at the end of
        /// surfaceNamingElementsLoad, so both are null until that method has run.
        /// </summary>
        public static string surfaceNameDatum;
        /// <summary>
        /// Name of the finished-grade TIN that the build, breakline and volume methods all work on;
        /// no method here assigns it, so it must be set before aseSurfaceFgBuild or
        /// aseSurfaceVolumeUpdate runs.
        /// </summary>
        public static string surfaceNameActive;

        /// <summary>
        /// Name of the existing-ground base surface; the "---" start value marks it as not yet
        /// chosen, and aseDesignCreateVolumeSurface refuses to go on while it holds "---", "-" or
        /// an empty string.
        /// </summary>
        public static string sSurfaceEG = "---";
        /// <summary>
        /// Fixed name of the TIN volume surface that CreateEmptyTinVolumeSurface creates or
        /// rebuilds and that ShowVolumeResults reads.
        /// </summary>
        public static string sSurfaceTinVolume = "AseVolume.TIN";
        public static int roadModelSurfaceType = 1;
        public static ArrayList arlUserBreaklineLayers = new ArrayList();
        /// <summary>
        /// Selection from the design layers, set by SelectAseLayerObjects and read right after by
        /// SurfaceAddBreaklines.
        /// </summary>
        public static SelectionSet ssAseBreaklineLayers;
        public static SelectionSet ssUserBreaklineLayers;
        //
        public static ObjectId oSurfaceObjectId;
        /// <summary>
        /// User-layer object ids gathered by SelectUserLayerObjects; it is null when the layer list
        /// fails that method's check, so no earlier ids are kept.
        /// </summary>
        public static ObjectIdCollection oicUserBreaklineLayers;
        public static ObjectId[] AseObjectsSelected = new ObjectId[10000];
        /// <summary>
        /// Last match found by GetSurfaceObjectId, kept between calls.
        /// </summary>
        public static ObjectId oidSurfaceFound;
        //
        public static string sVolumeResultsUnadjustedCut = "0";
        /// <summary>
        /// Volume results as text in whole numbers after ShowVolumeResults divides by 27 (the two
        /// factors as they are); each holds "0" until a volume surface has been read, and keeps its last value when a later
        /// read finds no volume surface.
        /// </summary>
        public static string sVolumeResultsUnadjustedFill = "0";
        public static string sVolumeResultsUnadjustedNet = "0";
        public static string sVolumeResultsFactorCut = "0";
        public static string sVolumeResultsFactorFill = "0";
        public static string sVolumeResultsAdjustedCut = "0";
        public static string sVolumeResultsAdjustedFill = "0";
        public static string sVolumeResultsAdjustedNet = "0";

        /// <summary>
        /// Loads naming preferences from the data-folder file, or, when the file is missing,
        /// appends the default key-and-value lines to the stored list. It then parses every line
        /// into the six name parts and joins them into surfaceNameTop and surfaceNameDatum. A
        /// missing part stays null, which C# concatenation treats as empty, so a missing suffix
        /// simply drops out of the joined name.
        /// </summary>
        public static void surfaceNamingElementsLoad()
        {
            string sTempLine;
            //
            if (File.Exists(AseDesign.sDataPath + "\\" + AseSurfaceOptionsDialog.surfaceNamePreferencesFileName + ".txt"))
            {
                // The file's lines replace the stored list, so defaults are not mixed in when the
                // file exists.
                AseSurfaceOptionsDialog.alNamingPreferencesStored = CS.CsFoldersAndFiles.CsFileReadLines(AseDesign.sDataPath, AseSurfaceOptionsDialog.surfaceNamePreferencesFileName, "txt");
            }
            else
            {
                // Defaults are built the same way as stored lines, key then value, so the same
                // parse below handles both sources.
                AseSurfaceOptionsDialog.alNamingPreferencesStored.Add(AseSurfaceOptionsDialog.KEY_TOP_PREFIX + AseSurfaceOptionsDialog.DEFAULT_TOP_PREFIX);
                AseSurfaceOptionsDialog.alNamingPreferencesStored.Add(AseSurfaceOptionsDialog.KEY_TOP_ROOT + AseSurfaceOptionsDialog.DEFAULT_TOP_ROOT);
                AseSurfaceOptionsDialog.alNamingPreferencesStored.Add(AseSurfaceOptionsDialog.KEY_TOP_SUFFIX + AseSurfaceOptionsDialog.DEFAULT_TOP_SUFFIX);
                AseSurfaceOptionsDialog.alNamingPreferencesStored.Add(AseSurfaceOptionsDialog.KEY_DATUM_PREFIX + AseSurfaceOptionsDialog.DEFAULT_DATUM_PREFIX);
                AseSurfaceOptionsDialog.alNamingPreferencesStored.Add(AseSurfaceOptionsDialog.KEY_DATUM_ROOT + AseSurfaceOptionsDialog.DEFAULT_DATUM_ROOT);
                AseSurfaceOptionsDialog.alNamingPreferencesStored.Add(AseSurfaceOptionsDialog.KEY_DATUM_SUFFIX + AseSurfaceOptionsDialog.DEFAULT_DATUM_SUFFIX);
            }
            //
            foreach (string sTermName in AseSurfaceOptionsDialog.alNamingPreferencesStored)
            {
                sTempLine = "";
                // Each line is matched by Contains against the keys in this fixed order, so a line
                // holding more than one key goes to the first key checked; a line matching no key
                // is ignored.
                if (sTermName.Contains(AseSurfaceOptionsDialog.KEY_TOP_PREFIX))
                {
                    // The value is everything after the first bar, so a line ending in a bar
                    // followed by FG- yields FG-. With no bar, IndexOf returns -1, the Substring
                    // starts at 0 and the whole line becomes the value; all six branches work this
                    // way.
                    surfaceNameTopPrefix = (sTermName.Substring(sTermName.IndexOf("|") + 1));
                }
                else if (sTermName.Contains(AseSurfaceOptionsDialog.KEY_TOP_ROOT))
                {
                    surfaceNameTopRoot = (sTermName.Substring(sTermName.IndexOf("|") + 1));
                }
                else if (sTermName.Contains(AseSurfaceOptionsDialog.KEY_TOP_SUFFIX))
                {
                    surfaceNameTopSuffix = (sTermName.Substring(sTermName.IndexOf("|") + 1));
                }
                else if (sTermName.Contains(AseSurfaceOptionsDialog.KEY_DATUM_PREFIX))
                {
                    surfaceNameDatumPrefix = (sTermName.Substring(sTermName.IndexOf("|") + 1));
                }
                else if (sTermName.Contains(AseSurfaceOptionsDialog.KEY_DATUM_ROOT))
                {
                    surfaceNameDatumRoot =(sTermName.Substring(sTermName.IndexOf("|") + 1));
                }
                else if (sTermName.Contains(AseSurfaceOptionsDialog.KEY_DATUM_SUFFIX))
                {
                    surfaceNameDatumSuffix = (sTermName.Substring(sTermName.IndexOf("|") + 1));
                }
            }
            //
            surfaceNameTop = surfaceNameTopPrefix + surfaceNameTopRoot + surfaceNameTopSuffix;
            // Example: prefix P-, root FG and suffix -1 give P-FG-1 for the top name; the datum
            // name is joined the same way.
            surfaceNameDatum = surfaceNameDatumPrefix + surfaceNameDatumRoot + surfaceNameDatumSuffix;
        }

        /// <summary>
        /// Refills arlSurfaces with the name of every surface in the active drawing and returns that
        /// shared list. Opening each id needs a transaction, which is disposed without Commit
        /// because only reads happen.
        /// </summary>
        public static ArrayList SurfacesGetDefined2()
        {
            arlSurfaces.Clear();
            using (Transaction loTransaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                CivilDocument loCivilDocument = CivilApplication.ActiveDocument;
                ObjectIdCollection ObjSurfaceIds = loCivilDocument.GetSurfaceIds();
                if (ObjSurfaceIds.Count > 0)
                {
                    foreach (ObjectId oSurfaceId in ObjSurfaceIds)
                    {
                        Surface oSurface = oSurfaceId.GetObject(OpenMode.ForRead) as Surface;
                        arlSurfaces.Add(oSurface.Name.ToString());
                    } 
                }   //if 
                loTransaction.Dispose();
            }   // transaction using
            return arlSurfaces;
        }

        /// <summary>
        /// Writes each surface name into aSurfacesCollection starting at index 0 and returns the
        /// shared array; this call does not touch slots beyond the surface count.
        /// </summary>
        public static string[] SurfacesGetDefined()
        {
            aSurfacesCollection.Initialize();
            using (Transaction loTransaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                CivilDocument loCivilDocument = CivilApplication.ActiveDocument;
                ObjectIdCollection ObjSurfaceIds = loCivilDocument.GetSurfaceIds();
                if (ObjSurfaceIds.Count > 0)
                {
                    int i = 0;
                    foreach (ObjectId oSurfaceId in ObjSurfaceIds)
                    {
                        Surface oSurface = oSurfaceId.GetObject(OpenMode.ForRead) as Surface;
                        aSurfacesCollection[i] = oSurface.Name.ToString();
                        i += 1;
                    }   // foreach
                }   //if
                loTransaction.Dispose();
            }   // transaction using
            return aSurfacesCollection;
        }   // Function

        ///
        public static string CheckForSurfaceDefinitionMethod(ResultBuffer Arguments)
        {
            // Reads the surface name from the first element of the argument buffer; the cast
            // throws InvalidCastException if that element's value is not a string. Returns one of
            // two fixed messages based on DoesSurfaceExist.
            Array loArray = Arguments.AsArray();
            string sSurfaceName = (string)((TypedValue)loArray.GetValue(0)).Value;
            if (DoesSurfaceExist(sSurfaceName))
            {
                return "Surface is Defined!";
            }
            else
            {
                return "Could not find surface.";
            }
        }

        ///
        public static Boolean DoesSurfaceExist(string sSurfaceName)
        {
            // Scans every surface in the drawing and returns true if any name equals sSurfaceName;
            // the == comparison is ordinal and case-sensitive, so Existing and EXISTING count as
            // different names.
            Boolean TempResult = false;
            //
            using (Transaction loTransaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                CivilDocument loCivilDocument = CivilApplication.ActiveDocument;
                ObjectIdCollection ObjSurfaceIds = loCivilDocument.GetSurfaceIds();
                int iSurfaceCount = ObjSurfaceIds.Count;
                if (iSurfaceCount > 0)
                {
                    foreach (ObjectId oSurfaceId in ObjSurfaceIds)
                    {
                        Surface oSurface = oSurfaceId.GetObject(OpenMode.ForRead) as Surface;
                        if (sSurfaceName == oSurface.Name)
                        {
                            TempResult = true;
                        }
                    }
                }   //if
                // Disposing without Commit ends the read-only transaction; no object was changed.
                loTransaction.Dispose();
            }   // transaction using
            return TempResult;
        }   // Function


        ///
        public static void ShowVolumeResults()
        {
            // Creates the volume surface if it is missing and both source surfaces exist, and
            // otherwise rebuilds the one there, so the figures below follow the current finished-grade
            // surface.
            CreateEmptyTinVolumeSurface();
            using (Transaction loTransaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // If no volume surface exists after that step, the result strings keep their
                // earlier values.
                if (DoesSurfaceExist(sSurfaceTinVolume) == true)
                {
                    ObjectId oVolumeSurfaceId = SurfaceNameGetObjectId(sSurfaceTinVolume);
                    TinVolumeSurface oVolumeSurface = oVolumeSurfaceId.GetObject(OpenMode.ForRead) as TinVolumeSurface;
                    // GetVolumeProperties supplies the unadjusted cut, fill and net volumes, the
                    // same adjusted by the cut and fill factors, and the factors themselves.
                    Autodesk.Civil.DatabaseServices.VolumeSurfaceProperties loVolSruProp = oVolumeSurface.GetVolumeProperties();
                    //
                    sVolumeResultsUnadjustedCut = Convert.ToInt64((loVolSruProp.UnadjustedCutVolume / 27)).ToString();
                    // Each volume is divided by 27, the number of cubic feet in a cubic yard.
                    // Convert.ToInt64 rounds the result to the nearest whole number and sends
                    // exact halves to the even neighbour: 2700 gives 100, and 1363.5 gives 50.5,
                    // stored as 50.
                    sVolumeResultsUnadjustedFill = Convert.ToInt64((loVolSruProp.UnadjustedFillVolume / 27)).ToString();
                    sVolumeResultsUnadjustedNet = Convert.ToInt64((loVolSruProp.UnadjustedNetVolume / 27)).ToString();
                    //
                    sVolumeResultsAdjustedCut = Convert.ToInt64((loVolSruProp.AdjustedCutVolume / 27)).ToString();
                    sVolumeResultsAdjustedFill = Convert.ToInt64((loVolSruProp.AdjustedFillVolume / 27)).ToString();
                    sVolumeResultsAdjustedNet = Convert.ToInt64((loVolSruProp.AdjustedNetVolume / 27)).ToString();
                    //
                    sVolumeResultsFactorCut = loVolSruProp.CutFactor.ToString();
                    // The cut and fill factors are stored as they are, not rounded, so a factor of
                    // 1.0 is stored as 1 and 0.85 as 0.85.
                    sVolumeResultsFactorFill = loVolSruProp.FillFactor.ToString();
                    //
                }
                loTransaction.Dispose();
            }   // transaction using
        }

        //
        public static string CreateAseTinSurfaceMethod()
        {
            // Creates the empty finished-grade TIN named by surfaceNameActive only when no surface
            // of that name exists, so repeated builds reuse the existing surface and
            // SurfaceAddBreaklines later replaces its breaklines. Returns a message for either
            // case; callers here ignore it.
            if (DoesSurfaceExist(surfaceNameActive))
            {
                return "\nASE Finished surface already exists!\n";
            }
            else
            {
                CreateEmptySurfaceUnconditional(surfaceNameActive);
                return "ASE FG TIN surface created.";
            }
        }   // Function

        //
        public static string CreateEmptySurfaceMethod(ResultBuffer Arguments) // this function creates the new empty surface, but in order to do this you must specify a new surface name as the first element of the ResultsBuffer (ARGUMENTS) object passed in
        {
            // Returns an empty string when the named surface already exists, since nothing is
            // created then.
            string sResultString = "";
            Array loArray = Arguments.AsArray();
            // As in CheckForSurfaceDefinitionMethod, the new name is the first buffer element and
            // must hold a string value.
            string sSurfaceName = (string)((TypedValue)loArray.GetValue(0)).Value;
            //
            if (!DoesSurfaceExist(sSurfaceName))
            {
                using (Transaction loTransaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())

                {
                    CivilDocument loCivilDocument = CivilApplication.ActiveDocument;
                    ObjectIdCollection ObjSurfaceIds = loCivilDocument.GetSurfaceIds();
                    //
                    ObjectId oStyleId = loCivilDocument.Styles.SurfaceStyles[0]; // choose default surface style
                    ObjectId oSurfaceId = TinSurface.Create(sSurfaceName, oStyleId);
                    TinSurface oSurface = oSurfaceId.GetObject(OpenMode.ForWrite) as TinSurface;
                    sResultString = "\nNew TIN surface defined\n.";
                    // Commit keeps the new surface; disposing without it would undo the creation.
                    loTransaction.Commit();
                    loTransaction.Dispose();
                }   // transaction using
            }

            return sResultString;
        }   // Function

        //
        public static void CreateEmptySurfaceUnconditional(string sSurfaceName)   // now surface data is not added (breaklines)
        {
            // Creates an empty TIN with the first surface style without checking the name; callers
            // such as CreateAseTinSurfaceMethod check DoesSurfaceExist first.
            using (Transaction loTransaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                //
                CivilDocument loCivilDocument = CivilApplication.ActiveDocument;
                ObjectIdCollection ObjSurfaceIds = loCivilDocument.GetSurfaceIds();
                //
                ObjectId oStyleId = loCivilDocument.Styles.SurfaceStyles[0]; // choose default surface style
                ObjectId oSurfaceId = TinSurface.Create(sSurfaceName, oStyleId);
                TinSurface oSurface = oSurfaceId.GetObject(OpenMode.ForWrite) as TinSurface;
                //
                loTransaction.Commit();
                loTransaction.Dispose();
            }   // transaction using
        }   // Function

        //
        public static void CreateEmptySurfaceUnconditional1(string sSurfaceName)   // now surface data is not added (breaklines)
        {
            // Same steps as CreateEmptySurfaceUnconditional: an empty TIN with the first surface
            // style, committed, with no check on the name.
            using (Transaction loTransaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                //
                CivilDocument loCivilDocument = CivilApplication.ActiveDocument;
                ObjectIdCollection ObjSurfaceIds = loCivilDocument.GetSurfaceIds();
                //
                ObjectId oStyleId = loCivilDocument.Styles.SurfaceStyles[0]; // choose default surface style
                ObjectId oSurfaceId = TinSurface.Create(sSurfaceName, oStyleId);
                TinSurface oSurface = oSurfaceId.GetObject(OpenMode.ForWrite) as TinSurface;
                //
                loTransaction.Commit();
                loTransaction.Dispose();
            }   // transaction using
        }   // Function

        //
        public static void CreateEmptyTinVolumeSurface()
        {
            // Creates the volume surface only when it does not exist yet and both the
            // finished-grade and existing-ground surfaces are present; while sSurfaceEG still
            // holds its "---" start value the last check fails, unless a surface is literally
            // named that.
            if (DoesSurfaceExist(sSurfaceTinVolume) == false
                && DoesSurfaceExist(surfaceNameActive) == true
                && DoesSurfaceExist(sSurfaceEG) == true)
            {
                // The document lock is needed to write to the drawing when the call comes from
                // outside a command, such as from a dialog.
                Document loDocument = Application.DocumentManager.MdiActiveDocument;
                using (DocumentLock loLock = loDocument.LockDocument())
                using (Transaction loTransaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    //
                    CivilDocument loCivilDocument = CivilApplication.ActiveDocument;
                    ObjectIdCollection ObjSurfaceIds = loCivilDocument.GetSurfaceIds();
                    //
                    ObjectId oStyleId = loCivilDocument.Styles.SurfaceStyles[0]; // choose default surface style
                    //
                    ObjectId oSurfaceIdActive = SurfaceNameGetObjectId(surfaceNameActive);
                    ObjectId oSurfaceIdEg = SurfaceNameGetObjectId(sSurfaceEG);
                    //
                    ObjectId oSurfaceId = TinVolumeSurface.Create(sSurfaceTinVolume, oSurfaceIdEg, oSurfaceIdActive);
                    TinVolumeSurface loNewTinVolumeSurface = oSurfaceId.GetObject(OpenMode.ForWrite) as TinVolumeSurface;
                    //
                    loTransaction.Commit();
                    loTransaction.Dispose();
                }   // transaction using
            }
            else if (DoesSurfaceExist(sSurfaceTinVolume)) // no need for new volume surface so error may apply - attempt to rebuild
            {
                // This branch runs when the volume surface already exists, and rebuilds it so it
                // follows changes in its two source surfaces; with neither, nothing is done.
                Document loDocument = Application.DocumentManager.MdiActiveDocument;
                using (DocumentLock loLock = loDocument.LockDocument())
                using (Transaction loTransaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    //
                    CivilDocument loCivilDocument = CivilApplication.ActiveDocument;
                    ObjectIdCollection ObjSurfaceIds = loCivilDocument.GetSurfaceIds();
                    //
                    TinVolumeSurface loVolumeSurface = SurfaceNameGetObjectId(sSurfaceTinVolume).GetObject(OpenMode.ForWrite) as TinVolumeSurface;
                    loVolumeSurface.Rebuild();
                    //
                    loTransaction.Commit();
                    loTransaction.Dispose();
                }   // transaction using

            }
        }

        //
        public static void CreateEmptyTinVolumeSurface20121103()
        {
            // Same create-or-rebuild logic as CreateEmptyTinVolumeSurface but without a document
            // lock, so it relies on the caller already holding one or running inside a command.
            if (DoesSurfaceExist(sSurfaceTinVolume) == false
                && DoesSurfaceExist(surfaceNameActive) == true
                && DoesSurfaceExist(sSurfaceEG) == true)
            {
                //
                using (Transaction loTransaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    //
                    CivilDocument loCivilDocument = CivilApplication.ActiveDocument;
                    ObjectIdCollection ObjSurfaceIds = loCivilDocument.GetSurfaceIds();
                    //
                    ObjectId oStyleId = loCivilDocument.Styles.SurfaceStyles[0]; // choose default surface style
                    //
                    ObjectId oSurfaceIdActive = SurfaceNameGetObjectId(surfaceNameActive);
                    ObjectId oSurfaceIdEg = SurfaceNameGetObjectId(sSurfaceEG);
                    //
                    ObjectId oSurfaceId = TinVolumeSurface.Create(sSurfaceTinVolume, oSurfaceIdEg, oSurfaceIdActive);
                    TinVolumeSurface loNewTinVolumeSurface = oSurfaceId.GetObject(OpenMode.ForWrite) as TinVolumeSurface;
                    //
                    loTransaction.Commit();
                    loTransaction.Dispose();
                }   // transaction using
            }
            else if (DoesSurfaceExist(sSurfaceTinVolume)) // no need for new volume surface so error may apply - attempt to rebuild
            {
                using (Transaction loTransaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    //
                    CivilDocument loCivilDocument = CivilApplication.ActiveDocument;
                    ObjectIdCollection ObjSurfaceIds = loCivilDocument.GetSurfaceIds();
                    //
                    TinVolumeSurface loVolumeSurface = SurfaceNameGetObjectId(sSurfaceTinVolume).GetObject(OpenMode.ForWrite) as TinVolumeSurface;
                    loVolumeSurface.Rebuild();
                    //
                    loTransaction.Commit();
                    loTransaction.Dispose();
                }   // transaction using

            }
        }

        //
        public static void CreateEmptyTinVolumeSurfaceMethod_0(ResultBuffer Arguments)
        {
            // Reads the new, base and comparison surface names from buffer elements 1, 2 and 3;
            // element 0 is not read here. Nothing happens unless the new name is free and both
            // source surfaces exist.
            Array loArray = Arguments.AsArray();
            string sNewSurfaceName = (string)((TypedValue)loArray.GetValue(1)).Value;
            string sBaseSurfaceName = (string)((TypedValue)loArray.GetValue(2)).Value;
            string sCompareSurfaceName = (string)((TypedValue)loArray.GetValue(3)).Value;

            if (!DoesSurfaceExist(sNewSurfaceName)
                && DoesSurfaceExist(sCompareSurfaceName)
                && DoesSurfaceExist(sBaseSurfaceName))
            {

                using (Transaction loTransaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    //
                    CivilDocument loCivilDocument = CivilApplication.ActiveDocument;
                    ObjectIdCollection ObjSurfaceIds = loCivilDocument.GetSurfaceIds();
                    //
                    ObjectId oStyleId = loCivilDocument.Styles.SurfaceStyles[1]; // choose second surface style
                    //
                    ObjectId oSurfaceIdActive = SurfaceNameGetObjectId(sCompareSurfaceName);
                    // The base name becomes the base surface and the compare name the comparison
                    // surface of the new volume surface, matching the order used in
                    // CreateEmptyTinVolumeSurface.
                    ObjectId oSurfaceIdEg = SurfaceNameGetObjectId(sBaseSurfaceName);
                    //
                    ObjectId oSurfaceId = TinVolumeSurface.Create(sNewSurfaceName, oSurfaceIdEg, oSurfaceIdActive);
                    TinVolumeSurface loNewTinVolumeSurface = oSurfaceId.GetObject(OpenMode.ForWrite) as TinVolumeSurface;
                    //
                    loTransaction.Commit();
                    loTransaction.Dispose();
                }   // transaction using
                //
            }
        }   // Function

        //
        public static void CreateEmptyTinVolumeSurfaceMethod_01(ResultBuffer Arguments)
        {
            // Reads the same three names as CreateEmptyTinVolumeSurfaceMethod_0 but checks only
            // that the two source surfaces exist, not whether the new name is already taken.
            Array loArray = Arguments.AsArray();
            string sNewSurfaceName = (string)((TypedValue)loArray.GetValue(1)).Value;
            string sBaseSurfaceName = (string)((TypedValue)loArray.GetValue(2)).Value;
            string sCompareSurfaceName = (string)((TypedValue)loArray.GetValue(3)).Value;
            //
            if (DoesSurfaceExist(sCompareSurfaceName)
            && DoesSurfaceExist(sBaseSurfaceName))
            {
                using (Transaction loTransaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    //
                    CivilDocument loCivilDocument = CivilApplication.ActiveDocument;
                    ObjectIdCollection ObjSurfaceIds = loCivilDocument.GetSurfaceIds();
                    //
                    ObjectId oStyleId = loCivilDocument.Styles.SurfaceStyles[1]; // choose second surface style
                    //
                    ObjectId oSurfaceIdActive = SurfaceNameGetObjectId(sCompareSurfaceName);
                    ObjectId oSurfaceIdEg = SurfaceNameGetObjectId(sBaseSurfaceName);
                    //
                    ObjectId oSurfaceId = TinVolumeSurface.Create(sNewSurfaceName, oSurfaceIdEg, oSurfaceIdActive);
                    TinVolumeSurface loNewTinVolumeSurface = oSurfaceId.GetObject(OpenMode.ForWrite) as TinVolumeSurface;
                    //
                    loTransaction.Commit();
                    loTransaction.Dispose();
                }   // transaction using
                //
            }
        }   // Function

        

        //
        public static void SurfaceAddUserBreaklines(string SurfaceName)
        {
            // Gathers user-layer objects first so oicUserBreaklineLayers is current; the check
            // below then needs a non-empty layer list and a gathered collection.
            SelectUserLayerObjects();
            if (arlUserBreaklineLayers != null 
                && arlUserBreaklineLayers.Count > 0 
                && oicUserBreaklineLayers != null)
            {
                    // Unlike SurfaceAddBreaklines, this method keeps the existing breakline groups
                    // and appends the user's objects. It must therefore run after that method,
                    // which clears them; AddAseBreakLines keeps this order.
                    Editor loEditor = Application.DocumentManager.MdiActiveDocument.Editor;
                    loEditor.WriteMessage("\r\nASE: Adding user's gradings to surface '" + SurfaceName + "'");
                    //
                    oSurfaceObjectId = SurfaceNameGetObjectId(SurfaceName);
                    //
                    using (Transaction loTransaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                    {
                        // Opened for write because breaklines are added and the surface is rebuilt
                        // in this transaction.
                        TinSurface oTinSurface = oSurfaceObjectId.GetObject(OpenMode.ForWrite) as TinSurface;
                        //
                        try
                        {
                            // The numeric settings match those in SurfaceAddBreaklines, so design
                            // and user breaklines are processed alike.
                            oTinSurface.BreaklinesDefinition.AddStandardBreaklines(oicUserBreaklineLayers, 10.0, 5.0, 5.0, 0.0);
                        }
                        catch (Autodesk.AutoCAD.Runtime.Exception ex)
                        {
                            // An error while adding is shown in a message box, and the method goes
                            // on to rebuild and commit, so the surface keeps the breaklines it
                            // already had.
                            MessageBox.Show(ex.Message);
                        }
                        //
                        oTinSurface.Rebuild();
                        //
                        loTransaction.Commit();
                    }   // transaction using
            } //if
        }   //function

        //
        public static void SurfaceAddBreaklines(string SurfaceName)
        {
            // Refreshes ssAseBreaklineLayers from the design layers; when the selection is null or
            // empty the surface is left unchanged, old breaklines included, unless user layers are
            // set: then the old groups are removed so the user breaklines added next don't pile up.
            SelectAseLayerObjects();
            Editor oEditor = Application.DocumentManager.MdiActiveDocument.Editor;
            if (ssAseBreaklineLayers != null && ssAseBreaklineLayers.Count > 0)
            {
                oEditor.WriteMessage("\r\nASE: Now adding [3D Road Models], [Basins], [Pads], [Ties] (as breaklines) to surface '" + SurfaceName + "'");
                //
                oSurfaceObjectId = SurfaceNameGetObjectId(SurfaceName);
                using (Transaction loTransaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    TinSurface oTinSurface = oSurfaceObjectId.GetObject(OpenMode.ForWrite) as TinSurface;
                    //
                    while (oTinSurface.BreaklinesDefinition.Count > 0)
                    {
                        // Every breakline group is removed from the front until none remain, so
                        // each build starts from only the current design objects and repeated runs
                        // don't stack copies.
                        oTinSurface.BreaklinesDefinition.RemoveAt(0);
                    }
                    //
                    try
                    {
                        // The selection's ids are copied into an ObjectIdCollection because
                        // AddStandardBreaklines takes that type.
                        oTinSurface.BreaklinesDefinition.AddStandardBreaklines(new ObjectIdCollection(ssAseBreaklineLayers.GetObjectIds()), 10.0, 5.0, 5.0, 0.0);
                    }
                    catch (Autodesk.AutoCAD.Runtime.Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    //
                    oTinSurface.Rebuild();
                    //
                    loTransaction.Commit();
                }   // transaction using
            }
            else if (arlUserBreaklineLayers.Count > 0)
            {
                using (Transaction loTransaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    TinSurface oTinSurface = SurfaceNameGetObjectId(SurfaceName).GetObject(OpenMode.ForWrite) as TinSurface;
                    while (oTinSurface.BreaklinesDefinition.Count > 0)
                    {
                        oTinSurface.BreaklinesDefinition.RemoveAt(0);
                    }
                    oTinSurface.Rebuild();
                    loTransaction.Commit();
                }   // transaction using
            }
        }   //function

        //
        public static void SurfaceAddBreaklines20121026(string SurfaceName)
        {
            // Same clear-and-add sequence as SurfaceAddBreaklines, without the empty-selection
            // check or the error message box; it writes a wait message before the rebuild.
            SelectAseLayerObjects();
            Editor oEditor = Application.DocumentManager.MdiActiveDocument.Editor;
            //
            oSurfaceObjectId = SurfaceNameGetObjectId(SurfaceName);
            //
            using (Transaction loTransaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                TinSurface oTinSurface = oSurfaceObjectId.GetObject(OpenMode.ForWrite) as TinSurface;
                //
                while (oTinSurface.BreaklinesDefinition.Count > 0)
                {
                    oTinSurface.BreaklinesDefinition.RemoveAt(0);
                }
                //
                oTinSurface.BreaklinesDefinition.AddStandardBreaklines(new ObjectIdCollection(ssAseBreaklineLayers.GetObjectIds()), 10.0, 5.0, 5.0, 0.0);
                //
                oEditor.WriteMessage("\r\n[ASE: Building FG TIN surface... PLEASE WAIT!...]");
                // The rebuild retriangulates the surface from the new breaklines and can take a
                // while, which is why the message comes just before it.
                oTinSurface.Rebuild();
                loTransaction.Commit();
            }   // transaction using
        }   //function

        //
        public static void SelectUserLayerObjects()
        {
            // Runs only when the layer list has at least one entry and its first entry is not
            // blank after removing spaces. A list holding only a space is skipped, while a list of
            // GRADE and an empty string goes ahead with both entries, since only the first entry
            // is tested. A skipped list leaves no ids from an earlier run.
            oicUserBreaklineLayers = null;
            if (arlUserBreaklineLayers != null && arlUserBreaklineLayers.Count > 0 && arlUserBreaklineLayers[0].ToString().Length > 0 && (arlUserBreaklineLayers[0].ToString().Replace(" ", "")).Length > 0)
            {
                Editor loEditor = Application.DocumentManager.MdiActiveDocument.Editor;
                SelectionSet ss;
                ObjectIdCollection ocUserLayers = new ObjectIdCollection();
                //
                foreach (string sLayerName in arlUserBreaklineLayers)
                {
                    // FilterSelectionUserLayer gives the objects on one layer; a layer that yields
                    // null or nothing adds no ids.
                    ss = CS.CsSelection.FilterSelectionUserLayer(sLayerName);
                    //
                    if (ss != null && ss.Count > 0)
                    {
                        foreach (ObjectId oObjId in ss.GetObjectIds())
                        {
                            // Ids from all layers are merged into one collection; a layer named
                            // twice in the list adds its objects twice.
                            ocUserLayers.Add(oObjId);
                        }
                    }
                    //
                }
                //
                oicUserBreaklineLayers = ocUserLayers;
            }
        }

        //
        public static void SelectUserLayerObjects20121102()
        {
            // Same merge as SelectUserLayerObjects, but it shows a message box for each layer and
            // its object count and writes one command-line line per object.
            if (arlUserBreaklineLayers != null && arlUserBreaklineLayers.Count > 0 && arlUserBreaklineLayers[0].ToString().Length > 0 && (arlUserBreaklineLayers[0].ToString().Replace(" ", "")).Length > 0)
            {
                Editor loEditor = Application.DocumentManager.MdiActiveDocument.Editor;
                //
                SelectionSet ss;
                ObjectIdCollection ocUserLayers = new ObjectIdCollection();
                //
                foreach (string sLayerName in arlUserBreaklineLayers)
                {
                    MessageBox.Show("Selecting object on layer = " + sLayerName);
                    //
                    ss = CS.CsSelection.FilterSelectionUserLayer(sLayerName);
                    MessageBox.Show("User layer objects count = " + ss.Count.ToString());
                    //
                    foreach (ObjectId oObjId in ss.GetObjectIds())
                    {
                        loEditor.WriteMessage("Object type = " + oObjId.GetType().ToString() + "\r\n");
                        ocUserLayers.Add(oObjId);
                    }
                    //
                }
                //
                oicUserBreaklineLayers = ocUserLayers;
            }   //if
        }   // Function

        //
        public static void SelectUserLayerObjects20121026()
        {
            // Same layer-by-layer merge into oicUserBreaklineLayers as SelectUserLayerObjects,
            // with the same first-entry test.
            if (arlUserBreaklineLayers.Count > 0 && arlUserBreaklineLayers[0].ToString().Length > 0 && (arlUserBreaklineLayers[0].ToString().Replace(" ", "")).Length > 0)
            {
                SelectionSet loUserSelSet;
                ObjectIdCollection AseDesign_novoUserBreaklines= new ObjectIdCollection();
                //
                foreach (string sLayerName in arlUserBreaklineLayers)
                {
                    loUserSelSet = CS.CsSelection.FilterSelectionUserLayer(sLayerName);
                    foreach (ObjectId oObjId in loUserSelSet.GetObjectIds())
                    {                        // foreach item in ObjectIdCollection
                        AseDesign_novoUserBreaklines.Add(oObjId);
                    }   // foreach
                    //
                }   // foreach
                //
                oicUserBreaklineLayers = AseDesign_novoUserBreaklines;
            }   // if

        }   // Function
        //
        public static void SelectAseLayerObjects()
        {
            // Stores the design-layer selection in the shared field that SurfaceAddBreaklines
            // reads immediately after calling this.
            ssAseBreaklineLayers = CS.CsSelection.FilterSelectionAseLayers();
        }

        //
        public static ObjectId SurfaceNameGetObjectId(string SurfaceName)
        {
            // Looks up a surface id by exact name and both keeps it in the shared oSurfaceObjectId
            // field and returns it. The last matching surface wins. With no match the call returns
            // whatever id the field already holds, so callers such as ShowVolumeResults test
            // DoesSurfaceExist first.
            using (Transaction loTransaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                CivilDocument loCivilDocument = CivilApplication.ActiveDocument;
                ObjectIdCollection ObjSurfaceIds = loCivilDocument.GetSurfaceIds();
                if (ObjSurfaceIds.Count > 0)
                {
                    foreach (ObjectId oSurfaceId in ObjSurfaceIds)
                    {
                        Surface oSurface = oSurfaceId.GetObject(OpenMode.ForRead) as Surface;
                        if (oSurface.Name == SurfaceName)
                        {
                            oSurfaceObjectId = oSurfaceId;
                        }
                    }   // foreach
                }   //if
                loTransaction.Dispose();
            }   // transaction using
            return oSurfaceObjectId;
        }

        //
        public static ObjectId VolumeSurfaceNameGetObjectId(string SurfaceName)
        {
            // Like SurfaceNameGetObjectId but considers only TIN volume surfaces: the as cast
            // gives null for any other surface type, and the null test skips those. It writes to
            // the same oSurfaceObjectId field.
            using (Transaction loTransaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                CivilDocument loCivilDocument = CivilApplication.ActiveDocument;
                ObjectIdCollection ObjSurfaceIds = loCivilDocument.GetSurfaceIds();
                if (ObjSurfaceIds.Count > 0)
                {
                    foreach (ObjectId oSurfaceId in ObjSurfaceIds)
                    {
                        TinVolumeSurface oSurface = oSurfaceId.GetObject(OpenMode.ForRead) as TinVolumeSurface;
                        if (oSurface != null && oSurface.Name == SurfaceName)
                        {
                            oSurfaceObjectId = oSurfaceId;
                        }
                    }   // foreach
                }   //if
                loTransaction.Dispose();
            }   // transaction using
            return oSurfaceObjectId;
        }

        //
        public static ObjectId GetSurfaceObjectId(string sSurfaceName)
        {
            // Same name lookup as SurfaceNameGetObjectId, but the result is kept in
            // oidSurfaceFound, so it does not disturb the oSurfaceObjectId field used by the
            // breakline methods.
            using (Transaction loTransaction = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                CivilDocument loCivilDocument = CivilApplication.ActiveDocument;
                ObjectIdCollection ObjSurfaceIds = loCivilDocument.GetSurfaceIds();
                int iSurfaceCount = ObjSurfaceIds.Count;
                if (iSurfaceCount > 0)
                {
                    Editor loEditor = Application.DocumentManager.MdiActiveDocument.Editor;
                    foreach (ObjectId oSurfaceId in ObjSurfaceIds)
                    {
                        Surface oSurface = oSurfaceId.GetObject(OpenMode.ForRead) as Surface;
                        if (sSurfaceName == oSurface.Name)
                        {
                            oidSurfaceFound = oSurface.ObjectId;
                        }
                    }
                }   //if
                loTransaction.Dispose();
            }   // transaction using
            return oidSurfaceFound;
        }   // Function
        
        /// <summary>
        /// Restores the base surface name from the first line of AseVolumesBaseSurface.txt in the
        /// data folder. The name is accepted only if it matches a surface in the drawing.
        /// Otherwise, or when the file is missing, the user is sent to the selection dialog, and
        /// the resulting sSurfaceEG is written back to the file. A missing folder only shows a
        /// message and leaves sSurfaceEG unchanged.
        /// </summary>
        public static void EgSurfaceLoadString(string sAseDataPath)
        {
            string ReadLine = "";
            if (System.IO.Directory.Exists(sAseDataPath))
            {
                if (System.IO.File.Exists(sAseDataPath + "\\AseVolumesBaseSurface.txt"))
                {
                    ReadLine = CS.CsFoldersAndFiles.CsFileReadToEOF(sAseDataPath, "AseVolumesBaseSurface", "txt").Trim();
                    ArrayList al = AseSurfaces.SurfacesGetDefined2();
                    // Contains compares the strings by value and case, so a stored name that
                    // differs from a surface name only in case is rejected.
                    if (al.Contains(ReadLine))
                    {
                        sSurfaceEG = ReadLine;
                    }
                    else
                    {
                        MessageBox.Show("The surface name stored in the ASE data folder is INVALID! Please select an 'EG' surface from the following dialog...");
                        AseCommandInterface.aseSelectSurfaceEG();
                        // Whatever sSurfaceEG holds once the dialog returns is saved, so the next
                        // load finds it.
                        CS.CsFoldersAndFiles.CsFileWriterSingleLine(sAseDataPath, "AseVolumesBaseSurface", ".txt", AseSurfaces.sSurfaceEG);
                    }
                }
                else
                {
                    MessageBox.Show("The earthworks volumes 'BASE' surface has not yet been designated. Please select an 'EG' surface from the following dialog...");
                    AseCommandInterface.aseSelectSurfaceEG();
                    CS.CsFoldersAndFiles.CsFileWriterSingleLine(sAseDataPath, "AseVolumesBaseSurface", ".txt", AseSurfaces.sSurfaceEG);
                }
            }
            else
            {
                MessageBox.Show("The specified data path is INVALID! Please create and/or specify a valid ASE DATA PATH");
            }
        }   //

        ///
        public static string EgSurfaceManager(string sAseDataPath)
        {
            // Always prompts for a new base surface and saves it when the data folder exists, then
            // returns sSurfaceEG; with a missing folder the returned name is the unchanged current
            // one.
            if (System.IO.Directory.Exists(sAseDataPath))
            {
                    AseCommandInterface.aseSelectSurfaceEG();
                    CS.CsFoldersAndFiles.CsFileWriterSingleLine(sAseDataPath, "AseVolumesBaseSurface", ".txt", AseSurfaces.sSurfaceEG);
            }
            else
            {
                MessageBox.Show("The specified data path is INVALID! Please create and/or specify a valid ASE DATA PATH");
            }
            return sSurfaceEG;
        }   //
        //
        public static void aseSurfaceFgBuild()
        {
            // Locks the document for the whole build so that creating the surface and editing its
            // breaklines can write to the drawing from outside a command. It creates the
            // finished-grade TIN if needed, then replaces its design breaklines and appends the
            // user's.
            Document loDocument = Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock loDocumentLock = loDocument.LockDocument())
            {
                Editor loEditor = Application.DocumentManager.MdiActiveDocument.Editor;
                loEditor.WriteMessage("\r\n[ASE: Building surface: " + surfaceNameActive);
                CreateAseTinSurfaceMethod();
                AddAseBreakLines();
                AseCommandInterface.aseBasinFrameWorkOff();
                loEditor.WriteMessage("\r\n[ASE: Surface management  complete!]");
            }   //
        }

        ///
        public static void aseSurfaceVolumeUpdate()
        {
            // Runs the full chain in order: ensure the finished-grade TIN exists, redo its
            // breaklines, create or rebuild the volume surface, then read the volumes.
            // ShowVolumeResults calls CreateEmptyTinVolumeSurface again, which now finds the
            // volume surface and rebuilds it before reading.
            Document loDocument = Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock loDocumentLock = loDocument.LockDocument())
            {
                CreateAseTinSurfaceMethod();
                AddAseBreakLines();
                CreateEmptyTinVolumeSurface();
                ShowVolumeResults();
                Editor loEditor = Application.DocumentManager.MdiActiveDocument.Editor;
                loEditor.WriteMessage("\r\nASE: Earthworks volume calculations complete!\r\nASE: Base Surface: '" + sSurfaceEG + "', Comparison Surface: '" + surfaceNameActive + "'");
            }
        }   //

        //
        public static void AddAseBreakLines()
        {
            // Order matters: SurfaceAddBreaklines clears all breaklines before adding the design
            // ones, so running it second would discard the user breaklines added next.
            AseSurfaces.SurfaceAddBreaklines(AseSurfaces.surfaceNameActive);
            //
            AseSurfaces.SurfaceAddUserBreaklines(AseSurfaces.surfaceNameActive);
        }   //
        //
        public static void aseDesignCreateVolumeSurface()
        {
            // Treats "---" (the start value), "-" and an empty string as no base surface chosen;
            // any other name goes to CreateEmptyTinVolumeSurface, which still checks that the
            // surface exists.
            if (sSurfaceEG != "---" && sSurfaceEG != "" && sSurfaceEG != "-")
            {
                CreateEmptyTinVolumeSurface();
            }
            else
            {
                MessageBox.Show("The \"Base Surface\" must be established before earthworks volumes can be calculated.");
            }
        }   //
    }
}
