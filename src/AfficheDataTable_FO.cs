/*
 * Defines the supplier grid. UpdateData lists supplier fields, two computed phone columns and,
 * after UpdateFieldsAffichableDansGrid, the address fields. It then reads Fournisseurs with its
 * category joined and uses TIE_FO as the record viewer.
 */
using System.Collections.Generic;
using System.Windows;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_FO : AfficheDataTable
    {
        public AfficheDataTable_FO() : base() 
        {
            UpdateData();
        }
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModFO();

            LCD.AddRange(TablesRENTAREL.Fournisseurs.GetListeChamps(new List<string> { "foNoSeq", "foNom" }));

            ChampsDBase cdTel1 = new ChampsDBase();
            // SQL concatenation with ||: a description Office and number 123 give 'Office : 123'.
            // An empty or NULL description fails the <> test, so only the number is shown.
            cdTel1.NomChamps = "(CASE WHEN foDescrTel1 <> '' THEN foDescrTel1 || ' : ' || foTel1 ELSE foTel1 END)";
            cdTel1.TypeChamps = "VARCHAR";
            cdTel1.NomColonne = "TEL1";
            cdTel1.TitreColonne = Traduction.sTelephone1;
            LCD.Add(cdTel1);

            ChampsDBase cdTel2 = new ChampsDBase();
            cdTel2.NomChamps = "(CASE WHEN foDescrTel2 <> '' THEN foDescrTel2 || ' : ' || foTel2 ELSE foTel2 END)";
            cdTel2.TypeChamps = "VARCHAR";
            cdTel2.NomColonne = "TEL2";
            cdTel2.TitreColonne = Traduction.sTelephone2;
            LCD.Add(cdTel2);

            LCD.AddRange(TablesRENTAREL.Fournisseurs.GetListeChamps(new List<string> { "foFax", "foCourriel", "foNoCompte", "foNote" }));
            UpdateFieldsAffichableDansGrid();

            LCD.AddRange(TablesRENTAREL.Fournisseurs.GetListeChamps(new List<string> { "foAdresse1", "foVille", "foProvEtat", "foPays", "foCodePostal", "foCreatedWith" }));

            // TIE
            TIE_Type = typeof(TIE_FO);
            TypeObjet = typeof(Fournisseurs);
            sChampsLienNoSeqParent = "";
            table = "Fournisseurs";
            // The LEFT JOIN keeps suppliers whose foType matches no category.
            sReqJOIN = "LEFT JOIN SF_CategorieFournisseur ON scfNoSeq = foType";
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            PrintTitle = Traduction.sFournisseurs;

            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_Fournisseurs;
        }
    }
}
