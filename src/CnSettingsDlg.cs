using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.ApplicationServices;
using Microsoft.Win32;

namespace GarbeRel
{
    public partial class CnSettingsDlg : Form
    {
        #region Constructeur

        public CnSettingsDlg()
        {
            InitializeComponent();

            // Récupérer la valeur éventuellement déjà stockée du paramètre de sélectionnabilité des objets
            // sur les calques verrouillés

            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\FenraVan\LanlaVan\LayLockSelect");
            // The key is absent until the checkbox has been toggled once, so the box keeps its
            // designer default on first run.
            if (key != null) {
                // Setting Checked here raises CheckedChanged, which writes the same value back and
                // calls Activate again before the dialog is shown.
                chkLayLock.Checked = (int)key.GetValue("Value") == 1;
                key.Close();
            }
        }

        #endregion

        #region Commande CnSettings

        [CommandMethod("CnSettings")]
        public void CnSettings()
        {
            // Ouvrir la boite de dialogue modale des préférences

            if (LayLockSelectPlugin.IsActivated()) {
                Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(this);
            }
        }

        #endregion

        #region Commandes cnqnew et cnfont

        [CommandMethod("c:cnqnew")]
        public void CnQnewCmd()
        {
            // Appel commande renommée c:cnqnew

            if (LayLockSelectPlugin.IsActivated()) {
                CnQnew();
            }
        }

        private void CnQnew()
        {
            // The form is hidden while the file picker is open so the two dialogs do not stack,
            // and shown again, if it was shown, whatever the user chose.
            bool wasVisible = Visible;
            Visible = false;

            // Permet à l'utilisateur de choisir le fichier de gabarit de RAPNOUV.

            dynamic acadApp = Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication;
            dynamic pref = acadApp.Preferences.Files;

            OpenFileDialog oDlg = new OpenFileDialog();
            oDlg.Title = "Fichier de gabarit pour RAPNOUV";
            oDlg.Filter = "Fichier de gabarit (*.dwt)|*.dwt";
            // The picker opens on the template currently set, so cancelling leaves it unchanged.
            oDlg.FileName = (string)pref.QNewTemplateFile;

            if (oDlg.ShowDialog() == DialogResult.OK)
            {
                // Written only on OK; an empty selection is never stored.
                pref.Set("QNewTemplateFile", oDlg.FileName);
            }

            Visible = wasVisible;
        }

        [CommandMethod("CnFont")]
        public void CnFont()
        {
            // Ouvrir la boite de dialogue des polices de caractère des styles LanlaVan.

            if (LayLockSelectPlugin.IsActivated()) {
                Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(new CnFonts());
            }
        }

        #endregion

        #region Gestionnaires d'event des boutons

        /// <summary>
        /// Goes through CnFont so the activation check applies to the button as well as the
        /// command.
        /// </summary>
        private void btnFonts_Click(object sender, EventArgs e)
        {
            CnFont();
        }

        private void btnColors_Click(object sender, EventArgs e)
        {
            ColorCommand.SetColors();
        }

        private void btnUnits_Click(object sender, EventArgs e)
        {
            // Il faut appeler l'édition plutôt par la commande sinon il y a un bug de désynchronisation
            // entre les facteurs d'échelle d'affichage et du nom de style de cote sélectionné subsidiairement

            Autodesk.AutoCAD.ApplicationServices.Core.Application.Invoke(new ResultBuffer(new TypedValue((int)LispDataType.Text, "c:SclEdit")));
        }

        private void btnQnew_Click(object sender, EventArgs e)
        {
            CnQnew();
        }

        private void btnPathes_Click(object sender, EventArgs e)
        {
            Autodesk.AutoCAD.ApplicationServices.Core.Application.Invoke(new ResultBuffer(new TypedValue((int)LispDataType.Text, "c:CnPathes")));
        }

        #endregion

        #region Gestionnaire d'event de la checkbox LayLockSelect et protections

        private void chkLayLock_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as 1 or 0 because the constructor reads it back as an int and compares with
            // 1.
            int i = chkLayLock.Checked ? 1 : 0;
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\FenraVan\LanlaVan\LayLockSelect");
            key.SetValue("Value", i);
            key.Close();

            // Change le comportement pour l'instant sans avoir besoin de redémarrer Autocad

            LayLockSelectPlugin.Activate(i, Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument);
        }

        #endregion
    }
}
