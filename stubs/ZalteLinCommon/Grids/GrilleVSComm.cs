// Base of the library's list controls (GridControlAddEditDelVSComm, GridControlOkCancelVSComm, TreeViewAddEditDelVSComm): a
// DevExpress grid or tree list showing the rows of an AfficheDataTable, its focused row (NoSeq) and the grids that follow it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;

namespace ZalteLinCommon
{
    public abstract class GrilleVSComm : UserControl, INotifyPropertyChanged
    {
        private static readonly ConditionalWeakTable<DataViewBase, GrilleVSComm> grillesDesVues = new ConditionalWeakTable<DataViewBase, GrilleVSComm>();

        private readonly DataControlBase controle;
        private readonly DataViewBase vue;
        private AfficheDataTable affDataTable;
        private bool bRechargement;
        private int noSeqNotifie;
        private int ligneNotifiee = -1;

        protected GrilleVSComm(DataControlBase controle, DataViewBase vue)
        {
            this.controle = controle;
            this.vue = vue;
            grillesDesVues.Add(vue, this);
            vue.FocusedRowHandleChanged += (s, e) => { if (!bRechargement) Notifier(); };
            DependencyPropertyDescriptor.FromProperty(DataControlBase.FilterStringProperty, typeof(DataControlBase)).AddValueChanged(controle, (s, e) => FiltreChange());
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler FocusedRowChanged;

        public AfficheDataTable AffDataTable
        {
            get { return affDataTable; }
            set
            {
                affDataTable = value;
                OnAffDataTableChange();
            }
        }

        // Les grilles qui montrent les rangées liées à la rangée en cours de celle-ci (AfficheDataTable.gcAED_Parent).
        public List<GridControlAddEditDelVSComm> ListGcAED_Child { get; } = new List<GridControlAddEditDelVSComm>();

        // Le NoSeq de la rangée en cours, 0 sans rangée.
        public int NoSeqEnCours
        {
            get
            {
                string champ = AffDataTable?.NomChampsNoSeq;
                return champ == null ? 0 : Convert.ToInt32(controle.GetFocusedRowCellValue(champ) ?? 0);
            }
        }

        public bool IsAtLeastOneRecordFocused
        {
            get { return vue.FocusedRowHandle >= 0 && vue.FocusedRowHandle < controle.VisibleRowCount; }
        }

        // Niveau d'accès à la liste (AfficheDataTable.NiveauAccesGrille) : 1 consulter, 2 ajouter et modifier, 3 aussi supprimer;
        // l'option « pas d'édition » de l'usager retire la modification, « pas de suppression » la suppression. Une liste dont la
        // clé est celle d'une autre table que la sienne (des sommes par pièce) n'a rien à supprimer.
        protected int Niveau => AffDataTable?.NiveauAccesGrille ?? 0;
        protected bool PeutModifier => Niveau >= 2 && Utility.niveauEnCours_PasEdition == 0 && AffDataTable?.IDxwFenetreAjMod != null;
        protected bool PeutSupprimer => Niveau >= 3 && Utility.niveauEnCours_PasSuppression == 0 && AffDataTable?.ChampNoSeq != null
            && (AffDataTable.ChampNoSeq.NomTable == null || string.Equals(AffDataTable.ChampNoSeq.NomTable, AffDataTable.table?.Split(' ')[0], StringComparison.OrdinalIgnoreCase));

        // La grille d'une vue (View_gridCont, TableViewParent), null si la vue n'est pas celle d'une grille de la bibliothèque.
        internal static GrilleVSComm DeLaVue(DataViewBase vueGrille)
        {
            return vueGrille != null && grillesDesVues.TryGetValue(vueGrille, out GrilleVSComm grille) ? grille : null;
        }

        // Relit les rangées et place la rangée en cours : celle du NoSeq donné, sinon selon selAtteinte (dernière ligne, dernier
        // enregistrement, ligne précédente, première ligne), sinon la même rangée qu'avant (par son NoSeq, ou à la même position).
        internal virtual void Recharger(int? noSeq = null, Utility.typeSelectionView selAtteinte = Utility.typeSelectionView.NoSeq)
        {
            if (AffDataTable == null) return;
            int noSeqAvant = NoSeqEnCours;
            int ligneAvant = vue.FocusedRowHandle;
            bRechargement = true;
            try
            {
                AffDataTable.ChargerDataTable();
                if (controle.ItemsSource != AffDataTable.DataTableEnCours) controle.ItemsSource = AffDataTable.DataTableEnCours;
                vue.SelectedRowHandles.Clear();
                vue.FocusedRowHandle = LigneApresRechargement(noSeq, selAtteinte, noSeqAvant, ligneAvant);
            }
            finally
            {
                bRechargement = false;
            }
            // La même rangée relue (sortie, retour, entretien fait) : ses grilles enfants sont aussi relues, chacune sur sa rangée.
            bool bMemeNoSeq = NoSeqEnCours == noSeqNotifie;
            Notifier();
            if (bMemeNoSeq) MettreAJourEnfants(ListGcAED_Child, false);
        }

        internal int LigneDuNoSeq(int noSeq)
        {
            string champ = AffDataTable?.NomChampsNoSeq;
            if (champ == null) return -1;
            for (int ligne = 0; ligne < controle.VisibleRowCount; ligne++)
            {
                if (Convert.ToInt32(controle.GetCellValue(ligne, champ) ?? 0) == noSeq) return ligne;
            }
            return -1;
        }

        // Les NoSeq des rangées montrées (toutes, ou celles des lignes données).
        internal List<int> NoSeqDesLignes(IEnumerable<int> lignes = null)
        {
            string champ = AffDataTable?.NomChampsNoSeq;
            if (champ == null) return new List<int>();
            return (lignes ?? Enumerable.Range(0, controle.VisibleRowCount)).Select(l => controle.GetCellValue(l, champ))
                .Where(v => v != null).Select(v => Convert.ToInt32(v)).ToList();
        }

        // Les grilles enfants suivent la rangée en cours : chacune se recharge maintenant si elle est montrée, sinon à son affichage.
        internal void MettreAJourEnfants(IEnumerable<GridControlAddEditDelVSComm> enfants, bool bAutreParent = true)
        {
            foreach (GridControlAddEditDelVSComm enfant in enfants) enfant.SuivreParent(bAutreParent);
        }

        // Supprime les rangées données après confirmation; une rangée encore référencée (listCorrespDontDelete) est gardée.
        protected void SupprimerRangees(List<int> listNoSeq)
        {
            if (AffDataTable == null || listNoSeq.Count == 0) return;
            if (!PeutSupprimer)
            {
                DXMessageBox.Show(Traduction.sVotreNiveauDaccesModif, Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            string quoi = listNoSeq.Count + " " + (string.IsNullOrEmpty(AffDataTable.TexteEnreg) ? "enregistrement" : AffDataTable.TexteEnreg.ToLower()) + (listNoSeq.Count > 1 ? "s" : "");
            if (DXMessageBox.Show("Êtes-vous certain de vouloir supprimer " + quoi + "?", Utility.AppTitle, MessageBoxButton.YesNo, MessageBoxImage.Warning) != MessageBoxResult.Yes)
                return;
            List<string> refus = new List<string>();
            foreach (int noSeq in listNoSeq)
            {
                string tableReferencant = AffDataTable.GetTableReferencant(noSeq);
                if (tableReferencant != null)
                {
                    refus.Add(noSeq + " (" + tableReferencant + ")");
                    continue;
                }
                // Un bon de réception ou de retour emporte ses lignes, supprimées avant lui : leur trigger défait leurs quantités
                // (la quantité expédiée aussi, tant que le bon existe).
                string lignes = AffDataTable.table == "BonsReception" ? "DELETE FROM DetailBonsReception WHERE dbrNoBonsReception = ?"
                    : AffDataTable.table == "BonsRetour" ? "DELETE FROM DetailBonsRetour WHERE dbretNoBonsRetour = ?" : null;
                if (lignes != null) ManipulationsDBase.ExecuteQuery(lignes, new List<OleDbParameter> { new OleDbParameter { Value = noSeq } });
                // Une liste qui ajoute par mise à jour (listCorrespSiModeSelListUPDATE, les membres d'un groupe) retire la rangée en
                // remettant ces champs à 0 : la rangée reste dans sa table.
                List<ChampsCorrespUPDATE> retraits = AffDataTable.listCorrespSiModeSelListUPDATE;
                ManipulationsDBase.ExecuteQuery((retraits.Count > 0 ? "UPDATE " + AffDataTable.table + " SET " + string.Join(", ", retraits.Select(c => c.ChampsUPDATE + " = 0"))
                    : "DELETE FROM " + AffDataTable.table) + " WHERE " + AffDataTable.ChampNoSeq.NomChamps + " = ?",
                    new List<OleDbParameter> { new OleDbParameter { Value = noSeq } });
            }
            if (refus.Count > 0)
                DXMessageBox.Show("Ces enregistrements sont utilisés ailleurs et n'ont pas été supprimés : " + string.Join(", ", refus), Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
            Recharger(null, Utility.typeSelectionView.Aucune);
        }

        protected virtual void OnAffDataTableChange()
        {
        }

        protected virtual void OnLigneEnCoursChangee()
        {
        }

        protected void OnPropertyChanged(string nomPropriete)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nomPropriete));
        }

        // Colonnes de la grille selon LCD : montrées si IsAffichableDansGrid, ajoutées avant UpdateFieldsAffichableDansGrid (s'il a
        // été appelé) et pas dans ListNomColonneACacher, titre TitreColonne, largeur DefaultGridColLen, style de cellule du champ.
        protected void ConstruireColonnes(GridControl grille)
        {
            grille.Columns.Clear();
            if (AffDataTable == null) return;
            int position = 0;
            // Option « cacher les photos dans les grilles » des paramètres (config_general.xml) : les colonnes d'image restent cachées.
            bool bCacherImages = Utility.configXMLFilesPath != null && Utility.GetXmlAttr(Utility.configXMLFilesPath, "config_general.xml", "Application", "HidePicFromGrids") == "1";
            foreach (ChampsDBase champ in AffDataTable.LCD.GroupBy(c => c.NomColonne, StringComparer.OrdinalIgnoreCase).Select(g => g.First()))
            {
                bool bVisible = champ.IsAffichableDansGrid && (AffDataTable.ChampsGrille?.Contains(champ) ?? true) && !(AffDataTable.ListNomColonneACacher?.Contains(champ.NomColonne) ?? false)
                    && !(bCacherImages && (champ.TypeChamps ?? "").StartsWith("BLOB", StringComparison.OrdinalIgnoreCase));
                GridColumn colonne = new GridColumn
                {
                    FieldName = champ.NomColonne,
                    Header = champ.TitreColonne ?? champ.NomColonne,
                    Visible = bVisible,
                    VisibleIndex = bVisible ? position++ : -1,
                    CellStyle = (champ.FonctionSetStyleOnCol?.Invoke() ?? champ.ColStyle) as Style ?? (string.IsNullOrEmpty(champ.CustomStyle) ? null : TryFindResource(champ.CustomStyle) as Style)
                };
                if (champ.DefaultGridColLen > 0) colonne.Width = champ.DefaultGridColLen;
                grille.Columns.Add(colonne);
            }
        }

        // Un autre filtre : la rangée en cours reste si elle est encore montrée, sinon c'est la première.
        private void FiltreChange()
        {
            if (vue.FocusedRowHandle < 0 || vue.FocusedRowHandle >= controle.VisibleRowCount) vue.FocusedRowHandle = controle.VisibleRowCount > 0 ? 0 : -1;
            Notifier();
        }

        // Annonce un changement de rangée en cours (autre ligne ou autre NoSeq) : propriétés liées, FocusedRowChanged, enfants.
        private void Notifier()
        {
            int noSeq = NoSeqEnCours;
            if (noSeq == noSeqNotifie && vue.FocusedRowHandle == ligneNotifiee) return;
            bool bAutreNoSeq = noSeq != noSeqNotifie;
            noSeqNotifie = noSeq;
            ligneNotifiee = vue.FocusedRowHandle;
            OnPropertyChanged(nameof(NoSeqEnCours));
            OnPropertyChanged(nameof(IsAtLeastOneRecordFocused));
            OnLigneEnCoursChangee();
            FocusedRowChanged?.Invoke(this, EventArgs.Empty);
            if (bAutreNoSeq) MettreAJourEnfants(ListGcAED_Child);
        }

        private int LigneApresRechargement(int? noSeq, Utility.typeSelectionView selAtteinte, int noSeqAvant, int ligneAvant)
        {
            int nombre = controle.VisibleRowCount;
            int ligne = noSeq.HasValue ? LigneDuNoSeq(noSeq.Value) : -1;
            if (ligne >= 0) return ligne;
            if ((selAtteinte & Utility.typeSelectionView.DerniereLigne) != 0) return nombre - 1;
            if ((selAtteinte & Utility.typeSelectionView.DernierEnreg) != 0)
            {
                List<int> noSeqs = NoSeqDesLignes();
                return noSeqs.Count == 0 ? -1 : noSeqs.IndexOf(noSeqs.Max());
            }
            if ((selAtteinte & Utility.typeSelectionView.Previous) != 0) return Math.Min(Math.Max(ligneAvant - 1, 0), nombre - 1);
            if ((selAtteinte & Utility.typeSelectionView.RowSelectionde1ere_de_la_liste) != 0) return nombre > 0 ? 0 : -1;
            if (selAtteinte == Utility.typeSelectionView.NoSeq && !noSeq.HasValue && noSeqAvant != 0)
            {
                ligne = LigneDuNoSeq(noSeqAvant);
                if (ligne >= 0) return ligne;
            }
            return Math.Min(Math.Max(ligneAvant, 0), nombre - 1);
        }
    }
}
