/*
 * Hosts the selection-field page and gives each of its ten data grid controls a fresh source
 * object from TM08_ChampsDeSelection.cs, one class per control.
 */
using System.Windows;
using System.Windows.Controls;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for TM08_ChampsDeSelection.xaml
    /// </summary>
    public partial class ViewChampsDeSelection : ZalteLinCommon.BasePageView
    {
        public ViewChampsDeSelection()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which is where WPF assigns the gcAED_ and tvAED_
            // fields declared in XAML.
            InitView();       
        }

        public void InitView()
        {
            this.gcAED_SDE.AffDataTable = new AfficheDataTable_SDE();
            this.gcAED_SEP.AffDataTable = new AfficheDataTable_SEP();
            this.gcAED_SMA.AffDataTable = new AfficheDataTable_SMA();
            this.gcAED_SPO.AffDataTable = new AfficheDataTable_SPO();
            this.gcAED_SCF.AffDataTable = new AfficheDataTable_SCF();
            this.gcAED_SUM.AffDataTable = new AfficheDataTable_SUM();
            this.gcAED_SAC.AffDataTable = new AfficheDataTable_SAC();
            this.tvAED_SAT.AffDataTable = new AfficheDataTable_SAT();
            this.gcAED_SAS.AffDataTable = new AfficheDataTable_SAS();
            this.gcAED_SALA.AffDataTable = new AfficheDataTable_SALA();
        }

        /// <summary>
        /// Left empty; all setup happens in the constructor.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
