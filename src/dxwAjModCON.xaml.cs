/*
 * Edits a driver record (the `Conducteur` type) and saves a thumbnail of its photo. The
 * constructor sets the eight UDF group headers from `DBaseRENTAREL` labels. On load, the form
 * picks the position lookup's default filter from the window that opened it. In edit mode it also
 * keeps the photo array present before the page is built. On save, that array is compared with the
 * current image; only when they differ is a thumbnail made and written, through the record in add
 * mode or through direct SQL in edit mode.
 */
using DevExpress.Xpf.Core;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ZalteLinCommon;


namespace Tool_Asset_Manager
{
    public partial class dxwAjModCON : BaseAjMod
    {
        byte[] imageByteInitial;

        public dxwAjModCON()
        {
            InitializeComponent();

            // Each of the eight UDF groups gets its header text from the matching driver label in
            // `DBaseRENTAREL`, so the headers are set as soon as the form is built.
            lgUDFGR1.Header = ZalteLinCommon.DBaseRENTAREL.rcLabelUDF1_CO;
            lgUDFGR2.Header = ZalteLinCommon.DBaseRENTAREL.rcLabelUDF2_CO;
            lgUDFGR3.Header = ZalteLinCommon.DBaseRENTAREL.rcLabelUDF3_CO;
            lgUDFGR4.Header = ZalteLinCommon.DBaseRENTAREL.rcLabelUDF4_CO;
            lgUDFGR5.Header = ZalteLinCommon.DBaseRENTAREL.rcLabelUDF5_CO;
            lgUDFGR6.Header = ZalteLinCommon.DBaseRENTAREL.rcLabelUDF6_CO;
            lgUDFGR7.Header = ZalteLinCommon.DBaseRENTAREL.rcLabelUDF7_CO;
            lgUDFGR8.Header = ZalteLinCommon.DBaseRENTAREL.rcLabelUDF8_CO;
        }

        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            // The calling window decides the default WHERE filter on the position lookup:
            // technician callers see only technician positions, driver callers only driver
            // positions, and any other caller gets no default filter.
            if (this.ProvenanceAppel == ZalteLinCommon.Utility.FenetreDeProvenance.RepTech_Technicien)
            {
                LUEPoste.AffDataTable = new AfficheDataTable_LUEPoste() { sReqWHEREParDefaut = "SPOISAVAILABLEFORTECHNICIANSEL = 1" };
            }
            else if (this.ProvenanceAppel == ZalteLinCommon.Utility.FenetreDeProvenance.dxwRepConducteur_Conducteur)
            {
                LUEPoste.AffDataTable = new AfficheDataTable_LUEPoste() { sReqWHEREParDefaut = "SPOISAVAILABLEFORDRIVERSEL = 1" };
            }
            else
            {
                LUEPoste.AffDataTable = new AfficheDataTable_LUEPoste();
            }

            LUEDepartement.AffDataTable = new AfficheDataTable_LUEDepartement();


            // Cela doit-être fait avant de construire l'interface.  Car cause iqsue avec sous-form, car montre interface en notifyOnTargetUpdated="True"
            if (this.EtatModifFenetre == Utility.etatModif.EnModification)
            {
                // Only edit mode has an existing record to cast; the photo array kept here is the
                // reference that the save handler compares against.
                var tempConducteur = (Conducteur)this.RecEnCours;
                this.imageByteInitial = tempConducteur.COFichierPhoto;               
            }

            InitPageAjMod(this);
        }
       
        private void LayoutItem_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Both UDF label handlers pass this form as `IDxwAjMod` together with `LCD`, so label
            // editing behaves the same whichever element raised the event.
            IDxwAjMod ajModFormCourant = this;
            Utility.EditNomChampsLabelUDF(sender, LCD, ajModFormCourant);
        }

        private void lgUDFGR_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            IDxwAjMod ajModFormCourant = this;
            Utility.EditNomChampsLabelUDF(sender, LCD, ajModFormCourant);
        }

        private void btnCont_btnSaveClick(object sender, EventArgs e)
        {
            // S'il n'y a pas de modification d'images, je suis sorti du if.
            // L'image byte init sinon changé car mis à null -> Donc ne peut plus comparer
            if (ImgConducteur.ImageByte != imageByteInitial)
            {
                // The thumbnail is built from the current image bytes with 120 as the size
                // argument, and the same result is used by both branches below.
                Byte[] thumbnail = ZalteLinCommon.Utility.MakeThumbnail(ImgConducteur.ImageByte, 120);
                var parent = Window.GetWindow(this) as ZalteLinCommon.IDxwAjMod;

                if (this.EtatModifFenetre == ZalteLinCommon.Utility.etatModif.EnAjout)
                {
                    // In add mode the record is not yet identified by `NoSeq`, so the thumbnail is
                    // set on the record object and saved through `UpdateEnreg`. The parent view is
                    // then refreshed to the last record.
                    ManipulationsDBase.SetPropertyValueRecEnCours(this.RecEnCours, "COFichierPhotoThumbnail", typeof(byte[]), thumbnail);
                    var rec = (EnregDBase)RecEnCours;
                    rec.UpdateEnreg();

                    if (parent.TableViewParent != null)
                        parent.TableViewParent.RefreshView(null, ZalteLinCommon.Utility.typeSelectionView.DernierEnreg);

                }
                else if (this.EtatModifFenetre == ZalteLinCommon.Utility.etatModif.EnModification)
                {
                    var rec = (EnregDBase)RecEnCours;
                    // OleDb binds `?` placeholders by position, so the parameter list must stay in
                    // this order: the thumbnail first, then `NoSeq`.
                    System.Data.OleDb.OleDbParameter param1 = new System.Data.OleDb.OleDbParameter() { Value = thumbnail };
                    System.Data.OleDb.OleDbParameter param2 = new System.Data.OleDb.OleDbParameter() { Value = rec.NoSeq };


                    ManipulationsDBase.ExecuteQuery("UPDATE Conducteurs SET COFichierPhotoThumbnail = ? WHERE coNoSeq = ?", new List<System.Data.OleDb.OleDbParameter>() { param1, param2 });

                    // The refresh targets this record's `NoSeq` so the parent view stays on the
                    // edited row.
                    if (parent.TableViewParent != null)
                        parent.TableViewParent.RefreshView(rec.NoSeq, ZalteLinCommon.Utility.typeSelectionView.EnregCourant);
                }
            }
        }

        private void TextEdit_Validate(object sender, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {
          
        }
    }
}
