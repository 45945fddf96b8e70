/*
 * Drives a page that shows a tree of sites (SF_Chantiers) beside grids bound to TAM_ASSETS,
 * TAM_ASSETS_AUTRE_IO and that table's detail rows. InitView gives each control its data source
 * and registers two grids as children of the tree. It also adds check out and check in entries to
 * the grids' context menus and hides their filter panels. When the focused tree row changes, each
 * grid whose DataTableEnCours is not null is filtered on the focused site. Check out and check in
 * pass the tree's current site number to App.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using ZalteLinCommon;
using DevExpress.Xpf.Grid;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for ViewSCH.xaml
    /// </summary>
    public partial class ViewSCH : BasePageView
    {
        public ViewSCH()
        {
            // InitializeComponent must run first, because InitView uses the controls named in the
            // XAML, which are null until it has run.
            InitializeComponent();

            this.InitView();
        }

        public void InitView()
        {
            //L'ARBRE
            this.tvAED_SCH.AffDataTable = new AfficheDataTable_SCH() { sChampsLienNoSeqParent = "", IDxwFenetreAjMod = new dxwAjModGA() };

            //TAM_ASSETS
            this.gcAED_ASS_SCH.AffDataTable = new AfficheDataTable_ASS_SCH() { tvAED_Parent = this.tvAED_SCH };
            //TAM_ASSETS_AUTRE_IO
            this.gcAED_PI_SCH.AffDataTable = new AfficheDataTable_PI_SCH() { tvAED_Parent = this.tvAED_SCH };
            //TAM_ASSETS_AUTRE_IO_DTL
            this.gcAED_PI_SCH_DETAIL.AffDataTable = new AfficheDataTable_PI_SCH_DETAIL();

            // Only these two grids go into the tree's child list; the detail grid is not added.
            this.tvAED_SCH.ListGcAED_Child.Add(this.gcAED_ASS_SCH);
            this.tvAED_SCH.ListGcAED_Child.Add(this.gcAED_PI_SCH);

            // This replaces the AffDataTable set at the top of InitView, so the tree keeps the
            // instance whose add/modify window is dxwAjModSCH.
            this.tvAED_SCH.AffDataTable = new AfficheDataTable_SCH() { sChampsLienNoSeqParent = "", IDxwFenetreAjMod = new dxwAjModSCH() };

            // Each entry's enabled state is bound to IsAtLeastOneRecordFocused, and both handlers
            // act on gcAED_ASS_SCH and the tree's current site.
            this.gcAED_ASS_SCH.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/chkout_32.png", UriKind.Relative)), "Check out", new System.Windows.Data.Binding("IsAtLeastOneRecordFocused") { Source = this.gcAED_ASS_SCH }, this.btnCheckOUT_Click);
            this.gcAED_ASS_SCH.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/chkin_32.png", UriKind.Relative)), "Check in", new System.Windows.Data.Binding("IsAtLeastOneRecordFocused") { Source = this.gcAED_ASS_SCH }, this.btnCheckIN_Click);
            this.gcAED_PI_SCH.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/chkout_32.png", UriKind.Relative)), "Check out", new System.Windows.Data.Binding("IsAtLeastOneRecordFocused") { Source = this.gcAED_ASS_SCH }, this.btnCheckOUT_Click);
            this.gcAED_PI_SCH.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/chkin_32.png", UriKind.Relative)), "Check in", new System.Windows.Data.Binding("IsAtLeastOneRecordFocused") { Source = this.gcAED_ASS_SCH }, this.btnCheckIN_Click);
            this.gcAED_PI_SCH_DETAIL.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/chkout_32.png", UriKind.Relative)), "Check out", new System.Windows.Data.Binding("IsAtLeastOneRecordFocused") { Source = this.gcAED_ASS_SCH }, this.btnCheckOUT_Click);
            this.gcAED_PI_SCH_DETAIL.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/chkin_32.png", UriKind.Relative)), "Check in", new System.Windows.Data.Binding("IsAtLeastOneRecordFocused") { Source = this.gcAED_ASS_SCH }, this.btnCheckIN_Click);
            
            // Hides the filter panel, so the FilterString set from the tree applies without being
            // shown to the user.
            this.gcAED_ASS_SCH.GridCont.View.ShowFilterPanelMode = DevExpress.Xpf.Grid.ShowFilterPanelMode.Never;
            this.gcAED_PI_SCH.GridCont.View.ShowFilterPanelMode = DevExpress.Xpf.Grid.ShowFilterPanelMode.Never;
            this.gcAED_PI_SCH_DETAIL.GridCont.View.ShowFilterPanelMode = DevExpress.Xpf.Grid.ShowFilterPanelMode.Never;
        }

        private void btnCheckOUT_Click(object sender, RoutedEventArgs e)
        {
            // The key column name comes from the grid's field list, so the sequence numbers of the
            // selected rows are read from whichever field is marked as the key.
            var listNoSeq = gcAED_ASS_SCH.View_gridCont.GetListNoSeqFromSelectedRowsGrid(gcAED_ASS_SCH.AffDataTable.LCD.GetNomChampsNoSeq());
            // The tree's current site number goes along with the selection as noSeqSCH.
            App.CheckOUTFromGcAED(this.gcAED_ASS_SCH, listNoSeq, noSeqSCH: tvAED_SCH.NoSeqEnCours);
        }

        private void btnCheckIN_Click(object sender, RoutedEventArgs e)
        {
            // Unlike check out, no selection list is passed here, only the grid and the current
            // site number.
            App.CheckINFromGcAED(this.gcAED_ASS_SCH, noSeqSCH:tvAED_SCH.NoSeqEnCours);
        }

        /// <summary>
        /// Each grid is filtered on the focused site; DataTableEnCours is empty, not null, before a
        /// grid's first load, so a grid not shown yet (the detail tab) gets the filter too.
        /// </summary>
        private void tvAED_SCH_FocusedRowChanged(object sender, EventArgs e)
        {
            //Check grid children je vais devenir un GRID
            if (gcAED_ASS_SCH.AffDataTable.DataTableEnCours != null)
            {
                // Convert.ToInt32 gives 0 for a null cell value and throws for DBNull.
                int iNoSeqArbre = Convert.ToInt32(this.tvAED_SCH.GridCont.GetFocusedRowCellValue("schNoSeq"));

                // The tree builds the filter string from the focused site number, for the assets'
                // column assNoSF_Chantiers.
                this.gcAED_ASS_SCH.GridCont.FilterString = tvAED_SCH.GetFilterStringFromTreeDescendants_TreeView(iNoSeqArbre, "assNoSF_Chantiers");
            }
            //PI IN OUT
            if (gcAED_PI_SCH.AffDataTable.DataTableEnCours != null)
            {
                int iNoSeqArbre = Convert.ToInt32(this.tvAED_SCH.GridCont.GetFocusedRowCellValue("schNoSeq"));

                // The movements grid is filtered on dcioNoSF_Chantiers instead of the assets'
                // column.
                this.gcAED_PI_SCH.GridCont.FilterString = tvAED_SCH.GetFilterStringFromTreeDescendants_TreeView(iNoSeqArbre, "dcioNoSF_Chantiers");
            }
            //PI IN OUT DETAIL
            if (gcAED_PI_SCH_DETAIL.AffDataTable.DataTableEnCours != null)
            {
                int iNoSeqArbre = Convert.ToInt32(this.tvAED_SCH.GridCont.GetFocusedRowCellValue("schNoSeq"));

                // The detail grid uses the same dcioNoSF_Chantiers column as the movements grid.
                this.gcAED_PI_SCH_DETAIL.GridCont.FilterString = tvAED_SCH.GetFilterStringFromTreeDescendants_TreeView(iNoSeqArbre, "dcioNoSF_Chantiers");
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
