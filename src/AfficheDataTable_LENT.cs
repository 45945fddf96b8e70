/*
 * Defines the grid of maintenance lists. UpdateData shows the key and name from
 * TAM_ListesEntretien and reads that table alone, with no join and no parent link set here. It
 * opens the search panel first and uses the maintenance-lists access level, which the grid of a
 * list's entries also uses.
 */
using System.Collections.Generic;
using System.Windows;
using ZalteLinCommon;
using static ZalteLinCommon.Utility;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_LENT : AfficheDataTable
    {
        public AfficheDataTable_LENT() : base() 
        {
            UpdateData();
        }
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModLENT();

            LCD.AddRange(TablesRENTAREL.TAM_ListesEntretien.GetListeChamps(new List<string> { "lentNoSeq", "lentNom" }));

            UpdateFieldsAffichableDansGrid();

            // Objet any, requete any et autres config passe aux AnyAdapter
            TypeObjet = typeof(TAM_ListesEntretien);
            table = "TAM_ListesEntretien"; ;
            sReqJOIN = "";
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;

            // Visionneuse d'enregistrements
            PrintTitle = Traduction.sListesEntretiensMaitre;

            // Autre config
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ListesDEntretiens;
        }
    }
}
