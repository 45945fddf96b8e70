/*
 * Sets up a grid over the TAM_SF_AssetLoanAgr table. The constructor runs UpdateData, which picks
 * the add/modify window and adds the salaNoSeq, salaDescription and salaTexte fields to LCD. It
 * then calls UpdateFieldsAffichableDansGrid and sets the table, title, panel defaults and access
 * level that the base AfficheDataTable reads.
 */
using System.Collections.Generic;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_SALA: AfficheDataTable
    {
        public AfficheDataTable_SALA()
        {
            UpdateData();
        }

        #region Méthodes régulières
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModSALA();
            LCD.AddRange(TablesRENTAREL.TAM_SF_AssetLoanAgr.GetListeChamps(new List<string>() { "salaNoSeq" 
                                                                                            , "salaDescription"
                                                                                            , "salaTexte"
                                                                                            }));
                      
            UpdateFieldsAffichableDansGrid();

            #region Paramètres propres à la grille en cours
            TypeObjet = typeof(TAM_SF_AssetLoanAgr);
            // The parent link and sReqJOIN are empty, so this grid reads TAM_SF_AssetLoanAgr on
            // its own, with no parent record and no joined tables.
            sChampsLienNoSeqParent = "";
            table = "TAM_SF_AssetLoanAgr";
            sReqJOIN = "";
            PrintTitle = Traduction.sEtat;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
            #endregion
        }
        #endregion
    }
}
