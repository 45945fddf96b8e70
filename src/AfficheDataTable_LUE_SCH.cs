/*
 * Sets up job sites as a searchable lookup grid with number, barcode, description and note, read
 * from SF_Chantiers with no joins, using dxwAjModSCH as its window object.
 */
using System.Collections.Generic;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
	public class AfficheDataTable_LUE_SCH : AfficheDataTable
	{
		public AfficheDataTable_LUE_SCH() { UpdateData(); }

		void UpdateData()
		{


			IDxwFenetreAjMod = new dxwAjModSCH();

			#region Listing des champs à afficher dans la grille
			LCD.AddRange(TablesRENTAREL.SF_Chantiers.GetListeChamps(new List<string> { "schNoSeq", "schBarcode", "schDescription", "schNote" }));
			UpdateFieldsAffichableDansGrid();
			// App.cdsBarcodeEtChantier is added after UpdateFieldsAffichableDansGrid and flagged
			// hidden, so it is part of the loaded fields without taking a grid column.
			var listChampsAffichablePopupEdit = new List<ChampsDBase>();
			listChampsAffichablePopupEdit.Add(App.cdsBarcodeEtChantier);
			foreach (var item in listChampsAffichablePopupEdit)
				item.IsAffichableDansGrid = false;
			LCD.AddRange(listChampsAffichablePopupEdit);
			#endregion
			#region Autres Propriétés
			TypeObjet = typeof(SF_Chantiers);
			sChampsLienNoSeqParent = "";
			table = "SF_Chantiers";
			sReqJOIN = "";
			sLUE_EditNonEditableTemplate = "lueNonEditableTemplate_SCH";
			PrintTitle = Traduction.sChantiers;
			ShowSearchPanelOnFirstLoad = true;
			ShowGroupingPanelOnFirstLoad = false;
			NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
			#endregion
		}
	}
}
