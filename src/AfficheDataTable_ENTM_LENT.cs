/*
 * Defines the grid of master maintenance entries belonging to one maintenance list. Rows are read
 * from the detail table TAM_ListesEntDetail, tied to the parent list by lentdNoListesEntretien,
 * and joined to TAM_EntretiensMaitre for the description, frequency and reminder. It also sets up
 * a selection window so master entries can be picked and inserted as new detail rows.
 */
using System.Collections.Generic;
using System.Windows;
using ZalteLinCommon;
using static ZalteLinCommon.Utility;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_ENTM_LENT : AfficheDataTable
    {
        public AfficheDataTable_ENTM_LENT() : base() 
        {
            UpdateData();
        }
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModENTM();
            IDxwFenetreSelList = new dxwSelListSV();

            LCD.AddRange(TablesRENTAREL.TAM_ListesEntDetail.GetListeChamps(new List<string> { "lentdNoSeq" }));
            LCD.AddRange(TablesRENTAREL.TAM_EntretiensMaitre.GetListeChamps(new List<string> { "entmDescr", }));
            LCD.Add(App.cdsFrequenceENTGeneral);
            LCD.Add(App.cdsRappAvantDuFreqENTGeneral);

            UpdateFieldsAffichableDansGrid();

            // Objet any, requete any et autres config passe aux AnyAdapter
            TypeObjet = typeof(TAM_EntretiensMaitre);
            sChampsLienNoSeqParent = "lentdNoListesEntretien";
            table = "TAM_ListesEntDetail"; ;
            sReqJOIN = "JOIN TAM_EntretiensMaitre ON lentdNoEntretiensMaitre = entmNoSeq";
            sReqGroupBy = "";
            sReqOrderBy = "";
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;

            // Visionneuse d'enregistrements
            PrintTitle = Traduction.sEntretiens;

            // Autre config
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ListesDEntretiens;

            // IDxwFenetreSelList is assigned above, so this block runs on each construction.
            if (IDxwFenetreSelList != null)
            {
                typeObjetAAjouterSiModeSelList = typeof(TAM_EntretiensMaitre);
                allowDoublonSiModeSelList = false;
                // Each pair maps a column of the inserted detail row to a SELECT value. The list
                // link takes the [NoSeqParent] token, and the master link takes the chosen
                // entmNoSeq. allowDoublonSiModeSelList is false for this selection.
                listCorrespSiModeSelList.Add(new ChampsCorrespINSERTINTO_SELECT() { ChampsINSERTINTO = "lentdNoListesEntretien", ChampsSELECT = "[NoSeqParent]" });
                listCorrespSiModeSelList.Add(new ChampsCorrespINSERTINTO_SELECT() { ChampsINSERTINTO = "lentdNoEntretiensMaitre", ChampsSELECT = "entmNoSeq" });
            }
        }
    }
}
