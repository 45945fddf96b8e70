/*
 * Sets up a master grid, gcAED_ENT, with two child grids that each point back at it as their
 * parent. It also adds a context menu entry on the file child grid that opens the file named in
 * the focused row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using DevExpress.Xpf.Bars;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for ViewENT.xaml
    /// </summary>
    public partial class ViewENT : BasePageView
    {
        public ViewENT()
        {
            // InitView uses the grids declared in the XAML, so they must be created here first.
            InitializeComponent();
            InitView();
        }
        public void InitView()
        {
            // The link runs both ways: each child table names gcAED_ENT in gcAED_Parent, and
            // gcAED_ENT lists both children in ListGcAED_Child.
            gcAED_ENT_FENT.AffDataTable = new AfficheDataTable_ENT_FENT()
            {
                gcAED_Parent = gcAED_ENT
            };
            gcAED_DETAIL_ENT.AffDataTable = new AfficheDataTable_DETAIL_ENT()
            {
                gcAED_Parent = gcAED_ENT
            };
            gcAED_ENT.ListGcAED_Child.Add(gcAED_ENT_FENT);
            gcAED_ENT.ListGcAED_Child.Add(gcAED_DETAIL_ENT);
            gcAED_ENT.AffDataTable = new AfficheDataTable_ENT()
            {
                sChampsLienNoSeqParent = "",
                IDxwFenetreAjMod = new dxwAjModENT()
                {
                    ProvenanceAppel = Utility.FenetreDeProvenance.AffichageENT
                }
            };

            // The entry's state is bound to IsAtLeastOneRecordFocused on the child grid, so it
            // follows whether a row is focused.
            gcAED_ENT_FENT.InsertCustomContextMenu(new BitmapImage(new Uri(@"/Resources/open_file_128_or.png", UriKind.Relative)), Traduction.sOuvrirLeFichier, new System.Windows.Data.Binding("IsAtLeastOneRecordFocused") { Source = gcAED_ENT_FENT }, biOuvrirFichierENT_FENT_ItemClick, false, true);
        }
        private void biOuvrirFichierENT_FENT_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the path held in the fentChemin column of the child grid's focused row.
            Utility.OuvrirFichier(gcAED_ENT_FENT, "fentChemin");
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
