// Stand-in for the library's Utility class, window side: EditRec (opens the add/modify window of a row), the renaming and the
// labels of the user-defined fields (kept in ReglesCompil), the uniqueness check of a typed value and the small progress window.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DxLayoutGroup = DevExpress.Xpf.LayoutControl.LayoutGroup;
using DxLayoutItem = DevExpress.Xpf.LayoutControl.LayoutItem;

namespace ZalteLinCommon
{
    public static partial class Utility
    {
        // La petite fenêtre de ShowProgressBar ; l'appelant la ferme quand son travail est fini.
        public static Window wpb;

        // Ouvre la fenêtre d'ajout (iNoSeq 0 ou moins) ou de modification de la rangée iNoSeq (classe typeObj) ; après un
        // enregistrement, gridCont est relu. Une fenêtre déjà montrée est remplacée par une nouvelle du même type.
        public static void EditRec(IDxwAjMod fenetre, TableView gridCont, string sChampFocus, Type typeObj, int iNoSeq, bool isReadOnly)
        {
            OuvrirFenetre(fenetre, gridCont, sChampFocus, typeObj, iNoSeq, isReadOnly, AffDataTableDe(gridCont));
        }

        public static void EditRec(GridControlAddEditDelVSComm gcAED, string sChampFocus, Type typeObj, int iNoSeq)
        {
            OuvrirFenetre(gcAED.AffDataTable?.IDxwFenetreAjMod, gcAED.View_gridCont, sChampFocus, typeObj, iNoSeq, false, gcAED.AffDataTable);
        }

        public static void EditRec(AfficheDataTable affDataTable, string sChampFocus, int iNoSeq)
        {
            OuvrirFenetre(affDataTable.IDxwFenetreAjMod, null, sChampFocus, affDataTable.TypeObjet, iNoSeq, false, affDataTable);
        }

