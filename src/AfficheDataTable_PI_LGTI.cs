/*
 * Shows the inventory transaction log, newest first, linked to a piece through lgtiNoPiece. For
 * each row it computes the piece's quantity before and after the adjustment with correlated sums
 * over the same table. It also builds a readable description in SQL from whichever source record
 * the row points to: a maintenance detail, an order line or an asset check-in/out. The description
 * is assembled from C# strings holding SQL fragments and translated labels, and the joins in
 * sReqJOIN supply every column those fragments read.
 */
using System.Collections.Generic;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_PI_LGTI : AfficheDataTable
    {
        public AfficheDataTable_PI_LGTI()
        {
            UpdateData();
        }

        #region Fonctions
        private void UpdateData()
        {
            // Ajouter les champ obligatoire au LCD -------------------------------------------------------
            LCD.AddRange(TablesRENTAREL.LogTransInventaire.GetListeChamps(new List<string>() { "lgtiNoSeq", "lgtiDateTime", "lgtiQteAjustement" }));
            // Level before this row: the sum of the piece's strictly earlier adjustments. With
            // +10, -3, +5 in time order, the -3 row shows 10 before and 7 after; the first row has
            // no earlier rows and its sum is NULL. Rows sharing a timestamp are excluded from each
            // other's before sum and included in each other's after sum.
            LCD.Add(new ChampsDBase { NomChamps = "(SELECT SUM(lgtiQteAjustement) FROM LogTransInventaire WHERE lgtiNoPiece = LGTI1.lgtiNoPiece AND lgtiDateTime < LGTI1.lgtiDateTime)", TypeChamps = "NUMERIC(18,4)", Mask = "n2", NomColonne = "NiveauAvant", TitreColonne = Traduction.sAncienneQte });
            LCD.Add(new ChampsDBase { NomChamps = "(SELECT SUM(lgtiQteAjustement) FROM LogTransInventaire WHERE lgtiNoPiece = LGTI1.lgtiNoPiece AND lgtiDateTime <= LGTI1.lgtiDateTime)", TypeChamps = "NUMERIC(18,4)", Mask = "n2", NomColonne = "NiveauApres", TitreColonne = Traduction.sNouvelleQte });
            // Remplacer le champ typeTransaction seul --------------------------------------------
            string sqlStrBarcode_sch = "(CASE WHEN schBarcode <> '' THEN '(' || schBarcode || ') ' ELSE '' END)";
            string sqlStrBarcode_co = "(CASE WHEN coBarcode <> '' THEN '(' || coBarcode || ') ' ELSE '' END)";
            // Appends a CR LF line break and the job-site label only when dcioNoSF_Chantiers is
            // not 0; the next variant differs only in its label.
            string sqlStrAjoutDetailRetourReception_SiSurChantier = " || (CASE WHEN dcioNoSF_Chantiers <> 0 THEN ASCII_CHAR(13)||ASCII_CHAR(10)||'" + Traduction.sSurLeChantier + " : ' || " + sqlStrBarcode_sch + " || schDescription ELSE '' END)";
            string sqlStrAjoutDetailRetourReception_SiProvientChantier = " || (CASE WHEN dcioNoSF_Chantiers <> 0 THEN ASCII_CHAR(13)||ASCII_CHAR(10)||'" + Traduction.sProvientDuChantier + " : ' || " + sqlStrBarcode_sch + " || schDescription ELSE '' END)";
            // ltaTypeOfAction 2 gives the lent-to text with the personnel name and site line, 1
            // gives the returned-by text with the provenance line, any other value gives N/D.
            string sqlStrDetailPretRetour = "(CASE ltaTypeOfAction WHEN 2 THEN '" + Traduction.sPreteA + " : ' || " + sqlStrBarcode_co + " || " + Utility.GetNomChampsPersonnel("") + " " + sqlStrAjoutDetailRetourReception_SiSurChantier + " WHEN 1 THEN '" + Traduction.sRetournePar + " : ' || " + sqlStrBarcode_co + " || " + Utility.GetNomChampsPersonnel("") + " " + sqlStrAjoutDetailRetourReception_SiProvientChantier + " ELSE 'N/D' END) ";
            // Branch order decides the label: a positive lgtiNoDetailEntretiens wins over an order
            // line, which wins over a check-in/out, and a row with none shows the manual
            // adjustment text. Format arguments sit as {0} maintenance, {2} order, {3} loan, {1}
            // manual. The maintenance text names TAM_DetailEntretiens when both detail joins match
            // and shows N/D when neither does.
            LCD.Add(new ChampsDBase
            {
                NomChamps = string.Format("(CASE WHEN lgtiNoDetailEntretiens > 0 THEN {0} " +
                                                          "WHEN lgtiNoItemsOrder > 0 THEN {2} " +
                                                          "WHEN lgtiNoDetailCheckIN_OUT > 0 THEN {3} " +
                                                          "ELSE '{1}' END)",
                    string.Format("(CASE WHEN TAM_DetailEntretiens.deNoSeq IS NULL AND DetailEntretiens.deNoSeq IS NULL THEN '{1}' ELSE " +
                                        "(CASE WHEN TAM_DetailEntretiens.deNoSeq IS NOT NULL THEN '{0} (Tool & Asset Manager 2.0)' WHEN DetailEntretiens.deNoSeq IS NOT NULL THEN '{0} (Vehicle Fleet Manager 4.0)' ELSE '{1}' END) END)", MethodesExtension.CheckApos(Traduction.sEntretien), Traduction.sND),
                                    MethodesExtension.CheckApos(Traduction.sAjustement_manuel),
                            "(SELECT '" + Traduction.sCommande + " - " + Traduction.sFournisseur + " : ' || foNom || ', " + Traduction.sPO + " : ' || ioPO FROM Orders LEFT JOIN Fournisseurs ON foNoSeq = orNoFournisseurs WHERE orNoSeq = ioNoOrders)",
                                    sqlStrDetailPretRetour),
                TypeChamps = "VARCHAR",
                NomColonne = "TypeTransaction",
                TitreColonne = Traduction.sTypeDeTransaction,
                CustomStyle = "styCustGridColumn_LGTI_ColDetailTrans"
            });
            // ------------------------------------------------------------------------------------
            LCD.Add(App.cdsAssets);
            UpdateFieldsAffichableDansGrid();
            // Ajouter les champs de sélections et définir à "False" l'affichage dans le grid ------------
            List<ChampsDBase> listChampsDeSelec = new List<ChampsDBase>(TablesRENTAREL.LogTransInventaire.GetListeChamps(new List<string>() { "lgtiNoDetailEntretiens" }));
            listChampsDeSelec.AddRange(TablesRENTAREL.TAM_LogTransAssets.GetListeChamps(new List<string>() { "ltaTypeOfAction" }));
            foreach (ChampsDBase cdb in listChampsDeSelec) cdb.IsAffichableDansGrid = false;
            LCD.AddRange(listChampsDeSelec);
            // --------------------------------------------------------------------------------------------
            TypeObjet = typeof(LogTransInventaire);
            sChampsLienNoSeqParent = "lgtiNoPiece";
            // The LGTI1 alias is how the correlated sums refer to the outer row.
            table = "LogTransInventaire AS LGTI1";
            // The two join strings are joined with one space and supply the detail, loan,
            // conductor, job-site and order columns the description reads.
            sReqJOIN = string.Format("{0} {1}", "LEFT JOIN DetailEntretiens ON lgtiNoDetailEntretiens = DetailEntretiens.deNoSeq LEFT JOIN Entretiens ON DetailEntretiens.deNoEntretien = Entretiens.entNoSeq",
                                                 "LEFT JOIN TAM_DETAILCHECKIN_OUT ON lgtiNoDETAILCHECKIN_OUT = dcioNoSeq LEFT JOIN TAM_LOGTRANSASSETS ON ltaNoSeq = DCIONOLOGTRANSASSETS LEFT JOIN Conducteurs ON coNoSeq = dcioNoConducteurs LEFT JOIN SF_Chantiers ON schNoSeq = dcioNoSF_Chantiers LEFT JOIN TAM_DetailEntretiens ON lgtiNoDetailEntretiens = TAM_DetailEntretiens.deNoSeq LEFT JOIN TAM_Entretiens ON TAM_DetailEntretiens.deNoEntretien = TAM_Entretiens.entNoSeq LEFT JOIN TAM_Assets ON entNoAssets = assNoSeq LEFT JOIN SF_Manufacturier ON smaNoSeq = assNoSF_Manufacturier LEFT JOIN ItemsOrder ON lgtiNoItemsOrder = ioNoSeq");
            sReqOrderBy = "lgtiDateTime DESC";
            PrintTitle = Traduction.sTransactionsDInventaire;
            // Les deux SET suivant doivent aller après le "UpdateData()", car cest eux qui influence leur valeurs par défaut respective.
            ShowSearchPanelOnFirstLoad = false;
            ShowGroupingPanelOnFirstLoad = false; // C'est la coche de set qui conditionne l'affichage de la genre "fieldfilter"

            //---------------------------------------------------------------------------------------------
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_InventairePieces;
        }
        #endregion
    }
}
