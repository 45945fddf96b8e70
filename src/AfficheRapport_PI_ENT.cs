/*
 * Defines the report of parts used in maintenance. Each row is a maintenance detail line from
 * TAM_DetailEntretiens with its part, supplier, quantity, unit cost and total. Rows are grouped by
 * asset by default and sorted by maintenance date. Asset and part manufacturers come from two
 * separate joins on SF_Manufacturier, aliased SMAASS and SMA2.
 */
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using ZalteLinCommon;
using static Tool_Asset_Manager.App;
using static ZalteLinCommon.App;
using static ZalteLinCommon.Traduction;
using static ZalteLinCommon.TablesRENTAREL;
using static ZalteLinCommon.MethodesExtension;

namespace Tool_Asset_Manager
{
    public class AfficheRapport_PI_ENT : AfficheRapport
    {
        public AfficheRapport_PI_ENT()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            // Builds one text from barcode, description, asset manufacturer and model, for example
            // A100 - Drill - Maker - M2. With no manufacturer that segment is dropped, giving A100
            // - Drill - M2.
            ChampsDBase cdAsset = new ChampsDBase()
            {
                NomTable = TAM_Assets.NomTable,
                NomChamps = "(assBarcode || ' - ' || assDescription || ' - ' || (CASE WHEN SMAASS.smaDescription IS NULL THEN '' ELSE SMAASS.smaDescription || ' - ' END) || assModele)",
                NomColonne = "Asset",
                TypeChamps = "VARCHAR",
                TitreColonne = sArticle
            };

            // Grouping and the selection list use cdsAssets, while the cdAsset text column added
            // to the detail is flagged hidden below.
            GroupField1 = cdsAssets;
            sGroupFieldParDefaut1 = GroupField1.NomColonne;

            ChampItemsSelList = cdsAssets;

            LCD_Detail.Add(cdAsset);

            LCD_Detail.Add(new ChampsDBase() { NomChamps = "satDescription", NomColonne = "satDescription", TypeChamps = "VARCHAR", TitreColonne = sTypeDArticle, DefaultGridColLen = 90 });

            LCD_Detail.Add(new ChampsDBase() { NomChamps = "sliDescription", NomColonne = "sliDescription", TypeChamps = "VARCHAR", TitreColonne = sLocalisationInv, DefaultGridColLen = 90 });
            LCD_Detail.AddRange(Pieces.GetListeChamps(new List<string>() { "piNumero", "piDescription" }));
            // A part manufacturer of 0 shows sND, a positive one shows its SMA2 description, and
            // any other value gives NULL.
            LCD_Detail.Add(new ChampsDBase() { NomChamps = string.Format("(CASE WHEN piNoSF_Manufacturier = 0 THEN '{0}' WHEN piNoSF_Manufacturier > 0 THEN SMA2.smaDescription END)",
                sND), TypeChamps = "VARCHAR", NomColonne = "Manufacturier", TitreColonne = sManufacturier });
            LCD_Detail.Add(cdsFournisseurAvecType);            
            LCD_Detail.AddRange(TAM_DetailEntretiens.GetListeChamps(new List<string>() { "deQte", "deCoutUn" }));
            // Total cost is quantity times unit cost, for example 3 * 12.50 = 37.50, and it is
            // summed in the group and report footers.
            LCD_Detail.Add(new ChampsDBase() { NomChamps = "(deQte * deCoutUn)", TypeChamps = "NUMERIC", Mask = "c", NomColonne = "CoutTot", TitreColonne = sCoutTotal });
            LCD_Detail.Add(new ChampsDBase() { NomChamps = "entDate", TypeChamps = "DATE", NomColonne = "DateEntretien", TitreColonne = sUtiliseeLe, Mask="d"});
            // The warranty end date is shown only when DEPIECEGARANTIE is 1; otherwise the column
            // is NULL.
            LCD_Detail.Add(new ChampsDBase() { NomChamps = "(CASE WHEN DEPIECEGARANTIE = 1 THEN (DEDATEEXPIRATIONGARANTIE) ELSE NULL END)", TypeChamps = "DATE", NomColonne = "DateExpireGarantie", TitreColonne = sExpirationGarantie });

            LCD_Detail.SetLargColOnCD(cdAsset.NomColonne, 20);

            LCD_Detail.SetAjouterSumDansGroupFooterOnCD("CoutTot", true);
            LCD_Detail.SetAjouterSumDansReportFooterOnCD("CoutTot", true);

            LCD_Detail.SetIsHiddenDansRapport(cdAsset.NomColonne, true);
            LCD_Detail.SetIsHiddenDansRapport("satDescription", true);
            LCD_Detail.SetIsHiddenDansRapport("sliDescription", true);

            ChampTriDetail1 = "DateEntretien";
            ChampTriDetailOrder1 = XRColumnSortOrder.Ascending;
            ChampDate = "DateEntretien";

            table = TAM_DetailEntretiens.NomTable;
            // The asset is found through a subquery on the maintenance record of each detail line.
            // The inner join on Pieces keeps only lines of fee type 1 or 4 that have a matching
            // part. entDate comes from the left join on TAM_Entretiens, which matches only when
            // deLieAUnEntretien is 1, so other lines get a NULL maintenance date.
            sReqJOIN =
                "JOIN TAM_Assets ON assNoSeq = (SELECT entNoAssets FROM TAM_Entretiens WHERE entNoSeq = deNoEntretien) " +
                "LEFT JOIN TAM_Entretiens ON entNoSeq = deNoEntretien AND deLieAUnEntretien = 1 AND (deTypeFrais = 1 OR deTypeFrais = 4) " +
                "JOIN Pieces ON deNoPiece = piNoSeq AND (deTypeFrais = 1 OR deTypeFrais = 4) " +
                "LEFT JOIN Fournisseurs ON foNoSeq = piNoFournisseurs " +
                "LEFT JOIN SF_CATEGORIEFOURNISSEUR ON SCFNOSEQ = foType " +
                "LEFT JOIN TAM_SF_AssetType ON satNoSeq = assNoSF_AssetType " +
                "LEFT JOIN SF_LocalisationsInv ON sliNoSeq = assNoSF_LocalisationsInv  " +
                "LEFT JOIN SF_Manufacturier AS SMAASS ON SMAASS.smaNoSeq = assNoSF_Manufacturier " +
                "LEFT JOIN SF_Manufacturier AS SMA2 ON SMA2.smaNoSeq = piNoSF_Manufacturier"
            ;

            IsLandscape = true;
            PrintTitle = sPiecesUtilisees;
            NiveauAccesGrille = niveauAccesEnCours.NAASS_ONG_EntretiensEffectues;
        }
    }
}
