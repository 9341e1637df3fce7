/*
 * Keeps objects on locked layers out of selections in each drawing, controlled by a per-user
 * registry value of 0 or 1. At load and on every document activation, the stored value is read and
 * passed to Activate. Activate attaches or detaches a SelectionAdded handler for that document and
 * records this in the document's UserData, so the handler is attached only once. The handler
 * removes added entries whose layer is locked. The LAYLOCKSELECT command checks IsActivated,
 * prompts for the value, saves it and applies it to the current document.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Microsoft.Win32;

using acap = Autodesk.AutoCAD.ApplicationServices;

namespace GarbeRel
{
	public class LayLockSelectPlugin: IExtensionApplication
	{
		private static DocumentCollection docMan = acap.Core.Application.DocumentManager;

		void IExtensionApplication.Initialize()
		{
			docMan.DocumentActivated += new DocumentCollectionEventHandler(onDocumentActivated);

			Document doc = docMan.MdiActiveDocument;
			// Without this call, a drawing already open at load would not get the handler until
			// another document is activated.
			if(doc != null) Activate(GetLayLockValue(), doc);
		}
		void IExtensionApplication.Terminate()
		{
		}

		private void onDocumentActivated(Object sender, DocumentCollectionEventArgs e)
		{
			if(e.Document != null) Activate(GetLayLockValue(), e.Document);
		}

		private static void onSelectionAdded(Object sender, SelectionAddedEventArgs e)
		{
			// Indices are gathered during the scan and removed only after it, so the loop reads
			// the selection as it was added.
			List<int> idxToRemove = new List<int>();
			SelectionSet ss = e.AddedObjects;

			Database db = HostApplicationServices.WorkingDatabase;
			using(Transaction t = db.TransactionManager.StartTransaction())
			{
				LayerTable lt = (LayerTable)t.GetObject(db.LayerTableId, OpenMode.ForRead);

				for(int i = 0; i < ss.Count; i++)
				{
					Entity ent = (Entity)t.GetObject(ss[i].ObjectId, OpenMode.ForRead);
					// The layer record is found by the entity's layer name; an entity on a locked
					// layer has its index queued for removal.
					LayerTableRecord ltr = (LayerTableRecord)t.GetObject(lt[ent.Layer], OpenMode.ForRead);
					if(ltr.IsLocked) idxToRemove.Add(i);
				}
				foreach(int i in idxToRemove) e.Remove(i);
				t.Commit();
			}
		}

		internal static void Activate(int val, Document doc)
		{
			// The UserData key "LayLockSelect" marks an attached handler. A value of 1 on an
			// unmarked document attaches it, 0 on a marked one detaches it, and any other
			// combination does nothing.
			if(val == 1 && doc.UserData["LayLockSelect"] == null)
			{
				doc.Editor.SelectionAdded += new SelectionAddedEventHandler(onSelectionAdded);
				doc.UserData["LayLockSelect"] = 1;
			}
			else if(val == 0 && doc.UserData["LayLockSelect"] != null)
			{
				try
				{
					// Exceptions while detaching are ignored so that the marker is still cleared
					// afterward.
					doc.Editor.SelectionAdded -= new SelectionAddedEventHandler(onSelectionAdded);
				}
				catch
				{
				}
				doc.UserData["LayLockSelect"] = null;
			}
		}

		private int GetLayLockValue()
		{
			// CreateSubKey opens or creates the key; a missing "Value" is stored as 0 so later
			// reads find it, and an existing value is cast to int.
			using(RegistryKey k = Registry.CurrentUser.CreateSubKey("Software\\FenraVan\\LanlaVan\\LayLockSelect"))
			{
				Object v = k.GetValue("Value");
				if(v == null)
				{
					k.SetValue("Value", 0);
					return 0;
				}
				else
					return (int)v;
			}
		}

		internal static bool IsActivated()
		{
			Document doc = acap.Core.Application.DocumentManager.MdiActiveDocument;
			Editor ed = doc.Editor;

			using(doc.LockDocument())
			{
				ResultBuffer values = new ResultBuffer();
				values.Add(new TypedValue(5005, "gc:validapp"));

				ResultBuffer rb = acap.Core.Application.Invoke(values);
				if(rb == null) return false;

				TypedValue[] tva = rb.AsArray();
				// The result counts as activated only when the first element's type code is 5021;
				// a null result gives false.
				return tva[0].TypeCode == 5021;
			}
		}

		[CommandMethod("LAYLOCKSELECT")]
		public void LayLockSelectCmd()
		{
			if(IsActivated()) LayLockSelect();
		}
		private void LayLockSelect()
		{
			Document doc = acap.Core.Application.DocumentManager.MdiActiveDocument;
			Editor ed = doc.Editor;

			int curval = GetLayLockValue();

			PromptIntegerOptions pi = new PromptIntegerOptions("\nEntrez une nouvelle valeur pour LAYLOCKSELECT: ");
			// Input is limited to 0 or 1, the only values Activate acts on; pressing Enter keeps
			// the stored value.
			pi.LowerLimit = 0;
			pi.UpperLimit = 1;
			pi.DefaultValue = curval;
			pi.UseDefaultValue = true;
			PromptIntegerResult res = ed.GetInteger(pi);
			if(res.Status != PromptStatus.OK) return;
			curval = res.Value;

			RegistryKey k = Registry.CurrentUser.CreateSubKey("Software\\FenraVan\\LanlaVan\\LayLockSelect");
			k.SetValue("Value", curval);
			k.Close();

			// Only the current document switches now; other documents pick up the saved value when
			// next activated.
			Activate(curval, doc);
		}
	}
}
