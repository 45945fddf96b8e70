/*
 * Lists suppliers with their category, phone numbers, fax, e-mail, contact and address, sorted by
 * name. The constructor runs UpdateData, which fills the inherited column list, the sort, the base
 * table with a category join, and the print settings. The address, account and note columns stay
 * in the column list but are hidden in the printed report.
 */
using System.Collections.Generic;
using System.Windows;
using DevExpress.XtraReports.UI;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Permet l'affichage du rapport dans une autre classe indépendante
    /// Contient toutes les variables globales privées nécessaires pour le rapport
    /// </summary>
    public class AfficheRapport_FO : AfficheRapport
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public AfficheRapport_FO()
        {
            // All report settings are filled here at construction.
            UpdateData();
        }

        /// <summary>
        /// Permet de mettre à jour les sélections à faire sur la base de données (requête)
        /// </summary>
        private void UpdateData()
        {
            #region Initialisation de l'interface d'affichage
            // The selection field is the single field returned for foNoSeq, taken by index 0.
            ChampItemsSelList = TablesRENTAREL.Fournisseurs.GetListeChamps(new List<string>() { "foNoSeq" })[0];
            #endregion

            #region Grid Columns
            LCD_Detail.AddRange(TablesRENTAREL.Fournisseurs.GetListeChamps(new List<string>() { "foNom" }));
            LCD_Detail.AddRange(TablesRENTAREL.SF_CategorieFournisseur.GetListeChamps(new List<string>() { "scfDescription" }));
            // When a phone description is set, it is prefixed to the number, for example "Office"
            // and "123" give "Office : 123". When the description is empty or NULL, the comparison
            // is not true, so the bare number is shown.
            LCD_Detail.Add(new ChampsDBase { NomChamps = "(CASE WHEN foDescrTel1 <> '' THEN foDescrTel1 || ' : ' || foTel1 ELSE foTel1 END)", TypeChamps = "VARCHAR", NomColonne = "TEL1", TitreColonne = Traduction.sTelephone1 });
            LCD_Detail.Add(new ChampsDBase { NomChamps = "(CASE WHEN foDescrTel2 <> '' THEN foDescrTel2 || ' : ' || foTel2 ELSE foTel2 END)", TypeChamps = "VARCHAR", NomColonne = "TEL2", TitreColonne = Traduction.sTelephone2 });
            LCD_Detail.AddRange(TablesRENTAREL.Fournisseurs.GetListeChamps(new List<string>() { "foFax", "foCourriel", "foContacter", "foAdresse1", "foVille", "foProvEtat", "foPays", "foCodePostal", "foNoCompte", "foNote" }));
            // Only the name column gets a width of 25; the others keep their defaults.
            LCD_Detail.SetLargColOnCD("foNom", 25);
            // These columns stay available in the grid but are not printed.
            LCD_Detail.SetIsHiddenDansRapport("foAdresse1", true);
            LCD_Detail.SetIsHiddenDansRapport("foVille", true);
            LCD_Detail.SetIsHiddenDansRapport("foProvEtat", true);
            LCD_Detail.SetIsHiddenDansRapport("foPays", true);
            LCD_Detail.SetIsHiddenDansRapport("foCodePostal", true);
            LCD_Detail.SetIsHiddenDansRapport("foNoCompte", true);
            LCD_Detail.SetIsHiddenDansRapport("foNote", true);
            #endregion

            #region Tri

            // Suppliers are listed alphabetically by name.
            ChampTriDetail1 = "foNom";
            ChampTriDetailOrder1 = XRColumnSortOrder.Ascending;
            #endregion

            #region Imprimer pdf logo dynamique
            table = TablesRENTAREL.Fournisseurs.prmNomTable;
            // A LEFT JOIN, so suppliers without a category are still listed, with an empty
            // category description.
            sReqJOIN = @"LEFT JOIN SF_CategorieFournisseur ON scfNoSeq = foType";
            #endregion

            IsLandscape = true;
            PrintTitle = Traduction.sFournisseurs;
            #region Niveau d'acces utilisateur
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_Fournisseurs;
            #endregion
        }
    }
}
