using DevExpress.Xpf.Editors;
using System;
using System.Collections.Generic;
using System.Windows;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for dxwAjModGA.xaml
    /// </summary>
    public partial class dxwAjModGA : BaseAjMod
    {
        #region Constructeurs
        public dxwAjModGA()
        {
            InitializeComponent();
        }
        #endregion Constructeurs

        #region Events
        /// <summary>
        /// The parent lookup must never offer the record itself; in edit mode its descendants are
        /// hidden too, so no group can become its own ancestor.
        /// </summary>
        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            EnregDBase unEnreg = (EnregDBase)RecEnCours;
            if (EtatModifFenetre == Utility.etatModif.Modification)
            {
                List<int> listNoSeqHide = ManipulationsDBase.GetListDescendantsFromTableTreeView("TAM_GroupeArticles", "gaNoSeq", "gaNoSeqParent", unEnreg.NoSeq);
                LUEParentLocation.AffDataTable = new AfficheDataTable_LUEGroupeASS { 
                    ListNoSeqToHide = listNoSeqHide,
                    sReqWHEREParDefaut = "gaNoSeqParent <> " + unEnreg.NoSeq
                };
            }
            else
                LUEParentLocation.AffDataTable = new AfficheDataTable_LUEGroupeASS
                {
                    ListNoSeqToHide = new List<int> { unEnreg.NoSeq }
                };
            // InitPageAjMod à la fin pour recalculer les hauteurs en fonction du nombre de champs L0 de L15 qui ont été définis, sans cela la page est trop haute s'il y a moins de 15 champs
            InitPageAjMod(this);  //OK, Attention pas de thread sinon pas OK
            // The handler is attached after InitPageAjMod, so changes made during initialisation
            // do not trigger it.
            LUEParentLocation.LookUpEditCont.EditValueChanged += LookUpEditCont_EditValueChanged;
        }

        private void LookUpEditCont_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // An empty or cleared selection converts to 0, which is written back as the default
            // parent value for adding.
            if (Convert.ToInt32(LUEParentLocation.LookUpEditCont.EditValue) == 0)
            {
                EnregDBase unEnreg = (EnregDBase)RecEnCours;
                unEnreg.FieldsList.GetChampsDBaseFromNomChamps("gaNoSeqParent").ValeurParDefautAjout = 0;
            }
        }
        #endregion Events
    }
}
