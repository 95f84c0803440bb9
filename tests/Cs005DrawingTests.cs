// 005_CS drawing, Civil and LISP jobs, run through the host on a drawing in the stand-in's text format.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Xunit;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Application;

namespace Tests
{
    public class Cs005DrawingTests
    {
        const string Site = "LAYER 101 name=C-WATR-PIPE color=5\nLAYER 102 name=C-WATR-SERV color=4\nLAYER 103 name=C-WATR-STAN color=2\n" +
            "STYLE 104 name=RomanS\nBLOCK 105 name=Water.Meter\nCIRCLE 106 owner=Water.Meter center=0,0,0 radius=0.5\n" +
            "LINE 107 layer=C-WATR-PIPE start=0,10,0 end=200,10,0\n" +
            "ALIGNMENT 108 name=\"Main Street\" vertices=0,0,0;300,0,0\nALIGNMENT 109 name=\"Side Road\" vertices=0,500,0;0,900,0\n" +
            "TINSURFACE 10A name=EG points=0,0,100;10,0,101;0,10,102\nTINVOLUMESURFACE 10C name=EG-VOL base=10A comparison=10A\nLINE 10B start=0,0,0 end=5,5,0\n";
        /// <summary>
        /// This second drawing is the source for the block insert, xref and AcDgBlock tests; its
        /// file name, grid, becomes the block name.
        /// </summary>
        const string Grid = "LAYER 100 name=V-GRID color=8\nLINE 101 layer=V-GRID start=0,0,0 end=100,0,0\n";

        /// <summary>
        /// Calls HostRun.WorkFolder, rewrites both drawings, then opens site.dwg ahead of the
        /// script. The script lines are commands and prompt answers, taken in order.
        /// </summary>
        static string Run(string script, List<string> shown = null)
        {
            HostRun.WorkFolder();
            File.WriteAllText("site.dwg", Site);
            File.WriteAllText("grid.dwg", Grid);
            return Dialogs.Run("OPEN site.dwg\n" + script, null, shown, "005_CS");
        }

        [Fact]
        public void WaterServiceDrawsLineMeterAndStationLabelFromTheMain()
        {
            UtilityOffsets();
            // The two points answer ase_WM's prompts. With WaterServiceLineOffset 6 the service
            // starts at X 50 - 6 = 44 and ends near X 44. The label reads 0+44, counted from the
            // main's start at X 0, and 1.5707963267948966 is π/2.
            string t = Run("ase_WM\n50,40\n50,80\nLIST");
            Assert.Contains("layer=C-WATR-SERV start=44,40,0 end=43.99999", t);
            Assert.Contains("layer=C-WATR-SERV name=Water.Meter position=44,40,0 rotation=1.5707963267948966", t);
            Assert.Contains("layer=C-WATR-STAN text=0+44 position=48,44,0", t);
        }

        static void UtilityOffsets()
        {
            // Each entry is name:value, split at the colon and stored as a string under the
            // Utilities key.
            foreach (var v in new[] { "WaterServiceLineOffset:6.0", "WaterLabelOffsetLateral:2.0", "WaterLabelOffsetLongitudinal:4.0", "WaterServiceLineLength:14.5" })
                Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\ZALVETIA\Utilities", v.Split(':')[0], v.Split(':')[1]);
        }

        [Fact]
        public void WaterServiceTapsAnArcMain()
        {
            UtilityOffsets();
            HostRun.WorkFolder();
            // the tap above the arc's centre, then below it (a negative angle from the centre)
            foreach (string arc in new[] { "center=44,0,0 radius=10 startangle=0 endangle=3.14159265358979", "center=44,60,0 radius=50 startangle=3.141592653589793 endangle=0" })
            {
                File.WriteAllText("arc.dwg", Site.Replace("LINE 107 layer=C-WATR-PIPE start=0,10,0 end=200,10,0", "ARC 107 layer=C-WATR-PIPE " + arc));
                string t = Dialogs.Run("OPEN arc.dwg\nase_WM\n50,40\n50,80\nLIST", null, null, "005_CS");
                // The pattern accepts an end X of 43.x or 44.x, allowing for rounding near 44.
                Assert.Matches(@"layer=C-WATR-SERV start=44,40,0 end=4[34][.0-9]*,10,0", t);
            }
            // a vertical line touching a circle on its left, whose left edge lies at a negative X
            var circle = typeof(CS.DotNetInterface).Assembly.GetType("CS.CsGeometrics").GetMethod("IntersectionLineCircle");
            // Centre (-6,0) with radius 50 has its left edge at X -56, exactly where the vertical
            // line runs, so the single touching point is (-56,0).
            var touch = (Point3dCollection)circle.Invoke(null, new object[] { new Point3d(-6, 0, 0), 50.0, new Point3d(-56, 40, 0), new Point3d(-56, -60, 0) });
            Assert.Equal(new Point3d(-56, 0, 0), touch[0]);
        }

