// Stand-in for the library's GridControlAddEditDelVSComm: a list screen's grid (DevExpress GridControl GridCont, TableView
// View_gridCont) over its AfficheDataTable, with Add / Edit / Delete / Print / Import / selection-list buttons and a context menu.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DevExpress.XtraPrinting;

namespace ZalteLinCommon
{
    public class GridControlAddEditDelVSComm : GrilleVSComm
    {
        private readonly StackPanel barreBoutons = new StackPanel { Orientation = Orientation.Horizontal };
        private readonly ContextMenu menuContextuel = new ContextMenu();
        private readonly Button btnAjout;
        private readonly Button btnSupprimer;
        private readonly Button btnImprimer;
        private readonly Button btnImprimer2;
        private readonly Button btnImporter;
        private readonly Button btnSelList;
        private readonly TextBox txtCodeBarre = new TextBox { Width = 150, Margin = new Thickness(2), Visibility = Visibility.Collapsed, ToolTip = "Code à barres" };
        private Func<int, bool> methodDoCheckOUT;
        private Func<int, bool> methodDoCheckIN;
        private bool estAffichee;
        private bool aRafraichir;
        private readonly List<object> entreesModifierTous = new List<object>();

        public GridControlAddEditDelVSComm() : this(new GridControl())
        {
        }

        private GridControlAddEditDelVSComm(GridControl grille) : base(grille, grille.View)
        {
            GridCont = grille;
            btnAjout = Bouton("Ajouter", (s, e) => { btnAddPreviewClick?.Invoke(this, EventArgs.Empty); Add_Main(); });
            BtnEdit = Bouton("Modifier", (s, e) => ModifierRangeeEnCours());
            btnSupprimer = Bouton("Supprimer", (s, e) => Delete_Main(View_gridCont.GetListNoSeqFromSelectedRowsGrid(AffDataTable.NomChampsNoSeq)));
            btnSelList = Bouton("Ajouter depuis une liste", (s, e) => OuvrirListeSelection());
            btnImprimer = Bouton("Imprimer", (s, e) => Imprimer(AffDataTable.AffRapport));
            btnImprimer2 = Bouton("Imprimer", (s, e) => Imprimer(AffDataTable.AffRapport2));
            btnImporter = Bouton("Importer (Excel)", (s, e) => Importer());
            barreBoutons.Children.Add(txtCodeBarre);
            txtCodeBarre.KeyDown += (s, e) => { if (e.Key == Key.Enter) LireCodeBarre(); };

            DockPanel panneau = new DockPanel();
            DockPanel.SetDock(barreBoutons, Dock.Top);
            panneau.Children.Add(barreBoutons);
            panneau.Children.Add(grille);
            Content = panneau;
            grille.ContextMenu = menuContextuel;

            View_gridCont.RowDoubleClick += (s, e) =>
            {
                if (RowDoubleClick != null) RowDoubleClick(this, e);
                else ModifierRangeeEnCours();
            };
            IsVisibleChanged += (s, e) => IsVisibleChangedGrid((bool)e.NewValue);
            MettreAJourBoutons();
        }

        public event RowDoubleClickEventHandler RowDoubleClick;

        // Avant l'ajout : l'écran peut régler ce que la fenêtre d'ajout ou la liste de sélection montrera.
        public event EventHandler btnAddPreviewClick;

        public GridControl GridCont { get; }
        public TableView View_gridCont => GridCont.View;
        public Button BtnEdit { get; }
        public bool IsAtLeastOneFocusedRow => IsAtLeastOneRecordFocused;

        // Réglage tardif de la grille : appelé à son premier affichage, avant le premier chargement (AffDataTable encore vide).
        public Func<GridControlAddEditDelVSComm, bool> FonctionSetADT { get; set; }
        public bool firstInitGcAEDDone { get; private set; }

        // Vrai pendant qu'un écran change d'onglet : les changements de visibilité sont alors ignorés.
        public bool DontDoIsVisibleChanged { get; set; }

        // Lecture d'un code à barres d'article dans la barre de la grille : sortie, ou retour de l'article déjà sorti.
        public Func<int, bool> MethodDoCheckOUT_TAM
        {
            get { return methodDoCheckOUT; }
            set { methodDoCheckOUT = value; MettreAJourBoutons(); }
        }

