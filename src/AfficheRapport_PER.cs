/*
 * Defines the personnel report. Its constructor lists each person's barcode, name, department,
 * post, personal and contact fields, hides some of them, sorts by barcode and reads from
 * Conducteurs with its joins.
 */
using System.Collections.Generic;
using ZalteLinCommon;
using static Tool_Asset_Manager.App;
using static ZalteLinCommon.App;
using static ZalteLinCommon.Traduction;
using static ZalteLinCommon.TablesRENTAREL;
using static ZalteLinCommon.MethodesExtension;
using DevExpress.XtraReports.UI;

namespace Tool_Asset_Manager
{
    public class AfficheRapport_PER : AfficheRapport
    {
        public AfficheRapport_PER()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            // GetListeChamps returns a list, and its first entry, the coNoSeq field, keys the
            // selection list.
            ChampItemsSelList = Conducteurs.GetListeChamps(new List<string>() { "coNoSeq" })[0];

            LCD_Detail.AddRange(Conducteurs.GetListeChamps(new List<string>() { "coBarcode" }));
            LCD_Detail.Add(cdsConducteurNom);

            LCD_Detail.Add(cdsDepartementDescription);
            LCD_Detail.Add(cdsPosteDescription);
            
            LCD_Detail.AddRange(Conducteurs.GetListeChamps(new List<string>() { "coDateNaissance", "coDateEmbauche", "coAdresse", "coVille", "coPays", "coEtatProvince", "coCodePostal", "coEmail", "coSalCoutant", "coCertification", "coNote" }));

            LCD_Detail.SetTitreColonneOnCD(cdsConducteurNom.NomColonne, sNom);

            // Birth and hire dates, certification and note stay in the column list but are flagged
            // hidden in the report.
            LCD_Detail.SetIsHiddenDansRapport("coDateNaissance", true);
            LCD_Detail.SetIsHiddenDansRapport("coDateEmbauche", true);
            LCD_Detail.SetIsHiddenDansRapport("coCertification", true);
            LCD_Detail.SetIsHiddenDansRapport("coNote", true);

            ChampTriDetail1 = "coBarcode";
            ChampTriDetailOrder1 = XRColumnSortOrder.Ascending;

            table = Conducteurs.NomTable;
            // The left joins keep people with no department or post, leaving those columns NULL.
            sReqJOIN =
                "LEFT JOIN SF_Departement ON coNoSF_Departement = sdeNoSeq " +
                "LEFT JOIN SF_Poste ON coNoSF_Poste = spoNoSeq";
            IsLandscape = true;
            PrintTitle = sPersonnel;
            NiveauAccesGrille = niveauAccesEnCours.NAEMPL_Creation;
        }
    }
}
