// Stand-ins for the library's small dialogs: dxwInputBox (asks for a text, a number or a date), dxwInfoConnVSComm (database
// connection settings, written to config_connection.xml) and dxwMiseAJourVSCOMM (a newer version is available).
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.LayoutControl;

namespace ZalteLinCommon
{
    // Saisie d'une valeur : texte (ValeurFinale), nombre borné (bModeDecimal, ValeurDecFinale) ou date (bModeDate, ValeurDateFinale).
    // Sans OK, les valeurs finales restent les valeurs initiales.
    public class dxwInputBox : DXWindow
    {
        private BaseEdit editeur;

        public dxwInputBox()
        {
            Width = 350;
            SizeToContent = SizeToContent.Height;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            Title = Utility.AppTitle;
            SourceInitialized += (s, e) => Construire();
        }

        public bool bModeDate { get; set; }
        public bool bModeDecimal { get; set; }
        public bool ShowTitle { get; set; }
        public LayoutItemLabelPosition LabelPosition { get; set; }
        public string TextLabel { get; set; }
        public string ValeurTxtInitiale { get; set; }
        public decimal ValeurDecInitiale { get; set; }
        public decimal ValeurDecMin { get; set; } = decimal.MinValue;
        public decimal ValeurDecMax { get; set; } = decimal.MaxValue;
        public DateTime ValeurDateInitiale { get; set; } = DateTime.Today;
        // Choix dans une liste (clé, texte) : ValeurFinale est la clé choisie.
        internal List<KeyValuePair<int, string>> ListeChoix { get; set; }
        public string ValeurFinale { get; private set; }
        public decimal ValeurDecFinale { get; private set; }
        public DateTime ValeurDateFinale { get; private set; }

        private void Construire()
        {
            ValeurFinale = ValeurTxtInitiale;
            ValeurDecFinale = ValeurDecInitiale;
            ValeurDateFinale = ValeurDateInitiale;
            if (!ShowTitle)
                WindowStyle = WindowStyle.ToolWindow;
            if (ListeChoix != null)
                editeur = ChampVSComm.Liste(ListeChoix);
            else if (bModeDate)
                editeur = new DateEdit { EditValue = ValeurDateInitiale };
            else if (bModeDecimal)
                editeur = new TextEdit { MaskType = MaskType.Numeric, EditValueType = typeof(decimal), EditValue = ValeurDecInitiale };
            else
                editeur = new TextEdit { EditValue = ValeurTxtInitiale };

            TextBlock libelle = new TextBlock { Text = TextLabel, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 5, 5) };
            DockPanel ligne = new DockPanel { Margin = new Thickness(10) };
            DockPanel.SetDock(libelle, LabelPosition == LayoutItemLabelPosition.Top ? Dock.Top : Dock.Left);
            ligne.Children.Add(libelle);
            ligne.Children.Add(editeur);

            StackPanel boutons = ChampVSComm.BoutonsOKAnnuler(BtnOK_Click);
            StackPanel panneau = new StackPanel();
            panneau.Children.Add(ligne);
            panneau.Children.Add(boutons);
            Content = panneau;
            editeur.Focus();
        }

        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            if (ListeChoix != null)
            {
                if (editeur.EditValue == null)
                    return;
                ValeurFinale = Convert.ToString(editeur.EditValue);
            }
            else if (bModeDate)
            {
                if (!(editeur.EditValue is DateTime date))
                    return;
                ValeurDateFinale = date;
            }
            else if (bModeDecimal)
            {
                decimal? valeur = ConvertisseurType.VersType(editeur.EditValue, typeof(decimal?), out bool ok) as decimal?;
                if (!ok || valeur == null || valeur < ValeurDecMin || valeur > ValeurDecMax)
                {
                    DXMessageBox.Show(string.Format("La valeur doit être entre {0} et {1}.", ValeurDecMin, ValeurDecMax), Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                ValeurDecFinale = valeur.Value;
            }
            else
                ValeurFinale = Convert.ToString(editeur.EditValue);
            DialogResult = true;
        }
    }

    // Paramètres de connexion : type (autonome ou hébergée), serveur, dossier et fichier de la base. OK les écrit dans
    // config_connection.xml et dans DBaseRENTAREL, refait la chaîne de connexion et rend vrai ; Annuler rend faux.
    public class dxwInfoConnVSComm : DXWindow
    {
        private const string FichierConnexion = "config_connection.xml";

