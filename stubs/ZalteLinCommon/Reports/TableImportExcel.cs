// Stand-in for the library's TableImportExcel, base of the TIE_* import definitions: writes the Excel template of the listed
// columns and imports a filled sheet into the table, one row at a time, through ClosedXML.
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using ClosedXML.Excel;
using DevExpress.Xpf.Core;
using Microsoft.Win32;

namespace ZalteLinCommon
{
    public class TableImportExcel
    {
        private const string FiltreExcel = "Classeur Excel (*.xlsx)|*.xlsx";
        private const int DerniereLigneModele = 1000;

        private Type typeObjet;
        private string nomTable;
        private string champNoSeq;
        private string titre;
        private List<string> champsDebutValeur;

        public TableImportExcel()
        {
        }

        // Les colonnes offertes à l'importation (titres, valeurs possibles, requête de recherche, colonnes requises).
        public List<ChampsDBase> listCD { get; set; }

        // typeObjet : la classe de rangée (EnregDBase) qui ajoute chaque rangée à nomTable ; champsDebutValeur : les colonnes dont
        // la cellule peut ne donner que le début d'une des valeurs possibles.
        public void AddTableImportExcel(Type typeObjet, List<ChampsDBase> listCD, string nomTable, string champNoSeq, string titre, List<string> champsDebutValeur = null)
        {
            this.typeObjet = typeObjet;
            this.listCD = listCD;
            this.nomTable = nomTable;
            this.champNoSeq = champNoSeq;
            this.titre = titre;
            this.champsDebutValeur = champsDebutValeur ?? new List<string>();
        }

