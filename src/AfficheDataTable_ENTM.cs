/*
 * Defines the grid for master maintenance entries. UpdateData lists the key and description from
 * TAM_EntretiensMaitre plus the shared frequency and reminder columns, then points the grid at
 * that table with no parent link and no join. The grid therefore shows every master entry on its
 * own, with the search panel open at first load.
 */
using System.Collections.Generic;
using System.Windows;
using ZalteLinCommon;
using static ZalteLinCommon.Utility;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_ENTM : AfficheDataTable
    {
        public AfficheDataTable_ENTM() : base() 
        {
            UpdateData();
        }
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModENTM();            

            LCD.AddRange(TablesRENTAREL.TAM_EntretiensMaitre.GetListeChamps(new List<string> { "entmNoSeq","entmDescr", }));
            LCD.Add(App.cdsFrequenceENTGeneral);
            LCD.Add(App.cdsRappAvantDuFreqENTGeneral);
            
            UpdateFieldsAffichableDansGrid();

            // Objet any, requete any et autres config passe aux AnyAdapter
            TypeObjet = typeof(TAM_EntretiensMaitre);
            sChampsLienNoSeqParent = "";
            table = "TAM_EntretiensMaitre"; ;
            sReqJOIN = "";
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;

            // Visionneuse d'enregistrements
            PrintTitle = Traduction.sEntretiensMaitre;

            // Autre config
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_EntretiensMaitre;
        }
    }
}
