using System;
using System.Collections;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Colors;

namespace CS
{
    // The drawing's layers against the standard layers, DotNetInterface.saStandardLayers
    // (one row of 11 fields per layer, read from CVL.StandardLayers.<PlanType>.csn).
    public static class CsLayers
    {
        // The fields of a standard layer row; the standardization sets the first five.
        public static string[] saStandardLayerFields = { "Layer Name", "Color", "Line Weight", "Line Type", "Description",
            "Field 5", "Field 6", "Field 7", "Field 8", "Field 9", "Field 10" };
        const int iName = 0, iColor = 1, iLineWeight = 2, iLineType = 3, iDescription = 4;

        public static string sDrawingName;
        public static string[] aLayersCollection = new string[0];
        public static ArrayList arl_LayersCollection = new ArrayList();

        // Loads the standard layers unless the loaded ones are those of the current plan type.
        public static void csBuildStandardLayersArray()
        {
            sDrawingName = DotNetInterface.ActiveDwgGetName();
            if (DotNetInterface.saStandardLayers == null || DotNetInterface.planType != CsRegistry.GetPlanType())
            {
                DotNetInterface.CsDataBaseLoad();
            } // if
        } // csBuildStandardLayersArray()

        // The names of the drawing's layers.
        public static ArrayList layersBuildArrayList()
        {
            ArrayList alLayers = new ArrayList();
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
                foreach (ObjectId id in lt)
                {
                    alLayers.Add(((LayerTableRecord)tr.GetObject(id, OpenMode.ForRead)).Name);
                } // foreach
                tr.Commit();
            }
            sDrawingName = DotNetInterface.ActiveDwgGetName();
            return alLayers;
        } // layersBuildArrayList()

        public static void LayersBuildCollection()
        {
            aLayersCollection = (string[])layersBuildArrayList().ToArray(typeof(string));
        } // LayersBuildCollection()

        public static void LayersBuildCollection2()
        {
            arl_LayersCollection = layersBuildArrayList();
        } // LayersBuildCollection2()

        // Standardization cycle: the drawing's standard layers get the standard's
        // line weight, line type and description.
        public static void csLayersResetWeightsTypesDescriptions()
        {
            if (!CsStandards.CsDrawingIsExempt())
            {
                StandardLayersReset(false);
            } // if
        } // csLayersResetWeightsTypesDescriptions()

        // The drawing's standard layers get the standard's color.
        public static void csLayersResetColors()
        {
            StandardLayersReset(true);
        } // csLayersResetColors()

        // Creates the layer, with the standard's properties, unless the drawing has it.
        public static void CsCreate(string layerName)
        {
            csBuildStandardLayersArray();
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (DocumentLock docLock = doc.LockDocument())
            {
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    LayerTable lt = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
                    if (!lt.Has(layerName))
                    {
                        LayerTableRecord layer = new LayerTableRecord();
                        layer.Name = layerName;
                        int row = StandardRow(layerName);
                        if (row >= 0)
                        {
                            ColorSet(layer, row);
                            WeightTypeDescriptionSet(layer, row, (LinetypeTable)tr.GetObject(db.LinetypeTableId, OpenMode.ForRead), false);
                        } // if
                        lt.UpgradeOpen();
                        lt.Add(layer);
                        tr.AddNewlyCreatedDBObject(layer, true);
                    } // if
                    tr.Commit();
                }
            }
        } // CsCreate()

        private static void StandardLayersReset(bool bColors)
        {
            csBuildStandardLayersArray();
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (DocumentLock docLock = doc.LockDocument())
            {
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    LayerTable lt = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
                    LinetypeTable ltt = (LinetypeTable)tr.GetObject(db.LinetypeTableId, OpenMode.ForRead);
                    foreach (ObjectId id in lt)
                    {
                        LayerTableRecord layer = (LayerTableRecord)tr.GetObject(id, OpenMode.ForRead);
                        int row = StandardRow(layer.Name);
                        if (row >= 0)
                        {
                            layer.UpgradeOpen();
                            if (bColors)
                                ColorSet(layer, row);
                            else
                                WeightTypeDescriptionSet(layer, row, ltt, true);
                        } // if
                    } // foreach
                    tr.Commit();
                }
            }
        } // StandardLayersReset()

        // The row of the standard layer of that name, -1 if there is none.
        private static int StandardRow(string layerName)
        {
            string[,] saLayers = DotNetInterface.saStandardLayers;
            for (int row = 0; saLayers != null && row < saLayers.GetLength(0); row++)
            {
                if (string.Equals(saLayers[row, iName], layerName, StringComparison.OrdinalIgnoreCase))
                    return row;
            } // for
            return -1;
        } // StandardRow()

        private static void ColorSet(LayerTableRecord layer, int row)
        {
            short color;
            if (short.TryParse(DotNetInterface.saStandardLayers[row, iColor], out color))
                layer.Color = Color.FromColorIndex(ColorMethod.ByAci, color);
        } // ColorSet()

        // Line weight in hundredths of a millimetre; the line type only if loaded and,
        // with bKeepExceptions, only if the layer is no line type exception.
        private static void WeightTypeDescriptionSet(LayerTableRecord layer, int row, LinetypeTable ltt, bool bKeepExceptions)
        {
            int weight;
            if (int.TryParse(DotNetInterface.saStandardLayers[row, iLineWeight], out weight) && Enum.IsDefined(typeof(LineWeight), weight))
                layer.LineWeight = (LineWeight)weight;
            string lineType = DotNetInterface.saStandardLayers[row, iLineType];
            if (ltt.Has(lineType) && !(bKeepExceptions && CsStandards.LineTypeException(layer.Name)))
                layer.LinetypeObjectId = ltt[lineType];
            layer.Description = DotNetInterface.saStandardLayers[row, iDescription];
        } // WeightTypeDescriptionSet()
    } // CsLayers
}
