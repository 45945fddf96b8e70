/*
 * Builds a rental-cost report over asset log entries. Each check-in row is paired with the latest
 * earlier check-out of the same asset on the same job site. The hours between them become
 * rounded-up day, week and month counts and costs. UpdateData, run from the constructor, fills the
 * inherited grouping, column list, sort, SQL fragments and print settings of the
 * ZalteLinCommon.AfficheRapport base.
 */
namespace Tool_Asset_Manager
{
    public class AfficheRapport_FraisLocation : ZalteLinCommon.AfficheRapport
    {
        public AfficheRapport_FraisLocation() { UpdateData(); }

        void UpdateData()
        {
            GroupField1 = App.cdsBarcodeEtChantier;
            sGroupFieldParDefaut1 = GroupField1.NomColonne;
            ChampItemsSelList = App.cdsBarcodeEtChantier;
            LCD_Detail.Add(App.cdsAssets);

            // Correlated subquery: its own tables carry aliases, so unqualified ltaDateTime,
            // assNoSeq and schNoSeq read the inner rows. Meanwhile tam_logtransassets, TAM_Assets
            // and SF_Chantiers name the outer query's tables from table and sReqJOIN, so renaming
            // or aliasing those outer tables breaks it. It returns the newest type 2 entry
            // strictly before the current row, or NULL when none exists.
            string SqlCheckOut = "(SELECT FIRST 1 ltaDateTime FROM tam_detailcheckin_out AS DCIO JOIN tam_logtransassets AS LTA ON DCIO.dcioNoLogTransAssets = LTA.ltaNoSeq JOIN SF_Chantiers AS SCH ON SCH.schNoSeq = DCIO.dcioNoSF_Chantiers JOIN TAM_Assets AS ASS ON ASS.assNoSeq = DCIO.dcioNoAssets WHERE ltaDateTime < tam_logtransassets.ltaDateTime AND assNoSeq = TAM_Assets.assNoSeq AND schNoSeq = SF_Chantiers.schNoSeq AND ltaTypeOfAction = 2  ORDER BY ltaDateTime DESC)";
            // Whole hours from that check-out to this row's ltaDateTime; NULL when no check-out is
            // found, and every column built from it is then NULL too.
            string SqlTempsScan = "DATEDIFF(hour from " + SqlCheckOut + " to ltaDateTime)";

            LCD_Detail.Add(new ZalteLinCommon.ChampsDBase() { NomChamps = SqlCheckOut, NomColonne = "CheckOut", Mask = "g", TypeChamps = "TIMESTAMP", TitreColonne = "Check out", DefaultGridColLen = 90 });
            LCD_Detail.AddRange(ZalteLinCommon.TablesRENTAREL.TAM_LogTransAssets.GetListeChamps(new System.Collections.Generic.List<string>() { "ltaDateTime" }));
            LCD_Detail.Add(new ZalteLinCommon.ChampsDBase() { NomChamps = SqlTempsScan, NomColonne = "Hours", Mask = "n2", TypeChamps = "NUMERIC(18,4)", TitreColonne = ZalteLinCommon.Traduction.sHeures, DefaultGridColLen = 90 });
            // The hour count is cast to NUMERIC before dividing so the fraction survives until
            // CEIL rounds up, and any partial period counts as a whole one, a month being 30 days.
            // For 50 hours this gives 3 days, 1 week and 1 month.
            LCD_Detail.Add(new ZalteLinCommon.ChampsDBase() { NomChamps = "CEIL(CAST(" + SqlTempsScan + "AS NUMERIC(18,4)) / 24) ", NomColonne = "Days", Mask = "n2", TypeChamps = "NUMERIC(18,4)", TitreColonne = "Jours", DefaultGridColLen = 90 });
            LCD_Detail.Add(new ZalteLinCommon.ChampsDBase() { NomChamps = "CEIL(CAST(" + SqlTempsScan + "AS NUMERIC(18,4)) / (24 * 7))", NomColonne = "Weeks", Mask = "n2", TypeChamps = "NUMERIC(18,4)", TitreColonne = "Semaines", DefaultGridColLen = 90 });
            LCD_Detail.Add(new ZalteLinCommon.ChampsDBase() { NomChamps = "CEIL(CAST(" + SqlTempsScan + "AS NUMERIC(18,4)) / (24 * 30))", NomColonne = "Months", Mask = "n2", TypeChamps = "NUMERIC(18,4)", TitreColonne = "Mois", DefaultGridColLen = 90 });
            // Each cost multiplies the rounded-up period count by the asset's matching rate, so 3
            // days at a daily rate of 40 gives 120.
            LCD_Detail.Add(new ZalteLinCommon.ChampsDBase() { NomChamps = "CEIL(CAST(" + SqlTempsScan + "AS NUMERIC(18,4)) / 24) * assFraisLocationJOUR ", NomColonne = "CostDays", Mask = "c", TypeChamps = "NUMERIC(18,4)", TitreColonne = "Frais jour", DefaultGridColLen = 90 });
            LCD_Detail.Add(new ZalteLinCommon.ChampsDBase() { NomChamps = "CEIL(CAST(" + SqlTempsScan + "AS NUMERIC(18,4)) / (24 * 7)) * assFraisLocationSEM ", NomColonne = "CostWeeks", Mask = "c", TypeChamps = "NUMERIC(18,4)", TitreColonne = "Frais sem", DefaultGridColLen = 90 });
            LCD_Detail.Add(new ZalteLinCommon.ChampsDBase() { NomChamps = "CEIL(CAST(" + SqlTempsScan + "AS NUMERIC(18,4)) / (24 * 30)) * assFraisLocationMOIS ", NomColonne = "CostMonths", Mask = "c", TypeChamps = "NUMERIC(18,4)", TitreColonne = "Frais mois", DefaultGridColLen = 90 });
            ZalteLinCommon.MethodesExtension.SetTitreColonneOnCD(LCD_Detail, "ltaDateTime", "Check in");

            // Day, week and month counts and their costs are summed in each group footer, giving
            // totals per value of the grouping field.
            ZalteLinCommon.MethodesExtension.SetAjouterSumDansGroupFooterOnCD(LCD_Detail, "Days", true);
            ZalteLinCommon.MethodesExtension.SetAjouterSumDansGroupFooterOnCD(LCD_Detail, "Weeks", true);
            ZalteLinCommon.MethodesExtension.SetAjouterSumDansGroupFooterOnCD(LCD_Detail, "Months", true);

            ZalteLinCommon.MethodesExtension.SetAjouterSumDansGroupFooterOnCD(LCD_Detail, "CostDays", true);
            ZalteLinCommon.MethodesExtension.SetAjouterSumDansGroupFooterOnCD(LCD_Detail, "CostWeeks", true);
            ZalteLinCommon.MethodesExtension.SetAjouterSumDansGroupFooterOnCD(LCD_Detail, "CostMonths", true);

            ChampTriDetail1 = "ltaDateTime";
            ChampTriDetailOrder1 = DevExpress.XtraReports.UI.XRColumnSortOrder.Descending;
            ChampDate = "ltaDateTime";
            table = "TAM_LogTransAssets";
            sReqJOIN = "JOIN tam_detailcheckin_out ON dcioNoLogTransAssets = ltaNoSeq JOIN SF_Chantiers ON schNoSeq = dcioNoSF_Chantiers JOIN TAM_Assets ON assNoSeq = dcioNoAssets LEFT JOIN SF_Manufacturier ON smaNoSeq = assNoSF_Manufacturier";
            // Only type 1 rows are listed, the ones the subquery pairs with an earlier type 2 row;
            // the inner joins also drop entries lacking a job site or asset, which the subquery's
            // correlation relies on.
            sReqWHERE = "ltaTypeOfAction = 1";
            IsLandscape = true;
            PrintTitle = "Frais de location";
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
        }
    }
}
