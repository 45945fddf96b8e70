/*
 * Sets up an AfficheDataTable grid over the Alertes table, all from the constructor through
 * UpdateData. It first reads each TAM_SF_AssetStatus row to build a cell style that colours the
 * status column. It then fills LCD with the visible columns, three of them SQL CASE expressions
 * that turn the alTypeAlerte code into a label, a detail and a due date.
 * UpdateFieldsAffichableDansGrid runs next, and helper columns are added after it. Last come the
 * table, WHERE filter, joins, sort, report and access level.
 */
using System.Collections.Generic;
using System.Windows;
using ZalteLinCommon;
using System.Windows.Media;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_Alertes_TOUTES : AfficheDataTable
    {
        public AfficheDataTable_Alertes_TOUTES()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            #region Style d'affichages des assets

            // Starts as an empty Style and is replaced only when at least one status has a colour,
            // so with no coloured statuses sasDescription gets a style with no setters.
            Style cellStyle = new System.Windows.Style();
            List<AfficheDataTable.RowStyleSetter> liRowStyleSetterDepuisDB = new List<RowStyleSetter>();
            // One query reads the ids, then one query per id reads its colour, so N statuses cost
            // N + 1 queries.
            List<object> liIDRowStatus = ManipulationsDBase.GetMultipleRowsUneColumn("sasNoSeq", "TAM_SF_AssetStatus", "");
            foreach (object iNoSeqRowStatus in liIDRowStatus)
            {
              // This is an unboxing cast, so sasNoSeq must come back as a boxed int; any other
              // boxed type throws InvalidCastException.
              int iIDrowStatus = (int)iNoSeqRowStatus;
              string cellAssetStatusColor = "";
              cellAssetStatusColor = ManipulationsDBase.GetUneRowUneColumn("SELECT sasColor FROM TAM_SF_AssetStatus WHERE sasNoSeq = " + iIDrowStatus).ToString();
              if (cellAssetStatusColor != "")
              {
                BrushConverter brushConverter = new BrushConverter();
                // BrushConverter takes colour names or hex strings such as "Red" or "#FFFF0000"; a
                // string it cannot parse throws here and ends the constructor.
                Brush color = (Brush)brushConverter.ConvertFromString(cellAssetStatusColor);
                // Ties status id ValueTrig to its brush through the binding path
                // Row.assNoSF_AssetStatus, which is why assNoSF_AssetStatus is loaded as a column
                // further down.
                liRowStyleSetterDepuisDB.Add(new AfficheDataTable.RowStyleSetter { BindingPath = "Row.assNoSF_AssetStatus", ValueTrig = iIDrowStatus, RowColor = color });
              }
            }

            if (liRowStyleSetterDepuisDB.Count > 0)
            {
              cellStyle = GenereCellStyle(liRowStyleSetterDepuisDB);
            }


            #endregion

            #region Champs d'affichages
            
            LCD.AddRange(TablesRENTAREL.Alertes.GetListeChamps(new List<string> { "alNoSeq" }));
            LCD.Add(App.cdsAssets);

            // The four description columns come from the status, type, location and site joins in
            // sReqJOIN; only the status column gets cellStyle.
            LCD.Add(new ChampsDBase { NomChamps = "sasDescription", NomColonne = "sasDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sEtat, ColStyle = cellStyle, DefaultGridColLen = 80 });
            LCD.Add(new ChampsDBase { NomChamps = "satDescription", NomColonne = "satDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sTypeDArticle, DefaultGridColLen = 90 });            
            LCD.Add(new ChampsDBase { NomChamps = "sliDescription", NomColonne = "sliDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sLocalisationInv, DefaultGridColLen = 90 });
            LCD.Add(new ChampsDBase { NomChamps = "schDescription", NomColonne = "schDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sChantier, DefaultGridColLen = 90 });
            // Reads the CondAL alias, the Conducteurs row joined on alNoConducteur, giving the
            // barcode in parentheses followed by the name expression from
            // Utility.GetNomChampsPersonnel; AllowNull is set because the LEFT JOIN yields NULL
            // when no conductor matches.
            LCD.Add(new ChampsDBase { NomTable = "Conducteurs", NomChamps = ("('(' || CondAL.coBarcode || ') ' || " + Utility.GetNomChampsPersonnel("CondAL") + ")"), NomColonne = "NumeroEtNomConducteur", TypeChamps = "VARCHAR", TitreColonne = Traduction.sNomDeLEmploye, AllowNull = true });

            // The sixteen UDF1AS to UDF8AS and UDF1CO to UDF8CO codes all give sExpiration
            // followed by sChampsDefiniParUsager, while ASSRET, TAMENT, INVENT and TAMNO each get
            // their own text. Each text passes through CheckApos before it is placed between
            // quotes in the SQL.
            LCD.Add(new ChampsDBase 
            { 
                DefaultGridColLen = 150,
                NomChamps = "CAST((CASE alTypeAlerte WHEN 'ASSRET' THEN '" + Traduction.sLArticleDevraitEtreDeRetour.CheckApos() +
                                                    "' WHEN 'UDF1AS' THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() +
                                                    "' WHEN 'UDF2AS' THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() +
                                                    "' WHEN 'UDF3AS' THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() +
                                                    "' WHEN 'UDF4AS' THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() +
                                                    "' WHEN 'UDF5AS' THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() +
                                                    "' WHEN 'UDF6AS' THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() +
                                                    "' WHEN 'UDF7AS' THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() +
                                                    "' WHEN 'UDF8AS' THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() +
                                                    "' WHEN 'TAMENT' THEN '" + Traduction.sEntretienEnRetard.CheckApos() +
                                                    "' WHEN 'INVENT' THEN '" + Traduction.sPieceACommander.CheckApos() +
                                                    "' WHEN 'TAMNO' THEN '" + Traduction.sNoteEnRetard.CheckApos() + 
                                                    "' WHEN 'UDF1CO' THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() +
                                                    "' WHEN 'UDF2CO' THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() +
                                                    "' WHEN 'UDF3CO' THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() +
                                                    "' WHEN 'UDF4CO' THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() +
                                                    "' WHEN 'UDF5CO' THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() +
                                                    "' WHEN 'UDF6CO' THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() +
                                                    "' WHEN 'UDF7CO' THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() +
                                                    "' WHEN 'UDF8CO' THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() +
                                                    "'  END) AS VARCHAR(250))", 
                TypeChamps = "VARCHAR(50)", NomColonne = "TypeRappel", TitreColonne = Traduction.sTypeDeRappel
            });

            // ASSRET shows the barcode and name from CondASS, the conductor joined on
            // assCheckedOutTo. AS codes show the TAM_ASS labels and CO codes the CO labels from
            // DBaseRENTAREL. TAMENT takes SVDESCRIPTION from TAM_ServicesAssets and TAMNO takes
            // noNote. INVENT gives, for piNumero P-12 and piDescription Filtre, "<sNumero> = P-12,
            // <sDescription> = Filtre"; the Pieces join matches only pieces with piInactif = 0.
            LCD.Add(new ChampsDBase 
            { 
                DefaultGridColLen = 280,
                NomChamps = "CAST((CASE alTypeAlerte " +
                                      "WHEN 'ASSRET' THEN ('(' || CondASS.coBarcode || ') ' || " + Utility.GetNomChampsPersonnel("CondASS") + ") " +
                                      "WHEN 'UDF1AS' THEN '" + DBaseRENTAREL.rcLabelUDF1_TAM_ASS.CheckApos() + "' " +
                                      "WHEN 'UDF2AS' THEN '" + DBaseRENTAREL.rcLabelUDF2_TAM_ASS.CheckApos() + "' " +
                                      "WHEN 'UDF3AS' THEN '" + DBaseRENTAREL.rcLabelUDF3_TAM_ASS.CheckApos() + "' " +
                                      "WHEN 'UDF4AS' THEN '" + DBaseRENTAREL.rcLabelUDF4_TAM_ASS.CheckApos() + "' " +
                                      "WHEN 'UDF5AS' THEN '" + DBaseRENTAREL.rcLabelUDF5_TAM_ASS.CheckApos() + "' " +
                                      "WHEN 'UDF6AS' THEN '" + DBaseRENTAREL.rcLabelUDF6_TAM_ASS.CheckApos() + "' " +
                                      "WHEN 'UDF7AS' THEN '" + DBaseRENTAREL.rcLabelUDF7_TAM_ASS.CheckApos() + "' " +
                                      "WHEN 'UDF8AS' THEN '" + DBaseRENTAREL.rcLabelUDF8_TAM_ASS.CheckApos() + "' " +
                                      "WHEN 'TAMENT' THEN SVDESCRIPTION " +
                                      "WHEN 'INVENT' THEN '" + Traduction.sNumero + " = ' || piNumero || ', " + Traduction.sDescription + " = ' || piDescription " +
                                      "WHEN 'TAMNO' THEN noNote " +
                                      "WHEN 'UDF1CO' THEN '" + DBaseRENTAREL.rcLabelUDF1_CO.CheckApos() + "' " +
                                      "WHEN 'UDF2CO' THEN '" + DBaseRENTAREL.rcLabelUDF2_CO.CheckApos() + "' " +
                                      "WHEN 'UDF3CO' THEN '" + DBaseRENTAREL.rcLabelUDF3_CO.CheckApos() + "' " +
                                      "WHEN 'UDF4CO' THEN '" + DBaseRENTAREL.rcLabelUDF4_CO.CheckApos() + "' " +
                                      "WHEN 'UDF5CO' THEN '" + DBaseRENTAREL.rcLabelUDF5_CO.CheckApos() + "' " +
                                      "WHEN 'UDF6CO' THEN '" + DBaseRENTAREL.rcLabelUDF6_CO.CheckApos() + "' " +
                                      "WHEN 'UDF7CO' THEN '" + DBaseRENTAREL.rcLabelUDF7_CO.CheckApos() + "' " +
                                      "WHEN 'UDF8CO' THEN '" + DBaseRENTAREL.rcLabelUDF8_CO.CheckApos() + "' " +
                                      " END)" + " AS VARCHAR(600))", 
                TypeChamps = "VARCHAR", NomColonne = "DetailTypeRappel", TitreColonne = Traduction.sDetail
            });

            // For TAMENT the value is svNextDueDate when SVFREQUSEDATE is 1 and an empty string
            // when it is 0, with any other value giving NULL. Every other type shows alDateRef, or
            // the text 'N/A' when it is NULL.
            LCD.Add(new ChampsDBase 
            { 
                DefaultGridColLen = 180,
                NomChamps = "(CASE alTypeAlerte WHEN 'TAMENT' THEN (CASE WHEN SVFREQUSEDATE = 1 THEN (svNextDueDate) WHEN SVFREQUSEDATE = 0 THEN '' END) ELSE (CASE WHEN alDateRef IS NULL THEN 'N/A' ELSE alDateRef END) END)",
                TypeChamps = "VARCHAR", Mask = "g", NomColonne = "DateRef", TitreColonne = Traduction.sDateRequis, CustomStyle = "styCustGridColumn_RAPP_ColDateRequis"
            });

            LCD.AddRange(TablesRENTAREL.Alertes.GetListeChamps(new List<string> { "alComments" }));

            // Called while LCD holds only the visible columns; the helper columns come after it
            // and are hidden by setting IsAffichableDansGrid directly.
            UpdateFieldsAffichableDansGrid();

            #region Champs qu'on ajoute avant l'affichage dans la grille mais qu'on ajoute pas pour aucun champs

            List<ChampsDBase> liLCD_cache = new List<ChampsDBase>();

            // The raw alert values behind the CASE columns and the service join key alProvNoSeq
            // are loaded but hidden.
            liLCD_cache.AddRange(TablesRENTAREL.Alertes.GetListeChamps(new List<string> { "alProvNoSeq", "alNbreJourRappel", "alTypeAlerte", "alDateRef" }));
            // These two calls add straight to LCD rather than liLCD_cache, so these three fields
            // keep the IsAffichableDansGrid value GetListeChamps gave them.
            LCD.AddRange(TablesRENTAREL.TAM_ServicesAssets.GetListeChamps(new List<string> { "svEtatEntretien" }));
            LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assInactif", "assNoSF_AssetStatus" }));

            foreach (ChampsDBase iLCD in liLCD_cache)
            {
                iLCD.IsAffichableDansGrid = false;
            }
            LCD.AddRange(liLCD_cache);
            #endregion

            #endregion

            TypeObjet = typeof(Alertes);

            sChampsLienNoSeqParent = "";
            table = "Alertes";
            // Holds the same twenty codes as both CASE columns, so each code in this filter
            // reaches a named branch. A new code has to be added here and to both CASE
            // expressions, or its rows are either filtered out or shown with NULL label and
            // detail.
            sReqWHEREParDefaut = "(alTypeAlerte = 'ASSRET' OR alTypeAlerte = 'TAMENT' OR alTypeAlerte = 'TAMNO' OR alTypeAlerte = 'INVENT' OR alTypeAlerte = 'UDF1CO' OR alTypeAlerte = 'UDF2CO' OR "
                                 + "alTypeAlerte = 'UDF3CO' OR alTypeAlerte = 'UDF4CO' OR alTypeAlerte = 'UDF5CO' OR alTypeAlerte = 'UDF6CO' OR alTypeAlerte = 'UDF7CO' OR alTypeAlerte = 'UDF8CO' OR "
                                 + "alTypeAlerte = 'UDF1AS' OR alTypeAlerte = 'UDF2AS' OR alTypeAlerte = 'UDF3AS' OR alTypeAlerte = 'UDF4AS' OR alTypeAlerte = 'UDF5AS' OR alTypeAlerte = 'UDF6AS' OR "
                                 + "alTypeAlerte = 'UDF7AS' OR alTypeAlerte = 'UDF8AS')";

            // All joins are LEFT, so an alert keeps its row without an asset, note, piece,
            // conductor or service. Conducteurs is joined twice, as CondAL on the alert's
            // conductor and CondASS on the asset's assCheckedOutTo, and the column expressions
            // above use these aliases. Status, type and location hang off TAM_Assets, so an alert
            // with no asset gets NULL for them.
            sReqJOIN = " LEFT JOIN TAM_Assets ON assNoSeq = alNoAssets LEFT JOIN SF_Chantiers ON assNoSF_Chantiers = schNoSeq LEFT JOIN SF_Manufacturier ON assNoSF_Manufacturier = smaNoSeq " + 
                       "LEFT JOIN TAM_AssetNotes ON noNoSeq = alNoNotes LEFT JOIN Pieces ON piNoSeq = alNoPieces AND piInactif = 0 " +
                       "LEFT JOIN Conducteurs CondAL ON CondAL.coNoSeq = alNoConducteur " +
                       " LEFT JOIN TAM_ServicesAssets ON svNoSeq = alProvNoSeq LEFT JOIN TAM_SF_AssetType ON satNoSeq = assNoSF_AssetType LEFT JOIN SF_LocalisationsInv ON sliNoSeq = assNoSF_LocalisationsInv LEFT JOIN TAM_SF_AssetStatus ON sasNoSeq = assNoSF_AssetStatus " + 
                       "LEFT JOIN Conducteurs AS CondASS ON CondASS.coNoSeq = assCheckedOutTo";
            sReqOrderBy = "alDateCree DESC";

            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;

            PrintTitle = Traduction.sRappels;
            // The report's ChampItemsSelList is element 0 of the list GetListeChamps returns for
            // alNoSeq, the field that also opens LCD.
            AffRapport = new AfficheRapport_RAPP_TOUTES { ChampItemsSelList = TablesRENTAREL.Alertes.GetListeChamps(new List<string> { "alNoSeq" })[0] }; 

            NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_Rappels;
        }
    }
}
