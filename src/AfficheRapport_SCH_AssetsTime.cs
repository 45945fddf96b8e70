/*
 * Reports how long assets stayed on job sites. Each check-in is paired with the latest earlier
 * check-out of the same asset at the same site, and the gap is given in hours and in fractional
 * days, weeks and months. Rows are grouped by job site, then by asset, sorted newest first, with
 * the period columns summed per group and for the whole report. UpdateData, run from the
 * constructor, sets all of this on the inherited fields.
 */
namespace Tool_Asset_Manager
{
    public class AfficheRapport_SCH_AssetsTime : ZalteLinCommon.AfficheRapport
    {
        public AfficheRapport_SCH_AssetsTime() { UpdateData(); }

        void UpdateData()
        {
            GroupField1 = App.cdsBarcodeEtChantier;
            sGroupFieldParDefaut1 = GroupField1.NomColonne;
            GroupField2 = App.cdsAssets;
            sGroupFieldParDefaut2 = GroupField2.NomColonne;
            ChampItemsSelList = App.cdsBarcodeEtChantier;
            LCD_Detail.Add(App.cdsAssets);
            // Correlated subquery: the aliased inner tables own the unqualified column names,
            // while tam_logtransassets, TAM_Assets and SF_Chantiers refer to the outer query set
            // by table and sReqJOIN, which must keep those names. It yields the newest earlier
            // type 2 entry for the row's asset and site, or NULL.
            string SqlCheckOut = "(SELECT FIRST 1 ltaDateTime FROM tam_detailcheckin_out AS DCIO JOIN tam_logtransassets AS LTA ON DCIO.dcioNoLogTransAssets = LTA.ltaNoSeq JOIN SF_Chantiers AS SCH ON SCH.schNoSeq = DCIO.dcioNoSF_Chantiers JOIN TAM_Assets AS ASS ON ASS.assNoSeq = DCIO.dcioNoAssets WHERE ltaDateTime < tam_logtransassets.ltaDateTime AND assNoSeq = TAM_Assets.assNoSeq AND schNoSeq = SF_Chantiers.schNoSeq AND ltaTypeOfAction = 2  ORDER BY ltaDateTime DESC)";
            string SqlTempsScan = "DATEDIFF(hour from " + SqlCheckOut + " to ltaDateTime)";

            LCD_Detail.Add(new ZalteLinCommon.ChampsDBase() { NomChamps = SqlCheckOut, NomColonne = "CheckOut", Mask = "g", TypeChamps = "TIMESTAMP", TitreColonne = ZalteLinCommon.Traduction.sCheckOut, DefaultGridColLen = 90 });
            LCD_Detail.AddRange(ZalteLinCommon.TablesRENTAREL.TAM_LogTransAssets.GetListeChamps(new System.Collections.Generic.List<string>() { "ltaDateTime" }));
            LCD_Detail.Add(new ZalteLinCommon.ChampsDBase() { NomChamps = SqlTempsScan, NomColonne = "Hours", Mask = "n2", TypeChamps = "NUMERIC(18,4)", TitreColonne = ZalteLinCommon.Traduction.sHeures_2, DefaultGridColLen = 90 });
            // These columns keep fractions: the NUMERIC cast avoids integer division, and with
            // 30-day months 50 hours gives 2.0833 days, 0.2976 weeks and 0.0694 months. The n2
            // mask shows these as 2.08, 0.30 and 0.07, and a missing check-out makes all three
            // NULL.
            LCD_Detail.Add(new ZalteLinCommon.ChampsDBase() { NomChamps = "(CAST(" + SqlTempsScan + "AS NUMERIC(18,4)) / 24) ", NomColonne = "Days", Mask = "n2", TypeChamps = "NUMERIC(18,4)", TitreColonne = ZalteLinCommon.Traduction.sJours_2, DefaultGridColLen = 90 });
            LCD_Detail.Add(new ZalteLinCommon.ChampsDBase() { NomChamps = "(CAST(" + SqlTempsScan + "AS NUMERIC(18,4)) / (24 * 7))", NomColonne = "Weeks", Mask = "n2", TypeChamps = "NUMERIC(18,4)", TitreColonne = ZalteLinCommon.Traduction.sSemaines, DefaultGridColLen = 90 });
            LCD_Detail.Add(new ZalteLinCommon.ChampsDBase() { NomChamps = "(CAST(" + SqlTempsScan + "AS NUMERIC(18,4)) / (24 * 30))", NomColonne = "Months", Mask = "n2", TypeChamps = "NUMERIC(18,4)", TitreColonne = ZalteLinCommon.Traduction.sMois, DefaultGridColLen = 90 });
            ZalteLinCommon.MethodesExtension.SetTitreColonneOnCD(LCD_Detail, "ltaDateTime", ZalteLinCommon.Traduction.sCheckIn);
            ZalteLinCommon.MethodesExtension.SetLargColOnCD(LCD_Detail, App.cdsAssets.NomColonne, 30);

            ZalteLinCommon.MethodesExtension.SetAjouterSumDansGroupFooterOnCD(LCD_Detail, "Days", true);
            ZalteLinCommon.MethodesExtension.SetAjouterSumDansGroupFooterOnCD(LCD_Detail, "Weeks", true);
            ZalteLinCommon.MethodesExtension.SetAjouterSumDansGroupFooterOnCD(LCD_Detail, "Months", true);

            ZalteLinCommon.MethodesExtension.SetAjouterSumDansReportFooterOnCD(LCD_Detail, "Days", true);
            ZalteLinCommon.MethodesExtension.SetAjouterSumDansReportFooterOnCD(LCD_Detail, "Weeks", true);
            ZalteLinCommon.MethodesExtension.SetAjouterSumDansReportFooterOnCD(LCD_Detail, "Months", true);

            // The asset column is marked hidden in the report, the asset already being the second
            // grouping level.
            ZalteLinCommon.MethodesExtension.SetIsHiddenDansRapport(LCD_Detail, App.cdsAssets.NomColonne, true);

            ChampTriDetail1 = "ltaDateTime";
            ChampTriDetailOrder1 = DevExpress.XtraReports.UI.XRColumnSortOrder.Descending;
            ChampDate = "ltaDateTime";
            table = "TAM_LogTransAssets";
            sReqJOIN = "JOIN tam_detailcheckin_out ON dcioNoLogTransAssets = ltaNoSeq JOIN SF_Chantiers ON schNoSeq = dcioNoSF_Chantiers JOIN TAM_Assets ON assNoSeq = dcioNoAssets LEFT JOIN SF_Manufacturier ON smaNoSeq = assNoSF_Manufacturier";
            sReqWHERE = "ltaTypeOfAction = 1";
            IsLandscape = true;
            PrintTitle = MultiLang.ml.ml_string(1872, "Temps d'article sur chantiers");
            NiveauAccesGrille = App.niveauAccesEnCours.NA_AccesCheckIN_OUT;
        }
    }
}
