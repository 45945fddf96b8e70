/*
 * Shows purchase orders with their child grids and creates receipts and returns from the order's
 * items. InitView builds a tree of grids: the order grid sits at the top, and each child grid's
 * table points back to its parent. Receipt and return details hang under their own headers. A
 * property handler copies the focused order's number into App.noOrdersEnCours. The receipt and
 * return creators, the whole-order menu actions and the grid refresh afterwards all read that
 * shared value. Creating a receipt or return writes a header and detail rows before its dialog
 * opens, and deletes them again if the dialog is not confirmed.
 */
using DevExpress.Xpf.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using ZalteLinCommon;
using Orientation = System.Windows.Controls.Orientation;

namespace Tool_Asset_Manager
{
    public partial class ViewOR : BasePageView
    {
        public ViewOR()
        {
            InitializeComponent();

            InitView();
        }

        public void InitView()
        {
            // The detail grid's table is given gcAED_BR as its parent and is then registered in
            // gcAED_BR's child list. The detail grid's search panel stays hidden on first load.
            gcAED_DETAIL_BR.AffDataTable = new AfficheDataTable_DETAIL_BR { gcAED_Parent = gcAED_BR, ShowSearchPanelOnFirstLoad = false };
            gcAED_BR.ListGcAED_Child.Add(gcAED_DETAIL_BR);
            // The receipt grid hangs under the order grid, with "brNoOrders" as its link column.
            // The return and supplier-file grids below follow the same pattern with their own
            // columns.
            gcAED_BR.AffDataTable = new AfficheDataTable_BR { gcAED_Parent = gcAED_OR, sChampsLienNoSeqParent = "brNoOrders" };

            gcAED_DETAIL_BRET.AffDataTable = new AfficheDataTable_DETAIL_BRET { gcAED_Parent = gcAED_BRET, ShowSearchPanelOnFirstLoad = false };
            gcAED_BRET.ListGcAED_Child.Add(gcAED_DETAIL_BRET);
            gcAED_BRET.AffDataTable = new AfficheDataTable_BRET { gcAED_Parent = gcAED_OR, sChampsLienNoSeqParent = "bretNoOrders" };

            gcAED_FOR.AffDataTable = new AfficheDataTable_FOR { gcAED_Parent = gcAED_OR, sChampsLienNoSeqParent = "forNoOrders", IDxwFenetreAjMod = new dxwAjModFOR { ProvenanceAppel = Utility.FenetreDeProvenance.ViewOR } };
            gcAED_IO.AffDataTable = new AfficheDataTable_IO { gcAED_Parent = gcAED_OR };

            gcAED_OR.ListGcAED_Child.Add(gcAED_FOR);
            gcAED_OR.ListGcAED_Child.Add(gcAED_IO);
            gcAED_OR.ListGcAED_Child.Add(gcAED_BR);
            gcAED_OR.ListGcAED_Child.Add(gcAED_BRET);

            // The order grid is the root of the tree, so its link column is an empty string.
            gcAED_OR.AffDataTable = new AfficheDataTable_OR { sChampsLienNoSeqParent = "", IDxwFenetreAjMod = new dxwAjModOR { ProvenanceAppel = Utility.FenetreDeProvenance.ViewOR_OR } };

            // The three order menu items are enabled through a binding to
            // gcAED_OR.IsAtLeastOneRecordFocused, so they work only while an order row has focus.
            gcAED_OR.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/Undo_32_or.png", UriKind.Relative)), MultiLang.ml.ml_string(1782, "Créer un retour pour cette commande"), new Binding("IsAtLeastOneRecordFocused") { Source = gcAED_OR }, biCreateBRETFromOR_ItemClick, false, true);
            gcAED_OR.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/Submit_32.png", UriKind.Relative)), MultiLang.ml.ml_string(1783, "Faire la réception de la commande"), new Binding("IsAtLeastOneRecordFocused") { Source = gcAED_OR }, biCreateBRFromOR_ItemClick);
            gcAED_OR.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/email_send_32_or.png", UriKind.Relative)), MultiLang.ml.ml_string(1368, "Envoyer les items sélectionnés par courriel"), new Binding("IsAtLeastOneRecordFocused") { Source = gcAED_OR }, biEnvoiORAuFournisseur_ItemClick, false, true);

            // Binding the menu item to the button's IsEnabled keeps the item and the button
            // enabled or disabled together. The two item-grid entries below are bound the same
            // way.
            gcAED_FOR.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/open_file_128_or.png", UriKind.Relative)), txtBtnOuvrirFOR.Text, new Binding("IsEnabled") { Source = btnOuvrirFOR }, biOuvrirFichier_ItemClick, false, true);

            // Keeps App.noOrdersEnCours equal to the focused order. The whole-order receipt and
            // return actions read their items from that value.
            gcAED_OR.PropertyChanged += AffDataTable_PropertyChanged;

            gcAED_IO.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/Undo_32_or.png", UriKind.Relative)), txtBtnCreateBRET.Text, new Binding("IsEnabled") { Source = btnCreateBRET }, biCreateBRET_ItemClick, false, true);
            gcAED_IO.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/Submit_32.png", UriKind.Relative)), txtBtnCreateBR.Text, new Binding("IsEnabled") { Source = btnCreateBR }, biCreateBR_ItemClick);
        }

