namespace GarbeRel {
    partial class ColorsForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.grpModel = new System.Windows.Forms.GroupBox();
            this.pctModel = new System.Windows.Forms.PictureBox();
            this.cboModelXhair = new System.Windows.Forms.ComboBox();
            this.lblModelXhair = new System.Windows.Forms.Label();
            this.cboModelBkgd = new System.Windows.Forms.ComboBox();
            this.lblModelBkgd = new System.Windows.Forms.Label();
            this.grpPaper = new System.Windows.Forms.GroupBox();
            this.pctPaper = new System.Windows.Forms.PictureBox();
            this.cboPaperXhair = new System.Windows.Forms.ComboBox();
            this.lblPaperXhair = new System.Windows.Forms.Label();
            this.cboPaperBkgd = new System.Windows.Forms.ComboBox();
            this.lblPaperBkgd = new System.Windows.Forms.Label();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.grpModel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctModel)).BeginInit();
            this.grpPaper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctPaper)).BeginInit();
            this.SuspendLayout();
            // 
            // grpModel
            // 
            this.grpModel.Controls.Add(this.pctModel);
            this.grpModel.Controls.Add(this.cboModelXhair);
            this.grpModel.Controls.Add(this.lblModelXhair);
            this.grpModel.Controls.Add(this.cboModelBkgd);
            this.grpModel.Controls.Add(this.lblModelBkgd);
            this.grpModel.Location = new System.Drawing.Point(13, 13);
            this.grpModel.Name = "grpModel";
            this.grpModel.Size = new System.Drawing.Size(259, 118);
            this.grpModel.TabIndex = 0;
            this.grpModel.TabStop = false;
            this.grpModel.Text = "Espace Objet foncé";
            // 
            // pctModel
            // 
            this.pctModel.Location = new System.Drawing.Point(148, 20);
            this.pctModel.Name = "pctModel";
            this.pctModel.Size = new System.Drawing.Size(100, 80);
            this.pctModel.TabIndex = 4;
            this.pctModel.TabStop = false;
            this.pctModel.Paint += new System.Windows.Forms.PaintEventHandler(this.pctModel_Paint);
            // 
            // cboModelXhair
            // 
            this.cboModelXhair.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModelXhair.FormattingEnabled = true;
            this.cboModelXhair.Location = new System.Drawing.Point(7, 82);
            this.cboModelXhair.Name = "cboModelXhair";
            this.cboModelXhair.Size = new System.Drawing.Size(121, 21);
            this.cboModelXhair.TabIndex = 3;
            this.cboModelXhair.SelectedIndexChanged += new System.EventHandler(this.cboModelXhair_SelectedIndexChanged);
            // 
            // lblModelXhair
            // 
            this.lblModelXhair.AutoSize = true;
            this.lblModelXhair.Location = new System.Drawing.Point(7, 65);
            this.lblModelXhair.Name = "lblModelXhair";
            this.lblModelXhair.Size = new System.Drawing.Size(46, 13);
            this.lblModelXhair.TabIndex = 2;
            this.lblModelXhair.Text = "Réticule";
            // 
            // cboModelBkgd
            // 
            this.cboModelBkgd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModelBkgd.FormattingEnabled = true;
            this.cboModelBkgd.Location = new System.Drawing.Point(7, 37);
            this.cboModelBkgd.Name = "cboModelBkgd";
            this.cboModelBkgd.Size = new System.Drawing.Size(121, 21);
            this.cboModelBkgd.TabIndex = 1;
            this.cboModelBkgd.SelectedIndexChanged += new System.EventHandler(this.cboModelBkgd_SelectedIndexChanged);
            // 
            // lblModelBkgd
            // 
            this.lblModelBkgd.AutoSize = true;
            this.lblModelBkgd.Location = new System.Drawing.Point(7, 20);
            this.lblModelBkgd.Name = "lblModelBkgd";
            this.lblModelBkgd.Size = new System.Drawing.Size(60, 13);
            this.lblModelBkgd.TabIndex = 0;
            this.lblModelBkgd.Text = "Arrière plan";
            // 
            // grpPaper
            // 
            this.grpPaper.Controls.Add(this.pctPaper);
            this.grpPaper.Controls.Add(this.cboPaperXhair);
            this.grpPaper.Controls.Add(this.lblPaperXhair);
            this.grpPaper.Controls.Add(this.cboPaperBkgd);
            this.grpPaper.Controls.Add(this.lblPaperBkgd);
            this.grpPaper.Location = new System.Drawing.Point(13, 137);
            this.grpPaper.Name = "grpPaper";
            this.grpPaper.Size = new System.Drawing.Size(259, 118);
            this.grpPaper.TabIndex = 1;
            this.grpPaper.TabStop = false;
            this.grpPaper.Text = "Espace Objet clair";
            // 
            // pctPaper
            // 
            this.pctPaper.Location = new System.Drawing.Point(148, 20);
            this.pctPaper.Name = "pctPaper";
            this.pctPaper.Size = new System.Drawing.Size(100, 80);
            this.pctPaper.TabIndex = 4;
            this.pctPaper.TabStop = false;
            this.pctPaper.Paint += new System.Windows.Forms.PaintEventHandler(this.pctPaper_Paint);
            // 
            // cboPaperXhair
            // 
            this.cboPaperXhair.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPaperXhair.FormattingEnabled = true;
            this.cboPaperXhair.Location = new System.Drawing.Point(7, 82);
            this.cboPaperXhair.Name = "cboPaperXhair";
            this.cboPaperXhair.Size = new System.Drawing.Size(121, 21);
            this.cboPaperXhair.TabIndex = 3;
            this.cboPaperXhair.SelectedIndexChanged += new System.EventHandler(this.cboPaperXhair_SelectedIndexChanged);
            // 
            // lblPaperXhair
            // 
            this.lblPaperXhair.AutoSize = true;
            this.lblPaperXhair.Location = new System.Drawing.Point(7, 65);
            this.lblPaperXhair.Name = "lblPaperXhair";
            this.lblPaperXhair.Size = new System.Drawing.Size(46, 13);
            this.lblPaperXhair.TabIndex = 2;
            this.lblPaperXhair.Text = "Réticule";
            // 
            // cboPaperBkgd
            // 
            this.cboPaperBkgd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPaperBkgd.FormattingEnabled = true;
            this.cboPaperBkgd.Location = new System.Drawing.Point(7, 37);
            this.cboPaperBkgd.Name = "cboPaperBkgd";
            this.cboPaperBkgd.Size = new System.Drawing.Size(121, 21);
            this.cboPaperBkgd.TabIndex = 1;
            this.cboPaperBkgd.SelectedIndexChanged += new System.EventHandler(this.cboPaperBkgd_SelectedIndexChanged);
            // 
            // lblPaperBkgd
            // 
            this.lblPaperBkgd.AutoSize = true;
            this.lblPaperBkgd.Location = new System.Drawing.Point(7, 20);
            this.lblPaperBkgd.Name = "lblPaperBkgd";
            this.lblPaperBkgd.Size = new System.Drawing.Size(60, 13);
            this.lblPaperBkgd.TabIndex = 0;
            this.lblPaperBkgd.Text = "Arrière plan";
            // 
            // cmdOk
            // 
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOk.Location = new System.Drawing.Point(57, 265);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 2;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(152, 265);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Annuler";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // ColorsForm
            // 
            this.AcceptButton = this.cmdOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(284, 300);
            this.ControlBox = false;
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.grpPaper);
            this.Controls.Add(this.grpModel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ColorsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Couleurs d\'arrière plan et de réticule";
            this.grpModel.ResumeLayout(false);
            this.grpModel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctModel)).EndInit();
            this.grpPaper.ResumeLayout(false);
            this.grpPaper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctPaper)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpModel;
        private System.Windows.Forms.PictureBox pctModel;
        private System.Windows.Forms.ComboBox cboModelXhair;
        private System.Windows.Forms.Label lblModelXhair;
        private System.Windows.Forms.ComboBox cboModelBkgd;
        private System.Windows.Forms.Label lblModelBkgd;
        private System.Windows.Forms.GroupBox grpPaper;
        private System.Windows.Forms.PictureBox pctPaper;
        private System.Windows.Forms.ComboBox cboPaperXhair;
        private System.Windows.Forms.Label lblPaperXhair;
        private System.Windows.Forms.ComboBox cboPaperBkgd;
        private System.Windows.Forms.Label lblPaperBkgd;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
    }
}
