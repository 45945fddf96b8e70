/*
 * Selection window over the ENTM grid. On load it remembers the parent number when the parent is
 * an SV display table. Its OK button only writes parent details to the debug output.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public partial class dxwSelListSV : BaseSelList
    {
        /// <summary>
        /// Stays 0 unless the parent's exact type is AfficheDataTable_SV; subclasses do not match
        /// the GetType comparison.
        /// </summary>
        int noVE = 0;
        public dxwSelListSV()
        {
            InitializeComponent();

            gcOC_ENTM.AffDataTable = new AfficheDataTable_SelList_ENTM();
        }

        public void dxwSelList_Loaded(object sender, RoutedEventArgs e)
        {
            InitPageSelList(this);
            if (adtParent.GetType() == typeof(AfficheDataTable_SV))
                noVE = adtParent.noSeqParent;

        }

        public void dxwSelList_Closing(object sender, CancelEventArgs e)
        {
            Utility.SerializeDXWindow(this);
            Utility.SerializeGrids(this, Name);
        }

        private void gcOC_ENTM_BtnOKClick(object sender, System.EventArgs e)
        {
            Debug.Print(adtParent.noSeqParent.ToString());
            Debug.Print(adtParent.sChampsLienNoSeqParent.ToString());
        }
    }
}
