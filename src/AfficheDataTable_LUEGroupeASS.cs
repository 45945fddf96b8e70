/*
 * Sets up a grid of article groups that shows only gaNoSeq and gaDescription, with no join or
 * hidden field. It reuses dxwAjModGA as its edit window and the group access level of the other
 * group grids.
 */
using System.Collections.Generic;
using ZalteLinCommon;
namespace Tool_Asset_Manager
{
  public class AfficheDataTable_LUEGroupeASS : AfficheDataTable
  {
    public AfficheDataTable_LUEGroupeASS()
    {
      UpdateData();
    }

    private void UpdateData()
    {
      IDxwFenetreAjMod = new dxwAjModGA();
      #region Champs d'affichages
      LCD.AddRange(TablesRENTAREL.TAM_GroupeArticles.GetListeChamps(new List<string> { "gaNoSeq", "gaDescription" }));
      UpdateFieldsAffichableDansGrid();
      #endregion

      TypeObjet = typeof(TAM_GroupeArticles);

      sChampsLienNoSeqParent = "";
      table = "TAM_GroupeArticles";
      sReqJOIN = "";

      // Names the template used when the value is shown without editing.
      sLUE_EditNonEditableTemplate = "lueNonEditableTemplate_GroupeASS";

      PrintTitle = Traduction.sGroupesDArticles;

      ShowSearchPanelOnFirstLoad = true;
      ShowGroupingPanelOnFirstLoad = false;
      NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_GroupesDAssets;


    }

  }
}
