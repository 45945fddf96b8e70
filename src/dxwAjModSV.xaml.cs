/*
 * Window code-behind built on BaseAjMod: the constructor loads the XAML layout, and the Loaded
 * handler passes the window to the shared setup in InitPageAjMod.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using ZalteLinCommon ;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for dxwAjModSV.xaml
    /// </summary>
    public partial class dxwAjModSV : BaseAjMod
    {
        public dxwAjModSV()
        {
            // Creates the controls declared in the XAML, so this must run before any handler uses
            // them.
            InitializeComponent();
        }

        #region Fonctions générales::Load et Close
        //==========================================================================================
        //                              Fonctions générales
        //==========================================================================================
        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs at Loaded time, after the layout exists, so the shared setup can reach this
            // window's controls.
            InitPageAjMod(this);
        }

        #endregion Fonctions::Générales

        private void btnCont_btnSaveClick(object sender, EventArgs e)
        {
        }
    }
}
