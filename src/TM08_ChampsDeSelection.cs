#pragma warning disable 1591

namespace Tool_Asset_Manager {
    /// <summary>
    /// Grid source for TM08_SDE_Departements; the nine classes after it repeat the same pattern, so
    /// a change to the shared settings has to be made in each of them.
    /// </summary>
    public class AfficheDataTable_SDE : ZalteLinCommon.AfficheDataTable {
        public AfficheDataTable_SDE() {
            // SQL condition text; rows whose IDGuid is null are left out, and the update condition
            // and record key below also identify rows by IDGuid.
            string vcCondWhere = "(IDGuid IS NOT NULL)";
            // [NomComplet] is the primary column, while the required column and the sort key are
            // both [Nom].
            string vcColPrimaire = "[NomComplet]";
            string vcColObligatoires = "[Nom]";
            // Passed empty, as in every class of this file.
            string vcColUniques = "";
            // Named arguments keep the long parameter list readable; vcCondUpdate and vcIDEnreg
            // both name the @IDGuid parameter, so they are kept in step. The menu title is built
            // by ml_string from key 3272 and French text, and intNbreParPage 20 is the page size
            // shared by all ten classes.
            this.InitDSClass(vcTableName: "TM08_SDE_Departements", vcCondUpdate: "(IDGuid = @IDGuid)", intNbreParPage: 20, vcCondWhere: vcCondWhere, vcTitreMenu: global::MultiLang.ml.ml_string(3272, "Départements"), vcIDEnreg: "@IDGuid", vcOrderBy: "[Nom] ASC", vcColPrimaire: vcColPrimaire, vcColObligatoires: vcColObligatoires, vcColUniques: vcColUniques);
            // Set after InitDSClass, choosing the FocusColonnePrimaire value of the base class's
            // eModeFocusuGrid enum.
            this.ModeFocusuGrid = ZalteLinCommon.AfficheDataTable.eModeFocusuGrid.FocusColonnePrimaire;
        }
    }
    
    /// <summary>
    /// Same settings as AfficheDataTable_SDE, applied to TM08_SEP_Phases with key 3481.
    /// </summary>
    public class AfficheDataTable_SEP : ZalteLinCommon.AfficheDataTable {
        public AfficheDataTable_SEP() {
            string vcCondWhere = "(IDGuid IS NOT NULL)";
            string vcColPrimaire = "[NomComplet]";
            string vcColObligatoires = "[Nom]";
            string vcColUniques = "";
            this.InitDSClass(vcTableName: "TM08_SEP_Phases", vcCondUpdate: "(IDGuid = @IDGuid)", intNbreParPage: 20, vcCondWhere: vcCondWhere, vcTitreMenu: global::MultiLang.ml.ml_string(3481, "Phases"), vcIDEnreg: "@IDGuid", vcOrderBy: "[Nom] ASC", vcColPrimaire: vcColPrimaire, vcColObligatoires: vcColObligatoires, vcColUniques: vcColUniques);
            this.ModeFocusuGrid = ZalteLinCommon.AfficheDataTable.eModeFocusuGrid.FocusColonnePrimaire;
        }
    }
    
    /// <summary>
    /// Same pattern for TM08_SMA_Marques, titled with key 3117.
    /// </summary>
    public class AfficheDataTable_SMA : ZalteLinCommon.AfficheDataTable {
        public AfficheDataTable_SMA() {
            string vcCondWhere = "(IDGuid IS NOT NULL)";
            string vcColPrimaire = "[NomComplet]";
            string vcColObligatoires = "[Nom]";
            string vcColUniques = "";
            this.InitDSClass(vcTableName: "TM08_SMA_Marques", vcCondUpdate: "(IDGuid = @IDGuid)", intNbreParPage: 20, vcCondWhere: vcCondWhere, vcTitreMenu: global::MultiLang.ml.ml_string(3117, "Marques"), vcIDEnreg: "@IDGuid", vcOrderBy: "[Nom] ASC", vcColPrimaire: vcColPrimaire, vcColObligatoires: vcColObligatoires, vcColUniques: vcColUniques);
            this.ModeFocusuGrid = ZalteLinCommon.AfficheDataTable.eModeFocusuGrid.FocusColonnePrimaire;
        }
    }
    
