/*
 * Configures a landscape report and grid over TAM_Incidents rows. The constructor fills the
 * inherited report settings once, through UpdateData. Detail columns come from incident fields,
 * the asset, its type and location, and the linked person, all reached through the LEFT JOIN chain
 * set in sReqJOIN. Rows are grouped by asset and filtered by asset selection. They are sorted
 * newest incident first on acDate, which is also the report's date field.
 */
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
	/// <summary>
	/// Indique les conditions intéressantes lors d'une inspection journalière.
	/// </summary>
	public class AfficheRapport_INC : AfficheRapport
	{
		#region CONSTRUCTEUR(S)

		public AfficheRapport_INC()
		{
			// C# runs the base constructor before this body, so the values assigned in UpdateData
			// replace any defaults the base class set.
			UpdateData();
		}

		#endregion

		#region METHODE(S) PRIVEE(S)

		/// <summary>
		/// Met à jour tous les paramètres de la class.
		/// </summary>
		void UpdateData()
		{
			GroupField1 = App.cdsAssets;
			// Colonne visible par défaut pour le group by #1
			sGroupFieldParDefaut1 = GroupField1.NomColonne;

			// Permet de choisir la requête que l'on utilise pour la sélection des éléments dans le grid pour le filtre
			ChampItemsSelList = App.cdsAssets;

			// Conteneur de données
			LCD_Detail.AddRange(TablesRENTAREL.TAM_Incidents.GetListeChamps(new List<string>
			{
				TablesRENTAREL.TAM_Incidents.acDate
			}));
			LCD_Detail.Add(App.cdsAssets);
			// satDescription is a bare column of TAM_SF_AssetType, which is reachable only through
			// the TAM_Assets join in sReqJOIN. Dropping either join would leave this expression
			// unresolved in the query; the same holds for sliDescription and SF_LocalisationsInv.
			LCD_Detail.Add(new ChampsDBase
			{
				NomChamps = "satDescription",
				NomColonne = "satDescription",
				TypeChamps = "VARCHAR",
				TitreColonne = Traduction.sTypeDArticle,
				DefaultGridColLen = 90
			});
			LCD_Detail.Add(new ChampsDBase
			{
				NomChamps = "sliDescription",
				NomColonne = "sliDescription",
				TypeChamps = "VARCHAR",
				TitreColonne = Traduction.sLocalisationInv,
				DefaultGridColLen = 90
			});
			LCD_Detail.Add(App.cdsConducteurNumeroEtNomConducteur);
			LCD_Detail.AddRange(TablesRENTAREL.TAM_Incidents.GetListeChamps(new List<string>
			{
				TablesRENTAREL.TAM_Incidents.acRef1,
				TablesRENTAREL.TAM_Incidents.acNote,
			}));

			// These setters name columns by NomColonne that were added to LCD_Detail above, so
			// they are placed after those Add calls.
			LCD_Detail.SetTitreColonneOnCD(App.cdsConducteurNumeroEtNomConducteur.NomColonne, Traduction.sPersonne);
			LCD_Detail.SetLargColOnCD(App.cdsAssets.NomColonne, 20);
			LCD_Detail.SetLargColOnCD(TablesRENTAREL.TAM_Incidents.acDate, 6);
			LCD_Detail.SetLargColOnCD(TablesRENTAREL.TAM_Incidents.acRef1, 7);
			LCD_Detail.SetLargColOnCD(TablesRENTAREL.TAM_Incidents.acNote, 20);
			LCD_Detail.SetIsHiddenDansRapport(App.cdsAssets.NomColonne);
			LCD_Detail.SetIsHiddenDansRapport("satDescription");
			LCD_Detail.SetIsHiddenDansRapport("sliDescription");

			ChampTriDetail1 = TablesRENTAREL.TAM_Incidents.acDate;
			ChampTriDetailOrder1 = XRColumnSortOrder.Descending;
			ChampDate = TablesRENTAREL.TAM_Incidents.acDate;

			table = "TAM_Incidents";
			// LEFT JOIN keeps every incident even when it has no asset or no person; the joined
			// columns are then null for that row.
			sReqJOIN = "" +
				"LEFT JOIN TAM_Assets ON acNoAssets = assNoSeq" +
				" LEFT JOIN TAM_SF_AssetType ON satNoSeq = assNoSF_AssetType" +
				" LEFT JOIN SF_LocalisationsInv ON sliNoSeq = assNoSF_LocalisationsInv" +
				" LEFT JOIN Conducteurs ON acNoConducteur = coNoSeq" +
				" LEFT JOIN SF_Manufacturier ON smaNoSeq = assNoSF_Manufacturier";
			IsLandscape = true;
			PrintTitle = Traduction.sIncidents;
			
			NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_Incidents;
		}

		#endregion
	}
}
