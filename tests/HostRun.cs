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
        /// with the support files the start script places.</summary>
        static readonly string Source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../");

        internal static string WorkFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "acadhost-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "C:/Program Files/CS"));
            string csn = Path.Combine(Source, "005_CS/support/CVL.StandardLayers.Basic.csn");
            File.Copy(csn, Path.Combine(dir, "C:/Program Files/CS/CVL.StandardLayers.Basic.csn"));
            File.Copy(csn, Path.Combine(dir, "C:/Program Files/CS\\CVL.StandardLayers.Basic.csn"));
            File.Copy(Path.Combine(Source, "005_CS/support/AseLayers.txt"), Path.Combine(dir, "C:\\Program Files\\AseCivil14\\Support\\AseLayers.txt"));
            foreach (string jpg in Directory.GetFiles(Path.Combine(Source, "003_ValleZo/support"), "*.JPG"))
                File.Copy(jpg, Path.Combine(dir, "C:\\Program Files\\PrideRa14\\Support\\" + Path.GetFileName(jpg)));
            foreach (string txt in Directory.GetFiles(Path.Combine(Source, "005_CS/support"), "Applications.*.txt"))
                File.Copy(txt, Path.Combine(dir, "C:\\Program Files\\PrideRa14\\Support\\" + Path.GetFileName(txt)));
            File.Copy(Path.Combine(Source, "005_CS/support/PrideRa.dwt"), Path.Combine(Directory.CreateDirectory(Path.Combine(dir, "C:\\Program Files\\PrideRa14\\Support")).FullName, "PrideRa.dwt"));
            Directory.CreateDirectory(Path.Combine(dir, "C:/Temp"));
            Directory.SetCurrentDirectory(dir);
            return dir;
        }

        /// <summary>Loads the parts (file names without .dll) and runs the script's lines; returns the transcript.</summary>
        internal static string Run(string script, params string[] parts) => Run(new StringReader(script), parts);

        internal static string Run(TextReader script, params string[] parts)
        {
            var output = new StringWriter();
            var host = new Host(script, output, true);
            foreach (string part in parts) host.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, part + ".dll"));
            host.Run();
            return output.ToString();
        }
    }
}

namespace Tests
{
    /// <summary>Script lines for a run with a modeless dialog: a line "WAIT" holds the input back until
    /// Release() (the dialog's answer is done), so the command line goes on only after it.</summary>
    internal class GatedScript : TextReader
    {
        private readonly StringReader lines;
        private readonly System.Threading.SemaphoreSlim gate = new System.Threading.SemaphoreSlim(0);
        internal GatedScript(string script) { lines = new StringReader(script); }
        internal void Release() => gate.Release();
        public override string ReadLine()
        {
            string line = lines.ReadLine();
            if (line != "WAIT") return line;
            gate.Wait(20000);
            return ReadLine();
        }
    }
}
