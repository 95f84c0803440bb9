/*
 * Text-file helpers for the data folder, with the path and extension conventions of
 * CS.CsFoldersAndFiles in part 005 (which this part does not reference): the reader joins
 * path + "\" + name + "." + extension, the writer path + "\" + name + extension (the caller passes
 * the dot), and a missing file reads as the single line "<File not found>".
 */
using System;
using System.Collections;
using System.IO;

namespace ValleZo
{
    class AseFoldersFiles
    {
        public static ArrayList AseFileReadLines(string sPath, string sFileName, string sExtension)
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
                alPanelContents.Add("<File not found>");
            }
            return alPanelContents;
        }

        public static string aseReadFileFirstLine(string FileName)
        {
            string sLine = "<File not found>";

            if (File.Exists(FileName))
            {
                StreamReader file = new StreamReader(FileName);

                sLine = file.ReadLine();

                file.Close();
                file.Dispose();
            }
            return sLine;
        }

        public static void AseFileWriterSingleLine(string sPath, string sFileName, string sExtension, string sFileContents)
        {
            StreamWriter swTargetFile = new StreamWriter(sPath + "\\" + sFileName + sExtension);

            swTargetFile.WriteLine(sFileContents);

            swTargetFile.Close();
            swTargetFile.Dispose();
        }
    }
}
