/*
 * Sets up a single grid with no children. Once the XAML controls exist, gcAED_ENTM gets its table,
 * which carries an add/modify window tagged with AffichageENTM as its caller.
 */
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for ViewENTM.xaml
    /// </summary>
    public partial class ViewENTM : BasePageView
    {
        public ViewENTM()
        {
            InitializeComponent();
            InitView();
        }
        public void InitView()
        {
            // The parent link field is left empty because this table has no parent grid.
            gcAED_ENTM.AffDataTable = new AfficheDataTable_ENTM()
            {
                sChampsLienNoSeqParent = "",
                IDxwFenetreAjMod = new dxwAjModENTM()
                {
                    ProvenanceAppel = Utility.FenetreDeProvenance.AffichageENTM
                }
            };
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
