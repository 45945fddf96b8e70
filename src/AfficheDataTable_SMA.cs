/*
 * Sets up a grid over SF_Manufacturier. UpdateData, run by the constructor, adds smaNoSeq and
 * smaDescription and runs UpdateFieldsAffichableDansGrid. It then appends smaCreatedWith as a
 * hidden field and sets the table, title, panels and access level that the base AfficheDataTable
 * reads.
 */
using System.Collections.Generic;

using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_SMA : AfficheDataTable
    {
        public AfficheDataTable_SMA()
        {
            UpdateData();
        }

        #region Méthodes régulières
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModSMA();
            LCD.AddRange(TablesRENTAREL.SF_Manufacturier.GetListeChamps(new List<string>() { "smaNoSeq"
                                                                                        , "smaDescription"
                                                                                        }));

            UpdateFieldsAffichableDansGrid();
            #region Champs cachés
            //On met les champs importants en caché et on les ajoute à la dernière minute

            List<ChampsDBase> lcdHIDDEN = new List<ChampsDBase>(TablesRENTAREL.SF_Manufacturier.GetListeChamps(new List<string>(){"smaCreatedWith"
                                                                                                                }));

            // smaCreatedWith is read straight into lcdHIDDEN, marked not displayable and appended
            // after UpdateFieldsAffichableDansGrid has run. It is in LCD but not shown in the
            // grid.
            foreach (ChampsDBase cd in lcdHIDDEN)
                cd.IsAffichableDansGrid = false;

            LCD.AddRange(lcdHIDDEN);
            #endregion

            #region Paramètres propres à la grille en cours
            TypeObjet = typeof(SF_Manufacturier);
            sChampsLienNoSeqParent = "";
            // No JOIN or parent link is set, so only SF_Manufacturier is read.
            table = "SF_Manufacturier";
            sReqJOIN = "";
            PrintTitle = Traduction.sManufacturiers;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
            #endregion
        }
        #endregion
    }
}
