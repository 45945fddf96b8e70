/*
 * Runs a report page. The host sets a data table and a list of AfficheRapport objects, and
 * InitView loads them into the main grid and a sorted report list. Picking a report stores it in
 * AffRapp, sets the sort, group, period and date-field controls from its settings, then calls
 * GenereReport. GenereReport builds a filter from the grid and renders through ReportsMethods into
 * documentPreview1. Almost every control event also ends in GenereReport, so bDontGenereRapport is
 * raised while combos are refilled. The printing system returned by each render is kept for the
 * print items.
 */
using DevExpress.Xpf.Editors;
using ZalteLinCommon;

using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Bars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Diagnostics;
using System.ComponentModel;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Logique d'interaction pour ViewRapports.xaml
    /// </summary>
    public partial class ViewRapports : BasePageView, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the result of the last GenereReport render; it is passed back into the next render
        /// and used by both print handlers, so printing before any report has rendered passes null.
        /// </summary>
        public DevExpress.XtraPrinting.PrintingSystemBase printingSystemEnCours { get; set; }

        private List<AfficheRapport> listeAffRap;

        /// <summary>
        /// Each assignment re-runs InitView, so the view rebuilds whenever this or
        /// AffDataTable_MainList is replaced, in whichever order the host sets them.
        /// </summary>
        public List<AfficheRapport> ListeAffRap
        {
            get { return listeAffRap; }
            set 
            { 
                listeAffRap = value;
                InitView();
            }
        }

        private AfficheDataTable affDataTable_MainList;

        public AfficheDataTable AffDataTable_MainList
        {
            get { return affDataTable_MainList; }
            set 
            { 
                affDataTable_MainList = value;
                InitView();
            }
        }

        private AfficheRapport affRapp;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Holds the selected report. The setter reads NomAltObjet from the new value, so it must
        /// not be null. NomAffRap takes that name when it is non-empty, otherwise the runtime type
        /// name, and PropertyChanged then re-evaluates the IsEnabled bindings made in InitView.
        /// </summary>
        public AfficheRapport AffRapp
        {
            get { return affRapp; }
            set 
            { 
                affRapp = value;

                if (affRapp.NomAltObjet != null && affRapp.NomAltObjet != "")
                    NomAffRap = affRapp.NomAltObjet;
                else
                    NomAffRap = affRapp.GetType().Name;

                if (PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("AffRapp"));
                }
            }
        }

        /// <summary>
        /// Holds the report name passed to the ReportsMethods calls; it raises no change
        /// notification of its own.
        /// </summary>
        public string NomAffRap { get; set; }
        
        /// <summary>
        /// While true, GenereReport returns at once. Handlers raise it around the ReportsMethods
        /// combo updates so that change events during the refill do not render before all settings
        /// are applied.
        /// </summary>
        private bool bDontGenereRapport = false;

        public ViewRapports()
        {
            InitializeComponent();

            InitView();
        }

        public void InitView()
        {
            // Nothing is shown until both the main data table and ListeAffRap are set, since the
            // report list is sorted below.
            if (AffDataTable_MainList == null || ListeAffRap == null)
                return;

            gcAED_MAIN.AffDataTable = AffDataTable_MainList;
            this.gcAED_MAIN.View_gridCont.RefreshView();

            this.lpMAIN.Caption = AffDataTable_MainList.PrintTitle;
            this.laygrSelVehicules.Header = AffDataTable_MainList.PrintTitle;

            // Lists reports alphabetically by PrintTitle, which is also the text shown; the list
            // box is given a List<Object> copy of the sorted list.
            List<AfficheRapport> affRappList = this.ListeAffRap.OrderBy(o => o.PrintTitle).ToList();

            // Fill listview items
            List<Object> liLstRap = affRappList.ToList<Object>();

            listBoxRapports.ItemsSource = liLstRap;
            listBoxRapports.DisplayMember = "PrintTitle";

            ReportsMethods.InitViewRapport(this.cmbOrdreChampTri1, this.cmbOrdreChampTri2, (Button)this.btnSelColonnes, laygrPeriode);

            CheckNullToBooleanConverter cBC = new CheckNullToBooleanConverter();
            // Enables both selection buttons through CheckNullToBooleanConverter on AffRapp, so
            // they follow the PropertyChanged raised by its setter.
            this.btnSelColonnes.SetBinding(Button.IsEnabledProperty, new Binding("AffRapp") { Converter = cBC, Source = this });

            this.btnSelGroupFields.SetBinding(Button.IsEnabledProperty, new Binding("AffRapp") { Converter = cBC, Source = this });

            // Under the MetropolisDark theme the sort and group combos get white text; with any
            // other theme their foreground is left as it is.
            if (App.ThemeEnCours == "MetropolisDark")
            {
                cmbChampTri1.Foreground = Brushes.White;
                cmbChampTri2.Foreground = Brushes.White;
                cmbOrdreChampTri1.Foreground = Brushes.White;
                cmbOrdreChampTri2.Foreground = Brushes.White;

                cmbChampGroupe1.Foreground = Brushes.White;
                cmbChampGroupe2.Foreground = Brushes.White;
            }
        }

        /// <summary>
        /// SelPer_DateDebutOuFinChanged looks for this type's name on the selected list item.
        /// </summary>
        class ObjGraph
        {
            public string PrintTitle { get; set; }

            public string TypeGraph { get; set; }
        }

        class ObjChampsDate
        {
            public string TitreColonne { get; set; }

            public string ChampsDate { get; set; }
        }

        #region Graph Consommation

        private void UpdateGraphConsomm(string typeGraph)
        {
        }

        #endregion

        #region Evenements

        /// <summary>
        /// Triggers the first render once the control is loaded; nothing happens until a report is
        /// picked, because GenereReport returns on a null report.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            GenereReport(AffRapp);
        }

        /// <summary>
        /// Serves as the shared render entry point. It returns for a null report, while rendering
        /// is suppressed, or while the control is not visible, and it never renders reports marked
        /// IsCustomReport.
        /// </summary>
        private void GenereReport(AfficheRapport affRapport)
        {
            if (affRapport == null || bDontGenereRapport || !this.IsVisible)
                return;

            if (!affRapport.IsCustomReport)
            {
                // With rdbtnVETous checked, GetFilterStringFromAllRowGc_AED builds the filter and
                // joins conditions with OR; when ChampItemsSelList is null, the report keeps its
                // previous FilterString.
                if (rdbtnVETous.IsChecked == true)
                {
                    if (affRapport.ChampItemsSelList != null)
                    {
                        string strFilterString = gcAED_MAIN.GetFilterStringFromAllRowGc_AED(affRapport.ChampItemsSelList, "OR");

                        affRapport.FilterString = strFilterString;
                    }
                }
                else
                {
                    // Otherwise GetFilterStringFromSelGc_AED builds the filter from the grid
                    // selection, also joined with OR.
                    string strFilterString = gcAED_MAIN.GetFilterStringFromSelGc_AED(affRapport.ChampItemsSelList, "OR");

                    affRapport.FilterString = strFilterString;
                }

                // Renders from the report plus the current period, sort field, sort order, group
                // and date-field selections; the previous printing system is passed in and the
                // returned one replaces it.
                printingSystemEnCours = ReportsMethods.GenererRappStandard(affRapport, printingSystemEnCours, documentPreview1, NomAffRap, (SelectionPeriode)SelPer, (ComboBoxEdit)cmbOrdreChampTri1, (ComboBoxEdit)cmbOrdreChampTri2, (ComboBoxEdit)cmbChampTri1, (ComboBoxEdit)cmbChampTri2, (ComboBoxEdit)cmbChampGroupe1, (ComboBoxEdit)cmbChampGroupe2, (ComboBoxEdit)cmbListeChampsDate);
            }
        }

        #endregion

        #region Evenements

        /// <summary>
        /// Handles only items whose runtime type name contains AfficheRapport; a cleared selection
        /// or any other item leaves the view unchanged.
        /// </summary>
        private void listBoxRapports_EditValueChanged(object sender, DevExpress.Xpf.Editors.EditValueChangedEventArgs e)
        {
            if (e.NewValue == null)
                return;

            Debug.Print(e.NewValue.GetType().Name);

            if (e.NewValue.GetType().Name.Contains("AfficheRapport"))
            {
                documentPreview1.Visibility = Visibility.Visible;
                chartViewRapports.Visibility = Visibility.Hidden;

                AffRapp = (AfficheRapport)e.NewValue;

                // Suppresses rendering while the combos and period selector are set up for the new
                // report; the single render comes at the end.
                bDontGenereRapport = true;

                ReportsMethods.UpdateCmbBoxChampsTri(AffRapp, cmbChampTri1, cmbChampTri2, NomAffRap);

                ReportsMethods.UpdateCmbBoxChampsTriOrdre(AffRapp, cmbOrdreChampTri1, cmbOrdreChampTri2, NomAffRap);

                ReportsMethods.UpdateCmbBoxChampsGroupe(AffRapp, cmbChampGroupe1, cmbChampGroupe2, NomAffRap);

                // Monthly-only reports force the month period and disable the year, custom-period
                // and all choices; any other report re-enables those three.
                if (AffRapp.IsMonthlyReportOnly)
                {
                    this.SelPer.TypePeriodeEnCours = Utility.TypePeriode.Mois;
                    this.SelPer.RdbtnMois.IsChecked = true;

                    this.SelPer.RdbtnAnnee.IsEnabled = false;
                    this.SelPer.RdbtnPeriode.IsEnabled = false;
                    this.SelPer.RdbtnTous.IsEnabled = false;
                }
                else
                {
                    this.SelPer.RdbtnAnnee.IsEnabled = true;
                    this.SelPer.RdbtnPeriode.IsEnabled = true;
                    this.SelPer.RdbtnTous.IsEnabled = true;
                }

                bDontGenereRapport = false;

                // Shows the period group when the report is monthly-only or names a ChampDate. It
                // is also shown when RequeteRapport contains a [DateDebut] or [DateFin]
                // placeholder; for example, a query holding only [DateFin] is enough.
                if (AffRapp.IsMonthlyReportOnly || (AffRapp.ChampDate != "" && AffRapp.ChampDate != null) || AffRapp.RequeteRapport != null && AffRapp.RequeteRapport != "" && (AffRapp.RequeteRapport.Contains("[DateDebut]") || AffRapp.RequeteRapport.Contains("[DateFin]")))
                    laygrPeriode.Visibility = Visibility.Visible;
                else
                    laygrPeriode.Visibility = Visibility.Hidden;
                
                // A custom detail band hides column selection, grouping and sorting.
                if (AffRapp.IsDetailBandCustom)
                {
                    this.btnSelColonnes.Visibility = Visibility.Hidden;

                    this.laygrGroup.Visibility = Visibility.Hidden;
                    this.laygrTri.Visibility = Visibility.Hidden;
                }
                else
                {
                    this.btnSelColonnes.Visibility = Visibility.Visible;

                    this.laygrGroup.Visibility = Visibility.Visible;
                    this.laygrTri.Visibility = Visibility.Visible;
                }

                // ListGroupFields must not be null here. When it has entries, the group-fields
                // button replaces the group combos, so laygrGroup is hidden even if the branch
                // above showed it.
                if (AffRapp.ListGroupFields.Count == 0)
                {
                    this.btnSelGroupFields.Visibility = Visibility.Hidden;
                }
                else
                {
                    this.btnSelGroupFields.Visibility = Visibility.Visible;
                    this.laygrGroup.Visibility = Visibility.Hidden;
                }

                // Rebuilds the date-field choices on each selection: items show TitreColonne,
                // carry NomChamps as their value, and the first one is preselected.
                if (AffRapp.ListeChampsDate != null && AffRapp.ListeChampsDate.Count > 0)
                {
                    cmbListeChampsDate.Items.Clear();
                    liListeChampsDate.Visibility = Visibility.Visible;

                    foreach (ChampsDBase champsD in AffRapp.ListeChampsDate)
                    {
                        cmbListeChampsDate.Items.Add(champsD);
                    }

                    cmbListeChampsDate.DisplayMember = "TitreColonne";
                    cmbListeChampsDate.ValueMember = "NomChamps";
                    cmbListeChampsDate.SelectedIndex = 0;
                }
                else
                {
                    liListeChampsDate.Visibility = Visibility.Hidden;
                }

                GenereReport(AffRapp);
            }
        }

        /// <summary>
        /// Opens the column dialog for the current report. Only when the dialog is confirmed are
        /// the sort combos refreshed with rendering suppressed, followed by one render.
        /// </summary>
        private void btnSelColonnes_Click(object sender, RoutedEventArgs e)
        {
            if (AffRapp == null)
                return;

            dxwRappSelColonnes sRC = new dxwRappSelColonnes();
            sRC.AffRapp = AffRapp;
            sRC.DossierFichiersXML = App.layoutXMLFilesPath + "reportslayout";
            sRC.HideTxtExplication = false;

            if (sRC.ShowDialog() == true)
            {
                bDontGenereRapport = true;

                ReportsMethods.UpdateCmbBoxChampsTri(AffRapp, cmbChampTri1, cmbChampTri2, NomAffRap);
                
                bDontGenereRapport = false;
                
                GenereReport(AffRapp);
            }
        }
        
        /// <summary>
        /// Changes to the sort, group and date-field combos re-render only while an item is
        /// selected in the report list.
        /// </summary>
        private void cmbChampTri_EditValueChanged(object sender, DevExpress.Xpf.Editors.EditValueChangedEventArgs e)
        {
            if (listBoxRapports.SelectedItem != null)
            {
                GenereReport(AffRapp);
            }
        }

        /// <summary>
        /// Re-renders only when the selector's dates differ from those stored on AffRapp, or when
        /// the selected list item is an ObjGraph; otherwise nothing happens.
        /// </summary>
        private void SelPer_DateDebutOuFinChanged(object sender, EventArgs e)
        {
            if (AffRapp != null)
            {
                if (AffRapp == null || ((AffRapp.DateDebut != ((SelectionPeriode)SelPer).DateDebut) || (AffRapp.DateFin != ((SelectionPeriode)SelPer).DateFin)) || listBoxRapports.SelectedItem.GetType().Name.Contains("ObjGraph"))
                {
                    GenereReport(AffRapp);
                }
            }
        }

        private void cmbChampGroupe1_EditValueChanged(object sender, DevExpress.Xpf.Editors.EditValueChangedEventArgs e)
        {
            if (listBoxRapports.SelectedItem != null)
            {
                GenereReport(AffRapp);
            }
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            GenereReport(AffRapp);
        }

        /// <summary>
        /// Pressing Return anywhere in the control re-renders, just as btnSubmit does.
        /// </summary>
        private void viewRapportsASS_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                GenereReport(AffRapp);
            }
        }

        /// <summary>
        /// Both print items print the last rendered printing system; they differ only in the flag
        /// passed to PrintFromPrintSystem, true here and false in printDirect2_ItemClick.
        /// </summary>
        private void print2_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReportsMethods.PrintFromPrintSystem(printingSystemEnCours, true);
        }

        private void printDirect2_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReportsMethods.PrintFromPrintSystem(printingSystemEnCours, false);
        }

        #endregion

        #region CheckBox

        /// <summary>
        /// Checking or unchecking any box bound here re-renders with the current settings.
        /// </summary>
        private void chk_Checked(object sender, RoutedEventArgs e)
        {
            GenereReport(AffRapp);
        }

        private void chk_Unchecked(object sender, RoutedEventArgs e)
        {
            GenereReport(AffRapp);
        }

        #endregion

        #region RadioButton

        /// <summary>
        /// Ignores Checked events raised before the control is loaded; the Loaded handler does the
        /// first render.
        /// </summary>
        private void rdbtnVETous_Checked(object sender, RoutedEventArgs e)
        {
            if (this.IsLoaded)
                GenereReport(AffRapp);
        }

        private void rdbtnVESelection_Checked(object sender, RoutedEventArgs e)
        {
            if (!this.IsLoaded)
                return;

            GenereReport(AffRapp);
        }
        
        #endregion

        /// <summary>
        /// Opens the same dialog as btnSelColonnes_Click, but with UpdateListGroupFields set. On
        /// confirmation only the sort combos are refreshed before the single render.
        /// </summary>
        private void btnSelGroupFields_Click(object sender, RoutedEventArgs e)
        {
            if (AffRapp == null)
                return;

            dxwRappSelColonnes sRC = new dxwRappSelColonnes();

            sRC.AffRapp = AffRapp;

            sRC.UpdateListGroupFields = true;
            sRC.DossierFichiersXML = App.layoutXMLFilesPath + "reportslayout";

            sRC.HideTxtExplication = false;

            if (sRC.ShowDialog() == true)
            {
                bDontGenereRapport = true;

                ReportsMethods.UpdateCmbBoxChampsTri(AffRapp, cmbChampTri1, cmbChampTri2, NomAffRap);

                bDontGenereRapport = false;

                GenereReport(AffRapp);
            }
        }

        private void cmbListeChampsDate_EditValueChanged(object sender, DevExpress.Xpf.Editors.EditValueChangedEventArgs e)
        {
            if (listBoxRapports.SelectedItem != null)
            {
                GenereReport(AffRapp);
            }
        }
    }
}
