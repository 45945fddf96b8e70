// Stand-in for the library's UpdateAlertesRENTAREL: computes by SQL the reminders of each kind into AlertesTEMP (between
// Utility.CreateAlertesTEMP and Utility.UpdateAlertesFromAlertesTEMP, which merges them into Alertes).
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;

namespace ZalteLinCommon
{
    public static class UpdateAlertesRENTAREL
    {
        // Les colonnes d'une alerte calculée : type, clés de ce qu'elle vise (0 si sans objet), date de référence, délai de rappel.
        internal static readonly string[] ColonnesAlerte = { "alTypeAlerte", "alNoAssets", "alNoConducteur", "alNoPieces", "alNoNotes", "alProvNoSeq", "alDateRef", "alNbreJourRappel" };

        // Date du rappel d'un entretien : l'échéance moins le délai de l'entretien (1 jours, 2 semaines, 3 mois, 4 années),
        // ou moins le délai par défaut (le paramètre) quand l'entretien n'en a pas.
        private const string DateRappelEntretien = "(CASE WHEN svRappAvantDuUseDate = 1 THEN (CASE svRappAvantDuFreqType"
            + " WHEN 2 THEN DATEADD(DAY, -7 * svRappAvantDuFreqNB, svNextDueDate) WHEN 3 THEN DATEADD(MONTH, -svRappAvantDuFreqNB, svNextDueDate)"
            + " WHEN 4 THEN DATEADD(YEAR, -svRappAvantDuFreqNB, svNextDueDate) ELSE DATEADD(DAY, -svRappAvantDuFreqNB, svNextDueDate) END)"
            + " ELSE DATEADD(DAY, -CAST(? AS INTEGER), svNextDueDate) END)";

        public static void UpdateToutesAlertesGeneralesTAM_ASS()
        {
            UpdateAlertesGeneralesTAM_ASS(0);
        }

        // Articles actifs (tous, ou celui-ci) : ASSRET si sorti et attendu avant aujourd'hui ; UDFnAS si la date d'expiration du
        // champ n est dans le délai de rappel par défaut.
        public static void UpdateAlertesGeneralesTAM_ASS(int noSeqAssets)
        {
            string filtre = noSeqAssets > 0 ? " AND assNoSeq = ?" : "";
            List<object> article = noSeqAssets > 0 ? new List<object> { noSeqAssets } : new List<object>();
            List<string> types = new List<string> { TypeAlerte_Enum.ASSRET.ToString() };
            Inserer(null, "SELECT CAST(? AS VARCHAR(20)), assNoSeq, assCheckedOutTo, 0, 0, 0, assDueReturnDate, 0 FROM TAM_Assets"
                + " WHERE assInactif = 0 AND assCheckedOutTo <> 0 AND assDueReturnDate < CURRENT_DATE" + filtre, new object[] { types[0] }.Concat(article));
            for (int n = 1; n <= 8; n++)
            {
                types.Add("UDF" + n + "AS");
                Inserer(null, "SELECT CAST(? AS VARCHAR(20)), assNoSeq, 0, 0, 0, 0, assUDF" + n + "_DateExpire, CAST(? AS INTEGER) FROM TAM_Assets"
                    + " WHERE assInactif = 0 AND assUDF" + n + "_DateExpire <= DATEADD(DAY, CAST(? AS INTEGER), CURRENT_DATE)" + filtre,
                    new object[] { types[n], DBaseRENTAREL.iNbreJourAvantRappel, DBaseRENTAREL.iNbreJourAvantRappel }.Concat(article));
            }
            Utility.AjouterPorteeAlertes(types, noSeqAssets);
        }

        // Personnes actives : UDFnCO si la date d'expiration du champ n est dans le délai de rappel par défaut.
        public static void UpdateToutesAlertesGeneralesCO()
        {
            List<string> types = new List<string>();
            for (int n = 1; n <= 8; n++)
            {
                types.Add("UDF" + n + "CO");
                Inserer(null, "SELECT CAST(? AS VARCHAR(20)), 0, coNoSeq, 0, 0, 0, coUDF" + n + "_DateExpire, CAST(? AS INTEGER) FROM Conducteurs"
                    + " WHERE coInactif = 0 AND coUDF" + n + "_DateExpire <= DATEADD(DAY, CAST(? AS INTEGER), CURRENT_DATE)",
                    new object[] { types[n - 1], DBaseRENTAREL.iNbreJourAvantRappel, DBaseRENTAREL.iNbreJourAvantRappel });
            }
            Utility.AjouterPorteeAlertes(types, 0);
        }

