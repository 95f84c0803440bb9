// Stand-in for the CAD program (stubs/AcadHost): loads the parts (NETLOAD), registers their commands and
// LISP functions as the program does, and runs a command line read from its input. Not the real program;
// see stubs/README.md.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace AcadHost
{
    public class Host
    {
        private readonly TextWriter output;
        private readonly bool echo;
        private readonly BlockingCollection<string> lines = new BlockingCollection<string>();
        private readonly Queue<string> front = new Queue<string>();
        private readonly Dictionary<string, MethodInfo> commands = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, MethodInfo> functions = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, object> variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<Tuple<Document, Type>, object> instances = new Dictionary<Tuple<Document, Type>, object>();
        private bool quit;

        /// <summary>A host reading entries from input and printing to output; echo repeats each entry
        /// after its prompt, as a transcript shows it.</summary>
        public Host(TextReader input, TextWriter output, bool echo)
        {
            this.output = output;
            this.echo = echo;
            var reader = new Thread(() => { string l; while ((l = input.ReadLine()) != null) lines.Add(l); lines.CompleteAdding(); }) { IsBackground = true };
            reader.Start();
            // The program's runtime frees a web connection once its answer is read to the end; Mono only when the
            // answer is closed, which the parts' portal calls never do: lift Mono's two-connection limit instead.
            System.Net.ServicePointManager.DefaultConnectionLimit = 1000;
            HostSession.Out = output;
            HostSession.ReadLine = Next;
            HostSession.Pending.Clear();
            foreach (Document d in HostSession.Documents.Cast<Document>().ToList()) HostSession.Documents.Close(d);
            HostSession.Documents.Open(null, true);
        }

        /// <summary>The next entry: the queued answers and sent strings first, else the next input line (null at its end).</summary>
        private string Next()
        {
            string line;
            bool queued = front.Count > 0;
            if (queued) line = front.Dequeue();
            else
            {
                output.Flush();
                while (!lines.TryTake(out line, HostSession.ModelessShown ? 50 : Timeout.Infinite))
                {
                    if (lines.IsCompleted) { line = null; break; }
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            if ((echo || queued) && line != null) output.WriteLine(line);
            else if (line == null) output.WriteLine();
            return line;
        }

        /// <summary>Reads and runs entries until QUIT or the end of the input.</summary>
        public void Run()
        {
            while (!quit)
            {
                output.Write("Command: ");
                string line = Next();
                if (line == null) break;
                Execute(line);
                DrainPending();
            }
            output.Flush();
        }

        /// <summary>One entry of the command line: a (LISP expression) or a command with its answers.</summary>
        public void Execute(string line)
        {
            line = line.Trim();
            if (line.Length == 0) return;
            if (line.StartsWith("(") || line.StartsWith("'")) { Evaluate(line); return; }
            int space = line.IndexOf(' ');
            // The stub strips a leading hyphen along with _ and ., so -LAYER runs the same
            // registered command as LAYER, unlike AutoCAD, where the hyphen selects a command's
            // command-line version.
            string name = (space < 0 ? line : line.Substring(0, space)).TrimStart('_', '.', '-').ToUpperInvariant();
            string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            RunCommand(name, rest);
        }

        private void RunCommand(string name, string rest)
        {
            Document doc = HostSession.Documents.MdiActiveDocument;
            try
            {
                switch (name)
                {
                    case "NETLOAD": Load(Argument(rest, "Assembly file name: ")); break;
                    case "OPEN": HostSession.Documents.Open(Argument(rest, "Drawing to open: "), false); break;
                    case "SAVEAS":
                        string path = Argument(rest, "Save drawing as: ");
                        doc.Database.SaveAs(path, DwgVersion.Current);
                        doc.Name = path;
                        break;
                    case "LIST": foreach (string l in doc.Database.ListLines(false)) output.WriteLine(l); break;
                    // The stub's CIRCLE accepts only a center point and a radius, unlike AutoCAD's
                    // command, which also offers 3P, 2P, Ttr and a Diameter option.
                    case "CIRCLE":
                        Answers(rest);
                        PromptPointResult center = doc.Editor.GetPoint("Specify center point for circle: ");
                        if (center.Status != PromptStatus.OK) break;
                        double radius = double.Parse(Argument("", "Specify radius of circle: "), CultureInfo.InvariantCulture);
                        ((BlockTableRecord)doc.Database.CurrentSpaceId.GetObject(OpenMode.ForWrite)).AppendEntity(new Circle(center.Value, Vector3d.ZAxis, radius));
                        break;
                    // The stub's ZOOM reads one answer and discards it, unlike AutoCAD's, which
                    // changes the view.
                    case "ZOOM": Answers(rest); Argument("", "Specify corner of window, enter a scale factor (nX or nXP), or [All/Center/Dynamic/Extents/Previous/Scale/Window/Object] <real time>: "); break;
                    case "QUIT":
                        quit = HostSession.Documents.Cast<Document>().All(d => d.OnBeginClose());
                        break;
                    default:
                        MethodInfo m;
                        if (!commands.TryGetValue(name, out m)) { output.WriteLine("Unknown command \"" + name + "\"."); return; }
                        Answers(rest);
                        m.Invoke(m.IsStatic ? null : Instance(m.DeclaringType), m.GetParameters().Length == 0 ? null : new object[] { null });
                        break;
                }
            }
            catch (System.Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                output.WriteLine("; error: " + e.GetType().Name + ": " + e.Message);
            }
            HostSession.Documents.MdiActiveDocument?.OnCommandEnded(name);
        }

        /// <summary>Words typed after a command's name answer its prompts, as if each space were Enter.</summary>
        private void Answers(string rest)
        {
            foreach (string answer in rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)) front.Enqueue(answer);
        }

        private string Argument(string rest, string prompt)
        {
            if (rest.Length > 0) return rest.Trim('"');
            output.Write(prompt);
            return (Next() ?? "").Trim().Trim('"');
        }

        /// <summary>Strings sent with SendStringToExecute, in the order sent: each ( expression ) or word becomes
        /// a queued entry (each space is an Enter), so a word after a command answers that command's prompts.</summary>
        private void DrainPending()
        {
            while (HostSession.Pending.Count > 0)
            {
                string text = HostSession.Pending.Dequeue();
                var entries = new List<string>();
                int pos = 0;
                while (pos < text.Length)
                {
                    if (char.IsWhiteSpace(text[pos])) { pos++; continue; }
                    int start = pos;
                    if (text[pos] == '(') { Expr.Read(text, ref pos); }
                    else while (pos < text.Length && !char.IsWhiteSpace(text[pos])) pos++;
                    entries.Add(text.Substring(start, pos - start));
                }
                foreach (string entry in entries) front.Enqueue(entry);
            }
        }

        private object Instance(Type t)
        {
            var key = Tuple.Create(HostSession.Documents.MdiActiveDocument, t);
            if (!instances.TryGetValue(key, out object o)) instances[key] = o = Activator.CreateInstance(t);
            return o;
        }

        /// <summary>NETLOAD: registers the public classes' commands and LISP functions, or only those of
        /// the classes an assembly names with CommandClass. A name loaded again takes the later load.</summary>
        public void Load(string path)
        {
            Assembly asm = Assembly.LoadFrom(Path.GetFullPath(path));
            Type[] named = asm.GetCustomAttributes<CommandClassAttribute>().Select(a => a.Type).ToArray();
            foreach (Type t in named.Length > 0 ? named : asm.GetExportedTypes())
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    foreach (CommandMethodAttribute c in m.GetCustomAttributes<CommandMethodAttribute>()) commands[c.GlobalName] = m;
                    foreach (LispFunctionAttribute f in m.GetCustomAttributes<LispFunctionAttribute>())
                    {
                        functions[f.GlobalName] = m;
                        if (f.GlobalName.StartsWith("c:", StringComparison.OrdinalIgnoreCase)) commands[f.GlobalName.Substring(2)] = m;
                    }
                }
        }

        private void Evaluate(string text)
        {
            try
            {
                int pos = 0;
                Expr e = Expr.Read(text, ref pos);
                output.WriteLine(Lisp.Print(Eval(e)));
            }
            catch (System.Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                output.WriteLine("; error: " + e.Message);
            }
        }

        private object Eval(Expr e)
        {
            if (e.Items == null)
            {
                if (e.Symbol == null) return e.Atom;
                if (e.Quoted) return e.Symbol;
                if (e.Symbol.Equals("T", StringComparison.OrdinalIgnoreCase)) return true;
                return variables.TryGetValue(e.Symbol, out object v) ? v : null;
            }
            // A list whose head is not a symbol, such as (1 2 3), comes back here as the list of
            // its evaluated items, where AutoLISP stops with a bad function error.
            if (e.Quoted || e.Items.Count == 0 || e.Items[0].Symbol == null)
                return e.Items.Select(i => e.Quoted && i.Symbol != null ? (i.Symbol.Equals("nil", StringComparison.OrdinalIgnoreCase) ? null : i.Symbol) : Eval(i)).ToList();
            string head = e.Items[0].Symbol;
            List<Expr> args = e.Items.Skip(1).ToList();
            // Only these built-ins exist in the stub. Any other AutoLISP function, such as + or
            // if, is looked up among the loaded functions and fails with no function definition
            // unless an assembly registers it.
            switch (head.ToLowerInvariant())
            {
                case "list": return args.Select(Eval).ToList();
                case "quote": return Eval(new Expr { Items = args[0].Items, Symbol = args[0].Symbol, Atom = args[0].Atom, Quoted = true });
                // The stub's strcat joins values of any type, unlike AutoLISP's, which rejects a
                // non-string argument with a bad argument type error.
                case "strcat": return string.Concat(args.Select(Eval));
                case "progn":
                    object result = null;
                    foreach (Expr a in args) result = Eval(a);
                    return result;
                case "princ":
                    if (args.Count == 0) return null;
                    object shown = Eval(args[0]);
                    output.Write(shown as string ?? Lisp.Print(shown));
                    return shown;
                // The stub takes the variable name only from a literal string, where AutoLISP's
                // setvar evaluates its first argument. The value expression is also evaluated a
                // second time to produce the return value.
                case "setvar": HostSession.Set(args[0].Atom as string ?? "", Eval(args[1])); return Eval(args[1]);
                case "setq":
                    object last = null;
                    for (int i = 0; i + 1 < args.Count; i += 2) variables[args[i].Symbol] = last = Eval(args[i + 1]);
                    return last;
            }
            MethodInfo m;
            if (!functions.TryGetValue(head, out m)) throw new InvalidOperationException("no function definition: " + head.ToUpperInvariant());
            var values = new List<TypedValue>();
            foreach (Expr a in args) Lisp.Flatten(Eval(a), values);
            object[] parameters = m.GetParameters().Length == 0 ? null : new object[] { values.Count == 0 ? null : new ResultBuffer(values.ToArray()) };
            return Lisp.FromResult(m.Invoke(m.IsStatic ? null : Instance(m.DeclaringType), parameters));
        }
    }
}
