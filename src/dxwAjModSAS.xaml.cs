/*
 * Keeps a color picker and a color-code text box in sync and copies the chosen code into the
 * current record's "SASColor" property. On load, the base page setup runs first. Then the picker
 * starts at white when adding, or at the color parsed from the text box when it holds a code, and
 * UpdateCouleur copies the picker back into the box and the record.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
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
    public partial class dxwAjModSAS : BaseAjMod
    {
        public dxwAjModSAS()
        {
            InitializeComponent();
        }

        #region Fonctions régulières


        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            // **** Check si la valeur retournée correspond à une valeur existante de la base de données ****
            InitPageAjMod(this);

            // ICI des propriétés de la UI ont besoin des données 
            if (EtatModifFenetre == etatModif.Ajout)
            {
                // A new record gets white, so "#FFFFFFFF" is written to the record even if the
                // user never touches the picker.
                ClrPcker_Background.SelectedColor = System.Windows.Media.Colors.White;
            }
            if (txtCodeDeCouleur.Text != "")
            {
                // The text must be a string ColorConverter accepts, such as "#FF336699", the same
                // form that Color.ToString writes in UpdateCouleur.
                Color ConvertedColor = (Color)System.Windows.Media.ColorConverter.ConvertFromString((txtCodeDeCouleur.Text));
                ClrPcker_Background.SelectedColor = ConvertedColor;
            }
            // Runs even when neither branch applied, so the record always gets the picker's
            // current code after loading.
            this.UpdateCouleur();
        }
        #endregion
        #region Autre function


        #endregion
        private void ClrPcker_Background_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            this.UpdateCouleur();
        }

        private void UpdateCouleur()
        {
            // Color.ToString gives "#AARRGGBB", for example pure red becomes "#FFFF0000".
            txtCodeDeCouleur.Text = ClrPcker_Background.SelectedColor.ToString();
            ManipulationsDBase.SetPropertyValueRecEnCours(RecEnCours, "SASColor", typeof(string), txtCodeDeCouleur.Text);
        }
    }
}
