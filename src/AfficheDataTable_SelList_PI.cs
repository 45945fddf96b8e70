/*
 * Sets up the parts grid over Pieces, joined to suppliers, manufacturers, supplier categories,
 * locations and units. UpdateData, run by the constructor, adds shown fields in column order and
 * retitles the quantity column. It then appends a hidden reorder flag with two hidden ids, and
 * sets joins, ordering and titles. Last, it builds a row style that paints rows whose reorder flag
 * is 1.
 */
using System.Collections.Generic;
using System.Windows.Media;

using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_SelList_PI : AfficheDataTable
    {
        public AfficheDataTable_SelList_PI()
        {
            UpdateData();
        }

        #region Méthodes régulières
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModPieces();
            LCD.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string>() { "piNoSeq"
                                                                            , "piQteEnMain"
                                                                            }));
            // Find looks for the piQteEnMain field added just above; if GetListeChamps did not
            // return it, Find yields null and this assignment throws.
            LCD.Find(cd => cd.NomChamps == "piQteEnMain").TitreColonne = Traduction.sQteEnInventaire;
            // sumCodeUnite comes from SF_UnitesMesure through the piNoSF_UnitesMesure join below
            // and is exposed as CodeUnite.
            LCD.Add(new ChampsDBase() { NomChamps = "sumCodeUnite", TypeChamps = "VARCHAR", NomColonne = "CodeUnite", TitreColonne = Traduction.sUnite });
            LCD.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string>() { "piNumero"
                                                                            , "piDescription"
                                                                            , "piBarcode"
                                                                            , "piCout"
                                                                            }));
            LCD.Add(App.cdsFournisseurAvecType);
            // A manufacturer id of 0 shows the Traduction.sND text, and a positive id shows the
            // joined smaDescription. The CASE has no ELSE, so a negative id gives NULL.
            LCD.Add(new ChampsDBase() { NomChamps = string.Format("(CASE WHEN piNoSF_Manufacturier = 0 THEN '{0}' WHEN piNoSF_Manufacturier > 0 THEN smaDescription END)", Traduction.sND), TypeChamps = "VARCHAR", NomColonne = "Manufacturier", TitreColonne = Traduction.sManufacturier });
            LCD.Add(new ChampsDBase() { NomChamps = "sliDescription", NomColonne = "sliDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sLocalisationInv, DefaultGridColLen = 90 });
            LCD.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string>() { "piUDFSimple1"
                                                                            , "piUDFSimple2"
                                                                            , "piUDFSimple3"
                                                                            , "piUDFSimple4"
                                                                            , "piNote"
                                                                            }));

            UpdateFieldsAffichableDansGrid();
            UpdateFieldsAffichableDansGrid();

            #region Champs cachés
            //On met les champs importants en caché et on les ajoute à la dernière minute

            List<ChampsDBase> lcdHIDDEN = new List<ChampsDBase>();

            // The flag is 1 only when stock on hand is at or below the reorder threshold and the
            // alert is on. For example, on hand 3, threshold 5 and alert 1 give 1, while the same
            // numbers with alert 0 give 0.
            lcdHIDDEN.Add(new ChampsDBase() { NomChamps = string.Format("(CASE WHEN (piQteEnMain <= piQteSeuilDeCommande AND piAlerteActiveSeuilDeCommande = 1) THEN 1 ELSE 0 END)", Traduction.sND), TypeChamps = "SMALLINT", NomColonne = "PieceACommander" });
            lcdHIDDEN.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string>() { "piNoSF_LocalisationsInv"
                                                                                    , "piInactif"
                                                                                    }));

            foreach (ChampsDBase cd in lcdHIDDEN)
                cd.IsAffichableDansGrid = false;

            LCD.AddRange(lcdHIDDEN);
            #endregion
            #region Paramètres propres à la grille en cours
            TypeObjet = typeof(Pieces);
            sChampsLienNoSeqParent = ""; 
            table = "Pieces";
            // SF_CATEGORIEFOURNISSEUR is reached through Fournisseurs via foType, so it depends on
            // the Fournisseurs join before it. All joins are LEFT, so parts missing any link still
            // appear.
            sReqJOIN = "LEFT JOIN Fournisseurs ON foNoSeq = piNoFournisseurs LEFT JOIN SF_Manufacturier ON smaNoSeq = piNoSF_Manufacturier LEFT JOIN SF_CATEGORIEFOURNISSEUR ON SCFNOSEQ = foType LEFT JOIN SF_LocalisationsInv ON sliNoSeq = piNoSF_LocalisationsInv LEFT JOIN SF_UnitesMesure ON sumNoSeq = piNoSF_UnitesMesure";
            sReqGroupBy = "";
            // Rows come back sorted by piNumero.
            sReqOrderBy = "piNumero";
            TexteEnreg = Traduction.sPiece;
            PrintTitle = Traduction.sPieces;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_InventairePieces;

            List<RowStyleSetter> lRowStyle = new List<RowStyleSetter>();
            // The binding reads the hidden PieceACommander column, so a part flagged 1 above gets
            // a Tomato row and every other part keeps the default.
            lRowStyle.Add(new RowStyleSetter() { BindingPath = "Row.PieceACommander", ValueTrig = 1, RowColor = Brushes.Tomato });
            RowStyle = GenereRowStyle(lRowStyle);

            #endregion
        }
        #endregion
    }
}
