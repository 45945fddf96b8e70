/*
 * Defines two grids over TAM_DetailEntretiens rows: one shows rows with deLieAUnEntretien at 1,
 * the other rows with deLieAUnProgEnt at 1. Both link rows to their parent through deNoEntretien,
 * use the same joins, and open the same edit window class with a different ProvenanceAppel. Both
 * show the quantity, unit cost and total cost columns; only the first adds reference and note.
 */
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_DETAIL_ENT : AfficheDataTable
    {
        public AfficheDataTable_DETAIL_ENT() : base() { UpdateData(); }

        void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModDETAIL_ENT();
            // Same window class as the program variant; ProvenanceAppel is what tells the two
            // callers apart.
            IDxwFenetreAjMod.ProvenanceAppel = Utility.FenetreDeProvenance.Detail_ENT;
            #region LCD : champs affichable
            LCD.AddRange(TablesRENTAREL.TAM_DetailEntretiens.GetListeChamps(new System.Collections.Generic.List<string>() {
				//Information du DetailEntretiens
				TablesRENTAREL.TAM_DetailEntretiens.deNoSeq.NomChamps
			}));
            LCD.Add(App.cdsTypeDepenses);
            LCD.Add(App.cdsDescrDepenses);
            LCD.Add(App.cdsLocalisation);
            LCD.AddRange(TablesRENTAREL.TAM_DetailEntretiens.GetListeChamps(new System.Collections.Generic.List<string>() {
				//Information du DetailEntretiens
				TablesRENTAREL.TAM_DetailEntretiens.deQte.NomChamps,
                TablesRENTAREL.TAM_DetailEntretiens.deCoutUn.NomChamps,
            }));
            // The total cost is an App-level field rather than a TAM_DetailEntretiens column,
            // placed after quantity and unit cost.
            LCD.Add(App.cdsCoutTotENT);
            LCD.AddRange(TablesRENTAREL.TAM_DetailEntretiens.GetListeChamps(new System.Collections.Generic.List<string>() {
				//Information du DetailEntretiens
				TablesRENTAREL.TAM_DetailEntretiens.deReference.NomChamps,
                TablesRENTAREL.TAM_DetailEntretiens.deNote.NomChamps
			}));

            UpdateFieldsAffichableDansGrid();
            //===
            TypeObjet = typeof(TAM_DetailEntretiens);
            sChampsLienNoSeqParent = TablesRENTAREL.TAM_DetailEntretiens.deNoEntretien.NomChamps;
            table = TablesRENTAREL.TAM_DetailEntretiens.sMainTableOnly;
            // SF_LocalisationsInv is joined on the piece's location column, so the location comes
            // from the Pieces row; a line with no piece keeps its row, with empty piece and
            // location data.
            sReqJOIN = "LEFT JOIN Conducteurs ON coNoSeq = deNoTechnicien LEFT JOIN Pieces ON deNoPiece = piNoSeq LEFT JOIN SF_LocalisationsInv ON PINOSF_LOCALISATIONSINV = sliNoSeq";
            sReqOrderBy = "";
            // Keeps only rows linked by deLieAUnEntretien; the same table's rows with
            // deLieAUnProgEnt are shown by the class below.
            sReqWHEREParDefaut = $"{TablesRENTAREL.TAM_DetailEntretiens.deLieAUnEntretien.NomChamps} = 1";
            //===
            ShowSearchPanelOnFirstLoad = false;
            ShowGroupingPanelOnFirstLoad = false;
            PrintTitle = Traduction.sDetailDEntretien;
            NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_EntretiensEffectues;
            #endregion
        }

    }

    /// <summary>
    /// Same setup on the same table for the program screen. It has no reference or note columns,
    /// filters on deLieAUnProgEnt and uses the program access level.
    /// </summary>
    public class AfficheDataTable_DETAIL_PROG_ENT : AfficheDataTable
    {
        public AfficheDataTable_DETAIL_PROG_ENT() : base() { UpdateData(); }

        void UpdateData()
        {

            IDxwFenetreAjMod = new dxwAjModDETAIL_ENT();
            IDxwFenetreAjMod.ProvenanceAppel = Utility.FenetreDeProvenance.Detail_ProgEnt;
            #region LCD : champs affichable
            LCD.AddRange(TablesRENTAREL.TAM_DetailEntretiens.GetListeChamps(new System.Collections.Generic.List<string>() {
				//Information du DetailEntretiens
				TablesRENTAREL.TAM_DetailEntretiens.deNoSeq.NomChamps
			}));
            LCD.Add(App.cdsTypeDepenses);
            LCD.Add(App.cdsDescrDepenses);
            LCD.Add(App.cdsLocalisation);
            LCD.AddRange(TablesRENTAREL.TAM_DetailEntretiens.GetListeChamps(new System.Collections.Generic.List<string>() {
				//Information du DetailEntretiens
				TablesRENTAREL.TAM_DetailEntretiens.deQte.NomChamps,
                TablesRENTAREL.TAM_DetailEntretiens.deCoutUn.NomChamps,
            }));
            LCD.Add(App.cdsCoutTotENT);
            UpdateFieldsAffichableDansGrid();
            //===
            TypeObjet = typeof(TAM_DetailEntretiens);
            sChampsLienNoSeqParent = TablesRENTAREL.TAM_DetailEntretiens.deNoEntretien.NomChamps;
            table = TablesRENTAREL.TAM_DetailEntretiens.sMainTableOnly;
            sReqJOIN = "LEFT JOIN Conducteurs ON coNoSeq = deNoTechnicien LEFT JOIN Pieces ON deNoPiece = piNoSeq LEFT JOIN SF_LocalisationsInv ON PINOSF_LOCALISATIONSINV = sliNoSeq";
            sReqOrderBy = "";
            // A row with both flags at 1 appears in both grids.
            sReqWHEREParDefaut = $"{TablesRENTAREL.TAM_DetailEntretiens.deLieAUnProgEnt.NomChamps} = 1";
            //===
            ShowSearchPanelOnFirstLoad = false;
            ShowGroupingPanelOnFirstLoad = false;
            PrintTitle = Traduction.sDetailDEntretien;
            NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_ProgrammeDEntretien;
            #endregion
        }

    }
}
