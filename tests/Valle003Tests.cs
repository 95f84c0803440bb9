// 003_ValleZo (with 001's registry and files) surface, basin and corridor jobs, and 001's PavingReference, through the host.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Drives the 003_ValleZo surface, basin, corridor and about commands through the host on a
    /// small text drawing, and shows 001's PavingReference form directly. Drawing prepares a new
    /// work folder, the drawing file and two registry values. Run adds the base-surface file and
    /// calls Dialogs.Run with a callback that answers each form by its title. Modeless dialogs use
    /// a GatedScript, so the script waits at WAIT until the callback, queued on the form's thread,
    /// has read its fields, closed the form and released the gate. Some tests also set or read the
    /// part's static fields directly.
    /// </summary>
    public class Valle003Tests
    {
        const string Part = "003_ValleZo";
        /// <summary>
        /// Registry key the tests both write as setup and read back to check what dialogs stored.
        /// </summary>
        const string AppVars = @"HKEY_CURRENT_USER\Software\PrideRa\ApplicationVariables";
        /// <summary>
        /// EG is a flat TIN at elevation 100 over a 100 by 100 square. The 3DRM polyline and the
        /// pad line lie at 102, and the USER-GRADING line lies at 101.
        /// </summary>
        const string Surf = "LAYER 100 name=ASE-3DRM color=1\nLAYER 101 name=ASE-PADS color=2\nLAYER 102 name=USER-GRADING color=3\n" +
            "POLYLINE3D 200 layer=ASE-3DRM vertices=0,0,102;100,0,102;100,100,102;0,100,102 closed=1\n" +
            "LINE 210 layer=ASE-PADS start=20,20,102 end=80,80,102\nLINE 211 layer=USER-GRADING start=0,50,101 end=100,50,101\n" +
            "TINSURFACE 220 name=EG points=0,0,100;100,0,100;100,100,100;0,100,100\n";

        static void Drawing()
        {
            HostRun.WorkFolder();
            File.WriteAllText("surf.dwg", Surf);
            // ActiveDataPath points at C:/Temp, the folder where the tests write and read the
            // part's text files, such as the base-surface name and the naming preferences.
            Registry.SetValue(AppVars, "roadModelSurfaceType", 1);
            Registry.SetValue(AppVars, "ActiveDataPath", "C:/Temp");
        }

        static string Run(string script, System.Action<Form> answer = null, List<string> shown = null)
        {
            Drawing();
            // Names EG as the volume base surface. The toolbar test deletes this file and picks
            // from the surface list instead.
            File.WriteAllText(@"C:/Temp\AseVolumesBaseSurface.txt", "EG");
            return Dialogs.Run("OPEN surf.dwg\n" + script, answer, shown, Part);
        }

        [Fact]
        public void SurfaceBuildMakesTheFinishedTinFromTheDesignLayers()
        {
            // (CreateAseTinSurface) first in the session names the surface from the naming preferences
            string t = Run("(CreateAseTinSurface)\nAseSurfaceBuild\n(CreateAseTinSurface)\nLIST");
            Assert.Contains("(CreateAseTinSurface)\n\"ASE FG TIN surface created.\"", t);
            Assert.Contains("name=FG-ASE-TOP", t);
            // The breaklines are the closed polyline's four vertices followed by the pad line's
            // two ends; the USER-GRADING line at 101 is not among them.
            Assert.Contains("breaklines=0,0,102;100,0,102;100,100,102;0,100,102;20,20,102;80,80,102", t);
            // The second (CreateAseTinSurface) finds the surface the build made and reports that
            // it exists instead of creating another.
            Assert.Contains("ASE Finished surface already exists!", t);
        }

        [Fact]
        public void SurfaceLispFunctions()
        {
            string t = Run("(CheckForSurfaceDefinition \"EG\")\n(CheckForSurfaceDefinition \"NOPE\")\n(SelectUserLayerObjects \"EG\")\n" +
                "(CreateEmptySurface \"NEWTIN\")\n(EgSurfaceModify20121102 (list \"C:/Temp\"))\nLIST",
                f => { if (f.Text == "AseSurfacesLibrary") { ((ListBox)Dialogs.Find(f, "lbxSurfaceNames")).SelectedIndex = 0; Dialogs.Click(f, "btnSurfaceListOK"); } });
            Assert.Contains("\"Surface is Defined!\"", t);
            Assert.Contains("\"Could not find surface.\"", t);
            Assert.Contains("New TIN surface defined", t);
            Assert.Contains("name=NEWTIN", t);
            // The function returns the chosen surface name, here EG, the only item picked at index
            // 0 in the library list.
            Assert.Contains("(EgSurfaceModify20121102 (list \"C:/Temp\"))\n\"EG\"", t);
        }

        [Fact]
        public void EchoAndInfoFunctions()
        {
            var shown = new List<string>();
            string t = Run("(c:helloworld)\n(ProfileDrawingCreate2 1 \"two\" 3.5)\n(getArg 1 \"two\")\nacCivil3dInfo\nProtoType", null, shown);
            Assert.Contains("Hello World!", t);
            // ProfileDrawingCreate2 echoes its three arguments as a list. getArg returns its two
            // arguments and reports the count in a shown message.
            Assert.Contains("\n(1 \"two\" 3.5)\n", t);
            Assert.Contains("\n(1 \"two\")\n", t);
            Assert.Contains(shown, s => s.Contains("'2' arguments were passed"));
            // The one surface is the EG TINSURFACE from the drawing text.
            Assert.Contains("This drawing contains 0 alignments, 0 sites and 1 surfaces.", t);
        }

        [Fact]
        public void BasinDialogsStoreTheirValues()
        {
            var shown = new List<string>();
            // The callback matches each dialog by its title. The Display Settings dialog appears
            // twice in this script, as the count below asserts.
            Run("BasinModifySpecsNet\nBasinOverridesAddDialog\nDIALOG_DEFINITION_DisplaySettings\nProtoTypeDialog", f =>
            {
                if (f.Text == "ASE Basin Specifications") { Dialogs.Find(f, "tbxBasinName").Text = "North Pond"; Dialogs.Find(f, "tbxBasinDepth").Text = "4.5"; Dialogs.Click(f, "btnOK"); }
                if (f.Text == "ASE Display Settings") Dialogs.Click(f, "btnOK");
                if (f.Text == "ASE Basin Overrides") { Dialogs.Find(f, "tbxSlopeOverride").Text = "3"; Dialogs.Find(f, "tbxRadiusOverride").Text = "40"; Dialogs.Click(f, "btnOK"); }
            }, shown);
            Assert.Equal("North Pond", Registry.GetValue(AppVars, "sBasinId", null));
            Assert.Equal("4.5", Registry.GetValue(AppVars, "basinDepth", null));
            // The override dialog's radius is read back from the registry; the slope typed there
            // is not checked.
            Assert.Equal("40", Registry.GetValue(AppVars, "basinOverrideRadius", null));
            Assert.Equal(2, shown.Count(s => s.StartsWith("ASE Display Settings")));
        }

        [Fact]
        public void SurfaceOptionsRenameTheSurfaceTheBuildMakes()
        {
            string t = Run("AseSurfaceOptions\nAseSurfaceBuild\nLIST", f =>
            {
                if (f.Text == "ASE Surface Options") { Dialogs.Find(f, "tbxTopRoot").Text = "SITE"; Dialogs.Click(f, "btnSave"); }
            });
            // Saving TopRoot SITE writes it into the naming preferences file. The next build then
            // names the top surface FG-SITE-TOP instead of FG-ASE-TOP.
            Assert.Contains("TopRoot|SITE", File.ReadAllText(@"C:/Temp\AseSurfaceNamingPreferences.txt"));
            Assert.Contains("name=FG-SITE-TOP", t);
        }

        [Fact]
        public void SelectSurfaceEgListsTheSurfaces()
        {
            // sSurfaceEG is static, so it is set to a non-surface value first. That way the EG
            // seen afterwards comes from the pick, not from an earlier test.
            ValleZo.AseSurfaces.sSurfaceEG = "---";
            Run("aseSelectSurfaceEG", f => { if (f.Text == "AseSurfacesLibrary") { ((ListBox)Dialogs.Find(f, "lbxSurfaceNames")).SelectedIndex = 0; Dialogs.Click(f, "btnSurfaceListOK"); } });
            Assert.Equal("EG", ValleZo.AseSurfaces.sSurfaceEG);
        }

        [Fact]
        public void ToolbarComputesTheVolumesAgainstTheChosenBase()
        {
            Drawing();
            File.Delete(@"C:/Temp\AseVolumesBaseSurface.txt");
            // The gate holds LIST back at WAIT until the modeless Surface Mgt dialog has computed
            // its volumes and closed, so the listing includes the volume surface.
            var script = new GatedScript("OPEN surf.dwg\nAseSurfaceBuild\nAseSurfaceMgt\nWAIT\nLIST");
            string fill = null;
            string t = Dialogs.Run(script, f =>
            {
                if (f.Text == "ASE Surface Mgt.")
                    f.BeginInvoke((System.Action)(() =>
                    {
                        ((Button)Dialogs.Find(f, "btnVolumes")).PerformClick();
                        fill = Dialogs.Find(f, "tbxUnadjustedFill").Text;
                        f.Close();
                        // Releasing the gate lets the script read past WAIT, and only after the
                        // fields have been read.
                        script.Release();
                    }));
                if (f.Text == "AseSurfacesLibrary") { ((ListBox)Dialogs.Find(f, "lbxSurfaceNames")).SelectedIndex = 0; Dialogs.Click(f, "btnSurfaceListOK"); }
            }, null, Part);
            Assert.Equal("741", fill);
            Assert.Contains("TINVOLUMESURFACE", t);
            // fill=20000 matches a 100 by 100 area raised by 2, from EG at 100 to the breaklines
            // at 102, with no cut.
            Assert.Contains("cut=0 fill=20000", t);
        }

        [Fact]
        public void VolumesWaitForABaseSurfaceAndApplyTheFactors()
        {
            Run("AseSurfaceBuild");
            // With the base name reset, the update makes no AseVolume.TIN, so volumes wait until a
            // base surface is chosen.
            ValleZo.AseSurfaces.sSurfaceEG = "---";
            ValleZo.AseSurfaces.aseSurfaceVolumeUpdate();
            Assert.False(ValleZo.AseSurfaces.DoesSurfaceExist("AseVolume.TIN"));

            Drawing();
            // The appended volume surface uses EG (220) as base and FG-ASE-TOP (230) as
            // comparison, with cut factor 1.2 and fill factor 0.85, which the dialog shows back.
            File.AppendAllText("surf.dwg", "TINSURFACE 230 name=FG-ASE-TOP\nTINVOLUMESURFACE 240 name=AseVolume.TIN base=220 comparison=230 cutfactor=1.2 fillfactor=0.85\n");
            File.WriteAllText(@"C:/Temp\AseVolumesBaseSurface.txt", "EG");
            var script = new GatedScript("OPEN surf.dwg\nAseSurfaceMgt\nWAIT");
            string[] figures = null;
            Dialogs.Run(script, f =>
            {
                if (f.Text == "ASE Surface Mgt.")
                    f.BeginInvoke((System.Action)(() =>
                    {
                        ((Button)Dialogs.Find(f, "btnVolumes")).PerformClick();
                        figures = new[] { "tbxUnadjustedFill", "tbxFactorCut", "tbxFactorFill", "tbxAdjustedFill", "tbxAdjustedNet" }.Select(n => Dialogs.Find(f, n).Text).ToArray();
                        f.Close();
                        script.Release();
                    }));
            }, null, Part);
            // The adjusted fill is 741 × 0.85 = 629.85, shown as 630. With no cut, the adjusted
            // net equals the adjusted fill.
            Assert.Equal(new[] { "741", "1.2", "0.85", "630", "630" }, figures);
        }

        [Fact]
        public void AboutShowsTheStoredProductValues()
        {
            Drawing();
            // The client name stored under the AboutASE key is the value the dialog is expected to
            // show.
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\PrideRa\AboutASE", "clientName", "Valley Engineering");
            var script = new GatedScript("AboutAse14\nWAIT");
            string client = null;
            // Only one dialog opens, so the callback needs no title check. It reads the field and
            // presses OK on the form's thread before releasing WAIT.
            Dialogs.Run(script, f => f.BeginInvoke((System.Action)(() => { client = Dialogs.Find(f, "tbxClientName").Text; Dialogs.Click(f, "btnOK"); script.Release(); })), null, Part);
            Assert.Equal("Valley Engineering", client);
        }

        [Fact]
        public void CorridorPreferencesReturnTheirValuesOrCancel()
        {
            const string args = "(list \"1100_ASEcurbReturn|1120_ASElongMedianCurb|1130_ASElongVerticalCurbGutter\" 0 0 \"1130_ASElongVerticalCurbGutter\" \"1120_ASElongMedianCurb\" \"1100_ASEcurbReturn\" \"1130_ASElongVerticalCurbGutter\" \"1100_ASEcurbReturn\" 1 1 0 1.5 0.75 5 2 5 5 0))";
            int n = 0;
            // Each call closes on the "))" that ends args, so each call takes one script line.
            string t = Run("(aseCorridorPreferences_site " + args + "\n(aseCorridorPreferences_align " + args, f =>
            {
                if (!f.Text.StartsWith("ASE Corridor Modeling")) return;
                // n counts the corridor dialogs: the first gets its datum, flowline and
                // auto-delete choices and OK, and the second is cancelled.
                if (n++ == 0) { ((RadioButton)Dialogs.Find(f, "rad_datum")).Checked = true; ((RadioButton)Dialogs.Find(f, "rad_flowline")).Checked = true; ((CheckBox)Dialogs.Find(f, "ckb_autoDelete")).Checked = true; Dialogs.Click(f, "btnOK"); }
                else Dialogs.Click(f, "btnCancel");
            });
            // The returned list drops the first, pipe-joined name list. After the five names, the
            // input's 1 1 0 becomes 0 1 1, and the final 0 becomes 2 from the first dialog's
            // choices.
            Assert.Contains("\n(0 0 \"1130_ASElongVerticalCurbGutter\" \"1120_ASElongMedianCurb\" \"1100_ASEcurbReturn\" \"1130_ASElongVerticalCurbGutter\" \"1100_ASEcurbReturn\" 0 1 1 1.5 0.75 5 2 5 5 2)\n", t);
            Assert.Contains("\n(\"cancel\")\n", t);
        }

        [Fact]
        public void PavingReferenceStoresTheTwoPickedNames()
        {
            Drawing();
            File.WriteAllLines(@"C:/Temp\AlignmentNamesInMarkers.txt", new[] { "ALIGN_1", "ALIGN_2" });
            File.WriteAllLines(@"C:/Temp\AlignmentNamesInCivil3D.txt", new[] { "Main Street", "Oak Avenue" });
            var form = new GeneralSupport.PavingReference();
            // The form is shown modally outside the host. A WinForms timer on the same thread does
            // the picking once the modal loop runs, stopping itself so it fires only once.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                // Index 1 goes to lists whose name contains Current and index 0 to the rest. The
                // asserts show the markers list gets ALIGN_2 and the Civil3D list gets Main
                // Street.
                foreach (ListControl l in AllControls(form).OfType<ListControl>()) l.SelectedIndex = l.Name.Contains("Current") ? 1 : 0;
                AllControls(form).OfType<Button>().First(b => b.Text.Contains("Apply")).PerformClick();
                form.Close();
            };
            timer.Start();
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(form);
            Assert.Equal("ALIGN_2", Registry.GetValue(AppVars, "AlignmentNameInMarkers", null));
            Assert.Equal("Main Street", Registry.GetValue(AppVars, "AlignmentNameInCivil3D", null));
        }

        /// <summary>
        /// Walks the control tree depth first, yielding each child before its descendants, so
        /// controls nested in panels or group boxes are found too.
        /// </summary>
        static IEnumerable<Control> AllControls(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x)));
    }
}
