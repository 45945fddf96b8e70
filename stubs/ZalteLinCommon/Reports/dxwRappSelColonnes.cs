// Stand-in for the library's dxwRappSelColonnes: the window where the user ticks the report's columns to show (or, with
// UpdateListGroupFields, the group fields shown in each group heading); the choice is kept in DossierFichiersXML.
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;

namespace ZalteLinCommon
{
    public class dxwRappSelColonnes : DXWindow
    {
        private readonly StackPanel listeCases = new StackPanel { Margin = new Thickness(5) };
        private readonly TextBlock txtExplication = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(5) };

        public dxwRappSelColonnes()
        {
            Title = "Colonnes du rapport";
            Width = 400;
            Height = 500;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;

            StackPanel boutons = ChampVSComm.BoutonsOKAnnuler(BtnOK_Click);

            DockPanel panneau = new DockPanel();
            DockPanel.SetDock(txtExplication, Dock.Top);
            DockPanel.SetDock(boutons, Dock.Bottom);
            panneau.Children.Add(txtExplication);
            panneau.Children.Add(boutons);
            panneau.Children.Add(new ScrollViewer { Content = listeCases, VerticalScrollBarVisibility = ScrollBarVisibility.Auto });
            Content = panneau;
            Loaded += (s, e) => RemplirListe();
        }

        public AfficheRapport AffRapp { get; set; }
        public string DossierFichiersXML { get; set; }
        public bool HideTxtExplication { get; set; }
        public bool UpdateListGroupFields { get; set; }

        private void RemplirListe()
        {
            AffRapp.ChargerParametres(AffRapp.NomParametres);
            txtExplication.Text = UpdateListGroupFields ? "Cochez les champs à afficher dans l'en-tête de chaque groupe du rapport."
                : "Cochez les colonnes à afficher dans le rapport.";
            txtExplication.Visibility = HideTxtExplication ? Visibility.Collapsed : Visibility.Visible;
            listeCases.Children.Clear();
            List<ChampsDBase> champs = UpdateListGroupFields ? AffRapp.ListGroupFields : AffRapp.ColonnesChoisissables();
            foreach (ChampsDBase c in champs)
            {
                bool bCache = UpdateListGroupFields ? c.GroupFieldIsHiddenDansRapport : c.IsHiddenDansRapport;
                listeCases.Children.Add(new CheckBox { Content = c.TitreColonne ?? c.NomColonne, IsChecked = !bCache, Tag = c, Margin = new Thickness(2) });
            }
        }

        // Applique les cases cochées au rapport et garde la liste des champs affichés pour ce rapport.
        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            List<string> visibles = new List<string>();
            foreach (CheckBox caseACocher in listeCases.Children.OfType<CheckBox>())
            {
                ChampsDBase c = (ChampsDBase)caseACocher.Tag;
                bool bCache = caseACocher.IsChecked != true;
                if (UpdateListGroupFields) c.GroupFieldIsHiddenDansRapport = bCache;
                else c.IsHiddenDansRapport = bCache;
                if (!bCache) visibles.Add(c.NomColonne);
            }
            if (!string.IsNullOrEmpty(DossierFichiersXML) && !AfficheRapport.SauvegardeDesactivee)
                Utility.EditXmlAttr(DossierFichiersXML, AffRapp.NomParametres + ".xml", UpdateListGroupFields ? "GroupesVisibles" : "ColonnesVisibles", string.Join("|", visibles));
            DialogResult = true;
        }
    }
}
