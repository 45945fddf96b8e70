/*
 * Selection list window for PI records. Its grid is filtered by App.sReqWHERECheck_IN_OUT_PI and
 * has no editable quantity column. Loading runs the shared list setup and focuses the grid.
 */
using System.Windows;
using System.Windows.Controls;
using MultiLang;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public partial class dxwSelListPI : BaseSelList
    {
        public dxwSelListPI()
        {
            InitializeComponent();
            gcOC_PI.AffDataTable = new AfficheDataTable_SelList_PI { sReqWHEREParDefaut = App.sReqWHERECheck_IN_OUT_PI, ChampsQteEditable = null };
        }

        #region Évènements de la fenêtre

        public void dxwSelList_Loaded(object sender, RoutedEventArgs e)
        {
            InitPageSelList(this);
            gcOC_PI.GridCont.Focus();
        }

        public void dxwSelList_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Window and grid layouts are saved on closing so they can be restored the next time.
            Utility.SerializeDXWindow(this);
            Utility.SerializeGrids(this, Name);
        }

        #endregion
    }
}