        [Fact]
        public void AlignmentAndSurfaceNamesAreListed()
        {
            var shown = new List<string>();
            Run("ListAlignmentNames\nListSurfaceNames", shown);
            // Alignments come first, then surfaces, each in drawing order, and the volume surface
            // counts as a surface. The strings must match the output exactly.
            Assert.Equal(new[] { ": ALIGNMENT NAME = Main Street", ": ALIGNMENT NAME = Side Road", ": SURAFCE NAME = EG", ": SURAFCE NAME = EG-VOL" }, shown);
        }

        [Fact]
        public void CivilInfoCountsAlignmentsSitesAndSurfaces()
        {
            Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\ZALVETIA\SystemVariables", "csSilent", 0);
            string t = Run("Civil3dInfo");
            Assert.Contains("This drawing contains 2 alignments, 0 sites and 2 surfaces.", t);
            // Two ALIGNMENT records, no sites, and the TIN surface plus the volume surface give 2,
            // 0, 2.
            Assert.Equal(new[] { 2, 0, 2 }, new[] { CS.CivilDotNet.iAlignmentsCount, CS.CivilDotNet.iSitesCount, CS.CivilDotNet.iSurfacesCount });
        }

        [Fact]
        public void SelectedObjectsTurnGreenAndTheXdataFilterCountsPipesWithMyAppData()
        {
            HostRun.WorkFolder();
            // two pipes, one with MY_APP data, and a line elsewhere with MY_APP data
            File.WriteAllText("xd.dwg", "REGAPP 100 name=MY_APP\n" + Site.Replace("LINE 10B start", "LINE 10B xdata=MY_APP start") +
                "LINE 10E layer=C-WATR-PIPE start=0,20,0 end=200,20,0 xdata=MY_APP\n");
            // MY_APP is registered first, 10B gains the data by a text replace, and 10E is a
            // second pipe that carries it. The answer 10B 107 selects two objects by handle, and
            // FilterXdata then runs on ALL.
            string t = Dialogs.Run("OPEN xd.dwg\nSelectObjectsOnscreen\n10B 107\nFilterXdata\nALL\nLIST", null, null, "005_CS");
            Assert.Contains("LINE 10B owner=*Model_Space layer=0 color=3 xdata=MY_APP", t);
            Assert.Contains("LINE 107 owner=*Model_Space layer=C-WATR-PIPE color=3", t);
            // Of the pipes 107 and 10E, only 10E has MY_APP data; 10B has data but lies on layer
            // 0. Hence a count of 1. The color=3 above is ACI green.
            Assert.Contains("** Alert ** Number of objects selected: 1", t);
        }

        [Fact]
        public void SettingsAndEmptyCommandsRun()
        {
            string t = Run("OsnapSetEndpoint\naccScreenUpdate\nAbcdEfg\nProtoType\nProtoTypeDialog\n(userStatusAudit)\nSendACommandToAutoCAD\nLIST");
            // An OSMODE value of 1 is the endpoint object snap.
            Assert.Equal(1, AcApp.GetSystemVariable("OSMODE"));
            AcApp.SetSystemVariable("OSMODE", 0);   // CsSettings' own OsnapSetEndpoint, its message box closed
            Dialogs.ThroughMessages(() => typeof(CS.DotNetInterface).Assembly.GetType("CS.CsSettings").GetMethod("OsnapSetEndpoint").Invoke(null, null));
            // OSMODE was reset to 0 just before, so this 1 can only come from the direct call. The
            // value is converted because the system variable comes back as an object.
            Assert.Equal(1, System.Convert.ToInt32(AcApp.GetSystemVariable("OSMODE")));
            Assert.DoesNotContain("; error", t);
            Assert.DoesNotContain("Unknown command", t);
            // the sent strings run in order, each word answering the prompt before it
            Assert.Contains("Command: ._circle\nSpecify center point for circle: 2,2,0\nSpecify radius of circle: 4\nCommand: ._zoom\n", t);
            // The circle drawn by those sent commands is then listed on layer 0.
            Assert.Contains("layer=0 center=2,2,0 radius=4", t);
        }

