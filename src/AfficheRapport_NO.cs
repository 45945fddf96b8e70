/*
 * Configures a portrait report and grid over TAM_AssetNotes rows, set up once by UpdateData from
 * the constructor. Each note is shown with its submission date, asset, asset type and location,
 * note text, a translated state label and its reminder date. Rows are grouped by asset and
 * filtered by asset selection. They are sorted by noDateSoumis, newest first, and that same field
 * is the report's date field.
 */
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
	/// <summary>
	/// Affiche les notes des articles.
	/// </summary>
	public class AfficheRapport_NO : AfficheRapport
	{
		#region Constructeur(s)

		/// <summary>
		/// Constructeur.
		/// </summary>
		public AfficheRapport_NO()
		{
			// Runs after the base constructor, so these settings override whatever the base class
			// assigned.
			UpdateData();
		}

		#endregion

		#region Méthode(s) privée(s)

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
			LCD_Detail.AddRange(TablesRENTAREL.TAM_AssetNotes.GetListeChamps(new List<string>
			{
				TablesRENTAREL.TAM_AssetNotes.noDateSoumis
			}));
			LCD_Detail.Add(App.cdsAssets);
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
			LCD_Detail.AddRange(TablesRENTAREL.TAM_AssetNotes.GetListeChamps(new List<string>
			{
				TablesRENTAREL.TAM_AssetNotes.noNote
			}));
			// The state column is an SQL expression rather than a table field. noEtat 1, 2 and 3
			// become the sNonTraite, sEnTraitement and sTraite texts, each passed through
			// CheckApos before being placed inside single quotes. Any other value, including null,
			// falls through the CASE and yields NULL. The texts are read once, when the report
			// object is built.
			LCD_Detail.Add(new ChampsDBase
			{
				NomChamps = "CASE noEtat WHEN 1 THEN '" + Traduction.sNonTraite.CheckApos() + "' WHEN 2 THEN '" + Traduction.sEnTraitement.CheckApos() + "' WHEN 3 THEN '" + Traduction.sTraite.CheckApos() + "' END",
				TypeChamps = "VARCHAR",
				NomColonne = "Etat",
				TitreColonne = Traduction.sEtat,
			});
			LCD_Detail.AddRange(TablesRENTAREL.TAM_AssetNotes.GetListeChamps(new List<string>
			{
				TablesRENTAREL.TAM_AssetNotes.noDateRappel
			}));

			LCD_Detail.SetLargColOnCD(App.cdsAssets.NomColonne, 15);
			LCD_Detail.SetLargColOnCD(TablesRENTAREL.TAM_AssetNotes.noNote, 30);
			LCD_Detail.SetIsHiddenDansRapport(App.cdsAssets.NomColonne);
			LCD_Detail.SetIsHiddenDansRapport("satDescription");
			LCD_Detail.SetIsHiddenDansRapport("sliDescription");

			ChampTriDetail1 = TablesRENTAREL.TAM_AssetNotes.noDateSoumis;
			ChampTriDetailOrder1 = XRColumnSortOrder.Descending;
			ChampDate = TablesRENTAREL.TAM_AssetNotes.noDateSoumis;

			table = "TAM_AssetNotes";
			// Notes link to assets through noNoAssets and to people through noNoConducteurs. The
			// type and location columns above depend on the TAM_Assets join being present, since
			// their tables are joined through asset fields.
			sReqJOIN = " LEFT JOIN TAM_Assets ON assNoSeq = noNoAssets" +
				" LEFT JOIN TAM_SF_AssetType ON satNoSeq = assNoSF_AssetType" +
				" LEFT JOIN SF_LocalisationsInv ON sliNoSeq = assNoSF_LocalisationsInv" +
				" LEFT JOIN Conducteurs ON coNoSeq = noNoConducteurs" +
				" LEFT JOIN SF_Manufacturier ON smaNoSeq = assNoSF_Manufacturier ";
			IsLandscape = false;
			PrintTitle = Traduction.sNotes;

			NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_Notes;
		}

		#endregion
	}
}
