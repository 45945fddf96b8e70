/*
 * Builds a map search text from the focused record's address and opens it in a browser on request.
 * On load and on each focus change, updBingMap joins the address columns into addresseEnCours. The
 * button then opens a Google Maps query with that text. When no row is focused, the text keeps its
 * last value, which starts empty.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for ViewFO.xaml
    /// </summary>
    public partial class ViewFO : BasePageView, IDisposable
    {
        public void Dispose()
        {
        }
        /// <summary>
        /// This field is shared by updBingMap, which writes it, and btnGoogleMaps_Click, which
        /// reads it.
        /// </summary>
        private string addresseEnCours = "";
        public ViewFO()
        {
            InitializeComponent();
            InitView();
        }
        public void InitView()
        {
            gcAED_FO.AffDataTable = new AfficheDataTable_FO();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            updBingMap();
        }

        private void gcAED_FO_FocusedRowChanged(object sender, EventArgs e)
        {
            updBingMap();
        }
        private void updBingMap()
        {
            if (gcAED_FO.IsAtLeastOneRecordFocused)
            {
                string sAdresse = (string)gcAED_FO.GridCont.GetFocusedRowCellValue("foAdresse1");
                string sVille = (string)gcAED_FO.GridCont.GetFocusedRowCellValue("foVille");
                string sCodePostal = (string)gcAED_FO.GridCont.GetFocusedRowCellValue("foCodePostal");
                string sProvEtat = (string)gcAED_FO.GridCont.GetFocusedRowCellValue("foProvEtat");
                string sPays = (string)gcAED_FO.GridCont.GetFocusedRowCellValue("foPays");

                // The order is street, city, province or state, country, postal code. For example,
                // with a null city, "12 Rue A, , QC, ..." becomes "12 Rue A QC, ..." after the
                // next replace.
                addresseEnCours = string.Format("{0}, {1}, {2}, {3}, {4}", sAdresse, sVille, sProvEtat, sPays, sCodePostal);

                //Si l'adresse est null
                addresseEnCours = addresseEnCours.Replace(", ,", "");
                // Spaces become %20 so the text can sit in the query string.
                addresseEnCours = addresseEnCours.Replace(" ", "%20");
            }
        }
        private void btnGoogleMaps_Click(object sender, RoutedEventArgs e)
        {
            // This sends whatever the last updBingMap call stored.
            Process.Start("http://maps.google.com/maps?q=" + addresseEnCours);
        }
    }
}