        private void AffDataTable_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "NoSeqEnCours")
            {
                App.noOrdersEnCours = gcAED_OR.NoSeqEnCours;
            }
        }

        private void biOuvrirFichier_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            Utility.OuvrirFichier(gcAED_FOR, "forChemin");
        }

        private void biEnvoiORAuFournisseur_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            App.EnvoiORParCourriel(gcAED_OR);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // When the settings file does not exist, the attribute is first written with "False"
            // before it is read.
            if (!File.Exists(Utility.configXMLFilesPath + "defaultSettings.xml"))
            {
                Utility.EditXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "ViewORShowTaxesChkBox", "False");
            }
            // The box is checked only when the stored value is exactly "True". A missing attribute
            // falls back to "False".
            if (Utility.GetXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "Application", "ViewORShowTaxesChkBox", "False") == "True") chkShowTaxes.IsChecked = true; else chkShowTaxes.IsChecked = false;

            // With neither tax applicable, the box is hidden and unchecked. viewENT_Unloaded then
            // stores "False" on the next unload.
            if (!DBaseRENTAREL.taxe1Applicable && !DBaseRENTAREL.taxe2Applicable)
            {
                chkShowTaxes.Visibility = Visibility.Hidden;
                chkShowTaxes.IsChecked = false;
            }
        }

        private void btnOuvrirFOR_Click(object sender, RoutedEventArgs e)
        {
            Utility.OuvrirFichier(gcAED_FOR, "forChemin");
        }

        private void LayoutItem_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Users whose order configuration access level is below 3 cannot rename these labels.
            if (App.niveauAccesEnCours.NACONFIG_Commandes < 3) return;

            // The type is compared exactly, so clicks whose source is a subclass of LayoutItem are
            // ignored.
            if (e.Source.GetType() == typeof(DevExpress.Xpf.LayoutControl.LayoutItem))
            {
                Utility.EditNomChampsLabelUDF(sender, null, null);
            }
        }

        private void lgUDFGR_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (App.niveauAccesEnCours.NACONFIG_Commandes < 3) return;

            if (e.Source.GetType() == typeof(DevExpress.Xpf.LayoutControl.GroupBox))
            {
                // Unlike the layout-item handler, this call passes the order table's LCD.
                Utility.EditNomChampsLabelUDF(sender, gcAED_OR.AffDataTable.LCD, null);
            }
        }

        /// <summary>
        /// First filters the given item numbers down to those with quantity still to receive. If
        /// none remain, including when the list is null, a warning is shown and nothing is written.
        /// It then creates a receipt header for the focused order and adds one detail row per valid
        /// item. The receipt dialog opens next. A confirmed dialog refreshes the grids; any other
        /// result rolls the rows back.
        /// </summary>
        public void CreateBRFromGcAED(GridControlAddEditDelVSComm gcAED, List<int> listNoSeqSel)
        {
            var listNoSeqSelValide = new List<int>();
            if (listNoSeqSel != null)
            {
                foreach (var selNoSeqStock in listNoSeqSel)
                {
                    // The expression reduces to ordered minus received. For example, ordered 10,
                    // returned 2 and received 6 gives (10 − 2) − (6 − 2) = 4, so the item is kept.
                    // Received 10 gives 0, and the item is dropped.
                    var qte = (decimal)ManipulationsDBase.GetUneRowUneColumn("SELECT ((ioQtyOrdered - ioQtyReturned) - (ioQtyReceived - ioQtyReturned)) FROM ItemsOrder WHERE ioNoSeq = " + selNoSeqStock);
                    if (qte > 0)
                    {
                        listNoSeqSelValide.Add(selNoSeqStock);
                    }
                }
            }
            if (listNoSeqSelValide.Count == 0)
            {
                DXMessageBox.Show(MultiLang.ml.ml_string(1784, "Il n'y a actuellement aucun item ayant une quantité à recevoir dans votre sélection."), Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // The receipt is tied to the order in focus, not to the orders of the selected items.
            // AddEnreg returns the number it gave this receipt, not the highest one, which may be
            // another user's.
            int noBonsReception = new BonsReception { BRDate = DateTime.Today, BRNoOrders = gcAED_OR.NoSeqEnCours }.AddEnreg();

            foreach (int noItemsOrders in listNoSeqSelValide)
            {
                // The quantity is computed again in SQL at insert time with the same expression
                // used in the filter. Each detail row therefore starts with the full outstanding
                // quantity.
                ManipulationsDBase.ExecuteQuery(string.Format("INSERT INTO DetailBonsReception (dbrNoItemsOrder, dbrNoBonsReception, dbrQte) VALUES( {0}, {1}, (SELECT {2} FROM ItemsOrder WHERE ioNoSeq = {0}))", noItemsOrders, noBonsReception, "((ioQtyOrdered - ioQtyReturned) - (ioQtyReceived - ioQtyReturned))"));
            }

            // Set before the dialog opens. After confirmation, the order grid is refreshed on this
            // number.
            App.noOrdersEnCours = gcAED_OR.NoSeqEnCours;
            var dxwAddEditTemp = new dxwAjModBR_Full();
            // The dialog's grid shows only the detail rows whose dbrNoBonsReception equals the new
            // receipt number.
            dxwAddEditTemp.gcAED_IO_QuOnRecoit.AffDataTable = new AfficheDataTable_DETAIL_BR { noSeqParent = noBonsReception, sChampsLienNoSeqParent = "dbrNoBonsReception" };
            bool? wwUserDialogResultTemp = dxwAddEditTemp.ShowDialog();
            // Both false and null count as cancellation.
            if (wwUserDialogResultTemp != true)
            {
                // COALESCE gives 0 for items of the order that have no detail row in this receipt,
                // so their ioQtyShipped is unchanged. This update must run before the header
                // delete, because its subquery finds the order through the BonsReception row.
                ManipulationsDBase.ExecuteQuery("UPDATE ItemsOrder SET ioQtyShipped = ioQtyShipped - COALESCE((SELECT dbrQte FROM DetailBonsReception WHERE dbrNoItemsOrder = ioNoSeq AND dbrNoBonsReception = " + noBonsReception + "),0) WHERE ioNoOrders = (SELECT brNoOrders FROM BonsReception WHERE brNoSeq = " + noBonsReception + ")");

                ManipulationsDBase.ExecuteQuery("DELETE FROM BonsReception WHERE brNoSeq = " + noBonsReception);
                ManipulationsDBase.ExecuteQuery("DELETE FROM DetailBonsReception WHERE dbrNoBonsReception = " + noBonsReception);
            }
            else
            {
                // Re-selects the first receipted item in the item grid.
                if (listNoSeqSelValide.Count > 0) gcAED.View_gridCont.RefreshView(listNoSeqSelValide[0]);
                else if (listNoSeqSel != null && listNoSeqSel.Count > 0) gcAED.View_gridCont.RefreshView(listNoSeqSel[0]);
                else gcAED.View_gridCont.RefreshView(null, Utility.typeSelectionView.Aucune);
                gcAED_OR.View_gridCont.RefreshView(App.noOrdersEnCours);
            }
        }
        private void biCreateBRFromOR_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            // Takes every item of the current order. CreateBRFromGcAED then drops the ones already
            // fully received.
            var listItemsOrder = ManipulationsDBase.GetMultipleRowsUneColumnFromInt("ioNoSeq", "ItemsOrder", "ioNoOrders = " + App.noOrdersEnCours);

            CreateBR(listItemsOrder);
        }

        private void biCreateBR_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            // Uses the sequence numbers of the selected item rows, read from the column named by
            // the table's LCD.
            CreateBR(gcAED_IO.View_gridCont.GetListNoSeqFromSelectedRowsGrid(gcAED_IO.AffDataTable.LCD.GetNomChampsNoSeq()));
        }

        private void btnCreateBR_Click(object sender, RoutedEventArgs e)
        {
            CreateBR(gcAED_IO.View_gridCont.GetListNoSeqFromSelectedRowsGrid(gcAED_IO.AffDataTable.LCD.GetNomChampsNoSeq()));
        }

        private void CreateBR(List<int> listNoSeqSel)
        {
            CreateBRFromGcAED(gcAED_IO, listNoSeqSel);
        }


        /// <summary>
        /// Returns for the whole current order start from all of its items. Items with nothing
        /// returnable are filtered out later.
        /// </summary>
        private void biCreateBRETFromOR_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            var listItemsOrder = ManipulationsDBase.GetMultipleRowsUneColumnFromInt("ioNoSeq", "ItemsOrder", "ioNoOrders = " + App.noOrdersEnCours);

            CreateBRET(listItemsOrder);
        }

        private void biCreateBRET_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            CreateBRET(gcAED_IO.View_gridCont.GetListNoSeqFromSelectedRowsGrid(gcAED_IO.AffDataTable.LCD.GetNomChampsNoSeq()));
        }

        private void btnCreateBRET_Click(object sender, RoutedEventArgs e)
        {
            CreateBRET(gcAED_IO.View_gridCont.GetListNoSeqFromSelectedRowsGrid(gcAED_IO.AffDataTable.LCD.GetNomChampsNoSeq()));
        }

        private void CreateBRET(List<int> listNoSeqSel)
        {
            CreateBRETFromGcAED(gcAED_IO, listNoSeqSel);
        }

        /// <summary>
        /// Follows the same steps as CreateBRFromGcAED, but keeps only items with a returnable
        /// quantity. Cancelling deletes the return header and its detail rows without adjusting any
        /// item quantity.
        /// </summary>
        public void CreateBRETFromGcAED(GridControlAddEditDelVSComm gcAED, List<int> listNoSeqSel)
        {
            var listNoSeqSelValide = new List<int>();
            if (listNoSeqSel != null)
            {
                foreach (var selNoSeqStock in listNoSeqSel)
                {
                    // Returnable quantity is received minus returned. For example, received 6 and
                    // returned 2 gives 4, so the item is kept. Received 3 and returned 3 gives 0,
                    // and the item is dropped.
                    var qte = (decimal)ManipulationsDBase.GetUneRowUneColumn("SELECT (ioQtyReceived - ioQtyReturned) FROM ItemsOrder WHERE ioNoSeq = " + selNoSeqStock);
                    if (qte > 0)
                    {
                        listNoSeqSelValide.Add(selNoSeqStock);
                    }
                }
            }
            if (listNoSeqSelValide.Count == 0)
            {
                DXMessageBox.Show(MultiLang.ml.ml_string(1785, "Il n'y a actuellement aucun item retournable dans votre sélection."), Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // As with receipts, the return number is the one AddEnreg gave this return.
            int noBonsRetour = new BonsRetour { BRETDate = DateTime.Today, BRETNoOrders = gcAED_OR.NoSeqEnCours }.AddEnreg();

            foreach (int noItemsOrders in listNoSeqSelValide)
            {
                ManipulationsDBase.ExecuteQuery(string.Format("INSERT INTO DetailBonsRetour (dbretNoItemsOrder, dbretNoBonsRetour, dbretQte) VALUES( {0}, {1}, (SELECT {2} FROM ItemsOrder WHERE ioNoSeq = {0}))", noItemsOrders, noBonsRetour, "(ioQtyReceived - ioQtyReturned)"));
            }

            App.noOrdersEnCours = gcAED_OR.NoSeqEnCours;
            var dxwAddEditTemp = new dxwAjModBRET_Full();
            // Shows only the detail rows whose dbretNoBonsReturn link column, dbretNoBonsRetour,
            // equals the new return number.
            dxwAddEditTemp.gcAED_IO_QuOnRecoit.AffDataTable = new AfficheDataTable_DETAIL_BRET { noSeqParent = noBonsRetour, sChampsLienNoSeqParent = "dbretNoBonsRetour" };
            bool? wwUserDialogResultTemp = dxwAddEditTemp.ShowDialog();
            if (wwUserDialogResultTemp != true)
            {
                ManipulationsDBase.ExecuteQuery("DELETE FROM BonsRetour WHERE bretNoSeq = " + noBonsRetour);
                ManipulationsDBase.ExecuteQuery("DELETE FROM DetailBonsRetour WHERE dbretNoBonsRetour = " + noBonsRetour);
            }
            else
            {
                if (listNoSeqSelValide.Count > 0) gcAED.View_gridCont.RefreshView(listNoSeqSelValide[0]);
                else if (listNoSeqSel != null && listNoSeqSel.Count > 0) gcAED.View_gridCont.RefreshView(listNoSeqSel[0]);
                else gcAED.View_gridCont.RefreshView(null, Utility.typeSelectionView.Aucune);
                gcAED_OR.View_gridCont.RefreshView(App.noOrdersEnCours);
            }
        }

        private void viewENT_Unloaded(object sender, RoutedEventArgs e)
        {
            // Saves the checkbox state so that UserControl_Loaded restores it next time. A null
            // state is saved as "False".
            if (chkShowTaxes.IsChecked == true) Utility.EditXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "ViewORShowTaxesChkBox", "True"); else Utility.EditXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "ViewORShowTaxesChkBox", "False");
        }

        private void btnAjoutPiecesACommanderFO_Click(object sender, RoutedEventArgs e)
        {
            // The order number is captured before the call so that the refresh reselects the same
            // order.
            int tempNoSeqOR = gcAED_OR.NoSeqEnCours;

            // The grids are refreshed only when the call reports success. After the order grid,
            // only the item grid among the children is updated.
            if (Utility.AddPartsDueToOrderForVendor(tempNoSeqOR))
            {
                gcAED_OR.View_gridCont.RefreshView(tempNoSeqOR);
                gcAED_OR.Update_gcAED_Child(new List<GridControlAddEditDelVSComm> { gcAED_IO });
            }
        }
    }
}
