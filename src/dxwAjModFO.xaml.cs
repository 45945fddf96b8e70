/*
 * On load, gives LUECategorieFO an AfficheDataTable_LUESCF source, then calls InitPageAjMod.
 */
using System.Windows;
using System.Windows.Controls;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for dxwAjModFO.xaml
    /// </summary>
    public partial class dxwAjModFO : ZalteLinCommon.BaseAjMod
    {
        public dxwAjModFO()
        {
            InitializeComponent();
        }

        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            // This is assigned before InitPageAjMod, so that call finds the source already set.
            LUECategorieFO.AffDataTable = new AfficheDataTable_LUESCF();
            InitPageAjMod(this);
        }

    }
}
