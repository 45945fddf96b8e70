/*
 * Builds a grid of asset-related alert rows. On construction it reads each asset status's color
 * and turns these colors into a cell style. It then fills the inherited column list, LCD, with
 * alert fields, descriptions from joined tables and SQL CASE columns computed from the alert type.
 * Last, it sets the table, joins, ordering and default filter that the base class needs to query
 * the rows. Columns appended after UpdateFieldsAffichableDansGrid include helper fields, some
 * explicitly flagged as not displayed.
 */
using System;
using System.Collections.Generic;
using ZalteLinCommon;
using System.Windows.Media;
using System.Windows;
using DevExpress.Xpf.Grid;


namespace Tool_Asset_Manager
{
 /// <summary>
 /// Alert grid limited to the alert types listed in the default filter, colored by the linked
 /// asset's status.
 /// </summary>
 public class AfficheDataTable_Alertes_ASS : AfficheDataTable
 {
  /// <summary>
  /// All configuration happens once, here, so the grid's columns and query are fixed after
  /// construction.
  /// </summary>
  public AfficheDataTable_Alertes_ASS()
  {
   UpdateData();
  }

  /// <summary>
  /// The order of steps matters: visible columns are added first, then
  /// UpdateFieldsAffichableDansGrid runs, then helper fields are appended, then the query pieces
  /// are set.
  /// </summary>
  void UpdateData()
  {

   Style myColStyle;
   List<AfficheDataTable.RowStyleSetter> lineColor = new List<AfficheDataTable.RowStyleSetter>();
   // Each asset status number is read here; its color is then fetched by a separate query per
   // status.
   List<Object> lstOfAssetStatus = ZalteLinCommon.ManipulationsDBase.GetMultipleRowsUneColumn(TAM_SF_AssetStatus.sasNoSeq.NomChamps, TAM_SF_AssetStatus.GetTable(), "");
   foreach (Object of in lstOfAssetStatus)
   {
    // Unboxing needs the value to be boxed exactly as an Int32; any other numeric type throws
    // InvalidCastException.
    int currVal = (Int32)of;
    string strValue = "";
    strValue = ManipulationsDBase.GetUneRowUneColumn("SELECT sasColor FROM TAM_SF_AssetStatus WHERE sasNoSeq = " + currVal).ToString();
    //Asset Status
    if (strValue != "")
    {
     // BrushConverter parses WPF color text such as a color name or "#FF0000" into a
     // SolidColorBrush; text it cannot parse throws.
     var bc = new BrushConverter();
     Brush trigVal = (Brush)bc.ConvertFromString(strValue);
     // Each setter pairs a status number with its brush; the rule is matched against the asset's
     // status column, read through the "Row." binding path.
     lineColor.Add(new RowStyleSetter() { BindingPath = "Row." + TAM_Assets.assNoSF_AssetStatus.K(), ValueTrig = currVal, RowColor = trigVal });

    }
   }


   // When no status has a color, an empty Style is used, so the status column still gets a
   // non-null style.
   if (lineColor.Count > 0)
    myColStyle = GenereCellStyle(lineColor);
   else
    myColStyle = new Style();

   //Alertes
   LCD.AddRange(TablesRENTAREL.Alertes.GetListeChamps(X.L("alNoSeq")));
   LCD.Add(App.cdsAssets);
   // The status color style goes on this column only; its text comes from the status table joined
   // in sReqJOIN.
   LCD.Add(new ChampsDBase { NomChamps = "sasDescription", NomColonne = "sasDescription", TypeChamps = TablesORA.VARCHAR, TitreColonne = Traduction.sEtat, ColStyle = myColStyle, DefaultGridColLen = 80 });
   LCD.Add(new ChampsDBase { NomChamps = "satDescription", NomColonne = "satDescription", TypeChamps = TablesORA.VARCHAR, TitreColonne = Traduction.sTypeDArticle, DefaultGridColLen = 90 });
   LCD.Add(new ChampsDBase { NomChamps = "sliDescription", NomColonne = "sliDescription", TypeChamps = TablesORA.VARCHAR, TitreColonne = Traduction.sLocalisationInv, DefaultGridColLen = 90 });

   // Maps each alert type code to a translated label, with CheckApos applied to every text placed
   // inside a single-quoted SQL literal; every UDFnAS code gets the expiration text followed by
   // the user-defined-field text, and codes with no WHEN branch, such as INVENT or the UDFnCO
   // codes, get NULL because the CASE has no ELSE.
   LCD.Add(new ChampsDBase { NomChamps = "CAST((CASE " + Alertes.alTypeAlerte.K() + " WHEN 'ASSRET' THEN '" +
                                            MethodesExtension.CheckApos(Traduction.sLArticleDevraitEtreDeRetour) +
                                         "' WHEN 'UDF1AS' THEN '" +
                                            MethodesExtension.CheckApos(Traduction.sExpiration) + MethodesExtension.CheckApos(Traduction.sChampsDefiniParUsager) +
                                         "' WHEN 'UDF2AS' THEN '" +
                                            MethodesExtension.CheckApos(Traduction.sExpiration) + MethodesExtension.CheckApos(Traduction.sChampsDefiniParUsager) +
                                         "' WHEN 'UDF3AS' THEN '" +
                                            MethodesExtension.CheckApos(Traduction.sExpiration) + MethodesExtension.CheckApos(Traduction.sChampsDefiniParUsager) +
                                         "' WHEN 'UDF4AS' THEN '" +
                                            MethodesExtension.CheckApos(Traduction.sExpiration) + MethodesExtension.CheckApos(Traduction.sChampsDefiniParUsager) +
                                         "' WHEN 'UDF5AS' THEN '" +
                                            MethodesExtension.CheckApos(Traduction.sExpiration) + MethodesExtension.CheckApos(Traduction.sChampsDefiniParUsager) +
                                         "' WHEN 'UDF6AS' THEN '" +
                                            MethodesExtension.CheckApos(Traduction.sExpiration) + MethodesExtension.CheckApos(Traduction.sChampsDefiniParUsager) +
                                         "' WHEN 'UDF7AS' THEN '" +
                                            MethodesExtension.CheckApos(Traduction.sExpiration) + MethodesExtension.CheckApos(Traduction.sChampsDefiniParUsager) +
                                         "' WHEN 'UDF8AS' THEN '" +
                                            MethodesExtension.CheckApos(Traduction.sExpiration) + MethodesExtension.CheckApos(Traduction.sChampsDefiniParUsager) +
                                         "' WHEN 'TAMENT' THEN '" +
                                            MethodesExtension.CheckApos(Traduction.sEntretienEnRetard) +
                                         "' WHEN 'TAMNO' THEN '" +
                                            MethodesExtension.CheckApos(Traduction.sNoteEnRetard) +
                                         "' END) AS VARCHAR(250))", TypeChamps = TablesORA.VARCHAR, NomColonne = "TypeRappel", TitreColonne = Traduction.sTypeDeRappel, DefaultGridColLen = 150 });

   // Detail text per alert type: for ASSRET, the checked-out person's barcode in parentheses, then
   // the personnel name (both from Conducteurs); for UDFnAS, the configured field label; for
   // TAMENT, the service description; for TAMNO, the note text.
   LCD.Add(new ChampsDBase
   {
    NomChamps = "CAST((CASE " + Alertes.alTypeAlerte.K() + " WHEN 'ASSRET' THEN ('(' || coBarcode || ') ' || " + Utility.GetNomChampsPersonnel("") + ")" +
         " WHEN 'UDF1AS' THEN '" + MethodesExtension.CheckApos(DBaseRENTAREL.rcLabelUDF1_TAM_ASS) + "'" +
         " WHEN 'UDF2AS' THEN '" + MethodesExtension.CheckApos(DBaseRENTAREL.rcLabelUDF2_TAM_ASS) + "'" +
         " WHEN 'UDF3AS' THEN '" + MethodesExtension.CheckApos(DBaseRENTAREL.rcLabelUDF3_TAM_ASS) + "'" +
         " WHEN 'UDF4AS' THEN '" + MethodesExtension.CheckApos(DBaseRENTAREL.rcLabelUDF4_TAM_ASS) + "'" +

         " WHEN 'UDF5AS' THEN '" + MethodesExtension.CheckApos(DBaseRENTAREL.rcLabelUDF5_TAM_ASS) + "'" +
         " WHEN 'UDF6AS' THEN '" + MethodesExtension.CheckApos(DBaseRENTAREL.rcLabelUDF6_TAM_ASS) + "'" +
         " WHEN 'UDF7AS' THEN '" + MethodesExtension.CheckApos(DBaseRENTAREL.rcLabelUDF7_TAM_ASS) + "'" +
         " WHEN 'UDF8AS' THEN '" + MethodesExtension.CheckApos(DBaseRENTAREL.rcLabelUDF8_TAM_ASS) + "'" +

         " WHEN 'TAMENT' THEN " + TAM_ServicesAssets.svDescription.K() +
         " WHEN 'TAMNO' THEN " + TAM_AssetNotes.noNote.K() +

         " END) AS VARCHAR(600))",
    TypeChamps = TablesORA.VARCHAR,
    NomColonne = "DetailTypeRappel",
    TitreColonne = Traduction.sDetail,
    DefaultGridColLen = 280
   });

   // For TAMENT alerts the service's next due date is shown, and for other alerts alDateRef, or
   // the text 'N/A' when that date is null; the "g" mask is the general short date and time
   // format.
   LCD.Add(new ChampsDBase
   {
    NomChamps = "Case when " + Alertes.alTypeAlerte.K() + " = " + "'TAMENT'" + " then (" + TAM_ServicesAssets.svNextDueDate.K() + ") else " +
                "Case when " + Alertes.alDateRef.K() + " IS NULL THEN 'N/A' ELSE (" + Alertes.alDateRef.K() + ") END END",
    TypeChamps = TablesORA.VARCHAR,
    Mask = "g",
    NomColonne = "DateRef",
    TitreColonne = Traduction.sDateRequis,
    CustomStyle = "styCustGridColumn_RAPP_ColDateRequis",
    DefaultGridColLen = 180
   });

   // The comments field closes the list of displayed columns.
   LCD.AddRange(TablesRENTAREL.Alertes.GetListeChamps(X.L("alComments")));

   UpdateFieldsAffichableDansGrid();

   //Rendre invisible certains champs
   List<ChampsDBase> listeChampsInvisible = new List<ChampsDBase>(TablesRENTAREL.Alertes.GetListeChamps(X.L("alProvNoSeq", "alNbreJourRappel", "alTypeAlerte", "alDateRef")));
   LCD.AddRange(TablesRENTAREL.TAM_ServicesAssets.GetListeChamps(X.L("svEtatEntretien")));
   // assNoSF_AssetStatus supplies the value that the status color rules built above compare
   // against.
   LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(X.L("assInactif", "assNoSF_AssetStatus")));

