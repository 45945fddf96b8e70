/*
 * Sets up a parts page with three pieces: a parts grid (gcAED_PI) with a nested child grid, a
 * location tree that filters that grid, and context-menu commands that update the Pieces table for
 * the selected rows. InitView, called from the constructor, links the two grids and inserts the
 * menu items. Focusing a tree node filters the parts by location, and the toggle button switches
 * between tree filtering and the grid's own filter panel. Under App.bCustSetup_renritec, a
 * red-lines checkbox is shown and the order command is enabled or disabled for each focused part.
 */
using DevExpress.Xpf.Bars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Logique d'interaction pour viewpi.xaml
    /// </summary>
    public partial class ViewPI : BasePageView
    {
        /// <summary>
        /// Set only under App.bCustSetup_renritec and null otherwise; GcAED_PI_FocusedRowChanged,
        /// its only reader here, is subscribed only in that same setup.
        /// </summary>
        public BarButtonItem MenuItemCustom { get; set; }
        #region constructeur
        public ViewPI()
        {
            this.InitializeComponent();
            InitView();
            // The red-lines checkbox is made visible only under App.bCustSetup_renritec; its
            // handlers overwrite the parts grid's FilterString.
            if (App.bCustSetup_renritec) chkShowRedLinesOnly.Visibility = Visibility.Visible;
        }
        #endregion
        #region
        public void InitView()
        {
            // The child grid is linked both ways: it points to its parent through gcAED_Parent and
            // is added to the parent's ListGcAED_Child on the next step.
            gcAED_PI_LGTI.AffDataTable = new AfficheDataTable_PI_LGTI() { gcAED_Parent = gcAED_PI };

            //établir la relation entre les deux grids GcAED
            gcAED_PI.ListGcAED_Child.Add(gcAED_PI_LGTI);

            gcAED_PI.AffDataTable = new AfficheDataTable_PI { sChampsLienNoSeqParent = "" };

            // Menu items are inserted in this order, mostly in active/inactive pairs;
            // rtlayout_liatBeginGroup is true only on the first item of each pair and on the
            // location and order items. Each item's enabled state is bound to the grid's
            // IsAtLeastOneRecordFocused.
            gcAED_PI.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/Delete_32.png", UriKind.Relative)), MultiLang.ml.ml_string(1767, "Rendre le rappel inactif"),
                                            new Binding("IsAtLeastOneRecordFocused") { Source = gcAED_PI }, biSetReminderInactive, rtlayout: false,
                                            rtlayout_liatBeginGroup: true);
            gcAED_PI.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/Submit_32.png", UriKind.Relative)), MultiLang.ml.ml_string(1768, "Rendre le rappel actif"),
                                            new Binding("IsAtLeastOneRecordFocused") { Source = gcAED_PI }, biSetReminderActive, rtlayout: false,
                                            rtlayout_liatBeginGroup: false);

            gcAED_PI.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/Delete_32.png", UriKind.Relative)), MultiLang.ml.ml_string(1838, "Rendre la pièce inactive"),
                                            new Binding("IsAtLeastOneRecordFocused") { Source = gcAED_PI }, biSetInactive, rtlayout: false,
                                            rtlayout_liatBeginGroup: true);
            gcAED_PI.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/Submit_32.png", UriKind.Relative)), MultiLang.ml.ml_string(1839, "Rendre la pièce active"),
                                            new Binding("IsAtLeastOneRecordFocused") { Source = gcAED_PI }, biSetActive, rtlayout: false,
                                            rtlayout_liatBeginGroup: false);

            gcAED_PI.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/Submit_32.png", UriKind.Relative)), MultiLang.ml.ml_string(1763, "Modifier la localisation d'inventaire"),
                                            new Binding("IsAtLeastOneRecordFocused") { Source = gcAED_PI }, biSetLocation, rtlayout: false,
                                            rtlayout_liatBeginGroup: true);

            // Both branches insert the same order item; only the renritec branch keeps the
            // returned item in MenuItemCustom and hooks the handler that toggles it.
            if (App.bCustSetup_renritec)
            {
                gcAED_PI.FocusedRowChanged += GcAED_PI_FocusedRowChanged;

                MenuItemCustom = gcAED_PI.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/orders_32_or.png", UriKind.Relative)), MultiLang.ml.ml_string(1888, "Commander les pièces sélectionnées"),
                                                new Binding("IsAtLeastOneRecordFocused") { Source = gcAED_PI }, biOrderParts, rtlayout: false,
                                                rtlayout_liatBeginGroup: true);

            }
            else
                gcAED_PI.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/orders_32_or.png", UriKind.Relative)), MultiLang.ml.ml_string(1888, "Commander les pièces sélectionnées"),
                                                new Binding("IsAtLeastOneRecordFocused") { Source = gcAED_PI }, biOrderParts, rtlayout: false,
                                                rtlayout_liatBeginGroup: true);
            //arborescence
            tvAED_Localisation.AffDataTable = new AfficheDataTable_SLI
            {
                ListNomColonneACacher = new List<string>() { "sliNote" },
                ShowSearchPanelOnFirstLoad = false
            };
        }

        /// <summary>
        /// Sets the order item from the focused part's PieceEnCommande: 0 enables it, 1 disables
        /// it, and any other value, or no matching row, leaves it unchanged. Example: focusing the
        /// part with piNoSeq 12 selects rows where piNoSeq = 12 and reads the first.
        /// </summary>
        private void GcAED_PI_FocusedRowChanged(object sender, EventArgs e)
        {
            int piNoSeq = Convert.ToInt32(gcAED_PI.GridCont.GetFocusedRowCellValue("piNoSeq"));

            // Rechercher si cette commande a été faite.
            DataRow[] drar = gcAED_PI.AffDataTable.DataTableEnCours.Select("piNoSeq = " + piNoSeq);
            if (drar.Count() > 0)
            {
                // The direct cast requires PieceEnCommande to hold an int value.
                int piACommander = (int)drar[0]["PieceEnCommande"];
                if (piACommander == 0)
                {
                    MenuItemCustom.IsEnabled = true;
                }
                else if (piACommander == 1)
                {
                    MenuItemCustom.IsEnabled = false;
                }
            }
        }

        #region methodes

        // Pour modifier localisation de la pièce.
        private void biSetLocation(object sender, ItemClickEventArgs e)
        {
            dxwSelLocation dxwSelectLocation = new dxwSelLocation();
            // Writes the chosen location id to every selected row when the dialog is closed with OK.
            if (dxwSelectLocation.ShowDialog() == true)
                Utility.UpdateChampIntOfSelectedRowsGcAED(gcAED_PI, "piNoSF_LocalisationsInv", dxwSelectLocation.NoSeqLocalisationSel);
        }

        /// <summary>
        /// The reminder commands write 1 (active) or 0 (inactive) to PIALERTEACTIVESEUILDECOMMANDE.
        /// </summary>
        private void biSetReminderActive(object sender, ItemClickEventArgs e)
        {
            SetReminderState(1);
        }

        private void biSetReminderInactive(object sender, ItemClickEventArgs e)
        {
            SetReminderState(0);
        }

        /// <summary>
        /// Reads the sequence numbers of the selected rows under the field name given by LCD,
        /// builds one condition per number joined with OR, updates those Pieces rows, then
        /// refreshes so the first number in the list is selected. With no selection nothing is
        /// written.
        /// </summary>
        private void SetReminderState(int state)
        {
            List<int> listNoSeq = gcAED_PI.View_gridCont.GetListNoSeqFromSelectedRowsGrid(gcAED_PI.AffDataTable.LCD.GetNomChampsNoSeq());

            if (listNoSeq.Count > 0)
            {
                string sListNoSeqFilter = ManipulationsDBase.CreateFilterStringFromListIntEtChampsNoSeq(gcAED_PI.AffDataTable.LCD.GetNomChampsNoSeq(), listNoSeq, "OR");

                ManipulationsDBase.ExecuteQuery("UPDATE Pieces SET PIALERTEACTIVESEUILDECOMMANDE = " + state + " WHERE " + sListNoSeqFilter);

                //Rafraichir le grid
                gcAED_PI.View_gridCont.RefreshView(listNoSeq[0], Utility.typeSelectionView.RowSelectionde1ere_de_la_liste);
            }
        }

        /// <summary>
        /// PIINACTIF holds 1 for an inactive part, so the active command passes 0 and the inactive
        /// command passes 1.
        /// </summary>
        private void biSetActive(object sender, ItemClickEventArgs e)
        {
            SetState(0);
        }

        private void biSetInactive(object sender, ItemClickEventArgs e)
        {
            SetState(1);
        }

        /// <summary>
        /// Same selection, filter and refresh steps as SetReminderState, applied to the PIINACTIF
        /// column.
        /// </summary>
        private void SetState(int state)
        {
            List<int> listNoSeq = gcAED_PI.View_gridCont.GetListNoSeqFromSelectedRowsGrid(gcAED_PI.AffDataTable.LCD.GetNomChampsNoSeq());

            if (listNoSeq.Count > 0)
            {
                string sListNoSeqFilter = ManipulationsDBase.CreateFilterStringFromListIntEtChampsNoSeq(gcAED_PI.AffDataTable.LCD.GetNomChampsNoSeq(), listNoSeq, "OR");

                ManipulationsDBase.ExecuteQuery("UPDATE Pieces SET PIINACTIF = " + state + " WHERE " + sListNoSeqFilter);

                //Rafraichir le grid
                gcAED_PI.View_gridCont.RefreshView(listNoSeq[0], Utility.typeSelectionView.RowSelectionde1ere_de_la_liste);
            }
        }

        #endregion

        #region evenements

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Applies the filter panel mode that matches the tree's starting visibility.
            UpdateViewLocalisations();
        }

        // Le focus changed du tree view d'arborescence (du dxGrid LOC_TYPES).
        private void tvAED_Localisation_FocusedRowChanged(object sender, EventArgs e)
        {
            // Tree focus changes are ignored while the tree is hidden; the parts table is empty, not
            // null, before its first load, so the first node filters the parts on opening.
            if (gcAED_PI.AffDataTable.DataTableEnCours != null && lciLocalisation.Visibility == Visibility.Visible)
            {
                // Example: focusing node 5 sets the parts filter that the tree builds for 5 on
                // piNoSF_LocalisationsInv.
                int sliNoSeq = Convert.ToInt32(tvAED_Localisation.GridCont.GetFocusedRowCellValue("sliNoSeq"));

                //filtrer par la valeur du Parent ChosenRootValue
                gcAED_PI.GridCont.FilterString = tvAED_Localisation.GetFilterStringFromTreeDescendants_TreeView(sliNoSeq, "piNoSF_LocalisationsInv");

                //aussi remplir la bonne valeure de clé étrangère recherchée par défault lors de l'ajout dans le GridClildImbrique
                gcAED_PI.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("piNoSF_LocalisationsInv", sliNoSeq);
            }
        }

        // Montrer/cacher l'arborescence des localisations.
        private void btnToggleLocalisation_Click(object sender, RoutedEventArgs e)
        {
            // Both branches reset the default location for new rows to 0, so a node chosen before
            // hiding or reopening the tree no longer applies until a node is focused again.
            if (lciLocalisation.Visibility == Visibility.Visible)   // cacher
            {
                lciLocalisation.Visibility = Visibility.Collapsed;
                gcAED_PI.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("piNoSF_LocalisationsInv", 0);
            }
            else if (lciLocalisation.Visibility == Visibility.Collapsed)    //afficher
            {
                lciLocalisation.Visibility = Visibility.Visible;
                gcAED_PI.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("piNoSF_LocalisationsInv", 0);
            }

            UpdateViewLocalisations();
        }

        /// <summary>
        /// While the tree is shown, the grid's filter panel is hidden because the tree drives
        /// FilterString. When the tree is collapsed, the panel returns and the location filter is
        /// cleared so all parts show again.
        /// </summary>
        private void UpdateViewLocalisations()
        {
            //decider si on voit le filterPanel
            if (lciLocalisation.Visibility == Visibility.Visible)
            {
                gcAED_PI.View_gridCont.ShowFilterPanelMode = DevExpress.Xpf.Grid.ShowFilterPanelMode.Never;
            }
            else if (lciLocalisation.Visibility == Visibility.Collapsed)
            {
                gcAED_PI.View_gridCont.ShowFilterPanelMode = DevExpress.Xpf.Grid.ShowFilterPanelMode.Default;
                gcAED_PI.GridCont.FilterString = "";
            }
        }

        /// <summary>
        /// Passes the selected sequence numbers, the grid and the first selected number to
        /// App.OrderPartsFromListPI; reading the first element requires at least one selected row.
        /// </summary>
        private void biOrderParts(object sender, ItemClickEventArgs e)
        {
            List<int> listSelectedNoSeqPiece = gcAED_PI.View_gridCont.GetListNoSeqFromSelectedRowsGrid(gcAED_PI.AffDataTable.LCD.GetNomChampsNoSeq());
            App.OrderPartsFromListPI(listSelectedNoSeqPiece,gcAED_PI,listSelectedNoSeqPiece[0]);
        }
        #endregion

        /// <summary>
        /// Assigning FilterString replaces any location filter set by the tree. Unchecking clears
        /// the filter entirely, so the tree filter comes back only on the tree's next focus change.
        /// </summary>
        private void ChkShowRedLinesOnly_Checked(object sender, RoutedEventArgs e)
        {
            gcAED_PI.GridCont.FilterString = "PieceACommander = 1";
        }

        private void ChkShowRedLinesOnly_Unchecked(object sender, RoutedEventArgs e)
        {
            gcAED_PI.GridCont.FilterString = "";
        }
    }



    #endregion
}
