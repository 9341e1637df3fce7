// Stand-in for the CAD host's managed API (ApplicationServices): the open drawings, the host's
// automation object, its environment and its Lisp interpreter's Invoke, all in memory.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Microsoft.Win32;

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

        public static Version Version { get; } = new Version(19, 0);

        public static void ShowAlertDialog(string message)
        {
            MessageBox.Show(message, "Alerte");
        }

        /// <summary>
        /// Runs the [LispFunction] whose name is the first value, passing the other values. Only
        /// functions of the loaded plug-ins are known: a name that none defines is reported as
        /// the host's command line does, and null is returned.
        /// </summary>
        public static ResultBuffer Invoke(ResultBuffer args)
        {
            TypedValue[] values = args.AsArray();
            string name = (string)values[0].Value;
            string api = typeof(Application).Assembly.GetName().Name;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!assembly.GetReferencedAssemblies().Any(a => a.Name == api))
                    continue;
                foreach (MethodInfo method in assembly.GetTypes().SelectMany(t => t.GetMethods()))
                {
                    var function = (LispFunctionAttribute)Attribute.GetCustomAttribute(method, typeof(LispFunctionAttribute));
                    if (function == null || !string.Equals(function.GlobalName, name, StringComparison.OrdinalIgnoreCase))
                        continue;
                    object target = method.IsStatic ? null : Activator.CreateInstance(method.DeclaringType);
                    try
                    {
                        var result = (TypedValue)method.Invoke(target, new object[] { new ResultBuffer(values.Skip(1).ToArray()) });
                        return new ResultBuffer(result);
                    }
                    catch (TargetInvocationException e)
                    {
                        ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                        throw;
                    }
                }
            }
            Console.WriteLine("; erreur: no function definition: " + name.ToUpperInvariant());
            return null;
        }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        public static object AcadApplication { get; } = new Interop.AcadApplication();

        public static DialogResult ShowModalDialog(Form formToShow)
        {
            return formToShow.ShowDialog();
        }
    }

    public static class PInvoke
    {
        /// <summary>The host keeps its environment values in the registry, here under a key of its own.</summary>
        public static void SetEnv(string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\CadHostStandIn\Environment"))
                key.SetValue(name, value);
        }
    }

    public delegate void DocumentCollectionEventHandler(object sender, DocumentCollectionEventArgs e);

    public class DocumentCollectionEventArgs : EventArgs
    {
        internal DocumentCollectionEventArgs(Document document) { Document = document; }
        public Document Document { get; }
    }

    /// <summary>Starts with one new drawing active, as the host does.</summary>
    public class DocumentCollection
    {
        internal DocumentCollection()
        {
            MdiActiveDocument = new Document(new Database(true, false));
        }

        public Document MdiActiveDocument { get; private set; }

        public event DocumentCollectionEventHandler DocumentActivated;

        public Document Open(string fileName)
        {
            var database = new Database(false, false);
            database.ReadDwgFile(fileName, FileShare.Read, false, string.Empty);
            MdiActiveDocument = new Document(database);
            DocumentActivated?.Invoke(this, new DocumentCollectionEventArgs(MdiActiveDocument));
            return MdiActiveDocument;
        }
    }

    public class Document
    {
        internal Document(Database database)
        {
            Database = database;
            Editor = new Editor(this);
        }

        public Database Database { get; }
        public Editor Editor { get; }
        public Hashtable UserData { get; } = new Hashtable();

        public DocumentLock LockDocument()
        {
            return new DocumentLock();
        }
    }

    /// <summary>One command runs at a time here, so the lock has nothing to hold.</summary>
    public sealed class DocumentLock : IDisposable
    {
        internal DocumentLock() { }
        public void Dispose() { }
    }
}

namespace Autodesk.AutoCAD.Interop
{
    /// <summary>The host's automation object, reached through dynamic.</summary>
    public class AcadApplication
    {
        public AcadPreferences Preferences { get; } = new AcadPreferences();
    }

    public class AcadPreferences
    {
        public AcadPreferencesDisplay Display { get; } = new AcadPreferencesDisplay();
        public AcadPreferencesFiles Files { get; } = new AcadPreferencesFiles();
    }

    /// <summary>Colours are OLE numbers (0xBBGGRR).</summary>
    public class AcadPreferencesDisplay
    {
        public uint GraphicsWinModelBackgrndColor { get; set; }
        public uint ModelCrosshairColor { get; set; } = 0xFFFFFF;
    }

    public class AcadPreferencesFiles
    {
        public string QNewTemplateFile { get; set; } = string.Empty;

        public void Set(string name, object value)
        {
            GetType().GetProperty(name).SetValue(this, value);
        }
    }
}
