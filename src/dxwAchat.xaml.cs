/*
 * Purchase window: its links open web pages through Process.Start, and two radio buttons drive a
 * suggested edition name. UpdateNomEditionSuggeree runs on load and on each radio change. It
 * stores a display name and a URL part in fields that txtNomEdition_MouseDown reads later, so
 * clicking the name opens the page for the last computed choice. suffixeSourceFS is appended to
 * each store address built here.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for dxwAchat.xaml
    /// </summary>
    public partial class dxwAchat : DevExpress.Xpf.Core.DXWindow
    {

        #region Variables locales

        private int NbreVehiculesSelected = 10;
        private string NomEditionSuggeree = "";
        private string URLEditionSuggeree = "";
        /// <summary>
        /// Appended after the edition part of every store address this window opens, including the
        /// one built in UpdateNomEditionSuggeree.
        /// </summary>
        private string suffixeSourceFS = "";

        #endregion
        #region Constructeur

        public dxwAchat()
        {
            InitializeComponent();
            // The title is App.AppTitle and App.MajorVersionApp joined by a single space.
            this.Title = string.Format("{0} {1}", App.AppTitle, App.MajorVersionApp);
        }

        #endregion



        #region EvenementsControles

        private void txtPolicy_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // ml_string is called with id 1727 and the literal address, and whatever it returns is
            // opened.
            System.Diagnostics.Process.Start(MultiLang.ml.ml_string(1727, "http://www.publisher.example/fr/acheter/#pricingpolicy"));
        }

        /// <summary>
        /// This hover handler is shared by the clickable elements and shows a hand cursor;
        /// object_MouseLeave restores the arrow.
        /// </summary>
        private void object_MouseEnter(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void object_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start(MultiLang.ml.ml_string(1728, "http://www.publisher.example/fr/"));
        }

        private void txtNomEdition_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Uses URLEditionSuggeree from the last UpdateNomEditionSuggeree call, so before the
            // window has loaded this part of the address is empty.
            System.Diagnostics.Process.Start(string.Format("https://store.publisher.example/tam2-{0}", URLEditionSuggeree));
        }


        private void rdbtnNetwYes_Checked(object sender, RoutedEventArgs e)
        {
            UpdateNomEditionSuggeree();
        }

        private void rdbtnNetwNo_Checked(object sender, RoutedEventArgs e)
        {
            UpdateNomEditionSuggeree();
        }

        #endregion

        private void UpdateNomEditionSuggeree()
        {
            // Radio Checked events can fire during InitializeComponent, before the window is
            // loaded; this guard skips them, and DXWindow_Loaded performs the first real update.
            if (this.IsLoaded)
            {
                string nomEdition = "";
                string suffixeURLEdition = "";

                // IsChecked is a nullable bool, so only an explicit true selects Network; false or
                // null falls to Standalone.
                if (this.rdbtnNetwYes.IsChecked == true)
                {
                    nomEdition = "Network";
                    suffixeURLEdition = "network";

                }
                else
                {
                    nomEdition = "Standalone";
                    suffixeURLEdition = "standalone";
                }

                // For example, with Network checked this gives "Network Edition", and the URL part
                // becomes "network" followed by suffixeSourceFS.
                this.NomEditionSuggeree = string.Format("{0} Edition", nomEdition);
                this.URLEditionSuggeree = suffixeURLEdition;

                this.URLEditionSuggeree += suffixeSourceFS;

                this.txtNomEdition.Text = NomEditionSuggeree;
            }
        }


        private void DXWindow_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateNomEditionSuggeree();
        }


        private void btnStandalone_Click(object sender, RoutedEventArgs e)
        {
            // Opens the standalone store page directly, whatever the radio selection is.
            System.Diagnostics.Process.Start("https://store.publisher.example/tam2-standalone" + suffixeSourceFS);
        }

        private void btnNetwork_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://store.publisher.example/tam2-network" + suffixeSourceFS);
        }
    }
}
