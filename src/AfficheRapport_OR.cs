/*
 * Defines the detailed purchase order report. Its constructor fills the inherited column list
 * LCD_Detail with order fields, then item-line fields, then part fields, and sets grouping,
 * sorting, the date column, the base table with its joins, and the layout, title and access level.
 * Order-level columns are added first and copied into ListGroupFields before any item or part
 * column is added. Each result row is one item line of an order, with that order's fields repeated
 * on it.
 */
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using ZalteLinCommon;
using static Tool_Asset_Manager.App;
using static ZalteLinCommon.App;
using static ZalteLinCommon.Traduction;
using static ZalteLinCommon.TablesRENTAREL;
using static ZalteLinCommon.MethodesExtension;

namespace Tool_Asset_Manager
{
    public class AfficheRapport_OR : AfficheRapport
    {
        public AfficheRapport_OR()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            // The supplier field object used for the selection list is the same one added to the
            // detail columns below.
            ChampItemsSelList = cdsFournisseurAvecType;

            LCD_Detail.AddRange(Orders.GetListeChamps(new List<string>() { "orDateCreated", "orDateOrdered" }));
            LCD_Detail.Add(cdsFournisseurAvecType);
            LCD_Detail.AddRange(Orders.GetListeChamps(new List<string>() { "orDefaultPO", "orReference", "orExpectedDelivery" }));

            // Each subquery is correlated on orNoSeq, so it totals the quantities over every item
            // line of the current order, and all rows of one order get the same status values.
            string reqSumShipped = "(SELECT SUM(ioQtyShipped) FROM ItemsOrder WHERE ioNoOrders = orNoSeq)";
            string reqSumOrdered = "(SELECT SUM(ioQtyOrdered) FROM ItemsOrder WHERE ioNoOrders = orNoSeq)";
            string reqSumReceived = "(SELECT SUM(ioQtyReceived) FROM ItemsOrder WHERE ioNoOrders = orNoSeq)";
            string reqSumRetourned = "(SELECT SUM(ioQtyReturned) FROM ItemsOrder WHERE ioNoOrders = orNoSeq)";
            string reqTotalCostIO = "(SELECT SUM(((ioQtyOrdered * ioUnitCost) - (ioQtyReturned * ioUnitCost))) FROM ItemsOrder WHERE ioNoOrders = orNoSeq)";

            // An order with orStatus 0 is pending. Otherwise, nothing received means ordered,
            // received equal to ordered means received, and less received than ordered means
            // partly received. For example, 10 ordered and 4 received gives partly received. If
            // more is received than ordered, no branch matches and the value is NULL.
            LCD_Detail.Add(new ChampsDBase()
            {
                NomChamps = "(CASE orStatus WHEN 0 THEN '" + sEn_attente + "' ELSE (CASE WHEN " + reqSumReceived + " = 0 THEN '" + sCommandee + "' WHEN " + reqSumOrdered + " = " + reqSumReceived + " THEN '" + sRecue + "' WHEN " + reqSumOrdered + " > " + reqSumReceived + " THEN '" + sRecuePartiellement + "' END) END)",
                TypeChamps = "VARCHAR",
                NomColonne = "ReceptionStatus",
                TitreColonne = sEtatDeReception,
            });
            // Shipment status follows the same steps, using shipped quantities in place of
            // received ones.
            LCD_Detail.Add(new ChampsDBase()
            {
                NomChamps = "(CASE orStatus WHEN 0 THEN '" + sEn_attente + "' ELSE (CASE WHEN " + reqSumShipped + " = 0 THEN '" + sCommandee + "' WHEN " + reqSumOrdered + " = " + reqSumShipped + " THEN '" + sEnvoyee + "' WHEN " + reqSumOrdered + " > " + reqSumShipped + " THEN '" + sEnvoiPartiel + "' END) END)",
                TypeChamps = "VARCHAR",
                NomColonne = "ShipmentStatus",
                TitreColonne = sEtatDEnvoi,
            });

            LCD_Detail.AddRange(Orders.GetListeChamps(new List<string>() { "orUDFSimple1", "orUDFSimple2", "orUDFSimple3", "orUDFSimple4", "orNote" }));

            // Copies the columns added so far, all at order level, into the group field list; the
            // item and part columns added after this point are not placed in it.
            ListGroupFields.AddRange(LCD_Detail);

            LCD_Detail.AddRange(ItemsOrder.GetListeChamps(new List<string>() { "ioNoSeq", "ioPO" }));
                  
            LCD_Detail.AddRange(Pieces.GetListeChamps(new List<string>() { "piNumero", "piDescription", "piBarcode" }));

            LCD_Detail.AddRange(ItemsOrder.GetListeChamps(new List<string>() { "ioQtyOrdered", "ioQtyShipped", "ioQtyReceived", "ioQtyReturned", "ioUnitCost" }));

            string reqTotalCostIO2 = "((ioQtyOrdered * ioUnitCost) - (ioQtyReturned * ioUnitCost))";
            // Line cost is ordered quantity times unit cost minus returned quantity times unit
            // cost, for example (10 * 5.00) - (2 * 5.00) = 40.00. It is shown as currency and
            // summed in the group and report footers.
            LCD_Detail.Add(new ChampsDBase() { NomChamps = reqTotalCostIO2, TypeChamps = "NUMERIC(18,4)", NomColonne = "TotalCostIO", Mask = "c", TitreColonne = sCoutTotal + "(" + sItem + ")" });
            // sumCodeUnite comes from the SF_UnitesMesure join on the part's unit.
            LCD_Detail.Add(new ChampsDBase() { NomChamps = "sumCodeUnite", TypeChamps = "VARCHAR", NomColonne = "CodeUnite", TitreColonne = sUnite });

