// Stand-in for the library's ChampsDBase: one column, used as grid/report field (LCD lists), as a table's column definition and as
// the value holder of GetUneRowMultipleColumns/UpdateRowDBase. Also the plain holders of the grids' INSERT/UPDATE/DELETE correspondences.
using System;
using System.Collections.Generic;

namespace ZalteLinCommon
{
    public class ChampsDBase
    {
        private string nomColonne;

        // Colonne : expression SQL, nom de la colonne du résultat, table, type SQL, titre affiché
        public string NomChamps { get; set; }
        public string NomColonne { get { return nomColonne ?? NomChamps; } set { nomColonne = value; } }
        public string NomTable { get; set; }
        public string TypeChamps { get; set; }
        public string TitreColonne { get; set; }
        public bool IsChampsNoSeq { get; set; }
        public bool AllowNull { get; set; }
        public string ValeurParDefautDBase { get; set; }
        public object ValeurParDefautAjout { get; set; }

        // Grille
        public bool IsAffichableDansGrid { get; set; } = true;
        public int DefaultGridColLen { get; set; }
        public string Mask { get; set; }
        public string CustomStyle { get; set; }
        // Un System.Windows.Style (objet ici pour que ces classes de données ne dépendent pas de WPF)
        public object ColStyle { get; set; }
        public Func<object> FonctionSetStyleOnCol { get; set; }
        public bool ShowSumSummary { get; set; }

        // Menu « modifier tous » : table, clé et texte de la liste de choix, colonne modifiée dans la table principale
        public bool IsEditAllMenuEnable { get; set; }
        public string TitreEditAllMenu { get; set; }
        public string TableEditAll { get; set; }
        public string ChampsNoSeqEditAll { get; set; }
        public string ChampsAfficheEditAll { get; set; }
        public string ChampsLienEditAll { get; set; }
        public int PositionEditAllMenu { get; set; }

        // Rapport
        public bool IsHiddenDansRapport { get; set; }
        public bool RapportsJamaisVisibleDansRapport { get; set; }
        public bool GroupFieldIsHiddenDansRapport { get; set; }
        public bool AjouterSumDansGroupFooter { get; set; }
        public bool AjouterSumDansReportFooter { get; set; }
        public int LargColonneRapport { get; set; }

        // Importation Excel
        public bool ImportExcelChampsRequis { get; set; }
        public List<string> ImportExcelListValeurPossible { get; set; }
        public string ImportExcelRequetePourChampsSpeciaux { get; set; }
        public string ImportExcelTitreColonneAlternatif { get; set; }

        // Valeurs lues ou à écrire
        public string ValStringChamps { get; set; }
        public DateTime? ValDateTimeChamps { get; set; }
        public byte[] ValByteArrayChamps { get; set; }

        // Le nom de la colonne précédé de sa table (Table.colonne), pour les requêtes avec jointures.
        public string NomChampsSuffixTable
        {
            get { return string.IsNullOrEmpty(NomTable) ? NomChamps : NomTable + "." + NomChamps; }
        }

        public string prmNomChamp { get { return NomChamps; } }
        public string prmNomChampSansAlias { get { return NomChamps; } }
        public string prmDataTypeServ { get { return TypeChamps; } }

        // Le nom de la colonne tel qu'il sert dans le SQL et comme nom de colonne du résultat.
        public string K()
        {
            return NomChamps;
        }

        public ChampsDBase Copie()
        {
            return (ChampsDBase)MemberwiseClone();
        }

        // Une colonne s'écrit aussi là où un nom de colonne est attendu (TablesRENTAREL.TAM_Incidents.acDate).
        public static implicit operator string(ChampsDBase champ)
        {
            return champ?.NomChamps;
        }

        public override string ToString()
        {
            return NomChamps;
        }

        // Définition d'une colonne de table; les colonnes numériques valent 0 par défaut dans la base, les textes ''.
        internal static ChampsDBase Definir(string table, string nom, string type, string titre, string defautDBase, bool isCle)
        {
            bool numerique = type.StartsWith("INT") || type.StartsWith("SMALLINT") || type.StartsWith("NUMERIC");
            return new ChampsDBase
            {
                NomTable = table,
                NomChamps = nom,
                NomColonne = nom,
                TypeChamps = type,
                TitreColonne = titre,
                IsChampsNoSeq = isCle,
                ValeurParDefautDBase = defautDBase ?? (numerique && !isCle ? "0" : ManipulationsDBase.EstTexte(type) ? "''" : null)
            };
        }
    }

    public class ChampsCorrespINSERTINTO_SELECT
    {
        public string ChampsINSERTINTO { get; set; }
        public string ChampsSELECT { get; set; }
    }

    public class ChampsCorrespUPDATE
    {
        public string ChampsUPDATE { get; set; }
        public string ChampsVALUE { get; set; }
    }

    public class ChampsCorrespDontDelete
    {
        public string TableAVerifier { get; set; }
        public string ChampsAVerifier { get; set; }
    }
}
