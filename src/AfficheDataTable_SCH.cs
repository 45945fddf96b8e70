using System.Collections.Generic;
using System.Windows.Media;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Grid of the job sites, with sites that hold overdue assets shown in red.
    /// </summary>
    public class AfficheDataTable_SCH : AfficheDataTable
    {
        public AfficheDataTable_SCH()
        {
            UpdateData();
        }

        #region Fonctions
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModSCH();
            // Ajouter les champ obligatoire au LCD -------------------------------------------------------
            LCD.AddRange(TablesRENTAREL.SF_Chantiers.GetListeChamps(new List<string>() { "schNoSeq", "schBarcode", "schDescription", "schNote" }));
            UpdateFieldsAffichableDansGrid();
            // Ajouter les champs de sélections et définir à "False" l'affichage dans le grid ------------
            List<ChampsDBase> listChampsDeSelec = new List<ChampsDBase>();
            listChampsDeSelec.AddRange(TablesRENTAREL.SF_Chantiers.GetListeChamps(new List<string>() { "schInactif", "schNoSeqParent" }));
            // Adds up asset keys only to test that at least one asset on the site is past its
            // return date; keys are taken to be above zero. With no overdue asset the sum is NULL
            // and the result is 0.
            listChampsDeSelec.Add(new ChampsDBase { NomChamps = "(CASE WHEN (SELECT SUM(assNoSeq) FROM TAM_Assets WHERE assDueReturnDate < CAST('NOW' AS Date) AND assNoSF_Chantiers = schNoSeq) > 0 THEN 1 ELSE 0 END)", NomColonne = "IsAssetsDueOnJobSite", TypeChamps = "SMALLINT"});
            listChampsDeSelec.Add(App.cdsBarcodeEtChantier);
            // Inactive flag, parent link and barcode label are kept for filtering and lookups but
            // hidden.
            foreach (ChampsDBase cdb in listChampsDeSelec) cdb.IsAffichableDansGrid = false;
            LCD.AddRange(listChampsDeSelec);
            // --------------------------------------------------------------------------------------------
            TIE_Type = typeof(TIE_SCH);
            // --------------------------------------------------------------------------------------------
            TypeObjet = typeof(SF_Chantiers);
            sChampsLienNoSeqParent = "";
            table = "SF_Chantiers";
            sReqJOIN = "";
            PrintTitle = Traduction.sChantiers;
            // Les deux SET suivant doivent aller après le "UpdateData()", car cest eux qui influence leur valeurs par défaut respective.
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false; // C'est la coche de set qui conditionne l'affichage de la genre "fieldfilter"
            //---------------------------------------------------------------------------------------------
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
            // Set couleur de ligne ----------------------------------------------------------------------
            List<RowStyleSetter> listSetterStyle = new List<RowStyleSetter>();
            // Reads the hidden IsAssetsDueOnJobSite flag; it must keep the same name as the column
            // above.
            listSetterStyle.Add(new RowStyleSetter { BindingPath = "Row.IsAssetsDueOnJobSite", ValueTrig = 1, RowColor = Brushes.Tomato }); // couleur de la ligne quand "IsAssetsDueOnJobSite" à "1", Tomato
            RowStyle = GenereRowStyle(listSetterStyle);
            //---------------------------------------------------------------------------------------------
        }
        #endregion
    }
}
