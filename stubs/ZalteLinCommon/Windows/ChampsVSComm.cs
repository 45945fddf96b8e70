// Stand-ins for the library's field controls of the add/modify windows: Save/Cancel buttons, date, scanner, image, automatic
// number, barcode, user field with date and read-only text; each holds its value in a dependency property that BaseAjMod ties to a column.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Editors;

namespace ZalteLinCommon
{
    // Un contrôle de champ ; NomChamps, s'il est donné, nomme la colonne qu'il montre.
    public abstract class ChampVSComm : UserControl
    {
        public string NomChamps { get; set; }

        // Lie la valeur d'un éditeur interne à une propriété du contrôle, convertie au type de la propriété.
        protected void Relier(BaseEdit editeur, DependencyProperty dp)
        {
            editeur.SetBinding(BaseEdit.EditValueProperty, new Binding(dp.Name)
            {
                Source = this,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                Converter = ConvertisseurType.Instance
            });
        }

        // Une ligne « libellé : éditeur ».
        internal static DockPanel Ligne(object libelle, UIElement editeur)
        {
            DockPanel ligne = new DockPanel { Margin = new Thickness(0, 2, 0, 2) };
            TextBlock texte = new TextBlock { Width = 120, VerticalAlignment = VerticalAlignment.Center };
            if (libelle is BindingBase liaison)
                texte.SetBinding(TextBlock.TextProperty, liaison);
            else
                texte.Text = Convert.ToString(libelle, CultureInfo.CurrentCulture);
            DockPanel.SetDock(texte, Dock.Left);
            ligne.Children.Add(texte);
            ligne.Children.Add(editeur);
            return ligne;
        }

        // La barre de boutons OK / Annuler d'un dialogue, alignée à droite.
        internal static StackPanel BoutonsOKAnnuler(RoutedEventHandler surOK)
        {
            Button btnOK = new Button { Content = "OK", IsDefault = true, MinWidth = 80, Margin = new Thickness(5) };
            btnOK.Click += surOK;
            StackPanel boutons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            boutons.Children.Add(btnOK);
            boutons.Children.Add(new Button { Content = "Annuler", IsCancel = true, MinWidth = 80, Margin = new Thickness(5) });
            return boutons;
        }

        // Une liste de choix (valeur entière, texte).
        internal static ComboBoxEdit Liste(IEnumerable<KeyValuePair<int, string>> choix)
        {
            return new ComboBoxEdit
            {
                ItemsSource = choix.Select(c => new ChoixValeur { Valeur = c.Key, Texte = c.Value }).ToList(),
                ValueMember = "Valeur",
                DisplayMember = "Texte",
                IsTextEditable = false
            };
        }
    }

    internal sealed class ChoixValeur
    {
        public int Valeur { get; set; }
        public string Texte { get; set; }
    }

    // La valeur d'un éditeur ramenée au type de la propriété liée ; une saisie qui ne se convertit pas est ignorée.
    internal sealed class ConvertisseurType : IValueConverter
    {
        public static readonly ConvertisseurType Instance = new ConvertisseurType();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            object valeur = VersType(value, targetType, out bool ok);
            return ok ? valeur : Binding.DoNothing;
        }

