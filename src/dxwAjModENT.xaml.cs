/*
 * Edits one maintenance record in an add/modify window. On load it sets up the technician, asset
 * and supplier lookups, runs the shared page setup and makes the total cost field decimal.
 * Technicians are limited by coInactif = 0 and SPOISAVAILABLEFORTECHNICIANSEL = 1. When modifying,
 * the total is computed from the record's detail lines and locked. When adding, it starts at zero
 * and can be edited, and saving a positive value inserts one detail line that carries it.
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
    /// Interaction logic for dxwAjModENT.xaml
    /// </summary>
    public partial class dxwAjModENT : BaseAjMod
    {
        public dxwAjModENT()
        {
            InitializeComponent();
        }       

        /// <summary>
        /// Replaced by the window's current record, both when rendering in modify mode and when
        /// saving in add mode.
        /// </summary>
        private TAM_Entretiens ent = new TAM_Entretiens();

        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            if (EtatModifFenetre == Utility.etatModif.Ajout)
            {
                this.LUETechnicien.AffDataTable = new AfficheDataTable_LUEConducteurs() { GetFirstRecordOnly = true, sReqWHEREParDefaut = "coInactif = 0 AND SPOISAVAILABLEFORTECHNICIANSEL = 1" };
                this.LUEAsset.AffDataTable = new AfficheDataTable_LUEAssets() { GetFirstRecordOnly = true };
                this.LUEFournisseur.AffDataTable = new AfficheDataTable_LUEFournisseurs() { GetFirstRecordOnly = true };
            }
            else if (EtatModifFenetre == Utility.etatModif.Modif)
            {
                ZalteLinCommon.TAM_Entretiens leRecord = (ZalteLinCommon.TAM_Entretiens)RecEnCours;                
                this.LUETechnicien.AffDataTable = new AfficheDataTable_LUEConducteurs() { NoSeqSelFirst = leRecord.ENTNoTechnicien, sReqWHEREParDefaut = "coInactif = 0 AND SPOISAVAILABLEFORTECHNICIANSEL = 1" };
                this.LUEAsset.AffDataTable = new AfficheDataTable_LUEAssets() { NoSeqSelFirst = leRecord.ENTNoAssets };
                this.LUEFournisseur.AffDataTable = new AfficheDataTable_LUEFournisseurs() { NoSeqSelFirst = leRecord.ENTNoFournisseur };
            }            

            InitPageAjMod(this);

            // The total is typed as decimal, so the save step's Convert.ToDecimal and insert
            // parameter receive a decimal value.
            tbCoutTotal.EditValueType = typeof (decimal);

            // In modify mode the total comes from the detail lines, so the field is read-only.
            if (EtatModifFenetre == Utility.etatModif.Modif)            
                tbCoutTotal.IsEnabled = false;           
            else if (EtatModifFenetre == Utility.etatModif.Ajout)
            {
                // When the window is opened from EntretiensMaitreAssets, NoSeqSel is set to -1 in
                // place of the first asset loaded by the lookup.
                if (ProvenanceAppel == Utility.FenetreDeProvenance.EntretiensMaitreAssets)
                {
                    LUEAsset.NoSeqSel = -1;
                }

                tbCoutTotal.IsEnabled = true;
            }
        }
           
        private void dxwAjoutModifENT_ContentRendered(object sender, EventArgs e)
        {
            if (EtatModifFenetre == Utility.etatModif.Modif)
            {
                ent = (TAM_Entretiens)RecEnCours;
                // The numeric mask with format c shows the total as currency, both while editing
                // and on display.
                tbCoutTotal.MaskType = DevExpress.Xpf.Editors.MaskType.Numeric;
                tbCoutTotal.MaskUseAsDisplayFormat = true;
                tbCoutTotal.Mask = "c";
                
                // The total is the sum of unit cost times quantity over this record's details;
                // with no details SUM gives a null, and the stored cost is kept.
                tbCoutTotal.EditValue = ManipulationsDBase.GetUneRowUneColumn("SELECT SUM(deCoutUn * deQte) FROM TAM_DetailEntretiens WHERE deLieAUnEntretien = 1 AND deNoEntretien = " + ent.NoSeq) ?? ent.ENTCout;
            }
            else if (EtatModifFenetre == Utility.etatModif.Ajout)
                tbCoutTotal.EditValue = 0.0M;
        }        

        private void btnCont_btnSaveClick(object sender, EventArgs e)
        {
            if (EtatModifFenetre == Utility.etatModif.Ajout)
            {
                // A zero or negative total adds no detail line.
                if (Convert.ToDecimal(tbCoutTotal.EditValue) > 0)
                {
                    ent = (TAM_Entretiens)RecEnCours;

                    // Inserts one linked detail line with quantity 1.00 and a unit cost equal to
                    // the total. When the record is reopened, the SUM of cost times quantity gives
                    // back the same amount, for example 1.00 × 250 = 250. The three ? are bound in
                    // order: record number, total, and today as the guarantee expiry date.
                    ManipulationsDBase.ExecuteQuery("INSERT INTO TAM_DetailEntretiens (deLieAUnEntretien, deNoEntretien, deNoPiece, deNoTechnicien, deQte, deCoutUn, deNote, deDescrAutres, dePieceGarantie, deRefGarantie, DEDATEEXPIRATIONGARANTIE, deTypeFrais) VALUES(1, ?, 0, 0, 1.00, ?, '', '', 0, '', ?, 3)",

                            new List<OleDbParameter>()
                            {
                                new OleDbParameter()
                                {
                                    Value = ent.NoSeq
                                },

                                new OleDbParameter()
                                {
                                    Value = tbCoutTotal.EditValue
                                },

                                new OleDbParameter()
                                {
                                    Value = DateTime.Today
                                }
                            });
                }
            }
        }

        private void LayoutItem_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Only a click whose source is exactly a LayoutItem goes to EditNomChampsLabelUDF.
            if (e.Source.GetType() == typeof(LayoutItem))
            {
                IDxwAjMod iThisInterface = this;
                Utility.EditNomChampsLabelUDF(sender, LCD, iThisInterface);
            }
        }
    }
}
