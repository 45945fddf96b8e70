// Stand-in for the library's GridControlOkCancelVSComm: the grid of a selection window (BaseSelList) with OK / Cancel; OK
// gives the chosen rows (ListeNoSeqEnCours), raises BtnOKClick, adds them to the parent list (adtParent) and closes the window.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace ZalteLinCommon
{
    public class GridControlOkCancelVSComm : GrilleVSComm
    {
        public GridControlOkCancelVSComm() : this(new GridControl())
        {
        }

        private GridControlOkCancelVSComm(GridControl grille) : base(grille, grille.View)
        {
            GridCont = grille;
            Button btnOK = new Button { Content = "OK", MinWidth = 80, Margin = new Thickness(2), IsDefault = true };
            Button btnAnnuler = new Button { Content = "Annuler", MinWidth = 80, Margin = new Thickness(2), IsCancel = true };
            btnOK.Click += (s, e) => Confirmer();
            btnAnnuler.Click += (s, e) => Fermer(false);
            StackPanel boutons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            boutons.Children.Add(btnOK);
            boutons.Children.Add(btnAnnuler);
            DockPanel panneau = new DockPanel();
            DockPanel.SetDock(boutons, Dock.Bottom);
            panneau.Children.Add(boutons);
            panneau.Children.Add(grille);
            Content = panneau;
            grille.View.RowDoubleClick += (s, e) => Confirmer();
        }

        public event EventHandler BtnOKClick;

        public GridControl GridCont { get; }

        // Les NoSeq choisis au OK, null tant que rien n'est confirmé.
        public List<int> ListeNoSeqEnCours { get; private set; }

        // Vrai : la fenêtre fait elle-même l'ajout des rangées choisies dans son BtnOKClick.
        public bool AjoutAutoDisabled { get; set; }

        internal BaseSelList Fenetre { get; set; }

        protected override void OnAffDataTableChange()
        {
            ConstruireColonnes(GridCont);
            if (AffDataTable != null) GridCont.View.RowStyle = AffDataTable.RowStyle;
        }

        private void Confirmer()
        {
            ListeNoSeqEnCours = NoSeqDesLignes(GridCont.GetSelectedRowHandles());
            BtnOKClick?.Invoke(this, EventArgs.Empty);
            AfficheDataTable parent = Fenetre?.adtParent;
            if (!AjoutAutoDisabled && parent != null && AffDataTable != null && ListeNoSeqEnCours.Count > 0 && parent.AjouterSelection(AffDataTable, ListeNoSeqEnCours))
                Fenetre.TableViewParent?.RefreshView(null, Utility.typeSelectionView.DerniereLigne);
            Fermer(true);
        }

        private void Fermer(bool bResultat)
        {
            if (!bResultat) ListeNoSeqEnCours = null;
            Window fenetre = Window.GetWindow(this);
            if (fenetre == null || !fenetre.IsLoaded) return;
            try
            {
                fenetre.DialogResult = bResultat;
            }
            catch (InvalidOperationException)
            {
                fenetre.Close();
            }
        }
    }
}
