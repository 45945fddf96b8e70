/*
 * Sets up a grid over TAM_EntretiensMaitre. UpdateData, run by the constructor, adds entmNoSeq and
 * entmDescr, then two ChampsDBase objects held on App. It then calls
 * UpdateFieldsAffichableDansGrid and sets the table, title, panels and the
 * NACONFIG_EntretiensMaitre access level.
 */
using System.Collections.Generic;

using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_SelList_ENTM : AfficheDataTable
    {
        public AfficheDataTable_SelList_ENTM()
        {
            UpdateData();
        }

        #region Méthodes régulières
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModENTM();
            LCD.AddRange(TablesRENTAREL.TAM_EntretiensMaitre.GetListeChamps(new List<string>() { "entmNoSeq"
                                                                            , "entmDescr"
                                                                        }));

            // These are the App-level ChampsDBase objects themselves, not copies. Any change made
            // to them through LCD also affects every other place that uses App's instances.
            LCD.Add(App.cdsFrequenceENTGeneral);
            LCD.Add(App.cdsRappAvantDuFreqENTGeneral);

            UpdateFieldsAffichableDansGrid();

            #region Paramètres propres à la grille en cours
            TypeObjet = typeof(TAM_EntretiensMaitre);
            sChampsLienNoSeqParent = "";
            table = "TAM_EntretiensMaitre";
            sReqJOIN = "";
            PrintTitle = Traduction.sEntretiensMaitre;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_EntretiensMaitre;
            #endregion
        }
        #endregion
    }
}
