// 005_CS dialogs, opened from their commands and LISP functions through the host and answered as a user does.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class DialogTests
    {
        const string Part = "005_CS";
        const string Root = @"HKEY_CURRENT_USER\Software\ZALVETIA\";

        static T Find<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).Single();
        static string Reg(string key, string name) => Convert.ToString(Registry.GetValue(Root + key, name, null));
        static void SetReg(string key, string name, object value) => Registry.SetValue(Root + key, name, value);
        static void ClearReg(string key) => Registry.CurrentUser.DeleteSubKeyTree(@"Software\ZALVETIA\" + key, false);
        /// <summary>A mouse click on a control that has no PerformClick (a list box).</summary>
        static void Click(Control c) => typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });

        /// <summary>Runs the script; answer gets each form of type TForm that opens; returns the transcript.</summary>
        static string Run<TForm>(string script, Action<TForm> answer) where TForm : Form =>
            Dialogs.Run(script, f => { if (f is TForm t) answer(t); }, null, Part);

        [Fact]
        public void SealsAddSealOnlyForAPermittedRegistrantFolderAndDate()
        {
            HostRun.WorkFolder();
            string permissions = @"M:\Personal.dir\zzUser\zArchives\SubLevel.06\ArrayW", seals = @"O:\Civil3D2014\Symbols\Seals";
            Directory.CreateDirectory(permissions);
            Directory.CreateDirectory(seals);
            Directory.CreateDirectory(@"P:\Projects\2031");
            Directory.CreateDirectory(@"P:\Projects\1999");
            // one registrant's record a file: project folder, seal type, start date, end date
            File.WriteAllLines(Path.Combine(permissions, "Arden.Permissions.txt"), new[] { @"P:\Projects\2031", "CAD Staff", "1/1/2020", "12/31/2099" });
            File.WriteAllLines(Path.Combine(permissions, "Bexley.Permissions.txt"), new[] { "ALL Projects", "CAD Staff", "1/1/2012", "12/31/2020" });
            File.WriteAllLines(Path.Combine(permissions, "Carvell.Permissions.txt"), new[] { @"P:\Projects\1999", "CAD Staff", "N/A", "N/A" });
            // a folder whose name holds "ALL" grants that folder alone; a file's "ALL Projects" record beside a folder's stands
            Directory.CreateDirectory(@"P:\Projects\Hallam");
            File.WriteAllLines(Path.Combine(permissions, "Dunmore.Permissions.txt"), new[] { @"P:\Projects\Hallam", "CAD Staff", "N/A", "N/A" });
            File.WriteAllLines(Path.Combine(permissions, "Ellery.Permissions.txt"), new[] { @"P:\Projects\1999", "CAD Staff", "N/A", "N/A", "ALL Projects", "CAD Staff", "1/1/2020", "12/31/2099" });
            foreach (string dwg in new[] { "Arden.PE12345.TX.dwg", "Bexley.PE777.TX.dwg", "Carvell.PE555.OK.dwg", "Dunmore.PE888.TX.dwg", "Ellery.PE999.TX.dwg" })
                File.WriteAllText(Path.Combine(seals, dwg), "");
            new System.Drawing.Bitmap(30, 30).Save(seals + @"\Arden.PE12345.TX.S.PNG", System.Drawing.Imaging.ImageFormat.Png);
            ClearReg("Seals");
            SetReg("Seals", "dwgPrefix", @"P:\Projects\2031\Drawings\");

            var addEnabled = new Dictionary<string, bool>();
            string state = null, registration = null;
            bool image = false, closed = false;
            Run<CS.CsSeals>("cvlSeals", f =>
            {
                var engineer = Find<ComboBox>(f, "cbxEngineer");
                foreach (string name in new[] { "Bexley", "Carvell", "Dunmore", "Ellery", "Arden" })
                {
                    engineer.SelectedItem = name;
                    addEnabled[name] = Find<Button>(f, "btnAddSeal").Enabled;
                }
                state = Find<ComboBox>(f, "cbxState").Text;
                registration = Find<ComboBox>(f, "cbxRegistration").Text;
                image = Find<Panel>(f, "pnlSealImage").BackgroundImage.Width == 30;
                Find<CheckBox>(f, "cbxDate").Checked = true;
                Find<Button>(f, "btnAddSeal").PerformClick();
                closed = !f.Visible;
            });
            Assert.Equal(new Dictionary<string, bool> { ["Bexley"] = false, ["Carvell"] = false, ["Dunmore"] = false, ["Ellery"] = true, ["Arden"] = true }, addEnabled);
            Assert.Equal(("TX", "PE12345", true, true), (state, registration, image, closed));
            Assert.Equal(new[] { "Arden", "TX", "PE12345", "1", "veritable" },
                new[] { "Registrant", "State", "Registration", "DateChecked", "Application" }.Select(n => Reg("Seals", n)));
        }

        [Fact]
        public void HeadWallsShowsTheTypeAndStoresThePipeSize()
        {
            HostRun.WorkFolder();
            SetReg("Utilities", "HeadwallPipeSize", "12");
            var messages = new List<string>();
            System.Drawing.Image photo = null, typeImage = null;
            Run<CS.HeadWalls>("HeadWalls\nHeadWalls", f =>
            {
                if (photo != null) { Dialogs.ThroughMessages(Find<Button>(f, "btnPlaceHeadwall").PerformClick, messages); return; } // no type chosen
                var panel = Find<Panel>(f, "pnlHeadwallImages");
                photo = panel.BackgroundImage;
                Find<ComboBox>(f, "cbxHeadwallType").SelectedItem = "'U' Type";
                typeImage = panel.BackgroundImage;
                Find<NumericUpDown>(f, "numHeadwallPipeSize").Value = 24;
                Dialogs.ThroughMessages(Find<Button>(f, "btnPlaceHeadwall").PerformClick, messages);
            });
            Assert.NotNull(photo);
            Assert.NotSame(photo, typeImage);
            Assert.Equal("24", Reg("Utilities", "HeadwallPipeSize"));
            Assert.Equal(new[] { "Headwall Type Selected = 'U' Type", "Headwall Type Selected = " }, messages);
        }

        [Fact]
        public void DatabaseViewerShowsTheStandardLayers()
        {
            HostRun.WorkFolder();
            SetReg("ActiveSymbolValues", "PlanType", "Basic");
            var rows = new List<string>();
            Run<CS.DataBaseViewer>("cvlddb", f =>
            {
                foreach (DataGridViewRow row in Find<DataGridView>(f, "dgvStandardLayers").Rows)
                    rows.Add(row.Cells[0].Value + " " + row.Cells[1].Value + " " + row.Cells[4].Value);
            });
            Assert.Equal(6, rows.Count);
            Assert.Contains("C-WATR-PIPE 5 Water main", rows);
        }

        [Fact]
        public void CsDatabaseStopsInItsConstructorBecauseMonoHasNoOleDbAndTheHostGoesOn()
        {
            // In a child process: the half-built OleDbConnection's finalizer throws again; the host's setting lets it go on.
            string dir = HostRun.WorkFolder();
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "AcadHost.exe") + "\" \"" + Path.Combine(bin, Part + ".dll") + "\"")
            {
                WorkingDirectory = dir, UseShellExecute = false,
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
            };
            using (Process host = Process.Start(start))
            {
                host.StandardInput.Write("cvldb\nLIST\nQUIT\n");
                host.StandardInput.Close();
                string output = host.StandardOutput.ReadToEnd(), error = host.StandardError.ReadToEnd();
                Assert.True(host.WaitForExit(60000));
                Assert.Contains("Command: cvldb\n; error: NotImplementedException: OleDb is not implemented.\nCommand: LIST\nBLOCK", output);
                Assert.Equal(0, host.ExitCode);
            }
        }

        [Fact]
        public void FileNamesCopyToClipboardThenCreateDrawingFromTheTemplate()
        {
            string dir = HostRun.WorkFolder();   // places the shipped Applications.<Department>.txt and PrideRa.dwt
            ClearReg("FileNaming");
            SetReg("FileNaming", "Timer01", "1");

            var applications = new List<string>();
            string clipName = null, history = null, drawingName = null, template = null, plat = null;
            int opened = 0;
            Run<CS.dlgFileNames>("ase_FN\nase_FN", f =>
            {
                var list = Find<ListBox>(f, "lstApplication");
                if (opened++ == 0)
                {
                    Find<RadioButton>(f, "radDeptWater").PerformClick();
                    applications.AddRange(list.Items.Cast<string>());
                    list.SelectedItem = "Water plans cover sheet";
                    Find<TextBox>(f, "tbxSpecification").Text = "Phase3";
                    clipName = Find<TextBox>(f, "tbxFileNameResult").Text;
                    Find<Button>(f, "btnAccept").PerformClick();
                }
                else
                {
                    Find<RadioButton>(f, "radDeptLandDevt").PerformClick();
                    list.SelectedItem = "Preliminary plat sheet file";
                    plat = Find<TextBox>(f, "tbxFileNameResult").Text;
                    Find<RadioButton>(f, "radDeptSurvey").PerformClick();
                    history = string.Join(" ", Find<ListBox>(f, "lstSpecification").Items.Cast<string>());
                    list.SelectedItem = "Topo survey";
                    Find<ListBox>(f, "lstSpecification").SelectedIndex = 0;
                    Click(Find<ListBox>(f, "lstSpecification"));
                    drawingName = Find<TextBox>(f, "tbxFileNameResult").Text;
                    template = Find<TextBox>(f, "tbxTemplateSelected").Text;
                    Find<Button>(f, "btnCreateDrawing").PerformClick();
                }
            });
            Assert.Equal(File.ReadAllLines(@"C:\Program Files\PrideRa14\Support\Applications.WaterResources.txt").OrderBy(n => n), applications);
            // department, mode (the code's disabled Base Map / Sheet radios: "?" on Windows, Mono's Select() checks them), application, user spec
            Assert.Matches(@"^W.\.60\.Phase3\.dwg$", clipName);
            Assert.Equal(clipName, Clipboard.GetText());
            Assert.Matches(@"^V.\.93\.Phase3\.dwg$", drawingName);
            Assert.Matches(@"^D.\.21\.", plat);
            Assert.Equal("Phase3 <> 00 01 02 Page Phase1 Phase2", history);
            Assert.Equal(new[] { "Phase3", "<>", "00", "01", "02", "Page", "Phase1", "Phase2" }, (string[])Registry.GetValue(Root + "FileNaming", "Specifications", null));
            Assert.Equal("0", Reg("FileNaming", "Timer01"));
            Assert.Equal("PrideRa.dwt", Path.GetFileName(template));
            Assert.Equal(File.ReadAllText(template), File.ReadAllText(Path.Combine(dir, "\\" + drawingName)));
        }

        [Fact]
        public void UtilitySettingsLoadsAndStoresTheUtilityValues()
        {
            HostRun.WorkFolder();
            SetReg("Utilities", "WaterLabelOffsetLateral", "2.5");
            SetReg("Utilities", "WaterServiceLineLength", "14.5");
            SetReg("Utilities", "SewerOffsetBaseLotline", "True");
            SetReg("Utilities", "SewerTapOffset", "-5");
            SetReg("Utilities", "gdStormDrainPipeWidth", "1.5");
            decimal lateral = 0, pipe = 0, tap = 0;
            Run<CS.UtilitySettings>("CSUS", f =>
            {
                lateral = Find<NumericUpDown>(f, "numWaterLabelOffsetLateral").Value;
                pipe = Find<NumericUpDown>(f, "numStormPipeWidth").Value;
                tap = Find<NumericUpDown>(f, "numSewerTapOffset").Value;   // a lot-line offset is at least 1
                Find<NumericUpDown>(f, "numWaterServiceLineLength").Value = 20;
                Find<RadioButton>(f, "radSewerOffsetBaseMiddle").Checked = true;
                Find<NumericUpDown>(f, "numSewerTapOffset").Value = -5;
                Find<RadioButton>(f, "radSewerOffsetBaseLotline").Checked = true;
                Find<NumericUpDown>(f, "numStormPipeWidth").Value = 24;
                Find<Button>(f, "btnOK").PerformClick();
            });
            Assert.Equal((2.5m, 18m, 1m), (lateral, pipe, tap));
            Assert.Equal(new[] { "2.5", "20", "True", "2", "1" },
                new[] { "WaterLabelOffsetLateral", "WaterServiceLineLength", "SewerOffsetBaseLotline", "gdStormDrainPipeWidth", "SewerTapOffset" }.Select(n => Reg("Utilities", n)));
        }

        [Fact]
        public void PavingSettingsStoresTheOffsetsThenSendsTheLauncher()
        {
            HostRun.WorkFolder();
            File.WriteAllText("road.dwg", "LAYER 100 name=C-ROAD-EOP\nLAYER 101 name=C-ROAD-CURB\n");
            SetReg("Paving", "OffsetDistanceLeftEdgeOfPavement", "12.5");
            SetReg("Paving", "OffsetLayerNameRightEdgeOfPavement", "C-ROAD-CURB");
            SetReg("Paving", "OffsetLayerNameLeftEdgeOfPavement", "C-ROAD-EOP");
            SetReg("Paving", "OffsetUseRightPUE", "False");
            decimal edge = 0;
            string layer = null, layers = null;
            string t = Run<CS.PavingSettings>("OPEN road.dwg\nCSPS", f =>
            {
                edge = Find<NumericUpDown>(f, "numLeftEdgeOfPavement").Value;
                layer = Find<ComboBox>(f, "cmbLayerNameRightEdgeOfPavement").Text;
                layers = string.Join(" ", Find<ComboBox>(f, "cmbLayerNameLeftFaceOfCurb").Items.Cast<string>());
                Find<NumericUpDown>(f, "numLeftFaceOfCurb").Value = 16.5m;
                Find<ComboBox>(f, "cmbLayerNameLeftFaceOfCurb").SelectedItem = "C-ROAD-EOP";
                Find<CheckBox>(f, "chkUseRightPUE").Checked = true;
                Find<Button>(f, "btnOK").PerformClick();
            });
            Assert.Equal((12.5m, "C-ROAD-CURB", "0 C-ROAD-CURB C-ROAD-EOP"), (edge, layer, layers));
            Assert.Equal(new[] { "16.5", "C-ROAD-EOP", "True", "C-ROAD-EOP" },
                new[] { "OffsetDistanceLeftFaceOfCurb", "OffsetLayerNameLeftFaceOfCurb", "OffsetUseRightPUE", "OffsetLayerNameLeftEdgeOfPavement" }.Select(n => Reg("Paving", n)));
            Assert.Contains("Command: (pavingOffsetsLauncher)\n; error: no function definition: PAVINGOFFSETSLAUNCHER", t);
        }

        [Fact]
        public void CurbHeightInputStoresTheChosenHeight()
        {
            HostRun.WorkFolder();
            SetReg("Paving", "gdPavingCurbHeight", "4");
            Run<CS.frmCurbHeightInput>("CsCurbHeightInput", f => Find<Button>(f, "btnCurbHeight6").PerformClick());
            Assert.Equal("6", Reg("Paving", "gdPavingCurbHeight"));
        }

        [Fact]
        public void LayersUnusedListsTheMissingStandardLayersAndCreatesThem()
        {
            HostRun.WorkFolder();
            File.WriteAllText("site.dwg", "LAYER 100 name=C-WATR-PIPE color=5\nLAYER 101 name=C-WALL-RTWL color=3\n");
            SetReg("ActiveSymbolValues", "PlanType", "Basic");
            string unused = null, count = null, afterSelected = null;
            var messages = new List<string>();
            string t = Run<CS.frmLayersUnused>("OPEN site.dwg\nase_CL\nLIST", f =>
            {
                var list = Find<ListBox>(f, "lbxLayersAvailable");
                unused = string.Join(" ", list.Items.Cast<string>());
                count = Find<Label>(f, "lblUnusedLayersCount").Text;
                list.SelectedItem = "C-ROAD-CURB";
                Find<Button>(f, "btnLoadSelected").PerformClick();
                afterSelected = string.Join(" ", list.Items.Cast<string>());
                Dialogs.ThroughMessages(Find<Button>(f, "btnLoadAll").PerformClick, messages);
            });
            Assert.Equal(("C-ROAD-CURB C-TOPO-BRKL C-WATR-SERV C-WATR-STAN", "4  (Unused)"), (unused, count));
            Assert.Equal("C-TOPO-BRKL C-WATR-SERV C-WATR-STAN", afterSelected);
            Assert.Single(messages, m => m.StartsWith("All NORBELOR standard Layers are in the drawing."));
            Assert.Contains("name=C-ROAD-CURB color=1 linetype=Continuous lineweight=35 description=\"Curb and gutter\"", t);
            Assert.Contains("name=C-TOPO-BRKL color=8 linetype=Continuous lineweight=13 description=Breaklines", t);
            Assert.Contains("name=C-WATR-STAN color=2", t);
        }

        [Fact]
        public void AseControlsSettingsPlanTypeFeedbackAndReturnsTheStatus()
        {
            string dir = HostRun.WorkFolder();
            string support = @"C:\Program Files\AseCivil14\Support\";
            File.WriteAllLines(support + "Exemption.Projects.txt", new[] { "P-2031" });
            File.WriteAllLines(support + "Exemption.Layers.txt", new[] { "C-WATR-PIPE" });
            File.WriteAllLines(support + "AseLayers.txt", new[] { "C-WATR-PIPE", "C-ROAD-CURB" });
            File.WriteAllText(support + "UserFeedback.txt", "Earlier comment");
            File.WriteAllText("plan.dwg", "LAYER 100 name=C-WATR-PIPE\n");
            foreach (string name in new[] { "SaveTime", "csSilent", "QuarantineStatus" }) SetReg("SystemVariables", name, 0);
            SetReg("SystemVariables", "ProductivityActive", 1);
            string projects = null, layers = null, addable = null, info = null;
            bool addEnabled = true;
            string t = Run<CS.CsDialog>("OPEN plan.dwg\n(ASE (list 1 \"Basic\"))", f =>
            {
                projects = string.Join(" ", Find<ListBox>(f, "lbxExemptProjects").Items.Cast<string>());
                layers = string.Join(" ", Find<ListBox>(f, "lbxExemptLayers").Items.Cast<string>());
                addable = string.Join(" ", Find<ComboBox>(f, "cbxNorbelorLayersList").Items.Cast<string>());
                info = Find<TextBox>(f, "tbxExemptionsInfo").Text;
                Find<Button>(f, "btnStatus").PerformClick();
                Find<CheckBox>(f, "cbxSilent").Checked = true;
                Find<ComboBox>(f, "cbxPlanTypeOverride").SelectedItem = "Landscape";
                var tabs = Find<TabControl>(f, "tabControl");
                tabs.SelectedTab = (TabPage)Find<Control>(f, "TabExempt");
                Find<TextBox>(f, "tbxExemptFocus").Text = "P-2040";
                addEnabled = Find<Button>(f, "btnExemptAdd").Enabled;
                tabs.SelectedTab = (TabPage)Find<Control>(f, "TabFeedback");
                Find<TextBox>(f, "tbxUserEntry").Text = "Seal list needs Marlow";
                Find<Button>(f, "btnFeedbackSubmit").PerformClick();
                Find<Button>(f, "btnAccept").PerformClick();
            });
            Assert.Equal(("P-2031", "C-WATR-PIPE", "C-ROAD-CURB", false), (projects, layers, addable, addEnabled));
            Assert.StartsWith(Environment.UserName + ": You do not have permission", info);
            Assert.Equal("P-2031\n", File.ReadAllText(support + "Exemption.Projects.txt"));
            Assert.Equal("Landscape", File.ReadAllText(Path.Combine(dir, @"\plan.dwg.txt")));
            string feedback = File.ReadAllText(support + "UserFeedback.txt");
            Assert.Contains("Author:\t" + Environment.UserName + "\r\n\r\nSeal list needs Marlow\r\n", feedback);
            Assert.EndsWith("Earlier comment", feedback);
            Assert.Equal("1", Reg("SystemVariables", "csSilent"));
            Assert.Contains("\n2\nCommand: ( progn ( setq gsActivitySpecification ( strcat \"<Settings><valteRio><Settings><PlanType>\" ) ) ( princ ) )\nnil\n", t);
            foreach (string tag in new[] { "<Settings><PlanType>", "<CommandLineMessages><Suppressed>", "<Status><Adjusted>", "<UserComment>" })
                Assert.Contains("Command: ( setq gsActivitySpecification ( strcat \"<Settings><valteRio>" + tag + "\" ) )", t.Replace("( progn ( setq", "( setq"));
            Assert.Contains("; error: no function definition: CSUTILIZATIONLOG", t);
        }

        [Fact]
        public void StormPipePropertiesReturnsTheEditedValues()
        {
            HostRun.WorkFolder();
            string name = null;
            decimal width = 0;
            int pattern = 0;
            string t = Run<CS.CsStormPipeProperties>("(StormPipeProperties (list \"SP-7\" \"RCP\" 1.5 3))", f =>
            {
                name = Find<TextBox>(f, "tbxPipeName").Text;
                width = Find<NumericUpDown>(f, "numStormPipeWidth").Value;
                pattern = Find<TrackBar>(f, "trackBar1").Value;
                Find<TextBox>(f, "tbxPipeName").Text = "SP-8";
                Find<NumericUpDown>(f, "numStormPipeWidth").Value = 24;
                Find<TrackBar>(f, "trackBar1").Value = 5;
                Find<Button>(f, "button1").PerformClick();
            });
            Assert.Equal(("SP-7", 18m, 3), (name, width, pattern));
            Assert.Contains("(StormPipeProperties (list \"SP-7\" \"RCP\" 1.5 3))\n(\"SP-8\" \"RCP\" 2.0 5)\n", t);
        }

        [Fact]
        public void PipeDiameterSelectReturnsTheChosenDiameter()
        {
            HostRun.WorkFolder();
            CS.PipeSizeSelection.iPipeDiameter = 24;
            string preselected = null;
            string t = Run<CS.PipeSizeSelection>("(NetPipeDiameterSelect 0)", f =>
            {
                var sizes = Find<ComboBox>(f, "cbxPipeDiameter");
                preselected = (string)sizes.SelectedItem;
                sizes.SelectedItem = "36";
                Find<Button>(f, "btnOK").PerformClick();
            });
            Assert.Equal("24", preselected);
            Assert.Contains("(NetPipeDiameterSelect 0)\n36\n", t);
        }
    }
}
