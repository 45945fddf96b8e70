/*
 * Lists job-site asset movements, grouped by App.cdsBarcodeEtChantier and sorted newest first.
 * Each log entry shows its date, a check-in or check-out label, the asset and the person.
 * UpdateData, run from the constructor, fills the inherited colour rule, column list, SQL
 * fragments and print settings; System.Drawing supplies the colours.
 */
using System.Drawing;

namespace Tool_Asset_Manager
{
    public class AfficheRapport_SCH_AssetsMovements : ZalteLinCommon.AfficheRapport
    {
        public AfficheRapport_SCH_AssetsMovements() { UpdateData(); }

        void UpdateData()
        {
            // The Movement column is coloured from ltaTypeOfAction, taken as the first field
            // GetListeChamps returns for that name, whose value is passed to FonctionTestCouleur.
            NomColonnesAAfficherEnCouleur = new System.Collections.Generic.List<string>() { "Movement" };
            ChampsVerifPourCouleurLbl = ZalteLinCommon.TablesRENTAREL.TAM_LogTransAssets.GetListeChamps(new System.Collections.Generic.List<string>() { "ltaTypeOfAction" })[0];
            // Code 1, labelled check-in below, maps to green, code 2 (check-out) to red, and any
            // other code to transparent, matching the CASE in the Movement column.
            FonctionTestCouleur = (TypeOfAction) =>
            {
                if (TypeOfAction == 1)
                    return Color.LawnGreen;
                else if (TypeOfAction == 2)
                    return Color.Tomato;
                else
                    return Color.Transparent;
            };

            GroupField1 = App.cdsBarcodeEtChantier;
            sGroupFieldParDefaut1 = GroupField1.NomColonne;
            ChampItemsSelList = App.cdsBarcodeEtChantier;
            LCD_Detail.AddRange(ZalteLinCommon.TablesRENTAREL.TAM_LogTransAssets.GetListeChamps(new System.Collections.Generic.List<string>() { "ltaDateTime" }));
            LCD_Detail.Add(new ZalteLinCommon.ChampsDBase()
            {
                NomChamps = "(CASE ltaTypeOfAction WHEN 1 THEN '" + ZalteLinCommon.MethodesExtension.CheckApos(ZalteLinCommon.Traduction.sCheckIn) + "' WHEN 2 THEN '" + ZalteLinCommon.MethodesExtension.CheckApos(ZalteLinCommon.Traduction.sCheckOut) + "' END)",
                NomColonne = "Movement",
                TypeChamps = "VARCHAR",
                TitreColonne = ZalteLinCommon.Traduction.sMouvement,
                DefaultGridColLen = 90
            });
            LCD_Detail.Add(App.cdsAssets);
            LCD_Detail.Add(App.cdsConducteurNumeroEtNomConducteur);

            ZalteLinCommon.MethodesExtension.SetLargColOnCD(LCD_Detail, App.cdsAssets.NomColonne, 30);
            ZalteLinCommon.MethodesExtension.SetLargColOnCD(LCD_Detail, App.cdsConducteurNumeroEtNomConducteur.NomColonne, 30);

            ChampTriDetail1 = "ltaDateTime";
            ChampTriDetailOrder1 = DevExpress.XtraReports.UI.XRColumnSortOrder.Descending;
            ChampDate = "ltaDateTime";
            table = "TAM_LogTransAssets";
            // No WHERE is set, so both movement types appear. The inner joins drop entries lacking
            // a job site or asset, while the person comes through a LEFT JOIN and may be empty.
            sReqJOIN = "JOIN tam_detailcheckin_out ON dcioNoLogTransAssets = ltaNoSeq JOIN SF_Chantiers ON schNoSeq = dcioNoSF_Chantiers JOIN TAM_Assets ON assNoSeq = dcioNoAssets LEFT JOIN SF_Manufacturier ON smaNoSeq = assNoSF_Manufacturier LEFT JOIN Conducteurs ON dcioNoConducteurs = coNoSeq";
            IsLandscape = true;
            PrintTitle = MultiLang.ml.ml_string(1871, "Mouvements d'articles sur chantier");
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_InventairePieces;
        }
    }
}
