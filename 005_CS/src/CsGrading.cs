/*
 * HeadwallCreate only shows, in a message box, the headwall type last stored in the shared static
 * headWallType field.
 */
using System;

using System.Windows.Forms;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace CS
{
    class CsGrading
    {
        public static string headWallType;

        public static void HeadwallCreate()
        {
            MessageBox.Show("Headwall Type Selected = " + headWallType);
        }
    }
}
