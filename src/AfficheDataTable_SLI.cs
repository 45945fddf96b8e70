/*
 * Sets up a grid over SF_LocalisationsInv. The constructor runs UpdateData, which adds sliNoSeq,
 * sliDescription, sliBarcode and sliNote as the shown fields and runs
 * UpdateFieldsAffichableDansGrid. It then appends sliNoSeqParent as a hidden field and sets the
 * table, title, panels and access level for the base AfficheDataTable.
 */
using System.Collections.Generic;

using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_SLI : AfficheDataTable
    {
        public AfficheDataTable_SLI()
        {
            UpdateData();
        }

        #region Méthodes régulières
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModSLI();
            LCD.AddRange(TablesRENTAREL.SF_LocalisationsInv.GetListeChamps(new List<string>() { "sliNoSeq"
                                                                                        , "sliDescription"
                                                                                        , "sliBarcode"
                                                                                        , "sliNote"
                                                                                        }));

            UpdateFieldsAffichableDansGrid();

            #region Champs cachés
            //On met les champs importants en caché et on les ajoute à la dernière minute

            List<ChampsDBase> lcdHIDDEN = new List<ChampsDBase>();
            // sliNoSeqParent joins LCD only after UpdateFieldsAffichableDansGrid and with
            // IsAffichableDansGrid set to false, so it is carried in the field list but never
            // shown as a column.
            lcdHIDDEN.AddRange(TablesRENTAREL.SF_LocalisationsInv.GetListeChamps(new List<string>() { "sliNoSeqParent"
                                                                            }));

            foreach (ChampsDBase cd in lcdHIDDEN)
                cd.IsAffichableDansGrid = false;

            LCD.AddRange(lcdHIDDEN);
            #endregion

            #region Paramètres propres à la grille en cours
            TypeObjet = typeof(SF_LocalisationsInv);
            // sChampsLienNoSeqParent stays empty even though the table has sliNoSeqParent, so the
            // grid is not filtered by a parent.
            sChampsLienNoSeqParent = "";
            table = "SF_LocalisationsInv";
            sReqJOIN = "";
            PrintTitle = Traduction.sLocalisationInventaire;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
            #endregion
        }
        #endregion
    }
}
