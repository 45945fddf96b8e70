/*
 * Sets up the main asset grid. UpdateData reads each asset status and its color from the database
 * to build a cell style for the status column. It then fills the inherited LCD list with visible
 * columns, hidden columns, bulk-edit settings and bulk-edit titles. Finally it sets the table,
 * joins, sort order and whole-row colors. Many columns are descriptions from lookup tables that
 * reach the query only through the LEFT JOINs in sReqJOIN, and the CON1 fields rely on the alias
 * given there, so the column list and the join string must change together.
 */
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_ASS : AfficheDataTable
    {
        public AfficheDataTable_ASS() : base() { UpdateData(); }

        void UpdateData()
        {
            // The edit window is created before the column list is built; unlike the reservation
            // and detail grids, no ProvenanceAppel is set on it.
            IDxwFenetreAjMod = new dxwAjModASS();

            #region LCD : champs affichable
            //Style de cellule pour l'etat
            System.Windows.Style CellUse = new System.Windows.Style();
            // Starts empty and gets one setter per status that has a color; if none has one,
            // CellUse stays the blank Style created above.
            var rowStyleChamps = new System.Collections.Generic.List<RowStyleSetter>();
            // The empty filter reads every sasNoSeq of TAM_SF_AssetStatus, and each status then
            // costs a second query for its color, so building this grid runs one query plus one
            // per status.
            foreach (var NoSeq in ZalteLinCommon.ManipulationsDBase.GetMultipleRowsUneColumn("sasNoSeq", "TAM_SF_AssetStatus", ""))
            {
                // The value is unboxed straight to int, so the key must come back from the
                // database as a boxed Int32.
                int NoAssetStatus = (int)NoSeq;
                string sColor = "";
                sColor = ZalteLinCommon.ManipulationsDBase.GetUneRowUneColumn("SELECT sasColor FROM TAM_SF_AssetStatus WHERE sasNoSeq = " + NoAssetStatus).ToString();

                // A status with an empty color gets no setter, so cells for that status keep the
                // default look.
                if (sColor != "")
                {
                    System.Windows.Media.BrushConverter bc = new System.Windows.Media.BrushConverter();
                    // BrushConverter accepts color names or hex strings such as Red or #FF0000; a
                    // string it cannot parse throws and stops the constructor.
                    System.Windows.Media.Brush brush = (System.Windows.Media.Brush)bc.ConvertFromString(sColor);
                    // The setter fires when the row's assNoSF_AssetStatus equals this status
                    // number: if status 3 has color Red, the status cell of every row with status
                    // 3 is painted red.
                    rowStyleChamps.Add(new RowStyleSetter { BindingPath = "Row." + TablesRENTAREL.TAM_Assets.assNoSF_AssetStatus.NomChamps, ValueTrig = NoAssetStatus, RowColor = brush });
                }
            }
            // GenereCellStyle is called only when at least one color exists. Its result becomes
            // the ColStyle of the status description column below, so status colors touch that one
            // column, not the whole row.
            if (rowStyleChamps.Count > 0)
                CellUse = GenereCellStyle(rowStyleChamps);
            //===
            LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new System.Collections.Generic.List<string>() {
				//Information du Asset
				TablesRENTAREL.TAM_Assets.assNoSeq.NomChamps
			}));

            // The photo thumbnail column sits right after the key field and before the optional
            // availability column.
            LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new System.Collections.Generic.List<string>() { TablesRENTAREL.TAM_Assets.assFichierPhotoThumbnail.NomChamps }));

            // In multiple-asset mode a computed column shows available over total. SQL ||
            // concatenates, so assQteTotale 10 with assQteSorti 3 gives 7/10. The expression
            // itself is the SELECT text, so it relies on a database that concatenates with ||.
            if (DBaseRENTAREL.bModeAssetsMultiple_TAM)
                LCD.Add(new ChampsDBase() { NomChamps = "((" + TablesRENTAREL.TAM_Assets.assQteTotale.NomChamps + " - " + TablesRENTAREL.TAM_Assets.assQteSorti.NomChamps + ") || '/' || " + TablesRENTAREL.TAM_Assets.assQteTotale.NomChamps + ")", NomColonne = "Qte", TypeChamps = "VARCHAR", TitreColonne = Traduction.sDisponible, DefaultGridColLen = 60 });

            LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new System.Collections.Generic.List<string>() {
				//Information du Asset
				TablesRENTAREL.TAM_Assets.assBarcode.NomChamps
			}));

            // Status description read through the TAM_SF_AssetStatus join; it carries CellUse,
            // which is a blank Style when no status has a color.
            LCD.Add(new ChampsDBase()
            {
                NomChamps = TablesRENTAREL.TAM_SF_AssetStatus.sasDescription.NomChamps,
                NomColonne = TablesRENTAREL.TAM_SF_AssetStatus.sasDescription.NomChamps,
                TypeChamps = "VARCHAR",
                TitreColonne = Traduction.sEtat,
                ColStyle = CellUse,
                DefaultGridColLen = 80,
            });
            LCD.Add(App.cdsBarcodeEtChantier);
            LCD.Add(new ChampsDBase()
            {
                NomChamps = TablesRENTAREL.TAM_SF_AssetType.satDescription.NomChamps,
                NomColonne = TablesRENTAREL.TAM_SF_AssetType.satDescription.NomChamps,
                TypeChamps = "VARCHAR",
                TitreColonne = Traduction.sTypeDArticle,
                DefaultGridColLen = 90,
            });
            LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new System.Collections.Generic.List<string>() {
                //Information du Asset
                TablesRENTAREL.TAM_Assets.assDescription.NomChamps
			}));
            LCD.Add(new ChampsDBase()
            {
                NomChamps = TablesRENTAREL.SF_Manufacturier.smaDescription.NomChamps,
                NomColonne = TablesRENTAREL.SF_Manufacturier.smaDescription.NomChamps,
                TypeChamps = "VARCHAR",
                TitreColonne = Traduction.sManufacturier,
                DefaultGridColLen = 90,
            });
            LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new System.Collections.Generic.List<string>() {
				//Information du Asset
				TablesRENTAREL.TAM_Assets.assModele.NomChamps,
                TablesRENTAREL.TAM_Assets.assNoSerie.NomChamps
			}));
            // Unlike the other lookup descriptions, this one sets NomTable; TAM_GroupeArticles is
            // reached through the join on assNoGroupeArticles.
            LCD.Add(new ChampsDBase()
            {
                NomTable = "TAM_GroupeArticles",
                NomChamps = TablesRENTAREL.TAM_GroupeArticles.gaDescription.NomChamps,
                NomColonne = TablesRENTAREL.TAM_GroupeArticles.gaDescription.NomChamps,
                TypeChamps = "VARCHAR",
                TitreColonne = Traduction.sGroupeDArticles,
            });
            // This and the next two columns show descriptions from SF_LocalisationsInv,
            // SF_Chantiers and TAM_SF_AssetCondition, each joined with LEFT JOIN, so an asset
            // without that link shows an empty cell.
            LCD.Add(new ChampsDBase()
            {
                NomChamps = TablesRENTAREL.SF_LocalisationsInv.sliDescription.NomChamps,
                NomColonne = TablesRENTAREL.SF_LocalisationsInv.sliDescription.NomChamps,
                TypeChamps = "VARCHAR",
                TitreColonne = Traduction.sLocalisationInv,
                DefaultGridColLen = 90,
            });
            LCD.Add(new ChampsDBase()
            {
                NomChamps = TablesRENTAREL.SF_Chantiers.schDescription.NomChamps,
                NomColonne = TablesRENTAREL.SF_Chantiers.schDescription.NomChamps,
                TypeChamps = "VARCHAR",
                TitreColonne = Traduction.sChantier,
                DefaultGridColLen = 90,
            });
            LCD.Add(new ChampsDBase()
            {
                NomChamps = TablesRENTAREL.TAM_SF_AssetCondition.sacDescription.NomChamps,
                NomColonne = TablesRENTAREL.TAM_SF_AssetCondition.sacDescription.NomChamps,
                TypeChamps = "VARCHAR",
                TitreColonne = Traduction.sCondition,
                DefaultGridColLen = 90,
            });
            // The holder's name is the expression that Utility.GetNomChampsPersonnel builds for
            // the CON1 alias, wrapped in parentheses; it resolves only because the join aliases
            // Conducteurs as CON1.
            LCD.Add(new ChampsDBase()
            {
                NomChamps = "(" + Utility.GetNomChampsPersonnel("CON1") + ")",
                NomColonne = "CON1_NomConducteur",
                TypeChamps = "VARCHAR",
                TitreColonne = Traduction.sPersonneEnPossession,
            });
            // The eight simple user-defined fields close the visible columns; their titles are
            // read back below to build the bulk-edit menu labels.
            LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new System.Collections.Generic.List<string>() {
                TablesRENTAREL.TAM_Assets.assDueReturnDate.NomChamps,
                TablesRENTAREL.TAM_Assets.assPurchDate.NomChamps,
                TablesRENTAREL.TAM_Assets.assPurchPrice.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDFSimple1.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDFSimple2.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDFSimple3.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDFSimple4.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDFSimple5.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDFSimple6.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDFSimple7.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDFSimple8.NomChamps
			}));
            // Called once every visible column is in LCD and before the hidden ones are appended,
            // which set IsAffichableDansGrid to false themselves.
            UpdateFieldsAffichableDansGrid();
            //===


            System.Collections.Generic.List<ChampsDBase> ChampsInactif = new System.Collections.Generic.List<ChampsDBase>(TablesRENTAREL.TAM_Assets.GetListeChamps(new System.Collections.Generic.List<string>() {
				//Information du Asset
				TablesRENTAREL.TAM_Assets.assUDF1_DateExpire.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF1_Note.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF1_Ref.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF2_DateExpire.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF2_Note.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF2_Ref.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF3_DateExpire.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF3_Note.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF3_Ref.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF4_DateExpire.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF4_Note.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF4_Ref.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF5_DateExpire.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF5_Note.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF5_Ref.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF6_DateExpire.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF6_Note.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF6_Ref.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF7_DateExpire.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF7_Note.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF7_Ref.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF8_DateExpire.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF8_Note.NomChamps,
                TablesRENTAREL.TAM_Assets.assUDF8_Ref.NomChamps,

                TablesRENTAREL.TAM_Assets.assNote.NomChamps,
                TablesRENTAREL.TAM_Assets.assEtatEntretien.NomChamps,
                TablesRENTAREL.TAM_Assets.assInactif.NomChamps,
				//Information du Asset
				TablesRENTAREL.TAM_Assets.assNoSF_AssetStatus.NomChamps,
                TablesRENTAREL.TAM_Assets.assCheckedOutTo.NomChamps,
                TablesRENTAREL.TAM_Assets.assNoSF_LocalisationsInv.NomChamps,
                TablesRENTAREL.TAM_Assets.assNoSF_Chantiers.NomChamps,
                TablesRENTAREL.TAM_Assets.assNoSF_AssetType.NomChamps,
                TablesRENTAREL.TAM_Assets.assNoGroupeArticles.NomChamps,
                TablesRENTAREL.TAM_Assets.assFraisLocationJOUR.NomChamps,
                TablesRENTAREL.TAM_Assets.assFraisLocationSEM.NomChamps,
                TablesRENTAREL.TAM_Assets.assFraisLocationMOIS.NomChamps,
                TablesRENTAREL.TAM_Assets.assPurchReference.NomChamps
			}));
            ChampsInactif.Add(App.cdsFournisseurAvecType);
            // Each CON1 field reads a column of the person the asset is checked out to through the
            // CON1 alias in sReqJOIN; renaming that alias there leaves every one of them pointing
            // at nothing.
            var cdsb = new ChampsDBase() { NomChamps = "CON1.coBarcode", NomColonne = "CON1_coBarcode", TypeChamps = "VARCHAR", TitreColonne = Traduction.sCodeABarre };
            ChampsInactif.Add(cdsb);

            var cdsPrenom = new ChampsDBase() { NomChamps = "CON1.coPrenom", NomColonne = "CON1_coPrenom", TypeChamps = "VARCHAR", TitreColonne = Traduction.sPrenom };
            ChampsInactif.Add(cdsPrenom);

            var cdsNom = new ChampsDBase() { NomChamps = "CON1.coNom", NomColonne = "CON1_coNom", TypeChamps = "VARCHAR", TitreColonne = Traduction.sNomDeFamille };
            ChampsInactif.Add(cdsNom);

            // The thumbnail is a BLOB shown through Mask image and has no column title.
            var cdsConducteurPhoto = new ChampsDBase() { NomChamps = "CON1.coFichierPhotoThumbnail", NomColonne = "CON1_coPhoto", TypeChamps = "BLOB", Mask = "image" };
            ChampsInactif.Add(cdsConducteurPhoto);

            var cdsConducteurTel1 = new ChampsDBase() { NomChamps = "CON1.coTel1", NomColonne = "CON1_coTel1", TypeChamps = "VARCHAR", TitreColonne = Traduction.sTelephone1 };
            ChampsInactif.Add(cdsConducteurTel1);

            // Wraps the holder's barcode in parentheses, so barcode 1234 gives (1234). NomTable
            // names the Conducteurs table while NomChamps goes through the CON1 alias.
            var cdsConducteurNumEtNom = new ChampsDBase() { NomTable = TablesRENTAREL.Conducteurs.sMainTableOnly, NomChamps = "('(' || CON1.coBarcode || ')')", NomColonne = "CON1_NumeroParenthese", TypeChamps = "VARCHAR", TitreColonne = Traduction.sNomDuConducteur };
            ChampsInactif.Add(cdsConducteurNumEtNom);

            // Loan agreement description, joined on assNoSF_AssetLoanAgr; hidden from the grid,
            // yet paired with its lookup table for bulk edit below.
            ChampsInactif.Add(new ChampsDBase()
            {
                NomChamps = TablesRENTAREL.TAM_SF_AssetLoanAgr.salaDescription.NomChamps,
                NomColonne = TablesRENTAREL.TAM_SF_AssetLoanAgr.salaDescription.NomChamps,
                TypeChamps = "VARCHAR",
                TitreColonne = Traduction.sAccordDePret,
            });

            // Hidden fields are flagged before they are added, so they enter LCD already excluded
            // from the grid.
            foreach (var champs in ChampsInactif)
                champs.IsAffichableDansGrid = false;
            LCD.AddRange(ChampsInactif);

            // Enables bulk edit on plain asset columns by literal name, each with its own number.
            // The names are not taken from TablesRENTAREL, so a renamed column has to be changed
            // here by hand. assNote is enabled even though it is hidden from the grid.
            LCD.SetIsEditAllMenuEnableOnCD("assNoSerie", 5);
            LCD.SetIsEditAllMenuEnableOnCD("assModele", 4);
            LCD.SetIsEditAllMenuEnableOnCD("assDescription", 2);
            LCD.SetIsEditAllMenuEnableOnCD("assDueReturnDate", 11);
            LCD.SetIsEditAllMenuEnableOnCD("assNote", 8);
            LCD.SetIsEditAllMenuEnableOnCD("assUDFSimple1", 15);
            LCD.SetIsEditAllMenuEnableOnCD("assUDFSimple2", 16);
            LCD.SetIsEditAllMenuEnableOnCD("assUDFSimple3", 17);
            LCD.SetIsEditAllMenuEnableOnCD("assUDFSimple4", 18);
            LCD.SetIsEditAllMenuEnableOnCD("assUDFSimple5", 19);
            LCD.SetIsEditAllMenuEnableOnCD("assUDFSimple6", 20);
            LCD.SetIsEditAllMenuEnableOnCD("assUDFSimple7", 21);
            LCD.SetIsEditAllMenuEnableOnCD("assUDFSimple8", 22);

            // For lookup-backed columns this overload also receives the lookup table, its key, its
            // description and the asset's foreign key; for example, the type description shown in
            // the grid is paired with assNoSF_AssetType.
            LCD.SetIsEditAllMenuEnableOnCD(TablesRENTAREL.TAM_SF_AssetType.satDescription.NomChamps, TablesRENTAREL.TAM_SF_AssetType.sMainTableOnly, TablesRENTAREL.TAM_SF_AssetType.satNoSeq.NomChamps, TablesRENTAREL.TAM_SF_AssetType.satDescription.NomChamps, TablesRENTAREL.TAM_Assets.assNoSF_AssetType.NomChamps, 1);
            LCD.SetIsEditAllMenuEnableOnCD(TablesRENTAREL.SF_Manufacturier.smaDescription.NomChamps, TablesRENTAREL.SF_Manufacturier.sMainTableOnly, TablesRENTAREL.SF_Manufacturier.smaNoSeq.NomChamps, TablesRENTAREL.SF_Manufacturier.smaDescription.NomChamps, TablesRENTAREL.TAM_Assets.assNoSF_Manufacturier.NomChamps, 3);
            LCD.SetIsEditAllMenuEnableOnCD(TablesRENTAREL.SF_LocalisationsInv.sliDescription.NomChamps, TablesRENTAREL.SF_LocalisationsInv.sMainTableOnly, TablesRENTAREL.SF_LocalisationsInv.sliNoSeq.NomChamps, TablesRENTAREL.SF_LocalisationsInv.sliDescription.NomChamps, TablesRENTAREL.TAM_Assets.assNoSF_LocalisationsInv.NomChamps, 7);
            LCD.SetIsEditAllMenuEnableOnCD(TablesRENTAREL.SF_Chantiers.schDescription.NomChamps, TablesRENTAREL.SF_Chantiers.sMainTableOnly, TablesRENTAREL.SF_Chantiers.schNoSeq.NomChamps, TablesRENTAREL.SF_Chantiers.schDescription.NomChamps, TablesRENTAREL.TAM_Assets.assNoSF_Chantiers.NomChamps, 7);
            LCD.SetIsEditAllMenuEnableOnCD(TablesRENTAREL.TAM_SF_AssetCondition.sacDescription.NomChamps, TablesRENTAREL.TAM_SF_AssetCondition.sMainTableOnly, TablesRENTAREL.TAM_SF_AssetCondition.sacNoSeq.NomChamps, TablesRENTAREL.TAM_SF_AssetCondition.sacDescription.NomChamps, TablesRENTAREL.TAM_Assets.assNoSF_AssetCondition.NomChamps, 6);
            LCD.SetIsEditAllMenuEnableOnCD(TablesRENTAREL.TAM_SF_AssetLoanAgr.salaDescription.NomChamps, TablesRENTAREL.TAM_SF_AssetLoanAgr.sMainTableOnly, TablesRENTAREL.TAM_SF_AssetLoanAgr.salaNoSeq.NomChamps, TablesRENTAREL.TAM_SF_AssetLoanAgr.salaDescription.NomChamps, TablesRENTAREL.TAM_Assets.assNoSF_AssetLoanAgr.NomChamps, 12);
            LCD.SetIsEditAllMenuEnableOnCD(TablesRENTAREL.TAM_SF_AssetStatus.sasDescription.NomChamps, TablesRENTAREL.TAM_SF_AssetStatus.sMainTableOnly, TablesRENTAREL.TAM_SF_AssetStatus.sasNoSeq.NomChamps, TablesRENTAREL.TAM_SF_AssetStatus.sasDescription.NomChamps, TablesRENTAREL.TAM_Assets.assNoSF_AssetStatus.NomChamps, 9);

            // The menu label is the column title followed by the user-defined marker in
            // parentheses: a field titled Color gives Color (marker text).
            // GetChampsDBaseFromNomChamps reads fields added earlier in this method, so these
            // calls must stay after the UDFSimple fields are added.
            LCD.SetTitreEditAllMenuOnCD("assUDFSimple1", string.Format("{1} ({0})", Traduction.sChampDefiniParUsager, LCD.GetChampsDBaseFromNomChamps("assUDFSimple1").TitreColonne));
            LCD.SetTitreEditAllMenuOnCD("assUDFSimple2", string.Format("{1} ({0})", Traduction.sChampDefiniParUsager, LCD.GetChampsDBaseFromNomChamps("assUDFSimple2").TitreColonne));
            LCD.SetTitreEditAllMenuOnCD("assUDFSimple3", string.Format("{1} ({0})", Traduction.sChampDefiniParUsager, LCD.GetChampsDBaseFromNomChamps("assUDFSimple3").TitreColonne));
            LCD.SetTitreEditAllMenuOnCD("assUDFSimple4", string.Format("{1} ({0})", Traduction.sChampDefiniParUsager, LCD.GetChampsDBaseFromNomChamps("assUDFSimple4").TitreColonne));
            LCD.SetTitreEditAllMenuOnCD("assUDFSimple5", string.Format("{1} ({0})", Traduction.sChampDefiniParUsager, LCD.GetChampsDBaseFromNomChamps("assUDFSimple5").TitreColonne));
            LCD.SetTitreEditAllMenuOnCD("assUDFSimple6", string.Format("{1} ({0})", Traduction.sChampDefiniParUsager, LCD.GetChampsDBaseFromNomChamps("assUDFSimple6").TitreColonne));
            LCD.SetTitreEditAllMenuOnCD("assUDFSimple7", string.Format("{1} ({0})", Traduction.sChampDefiniParUsager, LCD.GetChampsDBaseFromNomChamps("assUDFSimple7").TitreColonne));
            LCD.SetTitreEditAllMenuOnCD("assUDFSimple8", string.Format("{1} ({0})", Traduction.sChampDefiniParUsager, LCD.GetChampsDBaseFromNomChamps("assUDFSimple8").TitreColonne));

            //===
            TIE_Type = typeof(TIE_ASS);
            AffRapport = new AfficheRapport_ASS();
            TypeObjet = typeof(TAM_Assets);
            // Empty because the asset grid has no parent link column, unlike the reservation and
            // detail grids.
            sChampsLienNoSeqParent = "";
            table = TablesRENTAREL.TAM_Assets.sMainTableOnly;
            // Sorted by barcode, ascending by default.
            sReqOrderBy = $"{TablesRENTAREL.TAM_Assets.assBarcode.NomChamps}";
            // Every join is LEFT, so an asset missing a holder, type, location, site, status,
            // condition, manufacturer, group or supplier still appears. CON1 is the alias all
            // CON1.* fields depend on, and SF_CATEGORIEFOURNISSEUR is reached through the
            // supplier's foType.
            sReqJOIN = "LEFT JOIN Conducteurs AS CON1 ON assCheckedOutTo = CON1.coNoSeq LEFT JOIN TAM_SF_AssetLoanAgr ON salaNoSeq = assNoSF_AssetLoanAgr LEFT JOIN TAM_SF_AssetType ON satNoSeq = assNoSF_AssetType LEFT JOIN SF_LocalisationsInv ON sliNoSeq = assNoSF_LocalisationsInv LEFT JOIN SF_Chantiers ON schNoSeq = assNoSF_Chantiers LEFT JOIN TAM_SF_AssetStatus ON sasNoSeq = assNoSF_AssetStatus LEFT JOIN TAM_SF_AssetCondition ON sacNoSeq = assNoSF_AssetCondition LEFT JOIN SF_Manufacturier ON smaNoSeq = assNoSF_Manufacturier LEFT JOIN TAM_GroupeArticles ON assNoGroupeArticles = gaNoSeq LEFT JOIN Fournisseurs ON assNoFournisseurs = foNoSeq LEFT JOIN SF_CATEGORIEFOURNISSEUR ON foType = scfNoSeq";
            //===
            TexteEnreg = Traduction.sVehicule;
            // Unlike the reservation and detail grids, this one opens with its search panel shown.
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NAASS_Creation;
            PrintTitle = Traduction.sArticles;
            #endregion

            // Whole-row colors come from the maintenance state: assEtatEntretien 1 paints the row
            // Gold, 2 paints it Tomato, and any other value leaves it uncolored. These go to
            // RowStyle, apart from the status colors that touch only one column.
            var rowStyles = new System.Collections.Generic.List<RowStyleSetter>();
            rowStyles.Add(new RowStyleSetter { ValueTrig = 1, BindingPath = "Row." + TablesRENTAREL.TAM_Assets.assEtatEntretien.NomChamps, RowColor = System.Windows.Media.Brushes.Gold });
            rowStyles.Add(new RowStyleSetter { ValueTrig = 2, BindingPath = "Row." + TablesRENTAREL.TAM_Assets.assEtatEntretien.NomChamps, RowColor = System.Windows.Media.Brushes.Tomato });
            RowStyle = GenereRowStyle(rowStyles);
        }
    }
}
