// Stand-in for the CAD host's managed API (EditorInput): selections and prompts. Prompts print
// their message and read a line from the console, as the host's command line would.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.EditorInput
{
    /// <summary>
    /// Only OK and Cancel exist here, while the host's PromptStatus also has values such as None,
    /// Error and Keyword.
    /// </summary>
    public enum PromptStatus { OK, Cancel }

    public class SelectedObject
    {
        internal SelectedObject(ObjectId id) { ObjectId = id; }
        public ObjectId ObjectId { get; }
    }

    public class SelectionSet
    {
        private readonly List<SelectedObject> _objects;

        internal SelectionSet(IEnumerable<SelectedObject> objects) { _objects = objects.ToList(); }

        public int Count => _objects.Count;

        public SelectedObject this[int index] => _objects[index];
    }

    public delegate void SelectionAddedEventHandler(object sender, SelectionAddedEventArgs e);

    /// <summary>AddedObjects keeps its indices during the event; Remove takes effect once the handlers have run.</summary>
    public class SelectionAddedEventArgs : EventArgs
    {
        internal readonly HashSet<int> Removed = new HashSet<int>();

        internal SelectionAddedEventArgs(SelectionSet added) { AddedObjects = added; }

        public SelectionSet AddedObjects { get; }

        public void Remove(int index) { Removed.Add(index); }
    }

    public class PromptIntegerOptions
    {
        public PromptIntegerOptions(string message) { Message = message; }

        public string Message { get; }
        public int LowerLimit { get; set; } = int.MinValue;
        public int UpperLimit { get; set; } = int.MaxValue;
        public int DefaultValue { get; set; }
        public bool UseDefaultValue { get; set; }
    }

    public class PromptKeywordOptions
    {
        /// <param name="globalKeywords">The keywords, separated by spaces.</param>
        public PromptKeywordOptions(string messageAndKeywords, string globalKeywords)
        {
            Message = messageAndKeywords;
            Keywords = globalKeywords.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public string Message { get; }
        internal string[] Keywords { get; }
    }

    public class PromptResult
    {
        internal PromptResult(PromptStatus status, string stringResult)
        {
            Status = status;
            StringResult = stringResult;
        }

        public PromptStatus Status { get; }
        public string StringResult { get; }
    }

    public class PromptIntegerResult : PromptResult
    {
        internal PromptIntegerResult(PromptStatus status, int value) : base(status, null) { Value = value; }
        public int Value { get; }
    }

    public class Editor
    {
        private readonly Document _document;

        internal Editor(Document document) { _document = document; }

        public event SelectionAddedEventHandler SelectionAdded;

        /// <summary>Offers every entity of the drawing to the SelectionAdded handlers and returns what stays selected.</summary>
        public SelectionSet SelectAll()
        {
            // The set is returned directly, whereas the host's SelectAll returns a
            // PromptSelectionResult that holds it in Value.
            var added = new SelectionSet(_document.Database.Entities.Select(e => new SelectedObject(e.ObjectId)));
            var args = new SelectionAddedEventArgs(added);
            SelectionAdded?.Invoke(this, args);
            return new SelectionSet(Enumerable.Range(0, added.Count).Where(i => !args.Removed.Contains(i)).Select(i => added[i]));
        }

        /// <summary>An empty line takes the default where there is one; the end of input cancels.</summary>
        public PromptIntegerResult GetInteger(PromptIntegerOptions options)
        {
            while (true)
            {
                Console.Write(options.Message + (options.UseDefaultValue ? "<" + options.DefaultValue + "> " : ""));
                string line = Console.ReadLine()?.Trim();
                if (line == null)
                    return new PromptIntegerResult(PromptStatus.Cancel, 0);
                if (line.Length == 0 && options.UseDefaultValue)
                    return new PromptIntegerResult(PromptStatus.OK, options.DefaultValue);
                if (!int.TryParse(line, out int value))
                    Console.WriteLine("Nécessite un nombre entier.");
                else if (value < options.LowerLimit || value > options.UpperLimit)
                    Console.WriteLine("La valeur doit être comprise entre {0} et {1}.", options.LowerLimit, options.UpperLimit);
                else
                    return new PromptIntegerResult(PromptStatus.OK, value);
            }
        }

        /// <summary>A keyword may be shortened to any start that names it; the end of input cancels.</summary>
        public PromptResult GetKeywords(PromptKeywordOptions options)
        {
            while (true)
            {
                Console.Write(options.Message);
                string line = Console.ReadLine()?.Trim();
                if (line == null)
                    return new PromptResult(PromptStatus.Cancel, null);
                string keyword = options.Keywords.FirstOrDefault(k => line.Length > 0 && k.StartsWith(line, StringComparison.CurrentCultureIgnoreCase));
                if (keyword != null)
                    return new PromptResult(PromptStatus.OK, keyword);
                Console.WriteLine("Option de mot-clé non valide.");
            }
        }

        public void Regen()
        {
            // Prints a line instead of regenerating, and the tests look for this text in the
            // console output.
            Console.WriteLine("Régénération du dessin.");
        }
    }
}
