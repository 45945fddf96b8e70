/*
 * Defines the grid of received items under one receiving document, with dxwAjModDBR as its window
 * object. Each detail row is tied to its parent through dbrNoBonsReception. It reaches its piece
 * and unit by way of the ordered item, so the quantity column comes from the detail table and the
 * descriptive columns come from the joins.
 */
using System.Collections.Generic;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
	public class AfficheDataTable_DETAIL_BR : AfficheDataTable
	{
		public AfficheDataTable_DETAIL_BR() { UpdateData(); }

		void UpdateData()
		{
			IDxwFenetreAjMod = new dxwAjModDBR();

			#region Listing des champs à afficher dans la grille
			LCD.AddRange(TablesRENTAREL.DetailBonsReception.GetListeChamps(new List<string> { "dbrNoSeq", "dbrQte" }));
			LCD.Add(new ChampsDBase() { NomChamps = "sumCodeUnite", TypeChamps = "VARCHAR", NomColonne = "CodeUnite", TitreColonne = Traduction.sUnite });
			LCD.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string> { "piNumero", "piDescription", "piBarcode" }));
			UpdateFieldsAffichableDansGrid();
			#endregion
			#region Autres Propriétés
			TypeObjet = typeof(DetailBonsReception);
			sChampsLienNoSeqParent = "dbrNoBonsReception";
			table = "DetailBonsReception";
			// The chain runs from detail to ItemsOrder to Pieces to units with LEFT JOINs, so a
			// row whose order item or piece is missing still shows, with NULL piece and unit
			// columns.
			sReqJOIN = "LEFT JOIN ItemsOrder ON ioNoSeq = dbrNoItemsOrder LEFT JOIN Pieces ON ioNoPieces = piNoSeq LEFT JOIN SF_UnitesMesure ON sumNoSeq = piNoSF_UnitesMesure";
			sReqOrderBy = "";
			ShowSearchPanelOnFirstLoad = false;
			ShowGroupingPanelOnFirstLoad = false;
			PrintTitle = MultiLang.ml.ml_string(1787, "Items reçus");
			NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_Commandes;
			#endregion
		}
	}
}
