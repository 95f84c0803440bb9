// 005_CS layer-standard jobs (CsLayers and the standard-layer table), run through the host.
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Checks the layer-standard commands of the 005_CS part. Each test writes a small text drawing
    /// into a new work folder, runs CsDataBaseLoad, then the command under test, then LIST, and
    /// searches the transcript for the layer records after the change.
    /// </summary>
    public class LayerStandardTests
    {
        /// <summary>
        /// Three layers carry names the tests treat as standard, and MY-OWN-LAYER is a control that
        /// every command must leave unchanged. The HIDDEN linetype record exists so a layer can be
        /// switched to it.
        /// </summary>
        const string Drawing = "LINETYPE 100 name=HIDDEN\n" +
            "LAYER 101 name=C-WATR-PIPE color=1 linetype=Continuous lineweight=-3\n" +
            "LAYER 102 name=C-WATR-SERV color=1 linetype=Continuous lineweight=-3\n" +
            "LAYER 103 name=C-WALL-RTWL color=1 linetype=Continuous lineweight=-3\n" +
            "LAYER 104 name=MY-OWN-LAYER color=6 linetype=Continuous lineweight=-3 description=mine\n";

        /// <summary>
        /// The order matters: CsDataBaseLoad comes before the commands under test and LIST comes
        /// last, so the returned transcript ends with the layer table as it stands after the
        /// changes.
        /// </summary>
        static string Run(string commands)
        {
            HostRun.WorkFolder();
            File.WriteAllText("layers.dwg", Drawing);
            return HostRun.Run("OPEN layers.dwg\nCsDataBaseLoad\n" + commands + "\nLIST", "005_CS");
        }

        [Fact]
        public void StandardsCycleSetsWeightTypeAndDescriptionButKeepsLinetypeExceptions()
        {
            string t = Run("StandardsCycle1");
            // The cycle sets lineweight and description but not color. Of the four layers,
            // C-WATR-SERV is the only one whose linetype changes here, from Continuous to HIDDEN.
            Assert.Contains("name=C-WATR-PIPE color=1 linetype=Continuous lineweight=50 description=\"Water main\"", t);
            Assert.Contains("name=C-WATR-SERV color=1 linetype=HIDDEN lineweight=35 description=\"Water service line\"", t);
            Assert.Contains("name=C-WALL-RTWL color=1 linetype=Continuous lineweight=50", t);
            Assert.Contains("name=MY-OWN-LAYER color=6 linetype=Continuous lineweight=-3 description=mine", t);
        }

        [Fact]
        public void LayerAuditorRunsTheSameCycleFromLisp()
        {
            Assert.Contains("name=C-WATR-SERV color=1 linetype=HIDDEN lineweight=35", Run("(LayerAuditor)"));
        }

        [Fact]
        public void ResetColorsGivesStandardLayersTheirColour()
        {
            // The standard layers get 5 and 3 in place of their color 1, while the non-standard
            // layer keeps its 6.
            string t = Run("ResetColors");
            Assert.Contains("name=C-WATR-PIPE color=5", t);
            Assert.Contains("name=C-WALL-RTWL color=3", t);
            Assert.Contains("name=MY-OWN-LAYER color=6", t);
        }

        [Fact]
        public void WithoutThePlanTypesLayerFileTheTableIsNotLoaded()
        {
            HostRun.WorkFolder();
            // WorkFolder copied the table file under both path spellings, so both copies must be
            // deleted for the file to be absent.
            File.Delete("C:/Program Files/CS/CVL.StandardLayers.Basic.csn");
            File.Delete("C:/Program Files/CS\\CVL.StandardLayers.Basic.csn");
            // The table is a static field that outlives a single run, so it is cleared first.
            // Otherwise a table loaded by an earlier test would make the Null check fail.
            CS.DotNetInterface.saStandardLayers = null;
            File.WriteAllText("layers.dwg", Drawing);
            string t = HostRun.Run("OPEN layers.dwg\nCsDataBaseLoad\nResetColors\nLIST", "005_CS");
            Assert.Null(CS.DotNetInterface.saStandardLayers);
            // Without the table, ResetColors leaves color 1, where a loaded table gives 5.
            Assert.Contains("name=C-WATR-PIPE color=1", t);
        }
    
        [Fact]
        public void CommandEndedHandlerRunsTheCycleAfterMatchingCommandsUntilRemoved()
        {
            HostRun.WorkFolder();
            File.WriteAllText("layers.dwg", Drawing);
            var shown = new System.Collections.Generic.List<string>();
            // The handler is added, fires on CIRCLE and SAVEAS, and is then removed. b.dwg is
            // saved after the removal but still holds the standardized layer, because the cycle
            // already ran after the first SAVEAS.
            Dialogs.Run("OPEN layers.dwg\nCsDataBaseLoad\nAdd_evhDocCommandEnded\nCIRCLE\n0,0\n5\nSAVEAS a.dwg\nRemove_evhDocCommandEnded\nSAVEAS b.dwg", null, shown, "005_CS");
            // Only SAVEAS triggers the cycle message, and only once. CIRCLE and the add command
            // fire the event without running the cycle.
            Assert.Equal(new[] { ": Event fired: ADD_EVHDOCCOMMANDENDED", ": Event fired: CIRCLE", ": Event fired: SAVEAS", ": About to run Standardization Cycle..." }, shown);
            Assert.Contains("name=C-WATR-SERV color=1 linetype=HIDDEN lineweight=35", File.ReadAllText("b.dwg"));
        }
    }
}
