/*
 * Caches the active document's name in a static field, set once when the class initializes.
 */
using Autodesk.AutoCAD.ApplicationServices;

namespace CS
{
    class CsDrawingEnvironment
    {
        public static string sDrawingName = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Name.ToString();
    }
}
