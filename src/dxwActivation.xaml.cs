/*
 * Activation window: it shows the machine identification code, checks an entered activation code,
 * and opens the purchase or server-connection dialogs. Window_Activated closes the window whenever
 * App.RetInfoEdition returns false. Closing while App.IsExpiree is true shuts down the whole
 * application instead of returning to it, so an expired trial has to pass the activation check to
 * keep the application running.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Editors;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for dxwActivation.xaml
    /// </summary>
    public partial class dxwActivation : DevExpress.Xpf.Core.DXWindow
    {

        #region Variables locales

        /// <summary>
        /// Generated once per window instance during field initialisation, before the constructor
        /// body runs, and shown in txtCodeID on load.
        /// </summary>
        private string idCodeMachine = Activation.GetNewIdentificationCode();

        #endregion

        #region Constructeur1

        public dxwActivation()
        {
            InitializeComponent();

        }

        #endregion



        #region EvenementsControles

        private void txtMessage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Distributor builds show a contact message with the support email instead of the
            // purchase window.
            if (App.IsVersionDistributeur)
            {
                DevExpress.Xpf.Core.DXMessageBox.Show(string.Format("Contactez {0} à l'adresse suivante pour faire l'achat de {1} {2} : {3}", App.NomDistributeur, App.AppTitle, App.MajorVersionApp, App.EmailSupport), App.AppTitle + " " + App.MajorVersionApp, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            else
            {
                dxwAchat f = new dxwAchat();
                // Opens as a modal dialog, so this handler waits until the purchase window closes.
                f.ShowDialog();
            }
        }

        private void txtConnexionServeur_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ZalteLinCommon.dxwInfoConnVSComm f = new ZalteLinCommon.dxwInfoConnVSComm();
            // Only a confirmed result (true) reinitialises the app for the new database
            // connection; a cancelled or closed dialog leaves it as it was.
            if (f.ShowDialog() == true)
                App.InitAppForNewDBaseConnection();
        }

        private void DXWindow_Loaded(object sender, RoutedEventArgs e)
        {
            txtCodeID.Text = idCodeMachine;
        }

        private void btnActiver_Click(object sender, RoutedEventArgs e)
        {
            // When the check returns false, the window stays open so another code can be entered.
            if (Activation.CheckActivationVFM40(txtCodeActivation.Text))
            {
                this.Close();
            }
        }

        private void txtCodeID_GotMouseCapture(object sender, MouseEventArgs e)
        {
            // Selects the whole identification code when the mouse is captured, ready for copying.
            txtCodeID.SelectAll();
        }

        private void object_MouseEnter(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void object_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }


        private void Window_Activated(object sender, EventArgs e)
        {
            // Runs every time the window gains focus, including after the modal dialogs above
            // return, so a change in edition status made there closes this window.
            if (!App.RetInfoEdition())
            {
                this.Close();
            }
        }

        private void DXWindow_ContentRendered(object sender, EventArgs e)
        {
            // ContentRendered fires after the first render, so the expiry warning appears over the
            // visible window.
            if (App.IsExpiree)
                DevExpress.Xpf.Core.DXMessageBox.Show(string.Format(MultiLang.ml.ml_string(
                    1729, "Votre version d'essai est expirée. Veuillez entrer votre code d'activation ou vous rendre sur notre site web (www.{0}) pour vous procurer votre licence."), App.URLDomaineZalteLin),
                    MultiLang.ml.ml_string(1730, "Version d'essai expirée! "), MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }

        private void DXWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An expired copy ends the application here, whether the window was closed by the user
            // or by a successful activation that left IsExpiree true.
            if (App.IsExpiree)
                Application.Current.Shutdown();
        }

        #endregion
    }
}
