// Stand-in for the AutoCAD .NET API (Autodesk.AutoCAD.DatabaseServices.Database): a drawing held in
// memory as objects keyed by handle, saved to and read from the stand-in's plain-text drawing format
// (one object a line, see stubs/README.md). Not the real API.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum FileOpenMode { OpenForReadAndReadShare = 1, OpenForReadAndWriteNoShare = 2, OpenForReadAndAllShare = 3, OpenTryForReadShare = 4 }
    public enum DwgVersion { Current = 0, AC1800 = 1, AC1015 = 2, AC1024 = 3, AC1027 = 4, AC1032 = 5, Newest = 6 }
    public class SecurityParameters { }

    public static class HostApplicationServices
    {
        public static Database WorkingDatabase { get; set; }
    }

    public class Database : IDisposable
    {
        internal readonly SortedDictionary<long, DBObject> objects = new SortedDictionary<long, DBObject>();
        internal long handSeed = 1;
        private long blockTable, layerTable, linetypeTable, textStyleTable, regAppTable, namedObjects;

        public Database(bool buildDefaultDrawing, bool noDocument)
        {
            TransactionManager = new TransactionManager(this);
            if (buildDefaultDrawing) BuildDefaults();
        }

        private void BuildDefaults()
        {
            blockTable = Add(new BlockTable(), 0);
            layerTable = Add(new LayerTable(), 0);
            linetypeTable = Add(new LinetypeTable(), 0);
            textStyleTable = Add(new TextStyleTable(), 0);
            regAppTable = Add(new RegAppTable(), 0);
            namedObjects = Add(new DBDictionary(), 0);
            var bt = (SymbolTable)objects[blockTable];
            bt.Add(new BlockTableRecord { Name = BlockTableRecord.ModelSpace });
            bt.Add(new BlockTableRecord { Name = BlockTableRecord.PaperSpace });
            ((SymbolTable)objects[layerTable]).Add(new LayerTableRecord { Name = "0" });
            foreach (string lt in new[] { "ByBlock", "ByLayer", "Continuous" }) ((SymbolTable)objects[linetypeTable]).Add(new LinetypeTableRecord { Name = lt });
            ((SymbolTable)objects[textStyleTable]).Add(new TextStyleTableRecord { Name = "Standard", FileName = "txt" });
            ((SymbolTable)objects[regAppTable]).Add(new RegAppTableRecord { Name = "ACAD" });
        }

        public TransactionManager TransactionManager { get; }
        public ObjectId BlockTableId => Id(blockTable);
        public ObjectId LayerTableId => Id(layerTable);
        public ObjectId LinetypeTableId => Id(linetypeTable);
        public ObjectId NamedObjectsDictionaryId => Id(namedObjects);
        /// <summary>
        /// This is always model space here, whereas AutoCAD gives paper space while a layout is
        /// active.
        /// </summary>
        public ObjectId CurrentSpaceId => ((BlockTable)objects[blockTable])[BlockTableRecord.ModelSpace];
        internal string CurrentLayerName = "0";
        internal string CurrentTextStyleName = "Standard";
        public double Dimscale { get; set; } = 1.0;
        public string Filename { get; private set; } = "";
        public SecurityParameters SecurityParameters => null;

        private ObjectId Id(long h) => new ObjectId(this, h);

        internal long Add(DBObject obj, long owner)
        {
            obj.db = this;
            obj.handle = handSeed++;
            obj.ownerHandle = owner;
            objects[obj.handle] = obj;
            return obj.handle;
        }

        internal void Remove(DBObject obj)
        {
            foreach (DBObject child in obj.Children.ToList()) Remove(child);
            objects.Remove(obj.handle);
            if (objects.TryGetValue(obj.ownerHandle, out DBObject owner) && owner is IOwner o) o.Forget(obj.handle);
        }

        internal IEnumerable<T> All<T>() where T : DBObject => objects.Values.OfType<T>();

        internal T Table<T>(string name) where T : SymbolTableRecord => All<T>().FirstOrDefault(r => string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// Does nothing here, whereas AutoCAD's Dispose frees the drawing's native memory.
        /// </summary>
        public void Dispose() { }

        // ---- files ---------------------------------------------------------------------------------

        public void SaveAs(string fileName, DwgVersion version) => SaveAs(fileName, false, version, null);
        /// <summary>
        /// Writes the text lines rather than a DWG file, and ignores the version, backup flag and
        /// security arguments.
        /// </summary>
        public void SaveAs(string fileName, bool bBakAndRename, DwgVersion version, SecurityParameters security)
        {
            File.WriteAllLines(fileName, new[] { "# drawing, stand-in text format: KIND handle key=value ... (stubs/README.md)" }.Concat(ListLines(true)));
            Filename = fileName;
        }

        /// <summary>Every object that is not part of a new drawing, one line each, in handle order.</summary>
        internal IEnumerable<string> ListLines(bool forFile)
        {
            foreach (DBObject o in objects.Values)
            {
                if (o is SymbolTable || o.handle == namedObjects || o is PolylineVertex3d) continue;
                var p = new Props();
                o.Write(p);
                yield return p.Format(DBObject.KindOf(o.GetType()), o.handle);
            }
        }

        /// <summary>
        /// Reads the text format only, and ignores the open mode, share mode, code-page flag and
        /// password.
        /// </summary>
        public void ReadDwgFile(string fileName, FileOpenMode mode, bool allowCPConversion, string password) => Read(fileName);
        public void ReadDwgFile(string fileName, FileShare shareMode, bool allowCPConversion, string password) => Read(fileName);

        private void Read(string fileName)
        {
            if (!File.Exists(fileName)) throw new Runtime.Exception(ErrorStatus.FileNotFound, "File not found: " + fileName);
            objects.Clear();
            handSeed = 1;
            BuildDefaults();
            foreach (string raw in File.ReadAllLines(fileName))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                Props p = Props.Parse(line, out string kind, out long handle);
                DBObject existing;
                if (objects.TryGetValue(handle, out existing) && DBObject.KindOf(existing.GetType()) == kind) { existing.Read(p); continue; }
                DBObject obj = Create(kind);
                if (objects.ContainsKey(handle)) handle = handSeed;   // a hand-written handle that is taken
                if (obj is SymbolTableRecord rec && Table(rec.GetType(), p.Get("name")) is SymbolTableRecord same)
                    Remove(same);   // a default record written again in the file
                obj.db = this;
                obj.handle = handle;
                objects[handle] = obj;
                handSeed = Math.Max(handSeed, handle + 1);
                obj.ownerHandle = OwnerFor(obj, p);
                obj.Read(p);
                if (objects.TryGetValue(obj.ownerHandle, out DBObject owner) && owner is IOwner o) o.Adopt(obj.handle);
            }
            Filename = fileName;
        }

        private SymbolTableRecord Table(Type t, string name) => objects.Values.OfType<SymbolTableRecord>().FirstOrDefault(r => r.GetType() == t && string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase));

        private long OwnerFor(DBObject obj, Props p)
        {
            switch (obj)
            {
                case BlockTableRecord _: return blockTable;
                case LayerTableRecord _: return layerTable;
                case LinetypeTableRecord _: return linetypeTable;
                case TextStyleTableRecord _: return textStyleTable;
                case RegAppTableRecord _: return regAppTable;
                case Entity _:
                    string space = p.Get("owner", BlockTableRecord.ModelSpace);
                    return Table(typeof(BlockTableRecord), space)?.handle ?? throw new InvalidDataException("no block named " + space);
                default: return p.Has("owner") ? p.Handle("owner") : namedObjects;
            }
        }

        /// <summary>The word for each kind of object in the drawing file.</summary>
        internal static readonly Dictionary<string, Type> Kinds = new Dictionary<string, Type>
        {
            ["BLOCK"] = typeof(BlockTableRecord), ["LAYER"] = typeof(LayerTableRecord), ["LINETYPE"] = typeof(LinetypeTableRecord),
            ["STYLE"] = typeof(TextStyleTableRecord), ["REGAPP"] = typeof(RegAppTableRecord), ["DICTIONARY"] = typeof(DBDictionary),
            ["XRECORD"] = typeof(Xrecord), ["LINE"] = typeof(Line), ["ARC"] = typeof(Arc), ["CIRCLE"] = typeof(Circle),
            ["LWPOLYLINE"] = typeof(Polyline), ["POLYLINE3D"] = typeof(Polyline3d), ["TEXT"] = typeof(DBText),
            ["INSERT"] = typeof(BlockReference), ["XLINE"] = typeof(Xline), ["ALIGNMENT"] = typeof(Civil.DatabaseServices.Alignment),
            ["SITE"] = typeof(Civil.DatabaseServices.Site), ["TINSURFACE"] = typeof(Civil.DatabaseServices.TinSurface),
            ["TINVOLUMESURFACE"] = typeof(Civil.DatabaseServices.TinVolumeSurface), ["SURFACESTYLE"] = typeof(Civil.DatabaseServices.Styles.SurfaceStyle),
        };

        private static DBObject Create(string kind) => Kinds.TryGetValue(kind, out Type t) ? (DBObject)Activator.CreateInstance(t, true) : throw new InvalidDataException("unknown kind " + kind);

        // ---- blocks and xrefs ----------------------------------------------------------------------

        /// <summary>Copies the model space of the source drawing into a new block definition named blockName.</summary>
        public ObjectId Insert(string blockName, Database dataBase, bool preserveSourceDatabase)
        {
            var bt = (BlockTable)objects[blockTable];
            return bt.Has(blockName) ? bt[blockName] : CopyInto(new BlockTableRecord { Name = blockName }, dataBase);
        }

        private ObjectId CopyInto(BlockTableRecord btr, Database source)
        {
            ((BlockTable)objects[blockTable]).Add(btr);
            foreach (ObjectId id in (BlockTableRecord)source.CurrentSpaceId.GetObject(OpenMode.ForRead))
            {
                var entity = (Entity)id.GetObject(OpenMode.ForRead);
                entity.EnsureLayer(this);
                btr.AppendEntity((Entity)entity.Clone());
            }
            return btr.ObjectId;
        }

        /// <summary>An external reference: a block definition that keeps the path and holds the file's model space.</summary>
        public ObjectId AttachXref(string fileName, string blockName)
        {
            var side = new Database(false, true);
            side.ReadDwgFile(fileName, FileOpenMode.OpenForReadAndAllShare, true, "");
            return CopyInto(new BlockTableRecord { Name = blockName, PathName = fileName }, side);
        }

        public void DetachXref(ObjectId xrefId)
        {
            if (!(xrefId.IsValid && xrefId.GetObject(OpenMode.ForRead) is BlockTableRecord btr && btr.IsFromExternalReference))
                throw new Runtime.Exception(ErrorStatus.InvalidInput, "eInvalidInput: not an xref block definition");
            foreach (BlockReference br in All<BlockReference>().Where(r => r.BlockTableRecord == xrefId).ToList()) br.Erase();
            btr.Erase();
        }
    }

    internal interface IOwner { void Adopt(long handle); void Forget(long handle); }
}
