/*
 * Edits a record that sits in a parent/child tree through schNoSeqParent. On load, the parent
 * lookup is restricted to active records and hides entries that the record should not take as
 * parent. After InitPageAjMod, a handler on the parent lookup resets the stored default parent to
 * 0 whenever the selection is cleared.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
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
    /// Logique d'interaction pour dxwAjModSCH.xaml
    /// </summary>
    public partial class dxwAjModSCH : BaseAjMod
    {
        public dxwAjModSCH()
        {
            InitializeComponent();
        }

        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            EnregDBase EnregSCHTemp = ((EnregDBase)RecEnCours);

            // In modification mode, the record's descendants are hidden, and records whose parent
            // is this record are excluded by the WHERE clause. This keeps the record from being
            // placed under its own subtree.
            if (EtatModifFenetre == Utility.etatModif.MODIFICATION)
                LUEParentLocation.AffDataTable = new AfficheDataTable_LUE_SCH() { ListNoSeqToHide = ManipulationsDBase.GetListDescendantsFromTableTreeView("SF_Chantiers", "schNoSeq", "schNoSeqParent", EnregSCHTemp.NoSeq), sReqWHEREParDefaut = "schInactif = 0 AND schNoSeqParent <> " + EnregSCHTemp.NoSeq };
            else
                LUEParentLocation.AffDataTable = new AfficheDataTable_LUE_SCH() { ListNoSeqToHide = new List<int> { EnregSCHTemp.NoSeq }, sReqWHEREParDefaut = "schInactif = 0" };

            InitPageAjMod(this);


            // The handler is attached only after InitPageAjMod has run.
            LUEParentLocation.LookUpEditCont.EditValueChanged += LookUpEditCont_EditValueChanged;
        }

        void LookUpEditCont_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // Convert.ToInt32 turns a null value into 0, so clearing the lookup and choosing 0
            // both reach this branch.
            if (Convert.ToInt32(LUEParentLocation.LookUpEditCont.EditValue) == 0)
            {
                EnregDBase EnregSCHTemp2temp = ((EnregDBase)RecEnCours);
                EnregSCHTemp2temp.FieldsList.GetChampsDBaseFromNomChamps("schNoSeqParent").ValeurParDefautAjout = 0;
            }

        }
    }
}
