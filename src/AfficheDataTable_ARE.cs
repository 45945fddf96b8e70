/*
 * Sets up the grid of asset reservations. The constructor runs UpdateData, which fills the
 * inherited LCD column list and then sets the table, joins, sort order, parent link and the
 * add/modify window for the base AfficheDataTable. Visible columns are added first and
 * UpdateFieldsAffichableDansGrid is called on them. The hidden columns are added after that call,
 * already marked with IsAffichableDansGrid set to false.
 */
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_ARE : AfficheDataTable
    {
        public AfficheDataTable_ARE() : base() { UpdateData(); }

        void UpdateData()
        {
            #region LCD : champs affichable
            IDxwFenetreAjMod = new dxwAjModARE();
            IDxwFenetreAjMod.ProvenanceAppel = Utility.FenetreDeProvenance.Reservations;

            LCD.AddRange(TablesRENTAREL.TAM_AssetReservation.GetListeChamps(new System.Collections.Generic.List<string>() {
				//Information du AssetReservation
				TablesRENTAREL.TAM_AssetReservation.areNoSeq.NomChamps
			}));
            LCD.Add(App.cdsAssets);
            // The person column reuses the App-level driver number-and-name field with its title
            // replaced by the generic person label; the title is set before the field goes into
            // LCD.
            var cdsCo = App.cdsConducteurNumeroEtNomConducteur; cdsCo.TitreColonne = Traduction.sPersonne;
            LCD.Add(cdsCo);
            LCD.AddRange(TablesRENTAREL.TAM_AssetReservation.GetListeChamps(new System.Collections.Generic.List<string>() {
				//Information du AssetReservation
				TablesRENTAREL.TAM_AssetReservation.areDateDebut.NomChamps,
                TablesRENTAREL.TAM_AssetReservation.areDateFin.NomChamps,
                TablesRENTAREL.TAM_AssetReservation.areNote.NomChamps
			}));
            UpdateFieldsAffichableDansGrid();
            //===
            System.Collections.Generic.List<ChampsDBase> ChampsInactif = new System.Collections.Generic.List<ChampsDBase>(TablesRENTAREL.TAM_Assets.GetListeChamps(new System.Collections.Generic.List<string>() {
				//Information du Asset
				TablesRENTAREL.TAM_Assets.assInactif.NomChamps,
			}));
            ChampsInactif.Add(App.cdsAssetEtEmplReservation);

            foreach (var champs in ChampsInactif)
                champs.IsAffichableDansGrid = false;
            LCD.AddRange(ChampsInactif);
            //===
            TypeObjet = typeof(TAM_AssetReservation);
            // Each reservation row is tied to its parent asset through areNoAssets.
            sChampsLienNoSeqParent = TablesRENTAREL.TAM_AssetReservation.areNoAssets.NomChamps;
            table = TablesRENTAREL.TAM_AssetReservation.sMainTableOnly;
            // The inner JOIN drops reservations whose asset row is missing; the LEFT JOINs keep
            // reservations that have no manufacturer or no driver.
            sReqJOIN = "JOIN TAM_Assets ON areNoAssets = assNoSeq LEFT JOIN SF_Manufacturier ON assNoSF_Manufacturier = smaNoSeq LEFT JOIN Conducteurs ON coNoSeq = areNoConducteurs";
            // Newest start date comes first.
            sReqOrderBy = $"{TablesRENTAREL.TAM_AssetReservation.areDateDebut.NomChamps} DESC";
            //===
            ShowSearchPanelOnFirstLoad = false;
            ShowGroupingPanelOnFirstLoad = false;
            PrintTitle = Traduction.sReservations;
            NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_Reservations;
            #endregion
        }
    }
}
