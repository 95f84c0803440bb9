// Stand-in for the AutoCAD .NET API (Autodesk.AutoCAD.EditorInput): the command line's prompts, answered
// by the next line of the host's input, and selection sets with their filters. Not the real API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public enum PromptStatus { None = 5000, Modeless = 5027, Other = 5028, OK = 5100, Keyword = -5005, Cancel = -5002, Error = -5001 }

    public class PromptOptions
    {
        public PromptOptions(string message) { Message = message; }
        public string Message { get; set; }
        public bool AllowNone { get; set; }
    }

    public class PromptPointOptions : PromptOptions
    {
        public PromptPointOptions(string message) : base(message) { }
        public Point3d BasePoint { get; set; }
    }
    public class PromptEntityOptions : PromptOptions
    {
        private readonly List<Type> allowed = new List<Type>();
        private string reject = "\nInvalid selection.";
        public PromptEntityOptions(string message) : base(message) { }
        public void SetRejectMessage(string message) { reject = message; }
        /// <summary>
        /// exactMatch is ignored, so subclasses always pass; AutoCAD rejects them when it is true,
        /// and throws unless SetRejectMessage was called first.
        /// </summary>
        public void AddAllowedClass(Type type, bool exactMatch) => allowed.Add(type);
        internal string Check(DBObject o) => o is Entity && (allowed.Count == 0 || allowed.Any(t => t.IsInstanceOfType(o))) ? null : reject;
    }
    public class PromptSelectionOptions
    {
        public string MessageForAdding { get; set; } = "Select objects: ";
    }

    public class PromptResult
    {
        internal PromptResult(PromptStatus status, string text) { Status = status; StringResult = text; }
        public PromptStatus Status { get; }
        public string StringResult { get; }
    }
    public class PromptPointResult : PromptResult
    {
        internal PromptPointResult(PromptStatus status, Point3d value) : base(status, null) { Value = value; }
        public Point3d Value { get; }
    }
    public class PromptEntityResult : PromptResult
    {
        internal PromptEntityResult(PromptStatus status, ObjectId id, Point3d picked) : base(status, null) { ObjectId = id; PickedPoint = picked; }
        public ObjectId ObjectId { get; }
        public Point3d PickedPoint { get; }
    }
    public class PromptSelectionResult
    {
        internal PromptSelectionResult(PromptStatus status, SelectionSet value) { Status = status; Value = value; }
        public PromptStatus Status { get; }
        public SelectionSet Value { get; }
    }

    public class SelectedObject
    {
        internal SelectedObject(ObjectId id) { ObjectId = id; }
        public ObjectId ObjectId { get; }
    }

    public class SelectionSet : IEnumerable
    {
        private readonly List<SelectedObject> items;
        internal SelectionSet(IEnumerable<ObjectId> ids) { items = ids.Select(i => new SelectedObject(i)).ToList(); }
        public int Count => items.Count;
        public SelectedObject this[int index] => items[index];
        public ObjectId[] GetObjectIds() => items.Select(i => i.ObjectId).ToArray();
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>Group codes: 0 kind, 2 block name, 8 layer, 62 colour (wildcards * ? and comma lists),
    /// -4 "&lt;OR" "OR&gt;" "&lt;AND" "AND&gt;" "&lt;NOT" "NOT&gt;"; 1001 the applications of the entity's extended data.</summary>
    public class SelectionFilter
    {
        private readonly TypedValue[] values;
        public SelectionFilter(TypedValue[] value) { values = value ?? new TypedValue[0]; }

        internal bool Matches(Entity e)
        {
            int i = 0;
            return All(e, ref i, null);
        }

        private bool All(Entity e, ref int i, string until)
        {
            bool and = until != "OR>", result = and;
            while (i < values.Length)
            {
                TypedValue v = values[i++];
                bool m;
                if (v.TypeCode == -4)
                {
                    // Only OR, AND and NOT groups are handled here; any other operator, such as
                    // <XOR or a relational test, is skipped and adds no condition, whereas AutoCAD
                    // applies it.
                    string op = Convert.ToString(v.Value).ToUpperInvariant();
                    if (op == until) break;
                    if (op == "<OR") m = All(e, ref i, "OR>");
                    else if (op == "<AND") m = All(e, ref i, "AND>");
                    else if (op == "<NOT") m = !All(e, ref i, "NOT>");
                    else continue;
                }
                else m = Test(e, v);
                result = and ? result && m : result || m;
            }
            return result;
        }

        private static bool Test(Entity e, TypedValue v)
        {
            string text = Convert.ToString(v.Value, CultureInfo.InvariantCulture);
            switch (v.TypeCode)
            {
                case 0: return Wild(text, e.DxfName);
                case 2: return e is BlockReference br && Wild(text, br.Name);
                case 8: return Wild(text, e.Layer);
                case 62: return Convert.ToInt32(v.Value) == e.ColorIndex;
                case 1001: return e.xdataApps.Any(app => Wild(text, app));
                // Any other group code matches every entity here, while AutoCAD filters on it.
                default: return true;
            }
        }

        internal static bool Wild(string pattern, string value) => pattern.Split(',').Any(p =>
            Regex.IsMatch(value ?? "", "^" + Regex.Escape(p.Trim()).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase));
    }

    public class Editor
    {
        private readonly Document document;
        internal Editor(Document document) { this.document = document; }
        public Document Document => document;
        public Matrix3d CurrentUserCoordinateSystem { get; set; } = Matrix3d.Identity;

        public void WriteMessage(string message) => HostSession.Out.Write(message);
        public void WriteMessage(string message, params object[] parameter) => HostSession.Out.Write(string.Format(message, parameter));
        public void UpdateScreen() { }

        /// <summary>Prints the prompt and reads the answer: null for Cancel (end of input or *Cancel*).</summary>
        private static string Ask(string message)
        {
            HostSession.Out.Write(message);
            string line = HostSession.ReadLine();
            return line == null || line.Trim() == "*Cancel*" ? null : line.Trim();
        }

        public PromptPointResult GetPoint(string message) => GetPoint(new PromptPointOptions(message));
        public PromptPointResult GetPoint(PromptPointOptions options)
        {
            while (true)
            {
                string answer = Ask(options.Message);
                if (answer == null) return new PromptPointResult(PromptStatus.Cancel, Point3d.Origin);
                if (answer.Length == 0) return new PromptPointResult(PromptStatus.None, Point3d.Origin);
                double[] c = Numbers(answer);
                if (c != null && (c.Length == 2 || c.Length == 3)) return new PromptPointResult(PromptStatus.OK, new Point3d(c[0], c[1], c.Length > 2 ? c[2] : 0));
                HostSession.Out.WriteLine("Invalid point.");
            }
        }

        private static double[] Numbers(string s)
        {
            var parts = s.Split(',');
            var r = new double[parts.Length];
            for (int i = 0; i < parts.Length; i++)
                if (!double.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out r[i])) return null;
            return r;
        }

        public PromptEntityResult GetEntity(string message) => GetEntity(new PromptEntityOptions(message));
        public PromptEntityResult GetEntity(PromptEntityOptions options)
        {
            while (true)
            {
                string answer = Ask(options.Message);
                if (answer == null) return new PromptEntityResult(PromptStatus.Cancel, ObjectId.Null, Point3d.Origin);
                if (answer.Length == 0) return new PromptEntityResult(options.AllowNone ? PromptStatus.None : PromptStatus.Error, ObjectId.Null, Point3d.Origin);
                ObjectId id = Find(answer);
                string reject = id.IsValid ? options.Check(id.GetObject(OpenMode.ForRead)) : "\nNothing selected.";
                // PickedPoint is always the origin here, whereas AutoCAD returns the point where
                // the entity was picked.
                if (reject == null) return new PromptEntityResult(PromptStatus.OK, id, Point3d.Origin);
                HostSession.Out.WriteLine(reject);
            }
        }

        private ObjectId Find(string handle)
        {
            long h;
            if (!long.TryParse(handle, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out h)) return ObjectId.Null;
            return document.Database.objects.TryGetValue(h, out DBObject o) && o is Entity ? o.ObjectId : ObjectId.Null;
        }

        public PromptSelectionResult GetSelection() => GetSelection(new PromptSelectionOptions(), null);
        public PromptSelectionResult GetSelection(SelectionFilter filter) => GetSelection(new PromptSelectionOptions(), filter);
        public PromptSelectionResult GetSelection(PromptSelectionOptions options) => GetSelection(options, null);
        public PromptSelectionResult GetSelection(PromptSelectionOptions options, SelectionFilter filter)
        {
            string answer = Ask(options.MessageForAdding);
            if (answer == null) return new PromptSelectionResult(PromptStatus.Cancel, null);
            IEnumerable<Entity> chosen = answer.Equals("ALL", StringComparison.OrdinalIgnoreCase)
                ? Selectable()
                : answer.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(Find).Where(i => i.IsValid).Select(i => (Entity)i.GetObject(OpenMode.ForRead));
            return Result(chosen, filter);
        }

        public PromptSelectionResult SelectAll() => SelectAll(null);
        public PromptSelectionResult SelectAll(SelectionFilter filter) => Result(Selectable(), filter);

        private IEnumerable<Entity> Selectable() => document.Database.objects.Values.OfType<Entity>().Where(e => e.OwnerId.IsValid && e.OwnerId.GetObject(OpenMode.ForRead) is BlockTableRecord b && b.IsLayout);

        private static PromptSelectionResult Result(IEnumerable<Entity> entities, SelectionFilter filter)
        {
            var ids = entities.Where(e => filter == null || filter.Matches(e)).Select(e => e.ObjectId).Distinct().ToList();
            return ids.Count == 0 ? new PromptSelectionResult(PromptStatus.Error, null) : new PromptSelectionResult(PromptStatus.OK, new SelectionSet(ids));
        }
    }
}
