/*
 * Decides whether a layer or the whole active drawing is exempt from ASE standardization. Layer
 * exceptions come from fixed layer-name fragments, plus a rule tying V- layers to drawings whose
 * names start with VB or VS. Drawing exemption comes from project names listed in a support text
 * file. The methods that report write to the command line only while the silent registry value
 * reads zero, and they return the same result either way.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;

using System.Collections;

using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;


namespace CS
    {
    class CsStandards
        {
        public static bool LineTypeException(string sLayerName)
            {
            string sActiveDwgName = DotNetInterface.ActiveDwgGetName();
            // Because && binds tighter than ||, this is (name starts VB or VS and layer starts
            // with V-) or (layer contains any listed fragment). For example, drawing VB101 with
            // layer V-TOPO gives true, while drawing C101 with V-TOPO gives false. A drawing name
            // shorter than two characters makes Substring throw.
            if (((sActiveDwgName.Substring(0, 2) == "VB") ||
                (sActiveDwgName.Substring (0,2) == "VS")) &&
                sLayerName.StartsWith("V-", StringComparison.Ordinal)
                ||
                sLayerName.Contains("C-WALL")
                ||
                sLayerName.Contains("C-WALL-FENC")
                ||
                sLayerName.Contains("V-WALL")
                ||
                sLayerName.Contains("-ROAD-PROF-GRID")
                ||
                sLayerName.Contains("-WALL-ANNO")
                ||
                sLayerName.Contains("C-WALL-RTWL")
                )
                {
                // Silent mode suppresses only the message; the method still returns true.
                if (0 == CsRegistry.SilentRegKeyValueGet())
                    {
                    Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
                    ed.WriteMessage("\r\nASE LineType Exception: Dwg: '" + sActiveDwgName + "', Layer: '" + sLayerName + "'\r\n");
                    }
                return true;
                }
            else
                {
                return false;
                }
            }

        public static Boolean CsDrawingIsExempt()
            {
            bool bReturnValue = false;
            // DWGPREFIX is the drawing's folder path, so an entry matches when it appears anywhere
            // in that path.
            string sCurrentDrawingName = System.Convert.ToString(Application.GetSystemVariable("DWGPREFIX"));

            //Read Exemption List
            string sFileLocation = @"C:\Program Files\AseCivil14\Support";
            ArrayList alExpemtionList = CsFoldersAndFiles.CsFileReadLines(sFileLocation, "Exemption.Projects", "txt");

            // The loop does not stop at a match; any one match makes the result true.
            foreach (string sExemptProject in alExpemtionList)
                {
                if (sCurrentDrawingName.Contains(sExemptProject))
                    {
                    bReturnValue = true;
                    }
                }

            if (bReturnValue)
                {
                //only notify user if the Silent Key has not been set
                if (0 == CsRegistry.SilentRegKeyValueGet())
                    {
                    var acDocMgr = Application.DocumentManager;
                    var acDoc = acDocMgr.MdiActiveDocument;
                    var acEd = acDoc.Editor;
                    acEd.WriteMessage("\r\nASE: Drawing is exempt from standardization.\r\n");
                    }
                }
            
            return bReturnValue;
            }

        public static void CsLoadLayerExemptions()
            {
            //Read Exemption List
            string sFileLocation = @"C:\Program Files\AseCivil14\Support";
            // Reads the layer exemption list from the same support folder into a local list.
            ArrayList alExpemtionList = CsFoldersAndFiles.CsFileReadLines(sFileLocation, "Exemption.Layers", "txt");
            }


        public static bool CsIsLineTypeException2(string sLayerName)
            {
            // Same test as LineTypeException, without the message or the silent-key lookup.
            if (((DotNetInterface.ActiveDwgGetName().Substring(0, 2) == "VB") ||
                (DotNetInterface.ActiveDwgGetName().Substring(0, 2) == "VS")) &&
                sLayerName.StartsWith("V-", StringComparison.Ordinal)
                ||
                (sLayerName.Contains("C-WALL") ||
                sLayerName.Contains("C-WALL-FENC") ||
                sLayerName.Contains("V-WALL") ||
                sLayerName.Contains("-ROAD-PROF-GRID") ||
                sLayerName.Contains("-WALL-ANNO") ||
                sLayerName.Contains("C-WALL-RTWL"))
                )
                {
                return true;
                }
            else
                {
                return false;
                }

            }

        }

    }
