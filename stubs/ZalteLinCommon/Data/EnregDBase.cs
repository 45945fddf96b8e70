// Stand-in for the library's EnregDBase: base of the row classes, one row of one table loaded, added and saved by its NoSeq.
// A table's columns are the public static ChampsDBase fields of its row class; EnregDBase<T> gives the table-level members.
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Reflection;

namespace ZalteLinCommon
{
    public abstract class EnregDBase
    {
        private List<ChampsDBase> fieldsList;

        protected EnregDBase()
        {
        }

        // Charge la rangée de clé noSeq; sans rangée, les propriétés gardent leurs valeurs par défaut.
        protected EnregDBase(int noSeq)
        {
            List<ChampsDBase> colonnes = ColonnesEnreg;
            string sql = "SELECT " + string.Join(", ", colonnes.Select(c => c.NomChamps)) + " FROM " + NomTableEnreg + " WHERE " + ChampCle.NomChamps + " = ?";
            using (OleDbConnection conn = ManipulationsDBase.OuvrirConnexion())
            using (OleDbCommand cmd = ManipulationsDBase.Commande(sql, new List<OleDbParameter> { ManipulationsDBase.Parametre(noSeq) }, conn, null))
            using (OleDbDataReader reader = cmd.ExecuteReader())
            {
                if (!reader.Read()) return;
                for (int i = 0; i < colonnes.Count; i++)
                {
                    PropertyInfo prop = Propriete(colonnes[i]);
                    if (prop != null) prop.SetValue(this, ManipulationsDBase.Convertir(reader.IsDBNull(i) ? null : reader.GetValue(i), prop.PropertyType));
                }
            }
        }

        // La colonne NoSeq de la table (assNoSeq, coNoSeq, ...).
        public int NoSeq { get; set; }

        // Les colonnes de la table, propres à cet enregistrement (ValeurParDefautAjout sert à AddEnreg).
        public List<ChampsDBase> FieldsList
        {
            get { return fieldsList ?? (fieldsList = ColonnesEnreg.Select(c => c.Copie()).ToList()); }
        }

        internal abstract string NomTableEnreg { get; }
        internal abstract List<ChampsDBase> ColonnesEnreg { get; }

        private ChampsDBase ChampCle
        {
            get { return ColonnesEnreg.First(c => c.IsChampsNoSeq); }
        }

        // Ajoute la rangée : NoSeq pris du générateur de la table, colonnes sans valeur laissées à leur défaut (ValeurParDefautAjout,
        // sinon celui de la base). Retourne le NoSeq, aussi mis dans l'objet.
        public int AddEnreg()
        {
            int noSeq = Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("SELECT GEN_ID(" + UpdateDBaseRENTAREL.NomGenerateur(NomTableEnreg) + ", 1) FROM RDB$DATABASE"));
            List<string> noms = new List<string> { ChampCle.NomChamps };
            List<OleDbParameter> valeurs = new List<OleDbParameter> { ManipulationsDBase.Parametre(noSeq) };
            foreach (ChampsDBase champ in ColonnesEnreg.Where(c => !c.IsChampsNoSeq))
            {
                object valeur = Propriete(champ)?.GetValue(this) ?? FieldsList.GetChampsDBaseFromNomChamps(champ.NomChamps).ValeurParDefautAjout;
                if (valeur == null) continue;
                noms.Add(champ.NomChamps);
                valeurs.Add(ManipulationsDBase.Parametre(valeur));
            }
            ManipulationsDBase.ExecuteQuery("INSERT INTO " + NomTableEnreg + " (" + string.Join(", ", noms) + ") VALUES (" + string.Join(", ", noms.Select(n => "?")) + ")", valeurs);
            NoSeq = noSeq;
            return noSeq;
        }

        // Écrit toutes les colonnes de la rangée de clé NoSeq.
        public void UpdateEnreg()
        {
            List<ChampsDBase> colonnes = ColonnesEnreg.Where(c => !c.IsChampsNoSeq).ToList();
            List<OleDbParameter> valeurs = colonnes.Select(c => ManipulationsDBase.Parametre(Propriete(c)?.GetValue(this) ?? (ManipulationsDBase.EstTexte(c.TypeChamps) ? "" : null))).ToList();
            valeurs.Add(ManipulationsDBase.Parametre(NoSeq));
            ManipulationsDBase.ExecuteQuery("UPDATE " + NomTableEnreg + " SET " + string.Join(", ", colonnes.Select(c => c.NomChamps + " = ?")) + " WHERE " + ChampCle.NomChamps + " = ?", valeurs);
        }

        // La propriété d'une colonne : son nom au préfixe en majuscules (assBarcode → ASSBarcode), NoSeq pour la clé.
        private PropertyInfo Propriete(ChampsDBase champ)
        {
            if (champ.IsChampsNoSeq) return GetType().GetProperty("NoSeq");
            return GetType().GetProperty(champ.NomChamps, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }
    }

    public abstract class EnregDBase<T> : EnregDBase where T : EnregDBase<T>
    {
        private static List<ChampsDBase> colonnes;

        protected EnregDBase()
        {
        }

        protected EnregDBase(int noSeq) : base(noSeq)
        {
        }

        public static string NomTable { get { return typeof(T).Name; } }
        public static string Nom { get { return NomTable; } }
        public static string sMainTableOnly { get { return NomTable; } }
        public static string prmNomTable { get { return NomTable; } }

        public static string GetTable()
        {
            return NomTable;
        }

        // Les champs statiques ChampsDBase de la classe, dans leur ordre de déclaration.
        internal static List<ChampsDBase> Colonnes
        {
            get
            {
                return colonnes ?? (colonnes = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static)
                    .Where(f => f.FieldType == typeof(ChampsDBase)).Select(f => (ChampsDBase)f.GetValue(null)).ToList());
            }
        }

        // Des copies, que l'appelant peut modifier.
        public static List<ChampsDBase> GetListeChamps()
        {
            return Colonnes.Select(c => c.Copie()).ToList();
        }

        // Les colonnes nommées, dans l'ordre demandé; un nom inconnu de la table est une erreur.
        public static List<ChampsDBase> GetListeChamps(List<string> nomsChamps)
        {
            return nomsChamps.Select(nom => (Colonnes.FirstOrDefault(c => string.Equals(c.NomChamps, nom, StringComparison.OrdinalIgnoreCase))
                ?? throw new ArgumentException("La colonne '" + nom + "' n'existe pas dans la table " + NomTable + ".")).Copie()).ToList();
        }

        protected static ChampsDBase Cle(string nom, string titre)
        {
            return ChampsDBase.Definir(NomTable, nom, "INT", titre, null, true);
        }

        protected static ChampsDBase Ch(string nom, string type, string titre, string defautDBase = null)
        {
            return ChampsDBase.Definir(NomTable, nom, type, titre, defautDBase, false);
        }

        internal override string NomTableEnreg { get { return NomTable; } }
        internal override List<ChampsDBase> ColonnesEnreg { get { return Colonnes; } }
    }
}
