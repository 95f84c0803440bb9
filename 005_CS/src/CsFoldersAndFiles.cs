/*
 * Creates drawings from a template and reads and writes plain text files for the rest of the
 * program. The file helpers build a full path by joining a folder, a backslash, a name and an
 * extension. The readers return a sentinel string instead of failing when the file is absent, and
 * every writer replaces any existing file. The drawing helpers open a new document from acad.dwt
 * through the document manager and make it active, and CsCreateDrawing2 also saves it.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;

namespace CS
{
    class CsFoldersAndFiles
    {
        public static void CsCreateDrawing(string sPath, string sDrawingName, string sTemplate)
        {
            // copy the template to the target path as the new drawing
            string sFullPath = sPath + "\\" + sDrawingName;
            // File.Copy without an overwrite flag throws if sFullPath already exists, so this
            // never replaces a drawing.
            System.IO.File.Copy(sTemplate, sFullPath);

            DocumentCollection acDocMgr = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager;
        }

        public static void CsCreateDrawing2(string sDrawingName)
        {

            MessageBox.Show("sDrawingName = " + sDrawingName.ToString());
            string sTemplate = "acad.dwt";

            // The numbered message boxes show how far the steps got before any failure.
            MessageBox.Show("(1)");

            DocumentCollection acDocMgr = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager;

            MessageBox.Show("(2)");

            Document oDocument = acDocMgr.Add(sTemplate);

            MessageBox.Show("(3)");

            acDocMgr.MdiActiveDocument = oDocument;

            MessageBox.Show("(4)");

            // new drawing doesn't have name
            string sDWGName = oDocument.Name;

            MessageBox.Show("(5)");

            MessageBox.Show("oDocument.Name = " + oDocument.Name.ToString());

            // DWGTITLED is read after the new document becomes active. A value of 0 means the
            // drawing has never been named, so the caller's name replaces the default one.
            object expr = Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable("DWGTITLED");

            MessageBox.Show("(6)");

            if (Convert.ToInt16(expr) == 0)
            {
                MessageBox.Show("(7)");
                sDWGName = sDrawingName;
                MessageBox.Show("(8)");
            }

            // The drawing is saved twice: first under sDWGName, then under the same name prefixed
            // by the Temp folder path.
            oDocument.Database.SaveAs(sDWGName, true, DwgVersion.Current, oDocument.Database.SecurityParameters);

            MessageBox.Show("(9)");

            oDocument.Database.SaveAs("C:\\\\Temp\\\\" + sDWGName, true, DwgVersion.Current, oDocument.Database.SecurityParameters);

            MessageBox.Show("(10)");
        }

        public static void CsCreateDrawing1(string sDrawingName)
        {
            string sTemplate = "acad.dwt";

            DocumentCollection acDocMgr = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager;

            Document oDocument = acDocMgr.Add(sTemplate);

            acDocMgr.MdiActiveDocument = oDocument;
        }

        public static string[] CsDirectoryFilesList(string sFolderPath, string sFileExtension)
        {
            string[] sFoldersFilesList = new string[0];

            try
            {
                // For sFileExtension "dwg" the pattern is "*.dwg". Any failure, such as a missing
                // folder, is written to the console and the empty array is returned.
                sFoldersFilesList = Directory.GetFiles(sFolderPath, "*." + sFileExtension);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return sFoldersFilesList;
        }

        public static void CsFileWriterSingleLine(string sPath, string sFileName, string sExtension, string sFileContents)
        {
            // The extension is appended exactly as given, so the caller must include the dot; the
            // other writers here insert it themselves.
            StreamWriter swTargetFile = new StreamWriter(sPath + "\\" + sFileName + sExtension);

            swTargetFile.WriteLine(sFileContents);

            swTargetFile.Close();
            swTargetFile.Dispose();
        }

        public static ArrayList CsFileReadLinesSingleStringFileName(string FileName)
        {
            ArrayList alPanelContents = new ArrayList();

            if (File.Exists(FileName))
            {
                string sLine;

                StreamReader file = new StreamReader(FileName);

                sLine = file.ReadLine();
                while (sLine != null)
                {
                    // ReadLine strips the line terminators, so each item holds the text of one
                    // line.
                    alPanelContents.Add(sLine);
                    sLine = file.ReadLine();
                }
                file.Close();
                file.Dispose();
            }
            else
            {
                alPanelContents.Add("<file not found>");
            }
            return alPanelContents;
        }

        public static ArrayList CsFileReadLines(string sPath, string sFileName, string sExtension)
        {
            ArrayList alPanelContents = new ArrayList();
            string sLine;
            StreamReader file;
            string FileName = sPath + "\\" + sFileName + "." + sExtension;

            if (File.Exists(FileName))
            {
                file = new StreamReader(FileName);

                sLine = file.ReadLine();
                while (sLine != null)
                {
                    alPanelContents.Add(sLine);
                    sLine = file.ReadLine();
                }
                file.Close();
                file.Dispose();
            }
            else
            {
                // This sentinel is capitalised differently from the one in
                // CsFileReadLinesSingleStringFileName, so callers comparing against it must use
                // this spelling.
                alPanelContents.Add("<File not found>");
            }
            return alPanelContents;
        }

        public static string CsFileReadToEOF(string sPath, string sFileName, string sExtension)
        {
            string sReturn;
            StreamReader file;
            string FileName = sPath + "\\" + sFileName + "." + sExtension;

            if (File.Exists(FileName))
            {
                file = new StreamReader(FileName);

                sReturn = file.ReadToEnd();

                file.Close();
                file.Dispose();
            }
            else
            {
                // This is the same sentinel text as in CsFileReadLines, returned in place of the
                // file contents.
                sReturn = "<File not found>";
            }

            return sReturn;
        }

        public static void CsFileWriterSingleString(string sPath, string sFileName, string sExtension, string sFileContents)
        {
            // Write adds no line terminator, so the file holds exactly sFileContents.
            StreamWriter swTargetFile = new StreamWriter(sPath + "\\" + sFileName + "." + sExtension);

            swTargetFile.Write(sFileContents);

            swTargetFile.Close();
            swTargetFile.Dispose();
        }

        public static void CsFileWriterMultiLine(string sPath, string sFileName, string sExtension, ArrayList arlFileContents)
        {
            StreamWriter swTargetFile = new StreamWriter(sPath + "\\" + sFileName + "." + sExtension);

            // Every element must be a string, because the foreach cast throws on any other type.
            foreach (string sLine in arlFileContents)
            {
                swTargetFile.WriteLine(sLine);
            }

            swTargetFile.Close();
            swTargetFile.Dispose();
        }
    }
}
