/*
 * Checks assets and parts back in: asset rows lose their checked-out and site data and may get a
 * new status, location and condition, and part quantities go back into stock with a log row. On
 * load the window and grid layouts are restored, the lookups are filled, and the status is
 * preselected from defaultSettings.xml, which is seeded first if the file is missing. Saving walks
 * the asset rows and then the part rows, then stores the note, remembers the status and print
 * choice, may print a receipt and closes with DialogResult true. Barcode scans set the personnel
 * or site lookup, and double-clicking a part row edits its quantity before saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Windows;
using System.Windows.Media;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for dxwCheckIN.xaml
    /// </summary>
    public partial class dxwCheckIN
    {
        /// <summary>
        /// Record open in the calling form. It is cast to EnregDBase during save, and its
        /// properties are updated in memory when its NoSeq matches a checked-in asset.
        /// </summary>
        public object RecEnCours { get; set; }
        /// <summary>
        /// Applied to the personnel lookup on load only when non-zero, so 0 means no preselection.
        /// </summary>
        public int NoSeqPersonnelParDefaut { get; set; }
        /// <summary>
        /// Applied to the site lookup on load only when non-zero, so 0 leaves it unselected.
        /// </summary>
        public int NoSeqSCHParDefaut { get; set; }

        public dxwCheckIN()
        {
            InitializeComponent();
        }


        private void DXWindow_Loaded(object sender, RoutedEventArgs e)
        {
            Utility.DeserializeDXWindow(this);
            Utility.DeserializeGrids(this, Name);

            LUEStatus.AffDataTable = new AfficheDataTable_LUEAssetStatus();
            // Both status numbers are found by description; they are used only to seed the
            // settings file and as the fallback default below.
            var iNoSeqCO = Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("SELECT sasNoSeq FROM TAM_SF_AssetStatus WHERE sasDescription = 'Checked out'"));
            var iNoSeqChkIN = Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("SELECT sasNoSeq FROM TAM_SF_AssetStatus WHERE sasDescription = 'In storage'"));
            // Seeding happens only when the whole file is absent, so an existing file keeps
            // whatever status the last save wrote.
            if (!System.IO.File.Exists(Utility.configXMLFilesPath + "defaultSettings.xml"))
            {
                Utility.EditXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "AssetStatusChkIN", iNoSeqChkIN.ToString());
                Utility.EditXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "AssetStatusChkOUT", iNoSeqCO.ToString());
            }
            // The stored AssetStatusChkIN wins; the 'In storage' number is used only when the
            // attribute is missing.
            LUEStatus.NoSeqSel = Convert.ToInt32(Utility.GetXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "Application", "AssetStatusChkIN", iNoSeqChkIN.ToString()));            
            LUEPersonnel.AffDataTable = new AfficheDataTable_LUEPersonnel();
            LUEChantiers.AffDataTable = new AfficheDataTable_LUE_SCH()
            {
                sReqWHEREParDefaut = "schInactif = 0"
            };
            if (NoSeqPersonnelParDefaut != 0)
                LUEPersonnel.NoSeqSel = NoSeqPersonnelParDefaut;
            if (NoSeqSCHParDefaut != 0)
                LUEChantiers.NoSeqSel = NoSeqSCHParDefaut;

            // The compare is exact and case-sensitive: any stored value other than "True" leaves
            // the box unchecked.
            var sPrintReceiptChkIN = Utility.GetXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "Application", "PrintReceiptChkIN", "False");

            if (sPrintReceiptChkIN == "True")
            {
                chkPrintReceipt.IsChecked = true;
            }
            else
            {
                chkPrintReceipt.IsChecked = false;
            }
            LUELocation.AffDataTable = new AfficheDataTable_LUE_SLI();
            // 0 means nothing chosen; at save a 0 leaves that asset field as it was.
            LUELocation.NoSeqSel = 0;
            LUECondition.AffDataTable = new AfficheDataTable_LUEAssetCondition();
            LUECondition.NoSeqSel = 0;
            // When this flag is set the location cannot be picked, so it stays 0 and no asset
            // location is changed at save.
            if (DBaseRENTAREL.bNoEditLocOnChkIn_TAM)
            {
                LUELocation.IsEnabled = false;
            }
        }

        /// <summary>
        /// Writes each selected row to the database in the grid's order, warns and stays open if
        /// both grids are empty, then stores the note and settings and closes.
        /// </summary>
        private void btnCont_btnSaveClick(object sender, System.EventArgs e)
        {
            int iNoSeqStatusAsset = LUEStatus.NoSeqSel;
            int iNoSeqLocInvAsset = LUELocation.NoSeqSel;
            int iNoSeqConditionAsset = LUECondition.NoSeqSel;

            var iNoSeqPersonnel = LUEPersonnel.NoSeqSel;
            var iNoSeqChantier = LUEChantiers.NoSeqSel;
            
            // Detail row numbers from the parts grid and the assets grid; each is handled in its
            // own loop below.
            List<int> ListNoSeqDetailPi = gcAED_PI_ToCheckIN.GetListNoSeqFromRowsGrid();
            var ListNoSeqDetailAssets = gcAED_ASS_ToCheckIN.GetListNoSeqFromRowsGrid();

            if (ListNoSeqDetailAssets.Count > 0)
            {
                EnregDBase oRecParent = null;
                if (RecEnCours != null)
                {
                    oRecParent = (EnregDBase)RecEnCours;
                }
                foreach (var noSeqDetail in ListNoSeqDetailAssets)
                {
                    // The detail row holds the asset number; the cast assumes the query returns an
                    // int.
                    int iNoSeqAssets = (int)ManipulationsDBase.GetUneRowUneColumn("SELECT dcioNoAssets FROM TAM_DETAILCHECKIN_OUT WHERE dcioNoSeq = " + noSeqDetail);
                    // This must run before the next update: it copies the asset's current site
                    // into the detail row, and after the reset it would copy 0.
                    ManipulationsDBase.ExecuteQuery("UPDATE TAM_DETAILCHECKIN_OUT SET dcioNoSF_Chantiers = (SELECT assNoSF_Chantiers FROM TAM_Assets WHERE assNoSeq = dcioNoAssets) WHERE dcioNoSeq = " + noSeqDetail);
                    ManipulationsDBase.ExecuteQuery("UPDATE TAM_Assets SET assNoSF_Chantiers = 0, assCheckedOutTo = 0, assDueReturnDate = NULL WHERE assNoSeq = " + iNoSeqAssets);
                    // Alerts are rebuilt for this asset through a temporary set: create it, fill
                    // it for the asset, then apply it, in that order.
                    Utility.CreateAlertesTEMP();
                    UpdateAlertesRENTAREL.UpdateAlertesGeneralesTAM_ASS(iNoSeqAssets);
                    Utility.UpdateAlertesFromAlertesTEMP();

                    // Each of the three choices is written only when above 0. For example, status
                    // 5 with location 0 changes the status and keeps the old location.
                    if (iNoSeqStatusAsset > 0)
                        ManipulationsDBase.ExecuteQuery(string.Format("UPDATE TAM_Assets SET assNoSF_AssetStatus = {0} WHERE assNoSeq = {1}", iNoSeqStatusAsset, iNoSeqAssets));
                    if (iNoSeqLocInvAsset > 0)
                        ManipulationsDBase.ExecuteQuery(string.Format("UPDATE TAM_Assets SET assNoSF_LocalisationsInv = {0} WHERE assNoSeq = {1}", iNoSeqLocInvAsset, iNoSeqAssets));
                    if (iNoSeqConditionAsset > 0)
                        ManipulationsDBase.ExecuteQuery(string.Format("UPDATE TAM_Assets SET assNoSF_AssetCondition = {0} WHERE assNoSeq = {1}", iNoSeqConditionAsset, iNoSeqAssets));

                    // The record open in the calling form is updated in memory as well, so it does
                    // not show stale values after the dialog closes. Its checked-out value and
                    // due date are always reset, even when no status, location or condition was chosen.
                    if (oRecParent != null && oRecParent.NoSeq == iNoSeqAssets) // on met à jour l'enreg parent...
                    {
                        ManipulationsDBase.SetPropertyValueRecEnCours(RecEnCours, "ASSCheckedOutTo", typeof(int), 0);
                        ManipulationsDBase.SetPropertyValueRecEnCours(RecEnCours, "ASSDueReturnDate", typeof(DateTime?), null);
                        if (iNoSeqStatusAsset > 0)
                            ManipulationsDBase.SetPropertyValueRecEnCours(RecEnCours, "ASSNoSF_AssetStatus", typeof(int), iNoSeqStatusAsset);
                        if (iNoSeqLocInvAsset > 0)
                            ManipulationsDBase.SetPropertyValueRecEnCours(RecEnCours, "ASSNoSF_LocalisationsInv", typeof(int), iNoSeqLocInvAsset);
                        if (iNoSeqConditionAsset > 0)
                            ManipulationsDBase.SetPropertyValueRecEnCours(RecEnCours, "ASSNoSF_AssetCondition", typeof(int), iNoSeqConditionAsset);
                    }
                }
            }

            if (ListNoSeqDetailPi.Count > 0)
            {
                EnregDBase oRecParent = null;
                if (RecEnCours != null)
                {
                    oRecParent = (EnregDBase)RecEnCours;
                }
                foreach (var noSeqDetail in ListNoSeqDetailPi)
                {
                    int iNoSeqPiece = (int)ManipulationsDBase.GetUneRowUneColumn("SELECT dcioNoPieces FROM TAM_DETAILCHECKIN_OUT WHERE dcioNoSeq = " + noSeqDetail);
                    // Unlike asset rows, which keep the asset's own former site, part rows take
                    // the site and person chosen in this dialog.
                    ManipulationsDBase.ExecuteQuery("UPDATE TAM_DETAILCHECKIN_OUT SET dcioNoSF_Chantiers = " + LUEChantiers.NoSeqSel + ", dcioNoConducteurs = " + LUEPersonnel.NoSeqSel + " WHERE dcioNoSeq = " + noSeqDetail);
                    var oDCIO = new TAM_DetailCheckIN_OUT(noSeqDetail);
                    // Stock grows by the row quantity, including any change made through
                    // UpdateQteDCIO; for example, 5 on hand plus a row of 3 gives 8.
                    ManipulationsDBase.ExecuteQuery("UPDATE Pieces SET piDontAddLGTINextTime = 1, piQteEnMain = piQteEnMain + (SELECT dcioQte FROM TAM_DETAILCHECKIN_OUT WHERE dcioNoSeq = " + noSeqDetail + ") WHERE piNoSeq = " + oDCIO.DCIONoPieces + "");
                    // Logs the part, detail row and parent log number, with transaction type 3 and
                    // the row quantity as the adjustment.
                    ManipulationsDBase.ExecuteQuery("INSERT INTO LogTransInventaire (lgtiNoPiece, lgtiNoDETAILCHECKIN_OUT, lgtiNoLogTransAssets, lgtiTypeTransDetailEntretiens, lgtiQteAjustement, lgtiDateTime) VALUES(" + oDCIO.DCIONoPieces + ", (" + oDCIO.NoSeq + "), (" + oDCIO.DCIONoLogTransAssets + "),3, (SELECT dcioQte FROM TAM_DETAILCHECKIN_OUT WHERE dcioNoSeq = " + noSeqDetail + "), cast('NOW' as timestamp))");
                }
            }
            // This check runs after both loops, but when both lists are empty the loops wrote
            // nothing, so the dialog just warns and stays open.
            if (ListNoSeqDetailAssets.Count == 0 && ListNoSeqDetailPi.Count == 0)
            {
                DXMessageBox.Show(MultiLang.ml.ml_string(1733, "Aucun article n'est sélectionné! Pour pouvoir enregistrer vous devez ajouter au moins un article à la liste d'articles."), Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // The note goes on the parent log row named by the asset grid's parent number, even
            // when only parts were checked in.
            ManipulationsDBase.ExecuteQuery("UPDATE TAM_LogTransAssets SET ltaNote = '" + txtNote.Text.CheckApos() + "' WHERE ltaNoSeq = " + gcAED_ASS_ToCheckIN.AffDataTable.noSeqParent);
            // The status just used becomes the default on the next load, including 0 when none was
            // chosen.
            Utility.EditXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "AssetStatusChkIN", iNoSeqStatusAsset.ToString());
            if (chkPrintReceipt.IsChecked == true)
            {
                Utility.EditXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "PrintReceiptChkIN", "True");                
                // The App.bCustSetup_ixderel flag picks which receipt report is printed; both get
                // the same parent number and "IN".
                if (App.bCustSetup_ixderel)
                {
                    var xrSUPRQCO = new XRCustIxderelAssetsCheckOUT_IN(gcAED_ASS_ToCheckIN.AffDataTable.noSeqParent, "IN");
                    xrSUPRQCO.PrintReport();
                }
                else
                {
                    var xrCO = new XRCust_AssetsCheckOUT_IN(gcAED_ASS_ToCheckIN.AffDataTable.noSeqParent, "IN");
                    xrCO.PrintReport();
                }
            }
            else
                Utility.EditXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "PrintReceiptChkIN", "False");
            DialogResult = true;
            Close();
        }

        private void btnCont_btnCancelClick(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// MAX wrapped in COALESCE yields 0 when no person has this barcode, so the cast does not
        /// fail; if several share it, the highest number is taken. On a miss the current selection
        /// stays and the box turns red with a message.
        /// </summary>
        private void txtBarcode_OnScanTermine(object myObject)
        {
            var iNoSeq = (int)ManipulationsDBase.GetUneRowUneColumn("SELECT COALESCE(MAX(coNoSeq),0) FROM Conducteurs WHERE coBarcode = '" + (txtBarcode.Text ?? "").CheckApos() + "'");
            if (iNoSeq != 0)
            {
                LUEPersonnel.NoSeqSel = iNoSeq;
            }
            else
            {
                txtBarcode.Foreground = Brushes.Red;
                txtBarcode.Text = MultiLang.ml.ml_string(1731, "*Code inexistant!*");
            }
        }

        /// <summary>
        /// Same lookup as the personnel scan, but against site barcodes, setting the site lookup on
        /// a match.
        /// </summary>
        private void txtBarcodeChantier_OnScanTermine(object myObject)
        {
            var iNoSeq = (int)ManipulationsDBase.GetUneRowUneColumn("SELECT COALESCE(MAX(schNoSeq),0) FROM SF_Chantiers WHERE schBarcode = '" + (txtBarcodeChantier.Text ?? "").CheckApos() + "'");
            if (iNoSeq != 0)
            {
                LUEChantiers.NoSeqSel = iNoSeq;
            }
            else
            {
                txtBarcodeChantier.Foreground = Brushes.Red;
                txtBarcodeChantier.Text = MultiLang.ml.ml_string(1731, "*Code inexistant!*");
            }
        }

        /// <summary>
        /// Saves the window and grid layouts that the Loaded handler restores next time.
        /// </summary>
        private void DXWindow_Closing(object sender, CancelEventArgs e)
        {
            Utility.SerializeDXWindow(this);
            Utility.SerializeGrids(this, Name);
        }

        /// <summary>
        /// Uses the grid's current row number, so the edit applies to the row that was
        /// double-clicked.
        /// </summary>
        private void gcAED_PI_ToCheckIN_RowDoubleClick(object sender, DevExpress.Xpf.Grid.RowDoubleClickEventArgs e)
        {
            int iNoSeq = gcAED_PI_ToCheckIN.NoSeqEnCours;
            UpdateQteDCIO(iNoSeq);
        }

        /// <summary>
        /// Shows the row's quantity in an input box limited to 0 through 99999 and writes the
        /// result only when it differs, then refreshes that grid row. For example, 4 changed to 2
        /// stores 2, and saving later adds 2 to stock.
        /// </summary>
        private void UpdateQteDCIO(int noSeq)
        {
            int iQteMax = 99999;
            // The cast assumes dcioQte comes back as a decimal.
            var deQteOutAAjuster = (decimal)ManipulationsDBase.GetUneRowUneColumn("SELECT dcioQte FROM TAM_DETAILCHECKIN_OUT WHERE dcioNoSeq = " + noSeq);
            var dxwi = new dxwInputBox
            {
                bModeDecimal = true,
                ValeurDecInitiale = deQteOutAAjuster,
                TextLabel = Traduction.sQte,
                Title = MultiLang.ml.ml_string(1845, "Choisissez la quantité"),
                ShowTitle = true,
                ValeurDecMin = 0,
                ValeurDecMax = iQteMax
            };
            dxwi.ShowDialog();

            var deQteAAjuster = dxwi.ValeurDecFinale;

            // An unchanged value skips both the write and the refresh.
            if (deQteAAjuster != deQteOutAAjuster)
            {
                var param1 = new OleDbParameter { Value = deQteAAjuster };
                var param2 = new OleDbParameter { Value = noSeq };
                ManipulationsDBase.ExecuteQuery("UPDATE TAM_DETAILCHECKIN_OUT SET dcioQte = ? WHERE dcioNoSeq = ?", new List<OleDbParameter> { param1, param2 });

                gcAED_PI_ToCheckIN.View_gridCont.RefreshView(noSeq, Utility.typeSelectionView.Edition);
            }
        }

    }
}
