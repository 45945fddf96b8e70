/*
 * Defines the report of items each person holds. It lists assets from TAM_Assets grouped by the
 * person each is checked out to, sorted by due return date. It hands the base report a status key
 * field and a function that turns a status number into the colour for the sasDescription column.
 */
using System.Collections.Generic;
using System.Windows.Media;
using ZalteLinCommon;
using static Tool_Asset_Manager.App;
using static ZalteLinCommon.App;
using static ZalteLinCommon.Traduction;
using static ZalteLinCommon.TablesRENTAREL;
using static ZalteLinCommon.MethodesExtension;

namespace Tool_Asset_Manager
{
    public class AfficheRapport_PER_ASS : AfficheRapport
    {
        public AfficheRapport_PER_ASS()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            // Gestion de la couleur des rangées dans le rapport
            NomColonnesAAfficherEnCouleur = new List<string>() { "sasDescription" };
            // The asset's status key is the value checked to choose the colour of the
            // sasDescription column.
            ChampsVerifPourCouleurLbl = TAM_Assets.GetListeChamps(new List<string>() { "assNoSF_AssetStatus" })[0];
            FonctionTestCouleur = (int sasNoSeq) =>
            {
                // The colour text is read for the given status. A missing row or a NULL value
                // becomes an empty string through ?. and ??.
                string colorHex = "";
                colorHex = ManipulationsDBase.GetUneRowUneColumn(
                    "SELECT sasColor FROM TAM_SF_AssetStatus WHERE sasNoSeq = " + sasNoSeq)?.ToString() ?? "";
                // A non-empty value is parsed by System.Drawing.ColorConverter, so a text such as
                // #FF0000 gives red; an empty value gives Transparent.
                if (colorHex != "")
                {
                    BrushConverter brushConverter = new BrushConverter();
                    Brush brush = (Brush)brushConverter.ConvertFromString(colorHex);
                    System.Drawing.ColorConverter colorConverterSys = new System.Drawing.ColorConverter();
                    System.Drawing.Color colSys = (System.Drawing.Color)colorConverterSys.ConvertFromString(colorHex);
                    return colSys;
                }
                else
                {
                    return System.Drawing.Color.Transparent;
                }
            };

            // Rows are grouped by person number and name by default, and the same field keys the
            // selection list.
            GroupField1 = cdsConducteurNumeroEtNomConducteur;
            sGroupFieldParDefaut1 = GroupField1.NomColonne;

            ChampItemsSelList = cdsConducteurNumeroEtNomConducteur;
            LCD_Detail.Add(cdsConducteurNumeroEtNomConducteur);

            LCD_Detail.Add(new ChampsDBase() { NomChamps = "sdeDescription", NomColonne = "sdeDescription", TypeChamps = "VARCHAR", TitreColonne = sDepartement, DefaultGridColLen = 80 });

            LCD_Detail.AddRange(TAM_Assets.GetListeChamps(new List<string>() { "assBarcode" }));
            LCD_Detail.Add(new ChampsDBase() { NomChamps = "sasDescription", NomColonne = "sasDescription", TypeChamps = "VARCHAR", TitreColonne = sEtat, DefaultGridColLen = 80 });
            LCD_Detail.Add(new ChampsDBase() { NomChamps = "satDescription", NomColonne = "satDescription", TypeChamps = "VARCHAR", TitreColonne = sTypeDArticle, DefaultGridColLen = 90 });
            LCD_Detail.AddRange(TAM_Assets.GetListeChamps(new List<string>() { "assDescription" }));
            LCD_Detail.Add(new ChampsDBase() { NomChamps = "smaDescription", NomColonne = "smaDescription", TypeChamps = "VARCHAR", TitreColonne = sManufacturier, DefaultGridColLen = 90 });
            LCD_Detail.AddRange(TAM_Assets.GetListeChamps(new List<string>() { "assModele", "assNoSerie", "assDueReturnDate" }));

            LCD_Detail.SetTitreColonneOnCD(cdsConducteurNumeroEtNomConducteur.NomColonne, sPersonne);

            // The person, department and serial number columns are flagged hidden in the report.
            LCD_Detail.SetIsHiddenDansRapport(cdsConducteurNumeroEtNomConducteur.NomColonne, true);
            LCD_Detail.SetIsHiddenDansRapport("sdeDescription", true);
            LCD_Detail.SetIsHiddenDansRapport("assNoSerie", true);

            // Rows are sorted by due return date, earliest first, and the same column serves as
            // the report's date column.
            ChampTriDetail1 = "assDueReturnDate";
            ChampTriDetailOrder1 = DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending;
            ChampDate = "assDueReturnDate";

            table = TAM_Assets.NomTable;
            // Every asset row is kept. An asset not checked out to anyone matches no Conducteurs
            // row and gets NULL person and department columns.
            sReqJOIN =
                "LEFT JOIN Conducteurs ON coNoSeq = assCheckedOutTo " +
                "LEFT JOIN SF_Departement ON coNoSF_Departement = sdeNoSeq " +
                "LEFT JOIN SF_Manufacturier ON assNoSF_Manufacturier = smaNoSeq " +
                "LEFT JOIN TAM_SF_AssetType ON satNoSeq = assNoSF_AssetType " +
                "LEFT JOIN TAM_SF_AssetStatus ON sasNoSeq = assNoSF_AssetStatus";

            IsLandscape = true;
            PrintTitle = sArticlesEnSaPossession;
            NiveauAccesGrille = 3;
        }
    }
}
