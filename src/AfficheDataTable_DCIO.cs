/*
 * Configures a grid of check-in and check-out detail rows, each joined to its transaction log
 * entry, with computed SQL text columns for the item, the movement and the job site. UpdateData
 * runs from the constructor. It first fills LCD in display order, then sets the table, joins and
 * sort that shape the query. The CASE expressions can therefore use columns from any table in
 * sReqJOIN.
 */
using System.Collections.Generic;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
	public class AfficheDataTable_DCIO : AfficheDataTable
	{
		public AfficheDataTable_DCIO() { UpdateData(); }

		void UpdateData()
		{
			#region Listing des champs à afficher dans la grille
			LCD.AddRange(TablesRENTAREL.TAM_DetailCheckIN_OUT.GetListeChamps(new List<string> { "dcioNoSeq" }));
			// The quantity column is listed only in multiple-asset mode, but the detail expression
			// below reads dcioQte either way.
			if (DBaseRENTAREL.bModeAssetsMultiple_TAM) LCD.AddRange(TablesRENTAREL.TAM_DetailCheckIN_OUT.GetListeChamps(new List<string> { "dcioQte" }));
			LCD.AddRange(TablesRENTAREL.TAM_LogTransAssets.GetListeChamps(new List<string> { "ltaDateTime" }));

			string sDecoBarcodeAss = "(CASE WHEN piBarcode <> '' THEN '(' || piBarcode || ') ' ELSE '' END)";
			string sDetailAsset = "((CASE WHEN assBarcode <> '' THEN '(' || assBarcode || ') ' ELSE '' END) || assDescription || ' - ' || (CASE WHEN smaDescription IS NULL THEN '' ELSE smaDescription || ' - ' END) || assModele)";
			// Asset rows take priority: a nonzero dcioNoAssets gives the asset text, otherwise a
			// nonzero dcioNoPieces gives the piece text, else 'N/D'. For example, barcode A12,
			// description Drill, no manufacturer and model X give the label followed by '(A12)
			// Drill - X'.
			LCD.Add(new ChampsDBase()
				{
					NomTable = "TAM_Assets",
					NomChamps = "(CASE WHEN dcioNoAssets <> 0 THEN '" + Traduction.sArticle + " : ' || " + sDetailAsset + " WHEN dcioNoPieces <> 0 THEN '" + Traduction.sPiece + " : ' || " + sDecoBarcodeAss + " || piNumero || ' - ' || piDescription || ' (" + Traduction.sQte + " : ' || CAST(dcioQte AS NUMERIC(18,2)) || ')' ELSE 'N/D' END)",
					NomColonne = "Asset",
					TypeChamps = "VARCHAR",
					TitreColonne = Traduction.sDetail,
					DefaultGridColLen = 200
				});
			// Action 1 maps to check-in and 2 to check-out; with no ELSE, any other value yields
			// NULL.
			LCD.Add(new ChampsDBase()
				{
					NomChamps = "(CASE ltaTypeOfAction WHEN 1 THEN '" + Traduction.sCheckIn.CheckApos() + "' WHEN 2 THEN '" + Traduction.sCheckOut.CheckApos() + "' END)",
					NomColonne = "Action",
					TypeChamps = "VARCHAR",
					TitreColonne = Traduction.sMouvement,
					CustomStyle = "styCustGridColumn_LGTI_ColDetailTrans"
				});
			string sDecoBarcodeChantier = "(CASE WHEN schBarcode <> '' THEN '(' || schBarcode || ') ' ELSE '' END)";
			// A zero job-site link shows 'N/D'; otherwise the optional barcode in parentheses
			// comes before the description.
			string sChantier = "(CASE WHEN dcioNoSF_Chantiers <> 0 THEN " + sDecoBarcodeChantier + " || schDescription ELSE 'N/D' END)";
			LCD.Add(new ChampsDBase() { NomChamps = sChantier, NomColonne = "JobSite", TypeChamps = "VARCHAR", TitreColonne = MultiLang.ml.ml_string(1847, "Vers/En provenance du") + " " + Traduction.sChantier.ToLower(), DefaultGridColLen = 120 });

			var cPersonne = App.cdsConducteurNumeroEtNomConducteur;
			cPersonne.TitreColonne = Traduction.sPersonne;
			cPersonne.DefaultGridColLen = 200;
			LCD.Add(cPersonne);
			LCD.AddRange(TablesRENTAREL.TAM_LogTransAssets.GetListeChamps(new List<string> { "ltaNote" }));
			UpdateFieldsAffichableDansGrid();
			// These fields are added after UpdateFieldsAffichableDansGrid and flagged hidden, so
			// the action code is loaded without getting a grid column.
			var lChampsAffichablePopupEdit = new List<ChampsDBase>(TablesRENTAREL.TAM_LogTransAssets.GetListeChamps(new List<string> { "ltaTypeOfAction" }));
			foreach (var item in lChampsAffichablePopupEdit)
				item.IsAffichableDansGrid = false;
			LCD.AddRange(lChampsAffichablePopupEdit);
			#endregion
			#region Autres Propriétés
			TypeObjet = typeof(TAM_DetailCheckIN_OUT);
			table = "TAM_DetailCheckIN_OUT";
			// The inner JOIN drops detail rows that have no matching log entry. The LEFT JOINs
			// keep rows whose person, asset, piece, manufacturer or job site is missing and leave
			// those columns NULL.
			sReqJOIN = "JOIN TAM_LogTransAssets ON ltaNoSeq = dcioNoLogTransAssets LEFT JOIN Conducteurs ON coNoSeq = dcioNoConducteurs LEFT JOIN TAM_Assets ON dcioNoAssets = assNoSeq LEFT JOIN Pieces ON dcioNoPieces = piNoSeq LEFT JOIN SF_Manufacturier ON smaNoSeq = assNoSF_Manufacturier LEFT JOIN SF_Chantiers ON schNoSeq = dcioNoSF_Chantiers ";
			sReqOrderBy = "ltaDateTime DESC";
			ShowSearchPanelOnFirstLoad = false;
			ShowGroupingPanelOnFirstLoad = false;
			PrintTitle = Traduction.sJournalDesTransactions;
			NiveauAccesGrille = 3;
			#endregion
		}
	}
}
