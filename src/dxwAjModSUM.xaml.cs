using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;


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
    public partial class dxwAjModSUM : BaseAjMod
    {
        /// <summary>
        /// Dialog for adding or editing a unit of measure and its conversion factor.
        /// </summary>
        public dxwAjModSUM()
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

        /// <summary>
        /// The reference unit converts to itself, so its factor must be 1; unchecking restores
        /// SUMFacteurConv from the current record.
        /// </summary>
        private void chkIsUniteRef_Validate(object sender, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {
            // Si l'utilisateur coche l'unité de base (UMF), on force le facteur de conversion à 1
            if (object.Equals(e.Value, true))
            {
                txtFacteurConv.EditValue = 1;
            }
            //Sinon, on rétablit la valeur originale
            else
            {
                System.Reflection.PropertyInfo pi = RecEnCours.GetType().GetProperty("SUMFacteurConv");
                // The stored factor can be null on a new record, which clears the field.
                txtFacteurConv.EditValue = (decimal?)(pi.GetValue(RecEnCours, null));
            }
        }

    }
}
