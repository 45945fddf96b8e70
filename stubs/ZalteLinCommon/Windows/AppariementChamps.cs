// Part of the library's BaseAjMod.InitPageAjMod: finds the column of the row's table (LCD) that each editor of an add/modify
// window shows, from what the window's XAML gives (the editor's kind, its x:Name, its lookup's table, its container's name).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace ZalteLinCommon
{
    internal enum GenreCible { Texte, Date, Coche, LookUp, Image, UdfDate, CodeBarre, NumeroAuto, Niveau, Frequence, FrequenceCourriel, Radio, Espace }

    // Un éditeur de la fenêtre (ou un LayoutItem vide à remplir) et les colonnes qui lui sont données.
    internal sealed class Cible
    {
        public object Controle;
        public string Nom = "";
        public GenreCible Genre;
        public string TableLookUp;
        public string NomParent = "";
        public string Explicite;
        public List<ChampsDBase> Champs = new List<ChampsDBase>();
    }

    internal static class AppariementChamps
    {
        private static readonly Regex rxUdfDate = new Regex(@"^UDF(\d+)_(Ref|Note|DateExpire)$", RegexOptions.IgnoreCase);
        private static readonly Regex rxUdfSimple = new Regex(@"^UDFSimple(\d+)$", RegexOptions.IgnoreCase);
        private static readonly Regex rxCleEtrangere = new Regex(@"^No[A-Z_]");
        private static readonly string[] motsGeneriques = { "date", "code", "numero" };
        private static readonly Regex rxPrefixeNom = new Regex(@"^(LUE|chk|txt|dtp|dt|tb|cmb|img|Img|rdbtn|lgr|lg|ClrPcker_)");

        // Chaque cible reçoit sa ou ses colonnes : nom explicite (Tag, NomChamps), colonnes propres à son genre, table de sa liste,
        // ressemblance de son nom avec le nom ou le titre d'une colonne, puis la colonne libre suivante de son genre.
        public static void Apparier(List<Cible> cibles, List<ChampsDBase> colonnes, string champLien, string tableEnreg)
        {
            string prefixe = PrefixeTable(colonnes);
            HashSet<ChampsDBase> lies = new HashSet<ChampsDBase>();
            Func<ChampsDBase, bool> libre = c => !lies.Contains(c);
            Action<Cible, IEnumerable<ChampsDBase>> lier = (cible, champs) =>
            {
                foreach (ChampsDBase c in champs)
                {
                    cible.Champs.Add(c);
                    lies.Add(c);
                }
            };

            foreach (Cible cible in cibles.Where(c => !string.IsNullOrEmpty(c.Explicite)))
            {
                ChampsDBase c = colonnes.FirstOrDefault(x => Egal(x.NomChamps, cible.Explicite));
                if (c != null)
                    lier(cible, EstGroupe(cible.Genre) ? Groupe(colonnes, c, cible.Genre) : new List<ChampsDBase> { c });
            }

            foreach (Cible cible in cibles.Where(c => c.Champs.Count == 0 && string.IsNullOrEmpty(c.Explicite)))
            {
                ChampsDBase c = null;
                switch (cible.Genre)
                {
                    case GenreCible.UdfDate:
                        c = colonnes.FirstOrDefault(x => libre(x) && NoUdfDate(x) > 0);
                        break;
                    case GenreCible.Frequence:
                    case GenreCible.FrequenceCourriel:
                        c = colonnes.FirstOrDefault(x => libre(x) && Reste(x).EndsWith("FreqNB")
                            && (cible.Genre == GenreCible.FrequenceCourriel) == colonnes.Any(y => Egal(Reste(y), "JourSem")));
                        break;
                    case GenreCible.CodeBarre:
                        c = colonnes.FirstOrDefault(x => libre(x) && Egal(Reste(x), "Barcode"));
                        break;
                    case GenreCible.Image:
                        c = colonnes.FirstOrDefault(x => libre(x) && EstBlob(x) && !Reste(x).EndsWith("Thumbnail"));
                        break;
                    case GenreCible.Texte:
                    case GenreCible.Espace:
                        if (cible.Nom == "")
                            c = colonnes.FirstOrDefault(x => libre(x) && rxUdfSimple.IsMatch(Reste(x)));
                        break;
                }
                if (c != null)
                    lier(cible, Groupe(colonnes, c, cible.Genre));
            }

            // Liste d'une autre table : la colonne No<table> (clé étrangère) ; liste de sa propre table : le parent dans l'arbre.
            foreach (Cible cible in cibles.Where(c => c.Genre == GenreCible.LookUp && c.Champs.Count == 0 && !string.IsNullOrEmpty(c.TableLookUp)))
            {
                string table = Regex.Replace(cible.TableLookUp, "^TAM_", "", RegexOptions.IgnoreCase);
                List<ChampsDBase> candidats = colonnes.Where(x => EstEntier(x) && (libre(x) || cibles.Any(o => o.Genre == GenreCible.LookUp
                    && Egal(o.TableLookUp, cible.TableLookUp) && o.Champs.Contains(x)))).Where(x => Egal(cible.TableLookUp, tableEnreg)
                    ? Reste(x).EndsWith("NoSeqParent") : Reste(x).StartsWith("No") && Reste(x).Length > 2
                    && (Egal(Reste(x).Substring(2), table) || table.StartsWith(Reste(x).Substring(2), StringComparison.OrdinalIgnoreCase))).ToList();
                ChampsDBase c = candidats.OrderByDescending(x => Score(cible, x)).FirstOrDefault();
                if (c != null)
                    lier(cible, new[] { c });
            }

            foreach (Cible cible in cibles.Where(c => c.Champs.Count == 0 && c.Genre != GenreCible.Espace && !EstGroupe(c.Genre)))
            {
                ChampsDBase c = colonnes.Where(x => libre(x) && Compatible(cible.Genre, x)).Select(x => new { x, s = Score(cible, x) })
                    .Where(t => t.s > 0).OrderByDescending(t => t.s).Select(t => t.x).FirstOrDefault();
                if (c != null)
                    lier(cible, new[] { c });
            }

            // Sans ressemblance : la première colonne libre de son genre, de préférence celle dont le nom rappelle le conteneur.
            foreach (Cible cible in cibles.Where(c => c.Champs.Count == 0 && (c.Genre == GenreCible.Texte || c.Genre == GenreCible.Date
                || c.Genre == GenreCible.LookUp || c.Genre == GenreCible.NumeroAuto || c.Genre == GenreCible.Niveau)))
            {
                List<ChampsDBase> candidats = colonnes.Where(x => libre(x) && !Egal(x.NomChamps, champLien) && Compatible(cible.Genre, x)
                    && (cible.Genre == GenreCible.LookUp ? EstCleEtrangere(x) && Prefixe(x.NomChamps) == prefixe : AGenerer(x, champLien, prefixe))).ToList();
                List<string> motsParent = Mots(cible.NomParent);
                ChampsDBase c = candidats.FirstOrDefault(x => Mots(Reste(x)).Any(m => motsParent.Any(p => Proches(m, p)))) ?? candidats.FirstOrDefault();
                if (c != null)
                    lier(cible, new[] { c });
            }

            foreach (Cible cible in cibles.Where(c => c.Champs.Count == 0 && c.Genre == GenreCible.Espace && c.Nom != ""))
            {
                ChampsDBase c = colonnes.FirstOrDefault(x => libre(x) && AGenerer(x, champLien, prefixe) && !EstUdf(x));
                if (c != null)
                    lier(cible, new[] { c });
            }
        }

        // Les colonnes sans éditeur qui en reçoivent un : ni clé, ni image, ni clé étrangère, ni lien au parent, ni colonne
        // tenue par le programme (créé avec, détenteur, état et retard calculés, liens posés par le code, drapeau d'un déclencheur),
        // ni colonne d'une autre table.
        public static List<ChampsDBase> ChampsAGenerer(List<ChampsDBase> colonnes, IEnumerable<ChampsDBase> lies, string champLien)
        {
            string prefixe = PrefixeTable(colonnes);
            HashSet<ChampsDBase> dejaLies = new HashSet<ChampsDBase>(lies);
            return colonnes.Where(c => !dejaLies.Contains(c) && AGenerer(c, champLien, prefixe)).ToList();
        }

        public static bool AGenerer(ChampsDBase c, string champLien, string prefixe)
        {
            string reste = Reste(c);
            return !c.IsChampsNoSeq && !EstBlob(c) && !EstCleEtrangere(c) && !Egal(c.NomChamps, champLien) && Prefixe(c.NomChamps) == prefixe
                && c.IsAffichableDansGrid && !Egal(reste, "CreatedWith") && !Egal(reste, "CheckedOutTo") && !(EstEntier(c) && (reste.StartsWith("Etat") || reste.StartsWith("Lie") || reste == "EnRetard" || reste.StartsWith("DontAdd")));
        }

        private static bool Compatible(GenreCible genre, ChampsDBase c)
        {
            if (c.IsChampsNoSeq || EstBlob(c) || (EstUdf(c) && genre != GenreCible.Texte))
                return false;
            switch (genre)
            {
                case GenreCible.Texte:
                    return !EstCleEtrangere(c) && !EstUdf(c);
                case GenreCible.Date:
                    return EstDate(c);
                case GenreCible.LookUp:
                    return EstEntier(c);
                case GenreCible.NumeroAuto:
                    return EstTexte(c);
                case GenreCible.Coche:
                case GenreCible.Niveau:
                case GenreCible.Radio:
                    return EstEntier(c) && !EstCleEtrangere(c);
                default:
                    return false;
            }
        }

        // 3 : même nom ; 2 : l'un contient l'autre ; 1 : un mot du nom est dans le titre de la colonne (pas pour les cases à cocher).
        private static int Score(Cible cible, ChampsDBase c)
        {
            string radical = Radical(cible.Nom);
            if (radical == null)
                return 0;
            string reste = Reste(c);
            string resteSansNo = cible.Genre == GenreCible.LookUp ? Regex.Replace(reste, "^No(SF_)?", "") : reste;
            if (Egal(reste, radical) || Egal(resteSansNo, radical))
                return 3;
            string r = resteSansNo.ToLowerInvariant(), n = radical.ToLowerInvariant();
            if (r.Length >= 4 && n.Length >= 4 && (r.Contains(n) || n.Contains(r)))
                return 2;
            if (cible.Genre != GenreCible.Coche && cible.Genre != GenreCible.Radio
                && Mots(radical).Except(motsGeneriques).Any(m => Mots(c.TitreColonne).Any(t => Proches(m, t))))
                return 1;
            return 0;
        }

        // Les colonnes d'un éditeur à plusieurs valeurs : les trois d'un champ usager avec date, celles d'une fréquence.
        private static List<ChampsDBase> Groupe(List<ChampsDBase> colonnes, ChampsDBase c, GenreCible genre)
        {
            string reste = Reste(c);
            switch (genre)
            {
                case GenreCible.UdfDate:
                    int no = NoUdfDate(c);
                    return colonnes.Where(x => NoUdfDate(x) == no).ToList();
                case GenreCible.Frequence:
                    string baseNom = reste.Substring(0, Math.Max(0, reste.Length - "FreqNB".Length));
                    return colonnes.Where(x => new[] { "FreqNB", "FreqType", "FreqUseDate", "UseDate" }.Any(s => Egal(Reste(x), baseNom + s))).ToList();
                case GenreCible.FrequenceCourriel:
                    return colonnes.Where(x => new[] { "FreqNB", "FreqType", "JourSem", "JourMois", "Mois" }.Any(s => Egal(Reste(x), s))).ToList();
                default:
                    return new List<ChampsDBase> { c };
            }
        }

        private static bool EstGroupe(GenreCible genre)
        {
            return genre == GenreCible.UdfDate || genre == GenreCible.Frequence || genre == GenreCible.FrequenceCourriel;
        }

        public static int NoUdfDate(ChampsDBase c)
        {
            Match m = rxUdfDate.Match(Reste(c));
            return m.Success ? int.Parse(m.Groups[1].Value) : 0;
        }

        public static int NoUdfSimple(ChampsDBase c)
        {
            Match m = rxUdfSimple.Match(Reste(c));
            return m.Success ? int.Parse(m.Groups[1].Value) : 0;
        }

        public static bool EstUdf(ChampsDBase c)
        {
            return NoUdfDate(c) > 0 || NoUdfSimple(c) > 0;
        }

        public static bool EstCleEtrangere(ChampsDBase c)
        {
            return EstEntier(c) && rxCleEtrangere.IsMatch(Reste(c));
        }

        // Une colonne entière qui vaut 0 ou 1 (case à cocher) : Is..., ...Inactif..., ...Applicable, Alerte..., Dont..., Pas..., Garantie.
        public static bool EstOuiNon(ChampsDBase c)
        {
            string reste = Reste(c);
            return EstEntier(c) && (Regex.IsMatch(reste, "^(Is|Alerte|Dont|Pas)[A-Z]") || reste.Contains("Inactif") || reste.EndsWith("Applicable") || reste.Contains("Garantie"));
        }

        public static bool EstBlob(ChampsDBase c)
        {
            return Type(c).StartsWith("BLOB");
        }

        public static bool EstDate(ChampsDBase c)
        {
            return Type(c).StartsWith("DATE") || Type(c).StartsWith("TIMESTAMP");
        }

        public static bool EstEntier(ChampsDBase c)
        {
            return Type(c).StartsWith("INT") || Type(c).StartsWith("SMALLINT");
        }

        public static bool EstTexte(ChampsDBase c)
        {
            return Type(c).StartsWith("VARCHAR") || Type(c).StartsWith("CHAR");
        }

        // La longueur d'un VARCHAR(n), 0 pour un autre type.
        public static int Longueur(ChampsDBase c)
        {
            Match m = Regex.Match(Type(c), @"^VARCHAR\((\d+)\)");
            return m.Success ? int.Parse(m.Groups[1].Value) : 0;
        }

        private static string Type(ChampsDBase c)
        {
            return (c.TypeChamps ?? "").ToUpperInvariant();
        }

        // Le nom d'une colonne sans le préfixe de sa table (coNom → Nom, na_AccesCheckIN_OUT → AccesCheckIN_OUT).
        public static string Reste(ChampsDBase c)
        {
            return c.NomChamps.Substring(Prefixe(c.NomChamps).Length).TrimStart('_');
        }

        private static string Prefixe(string nom)
        {
            int i = 0;
            while (i < nom.Length && char.IsLower(nom[i]))
                i++;
            return nom.Substring(0, i);
        }

        private static string PrefixeTable(List<ChampsDBase> colonnes)
        {
            return Prefixe(colonnes.FirstOrDefault(c => c.IsChampsNoSeq)?.NomChamps ?? "");
        }

        // Le nom d'un éditeur sans son préfixe de genre (LUEPoste → Poste) ; null pour un nom de traduction (ML_0029) ou un numéro.
        private static string Radical(string nom)
        {
            if (string.IsNullOrEmpty(nom) || nom.StartsWith("ML_"))
                return null;
            string radical = rxPrefixeNom.Replace(nom, "");
            return radical == "" || radical.All(char.IsDigit) ? null : radical;
        }

        // Les mots d'un nom ou d'un titre, en minuscules et sans accents (CodeDeCouleur → code, de, couleur).
        private static List<string> Mots(string texte)
        {
            return Regex.Matches(texte ?? "", "[A-ZÀ-Ý]?[a-zà-ÿ]+|[A-ZÀ-Ý]+(?![a-zà-ÿ])|[0-9]+").Cast<Match>().Select(m => SansAccents(m.Value)).ToList();
        }

        private static string SansAccents(string texte)
        {
            return new string(texte.Normalize(NormalizationForm.FormD).Where(ch => CharUnicodeInfo.GetUnicodeCategory(ch) != UnicodeCategory.NonSpacingMark)
                .ToArray()).ToLowerInvariant();
        }

        private static bool Proches(string a, string b)
        {
            return a.Length >= 4 && b.Length >= 4 && (a.StartsWith(b) || b.StartsWith(a));
        }

        private static bool Egal(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