        private static void OuvrirFenetre(IDxwAjMod fenetre, TableView gridCont, string sChampFocus, Type typeObj, int iNoSeq, bool isReadOnly, AfficheDataTable adt)
        {
            if (!(fenetre is BaseAjMod f) || typeObj == null)
                return;
            if (f.DejaOuverte)
                f = (BaseAjMod)Activator.CreateInstance(f.GetType());
            f.ProvenanceAppel = fenetre.ProvenanceAppel;
            f.DejaOuverte = true;

            bool bAjout = iNoSeq <= 0;
            EnregDBase enreg = (EnregDBase)(bAjout ? Activator.CreateInstance(typeObj) : Activator.CreateInstance(typeObj, iNoSeq));
            if (!bAjout && enreg.NoSeq != iNoSeq)
            {
                DXMessageBox.Show("Cet enregistrement n'existe plus.", AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            f.EtatModifFenetre = bAjout ? etatModif.Ajout : etatModif.Modif;
            f.RecEnCours = enreg;
            f.TableViewParent = gridCont;
            f.AffDataTableAppel = adt;
            f.ChampFocus = sChampFocus;
            f.LectureSeule = isReadOnly;
            f.ChampLienParent = adt?.sChampsLienNoSeqParent;
            f.NoSeqParent = ((GrilleVSComm)adt?.gcAED_Parent ?? adt?.tvAED_Parent)?.NoSeqEnCours ?? 0;
            if (f.NoSeqParent == 0)
                f.NoSeqParent = adt?.noSeqParent ?? 0;

            // Un ajout reçoit les valeurs par défaut de la grille d'appel et le numéro de la rangée parente.
            if (bAjout && adt != null)
            {
                foreach (ChampsDBase champ in adt.LCD.Where(c => c.ValeurParDefautAjout != null))
                {
                    ChampsDBase colonne = enreg.FieldsList.GetChampsDBaseFromNomChamps(champ.NomChamps);
                    if (colonne == null)
                        continue;
                    colonne.ValeurParDefautAjout = champ.ValeurParDefautAjout;
                    BaseAjMod.DonnerValeur(enreg, colonne.NomChamps, champ.ValeurParDefautAjout);
                }
                if (!string.IsNullOrEmpty(f.ChampLienParent) && f.NoSeqParent > 0)
                    BaseAjMod.DonnerValeur(enreg, f.ChampLienParent, f.NoSeqParent);
            }

            Window active = Application.Current?.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive && w != f);
            if (active != null)
                f.Owner = active;
            f.EnDialogue = true;
            f.ShowDialog();
        }

        // La définition de grille (AfficheDataTable) de la grille de la bibliothèque qui contient la vue.
        private static AfficheDataTable AffDataTableDe(TableView vue)
        {
            DependencyObject element = vue?.DataControl;
            while (element != null && !(element is GrilleVSComm))
                element = LogicalTreeHelper.GetParent(element);
            return (element as GrilleVSComm)?.AffDataTable;
        }

        // Renomme un champ défini par l'usager (LayoutItem d'un champ simple, LayoutGroup d'un champ avec date) : le nouveau nom
        // est gardé dans ReglesCompil (et DBaseRENTAREL), mis sur le libellé et sur le titre de ses colonnes dans lcd et la fenêtre.
        public static void EditNomChampsLabelUDF(object sender, List<ChampsDBase> lcd = null, IDxwAjMod fenetre = null)
        {
            List<ChampsDBase> colonnes = ColonnesUDF(sender, lcd, fenetre as BaseAjMod);
            if (colonnes.Count == 0)
                return;
            string actuel = Convert.ToString((sender as DxLayoutItem)?.Label ?? (sender as DxLayoutGroup)?.Header) ?? "";
            dxwInputBox saisie = new dxwInputBox { TextLabel = Traduction.sChampDefiniParUsager + " :", ValeurTxtInitiale = actuel, ShowTitle = true };
            if (saisie.ShowDialog() != true || string.IsNullOrWhiteSpace(saisie.ValeurFinale) || saisie.ValeurFinale == actuel)
                return;
            string libelle = saisie.ValeurFinale.Trim();
            string colonneRC = ColonneLabelUDF(colonnes[0]);
            ManipulationsDBase.AddFieldToDBase("ReglesCompil", colonneRC, "VARCHAR(100)", null, true);
            ManipulationsDBase.UpdateRowDBase("ReglesCompil", new[] { colonneRC }, new object[] { libelle }, "");
            typeof(DBaseRENTAREL).GetField(colonneRC, BindingFlags.Public | BindingFlags.Static)?.SetValue(null, libelle);

            if (sender is DxLayoutItem item)
                item.Label = libelle;
            else if (sender is DxLayoutGroup groupe)
                groupe.Header = libelle;
            foreach (List<ChampsDBase> liste in new[] { lcd, (fenetre as BaseAjMod)?.LCD }.Where(l => l != null))
                foreach (ChampsDBase c in liste.Where(c => colonnes.Any(x => string.Equals(x.NomChamps, c.NomChamps, StringComparison.OrdinalIgnoreCase))))
                    c.TitreColonne = TitreUDF(c, libelle);
        }

        // Les colonnes du champ usager cliqué : celles de son éditeur dans la fenêtre, sinon, d'après sa place parmi ses pareils
        // (n-ième LayoutItem, LayoutGroup lgUDFGRn), celles de lcd ou de la première grille de l'écran qui en a.
        private static List<ChampsDBase> ColonnesUDF(object sender, List<ChampsDBase> lcd, BaseAjMod fenetre)
        {
            if (!(sender is FrameworkElement element))
                return new List<ChampsDBase>();
            List<ChampsDBase> lies = fenetre?.ColonnesDe(element);
            if (lies != null && lies.Any(AppariementChamps.EstUdf))
                return lies.Where(AppariementChamps.EstUdf).ToList();
            bool bSimple = element is DxLayoutItem;
            int no;
            if (!bSimple && element.Name.StartsWith("lgUDFGR") && int.TryParse(element.Name.Substring(7), out int noNom))
                no = noNom;
            else if (element.Parent is Panel parent)
                no = parent.Children.OfType<FrameworkElement>().Where(c => c.GetType() == element.GetType()).ToList().IndexOf(element) + 1;
            else
                return new List<ChampsDBase>();
            lcd = lcd ?? fenetre?.LCD ?? ListeDeLEcran(element);
            return (lcd ?? new List<ChampsDBase>()).Where(c => bSimple ? AppariementChamps.NoUdfSimple(c) == no : AppariementChamps.NoUdfDate(c) == no).ToList();
        }

        // Les colonnes de la première grille de l'écran (page ou fenêtre) qui a des champs usager.
        private static List<ChampsDBase> ListeDeLEcran(FrameworkElement element)
        {
            DependencyObject racine = element;
            while (LogicalTreeHelper.GetParent(racine) != null && !(racine is UserControl && !(racine is ChampVSComm)) && !(racine is Window))
                racine = LogicalTreeHelper.GetParent(racine);
            return Descendants(racine).OfType<GridControlAddEditDelVSComm>().Select(g => g.AffDataTable?.LCD)
                .FirstOrDefault(l => l != null && l.Any(AppariementChamps.EstUdf));
        }

        internal static IEnumerable<DependencyObject> Descendants(DependencyObject parent)
        {
            foreach (DependencyObject enfant in LogicalTreeHelper.GetChildren(parent).OfType<DependencyObject>())
            {
                yield return enfant;
                foreach (DependencyObject d in Descendants(enfant))
                    yield return d;
            }
        }

        // La colonne de ReglesCompil (et le champ de DBaseRENTAREL) d'un libellé : rcLabelUDF<n>_<suffixe> pour un champ avec
        // date, rcLabelUDFSimple<n>_<suffixe> pour un champ simple ; suffixe : le préfixe des colonnes, précédé de TAM_ pour
        // une table TAM_ (Conducteurs → CO, TAM_Assets → TAM_ASS, BonsReception → BR).
        private static string ColonneLabelUDF(ChampsDBase colonne)
        {
            string prefixe = colonne.NomChamps.Substring(0, colonne.NomChamps.Length - AppariementChamps.Reste(colonne).Length).TrimEnd('_');
            string suffixe = ((colonne.NomTable ?? "").StartsWith("TAM_") ? "TAM_" : "") + prefixe.ToUpperInvariant();
            int noSimple = AppariementChamps.NoUdfSimple(colonne);
            return noSimple > 0 ? "rcLabelUDFSimple" + noSimple + "_" + suffixe : "rcLabelUDF" + AppariementChamps.NoUdfDate(colonne) + "_" + suffixe;
        }

        // Le titre d'une colonne de champ usager pour un libellé : le libellé, suivi de la partie pour un champ avec date.
        private static string TitreUDF(ChampsDBase colonne, string libelle)
        {
            if (AppariementChamps.NoUdfSimple(colonne) > 0)
                return libelle;
            string nom = colonne.NomChamps;
            return libelle + " : " + (nom.EndsWith("_Ref", StringComparison.OrdinalIgnoreCase) ? Traduction.sReference
                : nom.EndsWith("_Note", StringComparison.OrdinalIgnoreCase) ? Traduction.sNote : Traduction.sExpiration);
        }

        // Met sur les colonnes usager de la liste les libellés gardés (DBaseRENTAREL, sinon ReglesCompil).
        internal static void AppliquerLabelsUDF(List<ChampsDBase> colonnes)
        {
            List<ChampsDBase> udf = colonnes.Where(AppariementChamps.EstUdf).ToList();
            if (udf.Count == 0)
                return;
            DataTable rc = ManipulationsDBase.GetDataTable("SELECT FIRST 1 * FROM ReglesCompil");
            foreach (ChampsDBase c in udf)
            {
                string nomRC = ColonneLabelUDF(c);
                string libelle = typeof(DBaseRENTAREL).GetField(nomRC, BindingFlags.Public | BindingFlags.Static)?.GetValue(null) as string;
                if (string.IsNullOrEmpty(libelle) && rc.Rows.Count > 0 && rc.Columns.Contains(nomRC))
                    libelle = Convert.ToString(rc.Rows[0][nomRC]);
                if (!string.IsNullOrWhiteSpace(libelle))
                    c.TitreColonne = TitreUDF(c, libelle);
            }
        }

        // Validate d'un TextEdit : la valeur de champ est requise (sauf bAccepteVide) et unique dans la table, l'enregistrement
        // en cours (en modification) mis à part. Un refus est montré sur l'éditeur et empêche l'enregistrement de la fenêtre.
        public static void ValidateText(object sender, ValidationEventArgs e, object recEnCours, etatModif etat, string table, string champNoSeq,
            string champ, string sNomEnreg, string sNomChamp, bool bAccepteVide)
        {
            string valeur = Convert.ToString(e.Value)?.Trim() ?? "";
            string erreur = null;
            if (valeur == "")
            {
                if (!bAccepteVide)
                    erreur = string.Format("{0} : {1}.", sNomChamp, Traduction.sRequis);
            }
            else
            {
                int noSeq = etat == etatModif.Modif ? ((recEnCours as EnregDBase)?.NoSeq ?? 0) : 0;
                int nombre = Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("SELECT COUNT(*) FROM " + table + " WHERE UPPER(" + champ + ") = UPPER(?) AND " + champNoSeq + " <> ?",
                    new List<OleDbParameter> { new OleDbParameter { Value = valeur }, new OleDbParameter { Value = noSeq } }));
                if (nombre > 0)
                    erreur = string.Format("{0} « {1} » existe déjà pour un(e) autre {2}.", sNomChamp, valeur, sNomEnreg.ToLower());
            }
            e.IsValid = erreur == null;
            e.ErrorContent = erreur;
            if (sender is DependencyObject d && Window.GetWindow(d) is BaseAjMod fenetre)
            {
                if (erreur == null)
                    fenetre.EditeursInvalides.Remove(sender);
                else
                    fenetre.EditeursInvalides[sender] = erreur;
            }
        }

        // Montre une petite fenêtre d'attente (texte et barre de progression) jusqu'à ce que l'appelant ferme wpb.
        public static void ShowProgressBar(string texte)
        {
            wpb?.Close();
            StackPanel panneau = new StackPanel { Margin = new Thickness(10) };
            panneau.Children.Add(new TextBlock { Text = texte, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 8) });
            panneau.Children.Add(new ProgressBar { IsIndeterminate = true, Height = 16 });
            Window fenetre = new Window
            {
                Title = AppTitle,
                Width = 350,
                SizeToContent = SizeToContent.Height,
                ResizeMode = ResizeMode.NoResize,
                WindowStyle = WindowStyle.ToolWindow,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                Topmost = true,
                ShowInTaskbar = false,
                Content = panneau
            };
            fenetre.Closed += (s, e) =>
            {
                if (wpb == s)
                    wpb = null;
            };
            wpb = fenetre;
            fenetre.Show();
            // Le travail qui suit occupe le fil de l'interface : la fenêtre est dessinée avant.
            fenetre.Dispatcher.Invoke(DispatcherPriority.Render, new Action(() => { }));
        }
    }
}
