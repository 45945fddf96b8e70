using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Data.SqlClient;


using ZalteLinCommon;


using DevExpress.Xpf.Printing;
using DevExpress.XtraPrinting;
using DevExpress.Xpf.Docking;
using DevExpress.XtraReports.UI;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Scheduler;
using DevExpress.XtraScheduler;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.LayoutControl;
using System.Drawing.Imaging;
using static ZalteLinCommon.Utility;







namespace Tool_Asset_Manager
{
    public partial class dxwAjModSDE : BaseAjMod
    {
        /// <summary>
        /// Dialog for adding or editing a department; all fields are handled by InitPageAjMod.
        /// </summary>
        public dxwAjModSDE()
        {
            InitializeComponent();
        }

        #region Fonctions régulières


        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            // ICI des propriétés de la UI ont besoin des données 
            // **** Check si la valeur retournée correspond à une valeur existante de la base de données ****
            InitPageAjMod(this);
        }
        #endregion
        #region Autre function


        #endregion
    }
}
