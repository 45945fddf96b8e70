/*
 * Defines the grid of files attached to one incident. UpdateData lists the ID, title, path and
 * note from TAM_FichiersIncidents and ties each row to its incident through fiNoIncident with no
 * join. It applies the asset incidents access level, so file rights follow that tab rather than
 * the employee incident tab.
 */
using System.Collections.Generic;
using System.Windows;
using ZalteLinCommon;
using static ZalteLinCommon.Utility;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_INC_FI : AfficheDataTable
    {
        public AfficheDataTable_INC_FI() : base() 
        {
            UpdateData();
        }
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModFI();

            LCD.AddRange(TablesRENTAREL.TAM_FichiersIncidents.GetListeChamps(new List<string> { "fiNoSeq", "fiID", "fiTitre", "fiChemin", "fiNote" }));
            UpdateFieldsAffichableDansGrid();

            // Objet any, requete any et autres config passe aux AnyAdapter
            TypeObjet = typeof(TAM_FichiersIncidents);
            sChampsLienNoSeqParent = "fiNoIncident";
            table = "TAM_FichiersIncidents"; ;
            sReqJOIN = "";
            ShowSearchPanelOnFirstLoad = false;
            ShowGroupingPanelOnFirstLoad = false;

            // Visionneuse d'enregistrements
            PrintTitle = Traduction.sFichiersAttaches + " " + Traduction.sIncident;

            // Autre config
            NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_Incidents;
        }
    }
}
