/*
 * Builds a transaction journal from check-in/check-out detail rows, grouped by asset and sorted
 * newest first. Each row shows the date, asset, movement label, job site, person and a note.
 * UpdateData, run from the constructor, fills the inherited column list, SQL fragments and print
 * settings; a caller may pass its own asset column to stand in for App.cdsAssets.
 */
namespace Tool_Asset_Manager
{
    public class AfficheRapport_HISTORIQUE : ZalteLinCommon.AfficheRapport
    {
        public AfficheRapport_HISTORIQUE(ZalteLinCommon.ChampsDBase CdAssets = null) { UpdateData(CdAssets); }

        void UpdateData(ZalteLinCommon.ChampsDBase CdAssets = null)
        {
            GroupField1 = App.cdsAssets;
            sGroupFieldParDefaut1 = GroupField1.NomColonne;
            ChampItemsSelList = App.cdsAssets;
            LCD_Detail.AddRange(ZalteLinCommon.TablesRENTAREL.TAM_LogTransAssets.GetListeChamps(new System.Collections.Generic.List<string>() { "ltaDateTime" }));
            // A non-null CdAssets replaces the default asset column in the detail list only;
            // grouping and the selection list still use App.cdsAssets.
            if (CdAssets == null)
                LCD_Detail.Add(App.cdsAssets);
            else
                LCD_Detail.Add(CdAssets);
            // Action codes 1 and 2 become the translated check-in and check-out labels, which go
            // through CheckApos before being quoted in the SQL; any other code gives NULL.
            LCD_Detail.Add(new ZalteLinCommon.ChampsDBase()
            {
                NomChamps = "(CASE ltaTypeOfAction WHEN 1 THEN '" + ZalteLinCommon.MethodesExtension.CheckApos(ZalteLinCommon.Traduction.sCheckIn) + "' WHEN 2 THEN '" + ZalteLinCommon.MethodesExtension.CheckApos(ZalteLinCommon.Traduction.sCheckOut) + "' END)",
                NomColonne = "Action",
                TypeChamps = "VARCHAR",
                TitreColonne = ZalteLinCommon.Traduction.sMouvement
            });

            var SqlBarcode = "(CASE WHEN schBarcode <> '' THEN '(' || schBarcode || ') ' ELSE '' END)";
            // A job site id of 0 shows 'N/D'. Otherwise the description gets a '(barcode) ' prefix
            // when the barcode is non-empty, so barcode B7 with description Depot reads '(B7)
            // Depot'. A NULL barcode fails the <> test and also gets no prefix.
            var SqlChantier = "(CASE WHEN dcioNoSF_Chantiers <> 0 THEN " + SqlBarcode + " || schDescription ELSE 'N/D' END)";
            LCD_Detail.Add(new ZalteLinCommon.ChampsDBase()
            { NomChamps = SqlChantier, NomColonne = "JobSite", TypeChamps = "VARCHAR", TitreColonne = MultiLang.ml.ml_string(1847, "Vers/En provenance du") + " " + ZalteLinCommon.Traduction.sChantier.ToLower(), DefaultGridColLen = 120 });

            var CdCoDescr = App.cdsConducteurNumeroEtNomConducteur;
            CdCoDescr.TitreColonne = ZalteLinCommon.Traduction.sPersonne;
            CdCoDescr.DefaultGridColLen = 200;
            LCD_Detail.Add(CdCoDescr);
            LCD_Detail.AddRange(ZalteLinCommon.TablesRENTAREL.TAM_LogTransAssets.GetListeChamps(new System.Collections.Generic.List<string>() { "ltaNote" }));

            ZalteLinCommon.MethodesExtension.SetLargColOnCD(LCD_Detail, "Asset", 20);
            ZalteLinCommon.MethodesExtension.SetLargColOnCD(LCD_Detail, App.cdsConducteurNumeroEtNomConducteur.NomColonne, 13);
            ZalteLinCommon.MethodesExtension.SetLargColOnCD(LCD_Detail, "Action", 6);

            ZalteLinCommon.MethodesExtension.SetIsHiddenDansRapport(LCD_Detail, "ltaNote", true);

            ChampTriDetail1 = "ltaDateTime";
            ChampTriDetailOrder1 = DevExpress.XtraReports.UI.XRColumnSortOrder.Descending;
            ChampDate = "ltaDateTime";
            table = "TAM_DetailCheckIN_OUT";
            // The detail table reaches its log entry through an inner join and every other table
            // through LEFT JOIN, so rows without a person, asset, part or job site still appear.
            sReqJOIN = "JOIN TAM_LogTransAssets ON ltaNoSeq = dcioNoLogTransAssets " +
                       " LEFT JOIN Conducteurs ON coNoSeq = dcioNoConducteurs" +
                       " LEFT JOIN TAM_Assets ON dcioNoAssets = assNoSeq " +
                       " LEFT JOIN Pieces ON dcioNoPieces = piNoSeq" +
                       " LEFT JOIN SF_Manufacturier ON smaNoSeq = assNoSF_Manufacturier" +
                       " LEFT JOIN SF_Chantiers ON schNoSeq = dcioNoSF_Chantiers ";
            IsLandscape = false;
            PrintTitle = ZalteLinCommon.Traduction.sJournalDesTransactions;
            NiveauAccesGrille = 3;
        }
    }
}
