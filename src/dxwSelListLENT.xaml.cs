/*
 * Window for choosing maintenance lists to apply to the asset in NoAssetEnCours. When the window
 * closes, every task of each selected list is copied into TAM_ServicesAssets for that asset, and
 * the window and grid layouts are saved. The copy runs on any close with a selection, not on the
 * OK button.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Windows;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public partial class dxwSelListLENT : BaseSelList
    {
        /// <summary>
        /// Must be set by the caller before the window closes, because each inserted service row
        /// takes this asset number.
        /// </summary>
        public int NoAssetEnCours { get; set; }
        public dxwSelListLENT()
        {
            InitializeComponent();
            gcOC_LENT.AffDataTable = new AfficheDataTable_LENT();
        }

        public void dxwSelList_Loaded(object sender, RoutedEventArgs e)
        {
            InitPageSelList(this);
        }

        public void dxwSelList_Closing(object sender, CancelEventArgs e)
        {
            if (gcOC_LENT.ListeNoSeqEnCours != null && gcOC_LENT.ListeNoSeqEnCours.Count > 0)
            {
                foreach (var iNoListesEntretienSel in gcOC_LENT.ListeNoSeqEnCours)
                {
                    // Fills the single ? placeholder, so every new service is next due today,
                    // while last performed stays NULL.
                    var oleRenNewValueDates = new OleDbParameter { Value = DateTime.Today };
                    // A row is inserted per detail line of the list, with frequency and reminder
                    // settings copied from its joined master entry.
                    ManipulationsDBase.ExecuteQuery($"INSERT INTO TAM_ServicesAssets (svLastPerformed, svNextDueDate, svFreqNB, svFreqType, svRappAvantDuFreqType, svRappAvantDuFreqNB, svFreqUseDate, svRappAvantDuUseDate, svNoEntretiensMaitreLie, svDescription, svNoAssets) " +
                                                    $"SELECT NULL, ?,  entmFreqNB, entmFreqType, entmRappAvantDuFreqType, entmRappAvantDuFreqNB, entmFreqUseDate, entmRappAvantDuUseDate,   entmNoSeq, entmDescr, {NoAssetEnCours} FROM TAM_ListesEntDetail " +
                                                    $"JOIN TAM_EntretiensMaitre ON lentdNoEntretiensMaitre = entmNoSeq WHERE lentdNoListesEntretien = {iNoListesEntretienSel}", new System.Collections.Generic.List<OleDbParameter> { oleRenNewValueDates });
                }
            }
            Utility.SerializeDXWindow(this);
            Utility.SerializeGrids(this, Name);
        }

        private void gcOC_LENT_BtnOKClick(object sender, System.EventArgs e)
        {
        }
    }
}
