/*
 * Sets up the return slip grid over BonsRetour: the key, date, reference, four simple UDF fields
 * and note, with no joins and the newest date first. It also sets a report whose selection field
 * is bretNoSeq. Everything is set once, from the constructor, through UpdateData.
 */
using DevExpress.Xpf.Scheduler;
using System.Collections.Generic;
using System.Windows.Controls;

using ZalteLinCommon;
using MultiLang;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_BRET : ZalteLinCommon.AfficheDataTable
    {
        public AfficheDataTable_BRET()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModBRET();
            // The edit window is told it was opened from c_dashbInvent.
            IDxwFenetreAjMod.ProvenanceAppel = ZalteLinCommon.Utility.FenetreDeProvenance.c_dashbInvent;
            LCD.AddRange(ZalteLinCommon.TablesRENTAREL.BonsRetour.GetListeChamps(new List<string> { "bretNoSeq" }));

            LCD.AddRange(ZalteLinCommon.TablesRENTAREL.BonsRetour.GetListeChamps(new List<string> {  "bretDate", "bretReference",  "bretUDFSimple1", "bretUDFSimple2", "bretUDFSimple3", "bretUDFSimple4", "bretNote" }));
            
            UpdateFieldsAffichableDansGrid();
            TypeObjet = typeof(ZalteLinCommon.BonsRetour);

            sChampsLienNoSeqParent = "bretNoOrders";            
            table = ZalteLinCommon.TablesRENTAREL.BonsRetour.Nom;
            sReqJOIN = "";
            // Sorts by the column name held in the bretDate member rather than by a literal,
            // newest first.
            sReqOrderBy = ZalteLinCommon.TablesRENTAREL.BonsRetour.bretDate + " DESC";
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            PrintTitle = ZalteLinCommon.Traduction.sBonsDeRetour;

            AffRapport = new AfficheRapport_BRET();
            // The report's selection field is element 0 of the one-name list, which is the
            // bretNoSeq definition.
            AffRapport.ChampItemsSelList = ZalteLinCommon.TablesRENTAREL.BonsRetour.GetListeChamps(new List<string> { "bretNoSeq" })[0];
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_Commandes;
            
        } 
    }
}