        internal static object VersType(object value, Type type, out bool ok)
        {
            ok = true;
            if (value is string texte && type != typeof(string) && texte.Trim() == "")
                value = null;
            try
            {
                return ManipulationsDBase.Convertir(value, type);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                ok = false;
                return null;
            }
        }
    }

    // Boutons Enregistrer et Annuler. Dans une BaseAjMod, Enregistrer écrit l'enregistrement avant btnSaveClick ; Annuler ferme la fenêtre.
    public class btnSaveCancelVSComm : UserControl
    {
        private readonly Button btnSave = new Button { Content = "Enregistrer", MinWidth = 100, Margin = new Thickness(5) };
        private readonly Button btnCancel = new Button { Content = "Annuler", MinWidth = 100, Margin = new Thickness(5) };

        public btnSaveCancelVSComm()
        {
            StackPanel boutons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            boutons.Children.Add(btnSave);
            boutons.Children.Add(btnCancel);
            Content = boutons;
            btnSave.PreviewMouseDown += (s, e) => btnSavePreviewMouseDown?.Invoke(this, EventArgs.Empty);
            btnSave.Click += BtnSave_Click;
            btnCancel.Click += BtnCancel_Click;
        }

        public event EventHandler btnSaveClick;
        public event EventHandler btnCancelClick;
        public event EventHandler btnSavePreviewMouseDown;

        internal void MasquerEnregistrer()
        {
            btnSave.Visibility = Visibility.Collapsed;
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            if (Window.GetWindow(this) is BaseAjMod fenetre)
            {
                if (!fenetre.Enregistrer())
                    return;
                btnSaveClick?.Invoke(this, EventArgs.Empty);
                fenetre.RafraichirParent();
            }
            else
                btnSaveClick?.Invoke(this, EventArgs.Empty);
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            btnCancelClick?.Invoke(this, EventArgs.Empty);
            Window.GetWindow(this)?.Close();
        }
    }

    // Une date (DateEnCours, vide possible) saisie dans un DateEdit (DateControl).
    public class DateEditVSComm : ChampVSComm
    {
        public static readonly DependencyProperty DateEnCoursProperty = DependencyProperty.Register("DateEnCours", typeof(DateTime?), typeof(DateEditVSComm),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public DateEditVSComm()
        {
            Content = DateControl;
            Relier(DateControl, DateEnCoursProperty);
        }

        public DateEdit DateControl { get; } = new DateEdit();
        public DateTime? DateEnCours { get => (DateTime?)GetValue(DateEnCoursProperty); set => SetValue(DateEnCoursProperty, value); }
    }

    public delegate void ScanTermineEventHandler(object myObject);

    // Zone de lecture d'un code à barres : le lecteur tape le code puis Entrée, qui termine la lecture (OnScanTermine).
    // La lecture suivante remplace le texte, et la couleur d'un message d'erreur.
    public class ScannerTextBox : TextBox
    {
        private bool nouvelleLecture;

        public event ScanTermineEventHandler OnScanTermine;

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            if (nouvelleLecture)
            {
                nouvelleLecture = false;
                Text = "";
                ClearValue(ForegroundProperty);
            }
            base.OnPreviewTextInput(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                nouvelleLecture = true;
                OnScanTermine?.Invoke(this);
                SelectAll();
                return;
            }
            base.OnKeyDown(e);
        }
    }

    // Une photo (ImageByte, le fichier tel quel) : montrée, choisie dans un fichier, effacée.
    public class MyImageEdit : ChampVSComm
    {
        public static readonly DependencyProperty ImageByteProperty = DependencyProperty.Register("ImageByte", typeof(byte[]), typeof(MyImageEdit),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((MyImageEdit)d).Afficher()));

        private readonly Image image = new Image { Height = 120, Stretch = System.Windows.Media.Stretch.Uniform };

        public MyImageEdit()
        {
            Button btnCharger = new Button { Content = "Choisir…", Margin = new Thickness(2) };
            btnCharger.Click += (s, e) => Charger();
            Button btnEffacer = new Button { Content = "Effacer", Margin = new Thickness(2) };
            btnEffacer.Click += (s, e) => ImageByte = null;
            StackPanel boutons = new StackPanel { Orientation = Orientation.Horizontal };
            boutons.Children.Add(btnCharger);
            boutons.Children.Add(btnEffacer);
            DockPanel panneau = new DockPanel();
            DockPanel.SetDock(boutons, Dock.Bottom);
            panneau.Children.Add(boutons);
            panneau.Children.Add(image);
            Content = panneau;
        }

        public byte[] ImageByte { get => (byte[])GetValue(ImageByteProperty); set => SetValue(ImageByteProperty, value); }

        private void Charger()
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog { Filter = EditorLocalizer.GetString(EditorStringId.ImageEdit_OpenFileFilter) };
            if (dlg.ShowDialog() == true)
                ImageByte = File.ReadAllBytes(dlg.FileName);
        }

        private void Afficher()
        {
            if (ImageByte == null || ImageByte.Length == 0)
            {
                image.Source = null;
                return;
            }
            try
            {
                image.Source = ImageHelper.CreateImageFromStream(new MemoryStream(ImageByte));
            }
            catch (Exception ex) when (ex is NotSupportedException || ex is FileFormatException || ex is ArgumentException)
            {
                image.Source = null;
            }
        }
    }

    // Un numéro (Numero) qui, pour un nouvel enregistrement, prend le numéro automatique suivant de sa colonne.
    public class NumeroIncrAutoVSComm : ChampVSComm
    {
        public static readonly DependencyProperty NumeroProperty = DependencyProperty.Register("Numero", typeof(string), typeof(NumeroIncrAutoVSComm),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty TitreChampsProperty = DependencyProperty.Register("TitreChamps", typeof(string), typeof(NumeroIncrAutoVSComm));

        public NumeroIncrAutoVSComm()
        {
            TextEdit txt = new TextEdit();
            Relier(txt, NumeroProperty);
            Content = Ligne(new Binding("TitreChamps") { Source = this }, txt);
        }

        public string Numero { get => (string)GetValue(NumeroProperty); set => SetValue(NumeroProperty, value); }
        public string TitreChamps { get => (string)GetValue(TitreChampsProperty); set => SetValue(TitreChampsProperty, value); }

        internal void ProchainNumero(string nomPropriete)
        {
            Numero = Utility.UpdNumeroIncrAutomatique(nomPropriete);
        }
    }

    // Un code à barres (Barcode) ; le bouton propose le code numérique suivant le plus grand de sa colonne.
    public class BarcodeSelectorVSComm : ChampVSComm
    {
        public static readonly DependencyProperty BarcodeProperty = DependencyProperty.Register("Barcode", typeof(string), typeof(BarcodeSelectorVSComm),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public BarcodeSelectorVSComm()
        {
            TextEdit txt = new TextEdit();
            Relier(txt, BarcodeProperty);
            Button btnSuivant = new Button { Content = "Suivant", Margin = new Thickness(2, 0, 0, 0) };
            btnSuivant.Click += (s, e) => CodeSuivant();
            DockPanel.SetDock(btnSuivant, Dock.Right);
            DockPanel panneau = new DockPanel();
            panneau.Children.Add(btnSuivant);
            panneau.Children.Add(txt);
            Content = Ligne(Traduction.sCodeABarre, panneau);
        }

        public string Barcode { get => (string)GetValue(BarcodeProperty); set => SetValue(BarcodeProperty, value); }

        internal string TableChamps { get; set; }

        private void CodeSuivant()
        {
            if (string.IsNullOrEmpty(TableChamps) || string.IsNullOrEmpty(NomChamps))
                return;
            long max = ManipulationsDBase.GetMultipleRowsUneColumn(NomChamps, TableChamps, NomChamps + " IS NOT NULL")
                .Select(v => long.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), out long n) ? n : 0).DefaultIfEmpty(0).Max();
            Barcode = (max + 1).ToString(CultureInfo.InvariantCulture);
        }
    }

    // Un champ défini par l'usager avec date : référence, date d'expiration et note.
    public class UDFAvecDateVSComm : ChampVSComm
    {
        public static readonly DependencyProperty ReferenceProperty = DependencyProperty.Register("Reference", typeof(string), typeof(UDFAvecDateVSComm),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty DateExpireProperty = DependencyProperty.Register("DateExpire", typeof(DateTime?), typeof(UDFAvecDateVSComm),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty NoteProperty = DependencyProperty.Register("Note", typeof(string), typeof(UDFAvecDateVSComm),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        private readonly TextEdit txtReference = new TextEdit();
        private readonly DateEdit dtExpire = new DateEdit();
        private readonly TextEdit txtNote = new TextEdit { AcceptsReturn = true, TextWrapping = TextWrapping.Wrap };

        public UDFAvecDateVSComm()
        {
            Relier(txtReference, ReferenceProperty);
            Relier(dtExpire, DateExpireProperty);
            Relier(txtNote, NoteProperty);
            StackPanel panneau = new StackPanel();
            panneau.Children.Add(Ligne(Traduction.sReference, txtReference));
            panneau.Children.Add(Ligne(Traduction.sExpiration, dtExpire));
            panneau.Children.Add(Ligne(Traduction.sNote, txtNote));
            Content = panneau;
        }

        public string Reference { get => (string)GetValue(ReferenceProperty); set => SetValue(ReferenceProperty, value); }
        public DateTime? DateExpire { get => (DateTime?)GetValue(DateExpireProperty); set => SetValue(DateExpireProperty, value); }
        public string Note { get => (string)GetValue(NoteProperty); set => SetValue(NoteProperty, value); }

        // La propriété qui tient la partie _Ref, _Note ou _DateExpire d'une colonne.
        internal static DependencyProperty ProprieteDe(ChampsDBase champ)
        {
            string nom = champ.NomChamps;
            return nom.EndsWith("_Ref", StringComparison.OrdinalIgnoreCase) ? ReferenceProperty
                : nom.EndsWith("_Note", StringComparison.OrdinalIgnoreCase) ? NoteProperty : DateExpireProperty;
        }

        internal void Activer(ChampsDBase champ)
        {
            DependencyProperty dp = ProprieteDe(champ);
            (dp == ReferenceProperty ? (Control)txtReference : dp == NoteProperty ? txtNote : dtExpire).Focus();
        }
    }

    // Un texte montré sans modification possible.
    public class TextEditAffSeulVSComm : ChampVSComm
    {
        public TextEditAffSeulVSComm()
        {
            Content = new TextEdit { IsReadOnly = true };
        }
    }
}
