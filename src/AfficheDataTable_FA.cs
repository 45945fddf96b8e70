/*
 * Defines the grid of files attached to assets. UpdateData lists the key, ID, title, path and note
 * from TAM_FichiersAssets, reads that table with no join and opens the search panel on first load.
 * Unlike the maintenance and incident file grids, it sets no parent link column here, so
 * sChampsLienNoSeqParent keeps the base value.
 */
using System.Collections.Generic;
using System.Windows;
using ZalteLinCommon;
using static ZalteLinCommon.Utility;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_FA : AfficheDataTable
    {
        public AfficheDataTable_FA() : base() 
        {
            UpdateData();
        }
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModFA();

            LCD.AddRange(TablesRENTAREL.TAM_FichiersAssets.GetListeChamps(new List<string> { "faNoSeq", "faID", "faTitre", "faChemin", "faNote" }));
            UpdateFieldsAffichableDansGrid();

            // Objet any, requete any et autres config passe aux AnyAdapter
            TypeObjet = typeof(TAM_FichiersAssets);
            table = "TAM_FichiersAssets"; ;
            sReqJOIN = "";
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;

            // Visionneuse d'enregistrements
            PrintTitle = Traduction.sFichiersAttaches + " " + Traduction.sArticles;

            // Autre config
            NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_FichiersAttaches;
        }
    }
}
