/*
 * Defines the detailed maintenance report, with one row per detail line of each recorded
 * maintenance, by filling the settings inherited from AfficheRapport. The constructor runs
 * UpdateData, which sets the selection field, the column list and its per-column flags, the sort
 * and date fields, the base table with its joins, and the page settings. Fields of the maintenance
 * header are added first and copied into the group fields. Fields of the detail lines are added
 * after that. Most header columns are then hidden in the printed report.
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
    public class AfficheRapport_ENT_DETAIL : AfficheRapport
    {
        /// <summary>
        /// Settings are filled at construction, so an instance has its columns, joins and title set
        /// before any other member uses them.
        /// </summary>
        public AfficheRapport_ENT_DETAIL()
        {
            UpdateData();
        }

        /// <summary>
        /// Permet de mettre à jour les sélections à faire sur la base de données (requête)
        /// </summary>
        private void UpdateData()
        {
            #region Initialisation de l'interface d'affichage
            // The selection list is based on the supplier-with-type field, the same field object
            // that is later added as a column.
            ChampItemsSelList = App.cdsFournisseurAvecType;
            #endregion

            #region Grid Columns
            // These header-level fields (asset, manufacturer, model, date, supplier, technician,
            // description, cost, invoice, user fields, note) are all that LCD_Detail holds when
            // the next group-field copy runs.
            LCD_Detail.Add(App.cdsAssetBarcodeEtDescr);
            LCD_Detail.Add(new ChampsDBase { NomChamps = "smaDescription", NomColonne = "smaDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sManufacturier });
            LCD_Detail.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assModele" }));
            LCD_Detail.AddRange(TablesRENTAREL.TAM_Entretiens.GetListeChamps(new List<string>() { "entDate" }));
            LCD_Detail.Add(App.cdsFournisseurAvecType);
            LCD_Detail.Add(App.cdsConducteurNumeroEtNomConducteur);
            LCD_Detail.AddRange(TablesRENTAREL.TAM_Entretiens.GetListeChamps(new List<string>() { "entDescription", "entCout", "entNoFacture" }));
            LCD_Detail.AddRange(TablesRENTAREL.TAM_Entretiens.GetListeChamps(new List<string>() { "entUDFSimple1", "entUDFSimple2", "entUDFSimple3", "entUDFSimple4", "entNote" }));
            // Only the header fields added so far become group fields; the detail-line fields
            // added below are never offered for grouping, so this line must stay before them.
            ListGroupFields.AddRange(LCD_Detail);

            LCD_Detail.AddRange(TablesRENTAREL.TAM_DetailEntretiens.GetListeChamps(new List<string>() { "deNoSeq" }));
            LCD_Detail.Add(App.cdsTypeDepenses);
            LCD_Detail.Add(App.cdsDescrDepenses);
            LCD_Detail.AddRange(TablesRENTAREL.TAM_DetailEntretiens.GetListeChamps(new List<string>() { "deQte", "deCoutUn" }));
            // The total is computed in SQL per detail row, for example deQte 3 and deCoutUn 12.5
            // give 37.5, and the "c" mask shows it as currency.
            LCD_Detail.Add(new ChampsDBase { NomChamps = "(deQte * deCoutUn)", NomColonne = "CoutTotENT", TypeChamps = "NUMERIC(18,4)", Mask = "c", TitreColonne = Traduction.sCoutTotal });
            LCD_Detail.AddRange(TablesRENTAREL.TAM_DetailEntretiens.GetListeChamps(new List<string>() { "deReference", "deNote" }));

            {
                // The null check skips the flags when no column named deNoSeq came back from
                // GetListeChamps.
                var cd = LCD_Detail.Find(cd2 => cd2.NomColonne == "deNoSeq");
                if (cd != null)
                {
                    // The sequence number stays in the column list, marked as the sequence field,
                    // but it is never printed.
                    cd.RapportsJamaisVisibleDansRapport = true;
                    cd.IsChampsNoSeq = true;
                }
            }
            // These titles replace the default titles of the two shared fields for this report
            // only.
            LCD_Detail.SetTitreColonneOnCD(App.cdsDescrDepenses.NomColonne, Traduction.sDescrDepense);
            LCD_Detail.SetTitreColonneOnCD(App.cdsConducteurNumeroEtNomConducteur.NomColonne, Traduction.sTechnicienEnCharge);
            // The total-cost column is summed both per group and for the whole report.
            LCD_Detail.SetAjouterSumDansGroupFooterOnCD(App.cdsCoutTotENT.NomColonne, true);
            LCD_Detail.SetAjouterSumDansReportFooterOnCD(App.cdsCoutTotENT.NomColonne, true);
            // The header columns stay in the column list and the grid but are hidden in the
            // printed report.
            LCD_Detail.SetIsHiddenDansRapport(App.cdsFournisseurAvecType.NomColonne, true);
            LCD_Detail.SetIsHiddenDansRapport(App.cdsConducteurNumeroEtNomConducteur.NomColonne, true);
            LCD_Detail.SetIsHiddenDansRapport(App.cdsAssetBarcodeEtDescr.NomColonne, true);
            LCD_Detail.SetIsHiddenDansRapport("assModele", true);
            LCD_Detail.SetIsHiddenDansRapport("smaDescription", true);
            LCD_Detail.SetIsHiddenDansRapport("entDate", true);
            LCD_Detail.SetIsHiddenDansRapport(App.cdsFournisseurAvecType.NomColonne, true);
            LCD_Detail.SetIsHiddenDansRapport("entDescription", true);
            LCD_Detail.SetIsHiddenDansRapport("entCout", true);
            LCD_Detail.SetIsHiddenDansRapport("entNoFacture", true);
            LCD_Detail.SetIsHiddenDansRapport("entUDFSimple1", true);
            LCD_Detail.SetIsHiddenDansRapport("entUDFSimple2", true);
            LCD_Detail.SetIsHiddenDansRapport("entUDFSimple3", true);
            LCD_Detail.SetIsHiddenDansRapport("entUDFSimple4", true);
            LCD_Detail.SetIsHiddenDansRapport("entNote", true);
            LCD_Detail.SetIsHiddenDansRapport("entUDFSimple1", true);
            LCD_Detail.SetIsHiddenDansRapport("entUDFSimple2", true);
            LCD_Detail.SetIsHiddenDansRapport("entUDFSimple3", true);
            LCD_Detail.SetIsHiddenDansRapport("entUDFSimple4", true);
            LCD_Detail.SetIsHiddenDansRapport("entNote", true);
            // The same header fields are also hidden in the report when they are used as group
            // fields.
            ListGroupFields.SetGroupFieldIsHiddenDansRapport("assModele", true);
            ListGroupFields.SetGroupFieldIsHiddenDansRapport("smaDescription", true);
            ListGroupFields.SetGroupFieldIsHiddenDansRapport("entUDFSimple1", true);
            ListGroupFields.SetGroupFieldIsHiddenDansRapport("entUDFSimple2", true);
            ListGroupFields.SetGroupFieldIsHiddenDansRapport("entUDFSimple3", true);
            ListGroupFields.SetGroupFieldIsHiddenDansRapport("entUDFSimple4", true);
            ListGroupFields.SetGroupFieldIsHiddenDansRapport("entNote", true);
            #endregion

            #region Tri

            // Rows are sorted by maintenance date, newest first.
            ChampTriDetail1 = "entDate";
            ChampTriDetailOrder1 = XRColumnSortOrder.Descending;
            #endregion

            #region Optionnel
            ChampDate = "entDate";
            #endregion

            #region Imprimer pdf logo dynamique
            table = "TAM_Entretiens";
            // The inner join on the detail table with deLieAUnEntretien = 1 drops maintenances
            // that have no linked detail lines. The LEFT JOINs keep a row even when its part,
            // supplier, asset or technician is missing. The technician is joined from the detail
            // line, so it can differ from one line to the next.
            sReqJOIN = "JOIN TAM_DetailEntretiens ON deNoEntretien = entNoSeq AND deLieAUnEntretien = 1"
                + " LEFT JOIN Pieces ON deNoPiece = piNoSeq"
                + " LEFT JOIN SF_UnitesMesure ON sumNoSeq = piNoSF_UnitesMesure"
                + " LEFT JOIN Fournisseurs ON foNoSeq = entNoFournisseur"
                + " LEFT JOIN SF_CategorieFournisseur ON scfNoSeq = foType"
                + " LEFT JOIN TAM_Assets ON assNoSeq = entNoAssets"
                + " LEFT JOIN SF_Manufacturier ON smaNoSeq = assNoSF_Manufacturier"
                + " LEFT JOIN Conducteurs ON deNoTechnicien = coNoSeq";
            #endregion

            IsLandscape = true;
            // The title combines the two translated strings, for example "<maintenances>
            // (<detail>)".
            PrintTitle = Traduction.sEntretiensEffectues + " (" + Traduction.sDetail + ")";
            #region Niveau d'acces utilisateur
            // The grid's access level comes from the current user's right on performed
            // maintenances.
            NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_EntretiensEffectues;
            #endregion
        }
    }
}
