using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Microsoft.Win32;
using Xunit;
using Application = System.Windows.Forms.Application;
using Core = Autodesk.AutoCAD.ApplicationServices.Core;

// The registry, the console and the active document are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GarbeRel.Tests
{
    /// <summary>Drives the modal dialogs that the code under test shows, as a user would.</summary>
    internal static class Ui
    {
        /// <summary>
        /// Runs show(); each step in turn gets the newest visible form once it is shown. A failed
        /// step closes the open dialogs and fails the test, and so does a step that never ran.
        /// </summary>
        public static void Run(Action show, params Action<Form>[] steps)
        {
            Exception failure = null;
            int done = 0;
            var timers = new List<Timer>();
            Action closeAll = () => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.DialogResult = DialogResult.Cancel; };
            Action<int> next = null;
            next = i =>
            {
                if (i == steps.Length) return;
                var timer = new Timer { Interval = 100 };
                timers.Add(timer);
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                    if (form == null) return;
                    timer.Stop();
                    next(i + 1);
                    try { steps[i](form); done++; }
                    catch (Exception ex) { failure = failure ?? ex; closeAll(); }
                };
                timer.Start();
            };
            var watchdog = new Timer { Interval = 20000 };
            watchdog.Tick += (s, e) => { failure = failure ?? new TimeoutException("a dialog stayed open"); closeAll(); };
            watchdog.Start();
            next(0);
            try { show(); }
            finally { watchdog.Dispose(); timers.ForEach(t => t.Dispose()); }
            if (failure != null) throw new Exception("step failed: " + failure.Message, failure);
            Assert.Equal(steps.Length, done);
        }

        public static T Find<T>(this Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Press(this Control parent, string text)
        {
            parent.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
        }

        public static object Field(this object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static object Call(this object target, string name)
        {
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, null);
        }
    }

    internal static class Host
    {
        public const string LayLockKey = @"Software\FenraVan\LanlaVan\LayLockSelect";

        /// <summary>The LayLockSelect value that the plug-in saves, null where it is missing.</summary>
        public static object LayLockValue
        {
            get { using (RegistryKey key = Registry.CurrentUser.OpenSubKey(LayLockKey)) return key?.GetValue("Value"); }
            set { using (RegistryKey key = Registry.CurrentUser.CreateSubKey(LayLockKey)) key.SetValue("Value", value); }
        }

        public static dynamic Preferences => ((dynamic)Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication).Preferences;

        /// <summary>Runs action with the given console input and returns what it printed.</summary>
        public static string Console(string input, Action action)
        {
            TextReader oldIn = System.Console.In;
            TextWriter oldOut = System.Console.Out;
            var output = new StringWriter();
            System.Console.SetIn(new StringReader(input));
            System.Console.SetOut(output);
            try { action(); }
            finally { System.Console.SetIn(oldIn); System.Console.SetOut(oldOut); }
            return output.ToString();
        }

        /// <summary>Writes a drawing in the stand-in's format and makes it the active document.</summary>
        public static Document OpenDrawing(params string[] records)
        {
            string path = Path.Combine(Path.GetTempPath(), "GarbeRel.Tests.dwg");
            File.WriteAllLines(path, records);
            return Core.Application.DocumentManager.Open(path);
        }

        public static int Selected(Document doc)
        {
            return doc.Editor.SelectAll().Count;
        }

        public static TextStyleTableRecord Style(string name)
        {
            var table = (TextStyleTable)HostApplicationServices.WorkingDatabase.TextStyleTableId.GetObject(OpenMode.ForRead);
            return (TextStyleTableRecord)table[name].GetObject(OpenMode.ForRead);
        }
    }

    /// <summary>Keeps a registry key as it was: its values, or its absence, come back on Dispose.</summary>
    internal sealed class SavedKey : IDisposable
    {
        private readonly RegistryKey _root;
        private readonly string _path;
        private readonly Dictionary<string, Tuple<object, RegistryValueKind>> _values;

        public SavedKey(RegistryKey root, string path)
        {
            _root = root;
            _path = path;
            using (RegistryKey key = root.OpenSubKey(path))
                _values = key?.GetValueNames().ToDictionary(n => n, n => Tuple.Create(key.GetValue(n), key.GetValueKind(n)));
        }

        public void Dispose()
        {
            _root.DeleteSubKeyTree(_path, false);
            if (_values == null) return;
            using (RegistryKey key = _root.CreateSubKey(_path))
                foreach (var value in _values)
                    key.SetValue(value.Key, value.Value.Item1, value.Value.Item2);
        }
    }
}
