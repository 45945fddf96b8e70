/*
 * A dialog that makes the user choose a new password and stores it in the database. On OK, the new
 * and confirmation fields must match and hold at least six characters. The password then goes
 * either to the admin column of ReglesCompil or to the Usagers row chosen by NoSeqUsager, with
 * today's date as the change date, and the dialog closes with a true result. On Cancel, the
 * process ends unless the main window is named "MainWind".
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows;
using DevExpress.Xpf.Core;
using ZalteLinCommon;
using MultiLang;

namespace Tool_Asset_Manager
{
    public partial class PasswordChange : DXWindow
    {
        #region Propriétés

        public string DefUserName { get; set; }
        /// <summary>
        /// Appended to the WHERE clause, so it picks the Usagers row to update when
        /// IsAdminPwdChange is false.
        /// </summary>
        public int NoSeqUsager { get; set; }
        #endregion

        #region Constructeur

        public bool IsAdminPwdChange { get; set; }

        public PasswordChange()
        {
            InitializeComponent();
            Style iconeFen = (Style)Application.Current.FindResource("styIconeFenetres");
            Style = iconeFen;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Title = "Please change your password";
        }

        #endregion

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // "Length > 5" means six or more characters, so "abc12" (5) fails and "abc123" (6)
            // passes.
            if (IsAdminPwdChange && newPwd.Text == confirmPwd.Text && newPwd.Text.Length > 5)
            {
                // With no WHERE clause, every ReglesCompil row gets the new admin password.
                ManipulationsDBase.ExecuteQuery("UPDATE ReglesCompil SET RCMOTPASSEADMIN_TAM = ?, rcDateLastPwdChange_TAM = CAST('NOW' as Date)", new List<OleDbParameter> { new OleDbParameter { Value = newPwd.Text } });
                DialogResult = true;
                Close();
            }
            else if (!IsAdminPwdChange && newPwd.Text == confirmPwd.Text && newPwd.Text.Length > 5)
            {
                ManipulationsDBase.ExecuteQuery("UPDATE Usagers SET USPASSWORD = ?, usDateLastPwdChange = CAST('NOW' as Date) WHERE usNoSeq = " + NoSeqUsager, new List<OleDbParameter> { new OleDbParameter { Value = newPwd.Text } });
                DialogResult = true;
                Close();
            }
            else
            {
                // When both checks fail, only the mismatch message is shown.
                if (newPwd.Text != confirmPwd.Text)
                    DXMessageBox.Show(ml.ml_string(1900, "Password do not match confirmation. Please correct."));
                else if (!(newPwd.Text.Length > 5))
                    DXMessageBox.Show(ml.ml_string(1901, "Password must contains at least 6 characters"));
            }
        }

        private void DXWindow_ContentRendered(object sender, EventArgs e)
        {
            newPwd.Focus();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Apart from this, the handler does nothing itself.
            if (Application.Current.MainWindow.Name != "MainWind")
            {
                Environment.Exit(0);
            }
        }
    }
}
