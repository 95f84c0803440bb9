/*
 * Reacts to AutoCAD events. evhDocCommandEnded shows the name of each finished command, and for
 * names matching a fixed set of patterns it runs the layer standardization in CsLayers. The
 * AddDocEvent and RemoveDocEvent commands attach and detach a handler on the active document that
 * asks the user before the document closes.
 */
using System;
using System.Windows.Forms;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;

namespace CS
{
    class CsEvents
    {
        public static bool drawingSaved = false;

        public static void evhDocCommandEnded(object senderObj, CommandEventArgs oCommandEventArgs)
        {
            MessageBox.Show("Event fired: " + oCommandEventArgs.GlobalCommandName.ToString());
            string s;
            bool b = false;
            s = oCommandEventArgs.GlobalCommandName.ToUpper();
            // The name is upper-cased first, so the tests ignore case: QSAVE matches through
            // "SAVE", while "CL" must match exactly.
            if (s.Contains("LAYER") || s.Contains("SAVE") || s.Contains("XATTACH") || s.Contains("REGEN") || s.Contains("CHPROP") || s.Contains("XREF") || s.Contains("SETVAR") || s.Contains("PAGESET") || s.Contains("CS:PLOT") || s.StartsWith("CS") || s == "CL")
            {
                MessageBox.Show("About to run Standardization Cycle...");
                CsLayers.csLayersResetWeightsTypesDescriptions();
            }

        }

        [CommandMethod("AddDocEvent")]
        public void AddDocEvent()
        {
            Document oDocument = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            // Only the document that is active when the command runs gets the handler, and running
            // the command twice attaches it twice.
            oDocument.BeginDocumentClose
              += new DocumentBeginCloseEventHandler(docBeginDocClose);
        }

        [CommandMethod("RemoveDocEvent")]
        public void RemoveDocEvent()
        {
            Document oDocument = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            // Removal detaches one handler equal to this delegate, meaning the same method on the
            // same CsEvents instance.
            oDocument.BeginDocumentClose
              -= new DocumentBeginCloseEventHandler(docBeginDocClose);
        }

        public void docBeginDocClose(object senderObj, DocumentBeginCloseEventArgs docBegClsEvtArgs)
        {
            if (MessageBox.Show(
              "The document is about to be closed.\n" +
              "Do you want to continue?",
              "Close Document",
              MessageBoxButtons.YesNo) == DialogResult.No)
            {
                // Veto cancels the close and leaves the document open.
                docBegClsEvtArgs.Veto();
            }
        }
    }
}
