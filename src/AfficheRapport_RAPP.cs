/*
 * Builds a landscape reminder report over the Alertes table as soon as it is constructed.
 * UpdateData groups by the asset column and lists detail columns: asset, hidden asset type and
 * location, a translated reminder type, a detail text and a due date. The last three are SQL CASE
 * expressions on alTypeAlerte, and they read their values from the left-joined asset, note,
 * service and person tables.
 */
using DevExpress.XtraReports.UI;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheRapport_RAPP : AfficheRapport
    {
        /// <summary>
        /// All configuration is applied here, so the inherited report settings are filled in before
        /// any caller uses the instance.
        /// </summary>
        public AfficheRapport_RAPP()
        {
            UpdateData();
        }

        #region Methods
        private void UpdateData()
        {
            this.GroupField1 = App.cdsAssets;
            // The default grouping key is the column name of the same cdsAssets field, so grouping
            // and the first detail column stay in step.
            this.sGroupFieldParDefaut1 = this.GroupField1.NomColonne;
            
            this.ChampItemsSelList = App.cdsAssets;

            LCD_Detail.Add(App.cdsAssets);
            LCD_Detail.Add(new ChampsDBase { NomChamps = "satDescription", NomColonne = "satDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sTypeDArticle, DefaultGridColLen = 90 });
            LCD_Detail.Add(new ChampsDBase { NomChamps = "sliDescription", NomColonne = "sliDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sLocalisationInv, DefaultGridColLen = 90 });
            
            // Translated texts are placed inside single quotes as SQL literals after passing
            // through CheckApos.
            string sDueBack = " WHEN 'ASSRET' THEN '" + Traduction.sLArticleDevraitEtreDeRetour.CheckApos() + "'";
            // sExpire has no WHEN of its own, so the same text can follow each of the eight UDF
            // codes below. It joins sExpiration and sChampsDefiniParUsager with no separator
            // between them.
            string sExpire = " THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() + "'";
            string sMaintenanceDue = " WHEN 'TAMENT' THEN '" + Traduction.sEntretienEnRetard.CheckApos() + "'";
            string sMaintenanceNoteDue = " WHEN 'TAMNO' THEN '" + Traduction.sNoteEnRetard.CheckApos() + "'";
            // A CASE with no ELSE returns NULL, so any alert code not listed gives an empty
            // reminder type. The CAST fixes the result as VARCHAR(250).
            LCD_Detail.Add(new ChampsDBase { DefaultGridColLen = 150, NomChamps = "CAST((CASE alTypeAlerte" + 
                                      sDueBack +
                                      " WHEN 'UDF1AS'" + sExpire +
                                      " WHEN 'UDF2AS'" + sExpire +
                                      " WHEN 'UDF3AS'" + sExpire +
                                      " WHEN 'UDF4AS'" + sExpire +
                                      " WHEN 'UDF5AS'" + sExpire +
                                      " WHEN 'UDF6AS'" + sExpire +
                                      " WHEN 'UDF7AS'" + sExpire +
                                      " WHEN 'UDF8AS'" + sExpire +
                                      sMaintenanceDue +
                                      sMaintenanceNoteDue +
                                      " END) AS VARCHAR(250))", NomColonne = "TypeRappel", TypeChamps = "VARCHAR", TitreColonne = Traduction.sTypeDeRappel});
            // For a due-back alert the detail is the barcode in parentheses followed by the
            // person's name; for UDF alerts it is that field's configured label, taken from
            // DBaseRENTAREL when the report is built.
            LCD_Detail.Add(new ChampsDBase
            {
                DefaultGridColLen = 280,
                NomChamps = "CAST((CASE alTypeAlerte" +
                        " WHEN 'ASSRET' THEN ('(' || coBarcode || ') ' || " + Utility.GetNomChampsPersonnel("") +
                        ") WHEN 'UDF1AS' THEN '" + DBaseRENTAREL.rcLabelUDF1_TAM_ASS.CheckApos() +
                        "' WHEN 'UDF2AS' THEN '" + DBaseRENTAREL.rcLabelUDF2_TAM_ASS.CheckApos() +
                        "' WHEN 'UDF3AS' THEN '" + DBaseRENTAREL.rcLabelUDF3_TAM_ASS.CheckApos() +
                        "' WHEN 'UDF4AS' THEN '" + DBaseRENTAREL.rcLabelUDF4_TAM_ASS.CheckApos() +
                        "' WHEN 'UDF5AS' THEN '" + DBaseRENTAREL.rcLabelUDF5_TAM_ASS.CheckApos() +
                        "' WHEN 'UDF6AS' THEN '" + DBaseRENTAREL.rcLabelUDF6_TAM_ASS.CheckApos() +
                        "' WHEN 'UDF7AS' THEN '" + DBaseRENTAREL.rcLabelUDF7_TAM_ASS.CheckApos() +
                        "' WHEN 'UDF8AS' THEN '" + DBaseRENTAREL.rcLabelUDF8_TAM_ASS.CheckApos() +
                                      "' WHEN 'TAMENT' THEN SVDESCRIPTION " +
                                      " WHEN 'TAMNO' THEN noNote" +
                                      " END) AS VARCHAR(600))", NomColonne = "DetailTypeRappel", TypeChamps = "VARCHAR", TitreColonne = Traduction.sDetail });
            // TAMENT alerts take their due date from the joined service's svNextDueDate. Other
            // alerts cast alDateRef to DATE, which drops any time of day, and a null alDateRef
            // stays null.
            LCD_Detail.Add(new ChampsDBase { DefaultGridColLen = 180, NomChamps = "(CASE alTypeAlerte WHEN 'TAMENT' THEN (svNextDueDate) ELSE (CASE WHEN alDateRef IS NULL THEN NULL ELSE CAST(alDateRef AS DATE) END) END)", TypeChamps = "DATE", Mask = "d", NomColonne = "DateRef", TitreColonne = Traduction.sDateRequis });
            // These three columns stay in LCD_Detail but are flagged hidden in the printed report.
            LCD_Detail.SetIsHiddenDansRapport(App.cdsAssets.NomColonne, true);
            LCD_Detail.SetIsHiddenDansRapport("satDescription", true);
            LCD_Detail.SetIsHiddenDansRapport("sliDescription", true);
            // Sorting uses the DateRef alias defined above, so the two names must match.
            this.ChampTriDetail1 = "DateRef";
            this.ChampTriDetailOrder1 = XRColumnSortOrder.Ascending;

            this.table = "Alertes";
            // Every join is LEFT, so an alert with no matching asset, note or service still
            // appears, with null columns. Conducteurs, joined through assCheckedOutTo, supplies
            // coBarcode and the person's name for ASSRET details. TAM_AssetNotes supplies noNote
            // and TAM_ServicesAssets supplies SVDESCRIPTION.
            this.sReqJOIN = " LEFT JOIN TAM_Assets ON assNoSeq = alNoAssets" +
                            " LEFT JOIN SF_Manufacturier ON assNoSF_Manufacturier = smaNoSeq" +
                            " LEFT JOIN TAM_AssetNotes ON noNoSeq = alNoNotes " +
                            " LEFT JOIN TAM_ServicesAssets ON svNoSeq = alProvNoSeq" +
                            " LEFT JOIN TAM_SF_AssetType ON satNoSeq = assNoSF_AssetType" +
                            " LEFT JOIN SF_LocalisationsInv ON sliNoSeq = assNoSF_LocalisationsInv" +
                            " LEFT JOIN TAM_SF_AssetStatus ON sasNoSeq = assNoSF_AssetStatus" +
                            " LEFT JOIN Conducteurs ON coNoSeq = assCheckedOutTo";
            
            this.IsLandscape = true; // on veut que la page reste en mode hoirzontal pour plus d'espace pour afficher les détails
            this.PrintTitle = Traduction.sRappels;
            // The grid is gated by the access level for the reminders tab of the current user.
            this.NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_Rappels;
        }
        #endregion Methods
    }
}
