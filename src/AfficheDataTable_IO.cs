/*
 * Defines the grid of items on one order. Rows come from ItemsOrder, linked to the order by
 * ioNoOrders, with part number, description and barcode from Pieces and the unit code from
 * SF_UnitesMesure. Besides the stored quantities and cost, UpdateData builds SQL expression
 * columns for quantity left to receive, total cost, taxes and total with taxes. Which of these
 * appear depends on the DBaseRENTAREL tax flags read at construction. Two hidden integer status
 * columns summarise receiving and shipping progress.
 */
using System.Collections.Generic;
using System.Windows;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_IO : AfficheDataTable
    {
        public AfficheDataTable_IO() : base() 
        {
            UpdateData();
        }
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModIO();
                        
            LCD.AddRange(TablesRENTAREL.ItemsOrder.GetListeChamps(new List<string> { "ioNoSeq", "ioPO" }));
            LCD.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string> { "piNumero", "piDescription", "piBarcode" }));
            LCD.AddRange(TablesRENTAREL.ItemsOrder.GetListeChamps(new List<string> { "ioQtyOrdered","ioQtyShipped","ioQtyReceived", "ioQtyReturned" }));
            
            // This lookup must follow the AddRange that puts ioQtyShipped into LCD.
            ChampsDBase cdQtyShipped = LCD.GetChampsDBaseFromNomChamps("ioQtyShipped");                        
            cdQtyShipped.CustomStyle = "styCustGridColumn_IO_ColQtyShipped";

            ChampsDBase cdQtyToReceive = new ChampsDBase();
            // Simplifies to ordered minus received. For 10 ordered, 2 returned and 6 received:
            // (10-2)-(6-2) = 4 left to receive. Mask n2 shows two decimals.
            cdQtyToReceive.NomChamps = "((ioQtyOrdered - ioQtyReturned) - (ioQtyReceived - ioQtyReturned))";
            cdQtyToReceive.TypeChamps = "NUMERIC(18,4)";
            cdQtyToReceive.NomColonne = "QtyToReceive";
            cdQtyToReceive.Mask = "n2";
            cdQtyToReceive.TitreColonne = Traduction.sQteARecevoir;
            cdQtyToReceive.CustomStyle = "styCustGridColumn_IO_ColQtyReceived";
            LCD.Add(cdQtyToReceive);
            
            LCD.AddRange(TablesRENTAREL.ItemsOrder.GetListeChamps(new List<string> { "ioUnitCost" }));

            // Net cost of the kept units: 10 ordered and 2 returned at 2.50 give 25 - 5 = 20.
            string totalCostString = "((ioQtyOrdered * ioUnitCost) - (ioQtyReturned * ioUnitCost))";
            ChampsDBase cdTotalCost = new ChampsDBase();
            cdTotalCost.NomChamps = totalCostString;
            cdTotalCost.TypeChamps = "NUMERIC(18,4)";
            cdTotalCost.NomColonne = "TotalCost";
            cdTotalCost.Mask = "c";
            cdTotalCost.TitreColonne = Traduction.sCoutTotal;
            LCD.Add(cdTotalCost);

            // When the item flag is 1, the net cost is multiplied by the rate read from
            // ReglesCompil and cast to NUMERIC(18,4); otherwise the value is 0. A rate of 0.05 on
            // 20 gives 1.0000. The same text is reused inside the total with taxes.
            string taxe1Cost = "(CASE ioTaxe1Applicable WHEN 1 THEN CAST((" + totalCostString + " * (SELECT rcTauxTaxe1 FROM ReglesCompil)) AS NUMERIC(18,4)) ELSE 0 END)";
            ChampsDBase cdTaxe1 = new ChampsDBase();
            cdTaxe1.NomChamps = taxe1Cost;
            cdTaxe1.TypeChamps = "NUMERIC(18,4)";
            cdTaxe1.NomColonne = "Taxe1";
            cdTaxe1.Mask = "c";
            cdTaxe1.TitreColonne = DBaseRENTAREL.labelTaxe1;

            string taxe2Cost = "(CASE ioTaxe2Applicable WHEN 1 THEN CAST((" + totalCostString + " * (SELECT rcTauxTaxe2 FROM ReglesCompil)) AS NUMERIC(18,4)) ELSE 0 END)";
            ChampsDBase cdTaxe2 = new ChampsDBase();
            cdTaxe2.NomChamps = taxe2Cost;
            cdTaxe2.TypeChamps = "NUMERIC(18,4)";
            cdTaxe2.NomColonne = "Taxe2";
            cdTaxe2.Mask = "c";
            cdTaxe2.TitreColonne = DBaseRENTAREL.labelTaxe2;

            // Both tax columns are built above in every case but added only here: tax 1 only, tax
            // 2 only, or both. With neither flag set, no tax column and no total with taxes column
            // appear.
            if (DBaseRENTAREL.taxe1Applicable && !DBaseRENTAREL.taxe2Applicable)
            {
                string totalCostWithTaxesString = "(" + totalCostString + " + " + taxe1Cost + ")";

                LCD.Add(cdTaxe1);

                ChampsDBase cdTotalWithTaxes = new ChampsDBase();
                cdTotalWithTaxes.NomChamps = totalCostWithTaxesString;
                cdTotalWithTaxes.TypeChamps = "NUMERIC(18,4)";
                cdTotalWithTaxes.NomColonne = "TotalAvecTaxes";
                cdTotalWithTaxes.Mask = "c";
                cdTotalWithTaxes.TitreColonne = "Total tx. incl.";
                LCD.Add(cdTotalWithTaxes);
            }
            else if(!DBaseRENTAREL.taxe1Applicable && DBaseRENTAREL.taxe2Applicable)
            {
                string totalCostWithTaxesString = "(" + totalCostString + " + " + taxe2Cost + ")";

                LCD.Add(cdTaxe2);

                ChampsDBase cdTotalWithTaxes = new ChampsDBase();
                cdTotalWithTaxes.NomChamps = totalCostWithTaxesString;
                cdTotalWithTaxes.TypeChamps = "NUMERIC(18,4)";
                cdTotalWithTaxes.NomColonne = "TotalAvecTaxes";
                cdTotalWithTaxes.Mask = "c";
                cdTotalWithTaxes.TitreColonne = "Total tx. incl.";
                LCD.Add(cdTotalWithTaxes);
            }
            else if(DBaseRENTAREL.taxe1Applicable && DBaseRENTAREL.taxe2Applicable)
            {
                // For the example row, the total is 20 + 1.0000 + the tax 2 amount, each computed
                // per row.
                string totalCostWithTaxesString = "(" + totalCostString + " + " + taxe1Cost + " + " + taxe2Cost + ")";

                LCD.Add(cdTaxe1);
                LCD.Add(cdTaxe2);                

                ChampsDBase cdTotalWithTaxes = new ChampsDBase();
                cdTotalWithTaxes.NomChamps = totalCostWithTaxesString;
                cdTotalWithTaxes.TypeChamps = "NUMERIC(18,4)";
                cdTotalWithTaxes.NomColonne = "TotalAvecTaxes";
                cdTotalWithTaxes.Mask = "c";
                cdTotalWithTaxes.TitreColonne = "Total tx. incl.";
                LCD.Add(cdTotalWithTaxes);
            }

            // sumCodeUnite comes from SF_UnitesMesure, reached through Pieces in sReqJOIN.
            LCD.Add(new ChampsDBase { NomChamps = "sumCodeUnite", TypeChamps = "VARCHAR", NomColonne = "CodeUnite", TitreColonne = Traduction.sUnite });

            LCD.AddRange(TablesRENTAREL.ItemsOrder.GetListeChamps(new List<string> { "ioExpectedDelivery", "ioDateReceivedInFull", "ioUDFSimple1", "ioUDFSimple2", "ioUDFSimple3", "ioUDFSimple4" }));
            UpdateFieldsAffichableDansGrid();

            List<ChampsDBase> reLiChamps = new List<ChampsDBase>();
            // iQtyReceived is 0 when nothing is received, 1 while some quantity remains (4 in the
            // example) and 2 when none remains. With more received than ordered, no WHEN matches
            // and SQL yields NULL. Both {0} slots repeat the quantity-to-receive expression.
            reLiChamps.Add(new ChampsDBase { NomChamps = string.Format("(CASE WHEN ioQtyReceived = 0 THEN 0 WHEN {0} > 0 THEN 1 WHEN {0} = 0 THEN 2 END)", cdQtyToReceive.NomChamps), TypeChamps = "INT", NomColonne = "iQtyReceived" });
            // iQtyShipped is 0 for nothing shipped, 1 for a partial shipment and 2 when shipped
            // equals ordered. It is NULL when shipped exceeds ordered.
            reLiChamps.Add(new ChampsDBase { NomChamps = "(CASE WHEN ioQtyShipped = 0 THEN 0 WHEN (ioQtyShipped > 0 AND ioQtyShipped < ioQtyOrdered) THEN 1 WHEN ioQtyShipped = ioQtyOrdered THEN 2 END)", TypeChamps = "INT", NomColonne = "iQtyShipped" });
            foreach (ChampsDBase cdVB in reLiChamps) cdVB.IsAffichableDansGrid = false;
            LCD.AddRange(reLiChamps);
                        
            // Objet any, requete any et autres config passe aux AnyAdapter
            TypeObjet = typeof(ItemsOrder);
            sChampsLienNoSeqParent = "ioNoOrders";
            table = "ItemsOrder";
            // The LEFT JOINs keep items whose part or unit is missing.
            sReqJOIN = "LEFT JOIN Pieces ON ioNoPieces = piNoSeq LEFT JOIN SF_UnitesMesure ON sumNoSeq = piNoSF_UnitesMesure";
            sReqOrderBy = "";
            sReqWHEREParDefaut = "";
            ShowSearchPanelOnFirstLoad = false;
            ShowGroupingPanelOnFirstLoad = false;
            
            // Visionneuse d'enregistrements
            PrintTitle = Traduction.sItemsDeLaCommande;

            // Autre config
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_Commandes;
        }
    }
}