    /// <summary>
    /// Same pattern for TM08_SPO_Postes with key 3560.
    /// </summary>
    public class AfficheDataTable_SPO : ZalteLinCommon.AfficheDataTable {
        public AfficheDataTable_SPO() {
            string vcCondWhere = "(IDGuid IS NOT NULL)";
            string vcColPrimaire = "[NomComplet]";
            string vcColObligatoires = "[Nom]";
            string vcColUniques = "";
            this.InitDSClass(vcTableName: "TM08_SPO_Postes", vcCondUpdate: "(IDGuid = @IDGuid)", intNbreParPage: 20, vcCondWhere: vcCondWhere, vcTitreMenu: global::MultiLang.ml.ml_string(3560, "Postes"), vcIDEnreg: "@IDGuid", vcOrderBy: "[Nom] ASC", vcColPrimaire: vcColPrimaire, vcColObligatoires: vcColObligatoires, vcColUniques: vcColUniques);
            this.ModeFocusuGrid = ZalteLinCommon.AfficheDataTable.eModeFocusuGrid.FocusColonnePrimaire;
        }
    }
    
    /// <summary>
    /// Same pattern for TM08_SCF_ChaineAutomatisme with key 336.
    /// </summary>
    public class AfficheDataTable_SCF : ZalteLinCommon.AfficheDataTable {
        public AfficheDataTable_SCF() {
            string vcCondWhere = "(IDGuid IS NOT NULL)";
            string vcColPrimaire = "[NomComplet]";
            string vcColObligatoires = "[Nom]";
            string vcColUniques = "";
            this.InitDSClass(vcTableName: "TM08_SCF_ChaineAutomatisme", vcCondUpdate: "(IDGuid = @IDGuid)", intNbreParPage: 20, vcCondWhere: vcCondWhere, vcTitreMenu: global::MultiLang.ml.ml_string(336, "Champs de sélection"), vcIDEnreg: "@IDGuid", vcOrderBy: "[Nom] ASC", vcColPrimaire: vcColPrimaire, vcColObligatoires: vcColObligatoires, vcColUniques: vcColUniques);
            this.ModeFocusuGrid = ZalteLinCommon.AfficheDataTable.eModeFocusuGrid.FocusColonnePrimaire;
        }
    }
    
    /// <summary>
    /// Same pattern for TM08_SUM_UnitesUtilisation with key 1730.
    /// </summary>
    public class AfficheDataTable_SUM : ZalteLinCommon.AfficheDataTable {
        public AfficheDataTable_SUM() {
            string vcCondWhere = "(IDGuid IS NOT NULL)";
            string vcColPrimaire = "[NomComplet]";
            string vcColObligatoires = "[Nom]";
            string vcColUniques = "";
            this.InitDSClass(vcTableName: "TM08_SUM_UnitesUtilisation", vcCondUpdate: "(IDGuid = @IDGuid)", intNbreParPage: 20, vcCondWhere: vcCondWhere, vcTitreMenu: global::MultiLang.ml.ml_string(1730, "Unités d'utilisation"), vcIDEnreg: "@IDGuid", vcOrderBy: "[Nom] ASC", vcColPrimaire: vcColPrimaire, vcColObligatoires: vcColObligatoires, vcColUniques: vcColUniques);
            this.ModeFocusuGrid = ZalteLinCommon.AfficheDataTable.eModeFocusuGrid.FocusColonnePrimaire;
        }
    }
    
    /// <summary>
    /// Same pattern for TM08_SAC_Correspondance with key 3342.
    /// </summary>
    public class AfficheDataTable_SAC : ZalteLinCommon.AfficheDataTable {
        public AfficheDataTable_SAC() {
            string vcCondWhere = "(IDGuid IS NOT NULL)";
            string vcColPrimaire = "[NomComplet]";
            string vcColObligatoires = "[Nom]";
            string vcColUniques = "";
            this.InitDSClass(vcTableName: "TM08_SAC_Correspondance", vcCondUpdate: "(IDGuid = @IDGuid)", intNbreParPage: 20, vcCondWhere: vcCondWhere, vcTitreMenu: global::MultiLang.ml.ml_string(3342, "Correspondances"), vcIDEnreg: "@IDGuid", vcOrderBy: "[Nom] ASC", vcColPrimaire: vcColPrimaire, vcColObligatoires: vcColObligatoires, vcColUniques: vcColUniques);
            this.ModeFocusuGrid = ZalteLinCommon.AfficheDataTable.eModeFocusuGrid.FocusColonnePrimaire;
        }
    }
    
