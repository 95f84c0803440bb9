/*
 * Stores a ResultBuffer as an Xrecord in a picked entity's extension dictionary under a string
 * key, and reads it back. TEST1 prompts for an entity and writes three typed values under the key
 * "test" through SetXrecord. TEST2 prompts again and reads that key through GetXrecord, then
 * prints the values. Each helper opens and ends its own transaction on the active document's
 * database. TEST2 finds data only after something has written under that key, such as TEST1.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;

namespace CS
{
	class CsXRecords {
		
		public void SetXrecord(ObjectId id, string key, ResultBuffer resbuf)
		{
			Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			Database db = doc.Database;
			using (Transaction t = db.TransactionManager.StartTransaction())
			{
				Entity entity = t.GetObject(id, OpenMode.ForRead) as Entity;
				
				if (entity != null)
				{
					// The entity was opened for read, so it needs write access before an extension
					// dictionary can be added to it.
					entity.UpgradeOpen();
					entity.CreateExtensionDictionary();
					DBDictionary dict = t.GetObject(entity.ExtensionDictionary, OpenMode.ForWrite) as DBDictionary;
					Xrecord xRec = new Xrecord();
					xRec.Data = resbuf;
					dict.SetAt(key,xRec);
					// Registers the new Xrecord with the transaction so it is committed together
					// with the dictionary entry.
					t.AddNewlyCreatedDBObject(xRec,true);
				}
				// Commits even when the id is not an entity, in which case nothing was changed.
				t.Commit();
			}
		}
		
		public ResultBuffer GetXrecord(ObjectId id, string key)
		{
			Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			Database db = doc.Database;
			ResultBuffer resbuf = new ResultBuffer();
			using (Transaction t = db.TransactionManager.StartTransaction())
			{
				Xrecord xRec = null;
				
				Entity entity = t.GetObject(id, OpenMode.ForRead, false) as Entity;
				
				if (entity != null)
				{
					// Any failure here, such as no extension dictionary or no entry under key,
					// ends in the catch and gives null, the same result as a non-entity id.
					try
					{
						DBDictionary nod = t.GetObject(entity.ExtensionDictionary, 
						                               OpenMode.ForRead, false) as DBDictionary;
						xRec = t.GetObject(nod.GetAt(key), OpenMode.ForRead, false) as Xrecord;
						// Returning inside the using disposes the transaction without a commit,
						// which is enough for read-only access.
						return xRec.Data;
					}
					catch
					{
						return null;
					}
				}
				return null;
			}
		}
		

		[CommandMethod("TEST1")]
		public void Test1()
		{
			Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			Database db = doc.Database;
			Editor ed = doc.Editor;
			
			PromptEntityOptions options = new PromptEntityOptions("\nSelect an entity: ");
			options.AllowNone = false;
			PromptEntityResult result = ed.GetEntity(options);
			
			if (result.Status == PromptStatus.OK)
			{
				ObjectId pickedId = result.ObjectId;
				// DXF group codes 1, 70 and 40 give a string, a 16-bit integer and a real value.
				ResultBuffer resbuf = new ResultBuffer(new TypedValue(1, "blah"),
				                                      new TypedValue(70, 256),
				                                      new TypedValue(40, 25.4));
				SetXrecord(pickedId, "test", resbuf);
			}
		}
		
		[CommandMethod("TEST2")]
		public void Test2()
		{
			Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			Database db = doc.Database;
			Editor ed = doc.Editor;
			
			PromptEntityOptions options = new PromptEntityOptions("\nSelect an entity: ");
			options.AllowNone = false;
			PromptEntityResult result = ed.GetEntity(options);
			
			if (result.Status == PromptStatus.OK)
			{
				ObjectId pickedId = result.ObjectId;
				ResultBuffer resbuf = GetXrecord(pickedId, "test");
				if(resbuf == null) ed.WriteMessage("\nNone xrecord");
				else
				{
					TypedValue[] tr = resbuf.AsArray();
					// Indexes exactly three values, matching the layout TEST1 writes, so a shorter
					// buffer under "test" would throw here.
					ed.WriteMessage("{0} {1} {2}",tr[0],tr[1],tr[2]);
				}
			}
		}
	}
}
