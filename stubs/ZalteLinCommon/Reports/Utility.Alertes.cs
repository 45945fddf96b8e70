// Stand-in for the library's Utility, reminders part: the work table AlertesTEMP and its merge into Alertes (new reminders
// added, reminders no longer computed removed, the others keep their comments).
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;

namespace ZalteLinCommon
{
    public static partial class Utility
    {
        // Ce qui a été recalculé depuis CreateAlertesTEMP : des types d'alerte, pour tous les articles (0) ou pour un seul.
        private static readonly List<(List<string> Types, int NoSeqAssets)> porteesAlertes = new List<(List<string>, int)>();

        // Les clés qui, avec le type, identifient une alerte.
        private static readonly string[] clesAlerte = { "alNoAssets", "alNoConducteur", "alNoPieces", "alNoNotes", "alProvNoSeq" };

        // Crée au besoin AlertesTEMP (les colonnes calculées de Alertes, mêmes types) et la vide.
        public static void CreateAlertesTEMP(OleDbConnection conn = null)
        {
            if (!ManipulationsDBase.TableExiste("AlertesTEMP"))
                UpdateAlertesRENTAREL.Executer(conn, "CREATE TABLE AlertesTEMP (" + string.Join(", ",
                    Alertes.GetListeChamps(UpdateAlertesRENTAREL.ColonnesAlerte.ToList()).Select(c => c.NomChamps + " " + c.TypeChamps)) + ")");
            UpdateAlertesRENTAREL.Executer(conn, "DELETE FROM AlertesTEMP");
            porteesAlertes.Clear();
        }

        internal static void AjouterPorteeAlertes(List<string> types, int noSeqAssets)
        {
            porteesAlertes.Add((types, noSeqAssets));
        }

        // Dans chaque portée recalculée, supprime les alertes absentes de AlertesTEMP ; met à jour la date et le délai de celles
        // qui restent (commentaires gardés) ; ajoute les nouvelles (numéro du générateur de Alertes, date de création).
        public static void UpdateAlertesFromAlertesTEMP(OleDbConnection conn = null)
        {
            string memeAlerte = "T.alTypeAlerte = Alertes.alTypeAlerte AND " + string.Join(" AND ", clesAlerte.Select(c => "T." + c + " = COALESCE(Alertes." + c + ", 0)"));
            foreach ((List<string> types, int noSeqAssets) in porteesAlertes)
            {
                List<object> valeurs = types.Cast<object>().ToList();
                if (noSeqAssets > 0) valeurs.Add(noSeqAssets);
                UpdateAlertesRENTAREL.Executer(conn, "DELETE FROM Alertes WHERE alTypeAlerte IN (" + string.Join(", ", types.Select(t => "?")) + ")"
                    + (noSeqAssets > 0 ? " AND alNoAssets = ?" : "") + " AND NOT EXISTS (SELECT 1 FROM AlertesTEMP T WHERE " + memeAlerte + ")", valeurs.ToArray());
            }
            UpdateAlertesRENTAREL.Executer(conn, "UPDATE Alertes SET alDateRef = (SELECT FIRST 1 T.alDateRef FROM AlertesTEMP T WHERE " + memeAlerte + "),"
                + " alNbreJourRappel = (SELECT FIRST 1 T.alNbreJourRappel FROM AlertesTEMP T WHERE " + memeAlerte + ")"
                + " WHERE EXISTS (SELECT 1 FROM AlertesTEMP T WHERE " + memeAlerte + ")");
            UpdateAlertesRENTAREL.Executer(conn, "INSERT INTO Alertes (alNoSeq, " + string.Join(", ", UpdateAlertesRENTAREL.ColonnesAlerte) + ", alDateCree)"
                + " SELECT GEN_ID(" + UpdateDBaseRENTAREL.NomGenerateur("Alertes") + ", 1), " + string.Join(", ", UpdateAlertesRENTAREL.ColonnesAlerte.Select(c => "T." + c))
                + ", CURRENT_TIMESTAMP FROM AlertesTEMP T WHERE NOT EXISTS (SELECT 1 FROM Alertes WHERE " + memeAlerte + ")");
            UpdateAlertesRENTAREL.Executer(conn, "DELETE FROM AlertesTEMP");
            porteesAlertes.Clear();
        }
    }
}
