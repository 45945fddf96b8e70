/*
 * Configures a landscape report of receiving slips, with one row per received line, by filling
 * settings inherited from AfficheRapport from the constructor. UpdateData gathers column
 * definitions from the receipt, order, order item, piece and supplier tables into LCD_Detail. It
 * copies the header-level ones into ListGroupFields and adds SQL expressions for line value, taxes
 * and total with taxes, according to which taxes are enabled. It then adjusts titles, a width,
 * footer sums and visibility by column name, and finally sets the sort, date field, base table,
 * JOIN clause, orientation, title and access level.
 */
namespace Tool_Asset_Manager
{
    using System.Collections.Generic;
    using ZalteLinCommon;

    /// <summary>
    /// Has no members of its own beyond the constructor and UpdateData, so every setting comes from
    /// that one call.
    /// </summary>
    public class AfficheRapport_BR : AfficheRapport
    {
        #region Constructeurs

        public AfficheRapport_BR()
            : base()
        {
            // Runs after base(), so it relies on LCD_Detail and ListGroupFields already being
            // non-null; each construction appends a fresh set of columns.
            UpdateData();
        }

        #endregion Constructeurs

        #region Méthodes

        private void UpdateData()
        {
            // Takes the first entry the lookup returns for brNoSeq; the indexer throws if
            // GetListeChamps returns an empty list.
            ChampItemsSelList = TablesRENTAREL.BonsReception.GetListeChamps(new List<string> { "brNoSeq" })[0];
            LCD_Detail.AddRange(TablesRENTAREL.BonsReception.GetListeChamps(new List<string> { "brDate", "brReference" }));
            LCD_Detail.AddRange(TablesRENTAREL.Orders.GetListeChamps(new List<string> { "orDateCreated", "orDateOrdered" }));
            LCD_Detail.Add(App.cdsFournisseurAvecType);
            LCD_Detail.AddRange(TablesRENTAREL.Orders.GetListeChamps(new List<string> { "orDefaultPO", "orReference" }));
            LCD_Detail.AddRange(TablesRENTAREL.BonsReception.GetListeChamps(new List<string> { "brUDFSimple1", "brUDFSimple2", "brUDFSimple3", "brUDFSimple4", "brNote" }));
            // LCD_Detail is enumerated at this moment, so only the receipt, order and supplier
            // fields added above become group fields; the line-level columns appended below stay
            // out of ListGroupFields.
            ListGroupFields.AddRange(LCD_Detail);

            LCD_Detail.AddRange(TablesRENTAREL.DetailBonsReception.GetListeChamps(new List<string> { "dbrNoSeq" }));
            LCD_Detail.AddRange(TablesRENTAREL.ItemsOrder.GetListeChamps(new List<string> { "ioPO" }));
            LCD_Detail.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string> { "piNumero", "piDescription", "piBarcode" }));
            LCD_Detail.AddRange(TablesRENTAREL.ItemsOrder.GetListeChamps(new List<string> { "ioQtyOrdered" }));
            LCD_Detail.AddRange(TablesRENTAREL.DetailBonsReception.GetListeChamps(new List<string> { "dbrQte" }));
            // Built by hand rather than from a table lookup: its value comes from SF_UnitesMesure,
            // reached through the piece in the JOIN clause set at the end.
            LCD_Detail.Add(new ChampsDBase() { NomChamps = "sumCodeUnite", TypeChamps = "VARCHAR", NomColonne = "CodeUnite", TitreColonne = Traduction.sUnite });
            LCD_Detail.AddRange(TablesRENTAREL.ItemsOrder.GetListeChamps(new List<string> { "ioUnitCost" }));
            // A SQL expression rather than a column name is used as NomChamps; for example dbrQte
            // 3 and ioUnitCost 12.50 give 37.50 for the line.
            string TotalCostIO = "(dbrQte * ioUnitCost)";
            LCD_Detail.Add(new ChampsDBase() { NomChamps = TotalCostIO, TypeChamps = "NUMERIC(18,4)", NomColonne = "TotalCostIO", Mask = "c", TitreColonne = Traduction.sValeurRecue });
            // Applies the rate read from ReglesCompil only when the item's flag equals 1,
            // otherwise 0; with 37.50 and a rate of 0.05 the cast yields 1.8750. The subquery
            // expects ReglesCompil to return a single row.
            string Taxe1 = "(CASE ioTaxe1Applicable WHEN 1 THEN CAST((" + TotalCostIO + " * (SELECT rcTauxTaxe1 FROM ReglesCompil)) AS NUMERIC(18,4)) ELSE 0 END)";
            string Taxe2 = "(CASE ioTaxe2Applicable WHEN 1 THEN CAST((" + TotalCostIO + " * (SELECT rcTauxTaxe2 FROM ReglesCompil)) AS NUMERIC(18,4)) ELSE 0 END)";
            // Exactly one of the three branches runs when at least one tax is enabled; when
            // neither is, no tax or total-with-taxes columns exist, and the footer blocks below
            // repeat the same conditions so they only flag columns that were added.
            if (DBaseRENTAREL.taxe1Applicable && !DBaseRENTAREL.taxe2Applicable)
            {
                string TotalAvecTaxes = "(" + TotalCostIO + " + " + Taxe1 + ")";
                LCD_Detail.Add(new ChampsDBase() { NomChamps = Taxe1, TypeChamps = "NUMERIC(18,4)", NomColonne = "Taxe1", Mask = "c", TitreColonne = DBaseRENTAREL.labelTaxe1 });
                LCD_Detail.Add(new ChampsDBase() { NomChamps = TotalAvecTaxes, TypeChamps = "NUMERIC(18,4)", NomColonne = "TotalAvecTaxes", Mask = "c", TitreColonne = MultiLang.ml.ml_string(1781, "Total tx. incl.") });
            }
            else if (!DBaseRENTAREL.taxe1Applicable && DBaseRENTAREL.taxe2Applicable)
            {
                string TotalAvecTaxes = "(" + TotalCostIO + " + " + Taxe2 + ")";
                LCD_Detail.Add(new ChampsDBase() { NomChamps = Taxe2, TypeChamps = "NUMERIC(18,4)", NomColonne = "Taxe2", Mask = "c", TitreColonne = DBaseRENTAREL.labelTaxe2 });
                LCD_Detail.Add(new ChampsDBase() { NomChamps = TotalAvecTaxes, TypeChamps = "NUMERIC(18,4)", NomColonne = "TotalAvecTaxes", Mask = "c", TitreColonne = MultiLang.ml.ml_string(1781, "Total tx. incl.") });
            }
            else if (DBaseRENTAREL.taxe1Applicable && DBaseRENTAREL.taxe2Applicable)
            {
                // Sums the line value and both tax expressions, e.g. 37.50 + 1.8750 + 3.7406 for
                // rates of 0.05 and 0.09975.
                string TotalAvecTaxes = "(" + TotalCostIO + " + " + Taxe1 + " + " + Taxe2 + ")";
                LCD_Detail.Add(new ChampsDBase() { NomChamps = Taxe1, TypeChamps = "NUMERIC(18,4)", NomColonne = "Taxe1", Mask = "c", TitreColonne = DBaseRENTAREL.labelTaxe1 });
                LCD_Detail.Add(new ChampsDBase() { NomChamps = Taxe2, TypeChamps = "NUMERIC(18,4)", NomColonne = "Taxe2", Mask = "c", TitreColonne = DBaseRENTAREL.labelTaxe2 });
                LCD_Detail.Add(new ChampsDBase() { NomChamps = TotalAvecTaxes, TypeChamps = "NUMERIC(18,4)", NomColonne = "TotalAvecTaxes", Mask = "c", TitreColonne = MultiLang.ml.ml_string(1781, "Total tx. incl.") });
            }

