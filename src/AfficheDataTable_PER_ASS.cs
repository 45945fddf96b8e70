/*
 * Lists the assets tied to a parent record through assCheckedOutTo, with status, type,
 * manufacturer and due-date columns. Before the fields are built, status colors stored in
 * TAM_SF_AssetStatus become a style for the status column. At the end, a row style paints overdue
 * assets. Both styles bind to hidden fields, assNoSF_AssetStatus and IsAssetsDue, which are loaded
 * for that reason even though they are not shown.
 */
using System.Collections.Generic;
using ZalteLinCommon;
using System.Windows;
using System.Windows.Media;
using Tool_Asset_Manager;

namespace Tool_Asset_Manager
{
	public class AfficheDataTable_PER_ASS : AfficheDataTable
	{
		public AfficheDataTable_PER_ASS() { UpdateData(); }

		void UpdateData()
		{
			#region Gestion de RowTemplate pour les couleurs
			Style sty = new Style();
			List<RowStyleSetter> listRowStyleSetter = new List<RowStyleSetter>();
			// One query fetches every status number, then one more query per status reads its
			// color, so the number of queries grows with the number of statuses.
			List<object> list_sasNoSeq_Couleur = ZalteLinCommon.ManipulationsDBase.GetMultipleRowsUneColumn("sasNoSeq", "TAM_SF_AssetStatus", "");
			foreach (int sasNoSeq_Couleur in list_sasNoSeq_Couleur)
			{
				string sCouleur = "";
				sCouleur = ManipulationsDBase.GetUneRowUneColumn("SELECT sasColor FROM TAM_SF_AssetStatus WHERE sasNoSeq = " + sasNoSeq_Couleur).ToString();
				// Statuses with an empty color get no setter and keep the default look. A nonempty
				// value must be a brush string that BrushConverter can parse, or ConvertFromString
				// throws.
				if (sCouleur != "")
				{
					BrushConverter bc = new BrushConverter();
					Brush color = (Brush)bc.ConvertFromString(sCouleur);
					// For example, status 4 with color Red yields a setter that applies Red when
					// the row's assNoSF_AssetStatus equals 4.
					listRowStyleSetter.Add(new RowStyleSetter() { BindingPath = "Row.assNoSF_AssetStatus", ValueTrig = sasNoSeq_Couleur, RowColor = color });
				}
			}

			// If no status has a color, sty stays an empty Style.
			if (listRowStyleSetter.Count > 0)
				sty = GenereCellStyle(listRowStyleSetter);
			#endregion
			#region Listing des champs à afficher dans la grille
			LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assNoSeq" }));
			LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assFichierPhotoThumbnail", "assBarcode" }));
			LCD.Add(new ChampsDBase()
				{
					NomChamps = "sasDescription",
					NomColonne = "sasDescription",
					TypeChamps = "VARCHAR",
					TitreColonne = Traduction.sEtat,
					ColStyle = sty,
					DefaultGridColLen = 80
				});
			LCD.Add(new ChampsDBase()
				{
					NomChamps = "satDescription",
					NomColonne = "satDescription",
					TypeChamps = "VARCHAR",
					TitreColonne = Traduction.sTypeDArticle,
					DefaultGridColLen = 90
				});
			LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assDescription" }));
			LCD.Add(new ChampsDBase()
				{
					NomChamps = "smaDescription",
					NomColonne = "smaDescription",
					TypeChamps = "VARCHAR",
					TitreColonne = Traduction.sManufacturier,
					DefaultGridColLen = 90
				});
			LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assModele", "assNoSerie", "assDueReturnDate" }));
			UpdateFieldsAffichableDansGrid();

			var listChampsAffichablePopupEdit = new List<ChampsDBase>(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assInactif", "assNoSF_AssetStatus" }));
			// A due date before today gives 1, otherwise 0; a NULL due date fails the comparison
			// and also gives 0.
			string sChampsCaseWhen = "(CASE WHEN assDueReturnDate < CAST('NOW' AS Date) THEN 1 ELSE 0 END)";
			listChampsAffichablePopupEdit.Add(new ChampsDBase() { NomChamps = sChampsCaseWhen, NomColonne = "IsAssetsDue", TypeChamps = "SMALLINT" });
			foreach (var item in listChampsAffichablePopupEdit)
				item.IsAffichableDansGrid = false;

			LCD.AddRange(listChampsAffichablePopupEdit);
			#endregion
			#region Autres Propriétés
			TypeObjet = typeof(TAM_Assets);
			sChampsLienNoSeqParent = "assCheckedOutTo";
			table = "TAM_Assets";
			sReqJOIN = "LEFT JOIN SF_Manufacturier ON assNoSF_Manufacturier = smaNoSeq LEFT JOIN TAM_SF_AssetType ON satNoSeq = assNoSF_AssetType LEFT JOIN TAM_SF_AssetStatus ON sasNoSeq = assNoSF_AssetStatus";
			sReqOrderBy = "assBarcode";
			ShowSearchPanelOnFirstLoad = true;
			ShowGroupingPanelOnFirstLoad = false;
			PrintTitle = Traduction.sArticlesEnSaPossession;
			NiveauAccesGrille = 3;
			List<RowStyleSetter> listRowStyleSetter2 = new List<RowStyleSetter>();
			// Rows whose hidden IsAssetsDue field equals 1 get the Tomato brush; all other rows
			// keep the default row look.
			listRowStyleSetter2.Add(new RowStyleSetter() { BindingPath = "Row.IsAssetsDue", ValueTrig = 1, RowColor = Brushes.Tomato });
			RowStyle = GenereRowStyle(listRowStyleSetter2);
			#endregion
		}
	}
}
