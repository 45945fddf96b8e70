/*
 * Lists files attached to orders, with ID, title, path and note columns, no joins, and dxwAjModFOR
 * as the window object. The field list and query settings are fixed once, when the constructor
 * calls UpdateData.
 */
using System.Collections.Generic;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
	public class AfficheDataTable_FOR : AfficheDataTable
	{
		public AfficheDataTable_FOR() { UpdateData(); }

		void UpdateData()
		{


			IDxwFenetreAjMod = new dxwAjModFOR();

			#region Listing des champs à afficher dans la grille
			LCD.AddRange(TablesRENTAREL.FichiersOrders.GetListeChamps(new List<string> { "forNoSeq", "forID", "forTitre", "forChemin", "forNote" }));
			UpdateFieldsAffichableDansGrid();
			#endregion
			#region Autres Propriétés
			TypeObjet = typeof(FichiersOrders);
			table = "FichiersOrders";
			sReqJOIN = "";
			ShowSearchPanelOnFirstLoad = false;
			ShowGroupingPanelOnFirstLoad = false;
			PrintTitle = Traduction.sFichiersAttaches + " " + Traduction.sCommandes;
			NiveauAccesGrille = 3;
			#endregion
		}
	}
}
