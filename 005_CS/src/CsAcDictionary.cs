/*
 * Gets the active document's database and opens its named objects dictionary, the root dictionary
 * that holds the drawing's named non-graphical objects, for write inside a transaction that the
 * using block disposes.
 */
using System.Windows.Forms;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.GraphicsInterface;

using Acad = Autodesk.AutoCAD.ApplicationServices.Application;

namespace CS
{
    class CsAcDictionary
    {
        public static void DataStorageDwg()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDoc
                    = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;

            Transaction acTrans;

            // Open the named objects dictionary for write

            using (acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                DBDictionary acSds;
                // GetObject returns a DBObject, so the cast to DBDictionary is needed, and the
                // object can only be opened while the transaction is still active.
                acSds = (DBDictionary)acTrans.GetObject(acCurDb.NamedObjectsDictionaryId, OpenMode.ForWrite);
            }

        }
    }
}
