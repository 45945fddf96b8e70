/*
 * Sets up a grid over SF_EtatProv. UpdateData, called from the constructor, assigns the add/modify
 * window, loads sepNoSeq and sepDescription into LCD and runs UpdateFieldsAffichableDansGrid. It
 * finishes with the table, print title, panel defaults and access level the base AfficheDataTable
 * uses.
 */
using System.Collections.Generic;

using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_SEP : AfficheDataTable
    {
        public AfficheDataTable_SEP()
        {
            UpdateData();
        }

        #region Méthodes régulières
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModSEP();
            LCD.AddRange(TablesRENTAREL.SF_EtatProv.GetListeChamps(new List<string>() { "sepNoSeq"
                                                                                                , "sepDescription"
                                                                                                }));

            UpdateFieldsAffichableDansGrid();

            #region Paramètres propres à la grille en cours
            TypeObjet = typeof(SF_EtatProv);
            // Both strings are empty, so there is no parent filter and no joined table.
            sChampsLienNoSeqParent = "";
            table = "SF_EtatProv";
            sReqJOIN = "";
            PrintTitle = Traduction.sEtatsProvinces;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
            #endregion
        }
        #endregion
    }
}
