// Stand-in for the AutoCAD .NET API (Autodesk.AutoCAD.ApplicationServices): the application, its
// documents, system variables and dialogs. The host program (stubs/AcadHost) drives it through the
// internal HostSession. Not the real API; see stubs/README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using WinForms = System.Windows.Forms;

namespace Autodesk.AutoCAD.ApplicationServices
{
    /// <summary>What the host program sets: where messages go, where prompts read, what is queued.</summary>
    internal static class HostSession
    {
        internal static TextWriter Out = Console.Out;
        internal static Func<string> ReadLine = Console.ReadLine;
        internal static readonly Queue<string> Pending = new Queue<string>();
        internal static bool ModelessShown;
        internal static readonly DocumentCollection Documents = new DocumentCollection();

        internal static readonly Dictionary<string, object> Variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
        {
            ["CANNOSCALEVALUE"] = 1.0, ["OSMODE"] = (short)4133, ["AUTOSNAP"] = (short)63, ["LUPREC"] = (short)4, ["CMDECHO"] = (short)1, ["NOMUTT"] = (short)0,
            ["FILEDIA"] = (short)1, ["ACADVER"] = "24.0s (stand-in)", ["LOGINNAME"] = Environment.UserName, ["USERS1"] = "", ["USERS2"] = "",
        };

        internal static object Get(string name)
        {
            Document doc = Documents.MdiActiveDocument;
            switch (name.ToUpperInvariant())
            {
                case "DWGNAME": return Path.GetFileName(doc.Name);
                case "DWGPREFIX": return Path.GetDirectoryName(Path.GetFullPath(doc.Name)) + Path.DirectorySeparatorChar;
                case "DWGTITLED": return (short)(doc.Database.Filename.Length > 0 ? 1 : 0);
                case "CLAYER": return doc.Database.CurrentLayerName;
                case "TEXTSTYLE": return doc.Database.CurrentTextStyleName;
            }
            if (Variables.TryGetValue(name, out object v)) return v;
            throw new Runtime.Exception(ErrorStatus.InvalidInput, "eInvalidInput: no system variable " + name);
        }

        internal static void Set(string name, object value)
        {
            Database db = Documents.MdiActiveDocument.Database;
            switch (name.ToUpperInvariant())
            {
                case "CLAYER":
                case "TEXTSTYLE":
                    string s = Convert.ToString(value);
                    bool layer = name.ToUpperInvariant() == "CLAYER";
                    if (layer ? db.Table<LayerTableRecord>(s) == null : db.Table<TextStyleTableRecord>(s) == null)
                        throw new Runtime.Exception(ErrorStatus.InvalidInput, "eInvalidInput: no " + (layer ? "layer " : "text style ") + s);
                    if (layer) db.CurrentLayerName = s; else db.CurrentTextStyleName = s;
                    return;
                case "DWGNAME": case "DWGPREFIX": case "DWGTITLED":
                    throw new Runtime.Exception(ErrorStatus.InvalidInput, "eInvalidInput: " + name + " is read-only");
            }
            if (!Variables.ContainsKey(name)) throw new Runtime.Exception(ErrorStatus.InvalidInput, "eInvalidInput: no system variable " + name);
            // Any value is stored under a known name with no check of its type or range, whereas
            // AutoCAD rejects a value of the wrong type for the variable.
            Variables[name] = value;
        }

        internal static void Alert(string message) => Out.WriteLine("** Alert ** " + message);

        internal static WinForms.DialogResult ShowModal(WinForms.Form form) => form.ShowDialog();

        internal static void ShowModeless(WinForms.Form form)
        {
            ModelessShown = true;
            form.Show();
        }
    }

    public delegate void CommandEventHandler(object sender, CommandEventArgs e);
    public delegate void DocumentBeginCloseEventHandler(object sender, DocumentBeginCloseEventArgs e);

    public class CommandEventArgs : EventArgs
    {
        internal CommandEventArgs(string name) { GlobalCommandName = name; }
        public string GlobalCommandName { get; }
    }

    public class DocumentBeginCloseEventArgs : EventArgs
    {
        internal bool Vetoed;
        public void Veto() { Vetoed = true; }
    }

    public sealed class DocumentLock : IDisposable { public void Dispose() { } }

