/*
 * Tests the LayLockSelect plug-in, which keeps a value of 0 or 1 under the LayLockSelect key and,
 * at 1, drops entities from selection. Each test opens a small drawing with Host.OpenDrawing and
 * sets or clears the saved value. It then runs Initialize, the private LayLockSelect command or
 * the host's Main, and counts what Editor.SelectAll returns. SavedKey puts the key back
 * afterwards.
 */
using System.IO;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Microsoft.Win32;
using Xunit;
using Core = Autodesk.AutoCAD.ApplicationServices.Core;

namespace GarbeRel.Tests
{
    public class LayLockSelectTests
    {
        /// <summary>
        /// Layer 0 carries 0 and Murs 1; one of the three entities is on Murs, so SelectAll finds 3
        /// without the filter and 2 with it.
        /// </summary>
        private static readonly string[] Drawing = { "LAYLOCKSELECT", "LAYER;0;0", "LAYER;Murs;1", "ENTITY;Murs", "ENTITY;0", "ENTITY;0" };

        [Fact]
        public void ExampleHost_LoadsPluginFiltersEachDocumentAndRunsLispAndCommands()
        {
            using (new SavedKey(Registry.CurrentUser, Host.LayLockKey))
            {
                Host.LayLockValue = 1;
                string sample = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Sample.dwg");
                // Main is private and static; it runs on the sample drawing while the console
                // feeds it commands, ending with an empty line.
                MethodInfo main = Assembly.Load("acad").GetType("Acad.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                string output = null;
                Ui.Run(() => output = Host.Console("SELECT\nOPEN " + sample + "\nSELECT\n(MdiTabAlert)\nCnSettings\nNOSUCH\n\n",
                        () => main.Invoke(null, new object[] { new[] { sample } })),
                    alert => alert.Press("OK"));

                // Splitting on the message yields one piece more than there are matches, so this
                // requires exactly two reports of 3 selected objects.
                Assert.Equal(2, output.Split(new[] { "3 objet(s) sélectionné(s)" }, System.StringSplitOptions.None).Length - 1);
                Assert.DoesNotContain("calque Murs", output);
                Assert.Contains("nil", output);
                Assert.Contains("; erreur: no function definition: GC:VALIDAPP", output);
                Assert.Contains("Commande inconnue", output);
            }
        }

        [Fact]
        public void Initialize_WritesMissingValueAsZeroAndAddsNoFilter()
        {
            using (new SavedKey(Registry.CurrentUser, Host.LayLockKey))
            {
                // With the key gone, Initialize writes 0 and filters neither the open document nor
                // one opened later.
                Registry.CurrentUser.DeleteSubKeyTree(Host.LayLockKey, false);
                Document doc = Host.OpenDrawing(Drawing);

                ((IExtensionApplication)new LayLockSelectPlugin()).Initialize();

                Assert.Equal(0, Host.LayLockValue);
                Assert.Equal(3, Host.Selected(doc));
                Assert.Equal(3, Host.Selected(Host.OpenDrawing(Drawing)));
            }
        }

        [Fact]
        public void LayLockSelect_SavesTheValueAndAppliesIt()
        {
            using (new SavedKey(Registry.CurrentUser, Host.LayLockKey))
            {
                Host.LayLockValue = 0;
                Document doc = Host.OpenDrawing(Drawing);

                // The prompt shows the saved 0 as its default; typing 1 saves it and filters the
                // document already open.
                string output = Host.Console("1\n", () => new LayLockSelectPlugin().Call("LayLockSelect"));

                Assert.Contains("LAYLOCKSELECT: <0>", output);
                Assert.Equal(1, Host.LayLockValue);
                Assert.Equal(2, Host.Selected(doc));
            }
        }

        [Fact]
        public void LayLockSelect_RefusesOutOfRange_ZeroRemovesTheFilter_CancelChangesNothing()
        {
            using (new SavedKey(Registry.CurrentUser, Host.LayLockKey))
            {
                Host.LayLockValue = 1;
                Document doc = Host.OpenDrawing(Drawing);
                ((IExtensionApplication)new LayLockSelectPlugin()).Initialize();
                Assert.Equal(2, Host.Selected(doc));

                // 5 lies outside 0 to 1 and the prompt repeats; 0 is then saved and the filter
                // comes off.
                string output = Host.Console("5\n0\n", () => new LayLockSelectPlugin().Call("LayLockSelect"));
                Assert.Contains("La valeur doit être comprise entre 0 et 1.", output);
                Assert.Equal(0, Host.LayLockValue);
                Assert.Equal(3, Host.Selected(doc));

                // With no input the prompt is cancelled, and both the value and the count stay as
                // they were.
                Host.Console("", () => new LayLockSelectPlugin().Call("LayLockSelect"));
                Assert.Equal(0, Host.LayLockValue);
                Assert.Equal(3, Host.Selected(doc));
            }
        }
    }
}
