// Example host: does the CAD host's part for GarbeRel.dll on the stand-in from stubs/: it loads
// the plug-in as NETLOAD does and reads commands at the prompt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Core = Autodesk.AutoCAD.ApplicationServices.Core;

namespace Acad
{
    internal static class Program
    {
        /// <summary>
        /// Maps each command's global name to its method, ignoring case, so "cnfont" finds CNFONT;
        /// when two methods share a name, the one scanned last replaces the earlier.
        /// </summary>
        private static readonly Dictionary<string, MethodInfo> Commands = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
        // One instance per class and document, as the host keeps them.
        private static readonly Dictionary<Tuple<Document, Type>, object> Instances = new Dictionary<Tuple<Document, Type>, object>();

        [STAThread]
        private static void Main(string[] args)
        {
            // The drawing is opened before the plug-in is loaded, so a DocumentActivated handler
            // added by the plug-in's Initialize is not raised for it.
            if (args.Length > 0)
                Core.Application.DocumentManager.Open(args[0]);

            var applications = new List<IExtensionApplication>();
            Assembly plugin = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GarbeRel.dll"));
            foreach (Type type in plugin.GetTypes())
            {
                // Each concrete type implementing IExtensionApplication is built with its
                // parameterless constructor, but Initialize waits until every type has been
                // scanned.
                if (typeof(IExtensionApplication).IsAssignableFrom(type) && !type.IsAbstract)
                    applications.Add((IExtensionApplication)Activator.CreateInstance(type));
                // GetMethods returns public methods only, static and instance alike, so only
                // public methods carrying CommandMethod become commands.
                foreach (MethodInfo method in type.GetMethods())
                {
                    var command = (CommandMethodAttribute)Attribute.GetCustomAttribute(method, typeof(CommandMethodAttribute));
                    if (command != null)
                        Commands[command.GlobalName] = method;
                }
            }
            applications.ForEach(a => a.Initialize());

            while (true)
            {
                Console.Write("Commande: ");
                // At end of input ReadLine gives null, and the null-conditional Trim keeps it
                // null, so end of input and a blank line both leave the loop and reach Terminate.
                string line = Console.ReadLine()?.Trim();
                if (string.IsNullOrEmpty(line))
                    break;
                try
                {
                    Run(line);
                }
                catch (System.Exception e)
                {
                    // Commands run through MethodInfo.Invoke, which wraps what they throw in
                    // TargetInvocationException, so the inner message is the one shown.
                    Console.WriteLine("; erreur: " + (e.InnerException ?? e).Message);
                }
            }
            applications.ForEach(a => a.Terminate());
        }

        private static void Run(string line)
        {
            Document doc = Core.Application.DocumentManager.MdiActiveDocument;
            // Everything between the brackets, trimmed, becomes the single Text value, and Invoke
            // treats it as the function name, so "(cnfont)" calls CNFONT with no arguments.
            if (line.StartsWith("(") && line.EndsWith(")"))
            {
                ResultBuffer result = Core.Application.Invoke(new ResultBuffer(new TypedValue((int)LispDataType.Text, line.Trim('(', ')').Trim())));
                if (result != null)
                {
                    TypedValue value = result.AsArray()[0];
                    Console.WriteLine(value.TypeCode == (int)LispDataType.T_atom ? "T" : value.TypeCode == (int)LispDataType.Nil ? "nil" : value.Value);
                }
            }
            else if (line.StartsWith("OPEN ", StringComparison.OrdinalIgnoreCase))
                Core.Application.DocumentManager.Open(line.Substring(5).Trim());
            else if (line.Equals("SELECT", StringComparison.OrdinalIgnoreCase))
            {
                // SELECT goes through SelectAll, so SelectionAdded handlers can drop entities
                // before they are counted and listed.
                SelectionSet selection = doc.Editor.SelectAll();
                Console.WriteLine("{0} objet(s) sélectionné(s)", selection.Count);
                for (int i = 0; i < selection.Count; i++)
                    Console.WriteLine("  calque " + ((Entity)selection[i].ObjectId.GetObject(OpenMode.ForRead)).Layer);
            }
            else if (Commands.TryGetValue(line, out MethodInfo method))
            {
                // Instances are keyed by document and declaring type: a class's instance is
                // created on its first command in a drawing and reused after that, while static
                // methods run with a null target and store nothing.
                var key = Tuple.Create(doc, method.DeclaringType);
                if (!Instances.TryGetValue(key, out object target) && !method.IsStatic)
                    Instances[key] = target = Activator.CreateInstance(method.DeclaringType);
                method.Invoke(target, null);
            }
            else
                Console.WriteLine("Commande inconnue");
        }
    }
}
