/*
 * Displays access levels in a grid: the constructor builds the XAML components, then InitView
 * attaches the access-level data table to that grid.
 */
using DevExpress.Xpf.Grid;
using ZalteLinCommon;
using System.Windows;


namespace Tool_Asset_Manager
{
    public partial class ViewNiveauxAcces : BasePageView
    {
        public ViewNiveauxAcces()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because the grid it configures is created there.
            InitView();
        }

        // Méthode pour initialiser l'affichage des composants
        public void InitView()
        {
            // init affichage du datatable
            gcAED_NA.AffDataTable = new AfficheDataTable_NiveauxAcces();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
                     
        }

        
    }
}
