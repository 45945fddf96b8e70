/*
 * Sets up asset loan agreements as a searchable lookup grid with number, description and text
 * columns, read straight from TAM_SF_AssetLoanAgr with no joins. It uses dxwAjModSALA as the
 * window object, sets no parent link, and names lueNonEditableTemplate_SALA in
 * sLUE_EditNonEditableTemplate.
 */
using System.Collections.Generic;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
	public class AfficheDataTable_LUEAssetLoanAgr : AfficheDataTable
	{
		public AfficheDataTable_LUEAssetLoanAgr() { UpdateData(); }

		void UpdateData()
		{


			IDxwFenetreAjMod = new dxwAjModSALA();

			#region Listing des champs à afficher dans la grille
			LCD.AddRange(TablesRENTAREL.TAM_SF_AssetLoanAgr.GetListeChamps(new List<string> { "salaNoSeq", "salaDescription", "salaTexte" }));
			UpdateFieldsAffichableDansGrid();
			#endregion
			#region Autres Propriétés
			TypeObjet = typeof(TAM_SF_AssetLoanAgr);
			sChampsLienNoSeqParent = "";
			table = "TAM_SF_AssetLoanAgr";
			sReqJOIN = "";
			sLUE_EditNonEditableTemplate = "lueNonEditableTemplate_SALA";
			PrintTitle = Traduction.sEntenteDePret;
			ShowSearchPanelOnFirstLoad = true;
			ShowGroupingPanelOnFirstLoad = false;
			NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
			#endregion
		}
	}
}
