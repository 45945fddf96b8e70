// Stand-in for the library's LookUpEditVSComm: a DevExpress LookUpEdit (LookUpEditCont) listing the rows of its
// AfficheDataTable (an AfficheDataTable_LUE* class); its value is the NoSeq of the chosen row (NoSeqSel, 0 when none).
using System;
using System.Linq;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;

namespace ZalteLinCommon
{
    public class LookUpEditVSComm : UserControl
    {
        private AfficheDataTable affDataTable;

        public LookUpEditVSComm()
        {
            LookUpEditCont = new LookUpEdit { EditValue = 0, IsTextEditable = false };
            LookUpEditCont.EditValueChanged += (s, e) => EditValueChanged?.Invoke(this, e);
            Content = LookUpEditCont;
        }

        public event EventHandler EditValueChanged;

        public LookUpEdit LookUpEditCont { get; }

        // La liste relue à chaque affectation; le choix de départ : la première rangée (GetFirstRecordOnly) ou NoSeqSelFirst.
        public AfficheDataTable AffDataTable
        {
            get { return affDataTable; }
            set
            {
                affDataTable = value;
                Charger();
            }
        }

        public int NoSeqSel
        {
            get { return Convert.ToInt32(LookUpEditCont.EditValue ?? 0); }
            set { LookUpEditCont.EditValue = value; }
        }

        // Valeur : la clé de la liste; texte montré : son premier champ affichable qui n'est ni la clé ni une image.
        private void Charger()
        {
            if (affDataTable == null) return;
            affDataTable.ChargerDataTable();
            LookUpEditCont.ValueMember = affDataTable.NomChampsNoSeq;
            LookUpEditCont.DisplayMember = affDataTable.LCD.FirstOrDefault(c => c.IsAffichableDansGrid && !c.IsChampsNoSeq
                && !(c.TypeChamps ?? "").StartsWith("BLOB", StringComparison.OrdinalIgnoreCase))?.NomColonne;
            LookUpEditCont.ItemsSource = affDataTable.DataTableEnCours;
            if (affDataTable.GetFirstRecordOnly && affDataTable.DataTableEnCours.Rows.Count > 0 && affDataTable.NomChampsNoSeq != null)
                NoSeqSel = Convert.ToInt32(affDataTable.DataTableEnCours.Rows[0][affDataTable.NomChampsNoSeq]);
            else if (affDataTable.NoSeqSelFirst != 0)
                NoSeqSel = affDataTable.NoSeqSelFirst;
        }
    }
}
