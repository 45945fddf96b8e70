/*
 * Presents order items as a searchable lookup grid showing the quantity still to receive beside
 * the piece number, description and barcode. The piece field from App.cdsPiece is loaded but
 * hidden.
 */
using System.Collections.Generic;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
	public class AfficheDataTable_LUEItemsOrder : AfficheDataTable
	{
		public AfficheDataTable_LUEItemsOrder() { UpdateData(); }

		void UpdateData()
		{

			#region Listing des champs à afficher dans la grille
			LCD.AddRange(TablesRENTAREL.ItemsOrder.GetListeChamps(new List<string> { "ioNoSeq" }));
			// Algebraically this equals ordered minus received, since the returned amounts cancel.
			// For example, ordered 10, received 6 and returned 2 give (10-2)-(6-2) = 4. Any NULL
			// quantity makes the result NULL.
			LCD.Add(new ChampsDBase()
				{
					NomChamps = "((ioQtyOrdered - ioQtyReturned) - (ioQtyReceived - ioQtyReturned))",
					TypeChamps = "NUMERIC(18,4)",
					NomColonne = "QtyToReceive",
					Mask = "n2",
					TitreColonne = Traduction.sQteARecevoir
				});
			LCD.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string> { "piNumero", "piDescription", "piBarcode" }));
			UpdateFieldsAffichableDansGrid();
			var cPiece = App.cdsPiece; // À cacher
			cPiece.IsAffichableDansGrid = false;
			LCD.Add(cPiece);
			#endregion
			#region Autres Propriétés
			TypeObjet = typeof(ItemsOrder);
			sChampsLienNoSeqParent = "";
			table = "ItemsOrder";
			sReqJOIN = "LEFT JOIN Pieces ON ioNoPieces = piNoSeq";
			sLUE_EditNonEditableTemplate = "lueNonEditableTemplate_ItemsOrder";
			PrintTitle = Traduction.sItemsDeLaCommande;
			ShowSearchPanelOnFirstLoad = true;
			ShowGroupingPanelOnFirstLoad = false;
			NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_Commandes;
			#endregion
		}
	}
}
