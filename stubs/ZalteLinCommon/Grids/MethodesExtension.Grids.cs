// Stand-in for the library's MethodesExtension, the part on the grids: the NoSeq and values of their rows, reloading a grid
// from its view (RefreshView) and placing its focused and selected rows by NoSeq.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.Xpf.Grid;

namespace ZalteLinCommon
{
    public static partial class MethodesExtension
    {
        // Les NoSeq de toutes les rangées montrées de la grille.
        public static List<int> GetListNoSeqFromRowsGrid(this GridControlAddEditDelVSComm gcAED)
        {
            return gcAED.NoSeqDesLignes();
        }

        // Les NoSeq des rangées choisies (la rangée en cours s'il n'y a pas de sélection).
        public static List<int> GetListNoSeqFromSelectedRowsGrid(this TableView vue, string champNoSeq)
        {
            return GetListValuesFromSelectedRowsGrid(vue, champNoSeq).Where(v => v != null).Select(v => Convert.ToInt32(v)).ToList();
        }

        // Les valeurs de la colonne champ des rangées choisies; aucune si la colonne n'est pas dans la grille.
        public static List<object> GetListValuesFromSelectedRowsGrid(this TableView vue, string champ)
        {
            DataControlBase grille = vue.DataControl;
            if (grille == null || string.IsNullOrEmpty(champ) || !((grille.ItemsSource as DataTable)?.Columns.Contains(champ) ?? false)) return new List<object>();
            return grille.GetSelectedRowHandles().Select(l => grille.GetCellValue(l, champ)).ToList();
        }

        // Relit la grille de la vue (la charge d'abord si elle ne l'a jamais été) et place la rangée en cours : celle de noSeq,
        // sinon selon selAtteinte; sans argument, la même rangée qu'avant.
        public static void RefreshView(this TableView vue, int? noSeq = null, Utility.typeSelectionView selAtteinte = Utility.typeSelectionView.NoSeq)
        {
            GrilleVSComm grille = GrilleVSComm.DeLaVue(vue);
            if (grille is GridControlAddEditDelVSComm gcAED && !gcAED.firstInitGcAEDDone)
                gcAED.InitGcAED(noSeq, selAtteinte);
            else
                grille?.Recharger(noSeq, selAtteinte);
        }

        // Met en cours la rangée de ce NoSeq (la clé de la liste, sinon la première colonne de la table).
        public static void SetFocusedRowByNoSeq(this TableView vue, DataTable dataTable, int noSeq)
        {
            string champ = GrilleVSComm.DeLaVue(vue)?.AffDataTable?.NomChampsNoSeq ?? dataTable?.Columns[0].ColumnName;
            int ligne = Lignes(vue, champ, new List<int> { noSeq }).DefaultIfEmpty(-1).First();
            if (ligne >= 0) vue.FocusedRowHandle = ligne;
        }

        // Choisit les rangées de ces NoSeq.
        public static void SetSelectedRowsByListNoSeq(this TableView vue, List<int> listNoSeq, string champNoSeq)
        {
            vue.SelectedRowHandles.Clear();
            vue.SelectedRowHandles.AddRange(Lignes(vue, champNoSeq, listNoSeq));
        }

        private static List<int> Lignes(TableView vue, string champ, List<int> listNoSeq)
        {
            DataControlBase grille = vue.DataControl;
            if (grille == null || champ == null) return new List<int>();
            return Enumerable.Range(0, grille.VisibleRowCount).Where(l => listNoSeq.Contains(Convert.ToInt32(grille.GetCellValue(l, champ) ?? 0))).ToList();
        }
    }
}
