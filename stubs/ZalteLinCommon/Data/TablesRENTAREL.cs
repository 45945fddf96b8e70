// Stand-in for the library's TablesRENTAREL: each table by name (TablesRENTAREL.TAM_Assets.assBarcode, .GetListeChamps(...), .NomTable).
// A table is a class derived from its row class; they are declared in the base TablesDBase because `using static TablesRENTAREL`
// imports only what TablesRENTAREL itself declares, so the row class names (TAM_Assets, Pieces, ...) stay unambiguous there.
namespace ZalteLinCommon
{
    public abstract class TablesDBase
    {
        public class Alertes : global::ZalteLinCommon.Alertes { }
        public class BonsReception : global::ZalteLinCommon.BonsReception { }
        public class BonsRetour : global::ZalteLinCommon.BonsRetour { }
        public class Conducteurs : global::ZalteLinCommon.Conducteurs { }
        public class DetailBonsReception : global::ZalteLinCommon.DetailBonsReception { }
        public class DetailBonsRetour : global::ZalteLinCommon.DetailBonsRetour { }
        public class FichiersConducteurs : global::ZalteLinCommon.FichiersConducteurs { }
        public class FichiersOrders : global::ZalteLinCommon.FichiersOrders { }
        public class Fournisseurs : global::ZalteLinCommon.Fournisseurs { }
        public class ItemsOrder : global::ZalteLinCommon.ItemsOrder { }
        public class LogTransInventaire : global::ZalteLinCommon.LogTransInventaire { }
        public class Orders : global::ZalteLinCommon.Orders { }
        public class Pieces : global::ZalteLinCommon.Pieces { }
        public class SF_CategorieFournisseur : global::ZalteLinCommon.SF_CategorieFournisseur { }
        public class SF_Chantiers : global::ZalteLinCommon.SF_Chantiers { }
        public class SF_Departement : global::ZalteLinCommon.SF_Departement { }
        public class SF_EtatProv : global::ZalteLinCommon.SF_EtatProv { }
        public class SF_LocalisationsInv : global::ZalteLinCommon.SF_LocalisationsInv { }
        public class SF_Manufacturier : global::ZalteLinCommon.SF_Manufacturier { }
        public class SF_Poste : global::ZalteLinCommon.SF_Poste { }
        public class SF_UnitesMesure : global::ZalteLinCommon.SF_UnitesMesure { }
        public class TAM_AssetNotes : global::ZalteLinCommon.TAM_AssetNotes { }
        public class TAM_AssetReservation : global::ZalteLinCommon.TAM_AssetReservation { }
        public class TAM_Assets : global::ZalteLinCommon.TAM_Assets { }
        public class TAM_DestEmailRappels : global::ZalteLinCommon.TAM_DestEmailRappels { }
        public class TAM_DetailCheckIN_OUT : global::ZalteLinCommon.TAM_DetailCheckIN_OUT { }
        public class TAM_DetailEntretiens : global::ZalteLinCommon.TAM_DetailEntretiens { }
        public class TAM_Entretiens : global::ZalteLinCommon.TAM_Entretiens { }
        public class TAM_EntretiensMaitre : global::ZalteLinCommon.TAM_EntretiensMaitre { }
        public class TAM_FichiersAssets : global::ZalteLinCommon.TAM_FichiersAssets { }
        public class TAM_FichiersEntretiens : global::ZalteLinCommon.TAM_FichiersEntretiens { }
        public class TAM_FichiersIncidents : global::ZalteLinCommon.TAM_FichiersIncidents { }
        public class TAM_GroupeArticles : global::ZalteLinCommon.TAM_GroupeArticles { }
        public class TAM_Incidents : global::ZalteLinCommon.TAM_Incidents { }
        public class TAM_ListesEntDetail : global::ZalteLinCommon.TAM_ListesEntDetail { }
        public class TAM_ListesEntretien : global::ZalteLinCommon.TAM_ListesEntretien { }
        public class TAM_LogTransAssets : global::ZalteLinCommon.TAM_LogTransAssets { }
        public class TAM_NiveauxAcces : global::ZalteLinCommon.TAM_NiveauxAcces { }
        public class TAM_SF_AssetCondition : global::ZalteLinCommon.TAM_SF_AssetCondition { }
        public class TAM_SF_AssetLoanAgr : global::ZalteLinCommon.TAM_SF_AssetLoanAgr { }
        public class TAM_SF_AssetStatus : global::ZalteLinCommon.TAM_SF_AssetStatus { }
        public class TAM_SF_AssetType : global::ZalteLinCommon.TAM_SF_AssetType { }
        public class TAM_ServicesAssets : global::ZalteLinCommon.TAM_ServicesAssets { }
        public class Usagers : global::ZalteLinCommon.Usagers { }
    }

    public sealed class TablesRENTAREL : TablesDBase
    {
        private TablesRENTAREL() { }
    }
}