        [Fact]
        public void StatusHelloAndGetArg()
        {
            var shown = new List<string>();
            string t = Run("(StatusUpdateNet (list 2))\n(c:helloworld)\nhelloworld\n(getArg 1 2.5 \"x\")\n(StatusUpdateNet)\n(getArg)\n(CsSingleLineTextGenerator)\n(CsInsertDwg)", shown);
            // (list 2) sets the status to 2, and the later call without arguments must leave it
            // there.
            Assert.Equal(2, CS.VisualLispInterface.giStatus);
            // Expected twice: once from the LISP call (c:helloworld) and once from the helloworld
            // command.
            Assert.Equal(2, t.Split(new[] { "Hello World!" }, System.StringSplitOptions.None).Length - 1);
            Assert.Contains("\n(1 2.5 \"x\")\n", t);
            Assert.Contains(": '3' arguments were passed to the .NET method.\n", shown);
            Assert.Contains(": ASE ERROR: No Arguments were passed to 'StatusUpdateNet()'!", shown);
            Assert.Contains(": No Arguments passed to the .NET function!", shown);
            Assert.Equal(2, shown.Count(s => s == ": ASE ERROR: No Arguments were passed to .NET!"));
        }

        [Fact]
        public void LayerAuditsAnswerColourAndLinetypeException()
        {
            // Answers print as quoted strings, so "T" and "nil" here are text, not LISP values.
            string t = Run("(CsLayerAuditColorAudit (list 0 \"C-Plat-Line\" \"25A\"))\n(CsLayerAuditColorAudit (list 0 \"C-ROAD\" \"9\"))\n(CsIsLinetypeException (list \"C-WALL-RTWL\"))\n(CsIsLinetypeException (list \"C-ROAD\"))");
            Assert.Contains("(list 0 \"C-Plat-Line\" \"25A\"))\n\"7\"", t);
            Assert.Contains("(list 0 \"C-ROAD\" \"9\"))\n\"9\"", t);
            Assert.Contains("(list \"C-WALL-RTWL\"))\n\"T\"", t);
            Assert.Contains("(list \"C-ROAD\"))\n\"nil\"", t);
        }

        [Fact]
        public void GeometryFunctionsAndTheirMissingArgumentMessages()
        {
            // The points differ by 0.01 in Y, within the 0.1 tolerance, so the result is T. π
            // radians gives 180.0, and 7.0 - 6.283185 gives 0.716815.
            string t = Run("(csCoordinatesAreCoincident (1.0 1.0 0.0) (1.0 1.01 0.0) 0.1)\n(csRadiansToDegrees 3.14159265358979)\n(AngleNormalize 7.0)\n(csCoordinatesAreCoincident (1.0 1.0 0.0))\n(aseAddLightweightPolyline (list 0.0 0.0 10.0 0.0 10.0 10.0))\nLIST");
            Assert.Contains("0.1)\nT\n", t);
            Assert.Contains("\n180.0\n", t);
            Assert.Contains("\n0.716815\n", t);
            Assert.Contains("Found: '1' argument", t);
            Assert.Contains("LWPOLYLINE", t);
            // The vertices, given as 0,0 then 10,0 then 10,10, are listed in reverse order.
            Assert.Contains("vertices=10,10,0;10,0,0;0,0,0", t);
        }

        [Fact]
        public void SingleLineTextGoesOnTheGivenLayerInTheGivenStyle()
        {
            string t = Run("(CsSingleLineTextGenerator (list 10.0 20.0 0.0 0.0 0.5 \"HELLO\" \"C-WATR-STAN\" \"RomanS\"))\nLIST");
            // Read from the list: X 10, Y 20, Z 0, rotation 0, height 0.5, then text, layer and
            // style, as the expected line shows.
            Assert.Contains("layer=C-WATR-STAN text=HELLO position=10,20,0 height=0.5 rotation=0 style=RomanS", t);
        }

