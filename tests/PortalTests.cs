// 005_CS portal LISP functions against the portal stand-in, reached through http_proxy as the start script sets it.
using System;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the portal LISP functions of 005_CS and 003_ValleZo through the host against a local
    /// Portal server. The static constructor starts that server once for the class and points
    /// http_proxy at its port. The server's log stays in the first work folder, while each test's
    /// constructor makes a new current folder, so log checks use portalFolder.
    /// </summary>
    public class PortalTests : IDisposable
    {
        static readonly Portal portal;
        /// <summary>
        /// Kept because later WorkFolder calls change the current directory away from the folder
        /// where the portal writes its log.
        /// </summary>
        static readonly string portalFolder;
        static PortalTests()
        {
            portalFolder = HostRun.WorkFolder();
            portal = new Portal(0);
            portal.Start();
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + portal.Port);
        }

        /// <summary>
        /// Each test gets a fresh current folder and support files; the portal and proxy setting
        /// carry over from the static constructor.
        /// </summary>
        public PortalTests() { HostRun.WorkFolder(); }
        public void Dispose() { }

        const string Refused = "\"REFUSED: no licence is granted by this stand-in\"";

        [Fact]
        public void PostSessionSpecsRecordsTheSession()
        {
            string t = HostRun.Run("(postSessionSpecs (list \"PC1\" \"bob\" \"Linux 6\" \"24.0\" \"B1\" \"SP0\"))", "005_CS");
            Assert.Contains("\n\"RECORDED\"", t);
            // The arguments reach the log as query fields in list order (cl, user, se, ve, bu,
            // sp), with the space in "Linux 6" encoded as %20.
            Assert.Contains("cl=PC1&user=bob&se=Linux%206&ve=24.0&bu=B1&sp=SP0", File.ReadAllText(Path.Combine(portalFolder, "VendorPortal.log")));
        }

        [Fact]
        public void LicenceQueriesAreRefused()
        {
            string t = HostRun.Run("(getSingularAuthorization (list \"PC1\" \"Linux\" \"bob\"))\n(getSingularAuthorization2 (list \"PC1\" \"Linux\" \"bob\"))\n(netGetLicensingStatus (list \"Linux\" \"bob\"))", "005_CS");
            // Splitting on the refused reply yields one piece more than there are matches, so
            // three refusals give four pieces and the count is three.
            Assert.Equal(3, t.Split(new[] { Refused }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void StandardLayerNameIsStoredAndReturned()
        {
            // A fresh key per run keeps values stored earlier on the same server from matching.
            // The P2 lookup has nothing stored under this key and returns an empty string.
            string key = Guid.NewGuid().ToString("N");
            string t = HostRun.Run("(putStandardLayerName (list \"" + key + "\" \"P1\" \"C1\" \"C-ROAD-CURB\"))\n(getStandardLayerName (list \"" + key + "\" \"P1\" \"C1\"))\n(getStandardLayerName (list \"" + key + "\" \"P2\" \"C1\"))", "005_CS");
            Assert.Contains("\n\"STORED\"\n", t);
            Assert.Contains("\n\"C-ROAD-CURB\"\n", t);
            Assert.Contains("\n\"\"\n", t);
        }

        [Fact]
        public void ValleZoPortalFunctionsRecordAndAreRefused()
        {
            string t = HostRun.Run("(postSessionSpecs (list \"PC1\" \"bob\" \"S-1\" \"24.0\" \"B1\" \"P1\"))\n(getSingularAuthorization (list \"PC1\" \"S-1\" \"bob\"))\n" +
                "(getSingularAuthorization2 (list \"PC1\" \"S-1\" \"bob\"))\n(netGetLicensingStatus (list \"S-1\" \"bob\"))", "003_ValleZo");
            Assert.Contains("\n\"RECORDED\"", t);
            Assert.Equal(3, t.Split(new[] { Refused }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void NoArgumentsShowTheFunctionsOwnError()
        {
            var shown = new System.Collections.Generic.List<string>();
            string t = Dialogs.Run("(getStandardLayerName)\n(postSessionSpecs)", null, shown, "005_CS");
            // Each call made without arguments shows the toolkit error once, and the transcript
            // then holds "" and 0 as the two results.
            Assert.Equal(2, shown.FindAll(s => s.Contains("TOOLKIT ERROR: No Arguments were passed to .NET!")).Count);
            Assert.Contains("\n\"\"\n", t);
            Assert.Contains("\n0\n", t);
        }

        [Fact]
        public void WithThePortalDownTheFunctionsReturnTheErrorText()
        {
            // The default web proxy is pointed at port 9 on the loopback address, and the test
            // expects the connection to be refused. The previous proxy is restored in finally so
            // later tests reach the portal again.
            var proxy = System.Net.WebRequest.DefaultWebProxy;
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:9");
            try
            {
                string t = HostRun.Run("(getStandardLayerName (list \"S1\" \"P1\" \"C1\"))", "005_CS");
                Assert.Contains("\n\"Error: ConnectFailure (Connection refused)\"", t);
            }
            finally { System.Net.WebRequest.DefaultWebProxy = proxy; }
        }
    }
}
