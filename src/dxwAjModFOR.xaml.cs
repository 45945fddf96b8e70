/*
 * Backs an add or modify window whose loading defers to InitPageAjMod. A button opens a
 * single-selection file dialog and copies the chosen path into txtChemin. The file itself is not
 * opened or read here; only its path is kept.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using MySql.Data.MySqlClient;
using ZalteLinCommon;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.XtraReports.UI;
using DevExpress.Xpf.Editors.Validation;
using DevExpress.Xpf.Editors.Settings;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Logique d'interaction pour dxwAjModFOR.xaml
    /// </summary>
    public partial class dxwAjModFOR : BaseAjMod
    {
        public dxwAjModFOR()
        {
            InitializeComponent();
        }

        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        { 

            InitPageAjMod(this);
        }

        private void btnSelectDBase_Click(object sender, RoutedEventArgs e)
        {
            Stream filestream = null;
            // Instantiate the dialog box
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();

            // Configure open file dialog box
            dlg.Multiselect = false;
            // The filter text comes from a localized string with id 571, with the given pattern as
            // its fallback.
            dlg.Filter = MultiLang.ml.ml_string(571, "All Files | *.*");

            Nullable<bool> result = dlg.ShowDialog();
            // ShowDialog returns true only when the user confirms a selection. Cancelling leaves
            // txtChemin unchanged.
            if (result.Value == true)
            {
                try
                {
                    txtChemin.Text = dlg.FileName;
                }
                catch (Exception err)
                {
                    // Any exception while storing the path is shown to the user with a localized
                    // prefix instead of being thrown.
                    MessageBox.Show(MultiLang.ml.ml_string(572, "Error: Could not read file from disk. Original error: ") + err.Message);
                }
            }
            
            // Cleanup   
            try
            {
                filestream.Close();
            }
            catch
            {
            
            }
        }
    }
}
