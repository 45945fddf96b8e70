/*
 * Builds one grid/lookup configuration per database table by subclassing AfficheDataTable, and
 * does all of the setup from the constructor. Each subclass's UpdateData fills the inherited
 * column list LCD from TablesRENTAREL field lists, App column definitions and ad-hoc ChampsDBase
 * entries. It then calls UpdateFieldsAffichableDansGrid and appends any extra columns only after
 * that call, each flagged IsAffichableDansGrid = false. Finally it sets the mapped object type,
 * table name, SQL JOIN and default WHERE fragments, template name, print title, panel defaults and
 * the access level read from App.niveauAccesEnCours. Description columns named in LCD that come
 * from other tables rely on the matching LEFT JOIN in sReqJOIN.
 */
using System.Collections.Generic;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    #region LUES

    /// <summary>
    /// Lookup configuration for TAM_Assets that shows asset type, manufacturer and inventory
    /// location descriptions pulled in through joins.
    /// </summary>
    public class AfficheDataTable_LUEAssets : AfficheDataTable
    {
        /// <summary>
        /// UpdateData runs in the constructor body, so the base AfficheDataTable constructor has
        /// already run and any values it set can be overwritten here.
        /// </summary>
        public AfficheDataTable_LUEAssets()
        {
            UpdateData();
        }

        /// <summary>
        /// LCD is filled by successive calls, so the joined description columns end up between the
        /// asset's own fields in the order written here.
        /// </summary>
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModASS();
            // GetListeChamps receives only the field names to take from TAM_Assets; the other
            // asset fields are not added to this list.
            LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assNoSeq", "assFichierPhotoThumbnail", "assBarcode" }));
            // satDescription is not a TAM_Assets field. It comes from TAM_SF_AssetType through the
            // second LEFT JOIN in sReqJOIN, so removing that join would leave this column with no
            // source.
            LCD.Add(new ChampsDBase()
            {
                NomChamps = "satDescription",
                NomColonne = "satDescription",
                TypeChamps = "VARCHAR",
                TitreColonne = Traduction.sTypeDArticle,
                DefaultGridColLen = 90
            });

            LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assDescription" }));
            // smaDescription comes from the SF_Manufacturier join; NomColonne is "Manufacturier"
            // here rather than the field name used for the other description columns.
            LCD.Add(new ChampsDBase() { NomChamps = "smaDescription", NomColonne = "Manufacturier", TypeChamps = "VARCHAR", TitreColonne = Traduction.sManufacturier });
            LCD.AddRange(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<string>() { "assModele", "assNoSerie" }));
            LCD.Add(new ChampsDBase()
            {
                NomChamps = "sliDescription",
                NomColonne = "sliDescription",
                TypeChamps = "VARCHAR",
                TitreColonne = Traduction.sLocalisationInv,
                DefaultGridColLen = 90
            });
            // Everything added to LCD before this call makes up the grid columns; the columns
            // added below carry their own IsAffichableDansGrid = false.
            UpdateFieldsAffichableDansGrid();

            // App.cdsAssets is appended hidden from the grid, so it is in LCD without appearing as
            // a grid column.
            foreach (var o in new List<ChampsDBase> { App.cdsAssets })
                o.IsAffichableDansGrid = false;
            LCD.AddRange(new List<ChampsDBase> { App.cdsAssets });

            TypeObjet = typeof(TAM_Assets);
            sChampsLienNoSeqParent = "";
            table = "TAM_Assets";
            // LEFT JOINs keep assets that have no manufacturer, type or location; for such a row
            // the smaDescription, satDescription or sliDescription column is simply NULL.
            sReqJOIN = @"LEFT JOIN SF_Manufacturier ON assNoSF_Manufacturier = smaNoSeq LEFT JOIN TAM_SF_AssetType ON satNoSeq = assNoSF_AssetType LEFT JOIN SF_LocalisationsInv ON sliNoSeq = assNoSF_LocalisationsInv";
            // Assigned unconditionally, so any default filter set earlier is replaced and only
            // rows with assInactif = 0 are listed by default.
            sReqWHEREParDefaut = "assInactif = 0";
            sLUE_EditNonEditableTemplate = "lueNonEditableTemplate_Assets";
            PrintTitle = Traduction.sArticles;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            // The required access level is read from the current session's levels when this object
            // is constructed.
            NiveauAccesGrille = App.niveauAccesEnCours.NAASS_Creation;
        }
    }

    /// <summary>
    /// Same columns and table as AfficheDataTable_LUEPersonnel, but its default filter keeps only
    /// people whose poste is available for driver selection.
    /// </summary>
    public class AfficheDataTable_LUEConducteurs : AfficheDataTable
    {
        public AfficheDataTable_LUEConducteurs()
        {
            UpdateData();
        }

        /// <summary>
        /// Uses the same edit window as the personnel lookup, dxwAjModCON, since both
        /// configurations target the Conducteurs table.
        /// </summary>
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModCON();
            LCD.AddRange(TablesRENTAREL.Conducteurs.GetListeChamps(new List<string>() { "coNoSeq", "coFichierPhotoThumbnail", "coBarcode" }));
            // App.cdsPosteDescription relies on the SF_Poste LEFT JOIN set in sReqJOIN below.
            LCD.AddRange(new List<ChampsDBase> { App.cdsConducteurNom, App.cdsPosteDescription });
            LCD.AddRange(TablesRENTAREL.Conducteurs.GetListeChamps(new List<string>() { "coDateNaissance" }));
            UpdateFieldsAffichableDansGrid();
            // App.cdsConducteurNumeroParentheses is appended hidden from the grid after
            // UpdateFieldsAffichableDansGrid, as with the extra columns in the other classes.
            var o = App.cdsConducteurNumeroParentheses;
            o.IsAffichableDansGrid = false;
            LCD.AddRange(new List<ChampsDBase> { o });

            TypeObjet = typeof(Conducteur);
            sChampsLienNoSeqParent = "";
            table = "Conducteurs";
            sReqJOIN = @"LEFT JOIN SF_Poste ON coNoSF_Poste = spoNoSeq";
            // The driver filter is applied only when no default filter is present yet. A non-empty
            // value set before this point is kept, and a null value also fails the comparison and
            // stays null.
            if (sReqWHEREParDefaut == "")
                sReqWHEREParDefaut = "coInactif = 0 AND SPOISAVAILABLEFORDRIVERSEL = 1";
            sLUE_EditNonEditableTemplate = "lueNonEditableTemplate_Personnel";
            PrintTitle = Traduction.sConducteurs;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NAEMPL_Creation;
        }
    }

    /// <summary>
    /// Minimal lookup with only the sequence number and description of SF_Departement, and no join
    /// or default filter.
    /// </summary>
    public class AfficheDataTable_LUEDepartement : AfficheDataTable
    {
        public AfficheDataTable_LUEDepartement()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModSDE();
            // Unlike most classes here, it appends nothing after UpdateFieldsAffichableDansGrid.
            LCD.AddRange(TablesRENTAREL.SF_Departement.GetListeChamps(new List<string>() { "sdeNoSeq", "sdeDescription" }));
            UpdateFieldsAffichableDansGrid();

            TypeObjet = typeof(SF_Departement);
            sChampsLienNoSeqParent = "";
            table = "SF_Departement";
            sReqJOIN = "";
            // Explicitly cleared, so this lookup lists every department, including any default
            // filter the base class might set.
            sReqWHEREParDefaut = "";
            sLUE_EditNonEditableTemplate = "lueNonEditableTemplate_Departement";
            PrintTitle = Traduction.sDepartements;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
        }
    }

    /// <summary>
    /// Supplier lookup whose displayed text comes from App.cdsFournisseurAvecType and not from a
    /// raw Fournisseurs field.
    /// </summary>
    public class AfficheDataTable_LUEFournisseurs : AfficheDataTable
    {
        public AfficheDataTable_LUEFournisseurs()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModFO();
            LCD.AddRange(TablesRENTAREL.Fournisseurs.GetListeChamps(new List<string>() { "foNoSeq" }));
            // Both grids here that add App.cdsFournisseurAvecType also join
            // SF_CategorieFournisseur, on foType.
            LCD.Add(App.cdsFournisseurAvecType);
            UpdateFieldsAffichableDansGrid();

            TypeObjet = typeof(Fournisseurs);
            sChampsLienNoSeqParent = "";
            table = "Fournisseurs";
            sReqJOIN = @"LEFT JOIN SF_CategorieFournisseur ON scfNoSeq = foType";
            sReqWHEREParDefaut = "";
            sLUE_EditNonEditableTemplate = "lueNonEditableTemplate_Fournisseurs";
            PrintTitle = Traduction.sFournisseurs;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_Fournisseurs;
        }
    }

    /// <summary>
    /// Lookup over TAM_NiveauxAcces with number and description only; compare
    /// AfficheDataTable_NiveauxAcces, which also carries the remaining fields hidden.
    /// </summary>
    public class AfficheDataTable_LUENiveauxAcces : AfficheDataTable
    {
        public AfficheDataTable_LUENiveauxAcces()
        {
            UpdateData();
        }

        /// <summary>
        /// sReqWHEREParDefaut is not assigned here, so it keeps whatever value the base class
        /// provides.
        /// </summary>
        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModNiveauxAcces();
            LCD.AddRange(TablesRENTAREL.TAM_NiveauxAcces.GetListeChamps(new List<string>() { "naNoSeq", "naDescription" }));
            UpdateFieldsAffichableDansGrid();

            TypeObjet = typeof(TAM_NiveauxAcces);
            sChampsLienNoSeqParent = "";
            table = "TAM_NiveauxAcces";
            sReqJOIN = "";
            sLUE_EditNonEditableTemplate = "lueNonEditableTemplate_NiveauxAcces";
            PrintTitle = Traduction.sNiveauxDAcces;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NASECUR_NiveauxDAcces;
        }
    }

    /// <summary>
    /// Personnel lookup over Conducteurs with the same column layout as the driver lookup, but
    /// without the SF_Poste availability condition.
    /// </summary>
    public class AfficheDataTable_LUEPersonnel : AfficheDataTable
    {
        public AfficheDataTable_LUEPersonnel()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModCON();
            LCD.AddRange(TablesRENTAREL.Conducteurs.GetListeChamps(new List<string>() { "coNoSeq", "coFichierPhotoThumbnail", "coBarcode" }));
            LCD.AddRange(new List<ChampsDBase> { App.cdsConducteurNom, App.cdsPosteDescription });
            LCD.AddRange(TablesRENTAREL.Conducteurs.GetListeChamps(new List<string>() { "coDateNaissance" }));
            UpdateFieldsAffichableDansGrid();
            var o = App.cdsConducteurNumeroParentheses;
            o.IsAffichableDansGrid = false;
            LCD.AddRange(new List<ChampsDBase> { o });

            TypeObjet = typeof(Conducteur);
            sChampsLienNoSeqParent = "";
            table = "Conducteurs";
            sReqJOIN = @"LEFT JOIN SF_Poste ON coNoSF_Poste = spoNoSeq";
            // Only inactive people are excluded by default; as in the driver lookup, a filter that
            // is already non-empty is left unchanged.
            if (sReqWHEREParDefaut == "")
                sReqWHEREParDefaut = "coInactif = 0";
            sLUE_EditNonEditableTemplate = "lueNonEditableTemplate_Personnel";
            PrintTitle = Traduction.sPersonnel;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NAEMPL_Creation;
        }
    }

    /// <summary>
    /// Status picklist over TAM_SF_AssetStatus; sReqWHEREParDefaut is not assigned, so the base
    /// value applies.
    /// </summary>
    public class AfficheDataTable_LUEAssetStatus : AfficheDataTable
    {
        public AfficheDataTable_LUEAssetStatus()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModSAS();
            LCD.AddRange(TablesRENTAREL.TAM_SF_AssetStatus.GetListeChamps(new List<string>() { "sasNoSeq", "sasDescription" }));
            UpdateFieldsAffichableDansGrid();

            TypeObjet = typeof(TAM_SF_AssetStatus);
            sChampsLienNoSeqParent = "";
            table = "TAM_SF_AssetStatus";
            sReqJOIN = "";
            sLUE_EditNonEditableTemplate = "lueNonEditableTemplate_SAS";
            PrintTitle = Traduction.sEtat;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
        }
    }

    /// <summary>
    /// Condition picklist over TAM_SF_AssetCondition, configured the same way as the status lookup
    /// with its own edit window and template.
    /// </summary>
    public class AfficheDataTable_LUEAssetCondition : AfficheDataTable
    {
        public AfficheDataTable_LUEAssetCondition()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModSAC();
            LCD.AddRange(TablesRENTAREL.TAM_SF_AssetCondition.GetListeChamps(new List<string>() { "sacNoSeq", "sacDescription" }));
            UpdateFieldsAffichableDansGrid();

            TypeObjet = typeof(TAM_SF_AssetCondition);
            sChampsLienNoSeqParent = "";
            table = "TAM_SF_AssetCondition";
            sReqJOIN = "";
            sLUE_EditNonEditableTemplate = "lueNonEditableTemplate_SAC";
            PrintTitle = Traduction.sCondition;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
        }
    }

    /// <summary>
    /// Inventory location lookup over SF_LocalisationsInv, including the location barcode.
    /// </summary>
    public class AfficheDataTable_LUE_SLI : AfficheDataTable
    {
        public AfficheDataTable_LUE_SLI()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModSLI();
            LCD.AddRange(TablesRENTAREL.SF_LocalisationsInv.GetListeChamps(new List<string>() { "sliNoSeq", "sliDescription", "sliBarcode" }));
            UpdateFieldsAffichableDansGrid();
            // App.cdsBarcodeEtLocalisation is appended hidden from the grid after the visible
            // columns have been processed.
            foreach (var o in new List<ChampsDBase> { App.cdsBarcodeEtLocalisation })
                o.IsAffichableDansGrid = false;
            LCD.AddRange(new List<ChampsDBase> { App.cdsBarcodeEtLocalisation });

            TypeObjet = typeof(SF_LocalisationsInv);
            sChampsLienNoSeqParent = "";
            table = "SF_LocalisationsInv";
            sReqJOIN = "";
            sLUE_EditNonEditableTemplate = "lueNonEditableTemplate_SLI";
            PrintTitle = Traduction.sTypeDArticle;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
        }
    }

    /// <summary>
    /// Manufacturer picklist over SF_Manufacturier, exposing only its sequence number and
    /// description.
    /// </summary>
    public class AfficheDataTable_LUEManufacturier : AfficheDataTable
    {
        public AfficheDataTable_LUEManufacturier()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModSMA();
            LCD.AddRange(TablesRENTAREL.SF_Manufacturier.GetListeChamps(new List<string>() { "smaNoSeq", "smaDescription" }));
            UpdateFieldsAffichableDansGrid();

            TypeObjet = typeof(SF_Manufacturier);
            sChampsLienNoSeqParent = "";
            table = "SF_Manufacturier";
            sReqJOIN = "";
            sLUE_EditNonEditableTemplate = "lueNonEditableTemplate_Manufacturier";
            PrintTitle = Traduction.sManufacturiers;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
        }
    }

    /// <summary>
    /// Asset type picklist over TAM_SF_AssetType; its satDescription is the same field the asset
    /// lookup reaches through its join.
    /// </summary>
    public class AfficheDataTable_LUEAssetType : AfficheDataTable
    {
        public AfficheDataTable_LUEAssetType()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModSAT();
            LCD.AddRange(TablesRENTAREL.TAM_SF_AssetType.GetListeChamps(new List<string>() { "satNoSeq", "satDescription" }));
            UpdateFieldsAffichableDansGrid();

            TypeObjet = typeof(TAM_SF_AssetType);
            sChampsLienNoSeqParent = "";
            table = "TAM_SF_AssetType";
            sReqJOIN = "";
            sLUE_EditNonEditableTemplate = "lueNonEditableTemplate_SAT";
            PrintTitle = Traduction.sTypeDArticle;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
        }
    }

    /// <summary>
    /// Parts lookup whose columns mix Pieces fields with manufacturer, supplier and location data
    /// taken from four LEFT JOINs.
    /// </summary>
    public class AfficheDataTable_LUEPieces : AfficheDataTable
    {
        public AfficheDataTable_LUEPieces()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModPieces();
            LCD.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string>() { "piNoSeq", "piNumero", "piDescription" }));
            // smaDescription depends on the SF_Manufacturier join at the end of sReqJOIN, on
            // piNoSF_Manufacturier.
            LCD.Add(new ChampsDBase() { NomChamps = "smaDescription", TypeChamps = "VARCHAR", NomColonne = "Manufacturier", TitreColonne = Traduction.sManufacturier });
            LCD.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string>() { "piBarcode" }));
            // App.cdsFournisseurAvecType needs both the Fournisseurs join and the
            // SF_CATEGORIEFOURNISSEUR join chained from it.
            LCD.Add(App.cdsFournisseurAvecType);
            LCD.AddRange(TablesRENTAREL.Pieces.GetListeChamps(new List<string>() { "piCout" }));
            LCD.Add(new ChampsDBase()
            {
                NomChamps = "sliDescription",
                NomColonne = "sliDescription",
                TypeChamps = "VARCHAR",
                TitreColonne = Traduction.sLocalisationInv,
                DefaultGridColLen = 90
            });
            UpdateFieldsAffichableDansGrid();
            // App.cdsPiece is appended hidden from the grid after the visible columns.
            var o = App.cdsPiece;
            o.IsAffichableDansGrid = false;
            LCD.AddRange(new List<ChampsDBase> { o });

            TypeObjet = typeof(Pieces);
            sChampsLienNoSeqParent = "";
            table = "Pieces";
            // The join order matters: SF_CATEGORIEFOURNISSEUR is matched on foType, which exists
            // only once Fournisseurs has been joined before it. With LEFT JOINs, a part with no
            // supplier still appears and its category columns are NULL.
            sReqJOIN = @"LEFT JOIN Fournisseurs ON foNoSeq = piNoFournisseurs LEFT JOIN SF_LocalisationsInv ON sliNoSeq = piNoSF_LocalisationsInv LEFT JOIN SF_CATEGORIEFOURNISSEUR ON foType = scfNoSeq LEFT JOIN SF_Manufacturier ON piNoSF_Manufacturier = smaNoSeq";
            // Leaves an empty filter empty, so parts are not filtered by default unless a
            // non-empty value was already set.
            if (sReqWHEREParDefaut == "")
                sReqWHEREParDefaut = "";
            sLUE_EditNonEditableTemplate = "lueNonEditableTemplate_Pieces";
            PrintTitle = Traduction.sPieces;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_InventairePieces;
        }
    }

    /// <summary>
    /// Job position picklist over SF_Poste; the driver lookup joins this table and filters on
    /// SPOISAVAILABLEFORDRIVERSEL.
    /// </summary>
    public class AfficheDataTable_LUEPoste : AfficheDataTable
    {
        public AfficheDataTable_LUEPoste()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModSPO();
            LCD.AddRange(TablesRENTAREL.SF_Poste.GetListeChamps(new List<string>() { "spoNoSeq", "spoDescription" }));
            UpdateFieldsAffichableDansGrid();

            TypeObjet = typeof(SF_Poste);
            sChampsLienNoSeqParent = "";
            table = "SF_Poste";
            sReqJOIN = "";
            // Explicitly cleared, so every position is listed by default.
            sReqWHEREParDefaut = "";
            sLUE_EditNonEditableTemplate = "lueNonEditableTemplate_Poste";
            PrintTitle = Traduction.sPostes;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
        }
    }

    /// <summary>
    /// Supplier category picklist over SF_CategorieFournisseur, the table joined on foType by the
    /// supplier and parts lookups.
    /// </summary>
    public class AfficheDataTable_LUESCF : AfficheDataTable
    {
        public AfficheDataTable_LUESCF()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModSCF();
            LCD.AddRange(TablesRENTAREL.SF_CategorieFournisseur.GetListeChamps(new List<string>() { "scfNoSeq", "scfDescription" }));
            UpdateFieldsAffichableDansGrid();

            TypeObjet = typeof(SF_CategorieFournisseur);
            sChampsLienNoSeqParent = "";
            table = "SF_CategorieFournisseur";
            sReqJOIN = "";
            sReqWHEREParDefaut = "";
            sLUE_EditNonEditableTemplate = "lueNonEditableTemplate_CategorieFournisseur";
            PrintTitle = Traduction.sCategoriesFournisseur;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
        }
    }

    /// <summary>
    /// Unit of measure lookup that also carries a combined name and code column built in SQL.
    /// </summary>
    public class AfficheDataTable_LUEUniteMesure : AfficheDataTable
    {
        public AfficheDataTable_LUEUniteMesure()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModSUM();
            LCD.AddRange(TablesRENTAREL.SF_UnitesMesure.GetListeChamps(new List<string>() { "sumNoSeq", "sumNomUnite", "sumCodeUnite" }));
            UpdateFieldsAffichableDansGrid();
            // NomChamps holds an SQL expression rather than a column name: || is SQL string
            // concatenation, so a unit named Kilogram with code kg yields "Kilogram (kg)".
            var o = new List<ChampsDBase>
                { new ChampsDBase() { NomChamps = "sumNomUnite || ' (' || sumCodeUnite || ')'", TypeChamps = "VARCHAR", NomColonne = "NomEtCodeUnite", TitreColonne = Traduction.sUnite } };
            // The combined column is hidden from the grid; sumNomUnite and sumCodeUnite are still
            // shown separately as the visible columns.
            foreach (var o2 in o)
                o2.IsAffichableDansGrid = false;
            LCD.AddRange(o);

            TypeObjet = typeof(SF_UnitesMesure);
            sChampsLienNoSeqParent = "";
            table = "SF_UnitesMesure";
            sReqJOIN = "";
            sLUE_EditNonEditableTemplate = "lueNonEditableTemplate_UniteMesure";
            PrintTitle = Traduction.sUnitesDeMesure;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            NiveauAccesGrille = App.niveauAccesEnCours.NACONFIG_ChampsDeSelection;
        }
    }

    /// <summary>
    /// Access level grid that shows number and description but also loads every other
    /// TAM_NiveauxAcces field hidden.
    /// </summary>
    public class AfficheDataTable_NiveauxAcces : AfficheDataTable
    {
        public AfficheDataTable_NiveauxAcces()
        {
            UpdateData();
        }

        private void UpdateData()
        {
            IDxwFenetreAjMod = new dxwAjModNiveauxAcces();
            LCD.AddRange(TablesRENTAREL.TAM_NiveauxAcces.GetListeChamps(new List<string>() { "naNoSeq", "naDescription" }));
            UpdateFieldsAffichableDansGrid();
            // GetListeChamps() without arguments is copied into a new list, so the two Remove
            // calls below change only this copy and not the list it returns.
            var o = new List<ChampsDBase>(TablesRENTAREL.TAM_NiveauxAcces.GetListeChamps());
            // The two fields already added as visible columns are taken out, so each field appears
            // once in LCD. For example, if the table has naNoSeq, naDescription and five other
            // fields, five hidden columns are appended.
            o.Remove(o.GetChampsDBaseFromNomChamps("naNoSeq"));
            o.Remove(o.GetChampsDBaseFromNomChamps("naDescription"));
            foreach (var o2 in o)
                o2.IsAffichableDansGrid = false;
            LCD.AddRange(o);
            // No sLUE_EditNonEditableTemplate or sReqWHEREParDefaut is assigned here, so both keep
            // the base class values, unlike AfficheDataTable_LUENiveauxAcces.
            TypeObjet = typeof(TAM_NiveauxAcces);
            sChampsLienNoSeqParent = "";
            table = "TAM_NiveauxAcces";
            sReqJOIN = "";
            PrintTitle = Traduction.sNiveauxDAcces;
            ShowSearchPanelOnFirstLoad = true;
            ShowGroupingPanelOnFirstLoad = false;
            // Uses the same security access level as the LUE access level lookup.
            NiveauAccesGrille = App.niveauAccesEnCours.NASECUR_NiveauxDAcces;
        }
    }

    #endregion LUES
}
