/*
 * Sets up a grid over TAM_SF_AssetType. UpdateData, run by the constructor, adds satNoSeq and
 * satDescription and runs UpdateFieldsAffichableDansGrid on them. It then appends satNoSeqParent
 * marked as not displayable and sets the table, title, panels and access level for the base class.
 */
using System.Collections.Generic;

using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_SAT : AfficheDataTable
    {
        public AfficheDataTable_SAT()
        {
            UpdateData();
        }

        #region Méthodes régulières
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModSAT();
            LCD.AddRange(TablesRENTAREL.TAM_SF_AssetType.GetListeChamps(new List<string>() { "satNoSeq"
                                                                            , "satDescription"
                                                                            }));

            UpdateFieldsAffichableDansGrid();

            #region Champs cachés
            //On met les champs importants en caché et on les ajoute à la dernière minute

            List<ChampsDBase> lcdHIDDEN = new List<ChampsDBase>();
            // satNoSeqParent is added only after UpdateFieldsAffichableDansGrid has run, and its
            // IsAffichableDansGrid is forced to false. It therefore stays in LCD without becoming
            // a visible grid column.
            lcdHIDDEN.AddRange(TablesRENTAREL.TAM_SF_AssetType.GetListeChamps(new List<string>() { "satNoSeqParent"
                                                                                    }));

            foreach (ChampsDBase cd in lcdHIDDEN)
                cd.IsAffichableDansGrid = false;

            LCD.AddRange(lcdHIDDEN);
            #endregion

            #region Paramètres propres à la grille en cours
            TypeObjet = typeof(TAM_SF_AssetType);
            // No parent link and no JOIN are set: the grid reads TAM_SF_AssetType alone.
            sChampsLienNoSeqParent = "";
            table = "TAM_SF_AssetType";
            sReqJOIN = "";
            PrintTitle = Traduction.sTypeDArticle;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
            #endregion
        }
        #endregion
    }
}
