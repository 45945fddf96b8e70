/*
 * Edits one asset reservation in an add/modify window. On load it connects the person and asset
 * lookups to their data sources, then runs the shared page setup. When adding, each lookup loads
 * only its first record. When modifying, each lookup preselects the stored person and asset. Both
 * date editors send their validation to dateValidation, which, once both dates exist, looks for
 * another reservation of the same asset whose period overlaps the entered one and asks whether to
 * go on. The editors' Tag values are the shared state that turns that check off after a first
 * acceptance.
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
    /// <summary>
    /// Interaction logic for dxwAjModARE.xaml
    /// </summary>
    public partial class dxwAjModARE : BaseAjMod
    {
        public dxwAjModARE()
        {
            InitializeComponent();
        }       

        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {            
            // Adding sets GetFirstRecordOnly on both lookups, and the person list is filtered to
            // rows with coInactif = 0.
            if (EtatModifFenetre == Utility.etatModif.Ajout)
            {
                this.LUEPersonne.AffDataTable = new AfficheDataTable_LUEConducteurs() { GetFirstRecordOnly = true, sReqWHEREParDefaut = "coInactif = 0" };
                this.LUEAsset.AffDataTable = new AfficheDataTable_LUEAssets() { GetFirstRecordOnly = true };

            }
            else if (EtatModifFenetre == Utility.etatModif.Modif)
            {
                // Modifying takes the person and asset numbers from the current record as the
                // lookups' first selection, with the same person filter as when adding.
                ZalteLinCommon.TAM_AssetReservation leRecord = (ZalteLinCommon.TAM_AssetReservation)RecEnCours;
                this.LUEPersonne.AffDataTable = new AfficheDataTable_LUEConducteurs() { NoSeqSelFirst = leRecord.ARENoConducteurs, sReqWHEREParDefaut = "coInactif = 0" };
                this.LUEAsset.AffDataTable = new AfficheDataTable_LUEAssets() { NoSeqSelFirst = leRecord.ARENoAssets };
            }

            // Runs only after both lookups have their sources assigned.
            InitPageAjMod(this);
        }
           
        private void dxwAjoutModifENT_ContentRendered(object sender, EventArgs e)
        {
        }        

        private void btnCont_btnSaveClick(object sender, EventArgs e)
        {
        }

        private void LayoutItem_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Only a click whose source is exactly a LayoutItem, not a derived type or a child
            // control, goes to EditNomChampsLabelUDF.
            if (e.Source.GetType() == typeof(LayoutItem))
            {
                IDxwAjMod iThisInterface = this;
                Utility.EditNomChampsLabelUDF(sender, LCD, iThisInterface);
            }
        }

        private void dxwAjoutModifARE_ContentRendered(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passing 1 tells dateValidation that e.Value holds the start date, and dt2_Validate
        /// passes 2 for the end date.
        /// </summary>
        private void dt1_Validate(object sender, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {
            dateValidation(sender, e, 1);
        }

        private void dt2_Validate(object sender, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {
            dateValidation(sender, e, 2);
        }

        private void dateValidation(object sender, DevExpress.Xpf.Editors.ValidationEventArgs e, int dtEnCours)
        {
            // This editor's date is taken from e.Value, and the other editor's date from its
            // EditValue.
            DevExpress.Xpf.Editors.DateEdit dt = (DevExpress.Xpf.Editors.DateEdit)sender;

            // The overlap query only runs on a committed value once both dates are filled, not while typing or
            // while the popup is closing, and only until the user has once accepted an overlap.
            // Tag true on any date editor disables the check on it for the rest of the window's
            // life.
            if ((dt.Tag == null || (bool)dt.Tag == false) &&
                (e.Value != null && e.Value != "" && e.UpdateSource != DevExpress.Xpf.Editors.Validation.Native.UpdateEditorSource.Closing
                && e.UpdateSource != DevExpress.Xpf.Editors.Validation.Native.UpdateEditorSource.ClosingUpEdit && e.UpdateSource != DevExpress.Xpf.Editors.Validation.Native.UpdateEditorSource.ValueChanging)
                && e.UpdateSource != DevExpress.Xpf.Editors.Validation.Native.UpdateEditorSource.TextInput && dt1.EditValue != null && dt2.EditValue != null)
            {
                DateTime dtDebut = new DateTime();
                DateTime dtFin = new DateTime();

                // Example: when the end date is edited (2), the start comes from dt1.EditValue and
                // the end from e.Value, so the pair always holds the value being entered.
                if (dtEnCours == 1)
                {
                    dtDebut = ((DateTime)e.Value);
                    dtFin = (DateTime)(dt2.EditValue);
                }
                else
                {
                    dtDebut = (DateTime)(dt1.EditValue);
                    dtFin = ((DateTime)e.Value);
                }

                // The current record supplies the asset number that every query below filters on.
                EnregDBase leRecord = (EnregDBase)RecEnCours;
                TAM_AssetReservation laReservation = (TAM_AssetReservation)leRecord;

                // OleDb binds ? placeholders by position, so the names don't matter, and the order
                // start, end, start, end matches the three overlap tests. Against an existing
                // reservation of days 10 to 20, a new range of 5 to 12 matches the second test
                // because 12 falls inside. A range of 15 to 25 matches the first test, and 1 to 30
                // matches the third because it covers the whole period.
                List<OleDbParameter> oParams = new List<OleDbParameter>();
                oParams.Add(new OleDbParameter("date1", dtDebut));
                oParams.Add(new OleDbParameter("date2", dtFin));
                oParams.Add(new OleDbParameter("date12", dtDebut));
                oParams.Add(new OleDbParameter("date22", dtFin));

                int intNbRec = (int)ManipulationsDBase.GetUneRowUneColumn("SELECT COUNT(areNoSeq) FROM TAM_AssetReservation WHERE ARENoAssets = " + laReservation.ARENoAssets + " AND ((? BETWEEN areDateDebut AND areDateFin) OR (? BETWEEN areDateDebut AND areDateFin) OR (? <= areDateDebut AND ? >= areDateFin))", oParams);
                int iNoRes = 0;

                // The second query gets its own list with the same four values in the same order.
                List<OleDbParameter> oParams2 = new List<OleDbParameter>();
                oParams2.Add(new OleDbParameter("date1", dtDebut));
                oParams2.Add(new OleDbParameter("date2", dtFin));
                oParams2.Add(new OleDbParameter("date12", dtDebut));
                oParams2.Add(new OleDbParameter("date22", dtFin));

                // When modifying, the record's own row is excluded so it is never reported as
                // overlapping itself. When adding, every reservation of the asset counts. MAX
                // keeps only the highest-numbered overlapping reservation for the message.
                if (EtatModifFenetre == Utility.etatModif.Modif)
                {
                    iNoRes = Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("SELECT MAX(areNoSeq) FROM TAM_AssetReservation WHERE areNoAssets = " + laReservation.ARENoAssets + " AND areNoSeq <> " + leRecord.NoSeq + " AND ((? BETWEEN areDateDebut AND areDateFin) OR (? BETWEEN areDateDebut AND areDateFin) OR (? <= areDateDebut AND ? >= areDateFin))", oParams2));
                }
                else
                {
                    iNoRes = Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("SELECT MAX(areNoSeq) FROM TAM_AssetReservation WHERE areNoAssets = " + laReservation.ARENoAssets + " AND ((? BETWEEN areDateDebut AND areDateFin) OR (? BETWEEN areDateDebut AND areDateFin) OR (? <= areDateDebut AND ? >= areDateFin))", oParams2));
                }

                // A result of 0 is taken as no overlapping reservation, and the date passes
                // without a prompt.
                if (iNoRes != 0)
                {
                    int iNoPersonne = Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("SELECT areNoConducteurs FROM TAM_AssetReservation WHERE areNoSeq = " + iNoRes));
                    // The dates are shown as the ToString text of the database values.
                    string dtDeb = ManipulationsDBase.GetUneRowUneColumn("SELECT areDateDebut FROM TAM_AssetReservation WHERE areNoSeq = " + iNoRes).ToString();
                    string dtFine = ManipulationsDBase.GetUneRowUneColumn("SELECT areDateFin FROM TAM_AssetReservation WHERE areNoSeq = " + iNoRes).ToString();
                    // The asset label joins barcode, description, manufacturer description and
                    // model with ' - '. The LEFT JOIN keeps the row when the asset has no
                    // manufacturer.
                    string Matric = ManipulationsDBase.GetUneRowUneColumn("SELECT (assBarcode || ' - ' || assDescription || ' - ' || smaDescription || ' - ' || assModele) FROM TAM_Assets LEFT JOIN SF_Manufacturier ON assNoSF_Manufacturier = smaNoSeq WHERE assNoSeq = " + laReservation.ARENoAssets).ToString();

                    // A person number of 0 means the overlapping reservation names nobody, so the
                    // message without the reserved-by line is used.
                    if (iNoPersonne != 0)
                    {
                        string name = ManipulationsDBase.GetUneRowUneColumn("SELECT ('(' || coBarcode || ') ' || " + Utility.GetNomChampsPersonnel("") + ") FROM Conducteurs WHERE coNoSeq = " + iNoPersonne).ToString();
                        // The newline is passed as the last format argument, so {4} breaks the
                        // lines while {0} to {3} are the asset, person, start and end.
                        switch (DXMessageBox.Show(string.Format(ml.ml_string(1816, "Cet article est déjà réservé dans cette période.{4}{4}Article : {0}{4}Réservé par : {1}{4}Début de réservation : {2}{4}Fin de réservation : {3}{4}{4}Êtes-vous certain de vouloir continuer?"), Matric, name, dtDeb, dtFine, "\n"), Utility.AppTitle, MessageBoxButton.YesNo, MessageBoxImage.Warning))
                        {
                            case MessageBoxResult.No:
                                // Answering No marks the entered date invalid.
                                e.IsValid = false;
                                return;
                            case MessageBoxResult.Yes:
                                e.IsValid = true;
                                // Answering Yes sets Tag on both editors, so neither one runs the
                                // overlap query again in this window.
                                dt.Tag = true;
                                dt1.Tag = true;
                                dt2.Tag = true;
                                break;
                        }
                    }
                    else
                    {
                        // The same prompt without the person: here {3} is the newline and {0} to
                        // {2} are the asset, start and end.
                        switch (DXMessageBox.Show(string.Format(ml.ml_string(1817, "Cet article est déjà réservé dans cette période.{3}{3}Article : {0}{3}Début de réservation : {1}{3}Fin de réservation : {2}{3}{3}Êtes-vous certain de vouloir continuer?"), Matric, dtDeb, dtFine,"\n"), Utility.AppTitle, MessageBoxButton.YesNo, MessageBoxImage.Warning))
                        {
                            case MessageBoxResult.No:
                                e.IsValid = false;
                                break;
                            case MessageBoxResult.Yes:
                                e.IsValid = true;
                                dt.Tag = true;
                                dt1.Tag = true;
                                dt2.Tag = true;
                                break;
                        }
                    }
                }
            }
        }
    }
}
