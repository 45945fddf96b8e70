/*
 * A settings window for changing the administrator password, turning security on or off and
 * choosing after how many idle minutes the application locks. When the window renders, its
 * controls are filled from the App state. The password button checks the old password and the
 * confirmation, then writes the new one to the database and to App. The save button requires an
 * access level of 3 or more. It stores the security flag in the database and the lock delay in App
 * and in an encrypted XML config attribute, then closes the window with DialogResult true.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using DevExpress.Xpf.Core;
using System.Windows;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public partial class dxwOptionsSecurite : DXWindow
    {


        #region Constructeur
        public dxwOptionsSecurite()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Boutons
        private void btnMettreAJour_Click(object sender, RoutedEventArgs e)
        {
            // Exact, case-sensitive comparison against the in-memory admin password; nothing is
            // written unless both checks pass.
            if (txtAncienMotDePasse.Text.Equals(App.AdminPassword))
            {
                if (txtNouveauMotDePasse.Text.Equals(txtConfirmation.Text))
                {
                    // No WHERE clause, so every row of ReglesCompil gets the new password, bound
                    // through the positional "?" parameter.
                    ManipulationsDBase.ExecuteQuery("UPDATE ReglesCompil SET rcMotPasseAdmin_TAM = ?", new List<OleDbParameter> { new OleDbParameter { Value = txtNouveauMotDePasse.Text } });
                    // Keeps the in-memory copy in step with the database, so the next change is
                    // checked against the new password.
                    App.AdminPassword = txtNouveauMotDePasse.Text;
                    DXMessageBox.Show(MultiLang.ml.ml_string(1739, "La mise à jour du mot de passe administrateur a été effectuée!"), MultiLang.ml.ml_string(1740, "Mise à jour réussie"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }

                else
                    DXMessageBox.Show(MultiLang.ml.ml_string(1741, "La confirmation ne correspond pas au nouveau mot de passe!"), Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Exclamation);

            }
            else
                DXMessageBox.Show(MultiLang.ml.ml_string(1738, "L'ancien mot de passe est incorrect!"), Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Exclamation);


        }
        #endregion

        #region Évènements Main Bouton

        private void btnCont_btnSaveClick(object sender, EventArgs e)
        {
            // Access levels below 3 only get a message; nothing is saved and the window stays
            // open.
            if (App.niveauAccesEnCours.NASECUR_OptionsDeSecurite < 3)
            {
                DXMessageBox.Show(Traduction.sVotreNiveauDaccesModif, Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            else
            {
                // The checkbox value becomes 1 for true and 0 for false before it goes into the
                // SQL text.
                ManipulationsDBase.ExecuteQuery($@"UPDATE ReglesCompil SET rcSecuriteActive_TAM = {Convert.ToInt32(chkSecuriteActive.EditValue)}");
                App.IsSecuriteActive = Convert.ToBoolean(chkSecuriteActive.EditValue);
                // IsChecked is a nullable bool, so a null state counts as unchecked and stores 0.
                if (rdbtnApres.IsChecked == true)
                    App.TimerLockAppMin = Convert.ToInt32(cmbMinInactivite.SelectedItem);
                else
                    App.TimerLockAppMin = 0;

                // Stores the minutes as text, for example 15 becomes "15" and "never" becomes "0".
                Utility.EditEncryptedXmlAttr(App.configXMLFilesPath, "config_auth.xml", "Timer_lock", App.TimerLockAppMin.ToString(), "012345678901234567890123");

                DialogResult = true;
                this.Close();
            }
        }

        private void btnCont_btnCancelClick(object sender, EventArgs e)
        {

        }
        #endregion

        #region Évènements de la fenêtre
        private void DXWindow_ContentRendered(object sender, EventArgs e)
        {
            chkSecuriteActive.EditValue = App.IsSecuriteActive;
            // Offers lock delays from 1 to 120 minutes.
            for (int i = 1; i <= 120; i++)
            {
                cmbMinInactivite.Items.Add(i);
            }

            // A negative delay matches neither branch and leaves the radio buttons and combo box
            // unchanged.
            if (App.TimerLockAppMin > 0)
            {
                rdbtnApres.IsChecked = true;
                rdbtnJamais.IsChecked = false;
                cmbMinInactivite.IsEnabled = true;
                cmbMinInactivite.SelectedItem = App.TimerLockAppMin;
            }
            else if (App.TimerLockAppMin == 0)
            {
                rdbtnApres.IsChecked = false;
                rdbtnJamais.IsChecked = true;
                cmbMinInactivite.IsEnabled = false;
                // Preselects 120 so that picking "after" later already has a value to save.
                cmbMinInactivite.SelectedItem = 120;
            }

        }

        private void rdbtnApres_Checked(object sender, RoutedEventArgs e)
        {
            cmbMinInactivite.IsEnabled = true;
        }

        private void rdbtnJamais_Checked(object sender, RoutedEventArgs e)
        {
            cmbMinInactivite.IsEnabled = false;
        }
        #endregion

    }
}
