/*
 * Sets up a landscape report of parts inventory movements linked to asset check-in and check-out
 * transactions by filling in settings inherited from AfficheRapport. The constructor calls
 * UpdateData, which assigns row colouring, grouping, the detail columns (several of them SQL
 * expressions), the descending date sort, the base table and its join chain, the title and the
 * access level. The code here only assigns fields and runs no query itself.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using DevExpress.XtraReports.UI;
using ZalteLinCommon;
using System.Drawing;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Permet l'affichage du rapport dans une autre classe indépendante
    /// Contient toutes les variables globales privées nécessaires pour le rapport
    /// </summary>
    public class AfficheRapport_SCH_PartsMovements : AfficheRapport
    {
        #region Public methods

        /// <summary>
        /// Constructeur
        /// </summary>
        public AfficheRapport_SCH_PartsMovements()
        {
            // Runs once per instance, so every report setting is assigned during construction.
            UpdateData();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Permet de mettre à jour les sélections à faire sur la base de données (requête)
        /// </summary>
        private void UpdateData()
        {

            #region Initialisation de l'interface d'affichage


            // These three columns are the ones listed for colouring. Their colour comes from
            // FonctionTestCouleur, which is applied to the ltaTypeOfAction field selected on the
            // next line.
            NomColonnesAAfficherEnCouleur = new List<string>() { "Action", "QteAjustement", "Depense" };

            // Only one field name is requested, so [0] is that field's definition.
            ChampsVerifPourCouleurLbl = TablesRENTAREL.TAM_LogTransAssets.GetListeChamps(new List<string>() { "ltaTypeOfAction" })[0];
            FonctionTestCouleur = TypeOfAction =>
            {
                // A value of 1 (check-in) gives LawnGreen and 2 (check-out) gives Tomato. Any
                // other value gives Transparent, meaning no visible colour.
                if (TypeOfAction == 1)
                    return Color.LawnGreen;
                else if (TypeOfAction == 2)
                    return Color.Tomato;

                else
                    return Color.Transparent;
            };
            #endregion

            #region Grid Columns

            // The same field object serves as the first group field and as the item selection
            // field. The default group name is its column name.
            GroupField1 = App.cdsBarcodeEtChantier;
            sGroupFieldParDefaut1 = GroupField1.NomColonne;

            ChampItemsSelList = App.cdsBarcodeEtChantier;

            LCD_Detail.AddRange(TablesRENTAREL.LogTransInventaire.GetListeChamps(new List<string>() { "lgtiDateTime" }));
            // The CASE maps 1 to the translated check-in label and 2 to the check-out label. It
            // has no ELSE, so other values give NULL. CheckApos is applied to each label before it
            // is placed inside single quotes in the SQL.
            LCD_Detail.Add(new ChampsDBase
            {
                NomChamps = "(CASE ltaTypeOfAction WHEN 1 THEN '" + Traduction.sCheckIn.CheckApos() + "' WHEN 2 THEN '" + Traduction.sCheckOut.CheckApos() + "' END)",
                NomColonne = "Action",
                TypeChamps = "VARCHAR",
                TitreColonne = Traduction.sMouvement,
                DefaultGridColLen = 80,
                CustomStyle = "styCustGridColumn_LGTI_ColDetailTrans"
            });

            string decoratedSchBarcode = "(CASE WHEN schBarcode <> '' THEN '(' || schBarcode || ') ' ELSE '' END)";
            // A job-site key of 0 shows 'N/D' instead of a description.
            string sReqFieldSchDescription = "(CASE WHEN " + TablesRENTAREL.TAM_DetailCheckIN_OUT.dcioNoSF_Chantiers.prmNomChampSansAlias + " <> 0 THEN " + decoratedSchBarcode + " || schDescription ELSE 'N/D' END)";
            LCD_Detail.Add(new ChampsDBase { NomChamps = sReqFieldSchDescription, NomColonne = "JobSite", TypeChamps = "VARCHAR", TitreColonne = MultiLang.ml.ml_string(1847, "Vers/En provenance du") + " " + Traduction.sChantier.ToLower(), DefaultGridColLen = 120 });
            // The personnel expression is prefixed with the barcode in parentheses, using SQL ||
            // concatenation.
            LCD_Detail.Add(new ChampsDBase { NomChamps = "('(' || coBarcode || ') ' || " + Utility.GetNomChampsPersonnel("") + ")", NomColonne = "ConducteurInit", TypeChamps = "VARCHAR", TitreColonne = Traduction.sPersonne, DefaultGridColLen = 200 });
            LCD_Detail.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string>() { "piNumero", "piDescription" }));
            // A manufacturer key of 0 shows the translated N/D, and a key above 0 shows
            // smaDescription. A negative key gives NULL.
            LCD_Detail.Add(new ChampsDBase { NomChamps = string.Format("(CASE WHEN " + TablesRENTAREL.Pieces.piNoSF_Manufacturier.prmNomChampSansAlias + " = 0 THEN '{0}' WHEN " + TablesRENTAREL.Pieces.piNoSF_Manufacturier.prmNomChampSansAlias + " > 0 THEN smaDescription END)", Traduction.sND), TypeChamps = TablesRENTAREL.SF_Manufacturier.smaDescription.prmDataTypeServ, NomColonne = "Manufacturier", TitreColonne = Traduction.sManufacturier });
            LCD_Detail.Add(new ChampsDBase { NomChamps = TablesRENTAREL.Fournisseurs.foNom.prmNomChamp, TypeChamps = "VARCHAR", NomColonne = TablesRENTAREL.Fournisseurs.foNom.prmNomChamp, TitreColonne = Traduction.sFournisseur });
            LCD_Detail.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string>() { "piCout" }));
            LCD_Detail.Add(new ChampsDBase { NomChamps = TablesRENTAREL.LogTransInventaire.lgtiQteAjustement.prmNomChampSansAlias, NomColonne = "QteAjustement", TypeChamps = "NUMERIC(18,4)", Mask = "n2", TitreColonne = Traduction.sAjustementInventaire, DefaultGridColLen = 100, CustomStyle = "styCustGridColumn_PI_SCH_ColQteAjustement" }); 
            // Expense is the adjustment quantity times the cost, negated. For example, an
            // adjustment of -3 at a cost of 10 gives 30, while a positive adjustment gives a
            // negative expense.
            LCD_Detail.Add(new ChampsDBase { NomChamps = TablesRENTAREL.LogTransInventaire.lgtiQteAjustement.prmNomChampSansAlias + " * piCout * -1 ", NomColonne = "Depense", TypeChamps = "NUMERIC(18,4)", Mask = "c", TitreColonne = Traduction.sDepense, DefaultGridColLen = 100, ShowSumSummary = true, CustomStyle = "styCustGridColumn_PI_SCH_ColQteAjustement" });

            LCD_Detail.SetTitreColonneOnCD(TablesRENTAREL.Pieces.piNumero.prmNomChamp, Traduction.sNumeroDePiece);
            LCD_Detail.SetLargColOnCD("ConducteurInit", 25);
            LCD_Detail.SetLargColOnCD(TablesRENTAREL.Pieces.piNumero.prmNomChamp, 13);
            LCD_Detail.SetLargColOnCD(TablesRENTAREL.Pieces.piDescription.prmNomChamp, 15);

            // Expense totals appear in each group footer and in the report footer.
            LCD_Detail.SetAjouterSumDansGroupFooterOnCD("Depense", true);
            LCD_Detail.SetAjouterSumDansReportFooterOnCD("Depense", true);
            // These columns stay in the grid but are hidden from the printed report.
            LCD_Detail.SetIsHiddenDansRapport("JobSite", true);
            LCD_Detail.SetIsHiddenDansRapport("Manufacturier", true);
            LCD_Detail.SetIsHiddenDansRapport(TablesRENTAREL.Fournisseurs.foNom.prmNomChamp, true);
            #endregion

            #region Tri

            // The newest movements are listed first.
            ChampTriDetail1 = TablesRENTAREL.LogTransInventaire.lgtiDateTime.prmNomChamp;
            ChampTriDetailOrder1 = XRColumnSortOrder.Descending;
            #endregion

            #region Optionnel
            ChampDate = TablesRENTAREL.LogTransInventaire.lgtiDateTime.prmNomChampSansAlias;
            #endregion

            #region Imprimer pdf logo dynamique
            // The base table is the inventory log with "Ast" appended after a space.
            table = TablesRENTAREL.LogTransInventaire.prmNomTable + ML.AddWithSpace("Ast");
            // The first two joins are inner joins, so inventory rows without a check-in/out detail
            // or an asset transaction are excluded. The Action column needs ltaTypeOfAction from
            // the second join. The remaining joins are LEFT joins, so a missing part, supplier,
            // manufacturer, person or job site gives NULL instead of dropping the row.
            sReqJOIN = "JOIN tam_detailcheckin_out AS DCIO_Main ON " + TablesRENTAREL.LogTransInventaire.lgtiNoDetailCheckIN_OUT.prmNomChampSansAlias + " = " + TablesRENTAREL.TAM_DetailCheckIN_OUT.dcioNoSeq.prmNomChampSansAlias
                + ML.Add(" JOIN TAM_LOGTRANSASSETS ON ltaNoSeq = dcioNoLogTransAssets")
                + ML.Add("LEFT JOIN Pieces ON lgtiNoPiece = piNoSeq")
                + ML.Add("LEFT JOIN Fournisseurs ON foNoSeq = piNoFournisseurs")
                + ML.Add("LEFT JOIN SF_Manufacturier ON smaNoSeq = piNoSF_Manufacturier")
                + ML.Add("LEFT JOIN " + TablesRENTAREL.Conducteurs.prmNomTable + " ON DCIONOCONDUCTEURS = coNoSeq")
                + ML.Add("LEFT JOIN SF_Chantiers ON schNoSeq = " + TablesRENTAREL.TAM_DetailCheckIN_OUT.dcioNoSF_Chantiers.prmNomChampSansAlias);
            #endregion

            IsLandscape = true;
            PrintTitle = MultiLang.ml.ml_string(1857, "Mouvements de pièces (consommables)");
            #region Niveau d'acces utilisateur
            // Grid access is governed by the current user's inventory-parts configuration level.
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_InventairePieces;
            #endregion
        }
        #endregion
    }
}
