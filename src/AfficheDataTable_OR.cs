/*
 * Configures the inherited AfficheDataTable for orders when it is constructed. UpdateData fills
 * LCD with order fields, computed status labels and cost totals, then sets the table, supplier
 * joins, sort, report and access level. Every total is a correlated subquery that sums the order's
 * ItemsOrder lines matched on ioNoOrders = orNoSeq. Text status columns are shown. Integer status
 * codes, untaxed and taxed money totals, and supplier contact fields are appended hidden. The
 * DBaseRENTAREL flags read during construction decide which taxes enter the taxed totals.
 */
using System.Collections.Generic;
using System.Windows;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_OR:AfficheDataTable
    {
        #region Constructeur
        public AfficheDataTable_OR()
        {
            //Initialisation des variables
            UpdateData();
        }
        #endregion

        #region Procédures relatives à la base de données 

        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModOR();
            // Per-order sums over the item lines; an order with no lines makes each SUM NULL,
            // which the COALESCE in the status labels below catches.
            string totQteEnvId = "(SELECT SUM(ioQtyShipped) FROM ItemsOrder WHERE ioNoOrders = orNoSeq)";
            string totQteCommandeId = "(SELECT SUM(ioQtyOrdered) FROM ItemsOrder WHERE ioNoOrders = orNoSeq)";
            string totQteRecueId = "(SELECT SUM(ioQtyReceived) FROM ItemsOrder WHERE ioNoOrders = orNoSeq)";
            string totQteRetournéeId = "(SELECT SUM(ioQtyReturned) FROM ItemsOrder WHERE ioNoOrders = orNoSeq)";
            // Ordered value less returned value, per line then summed: 10 ordered and 2 returned
            // at 5 each give 50 - 10 = 40.
            string totCoutItCommandeSsRetId = "(SELECT SUM(((ioQtyOrdered * ioUnitCost) - (ioQtyReturned * ioUnitCost))) FROM ItemsOrder WHERE ioNoOrders = orNoSeq)";

            LCD.AddRange(TablesRENTAREL.Orders.GetListeChamps(new List<string> { "orNoSeq", "orDateCreated", "orDefaultPO" }));
            // Reception label: orStatus 0 gives sEn_attente. Otherwise nothing received gives
            // sCommandee, received equal to ordered gives sRecue, and ordered above received gives
            // sRecuePartiellement. With no lines the sums are NULL, no WHEN matches and COALESCE
            // falls back to sLaCommandeEstVide, as it also does when received exceeds ordered.
            // Each translated text goes through MethodesExtension.CheckApos before being placed
            // between single quotes.
            LCD.Add(new ChampsDBase()
            {
                NomChamps =
                string.Format
                (
                    "(CASE orStatus WHEN 0 THEN '{0}' ELSE COALESCE((CASE WHEN {1} = 0 THEN '{2}' WHEN {3} = {1} THEN '{4}' WHEN {3} > {1} THEN '{5}' END), '{6}') END)",
                    MethodesExtension.CheckApos(Traduction.sEn_attente),
                    totQteRecueId, MethodesExtension.CheckApos(Traduction.sCommandee),
                    totQteCommandeId, MethodesExtension.CheckApos(Traduction.sRecue),
                    MethodesExtension.CheckApos(Traduction.sRecuePartiellement),
                    MethodesExtension.CheckApos(Traduction.sLaCommandeEstVide)
                 ),
                TypeChamps = "VARCHAR",
                NomColonne = "ReceptionStatus",
                TitreColonne = Traduction.sEtatDeReception,
                CustomStyle = "styCustGridColumn_OR_ColReceptionStatus"
            });
            // Same shape as the reception label, comparing shipped totals with ordered totals and
            // using sEnvoyee and sEnvoiPartiel.
            LCD.Add(new ChampsDBase()
            {
                NomChamps =
                string.Format
                (
                    "(CASE orStatus WHEN 0 THEN '{0}' ELSE COALESCE((CASE WHEN {1} = 0 THEN '{2}' WHEN {3} = {1} THEN '{4}' WHEN {3} > {1} THEN '{5}' END), '{6}') END)",
                    MethodesExtension.CheckApos(Traduction.sEn_attente),
                    totQteEnvId, MethodesExtension.CheckApos(Traduction.sCommandee),
                    totQteCommandeId, MethodesExtension.CheckApos(Traduction.sEnvoyee),
                    MethodesExtension.CheckApos(Traduction.sEnvoiPartiel),
                    MethodesExtension.CheckApos(Traduction.sLaCommandeEstVide)
                ),
                TypeChamps = "VARCHAR",
                NomColonne = "ShipmentStatus",
                TitreColonne = Traduction.sEtatDEnvoi,
                CustomStyle = "styCustGridColumn_OR_ColShipmentStatus"
            });
            LCD.AddRange(TablesRENTAREL.Orders.GetListeChamps(new List<string> { "orDateOrdered" }));
            LCD.Add(App.cdsFournisseurAvecType);
            LCD.Add
            (
                new ChampsDBase()
                {
                    NomChamps = totCoutItCommandeSsRetId,
                    TypeChamps = "NUMERIC(18,4)",
                    NomColonne = "TotalCost",
                    Mask = "c",
                    TitreColonne = MethodesExtension.CheckApos(Traduction.sCoutTotal)
                }
            );
            LCD.AddRange(TablesRENTAREL.Orders.GetListeChamps(new List<string> { "orExpectedDelivery", "orDateReceivedInFull" }));
            LCD.AddRange(TablesRENTAREL.Orders.GetListeChamps(new List<string> { "orReference", "orUDFSimple1", "orUDFSimple2", "orUDFSimple3", "orUDFSimple4", "orNote" }));

            // Called once the visible columns are in LCD and before any hidden field is added; the
            // hidden fields below are flagged non-displayable by hand instead.
            UpdateFieldsAffichableDansGrid();

            List<ChampsDBase> champsCaches = new List<ChampsDBase>();
            // Integer twin of the reception label: 0 when orStatus is 0, 1 nothing received, 2
            // partly received, 3 fully received. Ordered 10 and received 4 gives 2. With no ELSE
            // or COALESCE it stays NULL for an order without lines or when received exceeds
            // ordered.
            champsCaches.Add
            (
                new ChampsDBase()
                {
                    NomChamps =
                        string.Format
                        (
                            "(CASE orStatus WHEN 0 THEN 0 ELSE (CASE WHEN {0} = 0 THEN 1 WHEN {1} = {0} THEN 3 WHEN {1} > {0} THEN 2 END) END)",
                            totQteRecueId, totQteCommandeId
                        ),
                    TypeChamps = "INT",
                    NomColonne = "iReceptionStatus"
                }
            );
            // Same codes for shipping, comparing shipped totals with ordered totals.
            champsCaches.Add
            (
                new ChampsDBase()
                {
                    NomChamps =
                        string.Format
                        (
                            "(CASE orStatus WHEN 0 THEN 0 ELSE (CASE WHEN {0} = 0 THEN 1 WHEN {1} = {0} THEN 3 WHEN {1} > {0} THEN 2 END) END)",
                            totQteEnvId, totQteCommandeId
                        ),
                    TypeChamps = "INT",
                    NomColonne = "iShipmentStatus"
                }
            );
            champsCaches.AddRange(TablesRENTAREL.Orders.GetListeChamps(new List<string> { "orNoFournisseurs" }));
            // Untaxed money totals, each multiplying a quantity by ioUnitCost on every line before
            // summing.
            champsCaches.Add
            (
                new ChampsDBase()
                {
                    NomChamps = "(SELECT SUM(ioQtyOrdered * ioUnitCost) FROM ItemsOrder WHERE ioNoOrders = orNoSeq)",
                    TypeChamps = "NUMERIC(18,4)",
                    Mask = "c",
                    NomColonne = "valCommandeAvantRetours",
                    TitreColonne = Traduction.sTotalDeLaCommandeAvantRetours
                }
            );
            champsCaches.Add
            (
                new ChampsDBase()
                {
                    NomChamps = "(SELECT SUM(ioQtyReceived * ioUnitCost) FROM ItemsOrder WHERE ioNoOrders = orNoSeq)",
                    TypeChamps = "NUMERIC(18,4)",
                    Mask = "c",
                    NomColonne = "valItemsRecus",
                    TitreColonne = Traduction.sTotalDesItemsRecusAvantRetours
                }
            );
            champsCaches.Add
            (
                new ChampsDBase()
                {
                    NomChamps = "(SELECT SUM(ioQtyReturned * ioUnitCost) FROM ItemsOrder WHERE ioNoOrders = orNoSeq)",
                    TypeChamps = "NUMERIC(18,4)",
                    Mask = "c",
                    NomColonne = "valRetours",
                    TitreColonne = Traduction.sTotalDesItemsRetournes
                }
            );
            // Ordered less returned, minus received less returned, reduces to ordered minus
            // received: 10 ordered, 6 received and 2 returned at 5 give (8 - 4) * 5 = 20.
            champsCaches.Add
            (
                new ChampsDBase()
                {
                    NomChamps = "(SELECT SUM(((ioQtyOrdered - ioQtyReturned) - (ioQtyReceived - ioQtyReturned)) * ioUnitCost) FROM ItemsOrder WHERE ioNoOrders = orNoSeq)",
                    TypeChamps = "NUMERIC(18,4)",
                    Mask = "c",
                    NomColonne = "valItemsARecevoir",
                    TitreColonne = Traduction.sTotalDesItemsARecevoir
                }
            );
            // Order value net of returns: (10 - 2) * 5 = 40 for the same line.
            champsCaches.Add
            (
                new ChampsDBase()
                {
                    NomChamps = "(SELECT SUM((ioQtyOrdered - ioQtyReturned) * ioUnitCost) FROM ItemsOrder WHERE ioNoOrders = orNoSeq)",
                    TypeChamps = "NUMERIC(18,4)",
                    Mask = "c",
                    NomColonne = "valFinaleCommande",
                    TitreColonne = Traduction.sTotalDeLaCommande
                }
            );
            string expression = "", montant;
            // Index order matters: 0 before returns, 1 received, 2 returned, 3 still to receive, 4
            // net of returns, matching the AvTx columns added below by index.
            string[] expressionsBase = new string[] { "(ioQtyOrdered * ioUnitCost)", "(ioQtyReceived * ioUnitCost)", "(ioQtyReturned * ioUnitCost)", "(((ioQtyOrdered - ioQtyReturned) - (ioQtyReceived - ioQtyReturned)) * ioUnitCost)", "((ioQtyOrdered * ioUnitCost) - (ioQtyReturned * ioUnitCost))" };
            string[] expressionsAvecTaxes = new string[5];
            // Wraps each base amount so that every line adds its own tax. A line flagged for a tax
            // adds the amount times the rate read from ReglesCompil, cast to NUMERIC(18,4), and an
            // unflagged line adds 0. For example, amount 100 with rates 0.05 and 0.10 and both
            // taxes enabled gives 100 + 5 + 10 = 115.
            for (int i = 0; i < 5; i++)
            {
                montant = expressionsBase[i];
                string taxe1 = "(CASE ioTaxe1Applicable WHEN 1 THEN CAST((" + montant + " * (SELECT rcTauxTaxe1 FROM ReglesCompil)) AS NUMERIC(18,4)) ELSE 0 END)";
                string taxe2 = "(CASE ioTaxe2Applicable WHEN 1 THEN CAST((" + montant + " * (SELECT rcTauxTaxe2 FROM ReglesCompil)) AS NUMERIC(18,4)) ELSE 0 END)";

                // The DBaseRENTAREL flags decide which tax terms appear at all; the strings are
                // built here, so a flag change shows only in grids constructed afterwards.
                if (DBaseRENTAREL.taxe1Applicable && !DBaseRENTAREL.taxe2Applicable)
                {
                    expression = "(" + montant + " + " + taxe1 + ")";
                }
                else if (!DBaseRENTAREL.taxe1Applicable && DBaseRENTAREL.taxe2Applicable)
                {
                    expression = "(" + montant + " + " + taxe2 + ")";
                }
                else if (DBaseRENTAREL.taxe1Applicable && DBaseRENTAREL.taxe2Applicable)
                {
                    expression = "(" + montant + " + " + taxe1 + " + " + taxe2 + ")";
                }
                else
                {
                    expression = "(" + montant + ")";//Si aucune taxe n'est applicable
                }
                // SUM over the wrapped per-line amount, correlated to the current order like the
                // untaxed totals.
                expression = "(SELECT SUM" + expression + " FROM ItemsOrder WHERE ioNoOrders = orNoSeq)";
                expressionsAvecTaxes[i] = expression;
            }

            // Taxed counterparts reuse the untaxed titles; only the AvTx suffix in NomColonne
            // tells them apart.
            champsCaches.Add
            (
                new ChampsDBase()
                {
                    NomChamps = expressionsAvecTaxes[0],
                    TypeChamps = "NUMERIC(18,4)",
                    Mask = "c",
                    NomColonne = "valCommandeAvantRetoursAvTx",
                    TitreColonne = Traduction.sTotalDeLaCommandeAvantRetours
                }
            );
            champsCaches.Add
            (
                new ChampsDBase()
                {
                    NomChamps = expressionsAvecTaxes[1],
                    TypeChamps = "NUMERIC(18,4)",
                    Mask = "c",
                    NomColonne = "valItemsRecusAvTx",
                    TitreColonne = Traduction.sTotalDesItemsRecusAvantRetours
                }
            );
            champsCaches.Add
            (
                new ChampsDBase()
                {
                    NomChamps = expressionsAvecTaxes[2],
                    TypeChamps = "NUMERIC(18,4)",
                    Mask = "c",
                    NomColonne = "valRetoursAvTx",
                    TitreColonne = Traduction.sTotalDesItemsRetournes
                }
            );
            champsCaches.Add
            (
                new ChampsDBase()
                {
                    NomChamps = expressionsAvecTaxes[3],
                    TypeChamps = "NUMERIC(18,4)",
                    Mask = "c",
                    NomColonne = "valItemsARecevoirAvTx",
                    TitreColonne = Traduction.sTotalDesItemsARecevoir
                }
            );
            champsCaches.Add
            (
                new ChampsDBase()
                {
                    NomChamps = expressionsAvecTaxes[4],
                    TypeChamps = "NUMERIC(18,4)",
                    Mask = "c",
                    NomColonne = "valFinaleCommandeAvTx",
                    TitreColonne = Traduction.sTotalDeLaCommande
                }
            );
            // Supplier details come through the Fournisseurs join and stay off the grid with the
            // other hidden fields.
            champsCaches.AddRange(TablesRENTAREL.Fournisseurs.GetListeChamps(new List<string> { "foNom", "foTel1", "foTel2", "foDescrTel1", "foDescrTel2", "foCourriel", "foContacter" }));

            foreach (ChampsDBase cd in champsCaches)
            {
                cd.IsAffichableDansGrid = false;
            }
            LCD.AddRange(champsCaches);


            TypeObjet = typeof(Orders);

            sChampsLienNoSeqParent = "";
            table = "Orders";


            // Fournisseurs is joined on the order's supplier key so the supplier columns resolve;
            // SF_CategorieFournisseur is joined on the supplier's foType.
            sReqJOIN = "LEFT JOIN Fournisseurs ON foNoSeq = orNoFournisseurs LEFT JOIN SF_CategorieFournisseur ON scfNoSeq = foType";

            sReqOrderBy = "orDateCreated DESC";

            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;

            PrintTitle = ZalteLinCommon.Traduction.sCommandes;
            // The report's selection field is orNoSeq, the only entry of the one-name list.
            AffRapport = new AfficheRapport_OR() { ChampItemsSelList = TablesRENTAREL.Orders.GetListeChamps(new List<string>() { "orNoSeq" })[0] };
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_Commandes;//Accord les droits de la configuration de la DBase à la page des commandes
        }
        #endregion
    }
}
