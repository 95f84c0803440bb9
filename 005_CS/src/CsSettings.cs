/*
 * Turns on endpoint object snap by setting OSMODE to 1, which replaces any other running snap
 * modes, then tells the user in a message box.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;
using System.Data.SqlClient;

using Document = Autodesk.AutoCAD.ApplicationServices.Document;


namespace CS
{
    internal class CsSettings
    {


        public static void OsnapSetEndpoint()
            {

            Application.SetSystemVariable(
                    "OSMODE",
                    1);

            System.Windows.Forms.MessageBox.Show(@"ASE just changed 'OSMODE' to 'ENDp'. Check it out, man... I mean, 'please verify this!...'");

            }
        }
}
