// Stand-in for the library's ReportsMethods: the report screen's combos (sort, order, groups, kept per report in the
// reportslayout folder), the generation of an AfficheRapport into the preview, and printing.
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace ZalteLinCommon
{
    public static class ReportsMethods
    {
        // Élément des listes déroulantes : le texte affiché et la valeur (ChampsDBase, XRColumnSortOrder ou null pour « aucun »).
        private sealed class Choix
        {
            public string Texte { get; set; }
            public object Valeur { get; set; }
        }

        public static void InitViewRapport(ComboBoxEdit cmbOrdreChampTri1, ComboBoxEdit cmbOrdreChampTri2, Button btnSelColonnes, LayoutGroup laygrPeriode)
        {
            foreach (ComboBoxEdit cmb in new[] { cmbOrdreChampTri1, cmbOrdreChampTri2 })
                Remplir(cmb, new[] { new Choix { Texte = "Croissant", Valeur = XRColumnSortOrder.Ascending }, new Choix { Texte = "Décroissant", Valeur = XRColumnSortOrder.Descending } });
            btnSelColonnes.ToolTip = "Choisir les colonnes affichées dans le rapport";
            laygrPeriode.Visibility = Visibility.Hidden;
        }

        // Colonnes de tri offertes : celles du rapport ; par défaut ChampTriDetail1 puis aucune, ou le dernier choix gardé pour ce rapport.
        public static void UpdateCmbBoxChampsTri(AfficheRapport affRapport, ComboBoxEdit cmbChampTri1, ComboBoxEdit cmbChampTri2, string nomAffRap)
        {
            affRapport.ChargerParametres(nomAffRap);
            List<ChampsDBase> colonnes = affRapport.ColonnesChoisissables();
            RemplirChamps(cmbChampTri1, colonnes, AfficheRapport.LireParametre(nomAffRap, "Tri1") ?? affRapport.Champ(affRapport.ChampTriDetail1)?.NomColonne);
            RemplirChamps(cmbChampTri2, colonnes, AfficheRapport.LireParametre(nomAffRap, "Tri2"));
        }

        public static void UpdateCmbBoxChampsTriOrdre(AfficheRapport affRapport, ComboBoxEdit cmbOrdreChampTri1, ComboBoxEdit cmbOrdreChampTri2, string nomAffRap)
        {
            Selectionner(cmbOrdreChampTri1, AfficheRapport.LireParametre(nomAffRap, "OrdreTri1") ?? affRapport.ChampTriDetailOrder1.ToString());
            Selectionner(cmbOrdreChampTri2, AfficheRapport.LireParametre(nomAffRap, "OrdreTri2") ?? XRColumnSortOrder.Ascending.ToString());
        }

        // Champs de groupe offerts : GroupField1, GroupField2 et les colonnes du rapport ; par défaut sGroupFieldParDefaut1 et 2.
        public static void UpdateCmbBoxChampsGroupe(AfficheRapport affRapport, ComboBoxEdit cmbChampGroupe1, ComboBoxEdit cmbChampGroupe2, string nomAffRap)
        {
            List<ChampsDBase> champs = new[] { affRapport.GroupField1, affRapport.GroupField2 }.Where(c => c != null)
                .Concat(affRapport.ColonnesChoisissables()).GroupBy(c => c.NomColonne.ToUpperInvariant()).Select(g => g.First()).ToList();
            RemplirChamps(cmbChampGroupe1, champs, AfficheRapport.LireParametre(nomAffRap, "Groupe1") ?? affRapport.sGroupFieldParDefaut1);
            RemplirChamps(cmbChampGroupe2, champs, AfficheRapport.LireParametre(nomAffRap, "Groupe2") ?? affRapport.sGroupFieldParDefaut2);
        }

        // Produit le rapport selon les choix de l'écran et le met dans l'aperçu ; retourne son système d'impression. Les listes,
        // la période et l'aperçu peuvent être null (impression depuis une grille) : le rapport garde alors ses valeurs par défaut.
        public static PrintingSystemBase GenererRappStandard(AfficheRapport affRapport, PrintingSystemBase printingSystemEnCours, DocumentPreview documentPreview,
            string nomAffRap, SelectionPeriode selPer, ComboBoxEdit cmbOrdreChampTri1, ComboBoxEdit cmbOrdreChampTri2, ComboBoxEdit cmbChampTri1,
            ComboBoxEdit cmbChampTri2, ComboBoxEdit cmbChampGroupe1, ComboBoxEdit cmbChampGroupe2, ComboBoxEdit cmbListeChampsDate)
        {
            if (affRapport == null) return printingSystemEnCours;
            if (affRapport.NiveauAccesGrille < 1)
            {
                DXMessageBox.Show("Votre niveau d'accès ne permet pas d'afficher ce rapport.", Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                return printingSystemEnCours;
            }
            string nom = string.IsNullOrEmpty(nomAffRap) ? affRapport.NomParametres : nomAffRap;
            affRapport.ChargerParametres(nom);

            if (selPer != null)
            {
                affRapport.DateDebut = selPer.DateDebut;
                affRapport.DateFin = selPer.DateFin;
            }
            ChampsDBase champDate = cmbListeChampsDate?.SelectedItem as ChampsDBase;
            affRapport.champDateChoisi = champDate != null && affRapport.ListeChampsDate.Contains(champDate) ? champDate : null;

            if (cmbChampTri1 != null)
            {
                affRapport.trisChoisis = new[] { (cmbChampTri1, cmbOrdreChampTri1), (cmbChampTri2, cmbOrdreChampTri2) }
                    .Where(t => Valeur(t.Item1) is ChampsDBase).Select(t => ((ChampsDBase)Valeur(t.Item1), Valeur(t.Item2) as XRColumnSortOrder? ?? XRColumnSortOrder.Ascending)).ToList();
                AfficheRapport.EcrireParametre(nom, "Tri1", (Valeur(cmbChampTri1) as ChampsDBase)?.NomColonne ?? "");
                AfficheRapport.EcrireParametre(nom, "Tri2", (Valeur(cmbChampTri2) as ChampsDBase)?.NomColonne ?? "");
                AfficheRapport.EcrireParametre(nom, "OrdreTri1", (Valeur(cmbOrdreChampTri1) ?? XRColumnSortOrder.Ascending).ToString());
                AfficheRapport.EcrireParametre(nom, "OrdreTri2", (Valeur(cmbOrdreChampTri2) ?? XRColumnSortOrder.Ascending).ToString());
            }
            if (cmbChampGroupe1 != null && affRapport.ListGroupFields.Count == 0)
            {
                affRapport.groupesChoisis = new[] { cmbChampGroupe1, cmbChampGroupe2 }.Select(Valeur).OfType<ChampsDBase>()
                    .Select(c => new List<ChampsDBase> { c }).ToList();
                AfficheRapport.EcrireParametre(nom, "Groupe1", (Valeur(cmbChampGroupe1) as ChampsDBase)?.NomColonne ?? "");
                AfficheRapport.EcrireParametre(nom, "Groupe2", (Valeur(cmbChampGroupe2) as ChampsDBase)?.NomColonne ?? "");
            }

            XtraReport rapport = affRapport.CreerRapport();
            if (documentPreview != null) documentPreview.Model = new XtraReportPreviewModel(rapport);
            rapport.CreateDocument();
            return rapport.PrintingSystem;
        }

        // Imprime le document : avec la fenêtre d'impression, ou directement à l'imprimante par défaut.
        public static void PrintFromPrintSystem(PrintingSystemBase printingSystem, bool bAvecDialogue)
        {
            if (printingSystem == null) return;
            using (PrintTool outil = new PrintTool(printingSystem))
            {
                if (bAvecDialogue) outil.PrintDialog();
                else outil.Print();
            }
        }

        private static void Remplir(ComboBoxEdit cmb, IEnumerable<Choix> choix)
        {
            cmb.Items.Clear();
            cmb.DisplayMember = "Texte";
            foreach (Choix c in choix) cmb.Items.Add(c);
        }

        // Remplit la liste avec « (aucun) » puis les champs, et choisit le champ de ce NomColonne (ou NomChamps), sinon « (aucun) ».
        private static void RemplirChamps(ComboBoxEdit cmb, List<ChampsDBase> champs, string nomChoisi)
        {
            Remplir(cmb, new[] { new Choix { Texte = "(aucun)" } }.Concat(champs.Select(c => new Choix { Texte = c.TitreColonne ?? c.NomColonne, Valeur = c })));
            cmb.SelectedItem = cmb.Items.Cast<Choix>().FirstOrDefault(c => c.Valeur is ChampsDBase champ && !string.IsNullOrEmpty(nomChoisi)
                && (string.Equals(champ.NomColonne, nomChoisi, System.StringComparison.OrdinalIgnoreCase) || string.Equals(champ.NomChamps, nomChoisi, System.StringComparison.OrdinalIgnoreCase)))
                ?? cmb.Items[0];
        }

        private static void Selectionner(ComboBoxEdit cmb, string valeur)
        {
            cmb.SelectedItem = cmb.Items.Cast<Choix>().FirstOrDefault(c => string.Equals(c.Valeur?.ToString(), valeur)) ?? cmb.Items.FirstOrDefault();
        }

        private static object Valeur(ComboBoxEdit cmb)
        {
            return (cmb?.SelectedItem as Choix)?.Valeur;
        }
    }
}
