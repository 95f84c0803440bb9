// Test helper: runs a script through the host's command line, as a user types it, with the named parts loaded.
using System;
using System.IO;
using AcadHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    internal static class HostRun
    {
        /// <summary>A fresh working folder standing for the Windows machine, made the current directory,
        /// with the support files the start script places (the standard-layer table and the site database).</summary>
        internal static string WorkFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "acadhost-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "C:/Program Files/CS"));
            Directory.CreateDirectory(Path.Combine(dir, "J:/WP_CAD_2013"));
            string csn = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../005_CS/support/CVL.StandardLayers.Basic.csn");
            File.Copy(csn, Path.Combine(dir, "C:/Program Files/CS/CVL.StandardLayers.Basic.csn"));
            File.Copy(csn, Path.Combine(dir, "C:/Program Files/CS\\CVL.StandardLayers.Basic.csn"));
            File.WriteAllText(Path.Combine(dir, "J:/WP_CAD_2013/standards.accdb"), "");
            Directory.SetCurrentDirectory(dir);
            return dir;
        }

        /// <summary>Loads the parts (file names without .dll) and runs the script's lines; returns the transcript.</summary>
        internal static string Run(string script, params string[] parts)
        {
            var output = new StringWriter();
            var host = new Host(new StringReader(script), output, true);
            foreach (string part in parts) host.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, part + ".dll"));
            host.Run();
            return output.ToString();
        }
    }
}
