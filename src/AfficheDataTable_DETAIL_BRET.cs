/*
 * Defines the grid of returned items under one return document, with dxwAjModDBRET as its window
 * object. Rows attach to their parent through dbretNoBonsRetour. Piece number, description,
 * barcode and unit are not stored on the detail row; they come from the joins through the ordered
 * item.
 */
using System.Collections.Generic;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
	public class AfficheDataTable_DETAIL_BRET : AfficheDataTable
	{
		public AfficheDataTable_DETAIL_BRET() { UpdateData(); }

		void UpdateData()
		{
			IDxwFenetreAjMod = new dxwAjModDBRET();

			#region Listing des champs à afficher dans la grille
			LCD.AddRange(TablesRENTAREL.DetailBonsRetour.GetListeChamps(new List<string> { "dbretNoSeq", "dbretQte" }));
			LCD.Add(new ChampsDBase() { NomChamps = "sumCodeUnite", TypeChamps = "VARCHAR", NomColonne = "CodeUnite", TitreColonne = Traduction.sUnite });
			LCD.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string> { "piNumero", "piDescription", "piBarcode" }));
			UpdateFieldsAffichableDansGrid();
			#endregion
			#region Autres Propriétés
			TypeObjet = typeof(DetailBonsRetour);
			sChampsLienNoSeqParent = "dbretNoBonsRetour";
			table = "DetailBonsRetour";
			// All joins are LEFT JOINs, so a return line keeps showing even when its order item,
			// piece or unit row is missing; those columns then read NULL.
			sReqJOIN = "LEFT JOIN ItemsOrder ON ioNoSeq = dbretNoItemsOrder LEFT JOIN Pieces ON ioNoPieces = piNoSeq LEFT JOIN SF_UnitesMesure ON sumNoSeq = piNoSF_UnitesMesure";
			sReqOrderBy = "";
			ShowSearchPanelOnFirstLoad = false;
			ShowGroupingPanelOnFirstLoad = false;
			PrintTitle = MultiLang.ml.ml_string(1789, "Items retournés");
			NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_Commandes;
			#endregion
		}
	}
}
