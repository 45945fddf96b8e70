/*
 * Edits the header fields of one BonsReception record in a DevExpress window. Loading restores the
 * saved window and grid layout, labels the four UDF fields from DBaseRENTAREL, sets the date to
 * today and focuses the reference box. Saving reads the sequence numbers from grid
 * gcAED_IO_QuOnRecoit and refuses to continue when that list is empty. Otherwise it writes all
 * text fields and the date in one UPDATE on the brNoSeq row and returns a true DialogResult.
 * Closing saves the layout again under the same window name.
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
	/// Interaction logic for dxwAjModBR_Full.xaml
	/// </summary>
    public partial class dxwAjModBR_Full : DXWindow
	{
		/// <summary>
		/// Assigned by the opener; saving casts it to EnregDBase when non-null, but the UPDATE does
		/// not depend on it.
		/// </summary>
		public object RecEnCours { get; set; }

		public dxwAjModBR_Full()
		{
			this.InitializeComponent();
		}

        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            ZalteLinCommon.Utility.DeserializeDXWindow(this);
            // Restoring runs first so the labels and the today date set afterwards are not
            // replaced by saved values.
            ZalteLinCommon.Utility.DeserializeGrids(this, this.Name);

            liUDF1.Label = DBaseRENTAREL.rcLabelUDFSimple1_BR + ":";
            liUDF2.Label = DBaseRENTAREL.rcLabelUDFSimple2_BR + ":";
            liUDF3.Label = DBaseRENTAREL.rcLabelUDFSimple3_BR + ":";
            liUDF4.Label = DBaseRENTAREL.rcLabelUDFSimple4_BR + ":";
            liNote.Label = Traduction.sNote + ":";
            dtDate.DateEnCours = DateTime.Today;
            this.txtReference.Focus();
        }

        private void dxwAjoutModifBR_ContentRendered(object sender, EventArgs e)
        {
        }

        private void btnCont_btnSaveClick(object sender, EventArgs e)
        {
            // The list holds one sequence number per item row; zero entries means there is nothing
            // to save against.
            List<int> listNoSeqSelectionne = ZalteLinCommon.MethodesExtension.GetListNoSeqFromRowsGrid(gcAED_IO_QuOnRecoit);
            if (listNoSeqSelectionne.Count > 0)
            {
                EnregDBase enreg = null;
                if (RecEnCours != null)
                    enreg = (EnregDBase)RecEnCours;
                
                // The WHERE key is the grid data table's noSeqParent. FormatDateDBase's result is
                // placed without quotes, unlike every text value.
                ZalteLinCommon.ManipulationsDBase.ExecuteQuery(String.Format("UPDATE BonsReception SET brUDFSimple1 = '{0}',brUDFSimple2 = '{1}',brUDFSimple3 = '{2}',brUDFSimple4 = '{3}', brReference = '{4}', brDate = {5},  brNote = '{6}' WHERE brNoSeq = {7}",
                    ZalteLinCommon.MethodesExtension.CheckApos(txtUDF1.Text),
                    ZalteLinCommon.MethodesExtension.CheckApos(txtUDF2.Text),
                    ZalteLinCommon.MethodesExtension.CheckApos(txtUDF3.Text),
                    ZalteLinCommon.MethodesExtension.CheckApos(txtUDF4.Text),
                    ZalteLinCommon.MethodesExtension.CheckApos(txtReference.Text),
                    ZalteLinCommon.Utility.FormatDateDBase(dtDate.DateEnCours),
                    ZalteLinCommon.MethodesExtension.CheckApos(txtNote.Text),
                    gcAED_IO_QuOnRecoit.AffDataTable.noSeqParent));
                    
                // DialogResult can be set only on a modal window; the true value tells the
                // ShowDialog caller the UPDATE ran.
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
            // This matches the deserialize calls in loading, keyed by this.Name.
            ZalteLinCommon.Utility.SerializeDXWindow(this);
            ZalteLinCommon.Utility.SerializeGrids(this, this.Name);
        }
	}
}