            LCD_Detail.AddRange(TablesRENTAREL.ItemsOrder.GetListeChamps(new List<string> { "ioExpectedDelivery", "ioUDFSimple1", "ioUDFSimple2", "ioUDFSimple3", "ioUDFSimple4" }));

            // Find returns null when no column is named dbrNoSeq, so the flags are only set if it
            // was found; this marks it as the row key and keeps it out of every report layout.
            ChampsDBase cd = LCD_Detail.Find(cd2 => cd2.NomColonne == "dbrNoSeq");
            if (cd != null)
            {
                cd.RapportsJamaisVisibleDansRapport = true;
                cd.IsChampsNoSeq = true;
            }

            // Adds the source in parentheses so columns with similar meaning from the order, the
            // item and the receipt can be told apart.
            LCD_Detail.SetTitreColonneOnCD("orDateCreated", Traduction.sCreeeLe + " (" + Traduction.sCommande + ")");
            LCD_Detail.SetTitreColonneOnCD("orDefaultPO", Traduction.sPO + " (" + Traduction.sCommande + ")");
            LCD_Detail.SetTitreColonneOnCD("orReference", Traduction.sReference + " (" + Traduction.sCommande + ")");
            LCD_Detail.SetTitreColonneOnCD("ioPO", Traduction.sPO + " (" + Traduction.sItem + ")");
            LCD_Detail.SetTitreColonneOnCD("brNote", Traduction.sNote + " (" + Traduction.sBonDeReception + ")");
            LCD_Detail.SetTitreColonneOnCD("dbrQte", Traduction.sQteRecue);


