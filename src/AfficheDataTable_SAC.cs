using System.Collections.Generic;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Grid of the asset condition codes, a simple pick list with no joins.
    /// </summary>
    public class AfficheDataTable_SAC : AfficheDataTable
    {
        public AfficheDataTable_SAC()
        {
            UpdateData();
        }

        #region Fonctions
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModSAC();
            // Ajouter les champ obligatoire au LCD -------------------------------------------------------
            LCD.AddRange(TablesRENTAREL.TAM_SF_AssetCondition.GetListeChamps(new List<string>() { "sacNoSeq", "sacDescription" }));
            // Only key and description, so every field added above is shown.
            UpdateFieldsAffichableDansGrid();
            // --------------------------------------------------------------------------------------------
            TypeObjet = typeof(TAM_SF_AssetCondition);
            sChampsLienNoSeqParent = "";
            table = "TAM_SF_AssetCondition";
            sReqJOIN = "";
            PrintTitle = Traduction.sCondition;
            // Les deux SET suivant doivent aller après le "UpdateData()", car cest eux qui influence leur valeurs par défaut respective.
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false; // C'est la coche de set qui conditionne l'affichage de la genre "fieldfilter"
            //---------------------------------------------------------------------------------------------
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
        }
        #endregion
    }
}
