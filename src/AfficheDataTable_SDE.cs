/*
 * Sets up a grid over SF_Departement. The constructor calls UpdateData, which assigns the
 * add/modify window, puts sdeNoSeq and sdeDescription into LCD and runs
 * UpdateFieldsAffichableDansGrid. It then sets the table name, print title, panel defaults and
 * access level for the base AfficheDataTable.
 */
using System.Collections.Generic;

using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_SDE : AfficheDataTable
    {
        public AfficheDataTable_SDE()
        {
            UpdateData();
        }

        #region Méthodes régulières
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModSDE();
            LCD.AddRange(TablesRENTAREL.SF_Departement.GetListeChamps(new List<string>() { "sdeNoSeq"
                                                                                                , "sdeDescription"
                                                                                                }));

            UpdateFieldsAffichableDansGrid();

            #region Paramètres propres à la grille en cours
            TypeObjet = typeof(SF_Departement);
            // No parent link and no joins: only SF_Departement is read.
            sChampsLienNoSeqParent = "";
            table = "SF_Departement";
            sReqJOIN = "";
            PrintTitle = Traduction.sDepartements;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
            #endregion
        }
        #endregion
    }
}