            LCD_Detail.AddRange(ItemsOrder.GetListeChamps(new List<string>() { "ioExpectedDelivery", "ioDateReceivedInFull", "ioUDFSimple1", "ioUDFSimple2", "ioUDFSimple3", "ioUDFSimple4" }));

            // The item key column is looked up by name and, when present, flagged as the row key
            // and never shown in the report.
            ChampsDBase cdsioNoSeq = LCD_Detail.Find(cd3 => cd3.NomColonne == "ioNoSeq");
            if (cdsioNoSeq != null)
            {
                cdsioNoSeq.RapportsJamaisVisibleDansRapport = true;
                cdsioNoSeq.IsChampsNoSeq = true;
            }

            // Both the order and the item carry a PO column, so each title names which one it is.
            LCD_Detail.SetTitreColonneOnCD("orDefaultPO", sPO + "(" + sCommande + ")");
            LCD_Detail.SetTitreColonneOnCD("ioPO", sPO + "(" + sItem + ")");

            LCD_Detail.SetLargColOnCD("piDescription", 15);

            LCD_Detail.SetAjouterSumDansGroupFooterOnCD("TotalCostIO", true);
            LCD_Detail.SetAjouterSumDansReportFooterOnCD("TotalCostIO", true);

            // These columns stay in the column list but are flagged hidden in the report.
            LCD_Detail.SetIsHiddenDansRapport("orDefaultPO", true);
            LCD_Detail.SetIsHiddenDansRapport("orDateCreated", true);
            LCD_Detail.SetIsHiddenDansRapport("orDateOrdered", true);
            LCD_Detail.SetIsHiddenDansRapport("orDefaultPO", true);
            LCD_Detail.SetIsHiddenDansRapport("orReference", true);
            LCD_Detail.SetIsHiddenDansRapport("orExpectedDelivery", true);
            LCD_Detail.SetIsHiddenDansRapport(cdsFournisseurAvecType.NomColonne, true);
            LCD_Detail.SetIsHiddenDansRapport("ReceptionStatus", true);
            LCD_Detail.SetIsHiddenDansRapport("ShipmentStatus", true);
            LCD_Detail.SetIsHiddenDansRapport("orUDFSimple1", true);
            LCD_Detail.SetIsHiddenDansRapport("orUDFSimple2", true);
            LCD_Detail.SetIsHiddenDansRapport("orUDFSimple3", true);
            LCD_Detail.SetIsHiddenDansRapport("orUDFSimple4", true);
            LCD_Detail.SetIsHiddenDansRapport("orNote", true);

            LCD_Detail.SetIsHiddenDansRapport("piBarcode", true);

            LCD_Detail.SetIsHiddenDansRapport("ioUDFSimple1", true);
            LCD_Detail.SetIsHiddenDansRapport("ioUDFSimple2", true);
            LCD_Detail.SetIsHiddenDansRapport("ioUDFSimple3", true);
            LCD_Detail.SetIsHiddenDansRapport("ioUDFSimple4", true);
            LCD_Detail.SetIsHiddenDansRapport("ioExpectedDelivery", true);
            LCD_Detail.SetIsHiddenDansRapport("ioDateReceivedInFull", true);

            // The group field list takes its hidden flags through its own setter, separate from
            // the one used for the detail columns.
            ListGroupFields.SetGroupFieldIsHiddenDansRapport("orExpectedDelivery", true);
            ListGroupFields.SetGroupFieldIsHiddenDansRapport("orUDFSimple1", true);
            ListGroupFields.SetGroupFieldIsHiddenDansRapport("orUDFSimple2", true);
            ListGroupFields.SetGroupFieldIsHiddenDansRapport("orUDFSimple3", true);
            ListGroupFields.SetGroupFieldIsHiddenDansRapport("orUDFSimple4", true);
            ListGroupFields.SetGroupFieldIsHiddenDansRapport("orNote", true);

            // Rows are sorted by creation date, oldest first, and orDateOrdered is named as the
            // report's date column.
            ChampTriDetail1 = "orDateCreated";
            ChampTriDetailOrder1 = XRColumnSortOrder.Ascending;
            ChampDate = "orDateOrdered";

            table = Orders.NomTable;
            // The inner join on ItemsOrder drops orders that have no item lines. The left joins
            // keep item lines whose part, unit, supplier or supplier category is missing, with
            // NULL in those columns.
            sReqJOIN =
                "JOIN ItemsOrder ON ioNoOrders = orNoSeq " +
                "LEFT JOIN Pieces ON ioNoPieces = piNoSeq " +
                "LEFT JOIN SF_UnitesMesure ON sumNoSeq = piNoSF_UnitesMesure " +
                "LEFT JOIN Fournisseurs ON foNoSeq = orNoFournisseurs " +
                "LEFT JOIN SF_CategorieFournisseur ON scfNoSeq = foType";

            IsLandscape = true;
            PrintTitle = sCommandes + " (" + sDetail + ")";
            NiveauAccesGrille = niveauAccesEnCours.NACONFIG_Commandes;
        }
    }
}
