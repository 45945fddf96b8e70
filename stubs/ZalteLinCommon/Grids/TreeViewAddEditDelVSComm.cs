// Stand-in for the library's TreeViewAddEditDelVSComm: a DevExpress TreeListControl (GridCont) over a table that refers to
// itself (xxNoSeqParent), with Add / Edit / Delete of its nodes; the grids in ListGcAED_Child show the focused node's subtree.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace ZalteLinCommon
{
    public class TreeViewAddEditDelVSComm : GrilleVSComm
    {
        private readonly Button btnAjout = new Button { Content = "Ajouter", Margin = new Thickness(2) };
        private readonly Button btnModifier = new Button { Content = "Modifier", Margin = new Thickness(2) };
        private readonly Button btnSupprimer = new Button { Content = "Supprimer", Margin = new Thickness(2) };
        private readonly Button btnImporter = new Button { Content = "Importer (Excel)", Margin = new Thickness(2) };
        private bool bCharge;

        public TreeViewAddEditDelVSComm() : this(new TreeListControl())
        {
        }

        private TreeViewAddEditDelVSComm(TreeListControl arbre) : base(arbre, arbre.View)
        {
            GridCont = arbre;
            btnAjout.Click += (s, e) => Modifier(0);
            btnModifier.Click += (s, e) => Modifier(NoSeqEnCours);
            btnSupprimer.Click += (s, e) => SupprimerRangees(NoSeqDesLignes(arbre.GetSelectedRowHandles()));
            // Importation Excel de la classe TIE_Type, comme dans les grilles.
            btnImporter.Click += (s, e) => { if (((TableImportExcel)Activator.CreateInstance(AffDataTable.TIE_Type)).ImporterDepuisExcel()) Recharger(null, Utility.typeSelectionView.DerniereLigne); };
            StackPanel boutons = new StackPanel { Orientation = Orientation.Horizontal };
            boutons.Children.Add(btnAjout);
            boutons.Children.Add(btnModifier);
            boutons.Children.Add(btnSupprimer);
            boutons.Children.Add(btnImporter);
            DockPanel panneau = new DockPanel();
            DockPanel.SetDock(boutons, Dock.Top);
            panneau.Children.Add(boutons);
            panneau.Children.Add(arbre);
            Content = panneau;
            IsVisibleChanged += (s, e) => { if ((bool)e.NewValue && !bCharge) Recharger(); };
            MettreAJourBoutons();
        }

        public TreeListControl GridCont { get; }

        // « [champ] IN (...) » du nœud noSeq et de tous ses descendants, pour filtrer une grille sur cette branche de l'arbre.
        public string GetFilterStringFromTreeDescendants_TreeView(int noSeq, string champ)
        {
            return "[" + champ + "] IN (" + string.Join(", ", GetListeDescendants(noSeq)) + ")";
        }

        // Le nœud noSeq (même absent, comme 0 : « sans groupe ») et ses descendants; colonne parente : la clé suivie de « Parent »
        // (schNoSeqParent).
        internal List<int> GetListeDescendants(int noSeq)
        {
            ChampsDBase parent = ChampParent();
            List<int> liste = parent == null ? new List<int>()
                : ManipulationsDBase.GetListDescendantsFromTableTreeView(AffDataTable.table, AffDataTable.ChampNoSeq.NomChamps, parent.NomChamps, noSeq);
            if (!liste.Contains(noSeq)) liste.Insert(0, noSeq);
            return liste;
        }

        internal override void Recharger(int? noSeq = null, Utility.typeSelectionView selAtteinte = Utility.typeSelectionView.NoSeq)
        {
            if (AffDataTable == null || Niveau < 1) return;
            bCharge = true;
            base.Recharger(noSeq, selAtteinte);
        }

        protected override void OnAffDataTableChange()
        {
            GridCont.View.KeyFieldName = AffDataTable?.NomChampsNoSeq;
            GridCont.View.ParentFieldName = ChampParent()?.NomColonne;
            MettreAJourBoutons();
            if (bCharge) Recharger();
        }

        protected override void OnLigneEnCoursChangee()
        {
            MettreAJourBoutons();
        }

        private ChampsDBase ChampParent()
        {
            string cle = AffDataTable?.ChampNoSeq?.NomChamps;
            return cle == null ? null : AffDataTable.LCD.FirstOrDefault(c => string.Equals(c.NomChamps, cle + "Parent", StringComparison.OrdinalIgnoreCase));
        }

        // Ajout (noSeq 0) ou modification d'un nœud dans la fenêtre de l'arbre, puis relecture sur ce nœud.
        private void Modifier(int noSeq)
        {
            if (AffDataTable?.IDxwFenetreAjMod == null) return;
            Utility.EditRec(AffDataTable.IDxwFenetreAjMod, null, "", AffDataTable.TypeObjet, noSeq, !PeutModifier);
            Recharger(noSeq == 0 ? (int?)null : noSeq, noSeq == 0 ? Utility.typeSelectionView.DernierEnreg : Utility.typeSelectionView.NoSeq);
        }

        private void MettreAJourBoutons()
        {
            btnAjout.IsEnabled = PeutModifier;
            btnModifier.IsEnabled = Niveau >= 1 && AffDataTable?.IDxwFenetreAjMod != null && IsAtLeastOneRecordFocused;
            btnSupprimer.IsEnabled = PeutSupprimer && IsAtLeastOneRecordFocused;
            btnImporter.Visibility = AffDataTable?.TIE_Type != null && Niveau >= 2 ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
