/*
 * Shows a page whose grid is bound to a new AfficheDataTable_Usagers, assigned once from the
 * constructor after InitializeComponent has created the grid; the Loaded handler does nothing.
 */
using ZalteLinCommon;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Logique d'interaction pour ViewUsagers.xaml
    /// </summary>
    public partial class ViewUsagers : BasePageView
    {
        public ViewUsagers()
        {
            InitializeComponent();

            InitView();
        }

        public void InitView()
        {
            gcAED_US.AffDataTable = new AfficheDataTable_Usagers(); ;
        }

        #region Evenements

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        #endregion
    }
}
