/*
 * Lets the user choose a single file through an open-file dialog and stores its full path in
 * txtChemin; nothing is read from disk. Once loading has run, the page is handed to the base
 * class's InitPageAjMod.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for dxwAjModFENT.xaml
    /// </summary>
    public partial class dxwAjModFENT : ZalteLinCommon.BaseAjMod
    {
        public dxwAjModFENT()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Calls the base InitPageAjMod with this page. The controls created by InitializeComponent
        /// in the constructor are already in place.
        /// </summary>
        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            InitPageAjMod(this);
        }

        private void btnSelectDBase_Click(object sender, RoutedEventArgs e)
        {

            System.IO.Stream myStream = null;
            // Multiselect stays off, so a confirmed dialog yields exactly one FileName.
            Microsoft.Win32.OpenFileDialog openFileDialog1 = new Microsoft.Win32.OpenFileDialog();
            openFileDialog1.Multiselect = false;
            openFileDialog1.Filter = MultiLang.ml.ml_string(571, "All Files | *.*");

            // ShowDialog gives a nullable bool. Only true updates txtChemin; false or null keeps
            // its previous text.
            if ((openFileDialog1.ShowDialog() == true))
            {
                try
                {
                    txtChemin.Text = openFileDialog1.FileName;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(MultiLang.ml.ml_string(572, "Error: Could not read file from disk. Original error: ") + ex.Message);
                }
            }

            try
            {
                myStream.Close();
            }
            catch { }
        }
    }
}
