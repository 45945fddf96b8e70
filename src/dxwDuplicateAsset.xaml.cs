/*
 * Collects options for duplicating an asset. On load it fills three lookups (condition, status,
 * location) and shows the starting descriptors. OK copies the quantity, the checkbox choices and
 * the selected lookup ids into public properties, then closes with DialogResult true. The lookup
 * ids are kept current by UpdateValues, which runs on each lookup change and once more on OK.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MySql.Data.MySqlClient;
using ZalteLinCommon;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.XtraReports.UI;
using DevExpress.Xpf.Editors.Validation;
using DevExpress.Xpf.Editors.Settings;


namespace Tool_Asset_Manager
{
    /// <summary>
    /// Logique d'interaction pour dxwDuplicateAsset.xaml
    /// </summary>
    public partial class dxwDuplicateAsset : DXWindow
    {
        public dxwDuplicateAsset()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Init strings are shown in their labels only when non-null and non-empty. Otherwise
        /// the labels keep their default content.
        /// </summary>
        public string InitTypeArticle { get; set; }
        public string InitDescription { get; set; }
        public string InitManufacturier { get; set; }
        public string InitModele { get; set; }
        /// <summary>
        /// Set on OK from txtQte.
        /// </summary>
        public int QteADupliquer { get; set; }

        public bool DuplNumeroSerie { get; set; }
        public bool DuplBarcode { get; set; }
        public bool DuplCondition { get; set; }
        public bool DuplLocalisation { get; set; }
        public bool DuplNote{ get; set; }
        public bool DuplEtat { get; set; }
        /// <summary>
        /// NoCondition, NoLocalisation and NoEtat hold 0 when nothing is selected in the matching
        /// lookup.
        /// </summary>
        public int NoCondition { get; set; }
        public int NoLocalisation { get; set; }
        public int NoEtat { get; set; }

        private void DXWindow_Loaded(object sender, RoutedEventArgs e)
        {
            LUECondition.AffDataTable = new AfficheDataTable_LUEAssetCondition();
            LUEEtat.AffDataTable = new AfficheDataTable_LUEAssetStatus();
            LUELocalisation.AffDataTable = new AfficheDataTable_LUE_SLI();

            // Typing the editor as Int32 lets the value be converted with Convert.ToInt32 on OK.
            txtQte.EditValueType = typeof(Int32);

            if (InitTypeArticle != null && InitTypeArticle != "")
                lblTypeArticleInit.Content = InitTypeArticle;

            if (InitDescription != null && InitDescription != "")
                lblDescriptionInit.Content = InitDescription;

            if (InitManufacturier != null && InitManufacturier != "")
                lblManufacturierInit.Content = InitManufacturier;

            if (InitModele != null && InitModele != "")
                lblModeleInit.Content = InitModele;
        }

        private void DXWindow_ContentRendered(object sender, EventArgs e)
        {
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Refreshing here ensures the ids match the lookups even if no change event has fired.
            UpdateValues();

            QteADupliquer = Convert.ToInt32(txtQte.EditValue);
            // The flags are only ever set to true here. A flag already true before the dialog
            // opened stays true even if its box is left unchecked.
            if (chkDuplCondition.IsChecked == true)
                DuplCondition = true;
            if (chkDuplBarcode.IsChecked == true)
                DuplBarcode = true;
            if (chkDuplNumeroSerie.IsChecked == true)
                DuplNumeroSerie = true;
            if (chkDuplLocalisation.IsChecked == true)
                DuplLocalisation = true;
            if (chkDuplNote.IsChecked == true)
                DuplNote = true;
            if (chkDuplEtat.IsChecked == true)
                DuplEtat = true;
            // Setting DialogResult to true is what tells a modal caller that the choices were
            // confirmed.
            DialogResult = true;
            Close();

        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {

        }

        private void LUECondition_EditValueChanged(object sender, EventArgs e)
        {
            UpdateValues();
        }

        private void LUEEtat_EditValueChanged(object sender, EventArgs e)
        {
            UpdateValues();
        }

        private void LUELocalisation_EditValueChanged(object sender, EventArgs e)
        {
            UpdateValues();
        }


        void UpdateValues()
        {
            // The non-short-circuit & evaluates both sides, and Convert.ToInt32(null) yields 0, so
            // a null and a 0 both leave the id at 0. For example, a selected value of 5 stores 5.
            if (LUECondition.LookUpEditCont.EditValue != null & Convert.ToInt32(LUECondition.LookUpEditCont.EditValue) != 0)
            {
                NoCondition = Convert.ToInt32(LUECondition.LookUpEditCont.EditValue);
            }
            else
            {
                NoCondition = 0;
            }
            if (LUELocalisation.LookUpEditCont.EditValue != null & Convert.ToInt32(LUELocalisation.LookUpEditCont.EditValue) != 0)
            {
                NoLocalisation = Convert.ToInt32(LUELocalisation.LookUpEditCont.EditValue);
            }
            else
            {
                NoLocalisation = 0;
            }
            if (LUEEtat.LookUpEditCont.EditValue != null & Convert.ToInt32(LUEEtat.LookUpEditCont.EditValue) != 0)
            {
                NoEtat = Convert.ToInt32(LUEEtat.LookUpEditCont.EditValue);
            }
            else
            {
                NoEtat = 0;
            }
        }
    }
}
