using System;
using System.Windows.Forms.VisualStyles;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;
using System.Data.SqlClient;
using Microsoft.Win32;

using Document = Autodesk.AutoCAD.ApplicationServices.Document;
using Exception = System.Exception;
using Line = Autodesk.AutoCAD.DatabaseServices.Line;
using Polyline = Autodesk.AutoCAD.DatabaseServices.Polyline;
using Civil2 = Autodesk.Civil.ApplicationServices;
using Civil3 = Autodesk.Civil.DatabaseServices;

namespace CS
{
    public class CsSelection
    {
        public static SelectionSet FilterSelectionSet()
        {

            //Get active drawing environment
            var AcadEditor001 = Application.DocumentManager.MdiActiveDocument.Editor;

            //Set the selction filter criteria
            TypedValue[] AcadTypedVal001 = new TypedValue[5];
            AcadTypedVal001.SetValue(new TypedValue((int)DxfCode.Operator, "<OR"), 0);
            AcadTypedVal001.SetValue(new TypedValue((int)DxfCode.Start, "LINE"), 1);
            AcadTypedVal001.SetValue(new TypedValue((int)DxfCode.Start, "ARC"), 2);
            AcadTypedVal001.SetValue(new TypedValue((int)DxfCode.Operator, "OR>"), 3);
            AcadTypedVal001.SetValue(new TypedValue((int)DxfCode.LayerName, "C-WATR-PIPE"), 4);

            //Assign selection filter criteria
            SelectionFilter AcadSelFilter001 = new SelectionFilter(AcadTypedVal001);

            //Assign selected objects in drawing to a selectionset variable
            return AcadEditor001.SelectAll(AcadSelFilter001).Value;
        }

        //Lines, arcs and polylines on the ASE design layers listed in AseLayers.txt (null when there are none)
        public static SelectionSet FilterSelectionAseLayers()
        {
            return FilterSelectionUserLayer(String.Join(",", (string[])CsFoldersAndFiles.CsFileReadLines("C:\\Program Files\\AseCivil14\\Support", "AseLayers", "txt").ToArray(typeof(string))));
        }

        //Lines, arcs and polylines on a user layer (a comma list names several; null when there are none)
        public static SelectionSet FilterSelectionUserLayer(string sLayerName)
        {
            //Get active drawing environment
            var AcadEditor001 = Application.DocumentManager.MdiActiveDocument.Editor;

            //Set the selction filter criteria
            TypedValue[] AcadTypedVal001 = new TypedValue[7];
            AcadTypedVal001.SetValue(new TypedValue((int)DxfCode.Operator, "<OR"), 0);
            AcadTypedVal001.SetValue(new TypedValue((int)DxfCode.Start, "LINE"), 1);
            AcadTypedVal001.SetValue(new TypedValue((int)DxfCode.Start, "ARC"), 2);
            AcadTypedVal001.SetValue(new TypedValue((int)DxfCode.Start, "LWPOLYLINE"), 3);
            AcadTypedVal001.SetValue(new TypedValue((int)DxfCode.Start, "POLYLINE"), 4);
            AcadTypedVal001.SetValue(new TypedValue((int)DxfCode.Operator, "OR>"), 5);
            AcadTypedVal001.SetValue(new TypedValue((int)DxfCode.LayerName, sLayerName), 6);

            //Assign selection filter criteria
            SelectionFilter AcadSelFilter001 = new SelectionFilter(AcadTypedVal001);

            //Assign selected objects in drawing to a selectionset variable
            return AcadEditor001.SelectAll(AcadSelFilter001).Value;
        }


        public static SelectionSet FilterSS_Xref(string xrefName)
            {
            //Get active drawing environment
            var editor = Application.DocumentManager.MdiActiveDocument.Editor;

            //Set the selction filter criteria
            TypedValue[] typedVal = new TypedValue[1];
            typedVal.SetValue(new TypedValue((int)DxfCode.BlockName, xrefName), 0);
            System.Windows.Forms.MessageBox.Show("Debug: [C]");
            //Assign selection filter criteria
            SelectionFilter selFilter = new SelectionFilter(typedVal);

            //Assign selected objects in drawing to a selectionset variable
            SelectionSet selectionSet = null;
            System.Windows.Forms.MessageBox.Show("Debug: [D]");
            try
                {
                selectionSet = editor.SelectAll(selFilter).Value;
                }
            catch (Autodesk.AutoCAD.Runtime.Exception e)
                {
                Console.WriteLine("\r\nASE Error: " + e);
                }
            System.Windows.Forms.MessageBox.Show("Debug: [E]");
            return selectionSet;
            }



      [CommandMethod("SelectObjectsOnscreen")]
      public static void SelectObjectsOnscreen()
      {
         //Get the current document and database 
         Document acDoc = Application.DocumentManager.MdiActiveDocument;
         Database acCurDb = acDoc.Database;

         // Start a transaction
         using (Autodesk.AutoCAD.DatabaseServices.Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
         {
            //Request for objects to be selected in the drawing area 
            PromptSelectionResult acSSPrompt = acDoc.Editor.GetSelection();
            if (acSSPrompt.Status == PromptStatus.OK)
            {
               SelectionSet acSSet = acSSPrompt.Value;

               //Step through the objects selected 
               foreach (SelectedObject acSSetObj in acSSet)
               {
                  //Check to make sure a valid SelectedObject object was returned 
                  if (acSSetObj != null)
                  {
                     //Open the selected object for write 
                     Entity acEnt = acTrans.GetObject(acSSetObj.ObjectId, OpenMode.ForWrite) as Entity;
                     if (acEnt != null)
                     {
                        //Change the object's color to green 
                        acEnt.ColorIndex = 3;
                     }
                  }
               }

               //Save the changes to the database 
               acTrans.Commit();
            }
         }
      }



        [ CommandMethod("FilterXdata") ]
        public static void FilterXdata() {
            
            Document acDoc = Application.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;
            Editor acEd = Application.DocumentManager.MdiActiveDocument.Editor;

            TypedValue[] typeval = new TypedValue[2];
            typeval.SetValue(new TypedValue((int)DxfCode.Start, "C-WATR-PIPE"), 0);
            typeval.SetValue(new TypedValue((int)DxfCode.LayerName, "C-WATR-PIPE"), 0);
            typeval.SetValue(new TypedValue((int)DxfCode.ExtendedDataRegAppName, "MY_APP"), 1);
            typeval.SetValue(new TypedValue((int)DxfCode.LayerName, "C-WATR-PIPE"), 0);
            typeval.SetValue(new TypedValue((int)DxfCode.LayerName, "C-WATR-PIPE"), 0);

            SelectionFilter acSelFilt = new SelectionFilter(typeval);

            //Request for objects to be selected in the drawing area 
            PromptSelectionResult acSSPrompt = acEd.GetSelection(acSelFilt);

            //If the prompt status is ok, objects were selected 
            if (acSSPrompt.Status == PromptStatus.OK) {
                SelectionSet acSSet = acSSPrompt.Value;

                Application.ShowAlertDialog("Number of objects selected: " + acSSet.Count.ToString());
            }
            else {
                Application.ShowAlertDialog("Number of objects selected: 0");
            }

        }


    } 

} 
