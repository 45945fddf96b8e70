// Stand-in for the library's SelectionPeriode (the reports' period picker: year, month, free period or all, from DateDebut to
// DateFin) and CheckNullToBooleanConverter (true when the bound value is set).
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Xpf.Editors;

namespace ZalteLinCommon
{
    public class SelectionPeriode : UserControl
    {
        private readonly DateEdit dtReference = new DateEdit { EditValue = DateTime.Today };
        private readonly DateEdit dtDebut = new DateEdit { EditValue = DateTime.Today };
        private readonly DateEdit dtFin = new DateEdit { EditValue = DateTime.Today };
        private Utility.TypePeriode typePeriode = Utility.TypePeriode.Mois;

        public SelectionPeriode()
        {
            StackPanel choix = new StackPanel { Orientation = Orientation.Horizontal };
            foreach (RadioButton rdbtn in new[] { RdbtnAnnee, RdbtnMois, RdbtnPeriode, RdbtnTous })
            {
                rdbtn.Margin = new Thickness(0, 0, 8, 0);
                rdbtn.Checked += (s, e) => Recalculer();
                choix.Children.Add(rdbtn);
            }
            foreach (DateEdit dt in new[] { dtReference, dtDebut, dtFin })
                dt.EditValueChanged += (s, e) => Recalculer();
            StackPanel panneau = new StackPanel();
            panneau.Children.Add(choix);
            panneau.Children.Add(ChampVSComm.Ligne("Année ou mois du", dtReference));
            panneau.Children.Add(ChampVSComm.Ligne("Du", dtDebut));
            panneau.Children.Add(ChampVSComm.Ligne("Au", dtFin));
            Content = panneau;
            RdbtnMois.IsChecked = true;
        }

        public RadioButton RdbtnAnnee { get; } = new RadioButton { Content = "Année" };
        public RadioButton RdbtnMois { get; } = new RadioButton { Content = Traduction.sMois };
        public RadioButton RdbtnPeriode { get; } = new RadioButton { Content = "Période" };
        public RadioButton RdbtnTous { get; } = new RadioButton { Content = "Tous" };

        // Les bornes de la période choisie ; toutes les deux vides pour « Tous ».
        public DateTime? DateDebut { get; private set; }
        public DateTime? DateFin { get; private set; }

        public Utility.TypePeriode TypePeriodeEnCours
        {
            get => typePeriode;
            set
            {
                typePeriode = value;
                if (value == Utility.TypePeriode.Mois)
                    RdbtnMois.IsChecked = true;
            }
        }

        public event EventHandler DateDebutOuFinChanged;

        private void Recalculer()
        {
            DateTime reference = dtReference.EditValue as DateTime? ?? DateTime.Today;
            DateTime? debut = null, fin = null;
            if (RdbtnAnnee.IsChecked == true)
            {
                debut = new DateTime(reference.Year, 1, 1);
                fin = new DateTime(reference.Year, 12, 31);
            }
            else if (RdbtnMois.IsChecked == true)
            {
                debut = new DateTime(reference.Year, reference.Month, 1);
                fin = debut.Value.AddMonths(1).AddDays(-1);
            }
            else if (RdbtnPeriode.IsChecked == true)
            {
                debut = (dtDebut.EditValue as DateTime?)?.Date;
                fin = (dtFin.EditValue as DateTime?)?.Date;
            }
            dtReference.IsEnabled = RdbtnAnnee.IsChecked == true || RdbtnMois.IsChecked == true;
            dtDebut.IsEnabled = dtFin.IsEnabled = RdbtnPeriode.IsChecked == true;
            if (debut == DateDebut && fin == DateFin)
                return;
            DateDebut = debut;
            DateFin = fin;
            DateDebutOuFinChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class CheckNullToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
