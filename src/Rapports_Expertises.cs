/*
 * Defines two report setups built on AfficheRapport: one lists return-slip lines with their order,
 * item, part and supplier data plus cost and tax amounts, and the other summarizes maintenance
 * work per asset. Each constructor calls UpdateData once. UpdateData fills the inherited
 * LCD_Detail list with column definitions, some taken from table helpers and some built inline
 * with an SQL expression as NomChamps. It then adjusts titles, widths, footer sums and hidden
 * flags by column name, which is why these calls come after the columns are added. Last, it sets
 * the source table, join clause, sort, date field, orientation, print title and access level the
 * base report uses.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.Toolkit;
using DevExpress.Xpf.Core;

using ZalteLinCommon;
using DevExpress.Xpf.Grid;
using static ZalteLinCommon.TablesRENTAREL;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Editors;
using DevExpress.XtraReports.UI;

namespace Tool_Asset_Manager
{
    #region BON DE RETOUR
    /// <summary>
    /// Return-slip report: each row is one DetailBonsRetour line, joined to its slip, order,
    /// ordered item, part, unit of measure and supplier.
    /// </summary>
    public class AfficheRapport_BRET : AfficheRapport
    {
        public AfficheRapport_BRET() : base()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            // Only one name is requested, so element 0 is the bretNoSeq column definition, used as
            // the field for the items selection list.
            base.ChampItemsSelList = TablesRENTAREL.BonsRetour.GetListeChamps(new List<string>() { "bretNoSeq" })[0];

            LCD_Detail.AddRange(BonsRetour.GetListeChamps(new List<string>() { "bretDate", "bretReference" }));
            LCD_Detail.AddRange(Orders.GetListeChamps(new List<string>() { "orDateCreated", "orDateOrdered" }));
            LCD_Detail.Add(App.cdsFournisseurAvecType);
            LCD_Detail.AddRange(Orders.GetListeChamps(new List<string>() { "orDefaultPO", "orReference"}));
            LCD_Detail.AddRange(BonsRetour.GetListeChamps(new List<string>() { "bretUDFSimple1", "bretUDFSimple2", "bretUDFSimple3", "bretUDFSimple4", "bretNote" }));

            // ListGroupFields receives the slip, order and supplier columns added so far. Columns
            // added to LCD_Detail after this line are not copied, so line-level fields such as
            // part, quantity and cost are not offered as group fields.
            ListGroupFields.AddRange(LCD_Detail);

            LCD_Detail.AddRange(DetailBonsRetour.GetListeChamps(new List<string>() { "dbretNoSeq" }));

            LCD_Detail.AddRange(ItemsOrder.GetListeChamps(new List<string>() { "ioPO" }));

            LCD_Detail.AddRange(Pieces.GetListeChamps(new List<string>() {
                  "piNumero"
                , "piDescription"
                , "piBarcode"
                }));

            LCD_Detail.AddRange(ItemsOrder.GetListeChamps(new List<string>() { "ioQtyOrdered" }));
            LCD_Detail.AddRange(DetailBonsRetour.GetListeChamps(new List<string>() { "dbretQte" }));

            // The unit code comes from SF_UnitesMesure, reached through the part's unit key in the
            // join clause, so no table helper is used here.
            LCD_Detail.Add(new ChampsDBase() { NomChamps = "sumCodeUnite", TypeChamps = "VARCHAR",
                NomColonne = "CodeUnite",
                TitreColonne = Traduction.sUnite
            });

            LCD_Detail.AddRange(ItemsOrder.GetListeChamps(new List<string>() { "ioUnitCost" }));

            // Returned value per line is quantity times unit cost, computed in SQL. For example,
            // dbretQte 3 and ioUnitCost 12.50 give 37.50. The same text is embedded in the tax
            // expressions, so taxes are always computed on this returned value.
            string requeteTotalCost = "(dbretQte * ioUnitCost)";

            LCD_Detail.Add(new ChampsDBase() { NomChamps = requeteTotalCost, TypeChamps = "NUMERIC(18,4)", NomColonne = "TotalCostIO", Mask = "c", TitreColonne = Traduction.sValeurRetournee });

            // Each tax is charged only when the item's own flag equals 1, else 0. The rate is read
            // from ReglesCompil by subquery and the result is cast to NUMERIC(18,4). If
            // rcTauxTaxe1 held 0.05, the 37.50 line would give 1.8750.
            string requeteTaxe1 = "(CASE ioTaxe1Applicable WHEN 1 THEN CAST((" + requeteTotalCost + " * (SELECT rcTauxTaxe1 FROM ReglesCompil)) AS NUMERIC(18,4)) ELSE 0 END)";
            string requeteTaxe2 = "(CASE ioTaxe2Applicable WHEN 1 THEN CAST((" + requeteTotalCost + " * (SELECT rcTauxTaxe2 FROM ReglesCompil)) AS NUMERIC(18,4)) ELSE 0 END)";

            // The global tax flags pick which tax and total columns exist: tax 1 only, tax 2 only,
            // or both. When neither applies, no tax or total-with-taxes column is added, and the
            // footer blocks below test the same flags so they never name a column that was not
            // added.
            if (DBaseRENTAREL.taxe1Applicable && !DBaseRENTAREL.taxe2Applicable)
            {
                string requeteTotalAvecTaxes = "(" + requeteTotalCost + " + " + requeteTaxe1 + ")";
                LCD_Detail.Add(new ChampsDBase() { NomChamps = requeteTaxe1, TypeChamps = "NUMERIC(18,4)", NomColonne = "Taxe1", Mask = "c", TitreColonne = DBaseRENTAREL.labelTaxe1 });
                LCD_Detail.Add(new ChampsDBase() { NomChamps = requeteTotalAvecTaxes, TypeChamps = "NUMERIC(18,4)", NomColonne = "TotalAvecTaxes", Mask = "c", TitreColonne = MultiLang.ml.ml_string(1781, "Total tx. incl.") });
            }
            else if (!DBaseRENTAREL.taxe1Applicable && DBaseRENTAREL.taxe2Applicable)
            {
                string requeteTotalAvecTaxes = "(" + requeteTotalCost + " + " + requeteTaxe2 + ")";
                LCD_Detail.Add(new ChampsDBase() { NomChamps = requeteTaxe2, TypeChamps = "NUMERIC(18,4)", NomColonne = "Taxe2", Mask = "c", TitreColonne = DBaseRENTAREL.labelTaxe2 });
                LCD_Detail.Add(new ChampsDBase() { NomChamps = requeteTotalAvecTaxes, TypeChamps = "NUMERIC(18,4)", NomColonne = "TotalAvecTaxes", Mask = "c", TitreColonne = MultiLang.ml.ml_string(1781, "Total tx. incl.") });
            }
            else if (DBaseRENTAREL.taxe1Applicable && DBaseRENTAREL.taxe2Applicable)
            {
                // With both taxes the total adds cost and both tax expressions. Continuing the
                // example, a 0.10 second rate gives 37.50 + 1.8750 + 3.7500 = 43.1250.
                string requeteTotalAvecTaxes = "(" + requeteTotalCost + " + " + requeteTaxe1 + " + " + requeteTaxe2 + ")";
                LCD_Detail.Add(new ChampsDBase() { NomChamps = requeteTaxe1, TypeChamps = "NUMERIC(18,4)", NomColonne = "Taxe1", Mask = "c", TitreColonne = DBaseRENTAREL.labelTaxe1 });
                LCD_Detail.Add(new ChampsDBase() { NomChamps = requeteTaxe2, TypeChamps = "NUMERIC(18,4)", NomColonne = "Taxe2", Mask = "c", TitreColonne = DBaseRENTAREL.labelTaxe2 });
                LCD_Detail.Add(new ChampsDBase() { NomChamps = requeteTotalAvecTaxes, TypeChamps = "NUMERIC(18,4)", NomColonne = "TotalAvecTaxes", Mask = "c", TitreColonne = MultiLang.ml.ml_string(1781, "Total tx. incl.") });
            }

            LCD_Detail.AddRange(ItemsOrder.GetListeChamps(new List<string>() {
                  "ioExpectedDelivery"
                , "ioUDFSimple1"
                , "ioUDFSimple2"
                , "ioUDFSimple3"
                , "ioUDFSimple4"
                }));

            // The line key column is flagged as the sequence-number field and is never shown in
            // the report. The null check skips this when no column with that name was returned.
            ChampsDBase cdNoSeq = LCD_Detail.Find(cd2 => cd2.NomColonne == "dbretNoSeq");
            if (cdNoSeq != null)
            {
                cdNoSeq.RapportsJamaisVisibleDansRapport = true;
                cdNoSeq.IsChampsNoSeq = true;
            }

            // The order-level titles get a "(Commande)" suffix and ioPO gets an item suffix, so
            // the two PO columns and the two reference-like columns can be told apart.
            LCD_Detail.SetTitreColonneOnCD("orDateCreated", Traduction.sCreeeLe + " (" + Traduction.sCommande + ")");
            LCD_Detail.SetTitreColonneOnCD("orDefaultPO", Traduction.sPO + " (" + Traduction.sCommande + ")");
            LCD_Detail.SetTitreColonneOnCD("orReference", Traduction.sReference + " (" + Traduction.sCommande + ")");
            LCD_Detail.SetTitreColonneOnCD("ioPO", Traduction.sPO + " (" + Traduction.sItem + ")");
            LCD_Detail.SetTitreColonneOnCD("bretNote", Traduction.sNote + " (" + Traduction.sBonDeRetour + ")");

            // The returned quantity column is shown under the received-quantity label.
            LCD_Detail.SetTitreColonneOnCD("dbretQte", Traduction.sQteRecue);

            LCD_Detail.SetLargColOnCD("piDescription", 15);

            // Cost always gets a group-footer sum. Tax and total sums follow the same three-way
            // flag test as the column creation above.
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

            // Report-footer sums mirror the group-footer set, so grand totals cover the same
            // columns.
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

            // These columns stay available in the column list but start hidden in the printed
            // report. The supplier column is named through the shared definition's NomColonne, not
            // a literal.
            LCD_Detail.SetIsHiddenDansRapport(App.cdsFournisseurAvecType.NomColonne, true);
            LCD_Detail.SetIsHiddenDansRapport("piBarcode", true);
            LCD_Detail.SetIsHiddenDansRapport("ioUDFSimple1", true);
            LCD_Detail.SetIsHiddenDansRapport("ioUDFSimple2", true);
            LCD_Detail.SetIsHiddenDansRapport("ioUDFSimple3", true);
            LCD_Detail.SetIsHiddenDansRapport("ioUDFSimple4", true);
            LCD_Detail.SetIsHiddenDansRapport("ioExpectedDelivery", true);
            LCD_Detail.SetIsHiddenDansRapport("ioPO", true);
            LCD_Detail.SetIsHiddenDansRapport("bretReference", true);
            LCD_Detail.SetIsHiddenDansRapport("bretUDFSimple1", true);
            LCD_Detail.SetIsHiddenDansRapport("bretUDFSimple2", true);
            LCD_Detail.SetIsHiddenDansRapport("bretUDFSimple3", true);
            LCD_Detail.SetIsHiddenDansRapport("bretUDFSimple4", true);
            LCD_Detail.SetIsHiddenDansRapport("bretNote", true);
            LCD_Detail.SetIsHiddenDansRapport("orReference", true);
            LCD_Detail.SetIsHiddenDansRapport("orDefaultPO", true);
            LCD_Detail.SetIsHiddenDansRapport("orDateCreated", true);
            LCD_Detail.SetIsHiddenDansRapport("orDateOrdered", true);

            // These hide the group-field versions of columns that were copied into ListGroupFields
            // earlier.
            LCD_Detail.SetGroupFieldIsHiddenDansRapport("bretUDFSimple1", true);
            LCD_Detail.SetGroupFieldIsHiddenDansRapport("bretUDFSimple2", true);
            LCD_Detail.SetGroupFieldIsHiddenDansRapport("bretUDFSimple3", true);
            LCD_Detail.SetGroupFieldIsHiddenDansRapport("bretUDFSimple4", true);
            LCD_Detail.SetGroupFieldIsHiddenDansRapport("bretNote", true);
            LCD_Detail.SetGroupFieldIsHiddenDansRapport("orReference", true);

            // x Paramètres du rapport
            ChampTriDetail1 = "bretDate";
            ChampTriDetailOrder1 = XRColumnSortOrder.Descending;

            ChampDate = "bretDate";

            // Orders and DetailBonsRetour are inner joins, so a slip without an order or without
            // detail lines yields no rows. The remaining tables are LEFT JOINs, so a missing item,
            // part, unit or supplier leaves nulls instead of dropping the line.
            table = "BonsRetour";
            sReqJOIN = "JOIN Orders ON bretNoOrders = orNoSeq"
                + " JOIN DetailBonsRetour ON dbretNoBonsRetour = bretNoSeq"
                + " LEFT JOIN ItemsOrder ON dbretNoItemsOrder = ioNoSeq"
                + " LEFT JOIN Pieces ON ioNoPieces = piNoSeq"
                + " LEFT JOIN SF_UnitesMesure ON sumNoSeq = piNoSF_UnitesMesure"
                + " LEFT JOIN Fournisseurs ON foNoSeq = orNoFournisseurs"
                + " LEFT JOIN SF_CategorieFournisseur ON scfNoSeq = foType";

            // Landscape layout fits the wide set of detail columns.
            IsLandscape = true;

            PrintTitle = Traduction.sBonDeRetour;
            // Access to the grid is governed by the orders configuration access level.
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_Commandes;
        }
    }
    #endregion
    #region ENTRETIEN
    /// <summary>
    /// Maintenance summary report: one row per TAM_Entretiens record, grouped by asset by default.
    /// </summary>
    public class AfficheRapport_ENT : AfficheRapport
    {
        public AfficheRapport_ENT() : base()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            // The shared asset column is the default first grouping, its NomColonne is the default
            // group name, and it also feeds the items selection list.
            GroupField1 = App.cdsAssets;
            sGroupFieldParDefaut1 = GroupField1.NomColonne;
            ChampItemsSelList = App.cdsAssets;

            LCD_Detail.AddRange(TAM_Entretiens.GetListeChamps(new List<string>() {
                "entDate" }));

            // The asset column sits right after the date, yet it is hidden in the printed rows
            // below, since it already appears as the group.
            LCD_Detail.Add(App.cdsAssets);
            
            // Asset type and inventory location descriptions are built inline because they come
            // from tables reached through the asset join. Both use a default grid width of 90.
            LCD_Detail.Add(new ChampsDBase() { NomChamps = "satDescription", NomColonne = "satDescription",
                TypeChamps = "VARCHAR", TitreColonne = Traduction.sTypeDArticle, DefaultGridColLen = 90 });
            LCD_Detail.Add(new ChampsDBase()
            {
                NomChamps = "sliDescription",
                NomColonne = "sliDescription",
                TypeChamps = "VARCHAR",
                TitreColonne = Traduction.sLocalisationInv,
                DefaultGridColLen = 90
            });

            // The shared driver and supplier definitions are reused and retitled below as the
            // technician and company in charge of the work.
            LCD_Detail.Add(App.cdsConducteurNumeroEtNomConducteur);
            LCD_Detail.Add(App.cdsFournisseurAvecType);
            
            LCD_Detail.AddRange(TAM_Entretiens.GetListeChamps(new List<string>() { "entDescription"
                , "entCout" }));
            // These shared definitions break the total cost down into parts, materials, labour
            // time, labour cost and other costs.
            LCD_Detail.Add(App.cdsCoutENT_PI);
            LCD_Detail.Add(App.cdsCoutENT_MAT);
            LCD_Detail.Add(App.cdsTempsENT_MDO);
            LCD_Detail.Add(App.cdsCoutENT_MDO);
            LCD_Detail.Add(App.cdsCoutENT_Autres);
            LCD_Detail.AddRange(TAM_Entretiens.GetListeChamps(new List<string>() {
                  "entNoFacture"
                , "entNote"
                }));

            LCD_Detail.SetTitreColonneOnCD(App.cdsConducteurNumeroEtNomConducteur.NomColonne, Traduction.sTechnicienEnCharge);
            LCD_Detail.SetTitreColonneOnCD(App.cdsFournisseurAvecType.NomColonne, Traduction.sEntrepriseEnCharge);
            // entCout is presented as the total cost beside its breakdown columns.
            LCD_Detail.SetTitreColonneOnCD("entCout", Traduction.sCoutTotal);

            LCD_Detail.SetLargColOnCD(App.cdsConducteurNumeroEtNomConducteur.NomColonne, 20);
            LCD_Detail.SetLargColOnCD("entDescription", 20);

            // Group footers sum the total and every breakdown column, including labour time,
            // giving per-asset subtotals.
            LCD_Detail.SetAjouterSumDansGroupFooterOnCD("entCout", true);
            LCD_Detail.SetAjouterSumDansGroupFooterOnCD(App.cdsCoutENT_PI.NomColonne, true);            
            LCD_Detail.SetAjouterSumDansGroupFooterOnCD(App.cdsCoutENT_MAT.NomColonne, true);
            LCD_Detail.SetAjouterSumDansGroupFooterOnCD(App.cdsCoutENT_MDO.NomColonne, true);
            LCD_Detail.SetAjouterSumDansGroupFooterOnCD(App.cdsTempsENT_MDO.NomColonne, true);
            LCD_Detail.SetAjouterSumDansGroupFooterOnCD(App.cdsCoutENT_Autres.NomColonne, true);

            // Report-footer sums cover the same columns for grand totals across all assets.
            LCD_Detail.SetAjouterSumDansReportFooterOnCD("entCout", true);
            LCD_Detail.SetAjouterSumDansReportFooterOnCD(App.cdsCoutENT_PI.NomColonne, true);
            LCD_Detail.SetAjouterSumDansReportFooterOnCD(App.cdsCoutENT_MAT.NomColonne, true);
            LCD_Detail.SetAjouterSumDansReportFooterOnCD(App.cdsTempsENT_MDO.NomColonne, true);            
            LCD_Detail.SetAjouterSumDansReportFooterOnCD(App.cdsCoutENT_MDO.NomColonne, true);
            LCD_Detail.SetAjouterSumDansReportFooterOnCD(App.cdsCoutENT_Autres.NomColonne, true);

            // Note, asset, supplier, materials cost, type and location start hidden. They remain
            // defined so they can still be used in the grid or as filters.
            LCD_Detail.SetIsHiddenDansRapport("entNote", true);
            LCD_Detail.SetIsHiddenDansRapport(App.cdsAssets.NomColonne, true);
            LCD_Detail.SetIsHiddenDansRapport(App.cdsFournisseurAvecType.NomColonne, true);
            LCD_Detail.SetIsHiddenDansRapport(App.cdsCoutENT_MAT.NomColonne, true);
            LCD_Detail.SetIsHiddenDansRapport("satDescription", true);
            LCD_Detail.SetIsHiddenDansRapport("sliDescription", true);
            
            // x Paramètres du rapport
            ChampTriDetail1 = "entDate";
            // Oldest maintenance first within each group. entDate is also the report's date field.
            ChampTriDetailOrder1 = XRColumnSortOrder.Ascending;

            ChampDate = "entDate";

            table = "TAM_Entretiens";
            // Every join is a LEFT JOIN, so maintenance records without an asset, technician or
            // supplier are still listed, with nulls in those columns.
            sReqJOIN = "LEFT JOIN TAM_Assets ON entNoAssets = assNoSeq"
                + " LEFT JOIN TAM_SF_AssetType ON satNoSeq = assNoSF_AssetType"
                + " LEFT JOIN SF_Manufacturier ON smaNoSeq = assNoSF_Manufacturier"
                + " LEFT JOIN SF_LocalisationsInv ON sliNoSeq = assNoSF_LocalisationsInv"
                + " LEFT JOIN Conducteurs ON coNoSeq = entNoTechnicien"
                + " LEFT JOIN Fournisseurs ON foNoSeq = entNoFournisseur"
                + " LEFT JOIN SF_CATEGORIEFOURNISSEUR ON SCFNOSEQ = foType";

            // Landscape layout holds the cost breakdown columns.
            IsLandscape = true;

            PrintTitle = Traduction.sEntretiensEffectues + " (" + Traduction.sSommaire + ")";
            // Grid access follows the completed-maintenance access level of the current user.
            NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_EntretiensEffectues;
        }

    }
    #endregion

}
