// Stand-in for the library's MethodesExtension, the part on texts and on lists of ChampsDBase (LCD, LCD_Detail, FieldsList, ...).
// Each Set...OnCD sets one member of the list's columns whose NomColonne (or NomChamps) is the given name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ZalteLinCommon
{
    public static partial class MethodesExtension
    {
        // Double les apostrophes d'un texte mis entre apostrophes dans du SQL.
        public static string CheckApos(this string texte)
        {
            return texte?.Replace("'", "''");
        }

        public static bool IsNumeric(this string texte)
        {
            return double.TryParse(texte, NumberStyles.Any, CultureInfo.InvariantCulture, out _);
        }

        // La colonne de ce NomChamps (sinon de ce NomColonne), null s'il n'y en a pas.
        public static ChampsDBase GetChampsDBaseFromNomChamps(this List<ChampsDBase> liste, string nomChamps)
        {
            return liste.FirstOrDefault(c => string.Equals(c.NomChamps, nomChamps, StringComparison.OrdinalIgnoreCase))
                ?? liste.FirstOrDefault(c => string.Equals(c.NomColonne, nomChamps, StringComparison.OrdinalIgnoreCase));
        }

        public static string GetNomChampsNoSeq(this List<ChampsDBase> liste)
        {
            return liste.FirstOrDefault(c => c.IsChampsNoSeq)?.NomChamps;
        }

        public static void SetAjouterSumDansGroupFooterOnCD(this List<ChampsDBase> liste, string nomColonne, bool bAjouter)
        {
            Appliquer(liste, nomColonne, c => c.AjouterSumDansGroupFooter = bAjouter);
        }

        public static void SetAjouterSumDansReportFooterOnCD(this List<ChampsDBase> liste, string nomColonne, bool bAjouter)
        {
            Appliquer(liste, nomColonne, c => c.AjouterSumDansReportFooter = bAjouter);
        }

        public static void SetGroupFieldIsHiddenDansRapport(this List<ChampsDBase> liste, string nomColonne, bool bCache)
        {
            Appliquer(liste, nomColonne, c => c.GroupFieldIsHiddenDansRapport = bCache);
        }

        public static void SetIsEditAllMenuEnableOnCD(this List<ChampsDBase> liste, string nomColonne, int position = 0)
        {
            Appliquer(liste, nomColonne, c => { c.IsEditAllMenuEnable = true; c.PositionEditAllMenu = position; });
        }

        // Colonne liée à une autre table : la liste de choix vient de table (clé champNoSeq, texte champAffiche) et la valeur
        // choisie va dans champLien de la table principale.
        public static void SetIsEditAllMenuEnableOnCD(this List<ChampsDBase> liste, string nomColonne, string table, string champNoSeq, string champAffiche, string champLien, int position = 0)
        {
            Appliquer(liste, nomColonne, c =>
            {
                c.IsEditAllMenuEnable = true;
                c.TableEditAll = table;
                c.ChampsNoSeqEditAll = champNoSeq;
                c.ChampsAfficheEditAll = champAffiche;
                c.ChampsLienEditAll = champLien;
                c.PositionEditAllMenu = position;
            });
        }

        public static void SetIsHiddenDansRapport(this List<ChampsDBase> liste, string nomColonne, bool bCache = true)
        {
            Appliquer(liste, nomColonne, c => c.IsHiddenDansRapport = bCache);
        }

        public static void SetJamaisVisibleDansRapport(this List<ChampsDBase> liste, string nomColonne, bool bJamaisVisible)
        {
            Appliquer(liste, nomColonne, c => c.RapportsJamaisVisibleDansRapport = bJamaisVisible);
        }

        public static void SetLargColOnCD(this List<ChampsDBase> liste, string nomColonne, int largeur)
        {
            Appliquer(liste, nomColonne, c => c.LargColonneRapport = largeur);
        }

        public static void SetTitreColonneOnCD(this List<ChampsDBase> liste, string nomColonne, string titre)
        {
            Appliquer(liste, nomColonne, c => c.TitreColonne = titre);
        }

        public static void SetTitreEditAllMenuOnCD(this List<ChampsDBase> liste, string nomColonne, string titre)
        {
            Appliquer(liste, nomColonne, c => c.TitreEditAllMenu = titre);
        }

        public static void SetValeurParDefautAjoutOnCD(this List<ChampsDBase> liste, string nomColonne, object valeur)
        {
            Appliquer(liste, nomColonne, c => c.ValeurParDefautAjout = valeur);
        }

        private static void Appliquer(List<ChampsDBase> liste, string nomColonne, Action<ChampsDBase> action)
        {
            foreach (ChampsDBase c in liste.Where(c => string.Equals(c.NomColonne, nomColonne, StringComparison.OrdinalIgnoreCase)
                || string.Equals(c.NomChamps, nomColonne, StringComparison.OrdinalIgnoreCase)))
            {
                action(c);
            }
        }
    }
}
