// Stand-in for the AutoCAD .NET API (Autodesk.AutoCAD.DatabaseServices): symbol tables and their
// records, dictionaries and xrecords, kept in memory. Not the real API; see stubs/README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract class SymbolTable : DBObject, IEnumerable, IOwner
    {
        internal readonly List<long> records = new List<long>();
        void IOwner.Adopt(long h) { if (!records.Contains(h)) records.Add(h); }
        void IOwner.Forget(long h) => records.Remove(h);
        internal IEnumerable<SymbolTableRecord> Records => records.Select(h => (SymbolTableRecord)db.objects[h]);
        internal override IEnumerable<DBObject> Children => Records;
        public bool Has(string name) => Find(name) != null;
        public bool Has(ObjectId id) => records.Contains(id.Handle.Value);
        public ObjectId this[string name] => Find(name)?.ObjectId ?? throw new Runtime.Exception(ErrorStatus.KeyNotFound, "eKeyNotFound: " + name);
        private SymbolTableRecord Find(string name) => Records.FirstOrDefault(r => string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase));
        public ObjectId Add(SymbolTableRecord record)
        {
            if (record.Name.IndexOfAny("<>/\\\":;?|,=`".ToCharArray()) >= 0) throw new Runtime.Exception(ErrorStatus.InvalidInput, "eInvalidInput: bad symbol name " + record.Name);
            if (Has(record.Name)) throw new Runtime.Exception(ErrorStatus.DuplicateKey, "eDuplicateRecordName: " + record.Name);
            db.Add(record, handle);
            records.Add(record.handle);
            return record.ObjectId;
        }
        public IEnumerator GetEnumerator() => records.Select(h => new ObjectId(db, h)).ToList().GetEnumerator();
    }

    public abstract class SymbolTableRecord : DBObject
    {
        public string Name { get; set; } = "";
        internal override void Write(Props p) { p.Set("name", Name); base.Write(p); }
        internal override void Read(Props p) { Name = p.Get("name", ""); base.Read(p); }
    }

    public class BlockTable : SymbolTable { }
    public class LayerTable : SymbolTable { }
    public class LinetypeTable : SymbolTable { }
    public class TextStyleTable : SymbolTable { }
    public class RegAppTable : SymbolTable { }
    public class RegAppTableRecord : SymbolTableRecord { }

    public class BlockTableRecord : SymbolTableRecord, IEnumerable, IOwner
    {
        public const string ModelSpace = "*Model_Space";
        public const string PaperSpace = "*Paper_Space";
        internal readonly List<long> entities = new List<long>();
        void IOwner.Adopt(long h) { if (!entities.Contains(h)) entities.Add(h); }
        void IOwner.Forget(long h) => entities.Remove(h);
        internal override IEnumerable<DBObject> Children => entities.Select(h => db.objects[h]);
        public string PathName { get; set; } = "";
        /// <summary>
        /// A block counts as an xref here whenever PathName is non-empty, so setting PathName alone
        /// turns any block into one. In AutoCAD, being an external reference is a separate state of
        /// the block.
        /// </summary>
        public bool IsFromExternalReference => PathName.Length > 0;
        /// <summary>
        /// Any name starting with an asterisk counts as a layout here, anonymous blocks such as *U
        /// names included. AutoCAD reports IsLayout only for blocks tied to a layout.
        /// </summary>
        public bool IsLayout => Name.StartsWith("*");
        public Geometry.Point3d Origin { get; set; }
        public ObjectId AppendEntity(Entity entity)
        {
            if (entity.layerName == null) entity.Layer = db.CurrentLayerName;
            if (entity is DBText text && text.TextStyleName == null) text.TextStyleName = db.CurrentTextStyleName;
            db.Add(entity, handle);
            entities.Add(entity.handle);
            return entity.ObjectId;
        }
        public IEnumerator GetEnumerator() => entities.Select(h => new ObjectId(db, h)).ToList().GetEnumerator();
        internal override void Write(Props p) { base.Write(p); if (IsFromExternalReference) p.Set("path", PathName); }
        internal override void Read(Props p) { base.Read(p); PathName = p.Get("path", ""); }
    }

    public enum LineWeight
    {
        ByLineWeightDefault = -3, ByBlock = -2, ByLayer = -1, LineWeight000 = 0, LineWeight005 = 5, LineWeight009 = 9,
        LineWeight013 = 13, LineWeight015 = 15, LineWeight018 = 18, LineWeight020 = 20, LineWeight025 = 25, LineWeight030 = 30,
        LineWeight035 = 35, LineWeight040 = 40, LineWeight050 = 50, LineWeight053 = 53, LineWeight060 = 60, LineWeight070 = 70,
        LineWeight080 = 80, LineWeight090 = 90, LineWeight100 = 100, LineWeight106 = 106, LineWeight120 = 120, LineWeight140 = 140,
        LineWeight158 = 158, LineWeight200 = 200, LineWeight211 = 211
    }

    public class LayerTableRecord : SymbolTableRecord
    {
        public Color Color { get; set; } = Color.FromColorIndex(ColorMethod.ByAci, 7);
        public ObjectId LinetypeObjectId { get; set; }
        public LineWeight LineWeight { get; set; } = LineWeight.ByLineWeightDefault;
        public string Description { get; set; } = "";
        public bool IsOff { get; set; }
        public bool IsFrozen { get; set; }
        public bool IsLocked { get; set; }
        internal string LinetypeName => LinetypeObjectId.IsValid ? ((LinetypeTableRecord)LinetypeObjectId.GetObject(OpenMode.ForRead)).Name : "Continuous";
        internal override void Write(Props p)
        {
            base.Write(p);
            p.Set("color", Color.ColorIndex);
            p.Set("linetype", LinetypeName);
            p.Set("lineweight", (int)LineWeight);
            p.Set("description", Description);
            if (IsOff) p.Set("off", "1");
            if (IsFrozen) p.Set("frozen", "1");
            if (IsLocked) p.Set("locked", "1");
        }
        internal override void Read(Props p)
        {
            base.Read(p);
            Color = Color.FromColorIndex(ColorMethod.ByAci, (short)p.Num("color", 7));
            string lt = p.Get("linetype", "Continuous");
            LinetypeObjectId = db.Table<LinetypeTableRecord>(lt)?.ObjectId ?? ObjectId.Null;
            if (LinetypeObjectId.IsNull && lt != "Continuous") throw new System.IO.InvalidDataException("layer " + Name + ": linetype " + lt + " must stand before it");
            LineWeight = (LineWeight)(int)p.Num("lineweight", -3);
            Description = p.Get("description", "");
            IsOff = p.Has("off"); IsFrozen = p.Has("frozen"); IsLocked = p.Has("locked");
        }
    }

    public class LinetypeTableRecord : SymbolTableRecord
    {
        public string AsciiDescription { get; set; } = "";
        internal override void Write(Props p) { base.Write(p); p.Set("description", AsciiDescription); }
        internal override void Read(Props p) { base.Read(p); AsciiDescription = p.Get("description", ""); }
    }

    public class TextStyleTableRecord : SymbolTableRecord
    {
        public string FileName { get; set; } = "";
        public double TextSize { get; set; }
        internal override void Write(Props p) { base.Write(p); p.Set("font", FileName); p.Set("size", TextSize); }
        internal override void Read(Props p) { base.Read(p); FileName = p.Get("font", ""); TextSize = p.Num("size"); }
    }

    public struct DBDictionaryEntry
    {
        internal DBDictionaryEntry(string key, ObjectId value) { Key = key; Value = value; }
        public string Key { get; }
        public ObjectId Value { get; }
    }

    public class DBDictionary : DBObject, IEnumerable, IOwner
    {
        internal readonly Dictionary<string, long> entries = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);
        void IOwner.Adopt(long h) { }
        void IOwner.Forget(long h) { foreach (var k in entries.Where(e => e.Value == h).Select(e => e.Key).ToList()) entries.Remove(k); }
        internal override IEnumerable<DBObject> Children => entries.Values.Where(h => db.objects.ContainsKey(h)).Select(h => db.objects[h]);
        public int Count => entries.Count;
        public bool Contains(string key) => entries.ContainsKey(key);
        public ObjectId GetAt(string key) => entries.TryGetValue(key, out long h) ? new ObjectId(db, h) : throw new Runtime.Exception(ErrorStatus.KeyNotFound, "eKeyNotFound: " + key);
        public ObjectId SetAt(string key, DBObject value)
        {
            if (entries.TryGetValue(key, out long old) && db.objects.TryGetValue(old, out DBObject o)) db.Remove(o);
            if (value.db == null) db.Add(value, handle);
            entries[key] = value.handle;
            return value.ObjectId;
        }
        /// <summary>
        /// Returns nothing here, whereas AutoCAD's DBDictionary.Remove(string) returns the ObjectId
        /// of the entry it removed.
        /// </summary>
        public void Remove(string key) => entries.Remove(key);
        public IEnumerator GetEnumerator() => entries.Select(e => new DBDictionaryEntry(e.Key, new ObjectId(db, e.Value))).ToList().GetEnumerator();
        internal string KeyOf(long h) => entries.FirstOrDefault(e => e.Value == h).Key;
    }

        public class Xrecord : DBObject
    {
        public ResultBuffer Data { get; set; }
        internal override void Write(Props p)
        {
            base.Write(p);
            if (Data != null) p.Set("data", string.Join("|", Data.AsArray().Select(v => v.TypeCode + ":" + Convert.ToString(v.Value, CultureInfo.InvariantCulture))));
            base.Write(p);
        }
        internal override void Read(Props p)
        {
            base.Read(p);
            if (!p.Has("data")) return;
            Data = new ResultBuffer(p.Get("data").Split('|').Select(item =>
            {
                int colon = item.IndexOf(':');
                short code = short.Parse(item.Substring(0, colon));
                string v = item.Substring(colon + 1);
                object value = code >= 40 && code < 60 ? double.Parse(v, CultureInfo.InvariantCulture)
                    : code >= 60 && code < 80 ? (object)short.Parse(v) : code >= 90 && code < 100 ? (object)int.Parse(v) : v;
                return new TypedValue(code, value);
            }).ToArray());
        }
    }
}
