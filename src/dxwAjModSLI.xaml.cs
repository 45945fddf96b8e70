using MultiLang;
using DevExpress.Xpf.Core;

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Data.OleDb;
using ZalteLinCommon;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Scheduler;


namespace Tool_Asset_Manager
{
    public partial class dxwAjModSLI : BaseAjMod
    {
        public dxwAjModSLI()
        {
            InitializeComponent();
            // REMARQUE IMPORTANTE : dans le constructeur de cette classe, il n'est pas possible d'utiliser "RecEnCours" qui sera toujours à NULL
            // Si on veut jouer sur l'interface graphique en se basant sur des imfos de l'enreg en cours, il faut le faire à l'initialisation de la fenetre.
        }

        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            // In add mode this record is new, so hiding its own NoSeq keeps a location from being
            // its own parent.
            EnregDBase monEnreg = (EnregDBase)RecEnCours;
            if (this.EtatModifFenetre == Utility.etatModif.Modification)
            {
                // In modification mode the location and all its descendants are hidden so no cycle
                // can be made, and current direct children are also excluded from the choice.
                LUEParentLocation.AffDataTable = (new AfficheDataTable_LUE_SLI() { ListNoSeqToHide = ManipulationsDBase.GetListDescendantsFromTableTreeView("SF_LOCALISATIONSINV", "sliNoSeq", "sliNoSeqParent", monEnreg.NoSeq), sReqWHEREParDefaut = $"sliNoSeqParent <> {monEnreg.NoSeq }" });
            }
            else
            {
                LUEParentLocation.AffDataTable = (new AfficheDataTable_LUE_SLI() { ListNoSeqToHide = new List<int> { monEnreg.NoSeq } });
            }

            // Dans le cas d'un ajout uniquement elle affiche le titre "ajout d'un asset location" dans "InitPageAjMod"
            // Dans le cas d'une modification, c'est affiche le titre modification d'un asset location qui se rajoute a la fin du titre
            InitPageAjMod(this);

            // Subscribed after InitPageAjMod so loading the initial value does not fire the
            // handler.
            LUEParentLocation.LookUpEditCont.EditValueChanged += LookUpEditCont_EditValueChanged;
        }

        private void LookUpEditCont_EditValueChanged(object sender, DevExpress.Xpf.Editors.EditValueChangedEventArgs e)
        {
            // Choosing no parent (0 or empty) stores 0 as the parent default, making the location
            // a top-level one.
            if (Convert.ToInt32(LUEParentLocation.LookUpEditCont.EditValue) == 0)
            {
                EnregDBase monEnreg = (EnregDBase)RecEnCours;
                monEnreg.FieldsList.GetChampsDBaseFromNomChamps("sliNoSeqParent").ValeurParDefautAjout = 0;
            }

        }
    }
}
