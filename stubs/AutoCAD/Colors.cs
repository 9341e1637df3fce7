// Stand-in for the CAD host's managed API (Colors, Windows): a colour and the colour dialog,
// shown here through Windows Forms' own ColorDialog.
using System.Windows.Forms;

namespace Autodesk.AutoCAD.Colors
{
    public class Color
    {
        private Color(System.Drawing.Color value) { ColorValue = value; }

        public static Color FromRgb(byte red, byte green, byte blue)
        {
            return new Color(System.Drawing.Color.FromArgb(red, green, blue));
        }

        public System.Drawing.Color ColorValue { get; }
    }
}

namespace Autodesk.AutoCAD.Windows
{
    public class ColorDialog
    {
        // The Windows Forms dialog offers no ByBlock or ByLayer choice, so this is only kept.
        public bool IncludeByBlockByLayer { get; set; }
        public Colors.Color Color { get; set; }

        public DialogResult ShowDialog()
        {
            using (var dialog = new System.Windows.Forms.ColorDialog { Color = Color.ColorValue, FullOpen = true })
            {
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                    Color = Colors.Color.FromRgb(dialog.Color.R, dialog.Color.G, dialog.Color.B);
                return result;
            }
        }
    }
}
