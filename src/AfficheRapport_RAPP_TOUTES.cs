/*
 * Configures a landscape report and grid over the Alertes table, listing alerts of several types
 * in one view. Most columns are SQL CASE expressions on alTypeAlerte. One turns the alert code
 * into a translated reminder type, one builds a per-type detail, and one picks the required date.
 * These expressions rely on the aliases and tables joined in sReqJOIN, so columns and joins have
 * to be changed together. Rows are sorted ascending on the computed DateRef column.
 */
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
	/// <summary>
	/// Affiche les RAPPELS pour tout type de rappels.
	/// </summary>
	public class AfficheRapport_RAPP_TOUTES : AfficheRapport
	{
		#region Constructeur(s)

		/// <summary>
		/// Constructeur.
		/// </summary>
		public AfficheRapport_RAPP_TOUTES()
		{
			// The base constructor runs first, so the values set in UpdateData take precedence.
			UpdateData();
		}

		#endregion

		#region Méthode(s) privée(s)

		/// <summary>
		/// Initialisation des données de la class.
		/// </summary>
		void UpdateData()
		{
			// Conteneur de données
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
			// Shows the person tied to the alert itself, read through the CondAL alias defined in
			// sReqJOIN. For a barcode of 42 the text starts with '(42) ', followed by the name
			// expression that GetNomChampsPersonnel builds for that alias. AllowNull is set
			// because the LEFT JOIN leaves these fields empty when the alert has no person.
			LCD_Detail.Add(new ChampsDBase
			{
				NomTable = "Conducteurs",
				NomChamps = "('(' || CondAL.coBarcode || ') ' || " + Utility.GetNomChampsPersonnel("CondAL") + ")",
				NomColonne = "NumeroEtNomConducteur",
				TypeChamps = "VARCHAR",
				TitreColonne = Traduction.sPersonne,
				AllowNull = true,
			});
			// Maps each alert code to a translated label. The eight UDFnAS and eight UDFnCO codes
			// all give the same text, sExpiration directly followed by sChampsDefiniParUsager,
			// while ASSRET, TAMENT, INVENT and TAMNO each get their own label. A code not listed
			// produces NULL. The labels are embedded as literals, so they reflect the translations
			// current when the object was built.
			LCD_Detail.Add(new ChampsDBase
			{
				NomChamps = "CAST((CASE alTypeAlerte " +
					 "WHEN 'ASSRET'	THEN '" + Traduction.sLArticleDevraitEtreDeRetour.CheckApos() + "' " +
					 "WHEN 'UDF1AS'	THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() + "' " +
					 "WHEN 'UDF2AS'	THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() + "' " +
					 "WHEN 'UDF3AS'	THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() + "' " +
					 "WHEN 'UDF4AS'	THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() + "' " +
					 "WHEN 'UDF5AS'	THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() + "' " +
					 "WHEN 'UDF6AS'	THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() + "' " +
					 "WHEN 'UDF7AS'	THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() + "' " +
					 "WHEN 'UDF8AS'	THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() + "' " +

					 "WHEN 'TAMENT'	THEN '" + Traduction.sEntretienEnRetard.CheckApos() + "' " +
					 "WHEN 'INVENT'	THEN '" + Traduction.sPieceACommander.CheckApos() + "' " +
					 "WHEN 'TAMNO'	THEN '" + Traduction.sNoteEnRetard.CheckApos() + "' " +

					 "WHEN 'UDF1CO'	THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() + "' " +
					 "WHEN 'UDF2CO'	THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() + "' " +
					 "WHEN 'UDF3CO'	THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() + "' " +
					 "WHEN 'UDF4CO'	THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() + "' " +
					 "WHEN 'UDF5CO'	THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() + "' " +
					 "WHEN 'UDF6CO'	THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() + "' " +
					 "WHEN 'UDF7CO'	THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() + "' " +
					 "WHEN 'UDF8CO'	THEN '" + Traduction.sExpiration.CheckApos() + Traduction.sChampsDefiniParUsager.CheckApos() + "' " +
					" END) AS VARCHAR(250))",
				TypeChamps = "VARCHAR",
				NomColonne = "TypeRappel",
				TitreColonne = Traduction.sTypeDeRappel,
				DefaultGridColLen = 150,
			});
			// The detail varies by code. ASSRET shows who the asset is checked out to, through the
			// CondASS alias. UDFnAS and UDFnCO show the configured field labels from
			// DBaseRENTAREL, TAMENT shows the service description, and TAMNO shows the note text.
			// For a part numbered P7 described as Filter, INVENT yields '<sNumero> = P7,
			// <sDescription> = Filter'. Pieces is joined only when piInactif = 0, so an inactive
			// part leaves piNumero and piDescription null.
			LCD_Detail.Add(new ChampsDBase
			{
				NomChamps = "CAST((CASE alTypeAlerte " +
					 "WHEN 'ASSRET'	THEN ('(' || CondASS.coBarcode || ') ' || " + Utility.GetNomChampsPersonnel("CondASS") + ") " +
					 "WHEN 'UDF1AS'	THEN '" + DBaseRENTAREL.rcLabelUDF1_TAM_ASS.CheckApos() + "' " +
					 "WHEN 'UDF2AS'	THEN '" + DBaseRENTAREL.rcLabelUDF2_TAM_ASS.CheckApos() + "' " +
					 "WHEN 'UDF3AS'	THEN '" + DBaseRENTAREL.rcLabelUDF3_TAM_ASS.CheckApos() + "' " +
					 "WHEN 'UDF4AS'	THEN '" + DBaseRENTAREL.rcLabelUDF4_TAM_ASS.CheckApos() + "' " +
					 "WHEN 'UDF5AS'	THEN '" + DBaseRENTAREL.rcLabelUDF5_TAM_ASS.CheckApos() + "' " +
					 "WHEN 'UDF6AS'	THEN '" + DBaseRENTAREL.rcLabelUDF6_TAM_ASS.CheckApos() + "' " +
					 "WHEN 'UDF7AS'	THEN '" + DBaseRENTAREL.rcLabelUDF7_TAM_ASS.CheckApos() + "' " +
					 "WHEN 'UDF8AS'	THEN '" + DBaseRENTAREL.rcLabelUDF8_TAM_ASS.CheckApos() + "' " +

					 "WHEN 'TAMENT'	THEN SVDESCRIPTION " +
					 "WHEN 'INVENT'	THEN '" + Traduction.sNumero.CheckApos() + " = ' || piNumero || ', " +
					 Traduction.sDescription.CheckApos() + " = ' || piDescription " +
					 "WHEN 'TAMNO'	THEN " + TablesRENTAREL.TAM_AssetNotes.noNote + " " +

					 "WHEN 'UDF1CO'	THEN '" + DBaseRENTAREL.rcLabelUDF1_CO.CheckApos() + "' " +
					 "WHEN 'UDF2CO'	THEN '" + DBaseRENTAREL.rcLabelUDF2_CO.CheckApos() + "' " +
					 "WHEN 'UDF3CO'	THEN '" + DBaseRENTAREL.rcLabelUDF3_CO.CheckApos() + "' " +
					 "WHEN 'UDF4CO'	THEN '" + DBaseRENTAREL.rcLabelUDF4_CO.CheckApos() + "' " +
					 "WHEN 'UDF5CO'	THEN '" + DBaseRENTAREL.rcLabelUDF5_CO.CheckApos() + "' " +
					 "WHEN 'UDF6CO'	THEN '" + DBaseRENTAREL.rcLabelUDF6_CO.CheckApos() + "' " +
					 "WHEN 'UDF7CO'	THEN '" + DBaseRENTAREL.rcLabelUDF7_CO.CheckApos() + "' " +
					 "WHEN 'UDF8CO'	THEN '" + DBaseRENTAREL.rcLabelUDF8_CO.CheckApos() + "' " +
					" END) AS VARCHAR(600))",
				TypeChamps = "VARCHAR",
				NomColonne = "DetailTypeRappel",
				DefaultGridColLen = 280,
				TitreColonne = Traduction.sDetail,
				// Cette colonne est hors base de donnée, le champ est calculé en fonction du type
			});
			// For TAMENT alerts the date comes from the service row: svNextDueDate when
			// SVFREQUSEDATE is 1, an empty string when it is 0, and NULL for any other value.
			// Every other alert type uses alDateRef cast to DATE, or 'N/A' when alDateRef is null.
			LCD_Detail.Add(new ChampsDBase
			{
				DefaultGridColLen = 180,
				NomChamps = "(CASE alTypeAlerte WHEN 'TAMENT' THEN (CASE WHEN SVFREQUSEDATE = 1 THEN (svNextDueDate) " +
								  "WHEN SVFREQUSEDATE = 0 THEN '' END) " +
							  "ELSE (CASE WHEN alDateRef IS NULL THEN 'N/A' ELSE CAST(alDateRef AS DATE) END) END)",
				TypeChamps = "VARCHAR",
				NomColonne = "DateRef",
				TitreColonne = Traduction.sDateRequis,
				CustomStyle = "styCustGridColumn_RAPP_ColDateRequis",
			});
			// The title is applied by App.cdsConducteurNumeroEtNomConducteur.NomColonne, so it
			// affects whichever detail column carries that name.
			LCD_Detail.SetTitreColonneOnCD(App.cdsConducteurNumeroEtNomConducteur.NomColonne, Traduction.sPersonne);
			LCD_Detail.SetIsHiddenDansRapport("satDescription");
			LCD_Detail.SetIsHiddenDansRapport("sliDescription");

			// Sorts on DateRef, the alias of the computed column above, rather than on a table
			// field.
			ChampTriDetail1 = "DateRef";
			ChampTriDetailOrder1 = DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending;

			// Conducteurs is joined twice: once for the alert's person (CondAL) and once for the
			// asset's holder through assCheckedOutTo (CondASS). The distinct aliases are what let
			// the column expressions above tell the two apart. The service, note and part joins
			// supply the TAMENT, TAMNO and INVENT branches.
			table = "Alertes";
			sReqJOIN = "" +
				" LEFT JOIN TAM_Assets ON assNoSeq = alNoAssets" +
				" LEFT JOIN SF_Manufacturier ON assNoSF_Manufacturier = smaNoSeq" +
				" LEFT JOIN TAM_AssetNotes ON noNoSeq = alNoNotes" +
				" LEFT JOIN Pieces ON piNoSeq = alNoPieces AND piInactif = 0" +
				" LEFT JOIN Conducteurs CondAL ON CondAL.coNoSeq = alNoConducteur " +
				" LEFT JOIN TAM_ServicesAssets ON svNoSeq = alProvNoSeq" +
				" LEFT JOIN TAM_SF_AssetType ON satNoSeq = assNoSF_AssetType" +
				" LEFT JOIN SF_LocalisationsInv ON sliNoSeq = assNoSF_LocalisationsInv" +
				" LEFT JOIN TAM_SF_AssetStatus ON sasNoSeq = assNoSF_AssetStatus" +
				" LEFT JOIN Conducteurs AS CondASS ON CondASS.coNoSeq = assCheckedOutTo";
			IsLandscape = true;
			PrintTitle = Traduction.sRappels;

			// On sauvegarde le niveau pour ce rapport, certaines personnes ont accès à un rapport et pas à l'autre.
			NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_Rappels;
    }

    #endregion
  }
}
