// Stand-in for the AutoCAD .NET API (Autodesk.AutoCAD.DatabaseServices): ids, typed values, result
// buffers, transactions and the base object classes, kept in memory. Not the real API; see stubs/README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum DxfCode { Operator = -4, Start = 0, Text = 1, BlockName = 2, LinetypeName = 6, TextStyleName = 7, LayerName = 8, Color = 62, ExtendedDataRegAppName = 1001 }

    public enum OpenMode { ForRead = 0, ForWrite = 1, ForNotify = 2 }

    public struct Handle
    {
        public Handle(long value) { Value = value; }
        public long Value { get; }
        public override string ToString() => Value.ToString("X");
    }

    public struct ObjectId
    {
        internal ObjectId(Database db, long handle) { Database = db; handleValue = handle; }
        private readonly long handleValue;
        public static ObjectId Null => new ObjectId();
        public Database Database { get; }
        public Handle Handle => new Handle(handleValue);
        public bool IsNull => Database == null || handleValue == 0;
        public bool IsValid => !IsNull && Database.objects.ContainsKey(handleValue);
        /// <summary>
        /// The open mode is ignored and no transaction is needed here, unlike AutoCAD, where
        /// ObjectId.GetObject goes through the top transaction and changing an object opened for
        /// read throws eNotOpenForWrite.
        /// </summary>
        public DBObject GetObject(OpenMode mode) => IsValid ? Database.objects[handleValue] : throw new Runtime.Exception(ErrorStatus.NullObjectId);
        public static bool operator ==(ObjectId a, ObjectId b) => a.handleValue == b.handleValue && (a.handleValue == 0 || a.Database == b.Database);
        public static bool operator !=(ObjectId a, ObjectId b) => !(a == b);
        public override bool Equals(object o) => o is ObjectId id && id == this;
        public override int GetHashCode() => handleValue.GetHashCode();
        public override string ToString() => "(" + handleValue.ToString("X") + ")";
    }


    public class ObjectIdCollection : IEnumerable
    {
        private readonly List<ObjectId> ids = new List<ObjectId>();
        public ObjectIdCollection() { }
        public ObjectIdCollection(ObjectId[] ids) { this.ids.AddRange(ids); }
        public int Add(ObjectId id) { ids.Add(id); return ids.Count - 1; }
        public void Remove(ObjectId id) => ids.Remove(id);
        public bool Contains(ObjectId id) => ids.Contains(id);
        public int Count => ids.Count;
        public ObjectId this[int i] => ids[i];
        public IEnumerator GetEnumerator() => ids.GetEnumerator();
    }

    public struct TypedValue
    {
        public TypedValue(int typeCode) : this(typeCode, null) { }
        public TypedValue(int typeCode, object value) { TypeCode = (short)typeCode; Value = value; }
        public short TypeCode { get; }
        public object Value { get; }
        public override string ToString() => "(" + TypeCode + "," + Convert.ToString(Value, CultureInfo.InvariantCulture) + ")";
    }

    public class ResultBuffer : IDisposable, IEnumerable
    {
        private readonly List<TypedValue> values = new List<TypedValue>();
        public ResultBuffer() { }
        public ResultBuffer(params TypedValue[] values) { this.values.AddRange(values); }
        public void Add(TypedValue value) => values.Add(value);
        public void Add(object value) => values.Add((TypedValue)value);
        public TypedValue[] AsArray() => values.ToArray();
        public IEnumerator GetEnumerator() => values.GetEnumerator();
        public void Dispose() { }
    }

    public class TransactionManager
    {
        private readonly Database db;
        internal TransactionManager(Database db) { this.db = db; }
        public Transaction StartTransaction() => new Transaction(db);
        public Transaction TopTransaction { get; internal set; }
        public DBObject GetObject(ObjectId id, OpenMode mode) => id.GetObject(mode);
        /// <summary>
        /// Does nothing here, whereas AutoCAD's version adds the object to the top transaction;
        /// here, Transaction.Dispose erases new objects by handle either way.
        /// </summary>
        public void AddNewlyCreatedDBObject(DBObject obj, bool add) { }
    }

    /// <summary>Objects added while it is open are erased again unless it is committed.</summary>
    public class Transaction : IDisposable
    {
        private readonly Database db;
        private readonly long firstNewHandle;
        private bool committed;
        internal Transaction(Database db) { this.db = db; firstNewHandle = db.handSeed; db.TransactionManager.TopTransaction = this; }
        public DBObject GetObject(ObjectId id, OpenMode mode) => GetObject(id, mode, false);
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased)
        {
            if (id.IsNull) throw new Runtime.Exception(ErrorStatus.NullObjectId);
            // Erased objects are gone from the drawing here, so openErased is ignored and they
            // always throw WasErased, whereas AutoCAD opens them when openErased is true.
            if (!id.IsValid) throw new Runtime.Exception(ErrorStatus.WasErased);
            return id.GetObject(mode);
        }
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer) => GetObject(id, mode, openErased);
        public void AddNewlyCreatedDBObject(DBObject obj, bool add) { if (!add) obj.Erase(); }
        public void Commit() { committed = true; }
        public void Dispose()
        {
            // Clears the top transaction even while an outer one is still open, whereas in AutoCAD
            // ending a nested transaction makes the outer one the top again.
            if (db.TransactionManager.TopTransaction == this) db.TransactionManager.TopTransaction = null;
            if (committed) return;
            committed = true;
            // Aborting only erases objects whose handles were handed out since the transaction
            // began, so changes to older objects stay, whereas AutoCAD undoes every change made in
            // the transaction.
            foreach (DBObject o in db.objects.Values.Where(o => o.handle >= firstNewHandle).ToList()) o.Erase();
        }
    }

    public enum AnnotativeStates { NotApplicable = 0, False = 1, True = 2 }

    public abstract class DBObject : IDisposable
    {
        internal Database db;
        internal long handle;
        internal long ownerHandle;
        public ObjectId ObjectId => db == null ? ObjectId.Null : new ObjectId(db, handle);
        public ObjectId Id => ObjectId;
        public Handle Handle => new Handle(handle);
        public ObjectId OwnerId => db == null || ownerHandle == 0 ? ObjectId.Null : new ObjectId(db, ownerHandle);
        public Database Database => db;
        public AnnotativeStates Annotative { get; set; } = AnnotativeStates.NotApplicable;
        public ObjectId ExtensionDictionary { get; internal set; }
        /// <summary>
        /// Does nothing, because no open modes are kept here.
        /// </summary>
        public void UpgradeOpen() { }
        public void CreateExtensionDictionary()
        {
            if (!ExtensionDictionary.IsNull) return;
            var dict = new DBDictionary();
            db.Add(dict, handle);
            ExtensionDictionary = dict.ObjectId;
        }
        /// <summary>
        /// Removes the object and its children from the drawing, so its ObjectId stops being valid,
        /// whereas AutoCAD keeps an erased object and marks it erased.
        /// </summary>
        public virtual void Erase() { if (db != null) db.Remove(this); }
        /// <summary>
        /// Erase(false) does nothing here, whereas in AutoCAD it unerases the object.
        /// </summary>
        public void Erase(bool erasing) { if (erasing) Erase(); }
        public void Dispose() { }

        /// <summary>The word that names the kind of object in the drawing file (LINE, LAYER ...).</summary>
        internal static string KindOf(Type t) => Database.Kinds.FirstOrDefault(k => k.Value == t).Key ?? t.Name.ToUpperInvariant();
        internal virtual IEnumerable<DBObject> Children => Enumerable.Empty<DBObject>();
        internal virtual void Write(Props p)
        {
            if (db.objects.TryGetValue(ownerHandle, out DBObject o) && o is DBDictionary d)
            {
                p.Set("owner", new Handle(ownerHandle).ToString());
                p.Set("key", d.KeyOf(handle));
            }
            if (!ExtensionDictionary.IsNull) p.Set("xdict", ExtensionDictionary.Handle.ToString());
        }
        internal virtual void Read(Props p)
        {
            if (p.Has("key") && db.objects.TryGetValue(ownerHandle, out DBObject o) && o is DBDictionary d) d.entries[p.Get("key")] = handle;
            if (p.Has("xdict")) ExtensionDictionary = new ObjectId(db, p.Handle("xdict"));
        }
    }

    /// <summary>One object's properties as they stand on a line of the drawing file: KIND handle key=value ...</summary>
    internal class Props
    {
        internal readonly List<KeyValuePair<string, string>> Items = new List<KeyValuePair<string, string>>();
        internal void Set(string key, string value) { if (value != null) Items.Add(new KeyValuePair<string, string>(key, value)); }
        internal void Set(string key, double value) => Set(key, Num(value));
        internal void Set(string key, Geometry.Point3d p) => Set(key, Pt(p));
        internal bool Has(string key) => Items.Any(i => i.Key == key);
        internal string Get(string key, string def = null) { foreach (var i in Items) if (i.Key == key) return i.Value; return def; }
        internal double Num(string key, double def = 0) => Has(key) ? double.Parse(Get(key), CultureInfo.InvariantCulture) : def;
        internal Geometry.Point3d Pt(string key) => Has(key) ? ParsePt(Get(key)) : Geometry.Point3d.Origin;
        internal long Handle(string key) => long.Parse(Get(key), NumberStyles.HexNumber);
        internal static string Num(double d) => d.ToString("R", CultureInfo.InvariantCulture);
        internal static string Pt(Geometry.Point3d p) => Num(p.X) + "," + Num(p.Y) + "," + Num(p.Z);
        internal static Geometry.Point3d ParsePt(string s)
        {
            double[] c = s.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            return new Geometry.Point3d(c[0], c[1], c.Length > 2 ? c[2] : 0);
        }

        internal string Format(string kind, long handle)
        {
            var sb = new System.Text.StringBuilder(kind + " " + handle.ToString("X"));
            foreach (var i in Items)
                sb.Append(' ').Append(i.Key).Append('=').Append(i.Value.Length > 0 && i.Value.All(c => c > ' ' && c != '"') ? i.Value : "\"" + i.Value.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"");
            return sb.ToString();
        }

        /// <summary>Splits a line into its kind, handle and properties; quoted values take \" and \\.</summary>
        internal static Props Parse(string line, out string kind, out long handle)
        {
            var words = new List<string>();
            var cur = new System.Text.StringBuilder();
            bool quoted = false, any = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted) { if (c == '\\' && i + 1 < line.Length) cur.Append(line[++i]); else if (c == '"') quoted = false; else cur.Append(c); }
                else if (c == '"') { quoted = true; any = true; }
                else if (char.IsWhiteSpace(c)) { if (any || cur.Length > 0) words.Add(cur.ToString()); cur.Clear(); any = false; }
                else cur.Append(c);
            }
            if (any || cur.Length > 0) words.Add(cur.ToString());
            kind = words[0].ToUpperInvariant();
            handle = long.Parse(words[1], NumberStyles.HexNumber);
            var p = new Props();
            foreach (string w in words.Skip(2))
            {
                int eq = w.IndexOf('=');
                if (eq > 0) p.Set(w.Substring(0, eq).ToLowerInvariant(), w.Substring(eq + 1));
            }
            return p;
        }
    }
}
