// 002_CS (the older CS version) loaded in place of 005_CS: its own paving dialogs, registry root and usage-log strings, run through the host.
extern alias Cs002;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class Cs002Tests
    {
        /// <summary>
        /// Paving is the hive-rooted key name that Registry.GetValue needs. The first test clears
        /// the same key through a path relative to CurrentUser.
        /// </summary>
        const string Part = "002_CS", Paving = @"HKEY_CURRENT_USER\Software\PrideRa\Paving";

        /// <summary>
        /// Searches the form and all its child controls and presses the first match. A missing name
        /// fails with IndexOutOfRangeException, and a control that is not a Button fails the cast.
        /// </summary>
        static void Click(Form f, string button) => ((Button)f.Controls.Find(button, true)[0]).PerformClick();

        [Fact]
        public void CspsSeedsShowsAndStoresThePavingOffsetsThenLaunchesTheLisp()
        {
            HostRun.WorkFolder();
            // The key is deleted, without failing when it is absent, so the offsets in the shown
            // line cannot be left over from an earlier run.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\PrideRa\Paving", false);
            var shown = new List<string>();
            string t = Dialogs.Run("CSPS", f =>
            {
                ((NumericUpDown)f.Controls.Find("numEdgeOfPavementLeft", true)[0]).Value = 12.5m;
                // Only the left edge of pavement is changed before OK, so the other stored offsets
                // should keep the values the dialog showed.
                Click(f, "btnOK");
            }, shown, Part);
            Assert.Equal(new[] { "PavingSettings: 21.58 | 17.58 | 16.58 | 16.08 | 21.58 | 17.58 | 16.58 | 14.58 | 16.08 | 14.58 | OK | Right | Left | Back of Walk | Face of Walk | Back of Curb | Face of Curb | Edge of Pavement" }, shown);
            Assert.Equal("12.5", Registry.GetValue(Paving, "gdPavingOffsetLeftCurbEdge", null));
            // 14.58 and 21.58 both appear in the shown line, so these checks confirm that
            // untouched fields are stored as displayed.
            Assert.Equal("14.58", Registry.GetValue(Paving, "gdPavingOffsetRightCurbEdge", null));
            Assert.Equal("21.58", Registry.GetValue(Paving, "gdPavingOffsetRightWalkBack", null));
            // Carriage returns are stripped so the expected newline matches either line ending.
            // The host has no definition for the launcher, so its error line is what shows the
            // call was sent.
            Assert.Contains("Command: (pavingOffsetsLauncher)\n; error: no function definition: PAVINGOFFSETSLAUNCHER", t.Replace("\r", ""));
        }

        [Fact]
        public void CurbHeightInputStoresTheHeightThenSendsTheUsageLog()
        {
            HostRun.WorkFolder();
            // A starting height of 6 means the 4 read back afterwards can only come from the
            // btnCurbHeight4 click.
            Registry.SetValue(Paving, "gdPavingCurbHeight", "6");
            string t = Dialogs.Run("CsCurbHeightInput", f => Click(f, "btnCurbHeight4"), null, Part);
            Assert.Equal("4", Registry.GetValue(Paving, "gdPavingCurbHeight", null));
            Assert.Contains("Command: ( setq gsActivitySpecification ( strcat \"<Settings><CS><Paving>\" ) )", t);
            Assert.Contains("Command: ( CsUtilizationLog )\n; error: no function definition: CSUTILIZATIONLOG", t.Replace("\r", ""));
        }

        [Fact]
        public void UtilitySettingsAndUnusedLayersSendTheirUsageLogAfterTheDialog()
        {
            HostRun.WorkFolder();
            var shown = new List<string>();
            string t = Dialogs.Run("CSUS\nase_CL", f => Click(f, f.Text == "UtilitySettings" ? "btnOK" : "btnClose"), shown, Part).Replace("\r", "");
            Assert.Equal(2, shown.Count);
            Assert.StartsWith("UtilitySettings: ", shown[0]);
            Assert.StartsWith("Unused Layers: ", shown[1]);
            Assert.Contains("Command: CSUS\nCommand: ( setq gsActivitySpecification ( strcat \"<Settings><CS><Utilities>\" ) )\n", t);
            Assert.Contains("Command: ( setq gsActivitySpecification ( strcat \"<Layers><CVL.Standards><Unused>\" ) )\n", t);
            // Splitting on the log call gives one more piece than it has occurrences, so 2 means
            // one usage log per command.
            Assert.Equal(2, t.Split(new[] { "Command: ( CsUtilizationLog )" }, System.StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void RegistryRecordStoresTheValueUnderTheKeyItIsGiven()
        {
            // The extern alias reaches 002's CsRegistry and the plain CS namespace reaches 005's.
            // The members are static, hence the null targets.
            foreach (var registry in new[] { typeof(Cs002::CS.DotNetInterface), typeof(CS.DotNetInterface) }.Select(t => t.Assembly.GetType("CS.CsRegistry")))
            {   // 002's and 005's
                // This value goes straight to Registry.GetValue below, so it must be a full key
                // name that starts with the hive.
                string paving = (string)registry.GetField("RegKeyCsPaving").GetValue(null);
                registry.GetMethod("RegistryRecordString").Invoke(null, new object[] { paving, "gdPavingCurbHeight", "5" });
                registry.GetMethod("RegistryRecordStringArray").Invoke(null, new object[] { paving, "gdPavingHistory", new[] { "4", "6" } });
                Assert.Equal("5", Registry.GetValue(paving, "gdPavingCurbHeight", null));
                Assert.Equal(new[] { "4", "6" }, Registry.GetValue(paving, "gdPavingHistory", null));
            }
        }

        [Fact]
        public void ListOpenDrawingsListsTheOpenDrawingWindows()
        {
            HostRun.WorkFolder();
            System.IO.File.WriteAllText("site.dwg", "");
            HostRun.Run("OPEN site.dwg", Part);   // the drawings stay open after the run
            string[] listed002 = null, listed005 = null;   // the debugging message boxes closed
            Dialogs.ThroughMessages(() => { listed002 = Cs002::CS.DotNetInterface.ListOpenDrawings(); listed005 = CS.DotNetInterface.ListOpenDrawings(); });
            // Only three slots are compared: both open drawings in order, then a null showing that
            // the array has unused entries beyond them.
            Assert.Equal(new[] { "Drawing1.dwg", "site.dwg", null }, listed002.Take(3));
            Assert.Equal(new[] { "Drawing1.dwg", "site.dwg", null }, listed005.Take(3));
        }

        [Fact]
        public void FileNamesSendsTheClipboardTextInItsUsageLog()
        {
            HostRun.WorkFolder();
            string t = Dialogs.Run("ase_FN", f => Click(f, "btnAccept"), null, Part);
            // The expected text is built from the clipboard at assertion time, so it holds for any
            // clipboard content left unchanged since the dialog ran.
            Assert.Contains("Command: ( setq gsActivitySpecification ( strcat \"<FileNames><" + Clipboard.GetText() + ">\" ) )", t);
            Assert.Contains("Command: ( CsUtilizationLog )", t);
        }
    }
}