    /// <summary>
    /// Same pattern for TM08_SAT_TypesActifs with key 3574; the view attaches it to tvAED_SAT
    /// rather than to a gcAED_ control.
    /// </summary>
    public class AfficheDataTable_SAT : ZalteLinCommon.AfficheDataTable {
        public AfficheDataTable_SAT() {
            string vcCondWhere = "(IDGuid IS NOT NULL)";
            string vcColPrimaire = "[NomComplet]";
            string vcColObligatoires = "[Nom]";
            string vcColUniques = "";
            this.InitDSClass(vcTableName: "TM08_SAT_TypesActifs", vcCondUpdate: "(IDGuid = @IDGuid)", intNbreParPage: 20, vcCondWhere: vcCondWhere, vcTitreMenu: global::MultiLang.ml.ml_string(3574, "Types d'actif"), vcIDEnreg: "@IDGuid", vcOrderBy: "[Nom] ASC", vcColPrimaire: vcColPrimaire, vcColObligatoires: vcColObligatoires, vcColUniques: vcColUniques);
            this.ModeFocusuGrid = ZalteLinCommon.AfficheDataTable.eModeFocusuGrid.FocusColonnePrimaire;
        }
    }
    
    /// <summary>
    /// Same pattern for TM08_SAS_Statuts with key 1818.
    /// </summary>
    public class AfficheDataTable_SAS : ZalteLinCommon.AfficheDataTable {
        public AfficheDataTable_SAS() {
            string vcCondWhere = "(IDGuid IS NOT NULL)";
            string vcColPrimaire = "[NomComplet]";
            string vcColObligatoires = "[Nom]";
            string vcColUniques = "";
            this.InitDSClass(vcTableName: "TM08_SAS_Statuts", vcCondUpdate: "(IDGuid = @IDGuid)", intNbreParPage: 20, vcCondWhere: vcCondWhere, vcTitreMenu: global::MultiLang.ml.ml_string(1818, "Statuts des actifs"), vcIDEnreg: "@IDGuid", vcOrderBy: "[Nom] ASC", vcColPrimaire: vcColPrimaire, vcColObligatoires: vcColObligatoires, vcColUniques: vcColUniques);
            this.ModeFocusuGrid = ZalteLinCommon.AfficheDataTable.eModeFocusuGrid.FocusColonnePrimaire;
        }
    }
    
    /// <summary>
    /// Same pattern with key 3110. Its table, TM08_SAS_ListeAssetStatus, carries the SAS prefix,
    /// the same prefix used by AfficheDataTable_SAS, while the class is named SALA.
    /// </summary>
    public class AfficheDataTable_SALA : ZalteLinCommon.AfficheDataTable {
        public AfficheDataTable_SALA() {
            string vcCondWhere = "(IDGuid IS NOT NULL)";
            string vcColPrimaire = "[NomComplet]";
            string vcColObligatoires = "[Nom]";
            string vcColUniques = "";
            this.InitDSClass(vcTableName: "TM08_SAS_ListeAssetStatus", vcCondUpdate: "(IDGuid = @IDGuid)", intNbreParPage: 20, vcCondWhere: vcCondWhere, vcTitreMenu: global::MultiLang.ml.ml_string(3110, "Listes de statuts"), vcIDEnreg: "@IDGuid", vcOrderBy: "[Nom] ASC", vcColPrimaire: vcColPrimaire, vcColObligatoires: vcColObligatoires, vcColUniques: vcColUniques);
            this.ModeFocusuGrid = ZalteLinCommon.AfficheDataTable.eModeFocusuGrid.FocusColonnePrimaire;
        }
    }
}
#pragma warning restore 1591
