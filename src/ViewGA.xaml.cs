using System;
using System.Windows;
using System.Windows.Controls;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for ViewGA.xaml
    /// </summary>
    public partial class ViewGA : BasePageView
    {
        public ViewGA()
        {
            InitializeComponent();

            this.InitView();
        }

        public void InitView()
        {
            // Both AffDataTable objects must be set before the tree's focus events can filter the
            // grid.
            this.gcAED_DETAIL_GA.AffDataTable = new AfficheDataTable_DETAIL_GA();
            // An empty parent link field is passed for the group tree.
            this.tvAED_GA.AffDataTable = new AfficheDataTable_GA() { sChampsLienNoSeqParent = "", IDxwFenetreAjMod = new dxwAjModGA() };

            //Le filter panel
            this.gcAED_DETAIL_GA.GridCont.View.ShowFilterPanelMode = DevExpress.Xpf.Grid.ShowFilterPanelMode.Never;
        }

        /// <summary>
        /// Limits the asset picker to active assets with no group yet (assNoGroupeArticles = 0), so
        /// an added asset can be placed in the focused group.
        /// </summary>
        private void gcAED_DETAIL_GA_btnAddPreviewClick(object sender, EventArgs e)
        {
            //Lorsqu'on ajoute un asset, il faut absolument que ce soit dans un groupe d'article
            App.sReqWHERECheck_IN_OUT = "assNoGroupeArticles = 0 AND assInactif = 0";
        }

        /// <summary>
        ///Changer le sCondition pour afficher les details pour un content de l'arbre seulement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvAED_GA_FocusedRowChanged(object sender, EventArgs e)
        {
            //Check grid children je vais devenir un GRID
            if (gcAED_DETAIL_GA.AffDataTable.DataTableEnCours != null)
            {
                // Convert.ToInt32 turns a null cell into 0, so with no focused row the filter and
                // default use group 0.
                int iNoSeqGA = Convert.ToInt32(this.tvAED_GA.GridCont.GetFocusedRowCellValue("gaNoSeq"));

                // The filter covers the focused group and all its descendants, so selecting a
                // parent shows assets of its subgroups too.
                this.gcAED_DETAIL_GA.GridCont.FilterString = tvAED_GA.GetFilterStringFromTreeDescendants_TreeView(iNoSeqGA, "assNoGroupeArticles");

                //Le default value
                gcAED_DETAIL_GA.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("assNoGroupeArticles", iNoSeqGA);
            }
        }

        private void tvAED_GA_FocusedRowChanged_1(object sender, EventArgs e)
        {

        }
    }
}
