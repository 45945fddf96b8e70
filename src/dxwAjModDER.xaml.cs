/*
 * Edit form whose save step checks the email field first. On load the page is built by the shared
 * `InitPageAjMod`. Before saving, the email text is validated and `bCancelSave` records whether
 * the save should be abandoned.
 */
using DevExpress.Xpf.Core;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public partial class dxwAjModDER : BaseAjMod
    {
        public dxwAjModDER()
        {
            InitializeComponent();
        }
        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {

            InitPageAjMod(this);
        }

        private void btnCont_btnSavePreviewMouseDown(object sender, EventArgs e)
        {
            RegexUtilities regex = new RegexUtilities();
            // Je vérifie l'adresse courriel inscrite dans le champ en haut 'Messagerie'.

            if (!regex.IsValidEmail(txtEmail.Text) || txtEmail.Text.Contains(";") || txtEmail.Text.Contains(":") || String.IsNullOrEmpty(txtEmail.Text))
            {
                DXMessageBox.Show(MultiLang.ml.ml_string(583, "L'adresse courriel inscrite dans l'onglet 'Messagerie' est invalide!"), Traduction.sAttention, MessageBoxButton.OK, MessageBoxImage.Warning);
                this.bCancelSave = true;
            }
            else
                this.bCancelSave = false;
        }
    }
}
