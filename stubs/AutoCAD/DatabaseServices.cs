// Stand-in for the CAD host's managed API (DatabaseServices): a drawing held in memory, read from
// the stand-in's own drawing file: plain UTF-8 text, one record a line, `#` starting a comment:
//   STYLE;name;fileName;typeFace    LAYER;name;locked (0 or 1)    ENTITY;layer
// It reads no real DWG file.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// The mode is never checked here, since GetObject returns the object whatever is asked for.
    /// </summary>
    public enum OpenMode { ForRead, ForWrite }

    public enum DuplicateRecordCloning { Ignore = 1 }

    public enum FindFileHint { Default }

    public enum LispDataType { Text = 5005, Nil = 5019, T_atom = 5021 }

    public struct TypedValue
    {
        public TypedValue(int typeCode, object value = null)
        {
            TypeCode = (short)typeCode;
            Value = value;
        }

        public short TypeCode { get; }
        public object Value { get; }
    }

    public class ResultBuffer
    {
        private readonly List<TypedValue> _values = new List<TypedValue>();

        public ResultBuffer(params TypedValue[] values) { _values.AddRange(values); }

        public void Add(TypedValue value) { _values.Add(value); }

        public TypedValue[] AsArray() { return _values.ToArray(); }
    }

    public struct ObjectId
    {
        private readonly DBObject _object;

        internal ObjectId(DBObject obj) { _object = obj; }

        /// <summary>
        /// Needs no open transaction here, whereas the host's ObjectId.GetObject opens through the
        /// top transaction and fails without one.
        /// </summary>
        public DBObject GetObject(OpenMode mode)
        {
            return _object ?? throw new InvalidOperationException("eNullObjectId");
        }
    }

    public class ObjectIdCollection : Collection<ObjectId> { }

    public class IdMapping { }

    public abstract class DBObject
    {
        public ObjectId ObjectId => new ObjectId(this);
    }

    public class Entity : DBObject
    {
        public string Layer { get; set; }
    }

    public abstract class SymbolTableRecord : DBObject
    {
        public string Name { get; internal set; }

        internal SymbolTableRecord Clone() { return (SymbolTableRecord)MemberwiseClone(); }
    }

    public class LayerTableRecord : SymbolTableRecord
    {
        public bool IsLocked { get; set; }
    }

    public struct FontDescriptor
    {
        internal FontDescriptor(string typeFace) { TypeFace = typeFace; }
        public string TypeFace { get; }
    }

    public class TextStyleTableRecord : SymbolTableRecord
    {
        public string FileName { get; set; }
        public FontDescriptor Font { get; internal set; }
    }

    /// <summary>Names are looked up ignoring case, as the host's tables do.</summary>
    public abstract class SymbolTable : DBObject
    {
        private readonly Dictionary<string, SymbolTableRecord> _records =
            new Dictionary<string, SymbolTableRecord>(StringComparer.OrdinalIgnoreCase);

        public bool Has(string name) { return _records.ContainsKey(name); }

        public ObjectId this[string name] => _records[name].ObjectId;

        internal void Add(SymbolTableRecord record) { _records[record.Name] = record; }
    }

    public class LayerTable : SymbolTable { }

    public class TextStyleTable : SymbolTable { }

    public class Transaction : IDisposable
    {
        internal Transaction() { }

        public DBObject GetObject(ObjectId id, OpenMode mode) { return id.GetObject(mode); }

        // Objects are changed in place, so there is nothing left to write.
        public void Commit() { }

        /// <summary>
        /// Disposing without Commit keeps every change here, whereas the host's transaction undoes
        /// uncommitted changes when disposed.
        /// </summary>
        public void Dispose() { }
    }

    public class TransactionManager
    {
        internal TransactionManager() { }

        public Transaction StartTransaction() { return new Transaction(); }
    }

    public class Database : IDisposable
    {
        internal readonly List<Entity> Entities = new List<Entity>();

        /// <summary>A default drawing holds layer "0" and style "Standard".</summary>
        public Database(bool buildDefaultDrawing, bool noDocument)
        {
            if (buildDefaultDrawing)
            {
                Table(LayerTableId).Add(new LayerTableRecord { Name = "0" });
                Table(TextStyleTableId).Add(new TextStyleTableRecord { Name = "Standard", FileName = "txt.shx", Font = new FontDescriptor("") });
            }
        }

        public ObjectId LayerTableId { get; } = new LayerTable().ObjectId;
        public ObjectId TextStyleTableId { get; } = new TextStyleTable().ObjectId;
        public TransactionManager TransactionManager { get; } = new TransactionManager();

        private static SymbolTable Table(ObjectId id) { return (SymbolTable)id.GetObject(OpenMode.ForWrite); }

        public void ReadDwgFile(string fileName, FileShare mode, bool allowCPConversion, string password)
        {
            foreach (string[] field in File.ReadAllLines(fileName, Encoding.UTF8).Select(l => l.Split(';')))
            {
                switch (field[0])
                {
                    case "STYLE":
                        Table(TextStyleTableId).Add(new TextStyleTableRecord { Name = field[1], FileName = field[2], Font = new FontDescriptor(field[3]) });
                        break;
                    case "LAYER":
                        Table(LayerTableId).Add(new LayerTableRecord { Name = field[1], IsLocked = field[2] == "1" });
                        break;
                    case "ENTITY":
                        Entities.Add(new Entity { Layer = field[1] });
                        break;
                }
            }
        }

        /// <summary>Copies table records into the owner table; with Ignore a name the owner already has is left untouched.</summary>
        public void WblockCloneObjects(ObjectIdCollection identifiers, ObjectId id, IdMapping mapping, DuplicateRecordCloning cloning, bool deferTranslation)
        {
            // The mapping and deferTranslation arguments are ignored here, and the mapping gets no
            // source-to-clone pairs, unlike the host, which fills it.
            SymbolTable owner = Table(id);
            foreach (ObjectId source in identifiers)
            {
                var record = (SymbolTableRecord)source.GetObject(OpenMode.ForRead);
                if (!(owner.Has(record.Name) && cloning == DuplicateRecordCloning.Ignore))
                    owner.Add(record.Clone());
            }
        }

        public void Dispose() { }
    }

    public class HostApplicationServices
    {
        public static HostApplicationServices Current { get; } = new HostApplicationServices();

        public static Database WorkingDatabase => ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

        /// <summary>
        /// Searches the folders of the ACAD environment variable, the host program's folder and
        /// its Support subfolder, then the current folder.
        /// </summary>
        public string FindFile(string fileName, Database database, FindFileHint hint)
        {
            string host = AppDomain.CurrentDomain.BaseDirectory;
            IEnumerable<string> folders = (Environment.GetEnvironmentVariable("ACAD") ?? string.Empty)
                .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Concat(new[] { host, Path.Combine(host, "Support"), Directory.GetCurrentDirectory() });
            foreach (string folder in folders)
            {
                string path = Path.Combine(folder, fileName);
                if (File.Exists(path))
                    return Path.GetFullPath(path);
            }
            throw new FileNotFoundException("eFileNotFound", fileName);
        }
    }
}
