// Stand-ins for the library's access-level pickers (NAStandardVSComm, read-only NAAffSeulVSComm: one TAM_NiveauxAcces column)
// and frequency editors (ControleGestionFreqDateEtOdoVSComm: ...FreqNB/FreqType/UseDate; ControleGestionFreqVSComm: the e-mail reminder schedule).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Xpf.Editors;

namespace ZalteLinCommon
{
    // Un niveau d'accès de 0 à 3 : aucun, consultation, ajout et modification, complet (avec la suppression).
    public class NAStandardVSComm : ChampVSComm
    {
        public static readonly DependencyProperty NiveauProperty = DependencyProperty.Register("Niveau", typeof(int), typeof(NAStandardVSComm),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty TitreChampsProperty = DependencyProperty.Register("TitreChamps", typeof(string), typeof(NAStandardVSComm));

        protected readonly ComboBoxEdit cmbNiveau = Liste(new Dictionary<int, string>
        {
            { 0, "Aucun accès" }, { 1, "Consultation" }, { 2, "Ajout et modification" }, { 3, "Accès complet" }
        });

        public NAStandardVSComm()
        {
            Relier(cmbNiveau, NiveauProperty);
            Content = Ligne(new Binding("TitreChamps") { Source = this }, cmbNiveau);
        }

        public int Niveau { get => (int)GetValue(NiveauProperty); set => SetValue(NiveauProperty, value); }
        public string TitreChamps { get => (string)GetValue(TitreChampsProperty); set => SetValue(TitreChampsProperty, value); }
    }

    // Dans une page (ViewNiveauxAcces) : le niveau de la rangée en cours de la grille de la page, pour la colonne de son Tag ou,
    // sans Tag, celle que la fenêtre d'ajout et de modification donne à un NAStandardVSComm placé de même.
    public class NAAffSeulVSComm : NAStandardVSComm
    {
        private ChampsDBase champ;
        private bool bSuivi;

        public NAAffSeulVSComm()
        {
            cmbNiveau.IsReadOnly = true;
            Loaded += (s, e) => Suivre();
        }

        // Au premier affichage, tous les afficheurs de la page reçoivent leur colonne et suivent la rangée en cours (relue aussi).
        private void Suivre()
        {
            DependencyObject page = this;
            while (!(page is BasePageView) && LogicalTreeHelper.GetParent(page) != null)
                page = LogicalTreeHelper.GetParent(page);
            GridControlAddEditDelVSComm grille = Utility.Descendants(page).OfType<GridControlAddEditDelVSComm>().FirstOrDefault();
            if (bSuivi || grille?.AffDataTable?.TypeObjet == null)
                return;
            List<NAAffSeulVSComm> afficheurs = Utility.Descendants(page).OfType<NAAffSeulVSComm>().ToList();
            List<Cible> cibles = afficheurs.Select(a => new Cible { Controle = a, Nom = a.Name, Explicite = a.Tag as string, Genre = GenreCible.Niveau, NomParent = NomParent(a) }).ToList();
            EnregDBase vide = (EnregDBase)Activator.CreateInstance(grille.AffDataTable.TypeObjet);
            AppariementChamps.Apparier(cibles, vide.FieldsList, null, vide.NomTableEnreg);
            foreach (Cible cible in cibles)
            {
                NAAffSeulVSComm a = (NAAffSeulVSComm)cible.Controle;
                a.bSuivi = true;
                a.champ = cible.Champs.FirstOrDefault();
                if (a.champ != null && string.IsNullOrEmpty(a.TitreChamps))
                    a.TitreChamps = a.champ.TitreColonne;
            }
            grille.FocusedRowChanged += (s, e) => Afficher(grille, afficheurs);
            grille.AffDataTable.PropertyChanged += (s, e) => Dispatcher.BeginInvoke(new Action(() => Afficher(grille, afficheurs)));
            Afficher(grille, afficheurs);
        }

