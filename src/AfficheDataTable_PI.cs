/*
 * Configures the inventory grid for the Pieces table by filling the inherited field list LCD with
 * column definitions, some taken from TablesRENTAREL.Pieces and others written as SQL expressions.
 * It then sets the query parts, the Edit All menu entries, the delete checks and the row colors.
 * The constructor runs all of it once through UpdateData. Titles are read back from LCD only after
 * their fields were added. The renritec setup flag adds an order-tracking column, a matching
 * hidden flag and its row color together.
 */
using System.Collections.Generic;
using System.Windows.Media;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_PI : AfficheDataTable
    {
        public AfficheDataTable_PI()
        {
            UpdateData();
        }

        #region Fonctions
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModPieces();
            // Ajouter les champ obligatoire au LCD -------------------------------------------------------
            LCD.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string>() { "piNoSeq", "piFichierPhotoThumbnail", "piQteEnMain" }));
            if (App.bCustSetup_renritec) LCD.Add(new ChampsDBase { NomChamps = "COALESCE((SELECT SUM((ioQtyOrdered - ioQtyReturned) - (ioQtyReceived - ioQtyReturned)) FROM ItemsOrder WHERE ioNoPieces = piNoSeq),0)", TypeChamps = "NUMERIC(18,4)", NomColonne = "QtyToReceive", Mask = "n2", TitreColonne = Traduction.sQteARecevoir, CustomStyle = "styCustGridColumn_IO_ColQtyReceived" });
            LCD.Add(new ChampsDBase { NomChamps = "sumCodeUnite", TypeChamps = "VARCHAR", NomColonne = "CodeUnite", TitreColonne = Traduction.sUnite });
            LCD.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string>() { "piNumero", "piDescription", "piBarcode", "piCout", "piDateMajPrix" }));
            LCD.Add(App.cdsFournisseurAvecType);
            // A link value of 0 shows the translated N/D text, a positive value shows
            // smaDescription from the manufacturer join, and any other value matches no branch and
            // yields NULL.
            LCD.Add(new ChampsDBase { NomChamps = string.Format("(CASE WHEN piNoSF_Manufacturier = {0} THEN '{1}' WHEN piNoSF_Manufacturier > {0} THEN smaDescription END)", 0, Traduction.sND), TypeChamps = "VARCHAR", NomColonne = "Manufacturier", TitreColonne = Traduction.sManufacturier });
            LCD.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string>() { "piQteSeuilDeCommande", "piQteMinDeCommande" }));
            LCD.Add(new ChampsDBase { NomChamps = "sliDescription", NomColonne = "sliDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sLocalisationInv, DefaultGridColLen = 90 });
            LCD.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string>() { "piUDFSimple1", "piUDFSimple2", "piUDFSimple3", "piUDFSimple4", "piNote" }));
            UpdateFieldsAffichableDansGrid();
            // Ajouter les champs de sélections et définir à "False" l'affichage dans le grid ------------
            List<ChampsDBase> listChampsDeSelec = new List<ChampsDBase>();
            // 1 when on-hand quantity has reached the reorder threshold and the alert flag is 1:
            // on hand 3, threshold 5, alert 1 gives 1 and a Tomato row; on hand 6 gives 0.
            listChampsDeSelec.Add(new ChampsDBase { NomChamps = string.Format("(CASE WHEN (piQteEnMain <= piQteSeuilDeCommande AND piAlerteActiveSeuilDeCommande = {0}) THEN 1 ELSE 0 END)", 1), TypeChamps = "SMALLINT", NomColonne = "PieceACommander", TitreColonne = Traduction.sPieceACommander });
            // With no order lines the SUM is NULL, the comparison is not true, and the CASE falls
            // to 0.
            if (App.bCustSetup_renritec) listChampsDeSelec.Add(new ChampsDBase { NomChamps = string.Format("(CASE WHEN (SELECT SUM((ioQtyOrdered - ioQtyReturned) - (ioQtyReceived - ioQtyReturned)) FROM ItemsOrder WHERE ioNoPieces = piNoSeq) > 0 THEN 1 ELSE 0 END)", Traduction.sND), TypeChamps = "SMALLINT", NomColonne = "PieceEnCommande" });
            listChampsDeSelec.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string>() { "piNoSF_LocalisationsInv", "piInactif" }));
            foreach (ChampsDBase cdb in listChampsDeSelec) cdb.IsAffichableDansGrid = false;
            LCD.AddRange(listChampsDeSelec);
            // --------------------------------------------------------------------------------------------
            TIE_Type = typeof(TIE_PI);
            // Set MenuSurColonneEditAll-------------------------------------------------------------------------
            LCD.SetIsEditAllMenuEnableOnCD("piQteEnMain", 1);
            LCD.SetIsEditAllMenuEnableOnCD("piQteMinDeCommande", 2);
            LCD.SetIsEditAllMenuEnableOnCD("piQteSeuilDeCommande", 3);
            LCD.SetIsEditAllMenuEnableOnCD("piNumero", 5);
            LCD.SetIsEditAllMenuEnableOnCD("piDescription", 6);
            LCD.SetIsEditAllMenuEnableOnCD("piCout", 7);
            LCD.SetIsEditAllMenuEnableOnCD("piDateMajPrix", 8);
            LCD.SetIsEditAllMenuEnableOnCD("piNote", 16);
            LCD.SetIsEditAllMenuEnableOnCD("piUDFSimple1", 12);
            LCD.SetIsEditAllMenuEnableOnCD("piUDFSimple2", 13);
            LCD.SetIsEditAllMenuEnableOnCD("piUDFSimple3", 14);
            LCD.SetIsEditAllMenuEnableOnCD("piUDFSimple4", 15);
            // Lookup form: column, source table, its key, display expression and the Pieces field
            // holding the key; key and field match the sumNoSeq = piNoSF_UnitesMesure join. A unit
            // named Each with code EA displays as Each (EA).
            LCD.SetIsEditAllMenuEnableOnCD("CodeUnite", "SF_UnitesMesure", "sumNoSeq", "sumNomUnite || ' (' || sumCodeUnite || ')'", "piNoSF_UnitesMesure", 4);
            // Uses the NomColonne of the shared supplier field added earlier, so the entry follows
            // whatever name that field carries.
            LCD.SetIsEditAllMenuEnableOnCD(App.cdsFournisseurAvecType.NomColonne, "Fournisseurs", "foNoSeq", "foNom", "piNoFournisseurs", 9);
            LCD.SetIsEditAllMenuEnableOnCD("Manufacturier", "SF_Manufacturier", "smaNoSeq", "smaDescription", "piNoSF_Manufacturier", 10);
            LCD.SetIsEditAllMenuEnableOnCD("sliDescription", "SF_LocalisationsInv", "sliNoSeq", "sliDescription", "piNoSF_LocalisationsInv", 11);
            // Set des titres différent pour les colonnes dans "Edit All" ----------------------------------
            LCD.SetTitreEditAllMenuOnCD("piQteMinDeCommande", string.Format("{0} ({1})", LCD.GetChampsDBaseFromNomChamps("piQteMinDeCommande").TitreColonne, Traduction.sQte));
            LCD.SetTitreEditAllMenuOnCD("piQteSeuilDeCommande", string.Format("{0} ({1})", LCD.GetChampsDBaseFromNomChamps("piQteSeuilDeCommande").TitreColonne, Traduction.sQte));
            LCD.SetTitreEditAllMenuOnCD("CodeUnite", Traduction.sUniteDeMesure);
            LCD.SetTitreEditAllMenuOnCD("sliDescription", Traduction.sLocalisationInventaire);
            // The format puts the column title first and the user-defined-field label in
            // parentheses after it.
            LCD.SetTitreEditAllMenuOnCD("piUDFSimple1", string.Format("{1} ({0})", Traduction.sChampDefiniParUsager, LCD.GetChampsDBaseFromNomChamps("piUDFSimple1").TitreColonne));
            LCD.SetTitreEditAllMenuOnCD("piUDFSimple2", string.Format("{1} ({0})", Traduction.sChampDefiniParUsager, LCD.GetChampsDBaseFromNomChamps("piUDFSimple2").TitreColonne));
            LCD.SetTitreEditAllMenuOnCD("piUDFSimple3", string.Format("{1} ({0})", Traduction.sChampDefiniParUsager, LCD.GetChampsDBaseFromNomChamps("piUDFSimple3").TitreColonne));
            LCD.SetTitreEditAllMenuOnCD("piUDFSimple4", string.Format("{1} ({0})", Traduction.sChampDefiniParUsager, LCD.GetChampsDBaseFromNomChamps("piUDFSimple4").TitreColonne));
            // --------------------------------------------------------------------------------------------
            TypeObjet = typeof(Pieces);
            sChampsLienNoSeqParent = "";
            table = "Pieces";
            // All lookups are LEFT JOINs, so a piece with no supplier, manufacturer, location or
            // unit still appears with those columns NULL; the category join reads foType from the
            // supplier join.
            sReqJOIN = "LEFT JOIN Fournisseurs ON foNoSeq = piNoFournisseurs LEFT JOIN SF_Manufacturier ON smaNoSeq = piNoSF_Manufacturier LEFT JOIN SF_CATEGORIEFOURNISSEUR ON SCFNOSEQ = foType LEFT JOIN SF_LocalisationsInv ON sliNoSeq = piNoSF_LocalisationsInv LEFT JOIN SF_UnitesMesure ON sumNoSeq = piNoSF_UnitesMesure";
            sReqGroupBy = "";
            sReqOrderBy = "piNumero";
            TexteEnreg = Traduction.sPiece;
            PrintTitle = Traduction.sPieces;
            // Les deux SET suivant doivent aller après le "UpdateData()", car cest eux qui influence leur valeurs par défaut respective.
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false; // C'est la coche de set qui conditionne l'affichage de la genre "fieldfilter"

            // Both maintenance detail tables reference a piece through deNoPiece, the column the
            // PI_ENT grid joins to piNoSeq.
            listCorrespDontDelete.Add(new ChampsCorrespDontDelete() { TableAVerifier = "DetailEntretiens", ChampsAVerifier = "deNoPiece" });
            listCorrespDontDelete.Add(new ChampsCorrespDontDelete() { TableAVerifier = "TAM_DetailEntretiens", ChampsAVerifier = "deNoPiece" });
            //---------------------------------------------------------------------------------------------
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_InventairePieces;
            // Set couleur de ligne ----------------------------------------------------------------------
            List<RowStyleSetter> listSetterStyle = new List<RowStyleSetter>();
            // The binding path names the hidden PieceACommander column, so both names have to stay
            // equal.
            listSetterStyle.Add(new RowStyleSetter { BindingPath = "Row.PieceACommander", ValueTrig = 1, RowColor = Brushes.Tomato }); // couleur de la ligne quand "PieceACommander" à "1", Tomato
            // Added under the same renritec condition as the PieceEnCommande column, so the
            // binding never names a column that was not added.
            if (App.bCustSetup_renritec) listSetterStyle.Add(new RowStyleSetter { BindingPath = "Row.PieceEnCommande", ValueTrig = 1, RowColor = Brushes.DeepSkyBlue }); // couleur de la ligne quand "PieceEnCommande" à "1", DeepSkyBlue
            RowStyle = GenereRowStyle(listSetterStyle);
            //---------------------------------------------------------------------------------------------
        }
        #endregion
    }
}
