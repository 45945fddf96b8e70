/*
 * Sets up a page showing a single AfficheDataTable_NO grid. The grid has an empty parent link
 * field and uses dxwAjModNO, tagged as called from the NO window, as its IDxwFenetreAjMod window.
 */
using DevExpress.Xpf.Bars;
using System.Windows;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Logique d'interaction pour viewno.xaml
    /// </summary>
    public partial class ViewNO : BasePageView
    {
        #region constructeur
        public ViewNO()
        {
            this.InitializeComponent();
            InitView();
        }
        #endregion
        #region
        public void InitView()
        {
            // InitView runs from the constructor after InitializeComponent, because gcAED_NO is
            // created from the XAML there.
            gcAED_NO.AffDataTable = new AfficheDataTable_NO
            {
                sChampsLienNoSeqParent = "",
                IDxwFenetreAjMod = new dxwAjModNO() { ProvenanceAppel = Utility.FenetreDeProvenance.FenetreNO }
            };
        }
        #endregion
        #region methodes
        #endregion

        #region evenements

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }

        #endregion
    }
}
