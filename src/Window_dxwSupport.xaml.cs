/*
 * Code-behind for a support window, driven by its Loaded handler and by click events. On load it
 * reads static settings from DBaseRENTAREL and App to fill in database location, bug-report files,
 * activation data and an upgrade choice list. The other handlers act on that state later. They
 * email selected reports or the local database file, open folders and web pages, reset saved
 * layout folders after a confirmation, re-check the activation code, and build an upgrade link
 * from the selected EditionUpg. Load must run first, because it fills lstBugReport and cmbUpgrade,
 * which the later handlers read.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using System.Xaml;

//Imports obligatoires
using DevExpress.Xpf.Core;
using System.Data.OleDb;
using ZalteLinCommon;
using MultiLang;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for dxwSupport.xaml
    /// </summary>
    public partial class dxwSupport : DevExpress.Xpf.Core.DXWindow
    {
        /// <summary>
        /// Appended as is to the end of every upgrade link built in txtUpgrade_MouseDown.
        /// </summary>
        private string suffixeSourceFS = "";

        public dxwSupport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared by the clickable text elements, which show a hand cursor while hovered and an
        /// arrow again on leave.
        /// </summary>
        private void object_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Cursor = System.Windows.Input.Cursors.Hand;
        }
        private void object_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Cursor = System.Windows.Input.Cursors.Arrow;
        }
        private void TextBlock_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example/contact/?product_tam2=selected");
        }

        /// <summary>
        /// Sets up every section of the window from static application state. It has to run before
        /// any other handler, since they read the list and combo box it fills.
        /// </summary>
        private void DXWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Only a "hosted" connection shows the hosted group and its access code. Any other
            // value, including an unknown one, shows the non-hosted group.
            if (DBaseRENTAREL.dbaseConnectionType == "hosted")
            {
                lgDBaseHosted.Visibility = Visibility.Visible;
                lgDBaseNonHosted.Visibility = Visibility.Collapsed;
                txtAccesCodeIfHosted.Text = DBaseRENTAREL.dbaseAccessCodeIfHosted;
            }
            else
            {
                lgDBaseHosted.Visibility = Visibility.Collapsed;
                lgDBaseNonHosted.Visibility = Visibility.Visible;
            }

            // Extended selection lets the user pick several reports, and btnSendBugReport_Click
            // attaches each selected one.
            lstBugReport.SelectionMode = System.Windows.Controls.SelectionMode.Extended;
            txtURLNetworkSetup.Text = "http://downloads.vendor.example/docs/NetworkSetupTAM20.pdf";
            txtURLRemoteServerSetup.Text = "http://downloads.vendor.example/docs/RemoteServerAccess.pdf";
            txtUserGuide_PDF.Text = "http://downloads.vendor.example/docs/userguide_tam20_en.pdf";

            //dBase
            txtOrdinateurDBase.Text = DBaseRENTAREL.dbaseServer;
            // The path and file name are joined with a backslash, the same way btnSendDBase_Click
            // rebuilds the path for the attachment.
            txtDossierDBase.Text = DBaseRENTAREL.dbasePath + "\\" + DBaseRENTAREL.dbaseFile;

            // On désactive le bouton pour envoyer la DBase s'il s'agit d'une DBase située sur un autre ordinateur.
            if (DBaseRENTAREL.dbaseServer != "(local)" && DBaseRENTAREL.dbaseServer != "localhost" && DBaseRENTAREL.dbaseServer != App.OrdinateurEnCours)
                btnSendDBase.IsEnabled = false;
            else
                btnSendDBase.IsEnabled = true;

            //Rapports
            if (!Directory.Exists(App.bugReportsFilesPath))
            {
                // The folder is created if it is missing, so the enumeration below never fails
                // because the folder does not exist. An empty folder just leaves the list empty.
                Directory.CreateDirectory(App.bugReportsFilesPath);
            }
            // The path is appended to any text the label already has, not set over it.
            txtDossierBugReports.Text += App.bugReportsFilesPath;
            // Full paths are sorted in descending string order, so "b.log" is listed above
            // "a.log".
            var filesbug = Directory.EnumerateFiles(App.bugReportsFilesPath).OrderByDescending(filename => filename);
            foreach (string filename in filesbug)
            {
                // Only the part after the folder path is shown. The send handler joins the folder
                // path, a backslash and this stored text to find the file again.
                lstBugReport.Items.Add(filename.Replace(App.bugReportsFilesPath, ""));
            }

            //Activation
            txtCodeIdentification.Text = Activation.GetNewIdentificationCode();
            lblEdition.Content = App.EditionEnCoursLong;
            lblVersion.Content = App.FullAssemblyVersion;
            if (App.IsModeDemo)
            {
                txtCodeActivation.Text = "";
                layitUpgradeCmb.Visibility = Visibility.Collapsed;
                layitUpgradeTxt.Visibility = Visibility.Collapsed;
            }
            else
            {
                // In demo mode no code is read from the database. Otherwise the stored activation
                // code is fetched from the ReglesCompil table and the upgrade rows are shown.
                txtCodeActivation.Text = ManipulationsDBase.GetUneRowUneColumn("SELECT RCCODEACTIVATION_TAM FROM ReglesCompil").ToString();
                layitUpgradeCmb.Visibility = Visibility.Visible;
                layitUpgradeTxt.Visibility = Visibility.Visible;
            }
            // The first item is a placeholder whose short names are empty. The selection handler
            // hides the upgrade link for it, and the click handler ignores it because its value
            // member is empty.
            cmbUpgrade.Items.Add(new EditionUpg { NomPrevEditionShort = "", NomUpgrEditionLong = "N/D", NomUpgrEditionShort = "" });
            // Only STANDALONE gets a real upgrade entry. Every other edition sees just the
            // placeholder.
            switch (App.EditionEnCoursShort)
            {
                case "STANDALONE":
                    cmbUpgrade.Items.Add(new EditionUpg { NomPrevEditionShort = "STANDALONE", NomUpgrEditionLong = "Network Edition", NomUpgrEditionShort = "NETWORK" });
                    break;

                default:
                    break;
            }
            // The long name is what the user sees. The short upgrade name becomes
            // SelectedItemValue, which txtUpgrade_MouseDown tests.
            cmbUpgrade.DisplayMember = "NomUpgrEditionLong";
            cmbUpgrade.ValueMember = "NomUpgrEditionShort";
            // Selecting index 0 raises the selection handler with the placeholder, so the upgrade
            // link starts hidden.
            cmbUpgrade.SelectedIndex = 0;
        }

        /// <summary>
        /// Only selected items whose file still exists are attached. If nothing is selected, or
        /// every file is gone, the mail opens with no attachments.
        /// </summary>
        private void btnSendBugReport_Click(object sender, RoutedEventArgs e)
        {
            MAPI mail = new MAPI();
            foreach (string file in lstBugReport.SelectedItems)
            {
                if (System.IO.File.Exists(App.bugReportsFilesPath + "\\" + file))
                    mail.AddAttachment(App.bugReportsFilesPath + "\\" + file);
            }
            mail.AddRecipientTo(App.EmailSupport);
            mail.SendMailPopup("Bug report - " + App.AppTitle + " " + App.MajorVersionApp, "");
        }

        private void txtDossierBugReports_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start(App.bugReportsFilesPath);
        }

        private void txtDossierDBase_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // This is the same local-server test used when loading. A database on another computer
            // cannot be opened as a local folder, so a message is shown instead.
            if (DBaseRENTAREL.dbaseServer != "(local)" && DBaseRENTAREL.dbaseServer != "localhost" && DBaseRENTAREL.dbaseServer != App.OrdinateurEnCours)
            {
                DXMessageBox.Show(ml.ml_string(1747, "La base de données est située sur l'ordinateur distant '")
                    + DBaseRENTAREL.dbaseServer
                    + ml.ml_string(1748, "'. Le dossier ne peut être ouvert à partir de ce poste.")
                    , Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
                System.Diagnostics.Process.Start(DBaseRENTAREL.dbasePath);
        }

        /// <summary>
        /// The send button is only enabled for a local database. If the file is missing, the mail
        /// still opens without an attachment.
        /// </summary>
        private void btnSendDBase_Click(object sender, RoutedEventArgs e)
        {
            MAPI mail = new MAPI();
            if (System.IO.File.Exists(DBaseRENTAREL.dbasePath + "\\" + DBaseRENTAREL.dbaseFile))
                mail.AddAttachment(DBaseRENTAREL.dbasePath + "\\" + DBaseRENTAREL.dbaseFile);
            mail.AddRecipientTo(App.EmailSupport);
            mail.SendMailPopup("DBase - " + App.AppTitle + " " + App.MajorVersionApp, "");
        }

        /// <summary>
        /// For editions that cannot run on a network, a notice about the edition is shown first,
        /// and the document is then opened in every case.
        /// </summary>
        private void txtURLNetworkSetup_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!App.IsNetworkable)
                DXMessageBox.Show(ml.ml_string(989, "L'édition que vous possédez actuellement (") + App.EditionEnCoursLong + ml.ml_string(990, ") ne permet pas l'installation réseau!"), Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Exclamation);

            System.Diagnostics.Process.Start("http://downloads.vendor.example/docs/NetworkSetupTAM20.pdf");
        }

        private void txtURLRemoteServerSetup_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!App.IsNetworkable)
                DXMessageBox.Show(ml.ml_string(989, "L'édition que vous possédez actuellement (") + App.EditionEnCoursLong + ml.ml_string(990, ") ne permet pas l'installation réseau!"), Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Exclamation);

            System.Diagnostics.Process.Start("http://downloads.vendor.example/docs/RemoteServerAccess.pdf");
        }

        /// <summary>
        /// The four layout-reset handlers follow one pattern. Cancel or No does nothing; any other
        /// result deletes the matching layout folder, sets a Utility flag and says the change takes
        /// effect on restart.
        /// </summary>
        private void btnLAYInitAll_Click(object sender, RoutedEventArgs e)
        {
            switch (DXMessageBox.Show(ml.ml_string(1749, "Êtes-vous certain de vouloir réinitialiser l'apparence de tout les éléments de l'application à leur état d'origine?"),
                Utility.AppTitle, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation))
            {
                case MessageBoxResult.Cancel:
                case MessageBoxResult.No:
                    break;
                default:
                    // This removes the whole layout folder, which holds the "grid",
                    // "reportslayout" and "ribbon" folders that the other handlers delete one at a
                    // time.
                    if (Directory.Exists(App.layoutXMLFilesPath)) Utility.DeleteDirectory(App.layoutXMLFilesPath);
                    Utility.bDontSerializeAll = true;
                    DXMessageBox.Show(ml.ml_string(1750, "Les changements ont été apportés et prendront effet au redémarrage de l'application"),
                        ml.ml_string(1751, "Changements effectués"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    break;
            }
        }

        private void btnLAYInitGrids_Click(object sender, RoutedEventArgs e)
        {
            switch (DXMessageBox.Show(ml.ml_string(1752, "Êtes-vous certain de vouloir réinitialiser l'apparence de toute les grilles de l'application à leur état d'origine?"),
                Utility.AppTitle, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation))
            {
                case MessageBoxResult.Cancel:
                case MessageBoxResult.No:
                    break;
                default:
                    // The subfolder path is built by plain concatenation, so layoutXMLFilesPath
                    // must end with a separator for "grid" to sit inside it. The same holds for
                    // the other two subfolders.
                    if (Directory.Exists(App.layoutXMLFilesPath + "grid")) Utility.DeleteDirectory(App.layoutXMLFilesPath + "grid");
                    Utility.bDontSerializeGrids = true;
                    DXMessageBox.Show(ml.ml_string(1750, "Les changements ont été apportés et prendront effet au redémarrage de l'application"),
                        ml.ml_string(1751, "Changements effectués"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    break;
            }
        }

        private void btnLAYInitReports_Click(object sender, RoutedEventArgs e)
        {
            switch (DXMessageBox.Show(ml.ml_string(1753, "Êtes-vous certain de vouloir réinitialiser l'apparence des rapports à leur état d'origine?"),
                Utility.AppTitle, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation))
            {
                case MessageBoxResult.Cancel:
                case MessageBoxResult.No:
                    break;
                default:
                    if (Directory.Exists(App.layoutXMLFilesPath + "reportslayout")) Utility.DeleteDirectory(App.layoutXMLFilesPath + "reportslayout");
                    Utility.bDontSerializeReports = true;
                    DXMessageBox.Show(ml.ml_string(1750, "Les changements ont été apportés et prendront effet au redémarrage de l'application"),
                        ml.ml_string(1751, "Changements effectués"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    break;
            }
        }

        private void btnLAYInitToolBar_Click(object sender, RoutedEventArgs e)
        {
            switch (DXMessageBox.Show(ml.ml_string(1754, "Êtes-vous certain de vouloir réinitialiser l'apparence la barre d'outil à son état d'origine?"),
                Utility.AppTitle, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation))
            {
                case MessageBoxResult.Cancel:
                case MessageBoxResult.No:
                    break;
                default:
                    if (Directory.Exists(App.layoutXMLFilesPath + "ribbon")) Utility.DeleteDirectory(App.layoutXMLFilesPath + "ribbon");
                    Utility.bDontSerializeToolbar = true;
                    DXMessageBox.Show(ml.ml_string(1750, "Les changements ont été apportés et prendront effet au redémarrage de l'application"),
                        ml.ml_string(1751, "Changements effectués"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    break;
            }
        }

        /// <summary>
        /// The title of the main window is rebuilt only when the entered code passes the activation
        /// check. A failed check changes nothing here.
        /// </summary>
        private void btnEnregistrer_Click(object sender, RoutedEventArgs e)
        {
            if (Activation.CheckActivationVFM40(txtCodeActivation.Text))
            {
                MainWindow owner = (System.Windows.Application.Current.MainWindow as MainWindow);
                owner.Title = App.AppTitle + " " + App.MajorVersionApp;
            }
        }

        /// <summary>
        /// The link is built from the selected item's previous and upgrade short names,
        /// lower-cased. For the STANDALONE entry that gives the store prefix followed by
        /// "standalone-to-network" and then suffixeSourceFS.
        /// </summary>
        private void txtUpgrade_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The placeholder's value member is an empty string, so choosing it never opens a
            // link.
            if (cmbUpgrade.SelectedItemValue != null && cmbUpgrade.SelectedItemValue != "")
            {
                EditionUpg _selectedEdition = (EditionUpg)cmbUpgrade.SelectedItem;
                string linkUpgrade = "https://store.vendor.example/tam2-upg-"
                    + _selectedEdition.NomPrevEditionShort.ToLower() + "-to-"
                    + _selectedEdition.NomUpgrEditionShort.ToLower() + suffixeSourceFS;
                System.Diagnostics.Process.Start(linkUpgrade);
            }
        }

        /// <summary>
        /// The link text is shown only for a real upgrade entry, which has a non-empty previous
        /// edition. A null selection or the placeholder hides it.
        /// </summary>
        private void cmbUpgrade_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            if (cmbUpgrade.SelectedItem != null)
            {
                EditionUpg _selectedEdition = (EditionUpg)cmbUpgrade.SelectedItem;
                if (_selectedEdition.NomPrevEditionShort != "")
                {
                    txtUpgrade.Visibility = Visibility.Visible;
                    txtUpgrade.Text = ml.ml_string(1746, "Cliquez ici pour passer à ") + _selectedEdition.NomUpgrEditionLong;
                }
                else
                    txtUpgrade.Visibility = Visibility.Collapsed;
            }
            else
                txtUpgrade.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// One row of the upgrade combo box: the edition being upgraded from, the target edition's
        /// short and long names, and a link field.
        /// </summary>
        public class EditionUpg
        {
            public string NomPrevEditionShort { get; set; }
            public string NomUpgrEditionShort { get; set; }
            public string NomUpgrEditionLong { get; set; }
            public string LinkUpgrade { get; set; }
        }


        private void txtUserGuide_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

        }

        private void txtUserGuide_PDF_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("http://downloads.vendor.example/docs/userguide_tam20_en.pdf");
        }

        /// <summary>
        /// The help address goes through the translation lookup, so each language can point at its
        /// own help pages.
        /// </summary>
        private void txtUserGuide_ONLINE_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start(ml.ml_string(1779, "http://www.vendor.example/tam20/help/fr/index.htm"));
        }

        private void txtURLHelpCenter_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("https://support.vendor.example/hc/en-us");
        }

        /// <summary>
        /// In the distributor version, the hosted-service contact and cancel links show the support
        /// email in a message and open no page.
        /// </summary>
        private void linkContactUsHosted_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (Utility.IsVersionDistributeur)
            {
                DXMessageBox.Show("Pour toute information, contactez nous à l'adresse suivante : " + Utility.EmailSupport,
                    Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            System.Diagnostics.Process.Start("https://www.vendor.example/contact/?product_tam2=selected");
        }

        private void linkCancelHosted_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (Utility.IsVersionDistributeur)
            {
                DXMessageBox.Show("Pour toute information, contactez nous à l'adresse suivante : " + Utility.EmailSupport,
                    Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // The hosted access code goes into the request text, so the contact page receives
            // which hosted database the cancellation is for.
            string messageEmail = "Database Hosting Services Cancellation request. Access code : " + DBaseRENTAREL.dbaseAccessCodeIfHosted;
            System.Diagnostics.Process.Start("https://www.vendor.example/contact/?message=" + messageEmail);
        }
    }
}
