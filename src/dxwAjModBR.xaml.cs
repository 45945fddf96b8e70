using System;
using System.Windows;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for dxwAjModBR.xaml
    /// </summary>
    public partial class dxwAjModBR : BaseAjMod
    {
        #region Constructeurs
        public dxwAjModBR()
        {
            InitializeComponent();
        }
        #endregion Constructeurs

        #region Events
        /// <summary>
        /// This window only runs the shared page setup on load; its fields come from LCD.
        /// </summary>
        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            // InitPageAjMod à la fin pour recalculer les hauteurs en fonction du nombre de champs L0 de L15 qui ont été définis, sans cela la page est trop haute s'il y a moins de 15 champs
            InitPageAjMod(this);  //OK, Attention pas de thread sinon pas OK
        }

        private void dxwAjoutModifBR_ContentRendered(object sender, EventArgs e)
        {
        }

        private void btnCont_btnSaveClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only clicks whose source is the LayoutItem itself rename the UDF label; clicks on the
        /// editor inside it are ignored.
        /// </summary>
        private void LayoutItem_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (e.Source.GetType() == typeof(DevExpress.Xpf.LayoutControl.LayoutItem))
                Utility.EditNomChampsLabelUDF(sender, LCD, this); //Met à jour le champ ChampsDBase sGridCaptionText avec le nouvle nom du champ UDF et dxwAjMod_InitializingNewRow sera appelé pour réinitialiser le Content
        }
        #endregion Events
    }
}
