/*
 * Edits one maintenance template in an add/modify window and runs the shared page setup on load.
 * After a confirmed save in modify mode, it asks whether to copy the template's frequency,
 * reminder, use-date and description values onto every asset maintenance schedule linked to it. On
 * Yes it does this with a single UPDATE.
 */
using System;
using System.Collections.Generic;
using ZalteLinCommon;
using DevExpress.Xpf.LayoutControl;
using MultiLang;
using DevExpress.Xpf.Core;
using System.Windows;
using System.Data.OleDb;

namespace Tool_Asset_Manager
{
    public partial class dxwAjModENTM : BaseAjMod
    {
        public dxwAjModENTM()
        {
            InitializeComponent();
        }       

        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            InitPageAjMod(this);
        }       

        private void btnCont_btnSaveClick(object sender, EventArgs e)
        {
            // Runs only when the dialog result is already true and an existing template is being
            // modified. Adding never propagates.
            if (this.DialogResult == true && EtatModifFenetre == Utility.etatModif.Modif)
            {
                switch (DXMessageBox.Show(ml.ml_string(1732,"Voulez-vous mettre à jour les programmes d'entretien de tout les articles avec les nouvelles valeurs?"), Utility.AppTitle, MessageBoxButton.YesNo, MessageBoxImage.Warning))
                {
                    case MessageBoxResult.Yes:

                        ZalteLinCommon.TAM_EntretiensMaitre leEntretienMaitre = (ZalteLinCommon.TAM_EntretiensMaitre)RecEnCours;

                        // Every schedule whose svNoEntretiensMaitreLie equals this template's
                        // NoSeq is overwritten, including values set on the schedule itself.
                        // svRappAvantDuUseDate takes ENTMRappAvantDuUseDate.
                        ManipulationsDBase.ExecuteQuery("UPDATE TAM_ServicesAssets SET svFreqNB = " 
                        + leEntretienMaitre.ENTMFreqNB + ", svFreqType = " + leEntretienMaitre.ENTMFreqType + ", svRappAvantDuFreqNB = " + leEntretienMaitre.ENTMRappAvantDuFreqNB + 
                        ", svRappAvantDuFreqType = " + leEntretienMaitre.ENTMRappAvantDuFreqType + ", svFreqUseDate = " + leEntretienMaitre.ENTMFreqUseDate + 
                        ", svRappAvantDuUseDate = " + leEntretienMaitre.ENTMRappAvantDuUseDate + ", svDescription = ?" + 
                        " WHERE svNoEntretiensMaitreLie = " + leEntretienMaitre.NoSeq,
                        new List<OleDbParameter>()
                        {
                            new OleDbParameter()
                            {
                                // The description is the only positional ? parameter and is sent
                                // as an empty string when null. The numeric fields are written
                                // into the SQL text directly.
                                Value = leEntretienMaitre.ENTMDescr ?? ""
                            }
                        });

                        break;

                    // Answering No leaves the linked schedules unchanged.
                    case MessageBoxResult.No:
                        break;
                }
            }
        }       
    }
}
