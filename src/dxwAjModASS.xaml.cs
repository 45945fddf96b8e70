/*
 * Backs the window that adds or edits one asset record. On load it sets up each lookup editor,
 * either blank for a new asset or preselected from the record's keys when editing. It then fills
 * the checked-out-to panel and takes the default loan agreement from an XML settings file.
 * Check-in and check-out each write a log row and a detail row, open a dialog, and delete those
 * rows again unless the dialog returns true. Saving writes a photo thumbnail when the image
 * changed and stores the chosen loan agreement as the next default. UpdateChkIN_OUT sets the asset
 * key in noSeqEnCours, so it must run before either check button is used.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Ribbon;
using System.IO;
using System.Windows.Controls.Primitives;
using MultiLang;
using ZalteLinCommon;
using DevExpress.Xpf.Core.Native;
using System.Data;


namespace Tool_Asset_Manager
{
    public partial class dxwAjModASS : BaseAjMod
    { private byte[] imageByteInitial;
	    /// <summary>
	    /// Sets the eight UDF group headers from the stored label texts. DataContext is set to the
	    /// window itself, so XAML bindings resolve against its own properties.
	    /// </summary>
	    public dxwAjModASS() 
        {  
             InitializeComponent();
             lgUDFGR1.Header = DBaseRENTAREL.rcLabelUDF1_TAM_ASS; 
             lgUDFGR2.Header = DBaseRENTAREL.rcLabelUDF2_TAM_ASS; 
             lgUDFGR3.Header = DBaseRENTAREL.rcLabelUDF3_TAM_ASS; 
             lgUDFGR4.Header = DBaseRENTAREL.rcLabelUDF4_TAM_ASS; 
             lgUDFGR5.Header = DBaseRENTAREL.rcLabelUDF5_TAM_ASS;
             lgUDFGR6.Header = DBaseRENTAREL.rcLabelUDF6_TAM_ASS;
             lgUDFGR7.Header = DBaseRENTAREL.rcLabelUDF7_TAM_ASS; 
             lgUDFGR8.Header = DBaseRENTAREL.rcLabelUDF8_TAM_ASS; 
             DataContext = this;	 } 

		/// <summary>
		/// Key of the asset being edited, copied from the record by UpdateChkIN_OUT in modify mode.
		/// It stays 0 for a new asset and is written as dcioNoAssets by both check handlers.
		/// </summary>
		private int noSeqEnCours = 0;

        /// <summary>
        /// Runs the mode-dependent lookup setup before InitPageAjMod, then applies the default loan
        /// agreement, the check-out panel, the description suggestions and the locations panel.
        /// </summary>
        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            if (EtatModifFenetre == Utility.etatModif.NouveauMod)
            {
                // A new asset has no stored keys to select, so several lookups are built with
                // GetFirstRecordOnly. The supplier list is limited to rows with foInactif = 0 and
                // the site list to rows with schInactif = 0.
                LUEFournisseurPV.AffDataTable = new AfficheDataTable_LUEFournisseurs {GetFirstRecordOnly = true, sReqWHEREParDefaut = "foInactif = 0"};
                LUEAssetType.AffDataTable = new AfficheDataTable_LUEAssetType {GetFirstRecordOnly = true};
                LUEAssetLocation.AffDataTable = new AfficheDataTable_LUE_SLI();
                LUEManufacturier.AffDataTable = new AfficheDataTable_LUEManufacturier {GetFirstRecordOnly = true};
                LUEChantiers.AffDataTable = new AfficheDataTable_LUE_SCH {GetFirstRecordOnly = true, sReqWHEREParDefaut = "schInactif = 0"};
                LUELoanAgreement.AffDataTable = new AfficheDataTable_LUEAssetLoanAgr();
                LUEAssetCondition.AffDataTable = new AfficheDataTable_LUEAssetCondition();
                LUEAssetStatus.AffDataTable = new AfficheDataTable_LUEAssetStatus();
                LUEGroupeASS.AffDataTable = new AfficheDataTable_LUEGroupeASS();
            }
            else if (EtatModifFenetre == Utility.etatModif.ModifierMod)
            {

                // In modify mode RecEnCours must be a TAM_Assets, or this cast throws
                // InvalidCastException.
                var assTemp = (TAM_Assets)RecEnCours;


                // Each lookup gets NoSeqSelFirst from the matching foreign-key field of the
                // record, so the editor opens on the stored value.
                LUEFournisseurPV.AffDataTable = new AfficheDataTable_LUEFournisseurs { NoSeqSelFirst = assTemp.ASSNoFournisseurs, sReqWHEREParDefaut = "foInactif = 0" };
                LUEAssetType.AffDataTable = new AfficheDataTable_LUEAssetType {NoSeqSelFirst = assTemp.ASSNoSF_AssetType};
                LUEAssetLocation.AffDataTable = new AfficheDataTable_LUE_SLI {NoSeqSelFirst = assTemp.ASSNoSF_LocalisationsInv};
                LUEAssetCondition.AffDataTable = new AfficheDataTable_LUEAssetCondition {NoSeqSelFirst = assTemp.ASSNoSF_AssetCondition};
                LUEAssetStatus.AffDataTable = new AfficheDataTable_LUEAssetStatus {NoSeqSelFirst = assTemp.ASSNoSF_AssetStatus};
                LUEManufacturier.AffDataTable = new AfficheDataTable_LUEManufacturier {NoSeqSelFirst = assTemp.ASSNoSF_Manufacturier};
                LUELoanAgreement.AffDataTable = new AfficheDataTable_LUEAssetLoanAgr {NoSeqSelFirst = assTemp.ASSNoSF_AssetLoanAgr};
                LUEChantiers.AffDataTable = new AfficheDataTable_LUE_SCH { NoSeqSelFirst = assTemp.ASSNoSF_Chantiers, sReqWHEREParDefaut = "schInactif = 0" };
                LUEGroupeASS.AffDataTable = new AfficheDataTable_LUEGroupeASS {NoSeqSelFirst = assTemp.ASSNoGroupeArticles};
                // Keeps the photo array loaded with the record; the save handler compares the
                // current image to it. For a new asset it stays null, so any loaded image counts
                // as a change.
                imageByteInitial = assTemp.ASSFichierPhoto;
            }
            InitPageAjMod(this);
          // Only when defaultSettings.xml is missing, the key of the loan agreement described as
          // 'Default' is written into it as AssetDefaultLoanAgr.
          if (!File.Exists(Utility.configXMLFilesPath + "defaultSettings.xml"))
            {
                var intTemp = Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("SELECT salaNoSeq FROM TAM_SF_AssetLoanAgr WHERE salaDescription = 'Default'"));
                Utility.EditXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "AssetDefaultLoanAgr", intTemp.ToString());
            }
            if (EtatModifFenetre == Utility.etatModif.NouveauMod)
            {
                // A new asset starts on the stored default loan agreement. If the attribute is
                // absent, the fallback "0" is used as the key.
                LUELoanAgreement.NoSeqSel = Convert.ToInt32(Utility.GetXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "Application", "AssetDefaultLoanAgr", "0"));
            }
            // Must run here so that noSeqEnCours and the check-out fields are set before the user
            // can press check in or check out.
            UpdateChkIN_OUT();

            // The GROUP BY yields each existing description once; the list feeds the description
            // combo as suggestions.
            var donnesDisctinctes_debutNom = ManipulationsDBase.GetMultipleRowsUneColumn("assDescription", "TAM_Assets", "", "GROUP BY assDescription").Cast<string>().ToList();
            cmbDescription.ItemsSource = donnesDisctinctes_debutNom;

            // The locations panel is shown and cannot be closed only when App.bCustSetup_Rentevik
            // is set. Otherwise it starts closed and may be reopened or closed.
            if (App.bCustSetup_Rentevik)
            {
                lpLocations.AllowClose = false;
                lpLocations.Closed = false;
            }
            else
            {
                lpLocations.AllowClose = true;
                lpLocations.Closed = true;
            }
        }

        /// <summary>
        /// Fills the phone, barcode, name and photo of the person the asset is checked out to. An
        /// ASSCheckedOutTo of 0 means not checked out, and every field then shows Traduction.sND.
        /// For a new asset the check-in/out buttons are hidden instead.
        /// </summary>
        public void UpdateChkIN_OUT()
        {
            if (EtatModifFenetre == Utility.etatModif.ModifierMod)
            {
                var rec = (TAM_Assets)RecEnCours;
                noSeqEnCours = rec.NoSeq;
                if (rec.ASSCheckedOutTo != 0)
                {
                    //prend le nom du conducteur
                    var objTemp = ManipulationsDBase.GetUneRowUneColumn(
                        "SELECT ('(' || coBarcode || ') ' || " + 
                        Utility.GetNomChampsPersonnel("") +
                        ") FROM Conducteurs WHERE coNoSeq = " + rec.ASSCheckedOutTo);

                    var objTemp1 = (byte[])ManipulationsDBase.GetUneRowUneColumn("SELECT coFichierPhoto FROM Conducteurs WHERE coNoSeq = " + rec.ASSCheckedOutTo);

                    // The select list has photo, barcode and phone from Conducteurs, plus the
                    // computed name column App.cdsConducteurNom. All of them are read in one
                    // query.
                    var aSelect = new List<ChampsDBase>();
                    aSelect.AddRange(TablesRENTAREL.Conducteurs.GetListeChamps(new List<string> { "coFichierPhoto", "coBarcode", "coTel1" }));
                    aSelect.Add(App.cdsConducteurNom);


                    var recConducteur = new List<ChampsDBase>();
                    recConducteur = ManipulationsDBase.GetUneRowMultipleColumns(aSelect,
                        "Conducteurs",
                        "coNoSeq = " + rec.ASSCheckedOutTo);


                    // A null objTemp means no Conducteurs row has that key. The fields then show
                    // sND, and in that branch the phone text keeps its previous value.
                    if (objTemp != null)
                    {
                        txtTelPer.Text = recConducteur.GetChampsDBaseFromNomChamps("coTel1").ValStringChamps;
                        txtBarcodePer.Text = recConducteur.GetChampsDBaseFromNomChamps("coBarcode").ValStringChamps;
                        txtCheckedOutTo.Text = recConducteur.GetChampsDBaseFromNomChamps("(" + Utility.GetNomChampsPersonnel("") + ")").ValStringChamps;
                       
                        objTemp1 = recConducteur.GetChampsDBaseFromNomChamps("coFichierPhoto").ValByteArrayChamps;

                        if (objTemp1 != null)
                        {
                            // Image data that fails to decode leaves the picture empty instead of
                            // raising from the window.
                            try
                            {
                                using (var memoryStream = new MemoryStream(objTemp1))
                                {
                                    imgCheckedOutTo.Source = ImageHelper.CreateImageFromStream(memoryStream);
                                }
                            }
                            catch(Exception)
                            {
                                imgCheckedOutTo.Source = null;
                            }
                        }
                    }
                    else
                    {
                        txtBarcodePer.Text = Traduction.sND;
                        txtCheckedOutTo.Text = Traduction.sND;
                        imgCheckedOutTo.Source = null;
                    }
                }
                else
                {
                    txtTelPer.Text = Traduction.sND; 
                    txtBarcodePer.Text = Traduction.sND; 
                    txtCheckedOutTo.Text = Traduction.sND; 
                    imgCheckedOutTo.Source = null;
                }
            }
            else
            {
                // A record not yet saved cannot be checked in or out, so the button panel is
                // collapsed.
                stkPanBtnChkIN_OUT.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Both mouse handlers pass the clicked label and the layout control LCD to the same UDF
        /// label-renaming routine.
        /// </summary>
        private void LayoutItem_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Utility.EditNomChampsLabelUDF(sender, LCD, this);
        }

        private void lgUDFGR_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
             Utility.EditNomChampsLabelUDF(sender, LCD, this);
        }

        /// <summary>
        /// The photo work runs only when ImgAsset.ImageByte is not the array loaded with the
        /// record. For a new asset the thumbnail is set on the record, which is then written with
        /// UpdateEnreg. For an existing asset only the thumbnail column is updated. In both cases
        /// the parent view is refreshed when there is one.
        /// </summary>
        private void btnCont_btnSaveClick(object sender, EventArgs e)
        {
            if (ImgAsset.ImageByte != imageByteInitial)
            {
                // Builds the thumbnail with a size argument of 120 from the full image.
                byte[] arrByte = Utility.MakeThumbnail(ImgAsset.ImageByte, 120);

                var win = Window.GetWindow(this);
                var fen = win as IDxwAjMod;

                if (EtatModifFenetre == Utility.etatModif.NouveauMod)
                {
                    ManipulationsDBase.SetPropertyValueRecEnCours(RecEnCours, "ASSFichierPhotoThumbnail", typeof(byte[]), arrByte);

                    var enr = (EnregDBase)RecEnCours;
                    enr.UpdateEnreg();

                    if (fen.TableViewParent != null)
                        fen.TableViewParent.RefreshView(default(int?), Utility.typeSelectionView.AjoutModifSurDBase);

                }
                else if (EtatModifFenetre == Utility.etatModif.ModifierMod)
                {
                    var enr = (EnregDBase) RecEnCours;
                    var updatePhoto = new OleDbParameter { Value = arrByte };
                    // The thumbnail goes in as a positional OleDb ? parameter, so the byte array
                    // is never formatted into the SQL text.
                    ManipulationsDBase.ExecuteQuery("UPDATE TAM_Assets SET ASSFichierPhotoThumbnail = ? WHERE assNoSeq = " + enr.NoSeq, new List<OleDbParameter> { updatePhoto });

                    if (fen.TableViewParent != null)
                        fen.TableViewParent.RefreshView(enr.NoSeq, Utility.typeSelectionView.NoSeqEnCoursDansView | Utility.typeSelectionView.AutreChamps); 

                }
            }
            //sauvergarde du default loan agr
            Utility.EditXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "AssetDefaultLoanAgr", LUELoanAgreement.NoSeqSel.ToString());
        }

        private void btnCont_btnSavePreviewMouseDown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Needs NA_AccesCheckIN_OUT of at least 3. A lower level shows a warning and writes
        /// nothing.
        /// </summary>
        private void btnCheckIN_Click(object sender, RoutedEventArgs e)
        {
            if (App.niveauAccesEnCours.NA_AccesCheckIN_OUT < 3)
            {
                DXMessageBox.Show(ZalteLinCommon.Traduction.sVotreNiveauDaccesModif, Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }


            // Type 1 marks a check-in. The highest ltaNoSeq read on the next line is taken as the
            // key of this new log row.
            ManipulationsDBase.ExecuteQuery("INSERT INTO TAM_LogTransAssets (ltaDateTime, ltaTypeOfAction) VALUES('NOW', 1)");

            int noSeqLogTransAssets = ManipulationsDBase.GetMaxNoSeq("TAM_LogTransAssets", "ltaNoSeq");

            // The detail row links the asset, the log row and the person currently holding the
            // asset. The subquery reads that person, and COALESCE turns a null into 0.
            ManipulationsDBase.ExecuteQuery("INSERT INTO TAM_DetailCheckIN_OUT (" +
                                            "dcioNoAssets, " +
                                            "dcioNoLogTransAssets," +
                                            "dcioNoConducteurs) VALUES( " +
                                            noSeqEnCours + ", " +
                                            noSeqLogTransAssets + ", " +
                                            "(SELECT " +
                                            "COALESCE(assCheckedOutTo,0) " +
                                            "FROM TAM_Assets " +
                                            "WHERE assNoSeq = " + noSeqEnCours + ")" +
                                            ")");


            var wdw = new dxwCheckIN {RecEnCours = RecEnCours};
            // These static filters are set just before the dialog opens. Check-in lists assets
            // that are checked out and active, and products with piInactif = 0.
            App.sReqWHERECheck_IN_OUT = "assCheckedOutTo <> 0 AND assInactif = 0";
            App.sReqWHERECheck_IN_OUT_PI = "piInactif = 0";
            wdw.gcAED_ASS_ToCheckIN.AffDataTable = new AfficheDataTable_DetailCheckIN_OUT { noSeqParent = noSeqLogTransAssets, sChampsLienNoSeqParent = "dcioNoLogTransAssets" };
            wdw.gcAED_PI_ToCheckIN.AffDataTable = new AfficheDataTable_DetailCheckIN_OUT_PI {  noSeqParent = noSeqLogTransAssets, sChampsLienNoSeqParent = "dcioNoLogTransAssets" };

            // ShowDialog returns a nullable bool, so both false and null count as cancel. The log
            // row is then removed, along with all detail and LOGTRANSINVENTAIRE rows carrying its
            // key.
            if (wdw.ShowDialog() != true)
            {
                ManipulationsDBase.ExecuteQuery("DELETE FROM TAM_LogTransAssets WHERE ltaNoSeq = " + noSeqLogTransAssets);

                ManipulationsDBase.ExecuteQuery("DELETE FROM TAM_DetailCheckIN_OUT WHERE dcioNoLogTransAssets = " + noSeqLogTransAssets);
                ManipulationsDBase.ExecuteQuery("DELETE FROM LOGTRANSINVENTAIRE WHERE lgtiNoLogTransAssets = " + noSeqLogTransAssets);
            }
            else
            {
                // The dialog changed the shared record, so the lookups and the due date are
                // reloaded from it; check-in always clears the site.
                var assets = (TAM_Assets)RecEnCours;
                LUEAssetStatus.NoSeqSel = assets.ASSNoSF_AssetStatus;
                dtDateRetour.DateEnCours = assets.ASSDueReturnDate;
                LUEAssetLocation.NoSeqSel = assets.ASSNoSF_LocalisationsInv;
                LUEAssetCondition.NoSeqSel = assets.ASSNoSF_AssetCondition;
                LUEChantiers.NoSeqSel = 0;
                UpdateChkIN_OUT();
            }
        }

        /// <summary>
        /// Has the same access check, log, dialog and rollback as check-in, with type 2. The detail
        /// row has no person column, since the asset is not yet held by anyone.
        /// </summary>
        private void btnCheckOUT_Click(object sender, RoutedEventArgs e)
        {
            if (App.niveauAccesEnCours.NA_AccesCheckIN_OUT < 3)
            {

                DXMessageBox.Show(ZalteLinCommon.Traduction.sVotreNiveauDaccesModif, Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            ManipulationsDBase.ExecuteQuery("INSERT INTO TAM_LogTransAssets (ltaDateTime, ltaTypeOfAction) VALUES('NOW', 2)");

            int noSeqLogTransAssets = ManipulationsDBase.GetMaxNoSeq("TAM_LogTransAssets", "ltaNoSeq");
            ManipulationsDBase.ExecuteQuery(
                string.Format("INSERT INTO TAM_DetailCheckIN_OUT (" +
                                            "dcioNoAssets, " +
                                            "dcioNoLogTransAssets) VALUES( {0}, {1})",
                                            noSeqEnCours,
                                            noSeqLogTransAssets));

            var wdw = new dxwCheckOUT {RecEnCours = RecEnCours};
            // Check-out offers only assets that are active and not checked out (assCheckedOutTo =
            // 0).
            App.sReqWHERECheck_IN_OUT = "assCheckedOutTo = 0 AND assInactif = 0";
            App.sReqWHERECheck_IN_OUT_PI = "piInactif = 0";
            // The BarcodeEtChantier column is hidden in the check-out asset grid.
            wdw.gcAED_ASS_ToCheckOUT.AffDataTable = new AfficheDataTable_DetailCheckIN_OUT
                                                        {
                                                            ListNomColonneACacher = new List<string> { "BarcodeEtChantier" },
                                                            noSeqParent = noSeqLogTransAssets,
                                                            sChampsLienNoSeqParent = "dcioNoLogTransAssets"
                                                        };

            wdw.gcAED_PI_ToCheckOUT.AffDataTable = new AfficheDataTable_DetailCheckIN_OUT_PI { noSeqParent = noSeqLogTransAssets, sChampsLienNoSeqParent = "dcioNoLogTransAssets" };


            if (wdw.ShowDialog() != true)
            {
                ManipulationsDBase.ExecuteQuery("DELETE FROM TAM_LogTransAssets WHERE ltaNoSeq = " + noSeqLogTransAssets);

                ManipulationsDBase.ExecuteQuery("DELETE FROM TAM_DetailCheckIN_OUT WHERE dcioNoLogTransAssets = " + noSeqLogTransAssets);
                ManipulationsDBase.ExecuteQuery("DELETE FROM LOGTRANSINVENTAIRE WHERE lgtiNoLogTransAssets = " + noSeqLogTransAssets);
            }
            else
            {
                var assets = (TAM_Assets)RecEnCours;
                LUEAssetStatus.NoSeqSel = assets.ASSNoSF_AssetStatus;
                dtDateRetour.DateEnCours = assets.ASSDueReturnDate;
                // Unlike check-in, which clears the site to 0, the site is taken from the site
                // lookup chosen in the check-out dialog.
                LUEChantiers.NoSeqSel = wdw.LUEChantiers.NoSeqSel;
                UpdateChkIN_OUT();
            }

        }

        /// <summary>
        /// Refreshes the parent views in modify mode when the window is closed without saving, if
        /// it has a parent view.
        /// </summary>
        private void btnCont_btnCancelClick(object sender, EventArgs e)
        {
            if (TableViewParent != null)
                Utility.UpdateParentViews(TableViewParent, Utility.etatModif.ModifierMod);
        }

        private void txtBarcode_OnScanTermine(object myObject)
        {
            // Single quotes are doubled for the SQL literal. For example, A'12 becomes A''12, and
            // a null text becomes an empty string.
            var barcode = (txtBarcode.Text ?? "").Replace("'", "''");
            // COALESCE(MAX(...),0) returns 0 when no location has the barcode. When several match,
            // the highest key is chosen.
            var nosSeq = (int)ManipulationsDBase.GetUneRowUneColumn("SELECT COALESCE(MAX(sliNoSeq),0) FROM SF_LocalisationsInv WHERE sliBarcode = '" + barcode + "'");

            if (nosSeq != 0)
            {
                LUEAssetLocation.NoSeqSel = nosSeq;
            }
            else
            {
                // An unknown barcode turns the text red and replaces it with the translated
                // message (id 1731). The location lookup keeps its current value.
                txtBarcode.Foreground = Brushes.Red;
                txtBarcode.Text = ml.ml_string(1731, "*Code inexistant!*");
            }
        }

        private void DxwAjoutModifASS_Unloaded(object sender, RoutedEventArgs e)
        {

        }
	}
}
