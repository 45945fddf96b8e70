/*
 * Sets up a summary grid over LogTransInventaire lines, grouped by part and job site, showing part
 * data, supplier and manufacturer. Unless App.bCustImprovedPerfSCH is set, it also shows the
 * quantities moved each way and the summed adjustment and expense. The inner joins reach the
 * check-in/out detail, aliased DCIO_Main, and its transaction; the correlated subqueries use that
 * alias and lgtiNoPiece to count moves of the same part at the same site. Every plain column
 * selected also appears in sReqGroupBy.
 */
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Ribbon;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_PI_SCH : ZalteLinCommon.AfficheDataTable
    {
        public AfficheDataTable_PI_SCH()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModPieces();
            LCD.AddRange(ZalteLinCommon.TablesRENTAREL.Pieces.GetListeChamps(new List<string> { "piNoSeq" }));
            LCD.AddRange(ZalteLinCommon.TablesRENTAREL.Pieces.GetListeChamps(new List<string> { "piNumero", "piDescription" }));

            // A manufacturer number of 0 shows the translated N/D text and a positive one shows
            // smaDescription; a negative number matches neither branch and gives NULL.
            LCD.Add(new ZalteLinCommon.ChampsDBase
            {
                NomChamps = string.Format("(CASE WHEN piNoSF_Manufacturier = 0 THEN '{0}' WHEN piNoSF_Manufacturier > 0 THEN smaDescription END)", ZalteLinCommon.Traduction.sND),
                TypeChamps = "VARCHAR",
                NomColonne = "Manufacturier",
                TitreColonne = ZalteLinCommon.Traduction.sManufacturier
            });
            LCD.Add(new ZalteLinCommon.ChampsDBase
            {
                NomChamps = "foNom",
                TypeChamps = "VARCHAR",
                NomColonne = "foNom",
                TitreColonne = ZalteLinCommon.Traduction.sFournisseur
            });
            LCD.AddRange(ZalteLinCommon.TablesRENTAREL.Pieces.GetListeChamps(new List<string> { "piCout" }));
            // With the flag set, both subqueries and both sums are skipped; the hidden
            // AjustementNegatif field still uses SUM, so the query stays aggregated.
            if (!App.bCustImprovedPerfSCH)
            {
                // Sums dcioQte over detail lines of action type 2 for this group's part and site,
                // matching the outer row through lgtiNoPiece and DCIO_Main.dcioNoSF_Chantiers,
                // both of which are grouped on; the title reads warehouse to job site.
                LCD.Add(new ZalteLinCommon.ChampsDBase
                    {
                        NomChamps = "(SELECT SUM(dcioQte) FROM tam_detailcheckin_out JOIN TAM_LOGTRANSASSETS ON ltaNoSeq = dcioNoLogTransAssets WHERE dcioNoPieces = lgtiNoPiece AND dcioNoSF_Chantiers = DCIO_Main.dcioNoSF_Chantiers AND ltaTypeOfAction = 2)",
                        NomColonne = "CheckedOutParts",
                        TypeChamps = "NUMERIC(18,4)",
                        Mask = "n2",
                        TitreColonne = ZalteLinCommon.Traduction.sEntrepot + " => " + ZalteLinCommon.Traduction.sChantier,
                        DefaultGridColLen = 120
                    });
                // Same sum for action type 1, titled job site to warehouse; when no lines match,
                // SUM gives NULL rather than 0.
                LCD.Add(new ZalteLinCommon.ChampsDBase
                    {
                        NomChamps = "(SELECT SUM(dcioQte) FROM tam_detailcheckin_out JOIN TAM_LOGTRANSASSETS ON ltaNoSeq = dcioNoLogTransAssets WHERE dcioNoPieces = lgtiNoPiece AND dcioNoSF_Chantiers = DCIO_Main.dcioNoSF_Chantiers AND ltaTypeOfAction = 1)",
                        NomColonne = "CheckedInParts",
                        TypeChamps = "NUMERIC(18,4)",
                        Mask = "n2",
                        TitreColonne = ZalteLinCommon.Traduction.sChantier + " => " + ZalteLinCommon.Traduction.sEntrepot,
                        DefaultGridColLen = 120
                    });
                LCD.Add(new ZalteLinCommon.ChampsDBase
                    {
                        NomChamps = "SUM(lgtiQteAjustement)",
                        NomColonne = "QteAjustement",
                        TypeChamps = "NUMERIC(18,4)",
                        Mask = "n2",
                        TitreColonne = ZalteLinCommon.Traduction.sAjustementInventaire,
                        DefaultGridColLen = 100,
                        CustomStyle = "styCustGridColumn_PI_SCH_ColQteAjustement"
                    });
                // Expense is the negated adjustment times cost. For example, lines of -3 and -2 at
                // cost 10 give 30 + 20 = 50, while a positive adjustment gives a negative expense.
                LCD.Add(new ZalteLinCommon.ChampsDBase
                    {
                        NomChamps = "SUM(lgtiQteAjustement * piCout * -1) ",
                        NomColonne = "Depense",
                        TypeChamps = "NUMERIC(18,4)",
                        Mask = "c",
                        TitreColonne = ZalteLinCommon.Traduction.sDepense,
                        DefaultGridColLen = 100,
                        ShowSumSummary = true,
                        CustomStyle = "styCustGridColumn_PI_SCH_ColQteAjustement"
                    });
            }
            UpdateFieldsAffichableDansGrid();

            List<ZalteLinCommon.ChampsDBase> LCD_tmp = new List<ZalteLinCommon.ChampsDBase>(ZalteLinCommon.TablesRENTAREL.TAM_DetailCheckIN_OUT.GetListeChamps(new List<string>() { "dcioNoSF_Chantiers" }));
            // Hidden sign flag from the summed adjustment: 1 when negative, 2 when positive, and 0
            // when zero or NULL; for example, a sum of -4 gives 1.
            LCD_tmp.Add(new ZalteLinCommon.ChampsDBase { NomChamps = "(CASE WHEN SUM(lgtiQteAjustement) < 0 THEN 1 WHEN SUM(lgtiQteAjustement) > 0 THEN 2 ELSE 0 END)", NomColonne = "AjustementNegatif", TypeChamps = "INTEGER" });
            foreach (ZalteLinCommon.ChampsDBase x in LCD_tmp) { x.IsAffichableDansGrid = false; } //Param CHAMPS non-affichable    
            LCD.AddRange(LCD_tmp);

            TypeObjet = typeof(ZalteLinCommon.Pieces);
            sChampsLienNoSeqParent = "dcioNoSF_Chantiers";
            // The base table is the inventory log, not Pieces, even though TypeObjet is Pieces;
            // part fields arrive through the LEFT JOIN.
            table = "LogTransInventaire";
            sReqOrderBy = "";

            // Lists every non-aggregated selected column plus the keys the subqueries read; under
            // standard SQL grouping rules, a new plain column has to be added here as well.
            sReqGroupBy = "piNoSeq, lgtiNoPiece, dcioNoSF_Chantiers, piNumero, piDescription, piCout, piNoSF_Manufacturier, smaDescription, foNom";

            // The two inner joins drop log lines with no matching detail line or transaction,
            // while the LEFT JOINs keep parts with no supplier or manufacturer. SF_Chantiers is
            // not joined here, so no site description can be selected.
            sReqJOIN = "JOIN tam_detailcheckin_out AS DCIO_Main ON lgtiNoDetailCheckIN_OUT = dcioNoSeq " +
                                        " JOIN TAM_LOGTRANSASSETS ON ltaNoSeq = dcioNoLogTransAssets " +
                                        " LEFT JOIN Pieces ON lgtiNoPiece = piNoSeq " +
                                        " LEFT JOIN Fournisseurs ON foNoSeq = piNoFournisseurs " +
                                        " LEFT JOIN SF_Manufacturier ON smaNoSeq = piNoSF_Manufacturier";

            TexteEnreg = ZalteLinCommon.Traduction.sPiece;
            ShowSearchPanelOnFirstLoad = false;
            ShowGroupingPanelOnFirstLoad = false;
            ShowTotalSummaryPanelOnFirstLoad = true;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_InventairePieces;
            PrintTitle = ZalteLinCommon.Traduction.sPiecesUtilisees;
        }
    }
}
