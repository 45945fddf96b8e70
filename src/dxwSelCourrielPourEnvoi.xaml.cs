/*
 * Dialog for picking an email recipient and a report. The address can come from a supplier, from a
 * technician stored in Conducteurs, or from free text. Each click or value change runs the same
 * refresh, which resolves the address from whichever radio button is checked and colours the
 * label. OK saves the subject and body to a settings file, stores the chosen report and recipient,
 * and closes only when the address passes validation.
 */
using DevExpress.Xpf.Core;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MultiLang;
using ZalteLinCommon;
using System.Net.Mail;
using DevExpress.Xpf.Grid;

namespace Tool_Asset_Manager
{
    public partial class dxwSelCourrielPourEnvoi : DXWindow
    {
        /// <summary>
        /// Report chosen in cmbRapport, captured when OK is pressed.
        /// </summary>
        public AfficheRapport AffRapFinal { get; set; }
        /// <summary>
        /// Candidate reports, bound to cmbRapport when the content is rendered, with the first item
        /// preselected.
        /// </summary>
        public List<AfficheRapport> lAffRapp { get; set; }
        public bool IsFournDisabled { get; set; }
        public bool IsTechDisabled { get; set; }

        private Brush coulForeGroundInit;
        /// <summary>
        /// A nonzero value preselects this supplier, and it takes priority over DefaultNoSeqCON
        /// when choosing which radio button starts checked.
        /// </summary>
        public int DefaultNoSeqFO { get; set; }
        public int DefaultNoSeqCON { get; set; }

        #region Constructeurs, chargements et fermeture
        /// <summary>
        /// After OK this holds a validated address; after a rejected OK or Cancel it is empty.
        /// </summary>
        public string Destinataire { get; set; }
        public string Objet { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Name of the XML file under Utility.configXMLFilesPath whose Object and Body attributes
        /// receive the subject and message on OK.
        /// </summary>
        public string FichierDefaultSettings { get; set; }

        public dxwSelCourrielPourEnvoi()
        {
            InitializeComponent();
        }

        #endregion
        #region Évènements

        private void rdbtnFournisseur_Click(object sender, RoutedEventArgs e)
        {
            updEmailFourn();
        }

        private void LUEFournisseur_EditValueChanged(object sender, EventArgs e)
        {
            updEmailFourn();
        }

        /// <summary>
        /// Central refresh used by every handler. A null or zero lookup value counts as no
        /// selection and yields an empty label. For example, supplier key 12 runs SELECT foCourriel
        /// FROM Fournisseurs WHERE foNoSeq = 12. The label is then recoloured.
        /// </summary>
        void updEmailFourn()
        {
            if (rdbtnFournisseur.IsChecked == true)
            {
                if (LUEFournisseur.LookUpEditCont.EditValue != null && Convert.ToInt32(LUEFournisseur.LookUpEditCont.EditValue) != 0)
                    lblEmail.Content = ManipulationsDBase.GetUneRowUneColumn("SELECT foCourriel FROM Fournisseurs WHERE foNoSeq = " + Convert.ToInt32(LUEFournisseur.LookUpEditCont.EditValue)).ToString();
                else
                    lblEmail.Content = "";
            }
            else if (rdbtnTechnicien.IsChecked == true)
            {
                if (LUETechnicien.LookUpEditCont.EditValue != null && Convert.ToInt32(LUETechnicien.LookUpEditCont.EditValue) != 0)
                    lblEmail.Content = ManipulationsDBase.GetUneRowUneColumn("SELECT coEmail FROM Conducteurs WHERE coNoSeq = " + Convert.ToInt32(LUETechnicien.LookUpEditCont.EditValue)).ToString();
                else
                    lblEmail.Content = "";
            }
            else
            {
                lblEmail.Content = txtAutre.Text;
            }
            updateCoulLblEmail();
        }

        /// <summary>
        /// Checking the radio button before refreshing makes the refresh read from this lookup
        /// rather than the previous source.
        /// </summary>
        private void LUEFournisseur_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            rdbtnFournisseur.IsChecked = true;
            updEmailFourn();
        }

        private void rdbtnTechnicien_Click(object sender, RoutedEventArgs e)
        {
            updEmailFourn();
        }

        private void LUETechnicien_EditValueChanged(object sender, EventArgs e)
        {
            updEmailFourn();
        }

        /// <summary>
        /// An empty or invalid address is replaced by a red placeholder. Because that text is not a
        /// valid email, btnOK then rejects it.
        /// </summary>
        private void updateCoulLblEmail()
        {
            RegexUtilities tilities = new RegexUtilities();
            if (lblEmail.Content.ToString() == "" || !tilities.IsValidEmail(lblEmail.Content.ToString()))
            { lblEmail.Content = ml.ml_string(1803, "*Aucun destinataire sélectionné*"); lblEmail.Foreground = Brushes.Red; }
            else
                lblEmail.Foreground = Brushes.Green;
        }

