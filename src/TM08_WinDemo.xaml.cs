/*
 * Runs the trial-version window. The constructor fills the thank-you text and title and hides the
 * logo in distributor builds, then the Loaded handler calls VerifSiActive to show the install and
 * expiry dates, the remaining days and a progress bar. When no days remain, VerifSiActive forces
 * the activation dialog and ends the process if the trial is still expired. The contact and
 * licence links branch on App.IsVersionDistributeur. For distributors they show a message box with
 * the support address; otherwise they open the vendor's web pages or the purchase dialog.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Core;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for TM08_WinDemo.xaml
    /// </summary>
    public partial class windDemo : Window
    {
        public windDemo()
        {
            InitializeComponent();
            // VerifSiActive, run on Loaded, replaces this text with the formatted key-1774
            // version.
            txtMerci.Text = MultiLang.ml.ml_string(1769, "Merci de faire l'essai de ") + App.AppTitle + ' ' + App.MajorVersionApp; 
            if (App.IsVersionDistributeur) imgLogo.Visibility = Visibility.Hidden;
            this.Title = MultiLang.ml.ml_string(1770, "Version d'essai");
        }

        private void btnLater_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Image_MouseEnter(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void Image_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Process.Start("https://www.software-vendor.example/");
        }

        private void txtContactUs_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (App.IsVersionDistributeur)
            {
                DXMessageBox.Show(String.Format(MultiLang.ml.ml_string(1771, "Pour toute information, contactez nous à l'adresse suivante : {0}"), App.EmailSupport), App.AppTitle + " " + App.MajorVersionApp,
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }            
            else
            {
                Process.Start("https://www.software-vendor.example/contact/");
            }
        }

        private void txtClickHereToGetLicence_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (App.IsVersionDistributeur)
            {
                // Four placeholders: distributor name, title, version and support address, in that
                // order.
                DXMessageBox.Show(String.Format(MultiLang.ml.ml_string(1773, "Contactez {0} à l'adresse suivante pour faire l'achat de {1} {2} : {3}"), App.NomDistributeur, App.AppTitle, App.MajorVersionApp, App.EmailSupport), App.AppTitle + " " + App.MajorVersionApp,
                 MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                dxwAchat dlg = new dxwAchat();
                dlg.ShowDialog();
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.VerifSiActive();
        }

        private void btnActivate_Click(object sender, RoutedEventArgs e)
        {
            dxwActivation dlg = new dxwActivation();
            dlg.ShowDialog();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            
        }

        private void winDemo_ContentRendered(object sender, EventArgs e)
        {
           
        }
         
        public void VerifSiActive()
        {
            this.txtMerci.Text = String.Format(MultiLang.ml.ml_string(1774, "Merci de faire l'essai de {0} {1}!"), App.AppTitle, App.MajorVersionApp);
            // {0:d} is the short date pattern of the current culture.
            this.txtDateFirstUse.Text = string.Format("{0:d}", Utility.DateInstall);
            this.txtDateExpire.Text = String.Format("{0:d}", Utility.DateExpire);
            this.txtJoursRestants.Text = Convert.ToString(Utility.NbreJoursRestants);
            this.txtDateDuJour.Text = String.Format("{0:d}", DateTime.Now);
            // The bar runs from 0 to the allotted days and shows the days left; with 30 allotted
            // and 12 remaining it is 12/30 full.
            this.progressBarJoursRestants.Maximum = Utility.NbreJoursDemoAlloues;
            this.progressBarJoursRestants.Minimum = 0;
            this.progressBarJoursRestants.Value = Utility.NbreJoursRestants;
            // Zero or fewer remaining days, read from App.NbreJoursRestants, count as expired.
            if (App.NbreJoursRestants <= 0)
            {
                Utility.IsExpiree = true;
                dxwActivation dlg = new dxwActivation();
                dlg.ShowDialog();
                // ShowDialog blocks until the activation dialog closes, so both flags are read
                // afterwards; if both are still true, Environment.Exit(0) ends the whole process,
                // not just this window.
                if (Utility.IsExpiree && Utility.IsModeDemo) Environment.Exit(0);
            }
        }
    }
}
