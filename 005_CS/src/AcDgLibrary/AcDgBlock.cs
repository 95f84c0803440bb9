/*
 * Loads and places block definitions in an AutoCAD drawing through a document and transaction the
 * caller supplies. Callers set the write-only properties first. They can then call
 * AddBlockToBlockTable to import an external DWG as a block named after its file, or check
 * HasBlock and call CreateNewBlockReference to insert an instance into the current space. Every
 * member locks the document before it reads the block table, and all objects are opened through
 * the shared transaction, so commit or abort stays with the caller.
 */
using System;
using System.IO;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace AcDgLibrary
{
    public class AcDgBlock
    {
        /// <summary>
        /// The document, its database and the transaction are fixed at construction. Nothing here
        /// commits the transaction, so the caller must commit it for imported definitions and new
        /// references to persist.
        /// </summary>
        private Document _dwg;
        private Database _database;
        private Transaction _transaction;

        private string _filename = string.Empty;
        private string _blockname = string.Empty;
        private double _rotation = 0.0;
        private Point3d _insertionpoint = new Point3d(0.0, 0.0, 0.0);
        private Scale3d _scalefactors = new Scale3d(1);
        /// <summary>
        /// Holds the result of the last AddBlockToBlockTable call and stays ObjectId.Null until a
        /// definition is found or imported. That earlier value is returned again when a later call
        /// fails.
        /// </summary>
        private ObjectId _objectid = ObjectId.Null;

        // Class constructor
        public AcDgBlock(Document dwg, Transaction trans)
        {
            _dwg = dwg;
            _database = _dwg.Database;
            _transaction = trans;
        }

        // Class public properties
        public string BlockName { set { _blockname = value; } }
        public string DwgFileName { set { _filename = value; } }
        public Point3d InsertionPoint { set { _insertionpoint = value; } }
        public double Rotation { set { _rotation = value; } }
        public Scale3d ScaleFactors { set { _scalefactors = value; } }
        /// <summary>
        /// Looks up BlockName, not the DWG file name, so it tells whether GetBlockTableRecord and
        /// CreateNewBlockReference will find a definition.
        /// </summary>
        public bool HasBlock
        {
            get
            {
                using (_dwg.LockDocument())
                {
                    BlockTable bt = (BlockTable)_transaction.GetObject(_database.BlockTableId, OpenMode.ForRead);
                    if (bt.Has(_blockname)) return true;
                    return false;
                }
            }
        }

        // Add the selected block table  record to the block table
        public ObjectId AddBlockToBlockTable()
        {
            try
            {

                using (_dwg.LockDocument())
                {
                    BlockTable bt = (BlockTable)_transaction.GetObject(_database.BlockTableId, OpenMode.ForRead);
                    // The definition name is the DWG file name without folder or extension, so
                    // C:\blocks\Valve.dwg is looked up as Valve. A definition already in the
                    // drawing is reused instead of being imported again.
                    if (bt.Has(Path.GetFileNameWithoutExtension(_filename)))
                    {
                        _objectid = bt[Path.GetFileNameWithoutExtension(_filename)];
                        return _objectid;
                    }
                    else
                    {
                        // A side database built without default drawing content and with no
                        // document attached; the using block disposes it after its contents are
                        // copied in.
                        using (Database blockDb = new Database(false, true))
                        {
                            // When the file is missing nothing is imported and the previous
                            // _objectid comes back, which is ObjectId.Null on first use.
                            if (File.Exists(_filename))
                            {
                                // Read the DWG into a side database
                                blockDb.ReadDwgFile(_filename, System.IO.FileShare.Read, true, "");
                                // Add the block definition to the current drawing
                                _objectid = _database.Insert(Path.GetFileNameWithoutExtension(_filename), blockDb, true);
                                return _objectid;
                            }
                            return _objectid;
                        }
                    }
                }
            }
            catch (SystemException ex)
            {
                // Failures are shown in an alert instead of being rethrown, and the caller gets
                // whatever _objectid held before the call.
                AcApp.ShowAlertDialog(ex.Message);
                return _objectid;
            }
            // End AddBlockToBlockTable
        }

        /// <summary>
        /// Returns null when BlockName is not in the block table. Otherwise the record is opened
        /// for write, so the caller can change it within the shared transaction.
        /// </summary>
        public BlockTableRecord GetBlockTableRecord
        {
            get
            {
                BlockTableRecord block = null;
                using (_dwg.LockDocument())
                {
                    BlockTable bt = (BlockTable)_transaction.GetObject(_database.BlockTableId, OpenMode.ForRead);
                    if (bt.Has(_blockname))
                    {
                        block = (BlockTableRecord)_transaction.GetObject(bt[_blockname], OpenMode.ForWrite);
                        return block;
                    }
                    return block;
                }
            }
            // End GetBlockTableRecord
        }

        public void CreateNewBlockReference()
        {
            try
            {
                using (_dwg.LockDocument())
                {
                    BlockTable bt = (BlockTable)_transaction.GetObject(_database.BlockTableId, OpenMode.ForRead);
                    // An unknown BlockName inserts nothing and shows no message.
                    if (bt.Has(_blockname))
                    {
                        BlockTableRecord currentSpace = (BlockTableRecord)_transaction.GetObject(_database.CurrentSpaceId, OpenMode.ForWrite);
                        using (BlockReference blockRef = new BlockReference(_insertionpoint, bt[_blockname]))
                        {
                            // Scale and rotation default to 1 and 0 unless set, and Rotation is
                            // taken in radians.
                            blockRef.ScaleFactors = _scalefactors;
                            blockRef.Rotation = _rotation;
                            currentSpace.AppendEntity(blockRef);
                            _transaction.AddNewlyCreatedDBObject(blockRef, true);
                        }
                    }

                }
            }
            catch (SystemException ex)
            {
                AcApp.ShowAlertDialog(ex.Message);
            }
            // End CreateNewBlockReference
        }
    }
}
