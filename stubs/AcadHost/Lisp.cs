// Stand-in for the CAD program's LISP reader (part of stubs/AcadHost): reads a typed expression,
// turns its arguments into typed values as the program hands them to .NET, and prints results in LISP form.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace AcadHost
{
    /// <summary>An expression as read: a symbol, a number, a string, or a list of expressions.</summary>
    public class Expr
    {
        public string Symbol;
        public object Atom;
        public List<Expr> Items;
        public bool Quoted;

        public static Expr Read(string text, ref int pos)
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
            if (pos >= text.Length) throw new FormatException("malformed list on input");
            char c = text[pos];
            if (c == '\'') { pos++; Expr q = Read(text, ref pos); q.Quoted = true; return q; }
            if (c == '(')
            {
                pos++;
                var e = new Expr { Items = new List<Expr>() };
                while (true)
                {
                    while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
                    if (pos >= text.Length) throw new FormatException("malformed list on input");
                    if (text[pos] == ')') { pos++; return e; }
                    e.Items.Add(Read(text, ref pos));
                }
            }
            if (c == '"')
            {
                var sb = new StringBuilder();
                for (pos++; pos < text.Length && text[pos] != '"'; pos++)
                {
                    if (text[pos] == '\\' && pos + 1 < text.Length)
                    {
                        char n = text[++pos];
                        // Only n and t become control characters here; any other escaped character
                        // stands for itself, so \r reads as r, whereas AutoLISP also reads \r, \e
                        // and octal \nnn escapes.
                        sb.Append(n == 'n' ? '\n' : n == 't' ? '\t' : n);
                    }
                    else sb.Append(text[pos]);
                }
                pos++;
                return new Expr { Atom = sb.ToString() };
            }
            int start = pos;
            while (pos < text.Length && !char.IsWhiteSpace(text[pos]) && text[pos] != '(' && text[pos] != ')' && text[pos] != '"') pos++;
            string word = text.Substring(start, pos - start);
            if (int.TryParse(word, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) return new Expr { Atom = i };
            if (double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) return new Expr { Atom = d };
            return new Expr { Symbol = word };
        }
    }

    public static class Lisp
    {
        /// <summary>A value as the program hands it to a LISP function: numbers, strings, T and nil,
        /// lists of 2 or 3 numbers as points, other lists between ListBegin and ListEnd.</summary>
        public static void Flatten(object value, List<TypedValue> into)
        {
            switch (value)
            {
                case null: into.Add(new TypedValue((int)LispDataType.Nil)); break;
                case bool b: into.Add(new TypedValue((int)(b ? LispDataType.T_atom : LispDataType.Nil))); break;
                case double d: into.Add(new TypedValue((int)LispDataType.Double, d)); break;
                case int n: into.Add(n >= short.MinValue && n <= short.MaxValue ? new TypedValue((int)LispDataType.Int16, (short)n) : new TypedValue((int)LispDataType.Int32, n)); break;
                case string s: into.Add(new TypedValue((int)LispDataType.Text, s)); break;
                case TypedValue tv: into.Add(tv); break;
                case List<object> list:
                    if ((list.Count == 2 || list.Count == 3) && list.All(x => x is int || x is double))
                    {
                        double[] c = list.Select(Convert.ToDouble).ToArray();
                        into.Add(c.Length == 2 ? new TypedValue((int)LispDataType.Point2d, new Point2d(c[0], c[1]))
                                               : new TypedValue((int)LispDataType.Point3d, new Point3d(c[0], c[1], c[2])));
                    }
                    else if (list.Count == 0) into.Add(new TypedValue((int)LispDataType.Nil));
                    else
                    {
                        into.Add(new TypedValue((int)LispDataType.ListBegin));
                        foreach (object item in list) Flatten(item, into);
                        into.Add(new TypedValue((int)LispDataType.ListEnd));
                    }
                    break;
                default: throw new ArgumentException("bad argument type: " + value);
            }
        }

        /// <summary>A function's result as the program takes it: one value, or a list of several.</summary>
        public static object FromResult(object result)
        {
            switch (result)
            {
                case null: return null;
                case ResultBuffer rb:
                    int pos = 0;
                    TypedValue[] values = rb.AsArray();
                    var items = new List<object>();
                    while (pos < values.Length) items.Add(FromTyped(values, ref pos));
                    return items.Count == 0 ? null : items.Count == 1 ? items[0] : items;
                case TypedValue tv: int first = 0; return FromTyped(new[] { tv }, ref first);
                case short s: return (int)s;
                default: return result;
            }
        }

        private static object FromTyped(TypedValue[] values, ref int pos)
        {
            TypedValue v = values[pos++];
            switch ((LispDataType)v.TypeCode)
            {
                case LispDataType.Nil: return null;
                case LispDataType.T_atom: return true;
                case LispDataType.Int16: case LispDataType.Int32: return Convert.ToInt32(v.Value);
                case LispDataType.Double: case LispDataType.Angle: case LispDataType.Orientation: return Convert.ToDouble(v.Value);
                case LispDataType.Point2d: var p2 = (Point2d)v.Value; return new List<object> { p2.X, p2.Y };
                case LispDataType.Point3d: var p3 = (Point3d)v.Value; return new List<object> { p3.X, p3.Y, p3.Z };
                case LispDataType.ListBegin:
                    var list = new List<object>();
                    // A list that ends at a DottedPair code comes back as a plain list of all its
                    // items, whereas AutoCAD makes the item before that code the cdr of a dotted
                    // pair.
                    while (pos < values.Length && values[pos].TypeCode != (short)LispDataType.ListEnd && values[pos].TypeCode != (short)LispDataType.DottedPair)
                        list.Add(FromTyped(values, ref pos));
                    pos++;
                    return list;
                default: return v.Value;
            }
        }

        public static string Print(object value)
        {
            switch (value)
            {
                case null: return "nil";
                case bool b: return b ? "T" : "nil";
                case double d:
                    string s = d.ToString("G6", CultureInfo.InvariantCulture);
                    return s.Contains(".") || s.Contains("E") ? s : s + ".0";
                case string str: return "\"" + str.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n") + "\"";
                // Shows the object's handle in lower case; AutoCAD shows the entity name's own
                // session value there, which is not the handle, so the two texts differ.
                case ObjectId id: return "<Entity name: " + id.Handle.ToString().ToLowerInvariant() + ">";
                case List<object> list: return list.Count == 0 ? "nil" : "(" + string.Join(" ", list.Select(Print)) + ")";
                default: return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }
    }
}