        // Entretiens par date : état 2 si l'échéance est passée, 1 si la date de rappel est atteinte, sinon 0 ; TAMENT pour les
        // entretiens en état 1 ou 2 des articles actifs ; l'état d'un article est le plus haut de ses entretiens.
        public static void UpdateToutesAlertesTAM_ENTRET(OleDbConnection conn)
        {
            int delai = DBaseRENTAREL.iNbreJourAvantRappel;
            Executer(conn, "UPDATE TAM_ServicesAssets SET svEtatEntretien = (CASE WHEN svFreqUseDate <> 1 OR svNextDueDate IS NULL THEN 0"
                + " WHEN svNextDueDate < CURRENT_DATE THEN 2 WHEN " + DateRappelEntretien + " <= CURRENT_DATE THEN 1 ELSE 0 END)", delai);
            Inserer(conn, "SELECT CAST(? AS VARCHAR(20)), svNoAssets, 0, 0, 0, svNoSeq, svNextDueDate, DATEDIFF(DAY, " + DateRappelEntretien + ", svNextDueDate)"
                + " FROM TAM_ServicesAssets JOIN TAM_Assets ON assNoSeq = svNoAssets WHERE assInactif = 0 AND svEtatEntretien > 0",
                new object[] { TypeAlerte_Enum.TAMENT.ToString(), delai });
            Executer(conn, "UPDATE TAM_Assets SET assEtatEntretien = COALESCE((SELECT MAX(svEtatEntretien) FROM TAM_ServicesAssets WHERE svNoAssets = assNoSeq), 0)");
            Utility.AjouterPorteeAlertes(new List<string> { TypeAlerte_Enum.TAMENT.ToString() }, 0);
        }

        // Pièces actives avec l'alerte de seuil activée dont la quantité en main est au seuil de commande ou sous lui.
        public static void UpdateAlertesINVENT(OleDbConnection conn)
        {
            Inserer(conn, "SELECT CAST(? AS VARCHAR(20)), 0, 0, piNoSeq, 0, piNoSeq, CAST(NULL AS DATE), 0 FROM Pieces"
                + " WHERE piInactif = 0 AND piAlerteActiveSeuilDeCommande = 1 AND piQteEnMain <= piQteSeuilDeCommande", new object[] { TypeAlerte_Enum.INVENT.ToString() });
            Utility.AjouterPorteeAlertes(new List<string> { TypeAlerte_Enum.INVENT.ToString() }, 0);
        }

        // Notes non traitées (noEtat 3 : traitée) dont la date de rappel est atteinte : noEnRetard = 1 et TAMNO, sauf pour un article inactif.
        public static void UpdateAlertesTAM_NO(OleDbConnection conn)
        {
            Executer(conn, "UPDATE TAM_AssetNotes SET noEnRetard = (CASE WHEN COALESCE(noEtat, 0) <> 3 AND noDateRappel <= CURRENT_DATE THEN 1 ELSE 0 END)");
            Inserer(conn, "SELECT CAST(? AS VARCHAR(20)), COALESCE(noNoAssets, 0), COALESCE(noNoConducteurs, 0), 0, noNoSeq, noNoSeq, noDateRappel, 0"
                + " FROM TAM_AssetNotes WHERE noEnRetard = 1 AND NOT EXISTS (SELECT 1 FROM TAM_Assets WHERE assNoSeq = noNoAssets AND assInactif <> 0)",
                new object[] { TypeAlerte_Enum.TAMNO.ToString() });
            Utility.AjouterPorteeAlertes(new List<string> { TypeAlerte_Enum.TAMNO.ToString() }, 0);
        }

        private static void Inserer(OleDbConnection conn, string select, IEnumerable<object> valeurs)
        {
            Executer(conn, "INSERT INTO AlertesTEMP (" + string.Join(", ", ColonnesAlerte) + ") " + select, valeurs.ToArray());
        }

        // Sur la connexion donnée, sinon par ManipulationsDBase ; les valeurs en paramètres.
        internal static void Executer(OleDbConnection conn, string sql, params object[] valeurs)
        {
            List<OleDbParameter> parametres = valeurs.Select(ManipulationsDBase.Parametre).ToList();
            if (conn == null)
            {
                ManipulationsDBase.ExecuteQuery(sql, parametres);
                return;
            }
            using (OleDbCommand cmd = ManipulationsDBase.Commande(sql, parametres, conn, null))
            {
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
            }
        }
    }
}
