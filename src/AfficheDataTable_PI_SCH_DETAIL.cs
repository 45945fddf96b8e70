/*
 * Sets up a view with one row per LogTransInventaire line: date, direction of movement, job site,
 * person, part, supplier, manufacturer, cost, adjustment and expense, with no grouping. It shares
 * the joins and part columns of the summary grid, adds SF_Chantiers and Conducteurs joins, and
 * uses per-line values where the summary sums them. Hidden fields carry the site key, action type
 * and adjustment sign.
 */
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.LayoutControl;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using MultiLang;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_PI_SCH_DETAIL : ZalteLinCommon.AfficheDataTable
    {
        public AfficheDataTable_PI_SCH_DETAIL()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModPieces();
            LCD.AddRange(ZalteLinCommon.TablesRENTAREL.LogTransInventaire.GetListeChamps(new List<string> { "lgtiNoSeq", "lgtiDateTime" }));
            // Action 1 shows the translated check-in text and action 2 the check-out text, each
            // passed through CheckApos before going between the quotes; any other action gives
            // NULL.
            LCD.Add(new ZalteLinCommon.ChampsDBase
            {
                NomChamps = "(CASE ltaTypeOfAction WHEN 1 THEN '" + ZalteLinCommon.MethodesExtension.CheckApos(ZalteLinCommon.Traduction.sCheckIn) + "' WHEN 2 THEN '"+ZalteLinCommon.MethodesExtension.CheckApos(ZalteLinCommon.Traduction.sCheckOut)+"' END)",
                NomColonne = "Action",
                TypeChamps = "VARCHAR",
                TitreColonne = ZalteLinCommon.Traduction.sMouvement,
                DefaultGridColLen = 80,
                CustomStyle = "styCustGridColumn_LGTI_ColDetailTrans"
            });
            // A non-empty schBarcode becomes '(' || barcode || ') ', and an empty one adds
            // nothing.
            string sCCODE_Part = "(CASE WHEN schBarcode <> '' THEN '(' || schBarcode || ') ' ELSE '' END)";
            // With a site, for example barcode A12 and description North, this gives (A12) North;
            // a site key of 0 gives the literal N/D.
            string sJobSite = "(CASE WHEN dcioNoSF_Chantiers <> 0 THEN " + sCCODE_Part + " || schDescription ELSE 'N/D' END)";
            LCD.Add(new ZalteLinCommon.ChampsDBase
            {
                NomChamps = sJobSite,
                NomColonne = "JobSite",
                TypeChamps = "VARCHAR",
                TitreColonne = ml.ml_string(1847, "Vers/En provenance du") + " " + ZalteLinCommon.Traduction.sChantier.ToLower(),
                DefaultGridColLen = 120
            });
            // The person column reuses the field definition held in
            // App.cdsConducteurNumeroEtNomConducteur, with its title and width set here; the
            // Conducteurs join on DCIONOCONDUCTEURS at the end of sReqJOIN supplies the person for
            // each line.
            ZalteLinCommon.ChampsDBase c = App.cdsConducteurNumeroEtNomConducteur;
            c.TitreColonne = ZalteLinCommon.Traduction.sPersonne;
            c.DefaultGridColLen = 200;
            LCD.Add(c);
            LCD.AddRange(ZalteLinCommon.TablesRENTAREL.Pieces.GetListeChamps(new List<string> { "piNumero", "piDescription" }));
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
            LCD.Add(new ZalteLinCommon.ChampsDBase
            {
                NomChamps = "lgtiQteAjustement",
                NomColonne = "QteAjustement",
                TypeChamps = "NUMERIC(18,4)",
                Mask = "n2",
                TitreColonne = ZalteLinCommon.Traduction.sAjustementInventaire,
                DefaultGridColLen = 100,
                CustomStyle = "styCustGridColumn_PI_SCH_ColQteAjustement"
            });
            // Per-line expense: an adjustment of -2 on a part costing 15 gives 30, and +4 gives
            // -60; ShowSumSummary marks it for a total.
            LCD.Add(new ZalteLinCommon.ChampsDBase
            {
                NomChamps = "lgtiQteAjustement * piCout * -1 ",
                NomColonne = "Depense",
                TypeChamps = "NUMERIC(18,4)",
                Mask = "c",
                TitreColonne = ZalteLinCommon.Traduction.sDepense,
                DefaultGridColLen = 100,
                ShowSumSummary = true,
                CustomStyle = "styCustGridColumn_PI_SCH_ColQteAjustement"
            });
            UpdateFieldsAffichableDansGrid();

            List<ZalteLinCommon.ChampsDBase> LCD_tmp = new List<ZalteLinCommon.ChampsDBase>(ZalteLinCommon.TablesRENTAREL.TAM_DetailCheckIN_OUT.GetListeChamps(new List<string>() { "dcioNoSF_Chantiers" }));
            // ltaTypeOfAction is loaded hidden, alongside the visible Action text derived from it.
            LCD_tmp.AddRange(ZalteLinCommon.TablesRENTAREL.TAM_LogTransAssets.GetListeChamps(new List<string> { "ltaTypeOfAction" }));
            // Sign flag of the line's own adjustment: 1 when negative, 2 when positive, and 0 when
            // zero or NULL.
            LCD_tmp.Add(new ZalteLinCommon.ChampsDBase { NomChamps = "(CASE WHEN lgtiQteAjustement < 0 THEN 1 WHEN lgtiQteAjustement > 0 THEN 2 ELSE 0 END)", NomColonne = "AjustementNegatif", TypeChamps = "INTEGER" });
            foreach (ZalteLinCommon.ChampsDBase x in LCD_tmp) { x.IsAffichableDansGrid = false; } //Param CHAMPS non-affichable    
            LCD.AddRange(LCD_tmp);

            TypeObjet = typeof(ZalteLinCommon.Pieces);
            sChampsLienNoSeqParent = "dcioNoSF_Chantiers";
            // Same base table as the summary grid, but this class sets no sReqGroupBy, so each log
            // line forms its own row.
            table = "LogTransInventaire";
            sReqOrderBy = "";
            // Adds LEFT JOINs to SF_Chantiers for the JobSite expression and to Conducteurs for
            // the person, so a site or person key with no match still keeps the row.
            sReqJOIN = "JOIN tam_detailcheckin_out AS DCIO_Main ON lgtiNoDetailCheckIN_OUT = dcioNoSeq " +
                                        " JOIN TAM_LOGTRANSASSETS ON ltaNoSeq = dcioNoLogTransAssets " +
                                        " LEFT JOIN SF_Chantiers ON schNoSeq = dcioNoSF_Chantiers " +
                                        " LEFT JOIN Pieces ON lgtiNoPiece = piNoSeq " +
                                        " LEFT JOIN Fournisseurs ON foNoSeq = piNoFournisseurs " +
                                        " LEFT JOIN SF_Manufacturier ON smaNoSeq = piNoSF_Manufacturier " +
                                        " LEFT JOIN Conducteurs ON DCIONOCONDUCTEURS = coNoSeq ";
            TexteEnreg = ZalteLinCommon.Traduction.sTransactionDInventaire;
            ShowSearchPanelOnFirstLoad = false;
            ShowGroupingPanelOnFirstLoad = false;
            ShowTotalSummaryPanelOnFirstLoad = true;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_InventairePieces;
            PrintTitle = ZalteLinCommon.Traduction.sPiecesUtilisees;
        }
    }
}
