// Stand-in for the library's ManipulationsDBase: runs SQL on the Firebird database through System.Data.OleDb (ConnStrDBase).
// Values added here go in as OleDbParameter (?); a NULL text is written and read as '' (the program never expects a null text),
// another NULL read comes back as null, an integer result (COUNT, SUM...) as int.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace ZalteLinCommon
{
    public static class ManipulationsDBase
    {
        public static string ConnStrDBase { get; set; }

        public static void ExecuteQuery(string sql)
        {
            ExecuteQuery(sql, null);
        }

        public static void ExecuteQuery(string sql, List<OleDbParameter> parametres)
        {
            using (OleDbConnection conn = OuvrirConnexion())
            using (OleDbTransaction trans = conn.BeginTransaction())
            using (OleDbCommand cmd = Commande(sql, parametres, conn, trans))
            {
                cmd.ExecuteNonQuery();
                trans.Commit();
                cmd.Parameters.Clear();
            }
        }

        public static OleDbDataReader GetDbReader(string sql)
        {
            OleDbConnection conn = OuvrirConnexion();
            return Commande(sql, null, conn, null).ExecuteReader(CommandBehavior.CloseConnection);
        }

        public static DataTable GetDataTable(string sql)
        {
            using (OleDbConnection conn = OuvrirConnexion())
            using (OleDbDataAdapter adapter = new OleDbDataAdapter(Commande(sql, null, conn, null)))
            {
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        public static object GetUneRowUneColumn(string sql)
        {
            return GetUneRowUneColumn(sql, (List<OleDbParameter>)null);
        }

        public static object GetUneRowUneColumn(string sql, List<OleDbParameter> parametres)
        {
            using (OleDbConnection conn = OuvrirConnexion())
            using (OleDbCommand cmd = Commande(sql, parametres, conn, null))
            {
                object valeur;
                using (OleDbDataReader reader = cmd.ExecuteReader())
                    valeur = reader.Read() ? Lire(reader, 0) : null;
                cmd.Parameters.Clear();
                return valeur;
            }
        }

        public static object GetUneRowUneColumn(string champ, string table)
        {
            return GetUneRowUneColumn(champ, table, "");
        }

        public static object GetUneRowUneColumn(string champ, string table, string where)
        {
            return GetUneRowUneColumn("SELECT FIRST 1 " + champ + " FROM " + table + Where(where));
        }

        public static List<object> GetMultipleRowsUneColumn(string sql)
        {
            return ListeValeurs(sql, null);
        }

        public static List<object> GetMultipleRowsUneColumn(string champ, string table, string where, string suiteRequete = "")
        {
            return ListeValeurs("SELECT " + champ + " FROM " + table + Where(where) + (string.IsNullOrEmpty(suiteRequete) ? "" : " " + suiteRequete), null);
        }

        public static List<int> GetMultipleRowsUneColumnFromInt(string champ, string table, string where)
        {
            return GetMultipleRowsUneColumn(champ, table, where).Where(v => v != null).Select(v => Convert.ToInt32(v)).ToList();
        }

        // Lit la première rangée : la valeur de chaque colonne (NomChamps) va dans ValStringChamps, ValDateTimeChamps ou ValByteArrayChamps.
        public static List<ChampsDBase> GetUneRowMultipleColumns(List<ChampsDBase> champs, string table, string where)
        {
            string sql = "SELECT FIRST 1 " + string.Join(", ", champs.Select(c => c.NomChamps)) + " FROM " + table + Where(where);
            using (OleDbConnection conn = OuvrirConnexion())
            using (OleDbCommand cmd = Commande(sql, null, conn, null))
            using (OleDbDataReader reader = cmd.ExecuteReader())
            {
                bool bRangee = reader.Read();
                for (int i = 0; i < champs.Count; i++)
                {
                    object valeur = bRangee ? Lire(reader, i) : null;
                    champs[i].ValByteArrayChamps = valeur as byte[];
                    champs[i].ValDateTimeChamps = valeur as DateTime?;
                    champs[i].ValStringChamps = valeur is byte[] ? null : valeur?.ToString();
                }
            }
            return champs;
        }

        public static int GetMaxNoSeq(string table, string champNoSeq)
        {
            return Convert.ToInt32(GetUneRowUneColumn("SELECT COALESCE(MAX(" + champNoSeq + "), 0) FROM " + table));
        }

        // Met à jour les colonnes données (valeur selon TypeChamps) de la rangée champNoSeq = noSeq, ou de celles du where,
        // ou de toutes (ReglesCompil n'a qu'une rangée).
        public static void UpdateRowDBase(string table, List<ChampsDBase> champs, string where, int noSeq, string champNoSeq)
        {
            List<OleDbParameter> parametres = champs.Select(c => Parametre(ValeurChamps(c))).ToList();
            List<string> conditions = new List<string>();
            if (!string.IsNullOrEmpty(champNoSeq))
            {
                conditions.Add(champNoSeq + " = ?");
                parametres.Add(Parametre(noSeq));
            }
            if (!string.IsNullOrEmpty(where)) conditions.Add("(" + where + ")");
            ExecuteQuery("UPDATE " + table + " SET " + string.Join(", ", champs.Select(c => c.NomChamps + " = ?"))
                + (conditions.Count > 0 ? " WHERE " + string.Join(" AND ", conditions) : ""), parametres);
        }

        public static void UpdateRowDBase(string table, string[] champs, object[] valeurs, string where)
        {
            ExecuteQuery("UPDATE " + table + " SET " + string.Join(", ", champs.Select(c => c + " = ?")) + Where(where), valeurs.Select(Parametre).ToList());
        }

        // Ajoute la colonne si elle manque (et la table si elle manque) et retourne true si elle a été ajoutée. Une valeur par défaut
        // (texte SQL) est aussi mise dans les rangées existantes; sans bAllowNull, la colonne est NOT NULL.
        public static bool AddFieldToDBase(string table, string champ, string typeSQL, string valeurParDefaut, bool bAllowNull)
        {
            if (!TableExiste(table)) UpdateDBaseRENTAREL.CreerTable(table);
            if (ChampExiste(table, champ)) return false;
            bool bDefaut = !string.IsNullOrEmpty(valeurParDefaut);
            ExecuteQuery("ALTER TABLE " + table + " ADD " + champ + " " + typeSQL + (bDefaut ? " DEFAULT " + valeurParDefaut : "") + (bDefaut && !bAllowNull ? " NOT NULL" : ""));
            if (bDefaut) ExecuteQuery("UPDATE " + table + " SET " + champ + " = " + valeurParDefaut + " WHERE " + champ + " IS NULL");
            return true;
        }

        // « champ = 4 OR champ = 9 »; une liste vide ne retient aucune rangée.
        public static string CreateFilterStringFromListIntEtChampsNoSeq(string champ, List<int> liste, string operateur)
        {
            if (liste.Count == 0) return "1 = 0";
            return string.Join(" " + operateur + " ", liste.Select(i => champ + " = " + i));
        }

        // « champ = 'A' OR champ = 'B' »; bSansApostrophes met les valeurs telles quelles (nombres).
        public static string CreateFilterStringFromListStrEtChampsNoSeq(string champ, List<string> liste, string operateur, bool bSansApostrophes = false)
        {
            if (liste.Count == 0) return "1 = 0";
            return string.Join(" " + operateur + " ", liste.Select(s => champ + " = " + (bSansApostrophes ? s : "'" + s.CheckApos() + "'")));
        }

        // La rangée noSeq et toutes ses descendantes d'une table qui se référence elle-même (champNoSeqParent).
        public static List<int> GetListDescendantsFromTableTreeView(string table, string champNoSeq, string champNoSeqParent, int noSeq)
        {
            string sql = "WITH RECURSIVE ARBRE (NOSEQARBRE) AS (SELECT " + champNoSeq + " FROM " + table + " WHERE " + champNoSeq + " = ?"
                + " UNION ALL SELECT T." + champNoSeq + " FROM " + table + " T JOIN ARBRE A ON T." + champNoSeqParent + " = A.NOSEQARBRE)"
                + " SELECT NOSEQARBRE FROM ARBRE";
            return ListeValeurs(sql, new List<OleDbParameter> { Parametre(noSeq) }).Select(v => Convert.ToInt32(v)).ToList();
        }

        // Donne à la propriété nomPropriete de l'enregistrement la valeur convertie au type donné.
        public static void SetPropertyValueRecEnCours(object enreg, string nomPropriete, Type type, object valeur)
        {
            enreg.GetType().GetProperty(nomPropriete).SetValue(enreg, Convertir(valeur, type));
        }

        internal static OleDbConnection OuvrirConnexion()
        {
            OleDbConnection conn = new OleDbConnection(ConnStrDBase);
            conn.Open();
            return conn;
        }

        // Toute requête passe ici : elle est retenue pour le rapport de bogue (Utility.lastQuery...).
        internal static OleDbCommand Commande(string sql, List<OleDbParameter> parametres, OleDbConnection conn, OleDbTransaction trans)
        {
            Utility.lastQueryExecute = sql;
            Utility.lastQueryParameters = parametres == null ? new List<string>() : parametres.Select(p => Convert.ToString(p.Value)).ToList();
            string debut = sql.TrimStart().ToUpperInvariant();
            if (debut.StartsWith("INSERT")) Utility.lastQueryINSERTINTO = sql;
            if (debut.StartsWith("UPDATE")) Utility.lastQueryUPDATE = sql;
            OleDbCommand cmd = new OleDbCommand(sql, conn, trans);
            if (parametres != null) foreach (OleDbParameter p in parametres) cmd.Parameters.Add(p);
            return cmd;
        }

        internal static OleDbParameter Parametre(object valeur)
        {
            if (valeur == null) return new OleDbParameter { Value = DBNull.Value };
            if (valeur is Enum) return new OleDbParameter { Value = Convert.ToInt32(valeur) };
            if (valeur is byte[]) return new OleDbParameter { OleDbType = OleDbType.LongVarBinary, Value = valeur };
            return new OleDbParameter { Value = valeur };
        }

        // Convertit une valeur lue de la base au type d'une propriété (nullable, enum); null donne la valeur par défaut du type.
        internal static object Convertir(object valeur, Type type)
        {
            Type typeBase = Nullable.GetUnderlyingType(type) ?? type;
            if ((valeur == null || valeur is DBNull) && type == typeof(string)) return "";
            if (valeur == null || valeur is DBNull) return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (typeBase.IsInstanceOfType(valeur)) return valeur;
            if (typeBase.IsEnum) return Enum.ToObject(typeBase, Convert.ToInt32(valeur));
            return Convert.ChangeType(valeur, typeBase);
        }

        internal static bool TableExiste(string table)
        {
            return Convert.ToInt32(GetUneRowUneColumn("SELECT COUNT(*) FROM RDB$RELATIONS WHERE TRIM(RDB$RELATION_NAME) = ?",
                new List<OleDbParameter> { Parametre(table.ToUpperInvariant()) })) > 0;
        }

        internal static bool ChampExiste(string table, string champ)
        {
            return Convert.ToInt32(GetUneRowUneColumn("SELECT COUNT(*) FROM RDB$RELATION_FIELDS WHERE TRIM(RDB$RELATION_NAME) = ? AND TRIM(RDB$FIELD_NAME) = ?",
                new List<OleDbParameter> { Parametre(table.ToUpperInvariant()), Parametre(champ.ToUpperInvariant()) })) > 0;
        }

        private static string Where(string where)
        {
            return string.IsNullOrEmpty(where) ? "" : " WHERE " + where;
        }

        private static List<object> ListeValeurs(string sql, List<OleDbParameter> parametres)
        {
            List<object> valeurs = new List<object>();
            using (OleDbConnection conn = OuvrirConnexion())
            using (OleDbCommand cmd = Commande(sql, parametres, conn, null))
            using (OleDbDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read()) valeurs.Add(Lire(reader, 0));
            }
            return valeurs;
        }

        // Un texte NULL se lit ''.
        private static object Lire(OleDbDataReader reader, int i)
        {
            return reader.IsDBNull(i) && reader.GetFieldType(i) == typeof(string) ? "" : Normaliser(reader.GetValue(i));
        }

        internal static bool EstTexte(string typeSQL)
        {
            string type = (typeSQL ?? "").ToUpperInvariant();
            return type.StartsWith("VARCHAR") || type.StartsWith("CHAR");
        }

        private static object Normaliser(object valeur)
        {
            if (valeur == null || valeur is DBNull) return null;
            if (valeur is long l && l >= int.MinValue && l <= int.MaxValue) return (int)l;
            return valeur;
        }

        private static object ValeurChamps(ChampsDBase champ)
        {
            string type = (champ.TypeChamps ?? "").ToUpperInvariant();
            if (type.StartsWith("DATE") || type.StartsWith("TIMESTAMP")) return champ.ValDateTimeChamps;
            if (type.StartsWith("BLOB")) return champ.ValByteArrayChamps;
            return champ.ValStringChamps ?? (EstTexte(type) ? "" : null);
        }
    }
}
