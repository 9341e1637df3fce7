/*
 * Lets the user pick a font for each of eight named text styles in the working AutoCAD drawing.
 * The constructor first builds a sorted map from display name to font file path. The map holds the
 * .shx files in AutoCAD's Fonts folder and the TrueType fonts listed in the registry. The
 * constructor then copies any of the eight styles the drawing lacks from a template drawing found
 * on the search path. Each combo box is filled with the map's keys and preselects the style's
 * current font, and OK writes the chosen file paths back into the styles and regenerates the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;

using Microsoft.Win32;

namespace GarbeRel
{
    /// <summary>
    /// Modal dialog form whose OK and Cancel buttons carry DialogResult values, so either one
    /// closes it when it is shown with ShowDialog.
    /// </summary>
    public class CnFonts : Form
    {

        /// <summary>
        /// Display name of each font mapped to the full path of its file. GetFonts fills it once in
        /// the constructor, and btnOK_Click reads it to turn a combo box choice back into a path.
        /// </summary>
        private SortedList<string, string> _fonts;

        private System.ComponentModel.IContainer components;
        private Button btnOK;
        private Button btnCancel;
        private Label lblBlkEle;
        private ComboBox cbxCn_BLOCS_ELE;
        private ComboBox cbxCn_BLOCS_CVS;
        private Label lblBlkCvs;
        private ComboBox cbxCN_BLOCS_ARCHI;
        private Label lblBlkArchi;
        private ComboBox cbxCn_Annotation;
        private Label lblAnnot;
        private ComboBox cbxCn_Cotation;
        private Label lblDim;
        private ComboBox cbxCn_Tableau;
        private Label lblTable;
        private ComboBox cbxCn_Légende;
        private Label lblLeg;
        private ComboBox cbxCn_Etiquettes;
        private Label lblStamp;

        /// <summary>
        /// Order matters here: the font map must exist before the boxes are filled, and missing
        /// styles are imported before any box looks up its style, so an imported style shows its
        /// own font rather than the fallback.
        /// </summary>
        public CnFonts()
        {
            InitializeComponent();

            _fonts = GetFonts();

            var db = HostApplicationServices.WorkingDatabase;

            var cnStyles = new List<string>(8)
            {
                "Cn_BLOCS_ELE",
                "Cn_BLOCS_CVS",
                "Cn_BLOCS_ARCHI",
                "Cn_Annotation",
                "Cn_Cotation",
                "Cn_Tableau",
                "Cn_Légende",
                "Cn_Etiquettes",
            };

            using (var t = db.TransactionManager.StartTransaction())
            {
                var tst = (TextStyleTable)db.TextStyleTableId.GetObject(OpenMode.ForRead);

                // Keeps only the names the drawing lacks. i advances only when nothing is removed,
                // because RemoveAt shifts the next name into slot i.
                for (int i = 0; i < cnStyles.Count; )
                {
                    if (tst.Has(cnStyles[i]))
                        cnStyles.RemoveAt(i);
                    else
                        ++i;
                }

                // When all eight styles already exist, the template drawing is never opened.
                if (cnStyles.Count > 0)
                    ImportCnStyles(db, cnStyles);

                foreach (Control c in Controls)
                {
                    if (c is ComboBox)
                    {
                        ComboBox cbx = c as ComboBox;
                        // Every box gets the same full key list, in the map's sorted order.
                        cbx.Items.AddRange(_fonts.Keys.ToArray());

                        if (cbx.Name == "cbxCn_BLOCS_ELE")
                        {
                            if (tst.Has("Cn_BLOCS_ELE"))
                            {
                                var tstr = (TextStyleTableRecord)tst["Cn_BLOCS_ELE"].GetObject(OpenMode.ForRead);

                                // Shape-font styles are matched by file name, whatever its case or
                                // folder, and TrueType styles by typeface. If the value is not a
                                // key, the default below, the key of isocpeur.shx, is selected
                                // instead.
                                string name2Set = tstr.FileName.EndsWith(".shx", StringComparison.OrdinalIgnoreCase) ? Path.GetFileName(tstr.FileName) : tstr.Font.TypeFace;
                                name2Set = _fonts.Keys.FirstOrDefault(k => string.Equals(k, name2Set, StringComparison.OrdinalIgnoreCase)) ?? name2Set;

                                // Thanks to the match step above, a style stored as ROMANS.SHX
                                // selects a key that differs from it only in case. A name with no
                                // matching key fails Contains and takes the fallback.
                                if (cbx.Items.Contains(name2Set))
                                    cbx.SelectedItem = name2Set;
                                else
                                    cbx.SelectedItem = "Isocpeur.shx";
                            }
                            else
                                cbx.SelectedItem = "Isocpeur.shx";
                        }
                        else
                        {// si la police n'existe pas au moment de l'ouverture de la boite de dialogue
                            // on selectionne "Arial Narrow"
                            string cnStyle = cbx.Name.Substring(3);
                            // cnStyle is the box name without its three-character "cbx" prefix, so
                            // "cbxCn_Tableau" looks up the style "Cn_Tableau". A box's Name must
                            // therefore be "cbx" followed by its style name.
                            if (tst.Has(cnStyle))
                            {
                                var tstr = (TextStyleTableRecord)tst[cnStyle].GetObject(OpenMode.ForRead);
                                string name2Set = tstr.FileName.EndsWith(".shx", StringComparison.OrdinalIgnoreCase) ? Path.GetFileName(tstr.FileName) : tstr.Font.TypeFace;
                                name2Set = _fonts.Keys.FirstOrDefault(k => string.Equals(k, name2Set, StringComparison.OrdinalIgnoreCase)) ?? name2Set;

                                if (cbx.Items.Contains(name2Set))
                                    cbx.SelectedItem = name2Set;
                                else
                                    cbx.SelectedItem = "Arial Narrow";
                            }
                            else
                                cbx.SelectedItem = "Arial Narrow";
                        }
                    }
                }

                t.Commit();
            }
        }

        /// <summary>
        /// Copies the requested text styles from the template drawing into db's text style table.
        /// The template is read into a side database with no document. Only names the template
        /// actually defines are cloned, and names it lacks are passed over without notice.
        /// </summary>
        private void ImportCnStyles(Autodesk.AutoCAD.DatabaseServices.Database db, List<string> cnStyles)
        {
            using (var fileDb = new Autodesk.AutoCAD.DatabaseServices.Database(false, true))
            {
                ObjectIdCollection oidCollection = new ObjectIdCollection();
                // Any exception from the search, the read or the clone ends in the same alert, and
                // the method then returns without copying anything.
                try
                {
                    // FindFile looks for the template drawing on AutoCAD's search paths, relative
                    // to db.
                    string dwgPath = HostApplicationServices.Current.FindFile("Styles_Texte_LanlaVan.dwg", db, FindFileHint.Default);
                    fileDb.ReadDwgFile(dwgPath, FileShare.Read, false, string.Empty);

                    using (fileDb.TransactionManager.StartTransaction())
                    {
                        var tst = (TextStyleTable)fileDb.TextStyleTableId.GetObject(OpenMode.ForRead);

                        foreach (var cnStyle in cnStyles)
                        {
                            if (tst.Has(cnStyle))
                                oidCollection.Add(tst[cnStyle]);
                        }
                    }

                    // Ignore keeps a same-named record already in db instead of replacing it. The
                    // caller passes only names the drawing lacks.
                    const DuplicateRecordCloning DUPREC = DuplicateRecordCloning.Ignore;
                    IdMapping ids = new IdMapping();
                    fileDb.WblockCloneObjects(oidCollection, db.TextStyleTableId, ids, DUPREC, false);
                    return;
                }
                catch
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog("Le fichier 'Styles_Texte_LanlaVan.dwg' est introuvable.");
                    return;
                }
            }
        }

        /// <summary>
        /// Returns a map from display name to full font file path. SHX keys end in ".shx" and
        /// TrueType keys do not, which keeps a shape font and a TrueType font of the same name
        /// apart.
        /// </summary>
        private SortedList<string, string> GetFonts()
        {
            var fonts = new SortedList<string, string>();

            // Get the folder where AutoCAD is installed from acad.exe path
            string sPath = HostApplicationServices.Current.FindFile("acad.exe", HostApplicationServices.WorkingDatabase, FindFileHint.Default);
            // Only the top level of that Fonts folder is scanned for .shx files.
            sPath = Path.GetDirectoryName(sPath) + "\\Fonts";

            // Add list of .shx files
            foreach (string fileName in Directory.GetFiles(sPath, "*.shx"))
            {
                // The key is the ToTitle form of the file's base name plus ".shx", and the value
                // is the file's full path as returned by GetFiles.
                fonts.Add(Path.GetFileNameWithoutExtension(fileName).ToTitle() + ".shx", fileName);
            }

            // Get Windows Fonts folder for current user
            var rk = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders");
            // This is the per-user fonts folder. Every TrueType value built below joins this
            // folder with the file name stored in the registry.
            sPath = (string)rk.GetValue("Fonts");// gets font path for current user
            rk.Close();


            // Get all the True Type fonts for every user on this machine
            rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts");
            foreach (string valueName in rk.GetValueNames())
            {
                // Skip any font that is not a TrueType font
                if (!valueName.EndsWith(" (TrueType)"))
                    continue;

                // 11 is the length of " (TrueType)", so "Arial Narrow (TrueType)" becomes "Arial
                // Narrow" before ToTitle.
                var fontKey = valueName.Substring(0, valueName.Length - 11).ToTitle();
                if (!fonts.ContainsKey(fontKey + ".shx"))// we add shx to avoid conflict (ISOCPEUR or Arial Narrow for instance)
                    fonts.Add(fontKey, string.Format("{0}\\{1}", sPath, rk.GetValue(valueName)));
            }
            rk.Close();

            return fonts;
        }

        /// <summary>
        /// Writes each box's choice into its matching style, skipping styles the drawing does not
        /// have, inside one transaction. The button's DialogResult then closes the modal dialog
        /// after this handler returns.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            var db = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase;
            using (var t = db.TransactionManager.StartTransaction())
            {
                var tst = (Autodesk.AutoCAD.DatabaseServices.TextStyleTable)db.TextStyleTableId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);

                if (tst.Has("Cn_BLOCS_ELE"))
                {
                    var tstr = (TextStyleTableRecord)tst["Cn_BLOCS_ELE"].GetObject(OpenMode.ForWrite);
                    // The selected key is mapped back to its file path. The DropDownList style
                    // limits the selection to the listed keys.
                    tstr.FileName = _fonts[(string)cbxCn_BLOCS_ELE.SelectedItem];
                }
                if (tst.Has("Cn_BLOCS_CVS"))
                {
                    var tstr = (TextStyleTableRecord)tst["Cn_BLOCS_CVS"].GetObject(OpenMode.ForWrite);
                    tstr.FileName = _fonts[(string)cbxCn_BLOCS_CVS.SelectedItem];
                }
                if (tst.Has("Cn_BLOCS_ARCHI"))
                {
                    var tstr = (TextStyleTableRecord)tst["Cn_BLOCS_ARCHI"].GetObject(OpenMode.ForWrite);
                    tstr.FileName = _fonts[(string)cbxCN_BLOCS_ARCHI.SelectedItem];
                }
                if (tst.Has("Cn_Annotation"))
                {
                    var tstr = (TextStyleTableRecord)tst["Cn_Annotation"].GetObject(OpenMode.ForWrite);
                    tstr.FileName = _fonts[(string)cbxCn_Annotation.SelectedItem];
                }
                if (tst.Has("Cn_Cotation"))
                {
                    var tstr = (TextStyleTableRecord)tst["Cn_Cotation"].GetObject(OpenMode.ForWrite);
                    tstr.FileName = _fonts[(string)cbxCn_Cotation.SelectedItem];
                }
                if (tst.Has("Cn_Tableau"))
                {
                    var tstr = (TextStyleTableRecord)tst["Cn_Tableau"].GetObject(OpenMode.ForWrite);
                    tstr.FileName = _fonts[(string)cbxCn_Tableau.SelectedItem];
                }
                if (tst.Has("Cn_Légende"))
                {
                    var tstr = (TextStyleTableRecord)tst["Cn_Légende"].GetObject(OpenMode.ForWrite);
                    tstr.FileName = _fonts[(string)cbxCn_Légende.SelectedItem];
                }
                if (tst.Has("Cn_Etiquettes"))
                {
                    var tstr = (TextStyleTableRecord)tst["Cn_Etiquettes"].GetObject(OpenMode.ForWrite);
                    tstr.FileName = _fonts[(string)cbxCn_Etiquettes.SelectedItem];
                }

                t.Commit();
            }

            // Regen redraws the active drawing so that existing text shows the new fonts.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.Regen();
            return;
        }


        /// <summary>
        /// Standard form disposal: the designer container, if present, is released before the base
        /// Form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout of eight label and DropDownList rows, plus OK and Cancel anchored
        /// to the bottom. The constructor reads the boxes' Name values to find each box's style.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblBlkEle = new System.Windows.Forms.Label();
            this.cbxCn_BLOCS_ELE = new System.Windows.Forms.ComboBox();
            this.cbxCn_BLOCS_CVS = new System.Windows.Forms.ComboBox();
            this.lblBlkCvs = new System.Windows.Forms.Label();
            this.cbxCN_BLOCS_ARCHI = new System.Windows.Forms.ComboBox();
            this.lblBlkArchi = new System.Windows.Forms.Label();
            this.cbxCn_Annotation = new System.Windows.Forms.ComboBox();
            this.lblAnnot = new System.Windows.Forms.Label();
            this.cbxCn_Cotation = new System.Windows.Forms.ComboBox();
            this.lblDim = new System.Windows.Forms.Label();
            this.cbxCn_Tableau = new System.Windows.Forms.ComboBox();
            this.lblTable = new System.Windows.Forms.Label();
            this.cbxCn_Légende = new System.Windows.Forms.ComboBox();
            this.lblLeg = new System.Windows.Forms.Label();
            this.cbxCn_Etiquettes = new System.Windows.Forms.ComboBox();
            this.lblStamp = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(87, 260);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(193, 260);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Annuler";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblBlkEle
            // 
            this.lblBlkEle.AutoSize = true;
            this.lblBlkEle.Location = new System.Drawing.Point(12, 16);
            this.lblBlkEle.Name = "lblBlkEle";
            this.lblBlkEle.Size = new System.Drawing.Size(56, 13);
            this.lblBlkEle.TabIndex = 2;
            this.lblBlkEle.Text = "Blocs ELE";
            // 
            // cbxCn_BLOCS_ELE
            // 
            this.cbxCn_BLOCS_ELE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCn_BLOCS_ELE.FormattingEnabled = true;
            this.cbxCn_BLOCS_ELE.Location = new System.Drawing.Point(119, 13);
            this.cbxCn_BLOCS_ELE.Name = "cbxCn_BLOCS_ELE";
            this.cbxCn_BLOCS_ELE.Size = new System.Drawing.Size(207, 21);
            this.cbxCn_BLOCS_ELE.TabIndex = 3;
            // 
            // cbxCn_BLOCS_CVS
            // 
            this.cbxCn_BLOCS_CVS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCn_BLOCS_CVS.FormattingEnabled = true;
            this.cbxCn_BLOCS_CVS.Location = new System.Drawing.Point(119, 40);
            this.cbxCn_BLOCS_CVS.Name = "cbxCn_BLOCS_CVS";
            this.cbxCn_BLOCS_CVS.Size = new System.Drawing.Size(207, 21);
            this.cbxCn_BLOCS_CVS.TabIndex = 5;
            // 
            // lblBlkCvs
            // 
            this.lblBlkCvs.AutoSize = true;
            this.lblBlkCvs.Location = new System.Drawing.Point(12, 43);
            this.lblBlkCvs.Name = "lblBlkCvs";
            this.lblBlkCvs.Size = new System.Drawing.Size(57, 13);
            this.lblBlkCvs.TabIndex = 4;
            this.lblBlkCvs.Text = "Blocs CVS";
            // 
            // cbxCN_BLOCS_ARCHI
            // 
            this.cbxCN_BLOCS_ARCHI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCN_BLOCS_ARCHI.FormattingEnabled = true;
            this.cbxCN_BLOCS_ARCHI.Location = new System.Drawing.Point(119, 67);
            this.cbxCN_BLOCS_ARCHI.Name = "cbxCN_BLOCS_ARCHI";
            this.cbxCN_BLOCS_ARCHI.Size = new System.Drawing.Size(207, 21);
            this.cbxCN_BLOCS_ARCHI.TabIndex = 7;
            // 
            // lblBlkArchi
            // 
            this.lblBlkArchi.AutoSize = true;
            this.lblBlkArchi.Location = new System.Drawing.Point(12, 70);
            this.lblBlkArchi.Name = "lblBlkArchi";
            this.lblBlkArchi.Size = new System.Drawing.Size(69, 13);
            this.lblBlkArchi.TabIndex = 6;
            this.lblBlkArchi.Text = "Blocs ARCHI";
            // 
            // cbxCn_Annotation
            // 
            this.cbxCn_Annotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCn_Annotation.FormattingEnabled = true;
            this.cbxCn_Annotation.Location = new System.Drawing.Point(119, 108);
            this.cbxCn_Annotation.Name = "cbxCn_Annotation";
            this.cbxCn_Annotation.Size = new System.Drawing.Size(207, 21);
            this.cbxCn_Annotation.TabIndex = 9;
            // 
            // lblAnnot
            // 
            this.lblAnnot.AutoSize = true;
            this.lblAnnot.Location = new System.Drawing.Point(12, 111);
            this.lblAnnot.Name = "lblAnnot";
            this.lblAnnot.Size = new System.Drawing.Size(58, 13);
            this.lblAnnot.TabIndex = 8;
            this.lblAnnot.Text = "Annotation";
            // 
            // cbxCn_Cotation
            // 
            this.cbxCn_Cotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCn_Cotation.FormattingEnabled = true;
            this.cbxCn_Cotation.Location = new System.Drawing.Point(119, 135);
            this.cbxCn_Cotation.Name = "cbxCn_Cotation";
            this.cbxCn_Cotation.Size = new System.Drawing.Size(207, 21);
            this.cbxCn_Cotation.TabIndex = 11;
            // 
            // lblDim
            // 
            this.lblDim.AutoSize = true;
            this.lblDim.Location = new System.Drawing.Point(12, 138);
            this.lblDim.Name = "lblDim";
            this.lblDim.Size = new System.Drawing.Size(46, 13);
            this.lblDim.TabIndex = 10;
            this.lblDim.Text = "Cotation";
            // 
            // cbxCn_Tableau
            // 
            this.cbxCn_Tableau.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCn_Tableau.FormattingEnabled = true;
            this.cbxCn_Tableau.Location = new System.Drawing.Point(119, 162);
            this.cbxCn_Tableau.Name = "cbxCn_Tableau";
            this.cbxCn_Tableau.Size = new System.Drawing.Size(207, 21);
            this.cbxCn_Tableau.TabIndex = 13;
            // 
            // lblTable
            // 
            this.lblTable.AutoSize = true;
            this.lblTable.Location = new System.Drawing.Point(12, 165);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(46, 13);
            this.lblTable.TabIndex = 12;
            this.lblTable.Text = "Tableau";
            // 
            // cbxCn_Légende
            // 
            this.cbxCn_Légende.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCn_Légende.FormattingEnabled = true;
            this.cbxCn_Légende.Location = new System.Drawing.Point(119, 189);
            this.cbxCn_Légende.Name = "cbxCn_Légende";
            this.cbxCn_Légende.Size = new System.Drawing.Size(207, 21);
            this.cbxCn_Légende.TabIndex = 15;
            // 
            // lblLeg
            // 
            this.lblLeg.AutoSize = true;
            this.lblLeg.Location = new System.Drawing.Point(12, 192);
            this.lblLeg.Name = "lblLeg";
            this.lblLeg.Size = new System.Drawing.Size(49, 13);
            this.lblLeg.TabIndex = 14;
            this.lblLeg.Text = "Légende";
            // 
            // cbxCn_Etiquettes
            // 
            this.cbxCn_Etiquettes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCn_Etiquettes.FormattingEnabled = true;
            this.cbxCn_Etiquettes.Location = new System.Drawing.Point(119, 216);
            this.cbxCn_Etiquettes.Name = "cbxCn_Etiquettes";
            this.cbxCn_Etiquettes.Size = new System.Drawing.Size(207, 21);
            this.cbxCn_Etiquettes.TabIndex = 17;
            // 
            // lblStamp
            // 
            this.lblStamp.AutoSize = true;
            this.lblStamp.Location = new System.Drawing.Point(12, 219);
            this.lblStamp.Name = "lblStamp";
            this.lblStamp.Size = new System.Drawing.Size(54, 13);
            this.lblStamp.TabIndex = 16;
            this.lblStamp.Text = "Etiquettes";
            // 
            // CnFonts
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(354, 295);
            this.Controls.Add(this.cbxCn_Etiquettes);
            this.Controls.Add(this.lblStamp);
            this.Controls.Add(this.cbxCn_Légende);
            this.Controls.Add(this.lblLeg);
            this.Controls.Add(this.cbxCn_Tableau);
            this.Controls.Add(this.lblTable);
            this.Controls.Add(this.cbxCn_Cotation);
            this.Controls.Add(this.lblDim);
            this.Controls.Add(this.cbxCn_Annotation);
            this.Controls.Add(this.lblAnnot);
            this.Controls.Add(this.cbxCN_BLOCS_ARCHI);
            this.Controls.Add(this.lblBlkArchi);
            this.Controls.Add(this.cbxCn_BLOCS_CVS);
            this.Controls.Add(this.lblBlkCvs);
            this.Controls.Add(this.cbxCn_BLOCS_ELE);
            this.Controls.Add(this.lblBlkEle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CnFonts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Styles LanlaVan     Choix des polices de caractère";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
