/*
 * Defines the grid of files attached to one performed maintenance. UpdateData lists the ID, title,
 * path and note from TAM_FichiersEntretiens and links rows to the parent through fentNoEntretiens
 * with no join. It reuses the performed-maintenance access level, so file rights follow those of
 * that tab.
 */
using System.Collections.Generic;
using System.Windows;
using ZalteLinCommon;
using static ZalteLinCommon.Utility;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_ENT_FENT : AfficheDataTable
    {
        public AfficheDataTable_ENT_FENT() : base() 
        {
            UpdateData();
        }
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModFENT();

            LCD.AddRange(TablesRENTAREL.TAM_FichiersEntretiens.GetListeChamps(new List<string> { "fentNoSeq", "fentID", "fentTitre", "fentChemin", "fentNote" }));
            UpdateFieldsAffichableDansGrid();

            // Objet any, requete any et autres config passe aux AnyAdapter
            TypeObjet = typeof(TAM_FichiersEntretiens);
            sChampsLienNoSeqParent = "fentNoEntretiens";
            table = "TAM_FichiersEntretiens"; ;
            sReqJOIN = "";
            ShowSearchPanelOnFirstLoad = false;
            ShowGroupingPanelOnFirstLoad = false;

            // Visionneuse d'enregistrements
            PrintTitle = Traduction.sFichiersAttaches + " " + Traduction.sEntretiensEffectues;

            // Autre config
            NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_EntretiensEffectues;
        }
    }
}
