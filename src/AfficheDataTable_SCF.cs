/*
 * Sets up a grid over SF_CategorieFournisseur. The constructor runs UpdateData, which chooses the
 * add/modify window and adds scfNoSeq and scfDescription to LCD. It then sets the table, title,
 * search and grouping panel defaults and access level that the base AfficheDataTable reads.
 */
using System.Collections.Generic;

using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_SCF : AfficheDataTable
    {
        public AfficheDataTable_SCF()
        {
            UpdateData();
        }

        #region Méthodes régulières
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModSCF();
            LCD.AddRange(TablesRENTAREL.SF_CategorieFournisseur.GetListeChamps(new List<string>() { "scfNoSeq"
                                                                                                            , "scfDescription"
                                                                                                            }));

            UpdateFieldsAffichableDansGrid();

            #region Paramètres propres à la grille en cours
            TypeObjet = typeof(SF_CategorieFournisseur);
            // The empty parent link and empty sReqJOIN leave the query on SF_CategorieFournisseur
            // alone.
            sChampsLienNoSeqParent = "";
            table = "SF_CategorieFournisseur";
            sReqJOIN = "";
            PrintTitle = Traduction.sCategoriesFournisseur;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
            #endregion
        }
        #endregion
    }
}