        // Point d'entrée du bouton d'importation d'une grille : créer le modèle à remplir, ou importer un fichier rempli.
        // Retourne vrai si des rangées ont été ajoutées (la grille est alors à rafraîchir).
        public bool ImporterDepuisExcel()
        {
            MessageBoxResult choix = DXMessageBox.Show("Oui : créer le modèle Excel à remplir.\nNon : importer un fichier Excel rempli.",
                titre, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
            if (choix == MessageBoxResult.Yes)
            {
                SaveFileDialog enregistrer = new SaveFileDialog { Filter = FiltreExcel, FileName = NomFeuille() + ".xlsx" };
                if (enregistrer.ShowDialog() != true) return false;
                CreerModele(enregistrer.FileName);
                DXMessageBox.Show("Le modèle a été créé : " + enregistrer.FileName, titre, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            if (choix != MessageBoxResult.No) return false;

            OpenFileDialog ouvrir = new OpenFileDialog { Filter = FiltreExcel };
            if (ouvrir.ShowDialog() != true) return false;
            List<string> erreurs = new List<string>();
            int nbreAjoutees = Importer(ouvrir.FileName, erreurs);
            if (erreurs.Count > 0)
            {
                DXMessageBox.Show("Aucune rangée n'a été importée :\n" + string.Join("\n", erreurs.Take(20)) + (erreurs.Count > 20 ? "\n..." : ""),
                    titre, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            DXMessageBox.Show(nbreAjoutees + " rangée(s) ajoutée(s).", titre, MessageBoxButton.OK, MessageBoxImage.Information);
            return nbreAjoutees > 0;
        }

        // Une feuille : la ligne 1 porte les titres (« * » : requis) ; une colonne à valeurs possibles a sa liste déroulante,
        // tirée de la feuille cachée « Listes ».
        internal void CreerModele(string chemin)
        {
            List<ChampsDBase> colonnes = Colonnes();
            using (XLWorkbook classeur = new XLWorkbook())
            {
                IXLWorksheet feuille = classeur.Worksheets.Add(NomFeuille());
                IXLWorksheet listes = null;
                for (int i = 1; i <= colonnes.Count; i++)
                {
                    ChampsDBase c = colonnes[i - 1];
                    IXLCell entete = feuille.Cell(1, i);
                    entete.SetValue(Titre(c) + (c.ImportExcelChampsRequis ? " *" : ""));
                    entete.Style.Font.Bold = true;
                    feuille.Column(i).Width = Math.Max(12, entete.GetString().Length + 2);
                    string type = (c.TypeChamps ?? "").ToUpperInvariant();
                    if (type.StartsWith("DATE") || type.StartsWith("TIMESTAMP")) feuille.Range(2, i, DerniereLigneModele, i).Style.DateFormat.Format = "yyyy-mm-dd";
                    if (c.ImportExcelListValeurPossible == null || c.ImportExcelListValeurPossible.Count == 0) continue;
                    listes = listes ?? classeur.Worksheets.Add("Listes");
                    for (int j = 0; j < c.ImportExcelListValeurPossible.Count; j++)
                    {
                        IXLCell valeur = listes.Cell(j + 1, i);
                        valeur.SetValue(c.ImportExcelListValeurPossible[j] ?? "");
                        valeur.DataType = XLDataType.Text;
                    }
                    feuille.Range(2, i, DerniereLigneModele, i).SetDataValidation().List(listes.Range(1, i, c.ImportExcelListValeurPossible.Count, i));
                }
                feuille.SheetView.FreezeRows(1);
                listes?.Hide();
                classeur.SaveAs(chemin);
            }
        }

        // Lit la première feuille (colonnes reconnues par leur titre) et ajoute une rangée par ligne non vide ; si une ligne est en
        // erreur (colonne requise vide, valeur introuvable ou illisible), rien n'est ajouté et les erreurs sont retournées.
        internal int Importer(string chemin, List<string> erreurs)
        {
            List<EnregDBase> rangees = new List<EnregDBase>();
            using (XLWorkbook classeur = new XLWorkbook(chemin))
            {
                IXLWorksheet feuille = classeur.Worksheet(1);
                Dictionary<ChampsDBase, int> positions = new Dictionary<ChampsDBase, int>();
                foreach (IXLCell entete in feuille.Row(1).CellsUsed())
                {
                    string texte = entete.GetString().Trim().TrimEnd('*').Trim();
                    ChampsDBase c = Colonnes().FirstOrDefault(x => new[] { Titre(x), x.TitreColonne, x.NomChamps }.Contains(texte, StringComparer.OrdinalIgnoreCase));
                    if (c != null && !positions.ContainsKey(c)) positions[c] = entete.Address.ColumnNumber;
                }
                if (positions.Count == 0) erreurs.Add("Aucune colonne de la première feuille n'est reconnue.");
                foreach (ChampsDBase c in Colonnes().Where(c => c.ImportExcelChampsRequis && !positions.ContainsKey(c)))
                    erreurs.Add("La colonne « " + Titre(c) + " » est requise et absente du fichier.");

                int derniere = feuille.LastRowUsed()?.RowNumber() ?? 1;
                for (int ligne = 2; ligne <= derniere; ligne++)
                {
                    if (positions.Values.All(col => feuille.Cell(ligne, col).GetString().Trim() == "")) continue;
                    EnregDBase rangee = (EnregDBase)Activator.CreateInstance(typeObjet);
                    foreach (ChampsDBase c in Colonnes())
                    {
                        string erreur = Affecter(rangee, c, positions.TryGetValue(c, out int col) ? feuille.Cell(ligne, col) : null);
                        if (erreur != null) erreurs.Add("Ligne " + ligne + " : " + erreur);
                    }
                    rangees.Add(rangee);
                }
            }
            if (erreurs.Count > 0) return 0;
            foreach (EnregDBase rangee in rangees) rangee.AddEnreg();
            return rangees.Count;
        }

        // Donne à la propriété de la colonne la valeur de la cellule : le résultat de la requête de recherche (la cellule remplace
        // 'XXX', en paramètre) ou la valeur lue selon le type de la propriété. Retourne le texte de l'erreur, ou null.
        private string Affecter(EnregDBase rangee, ChampsDBase c, IXLCell cellule)
        {
            string texte = cellule?.GetString().Trim() ?? "";
            if (texte == "") return c.ImportExcelChampsRequis ? "la colonne « " + Titre(c) + " » est requise." : null;
            PropertyInfo propriete = typeObjet.GetProperty(c.NomChamps, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (propriete == null) return "la colonne « " + Titre(c) + " » n'existe pas dans " + nomTable + ".";
            Type type = Nullable.GetUnderlyingType(propriete.PropertyType) ?? propriete.PropertyType;
            object valeur = texte;
            if (!string.IsNullOrEmpty(c.ImportExcelRequetePourChampsSpeciaux))
            {
                if (champsDebutValeur.Contains(c.NomChamps, StringComparer.OrdinalIgnoreCase))
                    texte = c.ImportExcelListValeurPossible?.FirstOrDefault(v => v != null && v.StartsWith(texte, StringComparison.OrdinalIgnoreCase)) ?? texte;
                valeur = ManipulationsDBase.GetUneRowUneColumn(c.ImportExcelRequetePourChampsSpeciaux.Replace("'XXX'", "?"),
                    new List<OleDbParameter> { ManipulationsDBase.Parametre(texte) });
                if (valeur == null) return "« " + texte + " » est introuvable pour la colonne « " + Titre(c) + " ».";
            }
            else if (type == typeof(DateTime))
            {
                if (cellule.DataType == XLDataType.DateTime) valeur = cellule.GetDateTime();
                else if (DateTime.TryParse(texte, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime date)) valeur = date;
                else return "« " + texte + " » n'est pas une date (colonne « " + Titre(c) + " »).";
            }
            else if (type != typeof(string))
            {
                if (cellule.DataType == XLDataType.Number) valeur = cellule.GetDouble();
                else if (double.TryParse(texte, NumberStyles.Any, CultureInfo.CurrentCulture, out double nombre)
                    || double.TryParse(texte, NumberStyles.Any, CultureInfo.InvariantCulture, out nombre)) valeur = nombre;
                else return "« " + texte + " » n'est pas un nombre (colonne « " + Titre(c) + " »).";
            }
            propriete.SetValue(rangee, ManipulationsDBase.Convertir(valeur, propriete.PropertyType));
            return null;
        }

        // Les colonnes importables : celles de listCD, sans la clé de la table.
        private List<ChampsDBase> Colonnes()
        {
            return listCD.Where(c => !c.IsChampsNoSeq && !string.Equals(c.NomChamps, champNoSeq, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        private static string Titre(ChampsDBase c)
        {
            return c.ImportExcelTitreColonneAlternatif ?? c.TitreColonne ?? c.NomChamps;
        }

        // Nom de feuille Excel : 31 caractères au plus, sans : \ / ? * [ ].
        private string NomFeuille()
        {
            string nom = new string((titre ?? nomTable).Where(ch => ":\\/?*[]".IndexOf(ch) < 0).ToArray()).Trim();
            return nom.Length > 31 ? nom.Substring(0, 31) : (nom == "" ? nomTable : nom);
        }
    }
}