        private void LUETechnicien_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            rdbtnTechnicien.IsChecked = true;
            updEmailFourn();
        }

        /// <summary>
        /// Subject and message are prefilled only when non-empty, so the window's own defaults stay
        /// otherwise.
        /// </summary>
        private void DXWindow_Loaded(object sender, RoutedEventArgs e)
        {
            LUEFournisseur.AffDataTable = new AfficheDataTable_LUEFournisseurs();
            LUETechnicien.AffDataTable = new AfficheDataTable_LUEConducteurs();
            if (Objet != null && Objet != "") txtObjet.Text = Objet;
            if (Message != null && Message != "") txtMessage.Text = Message;
        }

        /// <summary>
        /// Lookup selections are set before the radio button is chosen, and disabled sources are
        /// hidden before a single final refresh. This way the label reflects the default that was
        /// picked.
        /// </summary>
        private void DXWindow_ContentRendered(object sender, EventArgs e)
        {
            coulForeGroundInit = lblEmail.Foreground;
            cmbRapport.ItemsSource = lAffRapp;
            cmbRapport.DisplayMember = "PrintTitle";
            cmbRapport.SelectedIndex = 0;

            if (DefaultNoSeqCON != 0)
            {
                LUETechnicien.NoSeqSel = DefaultNoSeqCON;
            }
            if (DefaultNoSeqFO != 0)
            {
                LUEFournisseur.NoSeqSel = DefaultNoSeqFO;
            }
            if (DefaultNoSeqFO != 0)
            {
                rdbtnFournisseur.IsChecked = true;
                rdbtnFournisseur.Focus();
            }
            else if (DefaultNoSeqCON != 0)
            {
                rdbtnTechnicien.IsChecked = true;
                rdbtnTechnicien.Focus();
            }
            else
            {
                rdbtnAutre.IsChecked = true;
                rdbtnAutre.Focus();
            }

            if (IsFournDisabled) { LUEFournisseur.Visibility = Visibility.Collapsed; rdbtnFournisseur.Visibility = Visibility.Collapsed; }
            if (IsTechDisabled) { LUETechnicien.Visibility = Visibility.Collapsed; rdbtnTechnicien.Visibility = Visibility.Collapsed; }

            updEmailFourn();
        }

        private void TextEdit_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            rdbtnAutre.IsChecked = true;
            updEmailFourn();
        }

        private void rdbtnAutre_Click(object sender, RoutedEventArgs e)
        {
            updEmailFourn();
        }

        /// <summary>
        /// The subject and body are written to the settings file before the recipient is checked,
        /// so they are saved even when OK is rejected.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            Utility.EditXmlAttr(Utility.configXMLFilesPath, FichierDefaultSettings, "Object", txtObjet.Text);
            Utility.EditXmlAttr(Utility.configXMLFilesPath, FichierDefaultSettings, "Body", txtMessage.Text);
            Objet = txtObjet.Text;
            Message = txtMessage.Text;
            if (lblEmail.Content != null) Destinataire = lblEmail.Content.ToString();
            AffRapFinal = (AfficheRapport)cmbRapport.SelectedItem;

            RegexUtilities tilities = new RegexUtilities();

            if (Destinataire != "" && tilities.IsValidEmail(Destinataire))
            {
                Destinataire = lblEmail.Content.ToString();
            }
            else
            {
                Destinataire = "";
                DXMessageBox.Show(ml.ml_string(1804, "Veuillez sélectionner un destinataire"), App.AppTitle, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            // The dialog closes with a true result only for a valid address.
            DialogResult = true;
            Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Clearing the recipient tells the caller that nothing was selected.
            Destinataire = "";
        }

        /// <summary>
        /// Typing overwrites the label whichever radio button is checked.
        /// </summary>
        private void txtAutre_EditValueChanged(object sender, DevExpress.Xpf.Editors.EditValueChangedEventArgs e)
        {
            lblEmail.Content = txtAutre.Text;
            updateCoulLblEmail();
        }

        #endregion

        /// <summary>
        /// After the supplier record is edited, the label is refreshed so that a changed email
        /// address shows.
        /// </summary>
        private void btnEditFO_Click(object sender, RoutedEventArgs e)
        {
            Utility.EditRec(new AfficheDataTable_FO(), "foCourriel", LUEFournisseur.NoSeqSel);
            updEmailFourn();
        }

        /// <summary>
        /// After the technician record is edited, the label is refreshed in the same way.
        /// </summary>
        private void btnEditPER_Click(object sender, RoutedEventArgs e)
        {
            Utility.EditRec(new AfficheDataTable_Conducteurs(), "coEmail", LUETechnicien.NoSeqSel);
            updEmailFourn();
        }
    }
}
