/*
 * Edit page for an asset type that sits in a parent/child tree, where the parent-type lookup must
 * not offer a type that would make a loop. Before the base page setup runs, the lookup's data
 * source is set with the sequence numbers to hide. When the lookup is cleared or set to 0, the
 * parent field's default value for adding is reset to 0.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Data.SqlClient;


using ZalteLinCommon;


using DevExpress.Xpf.Printing;
using DevExpress.XtraPrinting;
using DevExpress.Xpf.Docking;
using DevExpress.XtraReports.UI;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Scheduler;
using DevExpress.XtraScheduler;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.LayoutControl;
using System.Drawing.Imaging;
using static ZalteLinCommon.Utility;







namespace Tool_Asset_Manager
{
    public partial class dxwAjModSAT : BaseAjMod
    {
        public dxwAjModSAT()
        {
            InitializeComponent();
        }

        #region Fonctions régulières


        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            // In modify mode, the record and every descendant found through
            // satNoSeq/satNoSeqParent in TAM_SF_ASSETTYPE are hidden, and rows whose parent is
            // this record are filtered out. In any other mode, only the record's own number is
            // hidden. This must happen before InitPageAjMod so the lookup is built with these
            // restrictions.
            EnregDBase RecEnCoursRee = (EnregDBase)RecEnCours;
            // ICI des propriétés de la UI ont besoin des données 
            if (EtatModifFenetre == etatModif.Modif)
            {
                // parent type peux pas être le même noséq.
                LUEParentType.AffDataTable = new AfficheDataTable_LUEAssetType()
                {
                    ListNoSeqToHide = ManipulationsDBase.GetListDescendantsFromTableTreeView("TAM_SF_ASSETTYPE",
                        "satNoSeq", "satNoSeqParent", RecEnCoursRee.NoSeq),
                    sReqWHEREParDefaut = "satNoSeqParent <> " + RecEnCoursRee.NoSeq.ToString()
                };
            }
            else
            {
                // parent type peux pas être le même noséq.
                LUEParentType.AffDataTable = new AfficheDataTable_LUEAssetType()
                {
                    ListNoSeqToHide = new List<int>() { RecEnCoursRee.NoSeq }
                };
            }

            // **** Check si la valeur retournée correspond à une valeur existante de la base de données ****
            InitPageAjMod(this);
        }
        #endregion
        #region Autre function


        private void LUEParentType_EditValueChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns a null edit value into 0, so a cleared lookup also takes this
            // branch.
            if (Convert.ToInt32(LUEParentType.LookUpEditCont.EditValue) == 0)
            {
                EnregDBase RecEnCoursRee = (EnregDBase)RecEnCours;
                ChampsDBase UnChampDBase = RecEnCoursRee.FieldsList.GetChampsDBaseFromNomChamps("satNoSeqParent");
                // Only the default for adding changes; the field's current value is not set here.
                UnChampDBase.ValeurParDefautAjout = 0;
            }
        }


        #endregion
    }
}
