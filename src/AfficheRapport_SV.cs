using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using System.Drawing;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
	/// <summary>
	/// Programme d'entretien.
	/// </summary>
	public class AfficheRapport_SV : AfficheRapport
	{
		#region CONSTRUCTEUR(S)

		/// <summary>
		/// Constructeur.
		/// </summary>
		public AfficheRapport_SV()
		{
			// The colouring, grouping, columns and join are all set here, before the base report
			// uses them.
			UpdateData();
		}

		#endregion

		#region METHODE(S) PRIVEE(S)

		/// <summary>
		/// Met à jour tous les paramètres de la class.
		/// </summary>
		void UpdateData()
		{
			// Définit la colonne à utiliser pour valider la couleur de la colonne 
			NomColonnesAAfficherEnCouleur = new List<string>
			{
				App.cdsNextDue.NomColonne
			};

			// Permet de définir la colonne à utiliser pour valider la couleur de la colonne 
			ChampsVerifPourCouleurLbl = TablesRENTAREL.TAM_ServicesAssets.GetListeChamps(new List<string> { TablesRENTAREL.TAM_ServicesAssets.svEtatEntretien })[0];

			// Fonction qui définit la couleur de la colonne
			FonctionTestCouleur = (int etatEntretien) =>
			{
				// The "see under" state is shown in gold and the overdue state in tomato. Every
				// other state leaves the cell uncoloured.
				switch (etatEntretien)
				{
					case (int)AppCommon.EtatEntretien.voirSous: return Color.Gold;
					case (int)AppCommon.EtatEntretien.enRetard: return Color.Tomato;
					default: return Color.Transparent;
				}
			};

			// Le groupage va déterminer le titre sous chaque section
			GroupField1 = App.cdsAssets;

			// Colonne visible par défaut pour le group by #1
			sGroupFieldParDefaut1 = GroupField1.NomColonne;

			// Permet de choisir la requête que l'on utilise pour la sélection des éléments dans le grid pour le filtre
			ChampItemsSelList = App.cdsAssets;

			// Conteneur de données
			LCD_Detail.Add(App.cdsAssets);
			LCD_Detail.Add(new ChampsDBase
			{
				NomChamps = "sasDescription",
				NomColonne = "sasDescription",
				TypeChamps = "VARCHAR",
				TitreColonne = Traduction.sEtat + "(" + Traduction.sArticle + ")",
				DefaultGridColLen = 80,
			});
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
			LCD_Detail.Add(new ChampsDBase
			{
				NomChamps = "schDescription",
				NomColonne = "schDescription",
				TypeChamps = "VARCHAR",
				TitreColonne = Traduction.sChantier,
				DefaultGridColLen = 90
			});
			LCD_Detail.AddRange(TablesRENTAREL.TAM_ServicesAssets.GetListeChamps(new List<string>
			{
				TablesRENTAREL.TAM_ServicesAssets.svDescription
			}));
			LCD_Detail.Add(App.cdsFrequenceENT);
			LCD_Detail.Add(App.cdsLastPerformed);
			LCD_Detail.Add(App.cdsNextDue);
			LCD_Detail.Add(App.cdsRappAvantDuFreqSVGeneral);

			// Widths are relative units. The article column is hidden in print, where it already
			// appears as the group heading.
			LCD_Detail.SetLargColOnCD(App.cdsAssets.NomColonne, 20);
			LCD_Detail.SetLargColOnCD(App.cdsLastPerformed.NomColonne, 6);
			LCD_Detail.SetIsHiddenDansRapport(App.cdsAssets.NomColonne);
			LCD_Detail.SetIsHiddenDansRapport("satDescription");
			LCD_Detail.SetIsHiddenDansRapport("sliDescription");
			LCD_Detail.SetIsHiddenDansRapport("sasDescription");
			LCD_Detail.SetIsHiddenDansRapport("schDescription");

			// Ascending next-due order puts the soonest maintenance first within each article.
			ChampTriDetail1 = App.cdsNextDue.NomColonne;
			ChampTriDetailOrder1 = XRColumnSortOrder.Ascending;

			table = TablesRENTAREL.TAM_ServicesAssets.Nom;
			// Only this join is INNER, so a service with no matching article is left out of the
			// report entirely.
			sReqJOIN = "JOIN TAM_Assets ON assNoSeq = svNoAssets" +
				" LEFT JOIN TAM_SF_AssetType ON satNoSeq = assNoSF_AssetType" +
				" LEFT JOIN SF_LocalisationsInv ON sliNoSeq = assNoSF_LocalisationsInv " +
				" LEFT JOIN SF_Manufacturier ON smaNoSeq = assNoSF_Manufacturier" +
					" LEFT JOIN TAM_SF_AssetStatus ON sasNoSeq = assNoSF_AssetStatus" +
					" LEFT JOIN SF_Chantiers ON assNoSF_Chantiers = schNoSeq";
			IsLandscape = true;
			PrintTitle = Traduction.sProgrammeDEntretien;

			NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_ProgrammeDEntretien;
		}

		#endregion
	}
}
