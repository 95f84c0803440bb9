// Stand-in for the CAD program (stubs/AcadHost): `mono AcadHost.exe [PART.dll ...]` loads the parts,
// then reads the command line from standard input. See stubs/README.md.
using System;

namespace AcadHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            var host = new Host(Console.In, Console.Out, Console.IsInputRedirected);
            foreach (string part in args)
            {
                Console.WriteLine("Command: NETLOAD " + part);
                try { host.Load(part); }
                catch (Exception e) { Console.WriteLine("Cannot load assembly. Error details: " + e.Message); }
            }
            host.Run();
            return 0;
        }
    }
}
