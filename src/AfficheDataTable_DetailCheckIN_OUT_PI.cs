/*
 * Sets up a grid of the piece lines among check-in and check-out details, with quantity, unit,
 * cost, supplier, manufacturer, location and user-defined piece columns, plus a selection-list
 * window. In selection-list mode, listCorrespSiModeSelList gives, for each inserted detail column,
 * the expression selected to fill it. The piece's piNoSeq goes into dcioNoPieces.
 */
using System.Collections.Generic;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
	public class AfficheDataTable_DetailCheckIN_OUT_PI : AfficheDataTable
	{
		public AfficheDataTable_DetailCheckIN_OUT_PI() { UpdateData(); }

		void UpdateData()
		{
			IDxwFenetreSelList = new dxwSelListPI();

			#region Listing des champs à afficher dans la grille
			LCD.AddRange(TablesRENTAREL.TAM_DetailCheckIN_OUT.GetListeChamps(new List<string> { "dcioNoSeq" }));
			LCD.AddRange(TablesRENTAREL.TAM_DetailCheckIN_OUT.GetListeChamps(new List<string> { "dcioQte" }));
			LCD.Add(new ChampsDBase() { NomChamps = "sumCodeUnite", TypeChamps = "VARCHAR", NomColonne = "CodeUnite", TitreColonne = Traduction.sUnite });
			LCD.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string> { "piNumero", "piDescription", "piBarcode", "piCout" }));
			LCD.Add(App.cdsFournisseurAvecType);
			// A manufacturer link of 0 shows the translated N/D text, a positive link shows the
			// joined name, and a negative one falls through to NULL.
			LCD.Add(new ChampsDBase() { NomChamps = string.Format("(CASE WHEN piNoSF_Manufacturier = 0 THEN '{0}' WHEN piNoSF_Manufacturier > 0 THEN smaDescription END)", Traduction.sND), TypeChamps = "VARCHAR", NomColonne = "Manufacturier", TitreColonne = Traduction.sManufacturier });
			LCD.Add(new ChampsDBase() { NomChamps = "sliDescription", NomColonne = "sliDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sLocalisationInv, DefaultGridColLen = 90 });
			LCD.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string> { "piUDFSimple1", "piUDFSimple2", "piUDFSimple3", "piUDFSimple4", "piNote" }));
			UpdateFieldsAffichableDansGrid();
			#endregion
			#region Autres Propriétés
			TypeObjet = typeof(TAM_DetailCheckIN_OUT);
			sChampsLienNoSeqParent = "";
			table = "TAM_DetailCheckIN_OUT";
			sReqOrderBy = "";
			// The inner JOIN with dcioNoPieces <> 0 keeps only piece lines, so detail rows that
			// carry no piece never appear here; the other joins are optional lookups.
			sReqJOIN = "JOIN Pieces ON piNoSeq = dcioNoPieces AND dcioNoPieces <> 0 LEFT JOIN Fournisseurs ON foNoSeq = piNoFournisseurs LEFT JOIN SF_Manufacturier ON smaNoSeq = piNoSF_Manufacturier LEFT JOIN SF_CATEGORIEFOURNISSEUR ON SCFNOSEQ = foType LEFT JOIN SF_LocalisationsInv ON sliNoSeq = piNoSF_LocalisationsInv LEFT JOIN SF_UnitesMesure ON sumNoSeq = piNoSF_UnitesMesure";
			TexteEnreg = Traduction.sPiece;
			ShowSearchPanelOnFirstLoad = true;
			ShowGroupingPanelOnFirstLoad = false;
			NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_InventairePieces;
			PrintTitle = Traduction.sPieces;

			#region dxwSelListPI - Sélection multiple en mode dxwSelList
			if (IDxwFenetreSelList != null)
			{
				typeObjetAAjouterSiModeSelList = typeof(TAM_Assets);
				// Duplicates are not allowed when adding rows from the selection list.
				allowDoublonSiModeSelList = false;
				// dcioNoLogTransAssets is filled from the bracketed token [NoSeqParent] rather
				// than from a column; dcioNoPieces is filled from each selected piece's piNoSeq.
				listCorrespSiModeSelList.Add(new ChampsCorrespINSERTINTO_SELECT() { ChampsINSERTINTO = "dcioNoLogTransAssets", ChampsSELECT = "[NoSeqParent]" });
				listCorrespSiModeSelList.Add(new ChampsCorrespINSERTINTO_SELECT() { ChampsINSERTINTO = "dcioNoPieces", ChampsSELECT = "piNoSeq" });
			}
			#endregion
			#endregion
		}
	}
}
