/*
 * Defines the incident grid. UpdateData lists the incident key and date, the asset, a computed
 * person column, the reference and the note, and adds a hidden manufacturer ID. It reads
 * TAM_Incidents with all joins LEFT, so incidents with no asset or person still show, and picks an
 * access level from the edit window's origin.
 */
using DevExpress.Xpf.Grid;
using System.Collections.Generic;
using System.Windows;
using ZalteLinCommon;
using static ZalteLinCommon.Utility;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_INC : AfficheDataTable
    {
        public AfficheDataTable_INC() : base() 
        {
            UpdateData();
        }
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModINC();

            LCD.AddRange(TablesRENTAREL.TAM_Incidents.GetListeChamps(new List<string> { "acNoSeq", "acDate" }));
            LCD.Add(App.cdsAssets);
            
            ChampsDBase cdPersonne = new ChampsDBase();
            // Builds, for example, '(B12) ' followed by the personnel name expression from
            // Utility.GetNomChampsPersonnel, using coBarcode from the joined Conducteurs row.
            cdPersonne.NomChamps = "'(' || coBarcode || ') ' || " + Utility.GetNomChampsPersonnel("");
            cdPersonne.TypeChamps = "VARCHAR";
            cdPersonne.NomColonne = "Personne";
            cdPersonne.TitreColonne = Traduction.sPersonne;
            LCD.Add(cdPersonne);
            
            LCD.AddRange(TablesRENTAREL.TAM_Incidents.GetListeChamps(new List<string> { "acRef1", "acNote" }));
            UpdateFieldsAffichableDansGrid();

            // Id Manufacturier
            List<ChampsDBase> reLiID = new List<ChampsDBase>(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "smaID" }));
            foreach (ChampsDBase cdVB in reLiID) cdVB.IsAffichableDansGrid = false;
            LCD.AddRange(reLiID);
            
            // Objet any, requete any et autres config passe aux AnyAdapter
            TypeObjet = typeof(TAM_Incidents);
            table = "TAM_Incidents";            
            sReqJOIN = "LEFT JOIN TAM_Assets ON acNoAssets = assNoSeq LEFT JOIN Conducteurs ON acNoConducteur = coNoSeq LEFT JOIN SF_Manufacturier ON smaNoSeq = assNoSF_Manufacturier";
            ShowSearchPanelOnFirstLoad = false;
            ShowGroupingPanelOnFirstLoad = false;
            // ProvenanceAppel is read straight after dxwAjModINC is created. When it is neither
            // Incidents nor IncidentsAssets, NiveauAccesGrille keeps the base value.
            if (IDxwFenetreAjMod.ProvenanceAppel == FenetreDeProvenance.Incidents)
                NiveauAccesGrille = App.niveauAccesEnCours.NAEMPL_ONG_Incidents;
            else if (IDxwFenetreAjMod.ProvenanceAppel == FenetreDeProvenance.IncidentsAssets)
                NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_Incidents;

            // Visionneuse d'enregistrements
            AffRapport = new AfficheRapport_INC() { ChampItemsSelList = TablesRENTAREL.TAM_Incidents.GetListeChamps(new List<string> { "acNoSeq" })[0] };
            PrintTitle = Traduction.sIncidents;
        }
    }
}
