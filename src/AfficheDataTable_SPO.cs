/*
 * Sets up a grid over SF_Poste. The constructor runs UpdateData, which assigns the add/modify
 * window, adds spoNoSeq and spoDescription to LCD and runs UpdateFieldsAffichableDansGrid. It then
 * sets the table, print title, panel defaults and access level that the base AfficheDataTable
 * relies on.
 */
using System.Collections.Generic;

using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_SPO : AfficheDataTable
    {
        public AfficheDataTable_SPO()
        {
            UpdateData();
        }

        #region Méthodes régulières
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModSPO();
            LCD.AddRange(TablesRENTAREL.SF_Poste.GetListeChamps(new List<string>() { "spoNoSeq"
                                                                                                            , "spoDescription"
                                                                                                            }));

            UpdateFieldsAffichableDansGrid();

            #region Paramètres propres à la grille en cours
            TypeObjet = typeof(SF_Poste);
            // An empty parent link and an empty join string keep the query on SF_Poste alone.
            sChampsLienNoSeqParent = "";
            table = "SF_Poste";
            sReqJOIN = "";
            PrintTitle = Traduction.sPostes;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
            #endregion
        }
        #endregion
    }
}