        public Func<int, bool> MethodDoCheckIN_TAM
        {
            get { return methodDoCheckIN; }
            set { methodDoCheckIN = value; MettreAJourBoutons(); }
        }

        // Premier chargement (réglage tardif par FonctionSetADT, disposition des colonnes enregistrée), puis relecture des rangées.
        public void InitGcAED()
        {
            InitGcAED(null, Utility.typeSelectionView.NoSeq);
        }

        internal void InitGcAED(int? noSeq, Utility.typeSelectionView selAtteinte)
        {
            if (!firstInitGcAEDDone)
            {
                FonctionSetADT?.Invoke(this);
                firstInitGcAEDDone = true;
                Utility.DeserializerGrillesDe(this);
            }
            Recharger(noSeq, selAtteinte);
        }

        // Une grille se charge à son premier affichage; une grille cachée dont le parent a changé se recharge à son affichage.
        public void IsVisibleChangedGrid(bool bVisible)
        {
            if (DontDoIsVisibleChanged) return;
            estAffichee = bVisible;
            if (!bVisible) return;
            if (!firstInitGcAEDDone) InitGcAED();
            else if (aRafraichir) Recharger(null, Utility.typeSelectionView.RowSelectionde1ere_de_la_liste);
        }

        // Recharge les grilles enfants données (la rangée en cours de cette grille étant leur parent).
        public void Update_gcAED_Child(List<GridControlAddEditDelVSComm> listGcAED)
        {
            MettreAJourEnfants(listGcAED);
        }

