/*
 * Builds a labour report from maintenance detail lines, grouped by person and sorted newest first,
 * with hours and cost totalled per person and for the whole report. UpdateData, run from the
 * constructor, fills the inherited column list, footers, SQL fragments and print settings.
 */
namespace Tool_Asset_Manager
{
    public class AfficheRapport_Labor : ZalteLinCommon.AfficheRapport
    {
        public AfficheRapport_Labor() { UpdateData(); }

        void UpdateData()
        {
            var CdCoDescr = App.cdsConducteurNumeroEtNomConducteur;
            // The grouping column is given the name Conducteur, which also becomes the default
            // group name just below.
            CdCoDescr.NomColonne = "Conducteur";
            GroupField1 = CdCoDescr;

            sGroupFieldParDefaut1 = GroupField1.NomColonne;
            ChampItemsSelList = App.cdsConducteurNumeroEtNomConducteur;
            LCD_Detail.Add(App.cdsDateDetailEnt);
            LCD_Detail.Add(App.cdsTypeDetailEnt);
            LCD_Detail.Add(App.cdsDescrDetailEnt);
            LCD_Detail.Add(App.cdsAssets);
            LCD_Detail.Add(App.cdsConducteurNumeroEtNomConducteur);
            LCD_Detail.AddRange(ZalteLinCommon.TablesRENTAREL.TAM_DetailEntretiens.GetListeChamps(new System.Collections.Generic.List<string>() { "deQte", "deCoutUn" }));
            LCD_Detail.Add(App.cdsCoutDetailEnt);
            LCD_Detail.AddRange(ZalteLinCommon.TablesRENTAREL.TAM_DetailEntretiens.GetListeChamps(new System.Collections.Generic.List<string>() { "deNote" }));

            ZalteLinCommon.MethodesExtension.SetTitreColonneOnCD(LCD_Detail, App.cdsConducteurNumeroEtNomConducteur.NomColonne, ZalteLinCommon.Traduction.sPersonne);
            // deQte is shown under the hours title, so its group and report sums read as hour
            // totals.
            ZalteLinCommon.MethodesExtension.SetTitreColonneOnCD(LCD_Detail, "deQte", ZalteLinCommon.Traduction.sTempsHeures);

            ZalteLinCommon.MethodesExtension.SetLargColOnCD(LCD_Detail, App.cdsConducteurNumeroEtNomConducteur.NomColonne, 20);
            ZalteLinCommon.MethodesExtension.SetLargColOnCD(LCD_Detail, App.cdsAssets.NomColonne, 20);

            ZalteLinCommon.MethodesExtension.SetAjouterSumDansGroupFooterOnCD(LCD_Detail, "deQte", true);
            ZalteLinCommon.MethodesExtension.SetAjouterSumDansGroupFooterOnCD(LCD_Detail, App.cdsCoutDetailEnt.NomColonne, true);

            ZalteLinCommon.MethodesExtension.SetAjouterSumDansReportFooterOnCD(LCD_Detail, "deQte", true);
            ZalteLinCommon.MethodesExtension.SetAjouterSumDansReportFooterOnCD(LCD_Detail, App.cdsCoutDetailEnt.NomColonne, true);

            // The person and asset columns stay in the column list but are marked hidden in the
            // report; the person already heads each group.
            ZalteLinCommon.MethodesExtension.SetIsHiddenDansRapport(LCD_Detail, App.cdsConducteurNumeroEtNomConducteur.NomColonne, true);
            ZalteLinCommon.MethodesExtension.SetIsHiddenDansRapport(LCD_Detail, App.cdsAssets.NomColonne, true);

            ChampTriDetail1 = App.cdsDateDetailEnt.NomColonne;
            ChampTriDetailOrder1 = DevExpress.XtraReports.UI.XRColumnSortOrder.Descending;
            ChampDate = App.cdsDateDetailEnt.NomColonne;
            table = "TAM_DetailEntretiens";
            // The asset comes through a scalar subquery on the parent maintenance record, used
            // only when deLieAUnEntretien is 1. Otherwise it yields NULL, and the LEFT JOIN keeps
            // the line with empty asset and manufacturer columns.
            sReqJOIN = "LEFT JOIN Conducteurs ON deNoTechnicien = coNoSeq" +
                       " LEFT JOIN TAM_Assets ON (SELECT entNoAssets FROM TAM_Entretiens WHERE deLieAUnEntretien = 1 AND entNoSeq = deNoEntretien) = assNoSeq" +
                       " LEFT JOIN SF_Manufacturier ON smaNoSeq = assNoSF_Manufacturier";
            sReqWHERE = "deTypeFrais = 2 AND deLieAUnProgEnt = 0";
            IsLandscape = true;
            PrintTitle = ZalteLinCommon.Traduction.sMainDOeuvre;
            NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_EntretiensEffectues;
        }
    }
}