            // Gives the description column a wider width than its default.
            LCD_Detail.SetLargColOnCD("piDescription", 15);

            // Line value is always summed in group footers; the tax columns are summed only under
            // the same conditions that created them, since the setters look columns up by
            // NomColonne.
            LCD_Detail.SetAjouterSumDansGroupFooterOnCD("TotalCostIO", true);
            if (DBaseRENTAREL.taxe1Applicable && !DBaseRENTAREL.taxe2Applicable)
            {
                LCD_Detail.SetAjouterSumDansGroupFooterOnCD("Taxe1", true);
                LCD_Detail.SetAjouterSumDansGroupFooterOnCD("TotalAvecTaxes", true);
            }
            else if (!DBaseRENTAREL.taxe1Applicable && DBaseRENTAREL.taxe2Applicable)
            {
                LCD_Detail.SetAjouterSumDansGroupFooterOnCD("Taxe2", true);
                LCD_Detail.SetAjouterSumDansGroupFooterOnCD("TotalAvecTaxes", true);
            }
            else if (DBaseRENTAREL.taxe1Applicable && DBaseRENTAREL.taxe2Applicable)
            {
                LCD_Detail.SetAjouterSumDansGroupFooterOnCD("Taxe1", true);
                LCD_Detail.SetAjouterSumDansGroupFooterOnCD("Taxe2", true);
                LCD_Detail.SetAjouterSumDansGroupFooterOnCD("TotalAvecTaxes", true);
            }
            // Same sums repeated for the grand total at the end of the report.
            LCD_Detail.SetAjouterSumDansReportFooterOnCD("TotalCostIO", true);
            if (DBaseRENTAREL.taxe1Applicable && !DBaseRENTAREL.taxe2Applicable)
            {
                LCD_Detail.SetAjouterSumDansReportFooterOnCD("Taxe1", true);
                LCD_Detail.SetAjouterSumDansReportFooterOnCD("TotalAvecTaxes", true);
            }
            else if (!DBaseRENTAREL.taxe1Applicable && DBaseRENTAREL.taxe2Applicable)
            {
                LCD_Detail.SetAjouterSumDansReportFooterOnCD("Taxe2", true);
                LCD_Detail.SetAjouterSumDansReportFooterOnCD("TotalAvecTaxes", true);
            }
            else if (DBaseRENTAREL.taxe1Applicable && DBaseRENTAREL.taxe2Applicable)
            {
                LCD_Detail.SetAjouterSumDansReportFooterOnCD("Taxe1", true);
                LCD_Detail.SetAjouterSumDansReportFooterOnCD("Taxe2", true);
                LCD_Detail.SetAjouterSumDansReportFooterOnCD("TotalAvecTaxes", true);
            }