        public void Add_Main()
        {
            if (AffDataTable == null || Niveau < 2)
            {
                DXMessageBox.Show(Traduction.sVotreNiveauDaccesModif, Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            if (AffDataTable.IDxwFenetreAjMod == null)
                OuvrirListeSelection();
            else
                Utility.EditRec(AffDataTable.IDxwFenetreAjMod, View_gridCont, "", AffDataTable.TypeObjet, 0, false);
        }

        // Ouvre la rangée noSeq dans la fenêtre de modification, en lecture seule si le niveau d'accès ne permet pas la modification.
        public void Edit_Main(string sChampFocus, int noSeq)
        {
            if (AffDataTable?.IDxwFenetreAjMod == null || Niveau < 1 || noSeq <= 0) return;
            int noSeqEnreg = AffDataTable.NoSeqTypeObjet(noSeq);
            if (noSeqEnreg > 0) Utility.EditRec(AffDataTable.IDxwFenetreAjMod, View_gridCont, sChampFocus, AffDataTable.TypeObjet, noSeqEnreg, !PeutModifier);
        }

        // Supprime les rangées données après confirmation; une rangée encore référencée (listCorrespDontDelete) est gardée.
        public void Delete_Main(List<int> listNoSeq)
        {
            SupprimerRangees(listNoSeq);
        }

        // Une entrée du menu contextuel de la grille (et, avec bAjouterAuChoix, un bouton de sa barre) : image, texte, état actif
        // lié par binding, action. L'élément rendu garde l'état actif et le traitement.
        public BarButtonItem InsertCustomContextMenu(BitmapImage image, string caption, Binding bindingIsEnabled, CustomMenuVS.MenuItemClickMethode methode, bool bBeginGroup = false, bool bAjouterAuChoix = false)
        {
            BarButtonItem element = new BarButtonItem { Content = caption, Glyph = image };
            element.ItemClick += (s, e) => methode(s, e);
            BindingOperations.SetBinding(element, ContentElement.IsEnabledProperty, bindingIsEnabled);
            if (bBeginGroup && menuContextuel.Items.Count > 0) menuContextuel.Items.Add(new Separator());
            MenuItem entree = new MenuItem { Header = caption, Icon = new Image { Source = image, Width = 16, Height = 16 } };
            entree.SetBinding(IsEnabledProperty, new Binding("IsEnabled") { Source = element });
            entree.Click += (s, e) => methode(element, new ItemClickEventArgs());
            menuContextuel.Items.Add(entree);
            if (bAjouterAuChoix)
            {
                Button bouton = Bouton(caption, (s, e) => methode(element, new ItemClickEventArgs()));
                bouton.SetBinding(IsEnabledProperty, new Binding("IsEnabled") { Source = element });
            }
            return element;
        }

        // La même entrée, sous les noms de paramètres de ViewPI (rtlayout : aussi dans la barre; rtlayout_liatBeginGroup : nouveau groupe).
        public BarButtonItem InsertCustomContextMenu(System.Windows.Media.ImageSource image, string caption, Binding bindingIsEnabled, CustomMenuVS.MenuItemClickMethode methode, bool rtlayout, bool rtlayout_liatBeginGroup)
        {
            return InsertCustomContextMenu(image as BitmapImage, caption, bindingIsEnabled, methode, rtlayout_liatBeginGroup, rtlayout);
        }

        // Filtre des rapports : « [colonne] IN (...) » des valeurs du champ pour toutes les rangées montrées, ou les rangées choisies
        // (IN pour les OR de l'appelant); « 1 = 0 » s'il n'y a aucune rangée.
        public string GetFilterStringFromAllRowGc_AED(ChampsDBase champ, string operateur)
        {
            return FiltreDesLignes(champ, Enumerable.Range(0, GridCont.VisibleRowCount));
        }

        public string GetFilterStringFromSelGc_AED(ChampsDBase champ, string operateur)
        {
            return FiltreDesLignes(champ, GridCont.GetSelectedRowHandles());
        }

        internal override void Recharger(int? noSeq = null, Utility.typeSelectionView selAtteinte = Utility.typeSelectionView.NoSeq)
        {
            aRafraichir = false;
            if (Niveau < 1) return;
            base.Recharger(noSeq, selAtteinte);
            MettreAJourBoutons();
        }

        // Le parent a changé de rangée (ou a été relu sur la même) : relire maintenant si la grille est montrée, sinon à son affichage.
        internal void SuivreParent(bool bAutreParent)
        {
            if (AffDataTable == null) return;
            if (firstInitGcAEDDone && estAffichee) Recharger(null, bAutreParent ? Utility.typeSelectionView.RowSelectionde1ere_de_la_liste : Utility.typeSelectionView.NoSeq);
            else aRafraichir = true;
        }

        protected override void OnAffDataTableChange()
        {
            ConstruireColonnes(GridCont);
            ConstruireMenuModifierTous();
            if (AffDataTable != null)
            {
                View_gridCont.RowStyle = AffDataTable.RowStyle;
                View_gridCont.ShowSearchPanelMode = AffDataTable.ShowSearchPanelOnFirstLoad ? ShowSearchPanelMode.Always : ShowSearchPanelMode.Default;
                View_gridCont.ShowGroupPanel = AffDataTable.ShowGroupingPanelOnFirstLoad;
                View_gridCont.ShowTotalSummary = AffDataTable.ShowTotalSummaryPanelOnFirstLoad;
            }
            MettreAJourBoutons();
            if (firstInitGcAEDDone) Recharger();
        }

        protected override void OnLigneEnCoursChangee()
        {
            OnPropertyChanged(nameof(IsAtLeastOneFocusedRow));
            MettreAJourBoutons();
        }

        private Button Bouton(string texte, RoutedEventHandler clic)
        {
            Button bouton = new Button { Content = texte, Margin = new Thickness(2) };
            bouton.Click += clic;
            barreBoutons.Children.Add(bouton);
            return bouton;
        }

        // Boutons selon le niveau d'accès (voir Niveau).
        private void MettreAJourBoutons()
        {
            AfficheDataTable adt = AffDataTable;
            btnAjout.IsEnabled = Niveau >= 2 && (adt.IDxwFenetreAjMod != null || adt.IDxwFenetreSelList != null);
            BtnEdit.IsEnabled = PeutModifier && IsAtLeastOneRecordFocused;
            btnSupprimer.IsEnabled = PeutSupprimer && IsAtLeastOneRecordFocused;
            btnSelList.Visibility = adt?.IDxwFenetreSelList != null && adt.IDxwFenetreAjMod != null ? Visibility.Visible : Visibility.Collapsed;
            btnSelList.IsEnabled = Niveau >= 2;
            btnImprimer.Visibility = adt?.AffRapport != null ? Visibility.Visible : Visibility.Collapsed;
            btnImprimer2.Visibility = adt?.AffRapport2 != null ? Visibility.Visible : Visibility.Collapsed;
            btnImprimer2.Content = "Imprimer : " + adt?.AffRapport2?.PrintTitle;
            btnImporter.Visibility = adt?.TIE_Type != null && Niveau >= 2 ? Visibility.Visible : Visibility.Collapsed;
            txtCodeBarre.Visibility = methodDoCheckOUT != null || methodDoCheckIN != null ? Visibility.Visible : Visibility.Collapsed;
        }

        private void ModifierRangeeEnCours()
        {
            if (IsAtLeastOneRecordFocused) Edit_Main("", NoSeqEnCours);
        }

        // Liste de sélection de la grille (une fenêtre neuve du même type si elle a déjà été fermée), puis relecture.
        private void OuvrirListeSelection()
        {
            BaseSelList fenetre = AffDataTable?.IDxwFenetreSelList;
            if (fenetre == null || Niveau < 2) return;
            if (fenetre.DejaOuverte)
            {
                fenetre = (BaseSelList)Activator.CreateInstance(fenetre.GetType());
                AffDataTable.IDxwFenetreSelList = fenetre;
            }
            fenetre.adtParent = AffDataTable;
            fenetre.TableViewParent = View_gridCont;
            fenetre.Owner = Window.GetWindow(this);
            fenetre.ShowDialog();
            Recharger(null, Utility.typeSelectionView.DerniereLigne);
        }

        // Un rapport de la grille (AffRapport, ou le second AffRapport2) sur ses rangées montrées, envoyé à l'impression.
        private void Imprimer(AfficheRapport rapport)
        {
            if (rapport.ChampItemsSelList != null) rapport.FilterString = GetFilterStringFromAllRowGc_AED(rapport.ChampItemsSelList, "OR");
            PrintingSystemBase impression = ReportsMethods.GenererRappStandard(rapport, null, null, null, null, null, null, null, null, null, null, null);
            ReportsMethods.PrintFromPrintSystem(impression, true);
        }

        // Importation Excel de la classe TIE_Type (modèle à remplir ou fichier rempli), puis relecture si des rangées ont été ajoutées.
        private void Importer()
        {
            TableImportExcel importation = (TableImportExcel)Activator.CreateInstance(AffDataTable.TIE_Type);
            if (importation.ImporterDepuisExcel()) Recharger(null, Utility.typeSelectionView.DerniereLigne);
        }

        // Menu « modifier les rangées choisies » : une entrée par champ de LCD marqué IsEditAllMenuEnable, dans l'ordre PositionEditAllMenu.
        private void ConstruireMenuModifierTous()
        {
            foreach (object entree in entreesModifierTous) menuContextuel.Items.Remove(entree);
            entreesModifierTous.Clear();
            if (AffDataTable == null) return;
            foreach (ChampsDBase champ in AffDataTable.LCD.Where(c => c.IsEditAllMenuEnable).OrderBy(c => c.PositionEditAllMenu))
            {
                if (entreesModifierTous.Count == 0 && menuContextuel.Items.Count > 0) entreesModifierTous.Add(new Separator());
                MenuItem entree = new MenuItem { Header = "Modifier les rangées choisies : " + (champ.TitreEditAllMenu ?? champ.TitreColonne ?? champ.NomColonne) };
                entree.SetBinding(IsEnabledProperty, new Binding("IsEnabled") { Source = BtnEdit });
                entree.Click += (s, e) => ModifierTous(champ);
                entreesModifierTous.Add(entree);
            }
            foreach (object entree in entreesModifierTous) menuContextuel.Items.Add(entree);
        }

        // Demande la valeur (choix dans TableEditAll pour une colonne liée) et l'écrit dans la colonne des rangées choisies.
        private void ModifierTous(ChampsDBase champ)
        {
            List<int> listNoSeq = View_gridCont.GetListNoSeqFromSelectedRowsGrid(AffDataTable.NomChampsNoSeq);
            if (listNoSeq.Count == 0 || !PeutModifier) return;
            string type = (champ.TypeChamps ?? "").ToUpperInvariant();
            dxwInputBox saisie = new dxwInputBox { TextLabel = champ.TitreEditAllMenu ?? champ.TitreColonne, Owner = Window.GetWindow(this), bModeDate = type.StartsWith("DATE") || type.StartsWith("TIMESTAMP"),
                bModeDecimal = type.StartsWith("INT") || type.StartsWith("SMALLINT") || type.StartsWith("NUMERIC") };
            if (!string.IsNullOrEmpty(champ.TableEditAll))
                saisie.ListeChoix = ManipulationsDBase.GetDataTable("SELECT " + champ.ChampsNoSeqEditAll + ", " + champ.ChampsAfficheEditAll + " FROM " + champ.TableEditAll + " ORDER BY 2")
                    .Rows.Cast<System.Data.DataRow>().Select(r => new KeyValuePair<int, string>(Convert.ToInt32(r[0]), Convert.ToString(r[1]))).ToList();
            if (saisie.ShowDialog() != true) return;
            object valeur = saisie.ListeChoix != null ? Convert.ToInt32(saisie.ValeurFinale) : saisie.bModeDate ? saisie.ValeurDateFinale
                : saisie.bModeDecimal ? (type.StartsWith("NUMERIC") ? saisie.ValeurDecFinale : (object)Convert.ToInt32(saisie.ValeurDecFinale)) : saisie.ValeurFinale;
            List<System.Data.OleDb.OleDbParameter> parametres = new List<System.Data.OleDb.OleDbParameter> { ManipulationsDBase.Parametre(valeur) };
            parametres.AddRange(listNoSeq.Select(n => ManipulationsDBase.Parametre(n)));
            ManipulationsDBase.ExecuteQuery("UPDATE " + AffDataTable.table + " SET " + (champ.ChampsLienEditAll ?? champ.NomChamps) + " = ? WHERE "
                + AffDataTable.ChampNoSeq.NomChamps + " IN (" + string.Join(", ", listNoSeq.Select(n => "?")) + ")", parametres);
            Recharger(listNoSeq[0], Utility.typeSelectionView.NoSeq);
        }

        // L'article du code lu (colonne « ...Barcode » de la liste) : retour s'il est sorti (assCheckedOutTo), sinon sortie.
        private void LireCodeBarre()
        {
            string code = txtCodeBarre.Text.Trim();
            ChampsDBase champCode = AffDataTable?.LCD.FirstOrDefault(c => c.NomColonne.EndsWith("Barcode", StringComparison.OrdinalIgnoreCase));
            System.Data.DataRow rangee = champCode == null || code == "" ? null : AffDataTable.DataTableEnCours?.Rows.Cast<System.Data.DataRow>()
                .FirstOrDefault(r => string.Equals(Convert.ToString(r[champCode.NomColonne]), code, StringComparison.OrdinalIgnoreCase));
            if (rangee == null)
            {
                DXMessageBox.Show("Aucun enregistrement ne porte ce code à barres : " + code, Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            int noSeq = Convert.ToInt32(rangee[AffDataTable.NomChampsNoSeq]);
            bool bSorti = rangee.Table.Columns.Contains("assCheckedOutTo") && Convert.ToInt32(rangee["assCheckedOutTo"] is DBNull ? 0 : rangee["assCheckedOutTo"]) != 0;
            if (bSorti) methodDoCheckIN?.Invoke(noSeq);
            else methodDoCheckOUT?.Invoke(noSeq);
            txtCodeBarre.Text = "";
        }

        // Les valeurs sont lues dans les rangées de la grille, ou, pour un champ qu'elle n'a pas (expression du rapport), par le
        // SELECT de sa liste; sans champ, pas de filtre.
        private string FiltreDesLignes(ChampsDBase champ, IEnumerable<int> lignes)
        {
            if (champ == null || AffDataTable == null) return "";
            List<object> valeurs;
            System.Data.DataTable donnees = AffDataTable.DataTableEnCours;
            if (donnees != null && donnees.Columns.Contains(champ.NomColonne))
                valeurs = lignes.Select(l => GridCont.GetCellValue(l, champ.NomColonne)).Distinct().ToList();
            else
                valeurs = AffDataTable.GetValeursChamps(champ, new HashSet<int>(NoSeqDesLignes(lignes)));
            valeurs.RemoveAll(v => v == null);
            if (valeurs.Count == 0) return "1 = 0";
            return "[" + champ.NomColonne + "] IN (" + string.Join(", ", valeurs.Select(Litteral)) + ")";
        }

        private static string Litteral(object valeur)
        {
            if (valeur is string texte) return "'" + texte.Replace("'", "''") + "'";
            if (valeur is DateTime date) return "#" + date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            return Convert.ToString(valeur, CultureInfo.InvariantCulture);
        }
    }
}
