/*
 * Exercises the colour commands against the host's display preferences and the DarkLight registry
 * key, through a LISP call, the static SetColors and the private DarkOrLight reached by
 * reflection. Each test seeds the four saved colours with SaveColors or deletes the key, sets the
 * model background, then drives the dialog or console through Ui.Run or Host.Console. It then
 * checks the display, the registry and the LISP result. The SavedKey fields restore both keys when
 * xUnit disposes the instance after each test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Microsoft.Win32;
using Xunit;
using Core = Autodesk.AutoCAD.ApplicationServices.Core;

namespace GarbeRel.Tests
{
    public class ColorsTests : IDisposable
    {
        private const string DarkLightKey = @"Software\FenraVan\LanlaVan\DarkLight";
        private readonly SavedKey _darkLight = new SavedKey(Registry.CurrentUser, DarkLightKey);
        private readonly SavedKey _environment = new SavedKey(Registry.CurrentUser, @"Software\CadHostStandIn\Environment");
        private readonly dynamic _display = Host.Preferences.Display;

        public void Dispose()
        {
            _darkLight.Dispose();
            _environment.Dispose();
        }

        /// <summary>
        /// Writes the dark and light sets as DWORD values, creating the key if absent, so a test
        /// starts from a known choice.
        /// </summary>
        private static void SaveColors(int darkBackground, int darkXhair, int lightBackground, int lightXhair)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(DarkLightKey))
            {
                key.SetValue("DarkBackground", darkBackground);
                key.SetValue("DarkXhair", darkXhair);
                key.SetValue("LightBackground", lightBackground);
                key.SetValue("LightXhair", lightXhair);
            }
        }

        [Fact]
        public void SetBackgroundAndXhairColors_SavesTheChoiceAndAppliesTheNearestSet()
        {
            // With no saved choice, 0x101010 comes out nearest the dark set, so the model
            // background opens on Noir.
            Registry.CurrentUser.DeleteSubKeyTree(DarkLightKey, false);
            _display.GraphicsWinModelBackgrndColor = 0x101010u;
            ResultBuffer result = null;

            Ui.Run(() => result = Core.Application.Invoke(new ResultBuffer(new TypedValue(5005, "gc-SetBackgroundAndXhairColors"))), dialog =>
            {
                Assert.Equal("Noir", dialog.Find<ComboBox>("cboModelBkgd").SelectedItem);
                Assert.Equal("Blanc", dialog.Find<ComboBox>("cboPaperBkgd").SelectedItem);
                // Only the dark crosshair changes: Jaune is saved as 0x00FFFF and applied, while
                // the background takes the dark set's 0.
                dialog.Find<ComboBox>("cboModelXhair").SelectedItem = "Jaune";
                dialog.Press("OK");
            });

            Assert.Equal((int)LispDataType.T_atom, result.AsArray()[0].TypeCode);
            Assert.Equal(0x00FFFF, Registry.CurrentUser.OpenSubKey(DarkLightKey).GetValue("DarkXhair"));
            Assert.Equal(0u, (uint)_display.GraphicsWinModelBackgrndColor);
            Assert.Equal(0x00FFFFu, (uint)_display.ModelCrosshairColor);
            // The environment value holds the same crosshair as a decimal string: 0x00FFFF is
            // 65535.
            Assert.Equal("65535", Registry.CurrentUser.OpenSubKey(@"Software\CadHostStandIn\Environment").GetValue("2D Model viewport control color"));
        }

        [Fact]
        public void SetColors_TieGoesToTheLightSet_CancelSavesAndAppliesNothing()
        {
            // The dark background 0 and the light background 0x40 are each 0x20 away from the
            // current 0x20, and the tie picks the light set with its crosshair 0.
            SaveColors(0, 0xFFFFFF, 0x40, 0);
            _display.GraphicsWinModelBackgrndColor = 0x20u;
            Ui.Run(ColorCommand.SetColors, dialog => dialog.Press("OK"));
            Assert.Equal(0x40u, (uint)_display.GraphicsWinModelBackgrndColor);
            Assert.Equal(0u, (uint)_display.ModelCrosshairColor);

            _display.GraphicsWinModelBackgrndColor = 0x20u;
            Ui.Run(ColorCommand.SetColors, dialog =>
            {
                // Cancel after choosing Rouge leaves both the display and the saved DarkBackground
                // untouched.
                dialog.Find<ComboBox>("cboModelBkgd").SelectedItem = "Rouge";
                dialog.Press("Annuler");
            });
            Assert.Equal(0x20u, (uint)_display.GraphicsWinModelBackgrndColor);
            Assert.Equal(0, Registry.CurrentUser.OpenSubKey(DarkLightKey).GetValue("DarkBackground"));
        }

        [Fact]
        public void OtherColour_IsAddedJustBeforeAutresCouleurs()
        {
            SaveColors(0, 0xFFFFFF, 0xFFFFFF, 0);
            // The second step handles the picker that opens while the first step is still inside
            // the SelectedItem assignment; the first step resumes once the picker closes.
            Ui.Run(ColorCommand.SetColors,
                dialog =>
                {
                    var paper = dialog.Find<ComboBox>("cboPaperBkgd");
                    paper.SelectedItem = "Autres couleurs...";
                    // After the first seven entries come Blanc, the picked colour as
                    // red,green,blue and then the Autres couleurs entry.
                    Assert.Equal(new[] { "Blanc", "12,34,56", "Autres couleurs..." }, paper.Items.Cast<string>().Skip(7));
                    Assert.Equal("12,34,56", paper.SelectedItem);
                    dialog.Press("Annuler");
                },
                picker =>
                {
                    picker.Controls.OfType<Panel>().Last().BackColor = System.Drawing.Color.FromArgb(12, 34, 56);
                    picker.Press("OK");
                });
        }

        [Fact]
        public void DarkLight_SwitchesBetweenTheSavedSets()
        {
            // The dark set is black with a white crosshair and the light set the reverse; a
            // background of 0 matches dark, so the first call switches to light and the second
            // back.
            SaveColors(0, 0xFFFFFF, 0xFFFFFF, 0);
            var command = new ColorCommand();
            _display.GraphicsWinModelBackgrndColor = 0u;

            command.Call("DarkOrLight");
            Assert.Equal(0xFFFFFFu, (uint)_display.GraphicsWinModelBackgrndColor);
            Assert.Equal(0u, (uint)_display.ModelCrosshairColor);

            command.Call("DarkOrLight");
            Assert.Equal(0u, (uint)_display.GraphicsWinModelBackgrndColor);
            Assert.Equal(0xFFFFFFu, (uint)_display.ModelCrosshairColor);
        }

        [Fact]
        public void DarkLight_OtherBackgroundAsksClairOuFonce_CancelChangesNothing()
        {
            SaveColors(0, 0xFFFFFF, 0xFFFFFF, 0);
            var command = new ColorCommand();
            // 0x123456 matches neither saved background, so the command prompts: x is refused and
            // c then applies the light set's white background.
            _display.GraphicsWinModelBackgrndColor = 0x123456u;

            string output = Host.Console("x\nc\n", () => command.Call("DarkOrLight"));
            Assert.Contains("Option de mot-clé non valide.", output);
            Assert.Equal(0xFFFFFFu, (uint)_display.GraphicsWinModelBackgrndColor);

            _display.GraphicsWinModelBackgrndColor = 0x123456u;
            // Empty input ends the prompt without a choice, and the background stays 0x123456.
            Host.Console("", () => command.Call("DarkOrLight"));
            Assert.Equal(0x123456u, (uint)_display.GraphicsWinModelBackgrndColor);
        }
    }
}
