using System;
using System.Windows;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for dxwAjModBRET.xaml
    /// </summary>
    public partial class dxwAjModBRET : BaseAjMod
    {
        #region Constructeurs
        public dxwAjModBRET()
        {
            InitializeComponent();
        }
        #endregion Constructeurs

        #region Events
        /// <summary>
        /// No comment about field count here, but the same rule holds: InitPageAjMod must run on
        /// the UI thread.
        /// </summary>
        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            InitPageAjMod(this);  //OK, Attention pas de thread sinon pas OK
        }

        private void dxwAjoutModifBRET_ContentRendered(object sender, EventArgs e)
        {
        }

        private void btnCont_btnSaveClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same as in dxwAjModBR: only a click landing directly on the LayoutItem opens the UDF
        /// label edit.
        /// </summary>
        private void LayoutItem_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (e.Source.GetType() == typeof(DevExpress.Xpf.LayoutControl.LayoutItem))
                Utility.EditNomChampsLabelUDF(sender, LCD, this); //Met à jour le champ ChampsDBase sGridCaptionText avec le nouvle nom du champ UDF et dxwAjMod_InitializingNewRow sera appelé pour réinitialiser le Content
        }
        #endregion Events
    }
}