   foreach (ChampsDBase ch in listeChampsInvisible) ch.IsAffichableDansGrid = false;
   LCD.AddRange(listeChampsInvisible);

   TypeObjet = typeof(Alertes);
   // alNoAssets links each alert to its parent asset row.
   sChampsLienNoSeqParent = Alertes.alNoAssets.NomChamps;
   table = Alertes.GetTable();
   // LEFT JOINs keep an alert even when its asset, note, service or person is missing; those
   // columns then come back NULL. alNoNotes reaches the note used by TAMNO, alProvNoSeq the
   // service used by TAMENT, and assCheckedOutTo the person used by ASSRET.
   sReqJOIN =
   " LEFT JOIN " + TablesORA.TAM_Assets.TableName + " ON " + TAM_Assets.assNoSeq.K() + " = " + Alertes.alNoAssets.K() +
   " LEFT JOIN " + TablesORA.SF_Manufacturier.TableName + " ON " + TAM_Assets.assNoSF_Manufacturier.K() + " = " + SF_Manufacturier.smaNoSeq.K() +
   " LEFT JOIN " + TablesORA.TAM_AssetNotes.TableName + " ON " + TAM_AssetNotes.noNoSeq.K() + " = " + TablesRENTAREL.Alertes.alNoNotes.K() +
   " LEFT JOIN " + TablesORA.TAM_ServicesAssets.TableName + " ON " + TAM_ServicesAssets.svNoSeq.K() + " = " + Alertes.alProvNoSeq.K() +
      " LEFT JOIN " + TablesORA.TAM_SF_AssetType.TableName + " ON " + TAM_SF_AssetType.satNoSeq.K() + " = " + TAM_Assets.assNoSF_AssetType.K() +
   " LEFT JOIN " + TablesORA.SF_LocalisationsInv.TableName + " ON " + SF_LocalisationsInv.sliNoSeq.K() + " = " + TAM_Assets.assNoSF_LocalisationsInv.K() +
   " LEFT JOIN " + TablesORA.TAM_SF_AssetStatus.TableName + " ON " + TAM_SF_AssetStatus.sasNoSeq.K() + " = " + TAM_Assets.assNoSF_AssetStatus.K() +
   " LEFT JOIN " + TablesORA.Conducteurs.TableName + " ON " + Conducteurs.coNoSeq.K() + " = " + TAM_Assets.assCheckedOutTo.K();
   // Newest alerts come first.
   sReqOrderBy = Alertes.alDateCree.K() + " DESC";
   // Restricts rows to twenty alert type codes: ASSRET, TAMENT, TAMNO, INVENT and the eight UDFnCO
   // and eight UDFnAS codes, each written into the SQL through the enum name's text.
   sReqWHEREParDefaut =
     "(" + Alertes.alTypeAlerte.K() + "='" + TypeAlerte_Enum.ASSRET + "'" +
            " OR " + Alertes.alTypeAlerte.K() + "='" + TypeAlerte_Enum.TAMENT + "'" +
            " OR " + Alertes.alTypeAlerte.K() + "='" + TypeAlerte_Enum.TAMNO + "'" +
            " OR " + Alertes.alTypeAlerte.K() + "='" + TypeAlerte_Enum.INVENT + "'" +
            " OR " + Alertes.alTypeAlerte.K() + "='" + TypeAlerte_Enum.UDF1CO + "'" +
            " OR " + Alertes.alTypeAlerte.K() + "='" + TypeAlerte_Enum.UDF2CO + "'" +
            " OR " + Alertes.alTypeAlerte.K() + "='" + TypeAlerte_Enum.UDF3CO + "'" +
            " OR " + Alertes.alTypeAlerte.K() + "='" + TypeAlerte_Enum.UDF4CO + "'" +
            " OR " + Alertes.alTypeAlerte.K() + "='" + TypeAlerte_Enum.UDF5CO + "'" +
            " OR " + Alertes.alTypeAlerte.K() + "='" + TypeAlerte_Enum.UDF6CO + "'" +
            " OR " + Alertes.alTypeAlerte.K() + "='" + TypeAlerte_Enum.UDF7CO + "'" +
            " OR " + Alertes.alTypeAlerte.K() + "='" + TypeAlerte_Enum.UDF8CO + "'" +
            " OR " + Alertes.alTypeAlerte.K() + "='" + TypeAlerte_Enum.UDF1AS + "'" +
            " OR " + Alertes.alTypeAlerte.K() + "='" + TypeAlerte_Enum.UDF2AS + "'" +
            " OR " + Alertes.alTypeAlerte.K() + "='" + TypeAlerte_Enum.UDF3AS + "'" +
            " OR " + Alertes.alTypeAlerte.K() + "='" + TypeAlerte_Enum.UDF4AS + "'" +
            " OR " + Alertes.alTypeAlerte.K() + "='" + TypeAlerte_Enum.UDF5AS + "'" +
            " OR " + Alertes.alTypeAlerte.K() + "='" + TypeAlerte_Enum.UDF6AS + "'" +
            " OR " + Alertes.alTypeAlerte.K() + "='" + TypeAlerte_Enum.UDF7AS + "'" +
            " OR " + Alertes.alTypeAlerte.K() + "='" + TypeAlerte_Enum.UDF8AS + "')";
   ShowSearchPanelOnFirstLoad = true;
   ShowGroupingPanelOnFirstLoad = false;
   PrintTitle = Traduction.sRappels;

   AfficheRapport_RAPP affRapp = new AfficheRapport_RAPP();
   // GetListeChamps returns a list; [0] takes its single alNoSeq field, which the report uses to
   // identify the selected items.
   affRapp.ChampItemsSelList = TablesRENTAREL.Alertes.GetListeChamps(X.L("alNoSeq"))[0];
   AffRapport = affRapp;
   // This access level governs what the current user may do with the grid.
   NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_Rappels;
  }

 }
}
