/*
 * On load, chooses how LUEConducteur and LUEAsset are sourced, based on EtatModifFenetre, then
 * calls InitPageAjMod. In any other state, neither lookup source is set here.
 */
using System.Windows;
using System.Windows.Controls;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for dxwAjModINC.xaml
    /// </summary>
    public partial class dxwAjModINC : ZalteLinCommon.BaseAjMod
    {
        public dxwAjModINC()
        {
            InitializeComponent();
        }

        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            if (EtatModifFenetre == ZalteLinCommon.Utility.etatModif.AjoutEncours)
            {
                // AjoutEncours has no current record to seed from, so both sources are built with
                // GetFirstRecordOnly rather than a sequence number.
                LUEConducteur.AffDataTable = new AfficheDataTable_LUEConducteurs { GetFirstRecordOnly = true };
                LUEAsset.AffDataTable = new AfficheDataTable_LUEAssets { GetFirstRecordOnly = true };
            }
            else if (EtatModifFenetre == ZalteLinCommon.Utility.etatModif.ModifEncours)
            {
                // In ModifEncours, RecEnCours must be a TAM_Incidents, or the cast throws. Its
                // ACNoConducteur and ACNoAssets feed NoSeqSelFirst for the matching lookup.
                ZalteLinCommon.TAM_Incidents recCourant = (ZalteLinCommon.TAM_Incidents)RecEnCours;
                LUEConducteur.AffDataTable = new AfficheDataTable_LUEConducteurs { NoSeqSelFirst = recCourant.ACNoConducteur };
                LUEAsset.AffDataTable = new AfficheDataTable_LUEAssets { NoSeqSelFirst = recCourant.ACNoAssets };
            }
            InitPageAjMod(this);
        }

    }
}
