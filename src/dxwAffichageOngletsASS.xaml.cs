/*
 * Tab-visibility chooser. On load it builds a checkbox for each layout panel in ListLP except four
 * fixed ones, and sets each from a per-panel flag in an XML config file. On OK it writes each
 * checkbox state back to that file and applies it to the matching panel. A checked box opens the
 * panel and forbids closing it; an unchecked box closes it and allows closing. The caller must set
 * ListLP before the window loads, because both handlers iterate it.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Docking;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for dxwAffichageOngletsASS.xaml
    /// </summary>
    public partial class dxwAffichageOngletsASS : DevExpress.Xpf.Core.DXWindow
    {

        #region Variables externes

        /// <summary>
        /// When true, the explanation text is hidden and the checkbox group spans both grid rows.
        /// </summary>
        public bool HideTxtExplication { get; set; }

        public bool ShowChkNePlusDemander { get; set; }

        /// <summary>
        /// Panels supplied by the caller; btnOK_Click changes their AllowClose and Closed directly.
        /// </summary>
        public List<LayoutPanel> ListLP { get; set; }

        #endregion

        #region Variables locales

        /// <summary>
        /// Built in DXWindow_Loaded and read by btnOK_Click to save states and update panels.
        /// </summary>
        private List<CheckEdit> ListCHK { get; set; }

        #endregion

        #region Constructeur

        public dxwAffichageOngletsASS()
        {
            InitializeComponent();
        }

        #endregion

        private void DXWindow_Loaded(object sender, RoutedEventArgs e)
        {

            if (HideTxtExplication)
            {
                lgText.Visibility = Visibility.Hidden;
                txtExplication.Visibility = Visibility.Hidden;
                // Row 0 with a span of 2 lets the checkbox group fill the space left by the hidden
                // text.
                Grid.SetRow(lgFlow, 0);
                Grid.SetRowSpan(lgFlow, 2);
            }
            else
            {
                lgText.Visibility = Visibility.Visible;
                txtExplication.Visibility = Visibility.Visible;
                Grid.SetRow(lgFlow, 1);
                Grid.SetRowSpan(lgFlow, 1);
            }

            Thickness ChkMarge = new Thickness(0, 0, 0, 5);

            ListCHK = new List<CheckEdit>();
            bool IsChecked;

            foreach (LayoutPanel lp in ListLP)
            {
                // These four panels never get a checkbox, so their visibility cannot be changed
                // from this window.
                if (lp.Name != "lpAssets" && lp.Name != "lpArticles" && lp.Name != "lpInfoGenerales" && lp.Name != "lpInfoDivers")
                {
                    // The key is the panel name plus "_IsVisible", e.g. lpNotes gives
                    // lpNotes_IsVisible; only the value "1" counts as visible, so a missing or any
                    // other value leaves the box unchecked.
                    string s1 = ZalteLinCommon.Utility.GetXmlAttr(App.configXMLFilesPath, "config_lpvisibility_ve.xml", "Application", lp.Name + "_IsVisible", null);

                    if (s1 == "1")
                        IsChecked = true;
                    else
                        IsChecked = false;

                    // The checkbox Name copies the panel name, and btnOK_Click uses it both to
                    // build the config key and to find the matching panel.
                    CheckEdit chk = new CheckEdit()
                    {
                        Name = lp.Name,
                        ToolTip = lp.ToolTip,
                        Content = lp.Caption,
                        Margin = ChkMarge,
                        IsChecked = IsChecked,
                    };

                    flowLC.Children.Add(chk);

                    ListCHK.Add(chk);

                }

            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {

        }

        private void DXWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            string IsChecked;

            foreach (CheckEdit chk in ListCHK)
            {
                if (chk.IsChecked == true)
                    IsChecked = "1";
                else
                    IsChecked = "0";

                // Writes the value for every checkbox, whether or not its state changed, before
                // the matching panel is updated.
                ZalteLinCommon.Utility.EditXmlAttr(App.configXMLFilesPath, "config_lpvisibility_ve.xml", chk.Name + "_IsVisible", IsChecked);

                // Linear search for panels whose Name equals the checkbox Name; if several panels
                // share a name, all of them are updated.
                foreach (LayoutPanel lp in ListLP)
                {
                    if (lp.Name == chk.Name)
                    {
                        if (IsChecked == "1")
                        {
                            // Checked: the panel is reopened and its close button is disabled.
                            lp.AllowClose = false;
                            lp.Closed = false;
                        }
                        else
                            if (IsChecked == "0")
                            {
                                // Unchecked: the panel is closed and closing is allowed again, so
                                // it can be reopened later from this window.
                                lp.AllowClose = true;
                                lp.Closed = true;
                            }
                    }
                }
            }
        }
    }
}
