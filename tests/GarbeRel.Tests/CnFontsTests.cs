using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Microsoft.Win32;
using Xunit;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace GarbeRel.Tests
{
    /// <summary>The font registry belongs to the Windows host: each test writes the entries it reads.</summary>
    public class CnFontsTests : IDisposable
    {
        private const string TrueTypeKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts";
        private const string ShellFoldersKey = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders";
        /// <summary>
        /// Field initializers run before the constructor body, so both SavedKey objects are built
        /// before the entries below are written.
        /// </summary>
        private readonly SavedKey _trueType = new SavedKey(Registry.LocalMachine, TrueTypeKey);
        private readonly SavedKey _shellFolders = new SavedKey(Registry.CurrentUser, ShellFoldersKey);

        public CnFontsTests()
        {
            using (RegistryKey shellFolders = Registry.CurrentUser.CreateSubKey(ShellFoldersKey))
                shellFolders.SetValue("Fonts", "/win/fonts");
            using (RegistryKey fonts = Registry.LocalMachine.CreateSubKey(TrueTypeKey))
            {
                fonts.SetValue("arial narrow (TrueType)", "ARIALN.TTF");
                fonts.SetValue("ISOCPEUR (TrueType)", "isocpeur.ttf");
                // A font that is not TrueType; the expected list in the first test leaves it out.
                fonts.SetValue("Modern (Plotter)", "modern.fon");
            }
        }

        public void Dispose()
        {
            _trueType.Dispose();
            _shellFolders.Dispose();
        }

        [Fact]
        public void CnFont_ImportsMissingStylesListsFontsAndWritesTheChoice()
        {
            Host.OpenDrawing("STYLE;Standard;txt.shx;", "STYLE;Cn_Tableau;Romans.shx;");
            string output = null;

            Ui.Run(() => output = Host.Console("", () => Application.ShowModalDialog(new CnFonts())), dialog =>
            {
                var tableau = dialog.Find<ComboBox>("cbxCn_Tableau");
                // The list is sorted: TrueType names are title-cased through ToTitle, so "arial
                // narrow" gives "Arial Narrow" while "ISOCPEUR" stays, and shape font names come
                // with their first letter capitalised.
                Assert.Equal(new[] { "Arial Narrow", "ISOCPEUR", "Isocpeur.shx", "Romans.shx", "Txt.shx" }, tableau.Items.Cast<string>());
                Assert.Equal("Romans.shx", tableau.SelectedItem);
                Assert.Equal("ISOCPEUR", dialog.Find<ComboBox>("cbxCn_BLOCS_ELE").SelectedItem);
                Assert.Equal("Arial Narrow", dialog.Find<ComboBox>("cbxCn_Légende").SelectedItem);
                // Until OK is pressed, the style still keeps the file name the drawing gave it.
                Assert.Equal("Romans.shx", Host.Style("Cn_Tableau").FileName);
                dialog.Find<ComboBox>("cbxCn_Cotation").SelectedItem = "Txt.shx";
                dialog.Press("OK");
            });

            // A TrueType choice is written as the Fonts shell folder joined with the registry's
            // file name, so "/win/fonts" and "isocpeur.ttf" give "/win/fonts\isocpeur.ttf".
            Assert.Equal("/win/fonts\\isocpeur.ttf", Host.Style("Cn_BLOCS_ELE").FileName);
            Assert.Equal("/win/fonts\\ARIALN.TTF", Host.Style("CN_BLOCS_ARCHI").FileName);
            Assert.EndsWith("txt.shx", Host.Style("Cn_Cotation").FileName);
            Assert.EndsWith("romans.shx", Host.Style("Cn_Tableau").FileName);
            Assert.Contains("Régénération du dessin.", output);
        }

        [Fact]
        public void CnFont_PreselectsShapeFontsWhateverTheirCaseOrPath_ElseAListedDefault()
        {
            using (RegistryKey fonts = Registry.LocalMachine.CreateSubKey(TrueTypeKey))
                fonts.DeleteValue("ISOCPEUR (TrueType)");
            // gothic.shx is not in the list, so Cn_BLOCS_ELE falls back to Isocpeur.shx, while the
            // other two match listed names despite their case and the full path.
            Host.OpenDrawing("STYLE;Cn_BLOCS_ELE;gothic.shx;", "STYLE;Cn_Tableau;romans.shx;", @"STYLE;Cn_Cotation;C:\Autodesk\Fonts\txt.shx;");

            Ui.Run(() => Application.ShowModalDialog(new CnFonts()), dialog =>
            {
                Assert.Equal("Isocpeur.shx", dialog.Find<ComboBox>("cbxCn_BLOCS_ELE").SelectedItem);
                Assert.Equal("Romans.shx", dialog.Find<ComboBox>("cbxCn_Tableau").SelectedItem);
                Assert.Equal("Txt.shx", dialog.Find<ComboBox>("cbxCn_Cotation").SelectedItem);
                dialog.Press("OK");
            });

            Assert.EndsWith("isocpeur.shx", Host.Style("Cn_BLOCS_ELE").FileName);
            Assert.EndsWith("romans.shx", Host.Style("Cn_Tableau").FileName);
        }

        [Fact]
        public void CnFont_WithoutTheTemplate_AlertsAndStillOpens()
        {
            string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Support", "Styles_Texte_LanlaVan.dwg");
            // The template is moved aside and restored in finally, so a failed assert still puts
            // it back for the other tests.
            File.Move(template, template + ".absent");
            try
            {
                Host.OpenDrawing("STYLE;Standard;txt.shx;");
                Ui.Run(() => Application.ShowModalDialog(new CnFonts()),
                    alert =>
                    {
                        Assert.Equal("Le fichier 'Styles_Texte_LanlaVan.dwg' est introuvable.", alert.Field("msgbox_text"));
                        alert.Press("OK");
                    },
                    dialog =>
                    {
                        Assert.Equal("Arial Narrow", dialog.Find<ComboBox>("cbxCn_Tableau").SelectedItem);
                        dialog.Press("Annuler");
                    });
                var styles = (TextStyleTable)HostApplicationServices.WorkingDatabase.TextStyleTableId.GetObject(OpenMode.ForRead);
                // After the missing template and Annuler, the drawing has no Cn_Tableau style.
                Assert.False(styles.Has("Cn_Tableau"));
            }
            finally
            {
                File.Move(template + ".absent", template);
            }
        }
    }
}