            // These columns stay selectable but start hidden in the detail layout; the supplier
            // column is targeted through its own NomColonne because it is a shared definition.
            LCD_Detail.SetIsHiddenDansRapport(App.cdsFournisseurAvecType.NomColonne, true);
            LCD_Detail.SetIsHiddenDansRapport("piBarcode", true);
            LCD_Detail.SetIsHiddenDansRapport("ioUDFSimple1", true);
            LCD_Detail.SetIsHiddenDansRapport("ioUDFSimple2", true);
            LCD_Detail.SetIsHiddenDansRapport("ioUDFSimple3", true);
            LCD_Detail.SetIsHiddenDansRapport("ioUDFSimple4", true);
            LCD_Detail.SetIsHiddenDansRapport("ioExpectedDelivery", true);
            LCD_Detail.SetIsHiddenDansRapport("ioPO", true);
            LCD_Detail.SetIsHiddenDansRapport("brReference", true);
            LCD_Detail.SetIsHiddenDansRapport("brUDFSimple1", true);
            LCD_Detail.SetIsHiddenDansRapport("brUDFSimple2", true);
            LCD_Detail.SetIsHiddenDansRapport("brUDFSimple3", true);
            LCD_Detail.SetIsHiddenDansRapport("brUDFSimple4", true);
            LCD_Detail.SetIsHiddenDansRapport("brNote", true);
            LCD_Detail.SetIsHiddenDansRapport("orReference", true);
            LCD_Detail.SetIsHiddenDansRapport("orDefaultPO", true);
            LCD_Detail.SetIsHiddenDansRapport("orDateCreated", true);
            LCD_Detail.SetIsHiddenDansRapport("orDateOrdered", true);

            // Hiding a group field is a separate flag from hiding the detail column, so these
            // header fields are hidden in the group section too.
            LCD_Detail.SetGroupFieldIsHiddenDansRapport("brUDFSimple1", true);
            LCD_Detail.SetGroupFieldIsHiddenDansRapport("brUDFSimple2", true);
            LCD_Detail.SetGroupFieldIsHiddenDansRapport("brUDFSimple3", true);
            LCD_Detail.SetGroupFieldIsHiddenDansRapport("brUDFSimple4", true);
            LCD_Detail.SetGroupFieldIsHiddenDansRapport("brNote", true);
            LCD_Detail.SetGroupFieldIsHiddenDansRapport("orReference", true);


            // Newest receipts come first; brDate also serves as the field for date filtering.
            ChampTriDetail1 = "brDate";
            ChampTriDetailOrder1 = DevExpress.XtraReports.UI.XRColumnSortOrder.Descending;
            ChampDate = "brDate";
            table = "BonsReception";
            // Inner joins drop receipts that have no order or no detail lines, while the left
            // joins keep lines whose item, piece, unit, supplier or supplier category is missing,
            // leaving those columns null.
            sReqJOIN = "JOIN Orders ON brNoOrders = orNoSeq "
                + "JOIN DetailBonsReception ON dbrNoBonsReception = brNoSeq "
                + "LEFT JOIN ItemsOrder ON dbrNoItemsOrder = ioNoSeq "
                + "LEFT JOIN Pieces ON ioNoPieces = piNoSeq "
                + "LEFT JOIN SF_UnitesMesure ON sumNoSeq = piNoSF_UnitesMesure "
                + "LEFT JOIN Fournisseurs ON foNoSeq = orNoFournisseurs "
                + "LEFT JOIN SF_CategorieFournisseur ON scfNoSeq = foType";
            IsLandscape = true;
            PrintTitle = Traduction.sBonDeReception;

            // Access to the grid follows the current user's level for order configuration.
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_Commandes;
        }

        #endregion Méthodes
    }
}
