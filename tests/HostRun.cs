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
