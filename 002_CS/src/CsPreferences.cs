/*
 * Holds two static values that other code reads directly: a message string and an integer limit of
 * 100.
 */
using Microsoft.Win32;

using System.Windows.Forms;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
namespace CS {
    class CsPreferences {
        public static string sMessage001 = "This ...";


        public static int iAlignmentOffsetLimit = 100;
    }
}
