using System.Windows;
using System.Windows.Controls;

using ZalteLinCommon ;
using System.Transactions ;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for dxwAjModUsagers.xaml
    /// </summary>
    public partial class dxwAjModUsagers : BaseAjMod
    {
        public dxwAjModUsagers()
        {
            InitializeComponent();
        }

        #region Fonctions générales::Load et Close
        //==========================================================================================
        //                              Fonctions générales
        //==========================================================================================
        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            // Set before InitPageAjMod so the access-level lookup already has its data source when
            // the page is initialised.
            LUENiveauAcces.AffDataTable = new AfficheDataTable_LUENiveauxAcces();

            // Permet à l'interface de rester dans ses propriétés initiale.
            // Les dimensions ont besoin des dimensions de l'interface de ML
            if (Utility.bCustSetup_fenbevel)
            {
                // The password-change group is collapsed in the XAML and shown only for this
                // customer setup.
                layoutGroupFENBEVEL.Visibility = Visibility.Visible;
                // The window is enlarged to fit the extra group, and only in this case, so other
                // setups keep their original size.
                this.Height = 500 ;
                this.Width = 500;
            }

            // Runs last, after the visibility and size changes.
            InitPageAjMod(this);
        }

        #endregion Fonctions::Générales
    }
}
