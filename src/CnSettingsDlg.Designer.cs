#pragma warning disable 0414

namespace GarbeRel
{
    partial class CnSettingsDlg
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFonts = new System.Windows.Forms.Label();
            this.btnFonts = new System.Windows.Forms.Button();
            this.btnColors = new System.Windows.Forms.Button();
            this.lblColors = new System.Windows.Forms.Label();
            this.btnUnits = new System.Windows.Forms.Button();
            this.lblUnits = new System.Windows.Forms.Label();
            this.btnQnew = new System.Windows.Forms.Button();
            this.lblQnew = new System.Windows.Forms.Label();
            this.btnPathes = new System.Windows.Forms.Button();
            this.lblPathes = new System.Windows.Forms.Label();
            this.chkLayLock = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFonts
            // 
            this.lblFonts.AutoSize = true;
            this.lblFonts.Location = new System.Drawing.Point(12, 18);
            this.lblFonts.Name = "lblFonts";
            this.lblFonts.Size = new System.Drawing.Size(227, 13);
            this.lblFonts.TabIndex = 0;
            this.lblFonts.Text = "Polices de caractère pour les styles LanlaVan :";
            // 
            // btnFonts
            // 
            this.btnFonts.Location = new System.Drawing.Point(266, 13);
            this.btnFonts.Name = "btnFonts";
            this.btnFonts.Size = new System.Drawing.Size(100, 23);
            this.btnFonts.TabIndex = 1;
            this.btnFonts.Text = "CNFONT";
            this.btnFonts.UseVisualStyleBackColor = true;
            this.btnFonts.Click += new System.EventHandler(this.btnFonts_Click);
            // 
            // btnColors
            // 
            this.btnColors.Location = new System.Drawing.Point(266, 42);
            this.btnColors.Name = "btnColors";
            this.btnColors.Size = new System.Drawing.Size(100, 23);
            this.btnColors.TabIndex = 3;
            this.btnColors.Text = "CNCOLORS";
            this.btnColors.UseVisualStyleBackColor = true;
            this.btnColors.Click += new System.EventHandler(this.btnColors_Click);
            // 
            // lblColors
            // 
            this.lblColors.AutoSize = true;
            this.lblColors.Location = new System.Drawing.Point(12, 47);
            this.lblColors.Name = "lblColors";
            this.lblColors.Size = new System.Drawing.Size(181, 13);
            this.lblColors.TabIndex = 2;
            this.lblColors.Text = "Couleurs d\'arrière plan et de réticule :";
            // 
            // btnUnits
            // 
            this.btnUnits.Location = new System.Drawing.Point(266, 71);
            this.btnUnits.Name = "btnUnits";
            this.btnUnits.Size = new System.Drawing.Size(100, 23);
            this.btnUnits.TabIndex = 5;
            this.btnUnits.Text = "CNUNITS";
            this.btnUnits.UseVisualStyleBackColor = true;
            this.btnUnits.Click += new System.EventHandler(this.btnUnits_Click);
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(12, 76);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(158, 13);
            this.lblUnits.TabIndex = 4;
            this.lblUnits.Text = "Unités et échelles d\'annotation :";
            // 
            // btnQnew
            // 
            this.btnQnew.Location = new System.Drawing.Point(266, 100);
            this.btnQnew.Name = "btnQnew";
            this.btnQnew.Size = new System.Drawing.Size(100, 23);
            this.btnQnew.TabIndex = 7;
            this.btnQnew.Text = "CNQNEW";
            this.btnQnew.UseVisualStyleBackColor = true;
            this.btnQnew.Click += new System.EventHandler(this.btnQnew_Click);
            // 
            // lblQnew
            // 
            this.lblQnew.AutoSize = true;
            this.lblQnew.Location = new System.Drawing.Point(12, 105);
            this.lblQnew.Name = "lblQnew";
            this.lblQnew.Size = new System.Drawing.Size(240, 13);
            this.lblQnew.TabIndex = 6;
            this.lblQnew.Text = "Fichier de gabarit pour la commande RAPNOUV :";
            // 
            // btnPathes
            // 
            this.btnPathes.Location = new System.Drawing.Point(266, 129);
            this.btnPathes.Name = "btnPathes";
            this.btnPathes.Size = new System.Drawing.Size(100, 23);
            this.btnPathes.TabIndex = 9;
            this.btnPathes.Text = "CNPATHES";
            this.btnPathes.UseVisualStyleBackColor = true;
            this.btnPathes.Click += new System.EventHandler(this.btnPathes_Click);
            // 
            // lblPathes
            // 
            this.lblPathes.AutoSize = true;
            this.lblPathes.Location = new System.Drawing.Point(12, 134);
            this.lblPathes.Name = "lblPathes";
            this.lblPathes.Size = new System.Drawing.Size(240, 13);
            this.lblPathes.TabIndex = 8;
            this.lblPathes.Text = "Chemins de recherche des fichiers CTB et DWT :";
            // 
            // chkLayLock
            // 
            this.chkLayLock.AutoSize = true;
            this.chkLayLock.Location = new System.Drawing.Point(15, 158);
            this.chkLayLock.Name = "chkLayLock";
            this.chkLayLock.Size = new System.Drawing.Size(322, 17);
            this.chkLayLock.TabIndex = 10;
            this.chkLayLock.Text = "Rendre les objets sur les calques verrouillés non sélectionables";
            this.chkLayLock.UseVisualStyleBackColor = true;
            this.chkLayLock.CheckedChanged += new System.EventHandler(this.chkLayLock_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(154, 193);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "Fermer";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // CnSettingsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(382, 231);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chkLayLock);
            this.Controls.Add(this.btnPathes);
            this.Controls.Add(this.lblPathes);
            this.Controls.Add(this.btnQnew);
            this.Controls.Add(this.lblQnew);
            this.Controls.Add(this.btnUnits);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.btnColors);
            this.Controls.Add(this.lblColors);
            this.Controls.Add(this.btnFonts);
            this.Controls.Add(this.lblFonts);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CnSettingsDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Préférences LanlaVan";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFonts;
        private System.Windows.Forms.Button btnFonts;
        private System.Windows.Forms.Button btnColors;
        private System.Windows.Forms.Label lblColors;
        private System.Windows.Forms.Button btnUnits;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.Button btnQnew;
        private System.Windows.Forms.Label lblQnew;
        private System.Windows.Forms.Button btnPathes;
        private System.Windows.Forms.Label lblPathes;
        private System.Windows.Forms.CheckBox chkLayLock;
        private System.Windows.Forms.Button btnClose;
    }
}

#region Désactivation messages pragma warning disable

#pragma warning restore 0414

#endregion