        private static void Afficher(GrilleVSComm grille, List<NAAffSeulVSComm> afficheurs)
        {
            EnregDBase enreg = (EnregDBase)Activator.CreateInstance(grille.AffDataTable.TypeObjet, grille.NoSeqEnCours);
            foreach (NAAffSeulVSComm a in afficheurs.Where(a => a.champ != null))
                a.Niveau = Convert.ToInt32(BaseAjMod.ProprieteDe(enreg, a.champ.NomChamps)?.GetValue(enreg) ?? 0);
        }

        // Le nom du conteneur nommé le plus proche, comme pour les éditeurs d'une fenêtre.
        private static string NomParent(FrameworkElement el)
        {
            for (DependencyObject o = LogicalTreeHelper.GetParent(el); o != null; o = LogicalTreeHelper.GetParent(o))
                if (o is FrameworkElement f && !string.IsNullOrEmpty(f.Name))
                    return f.Name;
            return "";
        }
    }

    // Fréquence par date : tous les FreqNB jours, semaines, mois ou années (FreqType 1 à 4), si FreqUseDate vaut 1.
    public class ControleGestionFreqDateEtOdoVSComm : ChampVSComm
    {
        public static readonly DependencyProperty FreqUseDateProperty = DependencyProperty.Register("FreqUseDate", typeof(int), typeof(ControleGestionFreqDateEtOdoVSComm),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty FreqNBProperty = DependencyProperty.Register("FreqNB", typeof(int), typeof(ControleGestionFreqDateEtOdoVSComm),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty FreqTypeProperty = DependencyProperty.Register("FreqType", typeof(int), typeof(ControleGestionFreqDateEtOdoVSComm),
            new FrameworkPropertyMetadata(1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty TitreChampsProperty = DependencyProperty.Register("TitreChamps", typeof(string), typeof(ControleGestionFreqDateEtOdoVSComm));

        public ControleGestionFreqDateEtOdoVSComm()
        {
            CheckEdit chkParDate = new CheckEdit { Content = "Par date", Margin = new Thickness(0, 0, 5, 0) };
            Relier(chkParDate, FreqUseDateProperty);
            TextEdit txtNB = new TextEdit { MaskType = MaskType.Numeric, EditValueType = typeof(int), Width = 60 };
            Relier(txtNB, FreqNBProperty);
            ComboBoxEdit cmbType = Liste(TypesFrequence);
            Relier(cmbType, FreqTypeProperty);
            foreach (Control c in new Control[] { txtNB, cmbType })
                c.SetBinding(IsEnabledProperty, new Binding("FreqUseDate") { Source = this, Converter = UnVersVrai.Instance });
            StackPanel panneau = new StackPanel { Orientation = Orientation.Horizontal };
            panneau.Children.Add(chkParDate);
            panneau.Children.Add(txtNB);
            panneau.Children.Add(cmbType);
            Content = Ligne(new Binding("TitreChamps") { Source = this }, panneau);
        }

        public int FreqUseDate { get => (int)GetValue(FreqUseDateProperty); set => SetValue(FreqUseDateProperty, value); }
        public int FreqNB { get => (int)GetValue(FreqNBProperty); set => SetValue(FreqNBProperty, value); }
        public int FreqType { get => (int)GetValue(FreqTypeProperty); set => SetValue(FreqTypeProperty, value); }
        public string TitreChamps { get => (string)GetValue(TitreChampsProperty); set => SetValue(TitreChampsProperty, value); }

        internal static readonly Dictionary<int, string> TypesFrequence = new Dictionary<int, string>
        {
            { 1, Traduction.sJours_2 }, { 2, Traduction.sSemaines }, { 3, Traduction.sMois }, { 4, "Années" }
        };

        // La propriété qui tient une colonne du groupe (…FreqNB, …FreqType, …UseDate).
        internal static DependencyProperty ProprieteDe(ChampsDBase champ)
        {
            string nom = champ.NomChamps;
            return nom.EndsWith("FreqNB") ? FreqNBProperty : nom.EndsWith("FreqType") ? FreqTypeProperty : FreqUseDateProperty;
        }
    }

    // Envoi périodique : tous les FreqNB jours, semaines, mois ou années (FreqType 1 à 4), le jour de semaine JourSem (0 dimanche),
    // le jour JourMois du mois et, pour les années, le mois Mois.
    public class ControleGestionFreqVSComm : ChampVSComm
    {
        public static readonly DependencyProperty FreqNBProperty = DependencyProperty.Register("FreqNB", typeof(int), typeof(ControleGestionFreqVSComm),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty FreqTypeProperty = DependencyProperty.Register("FreqType", typeof(int), typeof(ControleGestionFreqVSComm),
            new FrameworkPropertyMetadata(1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty JourSemProperty = DependencyProperty.Register("JourSem", typeof(int), typeof(ControleGestionFreqVSComm),
            new FrameworkPropertyMetadata(1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty JourMoisProperty = DependencyProperty.Register("JourMois", typeof(int), typeof(ControleGestionFreqVSComm),
            new FrameworkPropertyMetadata(1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty MoisProperty = DependencyProperty.Register("Mois", typeof(int), typeof(ControleGestionFreqVSComm),
            new FrameworkPropertyMetadata(1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public ControleGestionFreqVSComm()
        {
            TextEdit txtNB = new TextEdit { MaskType = MaskType.Numeric, EditValueType = typeof(int) };
            Relier(txtNB, FreqNBProperty);
            ComboBoxEdit cmbType = Liste(ControleGestionFreqDateEtOdoVSComm.TypesFrequence);
            Relier(cmbType, FreqTypeProperty);
            ComboBoxEdit cmbJourSem = Liste(Enumerable.Range(0, 7).ToDictionary(i => i, i => CultureInfo.CurrentCulture.DateTimeFormat.DayNames[i]));
            Relier(cmbJourSem, JourSemProperty);
            ComboBoxEdit cmbJourMois = Liste(Enumerable.Range(1, 31).ToDictionary(i => i, i => i.ToString(CultureInfo.CurrentCulture)));
            Relier(cmbJourMois, JourMoisProperty);
            ComboBoxEdit cmbMois = Liste(Enumerable.Range(1, 12).ToDictionary(i => i, i => CultureInfo.CurrentCulture.DateTimeFormat.MonthNames[i - 1]));
            Relier(cmbMois, MoisProperty);
            StackPanel panneau = new StackPanel();
            panneau.Children.Add(Ligne(Traduction.sFrequenceDEntretien, txtNB));
            panneau.Children.Add(Ligne("Type de fréquence", cmbType));
            panneau.Children.Add(Ligne("Jour de la semaine", cmbJourSem));
            panneau.Children.Add(Ligne("Jour du mois", cmbJourMois));
            panneau.Children.Add(Ligne(Traduction.sMois, cmbMois));
            Content = panneau;
        }

        public int FreqNB { get => (int)GetValue(FreqNBProperty); set => SetValue(FreqNBProperty, value); }
        public int FreqType { get => (int)GetValue(FreqTypeProperty); set => SetValue(FreqTypeProperty, value); }
        public int JourSem { get => (int)GetValue(JourSemProperty); set => SetValue(JourSemProperty, value); }
        public int JourMois { get => (int)GetValue(JourMoisProperty); set => SetValue(JourMoisProperty, value); }
        public int Mois { get => (int)GetValue(MoisProperty); set => SetValue(MoisProperty, value); }

        internal static DependencyProperty ProprieteDe(ChampsDBase champ)
        {
            string nom = champ.NomChamps;
            return nom.EndsWith("FreqNB") ? FreqNBProperty : nom.EndsWith("FreqType") ? FreqTypeProperty : nom.EndsWith("JourSem") ? JourSemProperty
                : nom.EndsWith("JourMois") ? JourMoisProperty : MoisProperty;
        }
    }

    // 1 → vrai, autre valeur → faux (FreqUseDate vers IsEnabled).
    internal sealed class UnVersVrai : IValueConverter
    {
        public static readonly UnVersVrai Instance = new UnVersVrai();

        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            return value is int n && n == 1;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
