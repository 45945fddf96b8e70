/*
 * Location picker that tracks the sliNoSeq of the focused grid row in NoSeqLocalisationSel. OK
 * accepts only a non-zero selection, Cancel resets it to 0, and window layout is restored when
 * content renders and saved on closing.
 */
using System;
using System.ComponentModel;
using System.Windows;
using DevExpress.Xpf.Core;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public partial class dxwSelLocation : DXWindow
    {
        private AfficheDataTable _affDataTableParDefaut;
        public AfficheDataTable AffDataTableParDefaut
        {
            get { return _affDataTableParDefaut; }
            set
            {
                _affDataTableParDefaut = value;
                // Assigning null keeps whatever table the grid already has.
                if (value != null)
                    tvAED_Localisation.AffDataTable = value;
            }
        }
        public int NoSeqLocalisationSel { get; set; }
        public dxwSelLocation()
        {
            InitializeComponent();

            // Inside the constructor the property has not been assigned yet, so the default SLI
            // table, with sliNote hidden, is installed. A caller that sets AffDataTableParDefaut
            // later replaces it through the setter.
            if (AffDataTableParDefaut != null)
                tvAED_Localisation.AffDataTable = AffDataTableParDefaut;
            else
                tvAED_Localisation.AffDataTable = new AfficheDataTable_SLI { ListNomColonneACacher = new System.Collections.Generic.List<string>() { "sliNote" }, ShowSearchPanelOnFirstLoad = false };
        }

        private void DXWindow_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void tvAED_Localisation_FocusedRowChanged(object sender, System.EventArgs e)
        {
            // Convert.ToInt32 turns a null cell, such as when no row is focused, into 0, which OK
            // treats as no selection.
            NoSeqLocalisationSel = Convert.ToInt32(tvAED_Localisation.GridCont.GetFocusedRowCellValue("sliNoSeq"));
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (NoSeqLocalisationSel == 0)
            {
                DXMessageBox.Show(MultiLang.ml.ml_string(1389, "Veuillez faire une sélection"), App.AppTitle, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            DialogResult = true;
            Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Clears the selection so a caller reading NoSeqLocalisationSel after a cancel sees 0.
            NoSeqLocalisationSel = 0;
        }


        private void DXWindow_ContentRendered(object sender, EventArgs e)
        {
            Utility.DeserializeDXWindow(this);
        }

        private void DXWindow_Closing(object sender, CancelEventArgs e)
        {
            Utility.SerializeDXWindow(this);
        }
    }
}
