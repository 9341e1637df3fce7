/*
 * Toggles the drawing area's model background and crosshair between a saved dark pair and a saved
 * light pair, and lets the user edit those pairs. The four colors live in static fields as both
 * Color objects and OLE numbers, and are persisted under one current-user registry key. The
 * constructor loads them and checks the host version. The command and Lisp entry points then read
 * the current background from the host's display preferences and write back the background and
 * crosshair. On hosts that support it, they also write the viewport control color.
 */
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Core = Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Microsoft.Win32;
using static Autodesk.AutoCAD.ApplicationServices.PInvoke;
using Colors = Autodesk.AutoCAD.Colors;
using Windows = Autodesk.AutoCAD.Windows;
using static Autodesk.AutoCAD.ApplicationServices.Application;
using DBServices = Autodesk.AutoCAD.DatabaseServices;

namespace GarbeRel
{
    public class ColorCommand
    {
        /// <summary>
        /// OLE color numbers compared against and written to the host preferences; each property
        /// setter below keeps its number in step with its Color.
        /// </summary>
        private static uint _dbg, _dxh, _lbg, _lxh;
        private static Color _darkBkgd, _darkXhair, _lightBkgd, _lightXhair;
        /// <summary>
        /// True when the host version is major 18 with minor above 1, or any later major; only then
        /// is the viewport control color environment value written.
        /// </summary>
        private static bool _hasVpControl;
        public static Color DarkBkgd
        {
            get {return _darkBkgd;}
            set
            {
                _darkBkgd = value;
                _dbg = _darkBkgd.ToOleColor();
            }
        }
        public static Color DarkXhair
        {
            get {return _darkXhair;}
            set
            {
                _darkXhair = value;
                _dxh = DarkXhair.ToOleColor();
            }
        }
        public static Color LightBkgd
        {
            get {return _lightBkgd;}
            set
            {
                _lightBkgd = value;
                _lbg = _lightBkgd.ToOleColor();
            }
        }
        public static Color LightXhair
        {
            get {return _lightXhair;}
            set
            {
                _lightXhair = value;
                _lxh = _lightXhair.ToOleColor();
            }
        }
        /// <summary>
        /// Each instance reloads the static colors from the registry, so the fields reflect what
        /// was last saved.
        /// </summary>
        public ColorCommand()
        {
            var version = Core.Application.Version;
            _hasVpControl = (version.Major == 18 && version.Minor > 1) || version.Major > 18;
            GetSavedColors();
        }
        [CommandMethod("Cn_Colors")]
        public void CnColors()
        {
            if (LayLockSelectPlugin.IsActivated())
                SetColors();
        }
        [CommandMethod("Cn_DarkLight")]
        public void DarkLight()
        {
            if (LayLockSelectPlugin.IsActivated())
                DarkOrLight();
        }
        /// <summary>
        /// An exact match on the dark background switches to light, and an exact match on the light
        /// background switches to dark. Any other background, such as one set by hand, falls
        /// through to a keyword prompt. Cancelling that prompt leaves everything unchanged.
        /// </summary>
        private void DarkOrLight()
        {
            dynamic acApp = AcadApplication;
            var preferences = acApp.Preferences.Display;
            var modelBackgroundColor = (uint)preferences.GraphicsWinModelBackgrndColor;
            if (modelBackgroundColor == _dbg)
            {
                preferences.GraphicsWinModelBackgrndColor = _lbg;
                preferences.ModelCrosshairColor = _lxh;
                // The crosshair's OLE number is stored as a decimal string, e.g. 0xffffff becomes
                // "16777215".
                if (_hasVpControl) SetEnv("2D Model viewport control color", _lxh.ToString());
            }
            else if (modelBackgroundColor == _lbg)
            {
                preferences.GraphicsWinModelBackgrndColor = _dbg;
                preferences.ModelCrosshairColor = _dxh;
                if (_hasVpControl) SetEnv("2D Model viewport control color", _dxh.ToString());
            }
            else
            {
                Editor ed = Core.Application.DocumentManager.MdiActiveDocument.Editor;
                var pKeyOpts = new PromptKeywordOptions("\nClair ou foncé [Clair/Foncé]: ", "Clair Foncé");
                PromptResult pKeyRes = ed.GetKeywords(pKeyOpts);
                if (pKeyRes.Status != PromptStatus.OK) return;
                // "Clair" applies the light pair; the other keyword applies the dark pair.
                if (pKeyRes.StringResult == "Clair")
                {
                    preferences.GraphicsWinModelBackgrndColor = _lbg;
                    preferences.ModelCrosshairColor = _lxh;
                    if (_hasVpControl) SetEnv("2D Model viewport control color", _lxh.ToString());
                }
                else
                {
                    preferences.GraphicsWinModelBackgrndColor = _dbg;
                    preferences.ModelCrosshairColor = _dxh;
                    if (_hasVpControl) SetEnv("2D Model viewport control color", _dxh.ToString());
                }
            }
        }
        /// <summary>
        /// Returns T when the dialog ran without throwing (OK or cancel), and nil if any exception
        /// escaped.
        /// </summary>
        [LispFunction("gc-SetBackgroundAndXhairColors")]
        public DBServices.TypedValue SetBackgroundAndXhairColors(DBServices.ResultBuffer resbuf)
        {
            try
            {
                SetColors();
                return new DBServices.TypedValue((int)DBServices.LispDataType.T_atom);
                    
            }
            catch (System.Exception)
            {
                return new DBServices.TypedValue((int)DBServices.LispDataType.Nil);
            }
        }
        /// <summary>
        /// Nothing changes unless the dialog returns OK. The new colors are saved first, then the
        /// pair whose background is numerically nearer the current one is applied.
        /// </summary>
        public static void SetColors()
        {
            if (ShowModalDialog(new ColorsForm()).Equals(DialogResult.OK))
            {
                SaveColors();
                dynamic acApp = AcadApplication;
                var preferences = acApp.Preferences.Display;
                var modelBackgroundColor = (uint)preferences.GraphicsWinModelBackgrndColor;
                // Raw OLE numbers are compared after widening to long, so the subtraction cannot
                // wrap. With a current background of 0x202020, dark of 0 and light of 0xffffff,
                // the distances are 2105376 against 14671839, so the dark pair is kept.
                if (Math.Abs((long)modelBackgroundColor - _dbg) < Math.Abs((long)modelBackgroundColor - _lbg))
                {
                    preferences.GraphicsWinModelBackgrndColor = _dbg;
                    preferences.ModelCrosshairColor = _dxh;
                    if (_hasVpControl) SetEnv("2D Model viewport control color", _dxh.ToString());
                }
                else
                {
                    preferences.GraphicsWinModelBackgrndColor = _lbg;
                    preferences.ModelCrosshairColor = _lxh;
                    if (_hasVpControl) SetEnv("2D Model viewport control color", _lxh.ToString());
                }
            }
        }
        /// <summary>
        /// Returns null when the user cancels, so callers must check before using the result.
        /// </summary>
        internal static Color GetColor(Color initColor)
        {
            var colorDialog = new Windows.ColorDialog
            {
                IncludeByBlockByLayer = false,
                Color = Colors.Color.FromRgb(initColor.Red, initColor.Green, initColor.Blue)
            };
            return colorDialog.ShowDialog().Equals(DialogResult.OK) ?
                new Color(colorDialog.Color.ColorValue.R, colorDialog.Color.ColorValue.G, colorDialog.Color.ColorValue.B) :
                null;
        }
        internal static void GetSavedColors()
        {
            var keyDnL = Registry.CurrentUser.OpenSubKey(@"Software\FenraVan\LanlaVan\DarkLight");
            // On first run the key is created and filled with defaults: black dark background with
            // white crosshair, and white light background with black crosshair.
            if (keyDnL == null)
                using (var key = Registry.CurrentUser.CreateSubKey(@"Software\FenraVan\LanlaVan\DarkLight"))
                {
                    _dbg = _lxh = 0u;
                    _dxh = _lbg = 0xffffffu;
                    SaveColors();
                }
            else
            {
                // Missing values fall back to the same defaults used when the key is absent.
                _dbg = Convert.ToUInt32(keyDnL.GetValue("DarkBackground", 0));
                _dxh = Convert.ToUInt32(keyDnL.GetValue("DarkXhair", 0xffffff));
                _lbg = Convert.ToUInt32(keyDnL.GetValue("LightBackground", 0xffffff));
                _lxh = Convert.ToUInt32(keyDnL.GetValue("LightXhair", 0));
                keyDnL.Close();
            }
            // The Color fields are rebuilt from the numbers here because the numbers were assigned
            // directly, bypassing the property setters.
            _darkBkgd = Color.FromOleColorNumber(_dbg);
            _darkXhair = Color.FromOleColorNumber(_dxh);
            _lightBkgd = Color.FromOleColorNumber(_lbg);
            _lightXhair = Color.FromOleColorNumber(_lxh);
        }
        /// <summary>
        /// Writes all four numbers as DWORDs, creating the key if needed.
        /// </summary>
        static void SaveColors()
        {
            using (var keyDnL = Registry.CurrentUser.CreateSubKey(@"Software\FenraVan\LanlaVan\DarkLight"))
            {
                keyDnL.SetValue("DarkBackground", _dbg, RegistryValueKind.DWord);
                keyDnL.SetValue("DarkXhair", _dxh, RegistryValueKind.DWord);
                keyDnL.SetValue("LightBackground", _lbg, RegistryValueKind.DWord);
                keyDnL.SetValue("LightXhair", _lxh, RegistryValueKind.DWord);
            }
        }
    }
}
