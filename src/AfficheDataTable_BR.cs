/*
 * Sets up the receipt slip grid over BonsReception: the key, date, reference, four simple UDF
 * fields and note, with no joins and the newest date first. It also sets a report whose selection
 * field is brNoSeq. Everything is set once, from the constructor, through UpdateData.
 */
using DevExpress.Xpf.Scheduler;
using System.Collections.Generic;
using System.Windows.Controls;

using ZalteLinCommon;
using MultiLang;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_BR : ZalteLinCommon.AfficheDataTable
    {
        public AfficheDataTable_BR()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModBR();
            // The edit window is told it was opened from c_dashbOrders.
            IDxwFenetreAjMod.ProvenanceAppel = ZalteLinCommon.Utility.FenetreDeProvenance.c_dashbOrders;
            LCD.AddRange(ZalteLinCommon.TablesRENTAREL.BonsReception.GetListeChamps(new List<string> { "brNoSeq" }));

            LCD.AddRange(ZalteLinCommon.TablesRENTAREL.BonsReception.GetListeChamps(new List<string> {  "brDate", "brReference",  "brUDFSimple1", "brUDFSimple2", "brUDFSimple3", "brUDFSimple4", "brNote" }));
            
            UpdateFieldsAffichableDansGrid();
            TypeObjet = typeof(ZalteLinCommon.BonsReception);

            sChampsLienNoSeqParent = "brNoOrders";            
            table = ZalteLinCommon.TablesRENTAREL.BonsReception.Nom;
            sReqJOIN = "";
            sReqOrderBy = "brDate DESC";
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            PrintTitle = ZalteLinCommon.Traduction.sBonsDeReception;

            AffRapport = new AfficheRapport_BR();
            // The report's selection field is the brNoSeq definition, taken as element 0 of the
            // list GetListeChamps returns for that single name.
            AffRapport.ChampItemsSelList = ZalteLinCommon.TablesRENTAREL.BonsReception.GetListeChamps(new List<string> { "brNoSeq" })[0];
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_Commandes;
            
        } 
    }
}
