/*
 * Drives the CnSettingsDlg dialog and the MdiTabAlert LISP function through Ui.Run. Ticking
 * chkLayLock writes the LayLockSelect value and refilters the open drawing before the dialog
 * closes. A button that opens a modal window blocks inside Press, so later Ui.Run steps handle
 * those windows in the order they appear. Further tests check how the QNEW template preference
 * follows the file dialog's result, and what the alert shows and returns.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Microsoft.Win32;
using Xunit;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using Core = Autodesk.AutoCAD.ApplicationServices.Core;

namespace GarbeRel.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void CnSettings_CheckboxWritesTheValueAndTogglesTheFilter()
        {
            using (new SavedKey(Registry.CurrentUser, Host.LayLockKey))
            {
                Host.LayLockValue = 0;
                // Two entities, one on Murs, whose layer carries 1, so the count is 2 unfiltered
                // and 1 filtered.
                Document doc = Host.OpenDrawing("LAYER;0;0", "LAYER;Murs;1", "ENTITY;Murs", "ENTITY;0");

                Ui.Run(() => Application.ShowModalDialog(new CnSettingsDlg()), dialog =>
                {
                    var check = dialog.Find<CheckBox>("chkLayLock");
                    Assert.False(check.Checked);
                    // Each change of the box is written and applied at once, while the dialog
                    // stays open.
                    check.Checked = true;
                    Assert.Equal(1, Host.LayLockValue);
                    Assert.Equal(1, Host.Selected(doc));
                    check.Checked = false;
                    Assert.Equal(0, Host.LayLockValue);
                    Assert.Equal(2, Host.Selected(doc));
                    dialog.Press("Fermer");
                });
            }
        }

        [Fact]
        public void CnSettings_ButtonsHandOnToTheirJobs()
        {
            using (new SavedKey(Registry.CurrentUser, Host.LayLockKey))
            using (new SavedKey(Registry.CurrentUser, @"Software\FenraVan\LanlaVan\DarkLight"))
            {
                Host.LayLockValue = 0;
                string output = null;
                Ui.Run(() => output = Host.Console("", () => Application.ShowModalDialog(new CnSettingsDlg())),
                    dialog =>
                    {
                        dialog.Press("CNUNITS");
                        dialog.Press("CNPATHES");
                        dialog.Press("CNFONT");
                        // CNCOLORS opens the colours form and CNQNEW the template file dialog; the
                        // next two steps close them while this step waits inside Press.
                        dialog.Press("CNCOLORS");
                        dialog.Press("CNQNEW");
                        dialog.Press("Fermer");
                    },
                    colors => { Assert.IsType<ColorsForm>(colors); colors.Press("Annuler"); },
                    files => { Assert.Equal("Fichier de gabarit pour RAPNOUV", files.Text); files.Press("Cancel"); });

                // The other buttons call LISP functions this host does not define, and their
                // errors reach the captured console.
                Assert.Contains("; erreur: no function definition: C:SCLEDIT", output);
                Assert.Contains("; erreur: no function definition: C:CNPATHES", output);
                Assert.Contains("; erreur: no function definition: GC:VALIDAPP", output);
            }
        }

        [Fact]
        public void CnQnew_OkStoresTheChosenTemplate_CancelKeepsTheOldOne()
        {
            dynamic files = Host.Preferences.Files;
            string chosen = Path.Combine(Path.GetTempPath(), "Gabarit.dwt");
            // An empty file at the chosen path gives the dialog an existing file to accept.
            File.WriteAllText(chosen, "");
            files.QNewTemplateFile = "/nowhere/Ancien.dwt";
            using (var settings = new CnSettingsDlg())
            {
                Ui.Run(() => settings.Call("CnQnew"), dialog =>
                {
                    // The file name box is found by its text, the current template path the dialog
                    // starts from.
                    ComboBox name = dialog.Controls.OfType<ComboBox>().Single(c => c.Text == "/nowhere/Ancien.dwt");
                    name.Text = chosen;
                    dialog.Press("Open");
                });
                Assert.Equal(chosen, (string)files.QNewTemplateFile);
                // Open stores the path and leaves the settings dialog hidden.
                Assert.False(settings.Visible);

                // Cancel keeps the path chosen above.
                Ui.Run(() => settings.Call("CnQnew"), dialog => dialog.Press("Cancel"));
                Assert.Equal(chosen, (string)files.QNewTemplateFile);
            }
        }

        [Fact]
        public void MdiTabAlert_ShowsBothLinksAndReturnsNil()
        {
            ResultBuffer result = null;
            Ui.Run(() => result = Core.Application.Invoke(new ResultBuffer(new TypedValue(5005, "MdiTabAlert"))), alert =>
            {
                var label = alert.Find<LinkLabel>("linkLabel");
                // Each link's text is cut from the label text by its start and length.
                Assert.Equal(new[] { "Drawing Tabs", "Exchange Apps" }, label.Links.Cast<LinkLabel.Link>().Select(l => label.Text.Substring(l.Start, l.Length)));
                Assert.Contains("Drawing-Tabs", (string)label.Links[0].LinkData);
                Assert.EndsWith("/2013/en/Home/Index", (string)label.Links[1].LinkData);
                alert.Press("OK");
            });
            // Once the alert is closed, the function returns nil.
            Assert.Equal((int)LispDataType.Nil, result.AsArray()[0].TypeCode);
        }
    }
}
