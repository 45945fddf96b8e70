/*
 * Sets up the grid of article groups in TAM_GroupeArticles, with dxwAjModGA as its add and edit
 * window. It shows id, description and note, and loads gaNoSeqParent after
 * UpdateFieldsAffichableDansGrid as a hidden column.
 */
using System.Collections.Generic;
using ZalteLinCommon;
namespace Tool_Asset_Manager
{
  public class AfficheDataTable_GA : AfficheDataTable
  {
    public AfficheDataTable_GA()
    {
      UpdateData();
    }

    private void UpdateData()
    {
      IDxwFenetreAjMod = new dxwAjModGA();

      #region Champs d'affichages
      LCD.AddRange(TablesRENTAREL.TAM_GroupeArticles.GetListeChamps(new List<string> { "gaNoSeq", "gaDescription", "gaNote" }));
      UpdateFieldsAffichableDansGrid();
      #region Champs qu'on ajoute avant l'affichage dans la grille mais qu'on ajoute pas pour aucun champs
      List<ChampsDBase> liLCD_cache = new List<ChampsDBase>();

      // gaNoSeqParent is loaded for each row but hidden by the loop below.
      liLCD_cache.AddRange(TablesRENTAREL.TAM_GroupeArticles.GetListeChamps(new List<string> { "gaNoSeqParent" }));

      foreach (ChampsDBase iLCD in liLCD_cache)
      {
        iLCD.IsAffichableDansGrid = false;
      }
      LCD.AddRange(liLCD_cache);
      #endregion
      #endregion

      TypeObjet = typeof(TAM_GroupeArticles);
      table = "TAM_GroupeArticles";
      sReqJOIN = "";

      ShowSearchPanelOnFirstLoad = true;
      ShowGroupingPanelOnFirstLoad = false;

      PrintTitle = Traduction.sGroupeDArticles;

      NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_GroupesDAssets;
    }

  }
}
