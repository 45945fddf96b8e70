/*
 * Lists TAM_DetailEntretiens rows that used a piece, with manufacturer, supplier, unit cost,
 * maintenance date and warranty expiry, newest first. The constructor builds everything through
 * UpdateData; the hidden EtatGarantie flag is added after UpdateFieldsAffichableDansGrid and
 * drives the row colors. sChampsLienNoSeqParent resolves each row to an asset number through its
 * maintenance record.
 */
using System.Collections.Generic;
using System.Windows.Media;
using ZalteLinCommon;
using System.Windows;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_PI_ENT : AfficheDataTable
    {
        public AfficheDataTable_PI_ENT()
        {
            UpdateData();
        }

        #region Fonctions
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModPieces();
            // Ajouter les champ obligatoire au LCD -------------------------------------------------------
            LCD.AddRange(TablesRENTAREL.TAM_DetailEntretiens.GetListeChamps(new List<string>() { "deNoSeq" }));
            LCD.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string>() { "piNumero", "piDescription" }));
            LCD.Add(new ChampsDBase { NomChamps = string.Format("(CASE WHEN piNoSF_Manufacturier = {0} THEN '{1}' WHEN piNoSF_Manufacturier > {0} THEN smaDescription END)", 0, Traduction.sND), TypeChamps = "VARCHAR", NomColonne = "Manufacturier", TitreColonne = Traduction.sManufacturier });
            LCD.Add(new ChampsDBase() { NomChamps = "foNom", TypeChamps = "VARCHAR", NomColonne = "foNom", TitreColonne = Traduction.sFournisseur });
            LCD.AddRange(TablesRENTAREL.TAM_DetailEntretiens.GetListeChamps(new List<string>() { "deCoutUn" }));
            // entDate comes from the TAM_Entretiens left join, which matches only when
            // deLieAUnEntretien is 1 and deTypeFrais is 1 or 4; otherwise the date is NULL.
            LCD.Add(new ChampsDBase { NomChamps = "(entDate)", TypeChamps = "DATE", NomColonne = "DateEntretien", TitreColonne = Traduction.sUtiliseeLe });
            // Only parts flagged under warranty show an expiry date; others show NULL.
            LCD.Add(new ChampsDBase { NomChamps = "(CASE WHEN DEPIECEGARANTIE = 1 THEN (DEDATEEXPIRATIONGARANTIE) ELSE NULL END)", TypeChamps = "DATE", NomColonne = "DateExpireGarantie", TitreColonne = Traduction.sExpirationGarantie });
            LCD.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string>() { "piNoSeq" }));
            UpdateFieldsAffichableDansGrid();
            // Ajouter les champs de sélections et définir à "False" l'affichage dans le grid ------------
            List<ChampsDBase> listChampsDeSelec = new List<ChampsDBase>();
            // 1 while a warranted part's expiry is today or later, 2 once it has passed, 0 without
            // warranty. Expiry yesterday gives 2 and a Tomato row; expiry next month gives 1 and a
            // LawnGreen row.
            listChampsDeSelec.Add(new ChampsDBase { NomChamps = "(CASE WHEN DEPIECEGARANTIE = 1 AND DEDATEEXPIRATIONGARANTIE >= 'NOW' THEN 1 WHEN DEPIECEGARANTIE = 1 AND DEDATEEXPIRATIONGARANTIE < 'NOW' THEN 2 ELSE 0 END)", TypeChamps = "INT", NomColonne = "EtatGarantie", TitreColonne = Traduction.sGarantie });
            foreach (ChampsDBase cdb in listChampsDeSelec) cdb.IsAffichableDansGrid = false;
            LCD.AddRange(listChampsDeSelec);
            // --------------------------------------------------------------------------------------------
            TypeObjet = typeof(Pieces);
            // Yields the entNoAssets of the detail's maintenance only when deLieAUnProgEnt is 0;
            // otherwise the subquery finds no row and yields NULL.
            sChampsLienNoSeqParent = "(SELECT entNoAssets FROM TAM_Entretiens WHERE deLieAUnProgEnt = 0 AND entNoSeq = deNoEntretien) ";
            table = "TAM_DetailEntretiens";
            // The inner JOIN to Pieces drops details with no matching piece or whose deTypeFrais
            // is neither 1 nor 4.
            sReqJOIN = "LEFT JOIN TAM_Entretiens ON entNoSeq = deNoEntretien AND deLieAUnEntretien = 1 AND (deTypeFrais = 1 OR deTypeFrais = 4) JOIN Pieces ON deNoPiece = piNoSeq AND (deTypeFrais = 1 OR deTypeFrais = 4) LEFT JOIN Fournisseurs ON foNoSeq = piNoFournisseurs LEFT JOIN SF_Manufacturier ON smaNoSeq = piNoSF_Manufacturier";
            // Grouping names the plain columns, the DateEntretien and DateExpireGarantie aliases
            // and the warranty columns the CASE expressions read.
            sReqGroupBy = "deNoSeq, piNumero, piDescription, piNoSF_Manufacturier, foNom, piCout,DEPIECEGARANTIE, DEDATEEXPIRATIONGARANTIE, deNoPiece, piNoSeq, DateEntretien, DateExpireGarantie, smaDescription, deCoutUn";
            sReqOrderBy = "DateEntretien DESC";
            PrintTitle = Traduction.sPieces;
            // Les deux SET suivant doivent aller après le "UpdateData()", car cest eux qui influence leur valeurs par défaut respective.
            ShowSearchPanelOnFirstLoad = false;
            ShowGroupingPanelOnFirstLoad = false; // C'est la coche de set qui conditionne l'affichage de la genre "fieldfilter"
            //---------------------------------------------------------------------------------------------
            NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_EntretiensEffectues;
            // Set couleur de ligne ----------------------------------------------------------------------
            List<RowStyleSetter> listSetterStyle = new List<RowStyleSetter>();
            listSetterStyle.Add(new RowStyleSetter { BindingPath = "Row.EtatGarantie", ValueTrig = 1, RowColor = Brushes.LawnGreen }); // couleur de la ligne quand "EtatGarantie" à "1", en garantie de couleur verte
            listSetterStyle.Add(new RowStyleSetter { BindingPath = "Row.EtatGarantie", ValueTrig = 2, RowColor = Brushes.Tomato }); // couleur de la ligne quand "EtatGarantie" à "2", est hors garantie de couleur rouge
            RowStyle = GenereRowStyle(listSetterStyle);
            ////---------------------------------------------------------------------------------------------
        }
        #endregion
    }
}
