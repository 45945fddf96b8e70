/*
 * Dialog that records a performed maintenance for one or more scheduled services. The caller sets
 * ListNoSeqAUpdater, and optionally NoTechnicienEnCours, before showing it. Loading configures the
 * technician and supplier lookups and defaults the date to today. Saving does the following for
 * each listed id: load the service schedule, move its last-performed and next-due dates forward,
 * insert a maintenance record, and copy the schedule's template detail lines onto it. It then
 * closes with a true DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public partial class dxwEntretienEffectue : DXWindow
    {
        #region Propriétés de la fenêtre
        /// <summary>
        /// Must be set before Save is clicked; each id yields one schedule update and one new
        /// maintenance record.
        /// </summary>
        public List<int> ListNoSeqAUpdater { get; set; }
        public int NoVehiculeEnCours { get; set; }
        /// <summary>
        /// Zero means no technician is preselected.
        /// </summary>
        public int NoTechnicienEnCours { get; set; }
        #endregion

        #region Constructeur
        public dxwEntretienEffectue()
        {
            this.InitializeComponent();
        }
        #endregion

        private void dxwEntretienEffectue_Loaded(object sender, RoutedEventArgs e)
        {

            // Besides inactive entries, rows not flagged available for technician selection are
            // also excluded.
            LUETechnicien.AffDataTable = new AfficheDataTable_LUEConducteurs() { sReqWHEREParDefaut = "coInactif = 0 AND SPOISAVAILABLEFORTECHNICIANSEL = 1" };  // Juste aller cherché les chauffeurs actif
            LUEFournisseur.AffDataTable = new AfficheDataTable_LUEFournisseurs();
            dateEnt.EditValue = DateTime.Today;

            if (this.NoTechnicienEnCours != 0)
                LUETechnicien.NoSeqSel = this.NoTechnicienEnCours;
        }

        private void dxwEntretienEffectue_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {

            // The date is cast to DateTime below, so an empty editor is rejected here before
            // anything is written.
            if (dateEnt.EditValue == null)
            {
                DXMessageBox.Show("Veuillez saisir la date.", Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // Je vais cherche les données de fréquences
            foreach (int iNoSeqAUpdater in this.ListNoSeqAUpdater)
            {
                DateTime dDate = (DateTime)dateEnt.EditValue;
                // Convert.ToInt32 turns a null lookup value into 0, so an empty technician or
                // supplier is stored as 0.
                int iNoSeqTechnicien = Convert.ToInt32(LUETechnicien.LookUpEditCont.EditValue);
                int iNoSeqFournisseur = Convert.ToInt32(LUEFournisseur.LookUpEditCont.EditValue);
                string sReference = txtReference.Text;
                DateTime? dDateNextDue;


                // Reset on each pass; it stays null when the service is not date-based or its type
                // is not 1 to 4, which clears the next due date.
                dDateNextDue = null;

                TAM_ServicesAssets ass = new TAM_ServicesAssets(iNoSeqAUpdater);

                // Type 1 adds days, 2 weeks, 3 months and 4 years. For example, type 2 with
                // SVFreqNB 3 adds 21 days. For months, AddMonths clamps to the last valid day, so
                // the 31st plus one month can land on the 30th.
                if (ass.SVFreqUseDate == 1)
                {
                    switch (ass.SVFreqType)
                    {
                        case 1:
                            dDateNextDue = dDate.AddDays(ass.SVFreqNB);
                            break;
                        case 2:
                            dDateNextDue = dDate.AddDays(ass.SVFreqNB * 7);
                            break;
                        case 3:
                            dDateNextDue = dDate.AddMonths(ass.SVFreqNB);
                            break;
                        case 4:
                            dDateNextDue = dDate.AddYears(ass.SVFreqNB);
                            break;
                    }
                }

                ass.SVLastPerformed = dDate;
                ass.SVNextDueDate = dDateNextDue;
                ass.UpdateEnreg();

                // Insérer l'entretien
                TAM_Entretiens ent = new TAM_Entretiens() { ENTNoAssets = ass.SVNoAssets, ENTDescription = ass.SVDescription, ENTDate = dDate, ENTNoTechnicien = iNoSeqTechnicien, ENTNoFournisseur = iNoSeqFournisseur, ENTNoFacture = sReference };
                // AddEnreg returns the new record's id. The insert that follows copies detail
                // lines marked deLieAUnProgEnt = 1 whose deNoEntretien is the schedule id, links
                // them to this new id, and flags them deLieAUnProgEnt 0, deLieAUnEntretien 1.
                int iNoNoEntretienAjoute = ent.AddEnreg();


                // Insérer le détail dans l'entretien
                ManipulationsDBase.ExecuteQuery($@"INSERT INTO TAM_DetailEntretiens (deTypeFrais, deNoPiece, deNoTechnicien, deCoutUn, deDescrAutres, deNoEntretien, dePieceGarantie, deRefGarantie, deDateExpirationGarantie, deNote, deQte, deLieAUnProgEnt, deLieAUnEntretien) SELECT deTypeFrais, deNoPiece, deNoTechnicien, deCoutUn, deDescrAutres, {iNoNoEntretienAjoute},  dePieceGarantie, deRefGarantie, deDateExpirationGarantie, deNote, deQte, 0, 1 FROM TAM_DetailEntretiens WHERE deLieAUnProgEnt = 1 AND deNoEntretien = {iNoSeqAUpdater}");
            }

            // Set only after every id has been processed, so ShowDialog returns true only when the
            // loop completed.
            DialogResult = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {

        }
    }
}