        private readonly TextBlock txtMessage = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 10), Foreground = System.Windows.Media.Brushes.Red };
        private readonly ComboBoxEdit cmbType = new ComboBoxEdit { ItemsSource = new[] { "standalone", "hosted" }, IsTextEditable = false };
        private readonly TextEdit txtServeur = new TextEdit();
        private readonly TextEdit txtDossier = new TextEdit();
        private readonly TextEdit txtFichier = new TextEdit();

        public dxwInfoConnVSComm()
        {
            Title = "Connexion à la base de données";
            Width = 500;
            SizeToContent = SizeToContent.Height;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;

            Button btnParcourir = new Button { Content = "…", Margin = new Thickness(2, 0, 0, 0) };
            btnParcourir.Click += BtnParcourir_Click;
            DockPanel dossier = new DockPanel();
            DockPanel.SetDock(btnParcourir, Dock.Right);
            dossier.Children.Add(btnParcourir);
            dossier.Children.Add(txtDossier);

            StackPanel boutons = ChampVSComm.BoutonsOKAnnuler(BtnOK_Click);

            StackPanel panneau = new StackPanel { Margin = new Thickness(10) };
            panneau.Children.Add(txtMessage);
            panneau.Children.Add(ChampVSComm.Ligne("Type de connexion", cmbType));
            panneau.Children.Add(ChampVSComm.Ligne("Serveur", txtServeur));
            panneau.Children.Add(ChampVSComm.Ligne("Dossier", dossier));
            panneau.Children.Add(ChampVSComm.Ligne("Fichier", txtFichier));
            panneau.Children.Add(boutons);
            Content = panneau;

            cmbType.EditValue = DBaseRENTAREL.dbaseConnectionType;
            txtServeur.EditValue = DBaseRENTAREL.dbaseServer;
            txtDossier.EditValue = DBaseRENTAREL.dbasePath;
            txtFichier.EditValue = DBaseRENTAREL.dbaseFile;
            Loaded += (s, e) =>
            {
                txtMessage.Text = MessageInfoProblemeConnexion;
                txtMessage.Visibility = string.IsNullOrEmpty(MessageInfoProblemeConnexion) ? Visibility.Collapsed : Visibility.Visible;
            };
        }

        // Le problème de connexion rencontré, montré au haut de la fenêtre.
        public string MessageInfoProblemeConnexion { get; set; }

        private void BtnParcourir_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog { Filter = "Firebird (*.fdb)|*.fdb|*.*|*.*", CheckFileExists = false };
            if (dlg.ShowDialog() != true)
                return;
            txtDossier.EditValue = Path.GetDirectoryName(dlg.FileName);
            txtFichier.EditValue = Path.GetFileName(dlg.FileName);
        }

        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            string type = Convert.ToString(cmbType.EditValue), serveur = Convert.ToString(txtServeur.EditValue).Trim();
            string dossier = Convert.ToString(txtDossier.EditValue).Trim(), fichier = Convert.ToString(txtFichier.EditValue).Trim();
            if (serveur == "" || dossier == "" || fichier == "")
            {
                DXMessageBox.Show("Le serveur, le dossier et le fichier de la base de données sont requis.", Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            string[] avant = { DBaseRENTAREL.dbaseConnectionType, DBaseRENTAREL.dbaseServer, DBaseRENTAREL.dbasePath, DBaseRENTAREL.dbaseFile };
            Appliquer(type, serveur, dossier, fichier);
            string connStr = UpdateDBaseRENTAREL.SetConnStr(false);
            // La connexion est essayée : si elle échoue, la fenêtre dit pourquoi et reste ouverte, la connexion en cours inchangée.
            try
            {
                using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(connStr))
                    conn.Open();
            }
            catch (Exception ex)
            {
                Appliquer(avant[0], avant[1], avant[2], avant[3]);
                txtMessage.Text = "La connexion à la base de données a échoué : " + ex.Message;
                txtMessage.Visibility = Visibility.Visible;
                return;
            }
            Utility.EditXmlAttr(Utility.configXMLFilesPath, FichierConnexion, "Database_connection_type", type);
            Utility.EditXmlAttr(Utility.configXMLFilesPath, FichierConnexion, "Database_server_name", serveur);
            Utility.EditXmlAttr(Utility.configXMLFilesPath, FichierConnexion, "DBase_path", dossier);
            Utility.EditXmlAttr(Utility.configXMLFilesPath, FichierConnexion, "DBase_name", fichier);
            ManipulationsDBase.ConnStrDBase = connStr;
            DialogResult = true;
        }

        private static void Appliquer(string type, string serveur, string dossier, string fichier)
        {
            DBaseRENTAREL.dbaseConnectionType = type;
            DBaseRENTAREL.dbaseServer = serveur;
            DBaseRENTAREL.dbasePath = dossier;
            DBaseRENTAREL.dbaseFile = fichier;
            DBaseRENTAREL.dbasePathFull = Path.Combine(dossier, fichier);
        }
    }

    // Avis de nouvelle version du programme CodeApp ; la case coupe la vérification au démarrage (DontRemindUpd de config_general.xml).
    public class dxwMiseAJourVSCOMM : DXWindow
    {
        private readonly TextBlock txtMessage = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 10) };
        private readonly CheckBox chkNePlusVerifier = new CheckBox { Content = "Ne plus vérifier au démarrage", Margin = new Thickness(0, 0, 0, 10) };

        public dxwMiseAJourVSCOMM()
        {
            Title = "Mise à jour";
            Width = 400;
            SizeToContent = SizeToContent.Height;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            Button btnFermer = new Button { Content = "Fermer", IsCancel = true, MinWidth = 80, HorizontalAlignment = HorizontalAlignment.Right };
            StackPanel panneau = new StackPanel { Margin = new Thickness(10) };
            panneau.Children.Add(txtMessage);
            panneau.Children.Add(chkNePlusVerifier);
            panneau.Children.Add(btnFermer);
            Content = panneau;
            Loaded += (s, e) =>
            {
                txtMessage.Text = "Une nouvelle version de " + Utility.AppTitle + " (" + CodeApp + ") est disponible.";
                chkNePlusVerifier.IsChecked = Utility.GetXmlAttr(Utility.configXMLFilesPath, "config_general.xml", "Application", "DontRemindUpd") == "1";
            };
            Closing += (s, e) => Utility.EditXmlAttr(Utility.configXMLFilesPath, "config_general.xml", "DontRemindUpd", chkNePlusVerifier.IsChecked == true ? "1" : "0");
        }

        public string CodeApp { get; set; }
    }
}
