/*
 * Lets the user pick the background and crosshair colors for a dark and a light view, each pair
 * shown in a preview box. The constructor loads the saved colors from ColorCommand and copies them
 * into four fields, then fills four combo boxes from them. A change in any combo box updates its
 * field, writes it back to ColorCommand right away (whatever button closes the dialog), and
 * repaints that pair's preview from the fields.
 */
namespace GarbeRel {
    using System;
    using System.Windows.Forms;
    using System.Drawing;

    public partial class ColorsForm : Form {

        /// <summary>
        /// Choices listed in every combo box; InitializeComboBox relies on "Autres couleurs..."
        /// being the ninth and last entry, at index 8.
        /// </summary>
        string[] _colors = {
            "Noir",
            "Rouge",
            "Jaune",
            "Vert",
            "Cyan",
            "Bleu",
            "Magenta",
            "Blanc",
            "Autres couleurs..."
        };

        /// <summary>
        /// Shared by both preview painters, which each set its color before drawing.
        /// </summary>
        private Pen _pen;

        private Color _darkBkgd;
        private Color _darkXhair;
        private Color _lightBkgd;
        private Color _lightXhair;

        public ColorsForm() {
            InitializeComponent();
            ColorCommand.GetSavedColors();
            _pen = new Pen(System.Drawing.Color.Black);
            _darkBkgd = ColorCommand.DarkBkgd;
            _darkXhair = ColorCommand.DarkXhair;
            _lightBkgd = ColorCommand.LightBkgd;
            _lightXhair = ColorCommand.LightXhair;
            InitializeComboBox(cboModelBkgd, _darkBkgd.ToString());
            InitializeComboBox(cboModelXhair, _darkXhair.ToString());
            InitializeComboBox(cboPaperBkgd, _lightBkgd.ToString());
            InitializeComboBox(cboPaperXhair, _lightXhair.ToString());
        }

        private void pctModel_Paint(object sender, PaintEventArgs e) {
            System.Drawing.Color drawBkgd = System.Drawing.Color.FromArgb(
                _darkBkgd.Red, _darkBkgd.Green, _darkBkgd.Blue
            );
            System.Drawing.Color drawXhair = System.Drawing.Color.FromArgb(
                _darkXhair.Red, _darkXhair.Green, _darkXhair.Blue
            );
            _pen.Color = drawXhair;

            // Draws on the 100x80 preview: a vertical line at x=40, a horizontal line at y=50, and
            // a 10x10 square from (35,45) to (45,55) centred where they cross.
            Graphics g = e.Graphics;
            //Clear the toile
            g.Clear(drawBkgd);
            //Draw the small cross
            g.DrawLine(
               _pen, 40, 0, 40, 80
            );
            g.DrawLine(
                _pen, 0, 50, 100, 50
            );
            g.DrawRectangle(
                _pen, 35, 45, 10, 10
            );
        }

        private void pctPaper_Paint(object sender, PaintEventArgs e) {
            System.Drawing.Color drawBkgd = System.Drawing.Color.FromArgb(
                _lightBkgd.Red, _lightBkgd.Green, _lightBkgd.Blue
            );
            System.Drawing.Color drawXhair = System.Drawing.Color.FromArgb(
                _lightXhair.Red, _lightXhair.Green, _lightXhair.Blue
            );
            _pen.Color = drawXhair;

            Graphics g = e.Graphics;
            //Clear the toile
            g.Clear(drawBkgd);
            //Draw the small cross
            g.DrawLine(
               _pen, 40, 0, 40, 80
            );
            g.DrawLine(
                _pen, 0, 50, 100, 50
            );
            g.DrawRectangle(
                _pen, 35, 45, 10, 10
            );
        }

        private void cboModelBkgd_SelectedIndexChanged(object sender, EventArgs e) {
            OnComboBoxSelected(cboModelBkgd, pctModel, ref _darkBkgd);
            ColorCommand.DarkBkgd = _darkBkgd;
        }

        private void cboModelXhair_SelectedIndexChanged(object sender, EventArgs e) {
            OnComboBoxSelected(cboModelXhair, pctModel, ref _darkXhair);
            ColorCommand.DarkXhair = _darkXhair;
        }

        private void cboPaperBkgd_SelectedIndexChanged(object sender, EventArgs e) {
            OnComboBoxSelected(cboPaperBkgd, pctPaper, ref _lightBkgd);
            ColorCommand.LightBkgd = _lightBkgd;
        }

        private void cboPaperXhair_SelectedIndexChanged(object sender, EventArgs e) {
            OnComboBoxSelected(cboPaperXhair, pctPaper, ref _lightXhair);
            ColorCommand.LightXhair = _lightXhair;
        }

        /// <summary>
        /// Expects an empty combo box. A name not in the list goes in at index 8, just before
        /// "Autres couleurs...". Setting SelectedItem raises SelectedIndexChanged, so the handler
        /// already runs during construction.
        /// </summary>
        private void InitializeComboBox(ComboBox cbo, string colName) {
            foreach (string s in _colors) {
                cbo.Items.Add(s);
            }
            if (!cbo.Items.Contains(colName)) {
                cbo.Items.Insert(8, colName);
            }
            cbo.SelectedItem = colName;
        }

        private void OnComboBoxSelected(ComboBox cbo, PictureBox pct, ref Color col) {
            Color newCol;
            if (cbo.SelectedItem.ToString().Equals("Autres couleurs...")) {
                newCol = ColorCommand.GetColor(col);
                // Reselecting the previous name raises SelectedIndexChanged again, which goes
                // through the else branch with that name.
                if (newCol == null) {
                    cbo.SelectedItem = col.ToString();
                } else {
                    if (!cbo.Items.Contains(newCol.ToString())) {
                        // Count - 1 places the new entry just before "Autres couleurs...", as
                        // InitializeComboBox does, so "Autres couleurs..." stays last.
                        cbo.Items.Insert(cbo.Items.Count - 1, newCol.ToString());
                    }
                    // This selection re-enters this method through the else branch, and the
                    // assignment to col on the next line runs after that nested call returns.
                    cbo.SelectedItem = newCol.ToString();
                    col = newCol;
                }
            } else {
                newCol = Color.FromColorName(cbo.SelectedItem.ToString());
                col = newCol; 
            }
            // Forces the preview's Paint handler to redraw with the updated field.
            pct.Invalidate();
        }
    }
}
