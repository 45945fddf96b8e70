/*
 * Builds the grid definition for maintenance records performed on assets. The constructor calls
 * UpdateData, which fills LCD with column definitions in display order and then sets the edit
 * window, SQL table, joins and sort order, the report viewers and the access level. Rows come from
 * TAM_Entretiens joined to their asset, manufacturer, technician and supplier, so every column in
 * LCD must resolve against that joined set. Steps inside UpdateData depend on order: the menu
 * titles read column titles back from LCD, so those fields must be added first.
 */
using DevExpress.Xpf.Grid;
using System.Collections.Generic;
using System.Windows;
using ZalteLinCommon;
using static ZalteLinCommon.Utility;

namespace Tool_Asset_Manager
{
    public class AfficheDataTable_ENT : AfficheDataTable
    {
        public AfficheDataTable_ENT() : base() 
        {
            UpdateData();
        }
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModENT();
            // Marks the edit window as opened from the performed-maintenance list.
            IDxwFenetreAjMod.ProvenanceAppel = FenetreDeProvenance.EntretiensEffectues;

            // The order of additions to LCD sets the column order: key, asset, date, technician,
            // supplier, then the maintenance details.
            LCD.AddRange(TablesRENTAREL.TAM_Entretiens.GetListeChamps(new List<string> { "entNoSeq" }));
            LCD.Add(App.cdsAssets);
            LCD.AddRange(TablesRENTAREL.TAM_Entretiens.GetListeChamps(new List<string> { "entDate" }));

            ChampsDBase cd = App.cdsConducteurNumeroEtNomConducteur;
            // The shared technician column is given a new title here, so its header reads as the
            // technician in charge.
            cd.TitreColonne = Traduction.sTechnicienEnCharge;
            LCD.Add(cd);

            LCD.Add(App.cdsFournisseurAvecType);

            LCD.AddRange(TablesRENTAREL.TAM_Entretiens.GetListeChamps(new List<string> { "entDescription","entCout","entNoFacture", }));
            LCD.AddRange(TablesRENTAREL.TAM_Entretiens.GetListeChamps(new List<string> { "entUDFSimple1", "entUDFSimple2", "entUDFSimple3", "entUDFSimple4" }));
            LCD.AddRange(TablesRENTAREL.TAM_Entretiens.GetListeChamps(new List<string> { "entNote" }));
            UpdateFieldsAffichableDansGrid();

            // Id Manufacturier
            List<ChampsDBase> reLiID=new List<ChampsDBase>(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string> { "smaID" }));
            // The manufacturer ID is added after UpdateFieldsAffichableDansGrid and flagged
            // hidden. It stays in LCD and is reachable through the SF_Manufacturier join, but does
            // not show as a grid column.
            foreach (ChampsDBase cdVB in reLiID) cdVB.IsAffichableDansGrid = false;
            LCD.AddRange(reLiID);


            // Autres configs fenetre de reference
            LCD.SetIsEditAllMenuEnableOnCD("entDate");
            LCD.SetIsEditAllMenuEnableOnCD("entDescription");
            LCD.SetIsEditAllMenuEnableOnCD("entNoFacture");
            LCD.SetIsEditAllMenuEnableOnCD("entUDFSimple1");
            LCD.SetIsEditAllMenuEnableOnCD("entUDFSimple2");
            LCD.SetIsEditAllMenuEnableOnCD("entUDFSimple3");
            LCD.SetIsEditAllMenuEnableOnCD("entUDFSimple4");
            LCD.SetIsEditAllMenuEnableOnCD("entNote");            
            // For the two lookup columns, the extra arguments give the source table, its key
            // column, a display expression and the entretien column it maps to. They mirror the
            // joins ON coNoSeq = entNoTechnicien and foNoSeq = entNoFournisseur in sReqJOIN.
            LCD.SetIsEditAllMenuEnableOnCD(App.cdsConducteurNumeroEtNomConducteur.NomColonne, "Conducteurs", "coNoSeq", "(" + Utility.GetNomChampsPersonnel() + ")", "entNoTechnicien");
            LCD.SetIsEditAllMenuEnableOnCD(App.cdsFournisseurAvecType.NomColonne, "Fournisseurs", "foNoSeq", "foNom", "entNoFournisseur");
            
            // Titre sur le menu "Changer tous les ..." lors d'un clic droit sur une cellule du grid
            LCD.SetTitreEditAllMenuOnCD(App.cdsConducteurNumeroEtNomConducteur.NomColonne, Traduction.sTechnicien);
            // These titles read TitreColonne back from LCD, so they must follow the AddRange of
            // the UDF fields. For example, a field titled Colour gives sChampDefiniParUsager + "
            // (Colour)".
            LCD.SetTitreEditAllMenuOnCD("entUDFSimple1", Traduction.sChampDefiniParUsager + " (" + LCD.GetChampsDBaseFromNomChamps("entUDFSimple1").TitreColonne + ")");
            LCD.SetTitreEditAllMenuOnCD("entUDFSimple2", Traduction.sChampDefiniParUsager + " (" + LCD.GetChampsDBaseFromNomChamps("entUDFSimple2").TitreColonne + ")");
            LCD.SetTitreEditAllMenuOnCD("entUDFSimple3", Traduction.sChampDefiniParUsager + " (" + LCD.GetChampsDBaseFromNomChamps("entUDFSimple3").TitreColonne + ")");
            LCD.SetTitreEditAllMenuOnCD("entUDFSimple4", Traduction.sChampDefiniParUsager + " (" + LCD.GetChampsDBaseFromNomChamps("entUDFSimple4").TitreColonne + ")");

            // Objet any, requete any et autres config passe aux AnyAdapter
            TypeObjet = typeof(TAM_Entretiens);
            sChampsLienNoSeqParent = "entNoAssets";
            table = "TAM_Entretiens";
            // TAM_Assets is an inner join, so a maintenance row whose entNoAssets matches no asset
            // is left out. The other joins are LEFT, so rows with no technician, manufacturer or
            // supplier still appear.
            sReqJOIN= "JOIN TAM_Assets ON entNoAssets = assNoSeq LEFT JOIN SF_Manufacturier ON assNoSF_Manufacturier = smaNoSeq LEFT JOIN Conducteurs ON coNoSeq = entNoTechnicien LEFT JOIN Fournisseurs ON foNoSeq = entNoFournisseur LEFT JOIN SF_CATEGORIEFOURNISSEUR ON SCFNOSEQ = foType";
            // Newest maintenance first.
            sReqOrderBy = "entDate DESC";
            ShowSearchPanelOnFirstLoad = false;
            ShowGroupingPanelOnFirstLoad = false;

            // Visionneuse d'enregistrements
            PrintTitle = Traduction.sEntretiens;
            TIE_Type = typeof(TIE_ENT);
            // The reports get the entNoSeq field so they can work on the selected rows.
            AffRapport = new AfficheRapport_ENT() { ChampItemsSelList = TablesRENTAREL.TAM_Entretiens.GetListeChamps(new List<string> { "entNoSeq" })[0] };
            AffRapport2 = new AfficheRapport_ENT_DETAIL() { ChampItemsSelList = TablesRENTAREL.TAM_Entretiens.GetListeChamps(new List<string> { "entNoSeq" })[0] };

            // Autre config
            NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_EntretiensEffectues;
        }
    }
}
