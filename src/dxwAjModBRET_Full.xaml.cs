/*
 * Edits the header fields of one BonsRetour record in a DevExpress window. Loading restores the
 * saved window and grid layout, labels the four UDF fields from DBaseRENTAREL, sets the date to
 * today and focuses the reference box. Saving first reads the sequence numbers from grid
 * gcAED_IO_QuOnRecoit. If that list is empty, it only shows a warning and the window stays open.
 * Otherwise it writes all text fields and the date in one UPDATE and closes with a true
 * DialogResult. Closing saves the layout again under the same window name that loading used.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using System.Data.SqlClient;

using DevExpress.Xpf.Core;
using MessageBox = DevExpress.Xpf.Core.DXMessageBox;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = System.Windows.MessageBoxImage;

using GridLayout = DevExpress.Xpf.Grid.GridControl;
using CardLayout = DevExpress.Xpf.Grid.GridControl;
using ZalteLinCommon;
using DevExpress.Xpf.Grid;
using Utility = ZalteLinCommon.Utility;
using Traduction = ZalteLinCommon.Traduction;
using SendGrid;
using MultiLang;

namespace Tool_Asset_Manager
{
	/// <summary>
	/// Interaction logic for dxwAjModBRET_Full.xaml
	/// </summary>
    public partial class dxwAjModBRET_Full : DXWindow
	{
		/// <summary>
		/// Set by whoever opens the window; saving casts it to EnregDBase when it is non-null, but
		/// the UPDATE does not use it.
		/// </summary>
		public object RecEnCours { get; set; }

		public dxwAjModBRET_Full()
		{
			this.InitializeComponent();
		}

        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            // Layout is restored before the labels and date are set below, so the restore cannot
            // overwrite those values.
            ZalteLinCommon.Utility.DeserializeDXWindow(this);
            ZalteLinCommon.Utility.DeserializeGrids(this, this.Name);

            liUDF1.Label = DBaseRENTAREL.rcLabelUDFSimple1_BRET + ":";
            liUDF2.Label = DBaseRENTAREL.rcLabelUDFSimple2_BRET + ":";
            liUDF3.Label = DBaseRENTAREL.rcLabelUDFSimple3_BRET + ":";
            liUDF4.Label = DBaseRENTAREL.rcLabelUDFSimple4_BRET + ":";
            liNote.Label = Traduction.sNote + ":";
            dtDate.DateEnCours = DateTime.Today;
            this.txtReference.Focus();
        }

        private void dxwAjoutModifBRET_ContentRendered(object sender, EventArgs e)
        {
        }

        private void btnCont_btnSaveClick(object sender, EventArgs e)
        {
            // An empty list means no item row is present, which blocks saving.
            List<int> listNoSeqSelectionne = ZalteLinCommon.MethodesExtension.GetListNoSeqFromRowsGrid(gcAED_IO_QuOnRecoit);
            if (listNoSeqSelectionne.Count > 0)
            {
                EnregDBase enreg = null;
                if (RecEnCours != null)
                    enreg = (EnregDBase)RecEnCours;

                // The target row comes from noSeqParent of the grid's data table, not from
                // RecEnCours. The date is the only value with no quotes around it, so
                // FormatDateDBase's output goes into the SQL exactly as returned.
                ZalteLinCommon.ManipulationsDBase.ExecuteQuery(String.Format("UPDATE BonsRetour SET bretUDFSimple1 = '{0}',bretUDFSimple2 = '{1}',bretUDFSimple3 = '{2}',bretUDFSimple4 = '{3}', bretReference = '{4}', bretDate = {5},  bretNote = '{6}' WHERE bretNoSeq = {7}",
                    ZalteLinCommon.MethodesExtension.CheckApos(txtUDF1.Text),
                    ZalteLinCommon.MethodesExtension.CheckApos(txtUDF2.Text),
                    ZalteLinCommon.MethodesExtension.CheckApos(txtUDF3.Text),
                    ZalteLinCommon.MethodesExtension.CheckApos(txtUDF4.Text),
                    ZalteLinCommon.MethodesExtension.CheckApos(txtReference.Text),
                    ZalteLinCommon.Utility.FormatDateDBase(dtDate.DateEnCours),
                    ZalteLinCommon.MethodesExtension.CheckApos(txtNote.Text),
                    gcAED_IO_QuOnRecoit.AffDataTable.noSeqParent));

                // Setting DialogResult only works on a window opened with ShowDialog; it reports
                // success to that caller.
                this.DialogResult = true;
                this.Close();
            }//if (listNoSeqSelectionne.Count > 0)
            else if (listNoSeqSelectionne.Count == 0)
            {
                MessageBox.Show(ml.ml_string(1802, "Aucun item n'est sélectionné! Pour pouvoir enregistrer, vous devez ajouter au moins un item à la liste d'items."), Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void LayoutItem_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

        }

        private void txtNote_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void btnCont_btnCancelClick(object sender, EventArgs e)
        {

        }

        private void dxwAjMod_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The name passed here matches the one used when loading, so the next load finds this
            // saved layout.
            ZalteLinCommon.Utility.SerializeDXWindow(this);
            ZalteLinCommon.Utility.SerializeGrids(this, this.Name);
        }
	}
}