    public sealed class Document
    {
        internal Document(string name, Database db) { Name = name; Database = db; Editor = new Editor(this); }
        public string Name { get; internal set; }
        public Database Database { get; }
        public Editor Editor { get; }
        /// <summary>
        /// Hands out a lock that holds nothing, and its Dispose does nothing, whereas AutoCAD keeps
        /// the document locked until the lock is disposed.
        /// </summary>
        public DocumentLock LockDocument() => new DocumentLock();
        /// <summary>
        /// Only queues the text for the host; the three flags are ignored, whereas AutoCAD uses
        /// them to choose the document and whether the command echoes.
        /// </summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand) => HostSession.Pending.Enqueue(command);
        public event CommandEventHandler CommandEnded;
        public event DocumentBeginCloseEventHandler BeginDocumentClose;
        internal void OnCommandEnded(string name) => CommandEnded?.Invoke(this, new CommandEventArgs(name));
        /// <summary>Asks the BeginDocumentClose handlers; false when one vetoes.</summary>
        internal bool OnBeginClose()
        {
            var e = new DocumentBeginCloseEventArgs();
            BeginDocumentClose?.Invoke(this, e);
            return !e.Vetoed;
        }
    }

    public sealed class DocumentCollection : IEnumerable
    {
        private readonly List<Document> documents = new List<Document>();
        private Document active;
        internal DocumentCollection() { }
        public Document MdiActiveDocument
        {
            get => active;
            set { active = value; HostApplicationServices.WorkingDatabase = value?.Database; }
        }
        public int Count => documents.Count;
        public IEnumerator GetEnumerator() => documents.ToList().GetEnumerator();

        /// <summary>Opens (or starts, for a template) a drawing and makes it the active one.</summary>
        internal Document Open(string fileName, bool fromTemplate)
        {
            var db = new Database(true, false);
            if (fileName != null && File.Exists(fileName)) db.ReadDwgFile(fileName, FileOpenMode.OpenForReadAndAllShare, true, "");
            else if (fileName != null && !fromTemplate) throw new Runtime.Exception(ErrorStatus.FileNotFound, "File not found: " + fileName);
            string name = fromTemplate || fileName == null ? "Drawing" + (documents.Count + 1) + ".dwg" : fileName;
            var doc = new Document(name, db);
            documents.Add(doc);
            MdiActiveDocument = doc;
            return doc;
        }

        internal void Close(Document doc)
        {
            documents.Remove(doc);
            if (active == doc) MdiActiveDocument = documents.LastOrDefault();
        }
    }

    public sealed class DocumentWindow
    {
        internal DocumentWindow(Document document) { Document = document; }
        public Document Document { get; }
        public string Text => Document.Name;
    }

    /// <summary>One window for each open document.</summary>
    public sealed class DocumentWindowCollection : IEnumerable
    {
        public int Count => HostSession.Documents.Count;
        public IEnumerator GetEnumerator() => HostSession.Documents.Cast<Document>().Select(d => new DocumentWindow(d)).ToList().GetEnumerator();
    }

    public static class DocumentCollectionExtension
    {
        public static Document Add(this DocumentCollection collection, string templateFileName) => collection.Open(templateFileName, true);
    }

    /// <summary>The application (acmgd): dialogs on top of the core.</summary>
    public static class Application
    {
        public static DocumentCollection DocumentManager => HostSession.Documents;
        public static object GetSystemVariable(string name) => HostSession.Get(name);
        public static void SetSystemVariable(string name, object value) => HostSession.Set(name, value);
        /// <summary>
        /// Writes the message to the host's output and returns at once, whereas AutoCAD opens a box
        /// that waits until it is closed.
        /// </summary>
        public static void ShowAlertDialog(string message) => HostSession.Alert(message);
        public static void UpdateScreen() { }
        public static WinForms.DialogResult ShowModalDialog(WinForms.Form formToShow) => HostSession.ShowModal(formToShow);
        /// <summary>
        /// The owner is ignored here, and on the next line so is persist; AutoCAD parents the
        /// dialog to the owner and, with persist, keeps its size and place.
        /// </summary>
        public static WinForms.DialogResult ShowModalDialog(WinForms.IWin32Window owner, WinForms.Form formToShow) => HostSession.ShowModal(formToShow);
        public static WinForms.DialogResult ShowModalDialog(WinForms.IWin32Window owner, WinForms.Form formToShow, bool persist) => HostSession.ShowModal(formToShow);
        public static void ShowModelessDialog(WinForms.Form formToShow) => HostSession.ShowModeless(formToShow);
        public static DocumentWindowCollection DocumentWindowCollection => new DocumentWindowCollection();
        public static void ShowModelessDialog(WinForms.IWin32Window owner, WinForms.Form formToShow) => HostSession.ShowModeless(formToShow);
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    /// <summary>The application core (accoremgd).</summary>
    public static class Application
    {
        public static DocumentCollection DocumentManager => HostSession.Documents;
        public static object GetSystemVariable(string name) => HostSession.Get(name);
        public static void SetSystemVariable(string name, object value) => HostSession.Set(name, value);
        public static void ShowAlertDialog(string message) => HostSession.Alert(message);
        public static void UpdateScreen() { }
    }
}