        [Fact]
        public void InsertBlockPlacesARotatedReferenceAndWarnsOfAMissingBlock()
        {
            var shown = new List<string>();
            // The list holds name, X, Y, Z, rotation, three scale factors and layer. The Nope call
            // names a block the drawing lacks, and exactly one message is shown in all.
            string t = Run("(CsInsertBlock (list \"Water.Meter\" 5.0 5.0 0.0 0.5 2.0 2.0 2.0 \"C-WATR-SERV\"))\n(CsInsertBlock (list \"Nope\" 5.0 5.0 0.0 0.0 2.0 2.0 2.0 \"0\"))\nLIST", shown);
            Assert.Contains("layer=C-WATR-SERV name=Water.Meter position=5,5,0 rotation=0.5 scale=2,2,2", t);
            Assert.Single(shown);
        }

        [Fact]
        public void InsertDwgDefinesABlockNamedByTheFile()
        {
            string t = Run("(CsInsertDwg (list \"grid.dwg\"))\nLIST");
            Assert.Contains("BLOCK", t);
            // The block takes its name from grid.dwg, and its layer and line come across with it.
            Assert.Contains(" name=grid\n", t);
            Assert.Contains(" name=V-GRID color=8", t);
            Assert.Contains("owner=grid layer=V-GRID start=0,0,0 end=100,0,0", t);
        }

        [Fact]
        public void XrefAttachesRotatedAndDetaches()
        {
            string t = Run("(CsXrefAttach0 (list \"grid.dwg\" 100.0 100.0 0.0 0.5 1.0 1.0 1.0 \"0\"))\nLIST\n(CsXrefDetach_0 (list \"grid\"))\nLIST");
            int detach = t.IndexOf("(CsXrefDetach_0");
            Assert.Contains("name=grid path=grid.dwg", t.Substring(0, detach));
            Assert.Contains("name=grid position=100,100,0 rotation=0.5", t.Substring(0, detach));
            // The echoed call (CsXrefDetach_0 (list "grid")) is 30 characters long, so the text
            // after it must not mention grid at all.
            Assert.DoesNotContain("grid", t.Substring(detach + 30));
        }

        [Fact]
        public void GetEntityTypeNamesAnEntitysType()
        {
            Run("");
            var db = AcApp.DocumentManager.MdiActiveDocument.Database;
            ObjectId line;
            // 0x107 is the main's handle in Site. The transaction only reads, so it is disposed
            // without a commit.
            using (Transaction tr = db.TransactionManager.StartTransaction())
                line = ((BlockTableRecord)tr.GetObject(((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace], OpenMode.ForRead)).Cast<ObjectId>().First(id => id.Handle.Value == 0x107);
            Assert.Equal("Line", typeof(CS.DotNetInterface).Assembly.GetType("CS.CsObjectCreation").GetMethod("GetEntityType").Invoke(null, new object[] { line }));
        }

        [Fact]
        public void AcDgBlockAddsABlockFromAFileAndInsertsIt()
        {
            Run("");
            var doc = AcApp.DocumentManager.MdiActiveDocument;
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                // Scale3d(2) sets all three factors to 2, which appears as scale=2,2,2 in the
                // saved file.
                var block = new AcDgLibrary.AcDgBlock(doc, tr) { DwgFileName = "grid.dwg", BlockName = "grid", InsertionPoint = new Point3d(10, 20, 0), Rotation = 0.25, ScaleFactors = new Scale3d(2) };
                block.AddBlockToBlockTable();
                block.CreateNewBlockReference();
                // The transaction is committed before saving, since disposing an uncommitted
                // AutoCAD transaction discards its changes.
                tr.Commit();
            }
            doc.Database.SaveAs("out.dwg", DwgVersion.Current);
            string saved = File.ReadAllText("out.dwg");
            Assert.Contains("owner=grid layer=V-GRID", saved);
            Assert.Contains("name=grid position=10,20,0 rotation=0.25 scale=2,2,2", saved);
        }
    }
}
