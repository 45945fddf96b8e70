/*
 * Checks out the assets and parts listed in two grids to a chosen borrower and, optionally, a job
 * site. On load it restores the saved layout and fills the status and loan agreement lookups from
 * the database, with defaults from defaultSettings.xml. On save it checks that the needed
 * selections are made. Each asset is then checked against reservations through IsAssetReserved and
 * is either marked as checked out or dropped, while each part reduces stock on hand and writes an
 * inventory log row. It then stores the note and the chosen defaults, may print a receipt, and
 * closes with a true result. Barcode scans set the borrower and job site lookups, and
 * double-clicking a part row edits its quantity.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Windows;
using System.Windows.Media;
using DevExpress.Xpf.Core;
using MultiLang;
using ZalteLinCommon;

#endregion

namespace Tool_Asset_Manager
{
    /// <summary>
    ///     Interaction logic for dxwCheckOUT.xaml
    /// </summary>
    public partial class dxwCheckOUT : DXWindow
    {
        public dxwCheckOUT()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Optional record held by the caller. In save it is cast to EnregDBase, and when its NoSeq
        /// equals a checked-out asset its properties are updated in memory so the caller sees the
        /// new values without a reload.
        /// </summary>
        public object RecEnCours { get; set; }
        /// <summary>
        /// Default borrower and job site applied on load; 0 means no default and leaves the lookup
        /// untouched.
        /// </summary>
        public int NoSeqPersonnelParDefaut { get; set; }
        public int NoSeqSCHParDefaut { get; set; }
        /// <summary>
        /// Set on load from the asset grid's parent key when that grid has a data table.
        /// </summary>
        public int NoSeqLTAEnCours { get; set; }

        private void DXWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Restores the window and grid layouts that DXWindow_Closing saves.
            Utility.DeserializeDXWindow(this);
            Utility.DeserializeGrids(this, Name);

            if (gcAED_ASS_ToCheckOUT.AffDataTable != null)
                NoSeqLTAEnCours = gcAED_ASS_ToCheckOUT.AffDataTable.noSeqParent;

            // Data sources are assigned before NoSeqSel is set below, so the selections have rows
            // to match.
            LUEStatus.AffDataTable = new AfficheDataTable_LUEAssetStatus();
            LUELoanAgreement.AffDataTable = new AfficheDataTable_LUEAssetLoanAgr();

            // Keys of the check-out status, the storage status and the default loan agreement are
            // found by their description text in the lookup tables.
            int noSeqChkOut = Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn(
                "SELECT sasNoSeq FROM TAM_SF_AssetStatus WHERE sasDescription = 'Checked out'"));
            int noSeqChkIn = Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn(
                "SELECT sasNoSeq FROM TAM_SF_AssetStatus WHERE sasDescription = 'In storage'"));
            int noSeqDefAssetLoanAgr = Convert.ToInt32(
                ManipulationsDBase.GetUneRowUneColumn(
                    "SELECT salaNoSeq FROM TAM_SF_ASSETLOANAGR WHERE salaDescription = 'Default'"));
            // The DB keys seed the three attributes only when defaultSettings.xml is absent; once
            // it exists, the values saved by the last check-out are kept.
            if (!System.IO.File.Exists(Utility.configXMLFilesPath + "defaultSettings.xml"))
            {
                Utility.EditXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "AssetStatusChkIN",
                    noSeqChkIn.ToString());
                Utility.EditXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "AssetStatusChkOUT",
                    noSeqChkOut.ToString());
                Utility.EditXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "AssetDefaultLoanAgr",
                    noSeqDefAssetLoanAgr.ToString());
            }

            // The DB key is also the fallback when the attribute is missing from the file.
            LUEStatus.NoSeqSel =
                Convert.ToInt32(Utility.GetXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "Application",
                    "AssetStatusChkOUT", noSeqChkOut.ToString()));

            LUELoanAgreement.NoSeqSel =
                Convert.ToInt32(Utility.GetXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "Application",
                    "AssetDefaultLoanAgr", noSeqDefAssetLoanAgr.ToString()));

            LUEPersonnel.AffDataTable = new AfficheDataTable_LUEPersonnel();
            // The job site lookup lists only rows with schInactif = 0.
            LUEChantiers.AffDataTable = new AfficheDataTable_LUE_SCH {sReqWHEREParDefaut = "schInactif = 0"};
            if (NoSeqPersonnelParDefaut != 0)
                LUEPersonnel.NoSeqSel = NoSeqPersonnelParDefaut;
            if (NoSeqSCHParDefaut != 0)
                LUEChantiers.NoSeqSel = NoSeqSCHParDefaut;

            // "g" is the general date/time pattern, used for both editing and display. DateEnCours
            // starts null, meaning no due return date, which IsAssetReserved treats differently.
            dtDateRetour.DateControl.Mask = "g";
            dtDateRetour.DateControl.MaskType = DevExpress.Xpf.Editors.MaskType.DateTime;
            dtDateRetour.DateControl.MaskUseAsDisplayFormat = true;
            dtDateRetour.DateEnCours = null;


            // The preference is stored as text; any value other than exactly "True" leaves the box
            // unchecked.
            string fPrintReceiptChkOUT = Utility.GetXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml",
                "Application", "PrintReceiptChkOUT", "False");
            if (fPrintReceiptChkOUT == "True")
            {
                chkPrintReceipt.IsChecked = true;
            }
            else
            {
                chkPrintReceipt.IsChecked = false;
            }

            // Focus goes to the borrower barcode so a scan can start at once.
            txtBarcode.Focus();
        }

        /// <summary>
        /// Save handler. Steps run in order: validation, assets, parts, then the empty-list check,
        /// note, saved defaults, optional receipt and close. The lookup values are read once here;
        /// 0 means nothing is selected.
        /// </summary>
        private void btnCont_btnSaveClick(object sender, EventArgs e)
        {
            int noSeqStatusSel = LUEStatus.NoSeqSel;
            int noSeqPersonne = LUEPersonnel.NoSeqSel;
            int noSeqChantier = LUEChantiers.NoSeqSel;
            int noSeqLoanAgr = LUELoanAgreement.NoSeqSel;

            // As the queries below show, each grid yields TAM_DETAILCHECKIN_OUT keys (dcioNoSeq),
            // not asset or part keys.
            List<int> ListNoSeqPieces = gcAED_PI_ToCheckOUT.GetListNoSeqFromRowsGrid();
            List<int> ListNoSeqAssets = gcAED_ASS_ToCheckOUT.GetListNoSeqFromRowsGrid();

            // A job site is required only when App.bCustSetup_evbetro is set; otherwise 0 is
            // accepted and written as is.
            if (App.bCustSetup_evbetro)
            {
                if (noSeqChantier == 0 )
                {
                    LUEChantiers.LookUpEditCont.Focus();
                    DXMessageBox.Show("You have to select a job site.",
                        ml.ml_string(1877, "Sélection requise!"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
            }

            // A borrower is always required; the lookup is focused so the user can pick one right
            // away.
            if (noSeqPersonne == 0)
            {
                LUEPersonnel.LookUpEditCont.Focus();
                DXMessageBox.Show(ml.ml_string(1876, "Veuillez sélectionner l'emprunteur."),
                    ml.ml_string(1877, "Sélection requise!"), MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            if (ListNoSeqAssets.Count > 0)
            {
                EnregDBase recEnCours = null;
                if (RecEnCours != null)
                    recEnCours = (EnregDBase) RecEnCours;
                foreach (int noSeqDCIO in ListNoSeqAssets)
                {
                    // Resolves the asset key from the detail row. The (int) cast needs the query
                    // to return an int value.
                    int nocaAssets = (int) ManipulationsDBase.GetUneRowUneColumn(
                        "SELECT dcioNoAssets FROM TAM_DETAILCHECKIN_OUT WHERE dcioNoSeq = " + noSeqDCIO);

                    //update chantier
                    ManipulationsDBase.ExecuteQuery(
                        "UPDATE TAM_DETAILCHECKIN_OUT SET dcioNoSF_Chantiers = " + LUEChantiers.NoSeqSel +
                        ", dcioNoConducteurs = " + LUEPersonnel.NoSeqSel + " WHERE dcioNoSeq = " + noSeqDCIO);

                    //Vérifier si l'article est réservé
                    int noSeqAssetReservation = this.IsAssetReserved(nocaAssets, noSeqPersonne);

                    // 0 means no conflicting reservation, so the asset is checked out. Otherwise
                    // its detail row is deleted so it drops out of this transaction; that row was
                    // already stamped with the job site and borrower just above.
                    if (noSeqAssetReservation == 0)
                    {
                        // Status and loan agreement are written only when selected (> 0), so an
                        // empty lookup keeps the asset's current values.
                        if (noSeqStatusSel > 0)
                            ManipulationsDBase.ExecuteQuery("UPDATE TAM_Assets SET assNoSF_AssetStatus = " +
                                                            noSeqStatusSel +
                                                            " WHERE assNoSeq = " + nocaAssets);

                        if (noSeqLoanAgr > 0)
                            ManipulationsDBase.ExecuteQuery(
                                "UPDATE TAM_Assets SET ASSNoSF_AssetLoanAgr = " + noSeqLoanAgr +
                                " WHERE assNoSeq = " + nocaAssets);

                        //update le check out pour cet asset
                        ManipulationsDBase.ExecuteQuery("UPDATE TAM_Assets SET assQteSorti = 1, " +
                                                        "assCheckedOutTo = " + noSeqPersonne + ", " +
                                                        "assDueReturnDate = " +
                                                        Utility.FormatDateDBase(dtDateRetour.DateEnCours, "D") + ", " +
                                                        "assNoSF_Chantiers = " + noSeqChantier + " " +
                                                        "WHERE assNoSeq = " + nocaAssets);
                        // The alert steps run in this order: temporary alerts are created, this
                        // asset's alerts are recalculated, then the result is applied.
                        Utility.CreateAlertesTEMP();
                        UpdateAlertesRENTAREL.UpdateAlertesGeneralesTAM_ASS(nocaAssets);
                        Utility.UpdateAlertesFromAlertesTEMP();

                        // Keeps the caller's record in line with the rows just written, only when
                        // it is the same asset.
                        if (recEnCours != null && recEnCours.NoSeq == nocaAssets)
                        {
                            if (noSeqStatusSel > 0)
                                ManipulationsDBase.SetPropertyValueRecEnCours(RecEnCours, "ASSNoSF_AssetStatus",
                                    typeof (int), noSeqStatusSel);

                            if (noSeqLoanAgr > 0)
                                ManipulationsDBase.SetPropertyValueRecEnCours(RecEnCours, "ASSNoSF_AssetLoanAgr",
                                    typeof (int), noSeqLoanAgr);

                            ManipulationsDBase.SetPropertyValueRecEnCours(RecEnCours, "ASSCheckedOutTo", typeof (int),
                                noSeqPersonne);
                            ManipulationsDBase.SetPropertyValueRecEnCours(RecEnCours, "ASSDueReturnDate",
                                typeof (DateTime?), dtDateRetour.DateEnCours);
                        }
                    }
                    else
                    {
                        //Si l'article est réservé, on enlève la sélection de cet article
                        ManipulationsDBase.ExecuteQuery("DELETE FROM TAM_DETAILCHECKIN_OUT WHERE dcioNoSeq = " +
                                                        noSeqDCIO);
                    }
                }
            }


            if (ListNoSeqPieces.Count > 0)
            {
                EnregDBase recEnCours = null;
                if (RecEnCours != null)
                    recEnCours = (EnregDBase) RecEnCours;
                foreach (int noSeqDCIO in ListNoSeqPieces)
                {
                    // For each part, the detail row gets the job site and borrower. piQteEnMain is
                    // then reduced by dcioQte through a subquery, and a LogTransInventaire row is
                    // written with the negated quantity, type 2 and the current timestamp.
                    // Example: dcioQte 3 and piQteEnMain 10 leave 7 on hand, logged as -3. Parts
                    // get no reservation check.
                    int nocaPieces = (int) ManipulationsDBase.GetUneRowUneColumn(
                        "SELECT dcioNoPieces FROM TAM_DETAILCHECKIN_OUT WHERE dcioNoSeq = " + noSeqDCIO);

                    ManipulationsDBase.ExecuteQuery("UPDATE TAM_DETAILCHECKIN_OUT SET dcioNoSF_Chantiers = " +
                                                    LUEChantiers.NoSeqSel +
                                                    ", dcioNoConducteurs = " + LUEPersonnel.NoSeqSel +
                                                    " WHERE dcioNoSeq = " + noSeqDCIO);

                    //Enlève le Qty de l'inventaire, comme cela se gère lors de celle check in
                    TAM_DetailCheckIN_OUT dcio = new TAM_DetailCheckIN_OUT(noSeqDCIO);
                    //1. Update de l'inventaire
                    ManipulationsDBase.ExecuteQuery(
                        (
                            "UPDATE Pieces SET piDontAddLGTINextTime = 1, " +
                            "piQteEnMain = piQteEnMain - (SELECT dcioQte FROM TAM_DETAILCHECKIN_OUT WHERE dcioNoSeq = " +
                            noSeqDCIO + ") " +
                            "WHERE piNoSeq = " + dcio.DCIONoPieces)
                        );


                    //2. Enregistre l'évènement dans la table LogTransInventoaire
                    ManipulationsDBase.ExecuteQuery((
                        "INSERT INTO LogTransInventaire (lgtiNoPiece, " +
                        "lgtiNoDETAILCHECKIN_OUT, " +
                        "lgtiNoLogTransAssets, " +
                        "lgtiTypeTransDetailEntretiens,  " +
                        "lgtiQteAjustement," +
                        "lgtiDateTime) " +
                        "VALUES(" +
                        dcio.DCIONoPieces + ", (" + dcio.NoSeq +
                        ")" + ", (" + dcio.DCIONoLogTransAssets +
                        ")" + ", " +
                        "2, " +
                        "((SELECT dcioQte FROM TAM_DETAILCHECKIN_OUT WHERE dcioNoSeq = " + noSeqDCIO + ") * -1), " +
                        "cast('NOW' as timestamp))"));
                }
            }


            // Checked after both loops. When both lists are empty nothing has been written, so
            // only the warning shows and the window stays open.
            if (ListNoSeqAssets.Count == 0 && ListNoSeqPieces.Count == 0)
            {
                DXMessageBox.Show(
                    ml.ml_string(1734,
                        "Aucun article n'est sélectionné! Pour pouvoir enregistrer, vous devez ajouter au moins un article à la liste d'articles."),
                    Utility.AppTitle, MessageBoxButton.OK,
                    MessageBoxImage.Warning);
            }
            else
            {
                // The note is passed as a parameter, with null turned into an empty string. It
                // goes on the parent transaction row whose key comes from the asset grid, even
                // when only parts were listed.
                OleDbParameter paramNote = new OleDbParameter {Value = txtNote.Text ?? ""};
                ManipulationsDBase.ExecuteQuery("UPDATE TAM_LogTransAssets SET ltaNote = ? WHERE ltaNoSeq = " +
                                                gcAED_ASS_ToCheckOUT.AffDataTable.noSeqParent,
                    new List<OleDbParameter> {paramNote});

                // The selections are saved as next load's defaults; an empty lookup saves 0.
                Utility.EditXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "AssetStatusChkOUT",
                    noSeqStatusSel.ToString());
                Utility.EditXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "AssetDefaultLoanAgr",
                    noSeqLoanAgr.ToString());

                // IsChecked is nullable, so only an explicit true prints; the choice is saved
                // either way.
                if (chkPrintReceipt.IsChecked == true)
                {
                    Utility.EditXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "PrintReceiptChkOUT",
                        "True");
                    // App.bCustSetup_ixderel picks the report class. Both get the parent
                    // transaction key and "OUT".
                    if (App.bCustSetup_ixderel)
                    {
                        XRCustIxderelAssetsCheckOUT_IN xr = new XRCustIxderelAssetsCheckOUT_IN(
                            gcAED_ASS_ToCheckOUT.AffDataTable.noSeqParent, "OUT");
                        xr.PrintReport();
                    }
                    else
                    {
                        XRCust_AssetsCheckOUT_IN xr = new XRCust_AssetsCheckOUT_IN(
                            gcAED_ASS_ToCheckOUT.AffDataTable.noSeqParent, "OUT");
                        xr.PrintReport();
                    }
                }
                else
                {
                    Utility.EditXmlAttr(Utility.configXMLFilesPath, "defaultSettings.xml", "PrintReceiptChkOUT",
                        "False");
                }

                // A true DialogResult tells the caller the check-out was saved.
                DialogResult = true;
                Close();
            }
        }


        /// <summary>
        /// Vérifie si cet asset est réservé par une autre personne
        /// </summary>
        /// <returns>Le numéro de la réservation, ou 0 si l'asset n'est pas réservé</returns>
        private int IsAssetReserved(int noAsset, int noPersonne)
        {
            // With a due date, a reservation held by another borrower conflicts if now or the due
            // date falls within its period, or if the period lies wholly between now and the due
            // date. Example: now Monday, due Friday, reserved Tuesday to Wednesday matches only
            // the third test. With no due date, only reservations strictly in progress now
            // conflict. MAX returns the highest matching reservation key.
            int noAssetReservation = 0;

            if (dtDateRetour.DateEnCours != null)
            {
                List<OleDbParameter> parameters = new List<OleDbParameter>();
                // OleDb placeholders are positional, so the same date is added twice, once for
                // each "?" in order.
                parameters.Add(new OleDbParameter("dateDueReturn", dtDateRetour.DateEnCours));
                parameters.Add(new OleDbParameter("dateDueReturn2", dtDateRetour.DateEnCours));

                //? = dateDueReturn
                noAssetReservation = Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn($"SELECT MAX(areNoSeq) FROM TAM_AssetReservation WHERE areNoAssets = {noAsset} AND areNoConducteurs <> {noPersonne} AND (('NOW' BETWEEN areDateDebut AND areDateFin) OR (? BETWEEN areDateDebut AND areDateFin) OR ('NOW' <= areDateDebut AND ? >= areDateFin))", parameters));
            }
            else
            {
                noAssetReservation = Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("SELECT MAX(areNoSeq) " +
                                                   "FROM TAM_AssetReservation " +
                                                   "WHERE areNoAssets = " + noAsset + " " +
                                                              "AND areNoConducteurs <> " + noPersonne + " " +
                                                              "AND (areDateDebut < 'NOW' AND areDateFin > 'NOW')"));
            }



            // A conflict is reported to the user before returning; the caller then removes the
            // asset from the transaction.
            if (noAssetReservation != 0)
            {
                //Afficher un message à l'utilisateur pour lui dire l'article ne peut etre réservé, reste non sélectionner et donc
                //non traité durant le check in/out
                var noSeqConducteur = Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn(
                    "SELECT areNoConducteurs FROM TAM_AssetReservation WHERE areNoSeq = " + noAssetReservation));
                var reservationDebut =
                    ManipulationsDBase.GetUneRowUneColumn("SELECT areDateDebut FROM TAM_AssetReservation WHERE areNoSeq = " + noAssetReservation).ToString();
                var reservationEnd =
                    ManipulationsDBase.GetUneRowUneColumn("SELECT areDateFin FROM TAM_AssetReservation WHERE areNoSeq = " + noAssetReservation).ToString();
                // The item text joins barcode, description, manufacturer and model. The LEFT JOIN
                // keeps the asset row when it has no manufacturer.
                var assetReserve =
                    ManipulationsDBase.GetUneRowUneColumn(
                        "SELECT (assBarcode || ' - ' || assDescription || ' - ' || smaDescription || ' - ' || assModele) FROM TAM_Assets " +
                        "LEFT JOIN SF_Manufacturier ON assNoSF_Manufacturier = smaNoSeq " +
                        "WHERE assNoSeq = " + noAsset).ToString();
                // The reserver's name is shown only when the reservation has a borrower; otherwise
                // the message variant without that line is used.
                if (noSeqConducteur != 0)
                {
                    var namePeopleReservation =
                        ManipulationsDBase.GetUneRowUneColumn(
                            "SELECT ('(' || coBarcode || ') ' || " + Utility.GetNomChampsPersonnel("") + ") FROM Conducteurs WHERE coNoSeq = " + noSeqConducteur).ToString();

                    // "\n" is passed as the last argument so {4} in the text becomes a line break.
                    var strMessage = string.Format(ml.ml_string(1735,
                        "Cet article ne peut être prêté car il est réservé.{4}{4}Article : {0}{4}Réservé par : {1}{4}Début de réservation : {2}{4}Fin de réservation : {3}{4}{4}Le check out ne sera pas effectué pour cet article."),
                        assetReserve, namePeopleReservation, reservationDebut, reservationEnd, "\n");

                    DXMessageBox.Show(strMessage,
                        Utility.AppTitle, MessageBoxButton.OK,
                        MessageBoxImage.Warning);
                }
                else
                {
                    // Here the line-break placeholder is {3} because the name argument is absent.
                    var strMessage = string.Format(ml.ml_string(1736,
                        "Cet article ne peut être prêté car il est réservé.{3}{3}Article : {0}{3}Début de réservation : {1}{3}Fin de réservation : {2}{3}{3}Le check out ne sera pas effectué pour cet article."),
                        assetReserve, reservationDebut, reservationEnd, "\n");

                    DXMessageBox.Show(strMessage,
                        Utility.AppTitle, MessageBoxButton.OK,
                        MessageBoxImage.Warning);
                }

                return noAssetReservation;
            }

            return noAssetReservation;
        }

        private void DXWindow_Closing(object sender, CancelEventArgs e)
        {
            // Saves the window and grid layouts that DXWindow_Loaded restores, before the grid
            // fields are cleared below.
            Utility.SerializeDXWindow(this);
            Utility.SerializeGrids(this, Name);

            this.gcAED_ASS_ToCheckOUT = null;
            this.gcAED_PI_ToCheckOUT = null;
        }

        private void txtBarcode_OnScanTermine(object myObject)
        {
            // The scanned borrower code is passed as a parameter. COALESCE(MAX(...),0) always
            // gives an int, 0 when no row matches and the highest key when codes are duplicated.
            OleDbParameter paramBarcode = new OleDbParameter {Value = txtBarcode.Text ?? ""};
            int noSeqPersonne = (int) ManipulationsDBase.GetUneRowUneColumn(
                "SELECT COALESCE(MAX(coNoSeq),0) FROM Conducteurs WHERE coBarcode = ?",
                new List<OleDbParameter> {paramBarcode});
            // On a miss the lookup is left unchanged, and the field turns red and shows the
            // not-found text in place of the code.
            if (noSeqPersonne != 0)
                LUEPersonnel.NoSeqSel = noSeqPersonne;
            else
            {
                txtBarcode.Foreground = Brushes.Red;
                txtBarcode.Text = ml.ml_string(1731, "*Code inexistant!*");
            }
        }

        private void txtBarcodeChantier_OnScanTermine(object myObject)
        {
            // The job site scan works the same way as the borrower scan above, using SF_Chantiers.
            OleDbParameter paramBarcode = new OleDbParameter {Value = txtBarcodeChantier.Text ?? ""};
            int noSeqChantier = (int) ManipulationsDBase.GetUneRowUneColumn(
                "SELECT COALESCE(MAX(schNoSeq),0) FROM SF_Chantiers WHERE schBarcode = ?",
                new List<OleDbParameter> {paramBarcode});
            if (noSeqChantier != 0)
                LUEChantiers.NoSeqSel = noSeqChantier;
            else
            {
                txtBarcodeChantier.Foreground = Brushes.Red;
                txtBarcodeChantier.Text = ml.ml_string(1731, "*Code inexistant!*");
            }
        }

        private void gcAED_PI_ToCheckOUT_RowDoubleClick(object sender, DevExpress.Xpf.Grid.RowDoubleClickEventArgs e)
        {
            // Edits the quantity of the part row under focus, by its detail key.
            int gridCurRow = gcAED_PI_ToCheckOUT.NoSeqEnCours;
            UpdateQteDCIO(gridCurRow);
        }

        #region pour changer la quantité demandée

        private void UpdateQteDCIO(int noSeq)

            // si on double clique pour modifier la quantité du row dans le grid
        {
            // Reads the row's current quantity, its part and that part's stock on hand. The casts
            // need decimal and int values.
            decimal quantite = (decimal) ManipulationsDBase.GetUneRowUneColumn(
                "SELECT dcioQte FROM TAM_DETAILCHECKIN_OUT WHERE dcioNoSeq = " + noSeq);
            int noPiece = (int) ManipulationsDBase.GetUneRowUneColumn(
                "SELECT dcioNoPieces FROM TAM_DETAILCHECKIN_OUT WHERE dcioNoSeq = " + noSeq);
            decimal qteInv = (decimal) ManipulationsDBase.GetUneRowUneColumn(
                "SELECT piQteEnMain FROM Pieces WHERE piNoSeq = " + noPiece);


            dxwInputBox inputBox = new dxwInputBox();
            inputBox.bModeDecimal = true;
            inputBox.ValeurDecInitiale = quantite;
            inputBox.TextLabel = Traduction.sQte;
            inputBox.Title = ml.ml_string(1846, "Choisissez la quantité");
            inputBox.ShowTitle = true;
            // Stock is only reduced at save, so the allowed range is 0 up to the current on-hand
            // quantity. Example: stock 5 allows 0 to 5 whatever the current row quantity.
            inputBox.ValeurDecMin = 0;
            inputBox.ValeurDecMax = qteInv; //si on réduit la quantité, on retourne au stock

            if (inputBox.ShowDialog() == true)
            {
                decimal valeurDec = inputBox.ValeurDecFinale;
                // The row is written only when the dialog is confirmed and the value changed, then
                // refreshed by key so the grid shows the new quantity.
                if (valeurDec != quantite)
                {
                    OleDbParameter param1 = new OleDbParameter {Value = valeurDec};
                    OleDbParameter param2 = new OleDbParameter {Value = noSeq};

                    ManipulationsDBase.ExecuteQuery(
                        "UPDATE TAM_DETAILCHECKIN_OUT SET dcioQte = ? WHERE dcioNoSeq = ?",
                        new List<OleDbParameter> {param1, param2});
                    gcAED_PI_ToCheckOUT.View_gridCont.RefreshView(noSeq, Utility.typeSelectionView.NoSeq);
                }
            }
        }

        #endregion
    }
}
