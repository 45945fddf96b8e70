/*
 * Sets up the grid of assets in one article group, linked to its TAM_GroupeArticles parent through
 * assNoGroupeArticles. It first sets two App-wide values and creates a dxwSelListASS selection
 * window. It then colours the status column from TAM_SF_AssetStatus the same way as the alerts
 * grid, adds visible and hidden asset columns and the joins. Because the selection window exists,
 * it adds a rule that writes the parent group id into assNoGroupeArticles of each picked asset.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
  public class AfficheDataTable_DETAIL_GA : AfficheDataTable
  {
    public AfficheDataTable_DETAIL_GA()
    {
      UpdateData();
    }

    private void UpdateData()
    {
      #region Sélection des articles actifs sans groupe à importer avec le selLIST.
      // These are static App values, so they remain set after this constructor for any other code
      // that reads them; both are assigned before dxwSelListASS is created.
      App.sReqWHERECheck_IN_OUT = "assNoGroupeArticles = 0 AND assInactif = 0";
      App.bIsToolkitSelectionEnabled = false;
      IDxwFenetreSelList = new dxwSelListASS();
      #endregion

      #region Style d'affichages des assets

      // Same status colouring as in the alerts grid: an empty Style unless some status has a
      // colour, one query per status.
      Style cellStyle = new System.Windows.Style();
      List<AfficheDataTable.RowStyleSetter> liRowStyleSetterDepuisDB = new List<RowStyleSetter>();
      List<object> liIDRowStatus = ManipulationsDBase.GetMultipleRowsUneColumn("sasNoSeq", "TAM_SF_AssetStatus", "");
      foreach (object iNoSeqRowStatus in liIDRowStatus)
      {
        int iIDrowStatus = (int)iNoSeqRowStatus;
        string cellAssetStatusColor = "";
        cellAssetStatusColor = ManipulationsDBase.GetUneRowUneColumn("SELECT sasColor FROM TAM_SF_AssetStatus WHERE sasNoSeq = " + iIDrowStatus).ToString();
        if (cellAssetStatusColor != "")
        {
          BrushConverter brushConverter = new BrushConverter();
          Brush color = (Brush)brushConverter.ConvertFromString(cellAssetStatusColor);
          liRowStyleSetterDepuisDB.Add(new AfficheDataTable.RowStyleSetter { BindingPath = "Row.assNoSF_AssetStatus", ValueTrig = iIDrowStatus, RowColor = color });
        }
      }

      if (liRowStyleSetterDepuisDB.Count > 0)
      {
        cellStyle = GenereCellStyle(liRowStyleSetterDepuisDB);
      }


      #endregion

      #region Champs d'affichages
      // Separate calls keep id, thumbnail and barcode in this order at the head of LCD, ahead of
      // the status column.
      LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assNoSeq" }));
      LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assFichierPhotoThumbnail" }));
      LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assBarcode" }));
      LCD.Add(new ChampsDBase { NomChamps = "sasDescription", NomColonne = "sasDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sEtat, ColStyle = cellStyle, DefaultGridColLen = 80 });
      LCD.Add(new ChampsDBase { NomChamps = "satDescription", NomColonne = "satDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sTypeDArticle, DefaultGridColLen = 90 });
      LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assDescription" }));
      LCD.Add(new ChampsDBase { NomChamps = "smaDescription", NomColonne = "smaDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sManufacturier, DefaultGridColLen = 90 });
      LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assModele", "assNoSerie" }));
      // gaDescription comes from the TAM_GroupeArticles join on assNoGroupeArticles; unlike the
      // other descriptions it has NomTable set.
      LCD.Add(new ChampsDBase { NomTable = "TAM_GroupeArticles", NomChamps = "gaDescription", NomColonne = "gaDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sGroupeDArticles });
      LCD.Add(new ChampsDBase { NomChamps = "sliDescription", NomColonne = "sliDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sLocalisationInv, DefaultGridColLen = 90 });
      LCD.Add(new ChampsDBase { NomChamps = "sacDescription", NomColonne = "sacDescription", TypeChamps = "VARCHAR", TitreColonne = Traduction.sCondition, DefaultGridColLen = 90 });
      LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "assUDFSimple1", "assUDFSimple2", "assUDFSimple3", "assUDFSimple4", "assUDFSimple5", "assUDFSimple6", "assUDFSimple7", "assUDFSimple8" }));
      // Runs before the hidden fields are added; those are hidden afterwards by setting
      // IsAffichableDansGrid directly.
      UpdateFieldsAffichableDansGrid();
      #region Champs qu'on ajoute avant l'affichage dans la grille mais qu'on ajoute pas pour aucun champs
      List<ChampsDBase> liLCD_cache = new List<ChampsDBase>();
      // Thirty-two fields are loaded hidden: three per UDF for UDF1 to UDF8, plus eight more.
      // These include assNoSF_AssetStatus, which the status style binds to, and
      // assNoGroupeArticles, the parent link.
      liLCD_cache.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> {"assUDF1_DateExpire", "assUDF1_Note", "assUDF1_Ref", "assUDF2_DateExpire", "assUDF2_Note", "assUDF2_Ref",
                                                                                 "assUDF3_DateExpire", "assUDF3_Note", "assUDF3_Ref", "assUDF4_DateExpire", "assUDF4_Note", "assUDF4_Ref",
                                                                                 "assUDF5_DateExpire", "assUDF5_Note", "assUDF5_Ref", "assUDF6_DateExpire", "assUDF6_Note", "assUDF6_Ref",
                                                                                 "assUDF7_DateExpire", "assUDF7_Note", "assUDF7_Ref", "assUDF8_DateExpire", "assUDF8_Note", "assUDF8_Ref",
                                                                                 "assNote", "assEtatEntretien", "assInactif", "assNoSF_AssetStatus", "assCheckedOutTo", "assNoSF_LocalisationsInv", "assNoSF_AssetType", "assNoGroupeArticles"}));

      foreach (ChampsDBase iLCD in liLCD_cache)
      {
        iLCD.IsAffichableDansGrid = false;
      }
      LCD.AddRange(liLCD_cache);
      #endregion
      #endregion

      TypeObjet = typeof(TAM_Assets);

      // Rows are tied to the parent group through assNoGroupeArticles, the column the selection
      // rule below writes.
      sChampsLienNoSeqParent = "assNoGroupeArticles";
      table = "TAM_Assets";
      sReqJOIN = "LEFT JOIN TAM_SF_AssetType ON satNoSeq = assNoSF_AssetType LEFT JOIN SF_LocalisationsInv ON sliNoSeq = assNoSF_LocalisationsInv LEFT JOIN TAM_SF_AssetStatus ON sasNoSeq = assNoSF_AssetStatus LEFT JOIN TAM_SF_AssetCondition ON sacNoSeq = assNoSF_AssetCondition " +
                 "LEFT JOIN SF_Manufacturier ON smaNoSeq = assNoSF_Manufacturier LEFT JOIN TAM_GroupeArticles ON assNoGroupeArticles = gaNoSeq";
      sReqGroupBy = "";
      sReqOrderBy = "";

      ShowSearchPanelOnFirstLoad = true;
      ShowGroupingPanelOnFirstLoad = false;
      PrintTitle = Traduction.sArticles;

      NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_GroupesDAssets;

      // IDxwFenetreSelList is assigned at the top of UpdateData. Picks are added as TAM_Assets
      // with allowDoublonSiModeSelList off, and each pick updates assNoGroupeArticles with the
      // [NoSeqParent] placeholder.
      if (IDxwFenetreSelList != null)
      {
        typeObjetAAjouterSiModeSelList = typeof(TAM_Assets);
        allowDoublonSiModeSelList = false;
        listCorrespSiModeSelListUPDATE.Add(new ChampsCorrespUPDATE { ChampsUPDATE = "assNoGroupeArticles", ChampsVALUE="[NoSeqParent]"});
      }

    }

  }
}
