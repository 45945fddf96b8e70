/*
 * Authenticates a user in a modal login window and, on success, fills the session state held on
 * App before closing with a true dialog result. The OK handler takes one of two paths: the literal
 * "admin" name checked against App.AdminPassword, or a parameterised lookup in the Usagers table.
 * When Utility.bCustSetup_fenbevel is set, either path first checks whether the password has
 * expired and opens PasswordChange. Refusing that dialog ends the process unless the current main
 * window is named MainWind. Cancel always ends the process.
 */
using DevExpress.Xpf.Core;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using MultiLang;
using ZalteLinCommon;



namespace Tool_Asset_Manager
{
    /// <summary>
    /// Logique d'interaction pour LoginForm.xaml
    /// </summary>
    public partial class LoginForm : DXWindow
    {
        /// <summary>
        /// If set and not empty, this name is copied into the user-name box once the window has
        /// rendered.
        /// </summary>
        public string DefUserName { get; set; }



        public LoginForm()
        {
            InitializeComponent();
            
            // FindResource throws if the style key is missing from the application resources.
            Style styIconeFenetre = (Style)Application.Current.FindResource("styIconeFenetres");
            Style = styIconeFenetre;

            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Title = "Authentification " + App.AppTitle + " " + App.MajorVersionApp;
            
            
        }



        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // The admin account never touches the Usagers table, so it has no user record.
            string sPassword = App.AdminPassword;

            if (usernameTB.Text.Equals("admin") && PasswordBoxPB.Password.Equals(sPassword))
            {
                //Changement automatique du mot de passe d'administrateur
                if (Utility.bCustSetup_fenbevel)
                {
                    // Rotation applies only when the flag equals 1; the next two values come from
                    // the same ReglesCompil table.
                    short iEnabled = (short)ManipulationsDBase.GetUneRowUneColumn("SELECT rcIsEnabledPwdChange_TAM FROM ReglesCompil");
                    if (iEnabled == 1)
                    {
                        DateTime? dDateLastPwdChange = (DateTime?)ManipulationsDBase.GetUneRowUneColumn("SELECT rcDateLastPwdChange_TAM FROM ReglesCompil");
                        int iDaysBetweenChange = (int)ManipulationsDBase.GetUneRowUneColumn("SELECT rcNbDaysPwdChange_TAM FROM ReglesCompil");

                        // For example, with a 90-day interval and a last change 100 days ago, the
                        // deadline passed 10 days ago, so the change dialog opens.
                        if (dDateLastPwdChange.Value.AddDays(iDaysBetweenChange) < DateTime.Now)
                        {
                            PasswordChange PasswordChange = new PasswordChange();
                            PasswordChange.IsAdminPwdChange = true;
                            if (PasswordChange.ShowDialog() == true)
                            { }
                            else
                            {
                                // When the main window is MainWind, a refused change falls through
                                // and the login still succeeds.
                                if (Application.Current.MainWindow.Name != "MainWind")
                                {
                                    Environment.Exit(0);
                                }
                            }
                        }
                    }
                }


                // Clears any previous user so later code sees an admin session, then sets admin
                // rights and clears the group filter.
                App.usagersEnCours = null;
                
                App.SetNiveauAccesAdmin();
                App.sReqWHEREGroupeASS = "";
                
                DialogResult = true;
                Close();
            }
            else
            {
                // The OleDb ? markers are positional, so the username must come before the
                // password. A null result converts to 0, which the next check treats as failure.
                int iNoUsager = Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("SELECT usNoSeq FROM Usagers WHERE usUsername = ? AND usPassword = ?", new List<OleDbParameter> { new OleDbParameter { Value = usernameTB.Text }, new OleDbParameter { Value = PasswordBoxPB.Text ?? "" } }));

                if (iNoUsager > 0)
                {
                    App.usagersEnCours = new Usagers(iNoUsager);

                    // The access level and group filter are derived from the loaded user, so they
                    // must follow its creation.
                    App.niveauAccesEnCours = new TAM_NiveauxAcces(App.usagersEnCours.USNiveauAcces_TAM);
                    App.sReqWHEREGroupeASS = App.GetReqWHEREGroupeASS();

                    //Changement automatique du mot de passe d'usagers
                    if (Utility.bCustSetup_fenbevel)
                    {
                        // Same expiry rule as the admin path, but it uses the settings stored on
                        // this user's record.
                        if (App.usagersEnCours.USIsEnabledPwdChange == 1 && App.usagersEnCours.USDateLastPwdChange.Value.AddDays(App.usagersEnCours.USDaysBetweenPwdChange) < DateTime.Now)
                        {
                            PasswordChange PasswordChange = new PasswordChange();
                            PasswordChange.NoSeqUsager = App.usagersEnCours.NoSeq;
                            if (PasswordChange.ShowDialog() == true)
                            { }
                            else
                            {
                                if (Application.Current.MainWindow.Name != "MainWind")
                                {
                                    Environment.Exit(0);
                                }
                            }
                        }
                    }

                    DialogResult = true;
                    Close();
                }
                else
                {
                    // The text comes from catalogue entry 1755, with a French fallback. The window
                    // stays open for another try.
                    DXMessageBox.Show(ml.ml_string(1755, "Mot de passe ou nom d'usager incorrect!"), Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }

        private void DXWindow_ContentRendered(object sender, EventArgs e)
        {
            if (DefUserName != null && DefUserName != "")
                usernameTB.Text = DefUserName;

            // Focus goes to the password because the name is often prefilled.
            PasswordBoxPB.Focus();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Ends the whole application, not just this dialog.
            Environment.Exit(0);
        }
    }
}
