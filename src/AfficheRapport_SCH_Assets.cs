/*
 * Lists the assets assigned to each jobsite, grouped by barcode and jobsite and sorted by due
 * return date. The constructor runs UpdateData, which sets a colour rule driven by the maintenance
 * state, the columns and their widths and visibility, the sort and date fields, and the joins to
 * status, type, location, condition, manufacturer, holder and jobsite. Every column added before
 * the colour list is built gets coloured. Several descriptive columns stay in the grid but are
 * hidden in the printed report.
 */
using System.Collections.Generic;
using System.Windows;
using DevExpress.XtraReports.UI;
using ZalteLinCommon;
using System.Drawing;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Permet l'affichage du rapport dans une autre classe indépendante
    /// Contient toutes les variables globales privées nécessaires pour le rapport
    /// </summary>
    public class AfficheRapport_SCH_Assets : AfficheRapport
    {
        #region Public methods

        /// <summary>
        /// Constructeur
        /// </summary>
        public AfficheRapport_SCH_Assets()
        {
            // All report settings are filled at construction.
            UpdateData();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Permet de mettre à jour les sélections à faire sur la base de données (requête)
        /// </summary>
        private void UpdateData()
        {

            #region Initialisation de l'interface d'affichage

            // The colour of a row is chosen from assEtatEntretien: 1 gives Gold, 2 gives Tomato,
            // and any other value gives Transparent, so no highlight.
            ChampsVerifPourCouleurLbl = TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assEtatEntretien" })[0];
            FonctionTestCouleur = assEtatEntretien =>
            {
                if (assEtatEntretien == 1)
                    return Color.Gold;
                else if (assEtatEntretien == 2)
                    return Color.Tomato;

                else
                    return Color.Transparent;
            };

            #endregion

            #region Grid Columns

            // The barcode-and-jobsite field is used for the first grouping level, its column name
            // is the default group, and it is also the selection field.
            GroupField1 = App.cdsBarcodeEtChantier;
            sGroupFieldParDefaut1 = GroupField1.NomColonne;

            ChampItemsSelList = App.cdsBarcodeEtChantier;

            LCD_Detail.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assDueReturnDate" }));
            LCD_Detail.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assBarcode" }));

            // The lookup descriptions use the column names of the joined SF tables, which is why
            // those tables appear in sReqJOIN.
            LCD_Detail.Add(new ChampsDBase { NomChamps = "sasDescription", NomColonne = "sasDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sEtat, DefaultGridColLen = 80 });
            LCD_Detail.Add(new ChampsDBase { NomChamps = "satDescription", NomColonne = "satDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sTypeDArticle, DefaultGridColLen = 90 });
            LCD_Detail.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assDescription" }));
            LCD_Detail.Add(new ChampsDBase { NomChamps = "smaDescription", NomColonne = "smaDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sManufacturier, DefaultGridColLen = 90 });
            LCD_Detail.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assModele", "assNoSerie" }));
            LCD_Detail.Add(new ChampsDBase { NomChamps = "sliDescription", NomColonne = "sliDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sLocalisationInv, DefaultGridColLen = 90 });
            LCD_Detail.Add(new ChampsDBase { NomChamps = "sacDescription", NomColonne = "sacDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sCondition, DefaultGridColLen = 90 });
            // The holder's name expression is built for the alias CON1, which must match the alias
            // of the Conducteurs join below.
            LCD_Detail.Add(new ChampsDBase { NomChamps = "(" + Utility.GetNomChampsPersonnel("CON1") + ")", NomColonne = "CON1_NomConducteur", TypeChamps = "VARCHAR", TitreColonne = Traduction.sPersonneEnPossession }); 
            LCD_Detail.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assUDFSimple1", "assUDFSimple2", "assUDFSimple3", "assUDFSimple4", "assUDFSimple5", "assUDFSimple6", "assUDFSimple7", "assUDFSimple8" }));

            // The list is built only after all columns are added, so every column in LCD_Detail is
            // coloured; a column added after this loop would not be.
            NomColonnesAAfficherEnCouleur = new List<string>();

            foreach (var cd in LCD_Detail)
                NomColonnesAAfficherEnCouleur.Add(cd.NomColonne);

            // Only these three columns get a width of 13; the others keep their DefaultGridColLen
            // or the table default.
            LCD_Detail.SetLargColOnCD("assDescription", 13);
            LCD_Detail.SetLargColOnCD("assModele", 13);
            LCD_Detail.SetLargColOnCD("CON1_NomConducteur", 13);

            // These columns remain in the grid but are left out of the printed report.
            LCD_Detail.SetIsHiddenDansRapport("sasDescription", true);
            LCD_Detail.SetIsHiddenDansRapport("smaDescription", true);
            LCD_Detail.SetIsHiddenDansRapport("assNoSerie", true);
            LCD_Detail.SetIsHiddenDansRapport("sliDescription", true);
            LCD_Detail.SetIsHiddenDansRapport("sacDescription", true);
            LCD_Detail.SetIsHiddenDansRapport("assUDFSimple1", true);
            LCD_Detail.SetIsHiddenDansRapport("assUDFSimple2", true);
            LCD_Detail.SetIsHiddenDansRapport("assUDFSimple3", true);
            LCD_Detail.SetIsHiddenDansRapport("assUDFSimple4", true);
            LCD_Detail.SetIsHiddenDansRapport("assUDFSimple5", true);
            LCD_Detail.SetIsHiddenDansRapport("assUDFSimple6", true);
            LCD_Detail.SetIsHiddenDansRapport("assUDFSimple7", true);
            LCD_Detail.SetIsHiddenDansRapport("assUDFSimple8", true);
            #endregion

            #region Tri

            // The assets whose due return date is latest come first.
            ChampTriDetail1 = "assDueReturnDate";
            ChampTriDetailOrder1 = XRColumnSortOrder.Descending;
            #endregion

            #region Optionnel
            ChampDate = "assDueReturnDate";
            #endregion

            #region Imprimer pdf logo dynamique
            table = "TAM_Assets" + ML.AddWithSpace("Ast");
            // The final JOIN on SF_Chantiers is an inner join, so assets with no jobsite are left
            // out. The other joins are LEFT JOINs and keep an asset even when a lookup is missing.
            // Each clause after the first is passed through ML.Add.
            sReqJOIN = " LEFT JOIN Conducteurs AS CON1 ON assCheckedOutTo = CON1.coNoSeq "
                + ML.Add(" LEFT JOIN TAM_SF_AssetType ON satNoSeq = assNoSF_AssetType ")
                + ML.Add(" LEFT JOIN SF_LocalisationsInv ON sliNoSeq = assNoSF_LocalisationsInv ")
                + ML.Add(" LEFT JOIN TAM_SF_AssetStatus ON sasNoSeq = assNoSF_AssetStatus ")
                + ML.Add(" LEFT JOIN TAM_SF_AssetCondition ON sacNoSeq = assNoSF_AssetCondition ")
                + ML.Add(" LEFT JOIN SF_Manufacturier ON smaNoSeq = assNoSF_Manufacturier ")
                + ML.Add(" JOIN SF_Chantiers ON schNoSeq = " + TablesRENTAREL.TAM_Assets.assNoSF_Chantiers.prmNomChampSansAlias);
            #endregion

            IsLandscape = true;
            // The title comes from the multilingual strings, with the French text as the fallback
            // given with the entry.
            PrintTitle = MultiLang.ml.ml_string(1875, "Articles actuellement sur le chantier");
            #region Niveau d'acces utilisateur
            NiveauAccesGrille = 3;
            #endregion
        }
        #endregion
    }
}
