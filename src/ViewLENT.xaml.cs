/*
 * Links two grids as master and detail. gcAED_ENTM_LENT gets a table naming gcAED_LENT as its
 * parent and joins that grid's child list. The master grid then receives its own table with an
 * add/modify window.
 */
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for ViewLENT.xaml
    /// </summary>
    public partial class ViewLENT : BasePageView
    {
        public ViewLENT()
        {
            InitializeComponent();
            InitView();
        }
        public void InitView()
        {
            gcAED_ENTM_LENT.AffDataTable = new AfficheDataTable_ENTM_LENT()
            {
                gcAED_Parent = gcAED_LENT
            };
            // The child is registered before the master's table is assigned, in the same order as
            // ViewENT.
            gcAED_LENT.ListGcAED_Child.Add(gcAED_ENTM_LENT);
            gcAED_LENT.AffDataTable = new AfficheDataTable_LENT()
            {
                sChampsLienNoSeqParent = "",
                IDxwFenetreAjMod = new dxwAjModLENT()
            };
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
