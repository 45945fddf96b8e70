/*
 * Selection window for choosing assets or article groups and writing the choice into the parent
 * grid's data. The constructor sets the data source of each grid and shows or hides panels from
 * application flags. Every action first checks the parent display table by its type name. The
 * asset grid's OK moves the selected assets into the parent's group. The group grid's OK expands
 * each selected group tree into its assets and records them on the parent check in/out log. The
 * multi-scan button matches pasted barcodes to assets for that same log. Each path that writes
 * refreshes the parent view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public partial class dxwSelListASS : BaseSelList
    {
        public dxwSelListASS()
        {
            InitializeComponent();
            // The asset grid starts with the application's check in/out WHERE clause as its
            // default filter.
            gcOC_ASS.AffDataTable = new AfficheDataTable_SelList_ASS { sReqWHEREParDefaut = App.sReqWHERECheck_IN_OUT };
            gcOC_GA.AffDataTable = new AfficheDataTable_GA();

            // The group selection panel only exists for users when toolkit selection is enabled.
            if (App.bIsToolkitSelectionEnabled)
                lpGA.Visibility = Visibility.Visible;
            else
                lpGA.Visibility = Visibility.Collapsed;

            if (ZalteLinCommon.App.bCustSetup_rmsl)
                lgCustRMSL.Visibility = Visibility.Visible;
            else
                lgCustRMSL.Visibility = Visibility.Collapsed;
        }

        public void dxwSelList_Loaded(object sender, RoutedEventArgs e)
        {
            InitPageSelList(this);
            gcOC_ASS.GridCont.Focus();

            // The parent is matched by its full type name string, so renaming or moving that class
            // silently turns this off. Under a group detail parent, automatic adding is disabled
            // on the asset grid.
            if (adtParent.ToString() == "Tool_Asset_Manager.AfficheDataTable_DETAIL_GA")
                gcOC_ASS.AjoutAutoDisabled = true;
        }

        public void dxwSelList_Closing(object sender, CancelEventArgs e)
        {
            Utility.SerializeDXWindow(this);
            Utility.SerializeGrids(this, Name);
        }

        private void gcOC_ASS_BtnOKClick(object sender, System.EventArgs e)
        {
            if (adtParent.ToString() == "Tool_Asset_Manager.AfficheDataTable_DETAIL_GA")
            {
                // With no selection the click does nothing and the parent is not refreshed.
                if (gcOC_ASS.ListeNoSeqEnCours != null)
                {
                    // The target group number is the parent's default value for
                    // assNoGroupeArticles, the value that parent view uses when it adds a row.
                    var iNoGroupeArticles = Convert.ToInt32(adtParent.LCD.GetChampsDBaseFromNomChamps("assNoGroupeArticles").ValeurParDefautAjout);
                    var sFiltre = ManipulationsDBase.CreateFilterStringFromListIntEtChampsNoSeq("assNoSeq", gcOC_ASS.ListeNoSeqEnCours, "OR");

                    // A single UPDATE reassigns every selected asset to that group, using the
                    // OR-joined assNoSeq filter built above.
                    ManipulationsDBase.ExecuteQuery("UPDATE TAM_Assets SET assNoGroupeArticles = " + iNoGroupeArticles + " WHERE " + sFiltre);

                    TableViewParent.RefreshView();
                }
            }
        }
        private void gcOC_GA_BtnOKClick(object sender, System.EventArgs e)
        {
            // Only a check in/out detail parent is handled; with any other parent the click has no
            // effect.
            if (adtParent.ToString() == "Tool_Asset_Manager.AfficheDataTable_DetailCheckIN_OUT")
            {
                var iNoParentLTA = adtParent.noSeqParent;
                // The parent log row is loaded only to read its action type, which decides which
                // assets qualify.
                var ltaParent = new TAM_LogTransAssets(iNoParentLTA);
                var listeGARootCheck = gcOC_GA.ListeNoSeqEnCours;
                var listAssetsFinaleInsert = new List<int>();

                // The recursive query starts at the selected root group and follows gaNoSeqParent
                // down through all descendant groups. For a check-out, only active assets that are
                // currently checked out to someone (assCheckedOutTo not 0) are kept.
                if (ltaParent.LTATypeOfAction == TAM_LogTransAssets.typeOfActionLogTransAssets.Sortie_GroupeArticles)
                {
                    foreach (var iNoGroupeRoot in listeGARootCheck)
                    {
                        var sGroupeArticlesVerifVide = string.Empty;
                        sGroupeArticlesVerifVide = $"WITH RECURSIVE cte AS (SELECT a.gaNoSeq, a.gaNoSeqParent, a.gaDescription, ta1.assNoSeq FROM tam_groupearticles a LEFT join TAM_Assets ta1 ON ta1.assNoGroupeArticles = a.gaNoSeq WHERE gaNoSeq = {iNoGroupeRoot}" +
                                                      "UNION ALL SELECT a.gaNoSeq, a.gaNoSeqParent, a.gaDescription, ta2.assNoSeq FROM tam_groupearticles a LEFT join TAM_Assets ta2 ON ta2.assNoGroupeArticles = a.gaNoSeq JOIN cte c ON a.gaNoSeqParent = c.gaNoSeq " +
                                                      ") SELECT ta.assNoSeq FROM cte LEFT join TAM_Assets ta ON ta.assNoGroupeArticles = gaNoSeq WHERE ta.assNoSeq IS NOT NULL AND ta.assCheckedOutTo <> 0 AND ta.assInactif = 0 " +
                                                      " GROUP BY gaNoSeqParent, gaNoSeq, gaDescription, ta.assNoSeq";
                        // The query returns one column, and each value is cast to int.
                        var listAssetsGSTO = ManipulationsDBase.GetMultipleRowsUneColumn(sGroupeArticlesVerifVide).Select(s => (int)s).ToList();
                        listAssetsFinaleInsert.AddRange(listAssetsGSTO);
                    }
                }
                else if (ltaParent.LTATypeOfAction == TAM_LogTransAssets.typeOfActionLogTransAssets.Entrée_GroupeArticles)
                {
                    // Same tree walk as the check-out branch, but only active assets that are not
                    // checked out (assCheckedOutTo = 0) qualify. For any other action type the
                    // list stays empty and only the refresh below runs.
                    foreach (var iNoGroupeRoot in listeGARootCheck)
                    {
                        var sGroupeArticlesVerifVide = string.Empty;
                        sGroupeArticlesVerifVide = $"WITH RECURSIVE cte AS (SELECT a.gaNoSeq, a.gaNoSeqParent, a.gaDescription, ta1.assNoSeq FROM tam_groupearticles a LEFT join TAM_Assets ta1 ON ta1.assNoGroupeArticles = a.gaNoSeq WHERE gaNoSeq = {iNoGroupeRoot}" +
                                                      "UNION ALL SELECT a.gaNoSeq, a.gaNoSeqParent, a.gaDescription, ta2.assNoSeq FROM tam_groupearticles a LEFT join TAM_Assets ta2 ON ta2.assNoGroupeArticles = a.gaNoSeq JOIN cte c ON a.gaNoSeqParent = c.gaNoSeq " +
                                                      ") SELECT ta.assNoSeq FROM cte LEFT join TAM_Assets ta ON ta.assNoGroupeArticles = gaNoSeq WHERE ta.assNoSeq IS NOT NULL AND ta.assCheckedOutTo = 0 AND ta.assInactif = 0 " +
                                                      " GROUP BY gaNoSeqParent, gaNoSeq, gaDescription, ta.assNoSeq";
                        var listAssetsGSTO = ManipulationsDBase.GetMultipleRowsUneColumn(sGroupeArticlesVerifVide).Select(s => (int)s).ToList();
                        listAssetsFinaleInsert.AddRange(listAssetsGSTO);
                    }
                }

                // Selecting both a group and one of its sub-groups returns the sub-group's assets
                // twice. For example, roots 5 and its child 8 each yield asset 42, and Distinct
                // keeps a single 42.
                listAssetsFinaleInsert = listAssetsFinaleInsert.Distinct().ToList();
                foreach (var iNoAssets in listAssetsFinaleInsert)
                {
                    // MATCHING on asset and log makes an asset already on this log be updated back
                    // to quantity 1 instead of getting a second row.
                    ManipulationsDBase.ExecuteQuery($"UPDATE OR INSERT INTO TAM_DetailCheckIN_OUT (dcioQte, dcioNoAssets, dcioNoLogTransAssets) " +
                                                    $"VALUES( 1, {iNoAssets}, {iNoParentLTA}) MATCHING (dcioNoAssets, dcioNoLogTransAssets)");
                }

                TableViewParent.RefreshView();
            }
        }

        private void txtMultiBarcodes_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        private void btnOkMultipleScan_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens unless the text holds at least one line break, so a single barcode
            // typed without Enter leaves the window open.
            if (txtMultiBarcodes.Text.Contains(Environment.NewLine))
            {
                var iNoParentLTA = adtParent.noSeqParent;
                var separateursLignes = new[] { Environment.NewLine };
                // RemoveEmptyEntries drops blank lines between scans.
                var listeLignes = txtMultiBarcodes.Text.Split(separateursLignes, StringSplitOptions.RemoveEmptyEntries).ToList();

                if (listeLignes.Count > 0)
                {
                    var listeBarcodes = new List<string>();
                    foreach (var sLigne in listeLignes)
                    {
                        // The literal \par token is removed, and any line containing a brace is
                        // skipped, so markup mixed into the pasted text is not treated as a
                        // barcode.
                        var sBarcode = sLigne.Replace("\\par", "");
                        if (!sBarcode.Contains("{") && !sBarcode.Contains("}") && !string.IsNullOrWhiteSpace(sBarcode))
                            listeBarcodes.Add(sBarcode);
                    }

                    var sFiltre = ManipulationsDBase.CreateFilterStringFromListStrEtChampsNoSeq("assBarcode", listeBarcodes, "OR", false);
                    // Barcodes that match no asset are simply absent from this list and produce no
                    // error.
                    var listAssetsScan = ManipulationsDBase.GetMultipleRowsUneColumn("assNoSeq", "TAM_Assets", sFiltre).Select(s => (int)s).ToList();

                    foreach (var iNoAssets in listAssetsScan)
                    {
                        ManipulationsDBase.ExecuteQuery($"UPDATE OR INSERT INTO TAM_DetailCheckIN_OUT (dcioQte, dcioNoAssets, dcioNoLogTransAssets) " +
                                                        $"VALUES( 1, {iNoAssets}, {iNoParentLTA}) MATCHING (dcioNoAssets, dcioNoLogTransAssets)");
                    }

                    TableViewParent.RefreshView();
                }

                // The window closes with a positive result even when no scanned barcode matched an
                // asset.
                DialogResult = true;
                Close();
            }
        }

        private void DxwSelListeASS_Unloaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
