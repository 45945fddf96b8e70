/*
 * Builds the add/edit window for a piece record: on load it points each lookup at its data source,
 * preselecting the record's current supplier, manufacturer, unit and location when editing, and
 * locks the piece/material choice when opened from the tool or piece screens. The photo bytes seen
 * at load are kept in a field so that saving can tell whether the image changed and, if so, store
 * a 120-pixel thumbnail and refresh the parent grid. A barcode scan looks up a location by barcode
 * and selects it in the location lookup.
 */
using MultiLang;
using DevExpress.Xpf.Core;

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Data.OleDb;
// On ajoute référence à ZalteLinCommon pour récupérer les classes ci-dessous.
using ZalteLinCommon;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Scheduler;
using DevExpress.Xpf.Bars;
using DevExpress.XtraReports.UI;
using System.Drawing;

using System.Resources;



namespace Tool_Asset_Manager
{
    public partial class dxwAjModPieces : BaseAjMod
    {
        /// <summary>
        /// Photo bytes read from the record at load in modification mode; stays null in add mode,
        /// so any image set there counts as changed.
        /// </summary>
        private byte[] imageByteInitial;

        public dxwAjModPieces()
        {
            InitializeComponent();
            // REMARQUE IMPORTANTE : dans le constructeur de cette classe, il n'est pas possible d'utiliser "RecEnCours" qui sera toujours à NULL
            // Si on veut jouer sur l'interface graphique en se basant sur des imfos de l'enreg en cours, il faut le faire à l'initialisation de la fenetre.
        }
        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {

            // Définit les sources pour les combos
            //-------------------------------------
            if (EtatModifFenetre == Utility.etatModif.Ajout)
            {
                // In add mode there is no current record yet, so supplier and manufacturer lookups
                // only ask for their first record instead of a preselected key.
                LUEFournisseur.AffDataTable = new AfficheDataTable_LUEFournisseurs() { GetFirstRecordOnly = true };
                LUEManufacturier.AffDataTable = new AfficheDataTable_LUEManufacturier() { GetFirstRecordOnly = true };
                LUEUniteMesure.AffDataTable = new AfficheDataTable_LUEUniteMesure();
                LUEAssetLocation.AffDataTable = new AfficheDataTable_LUE_SLI();
            }
            else if (EtatModifFenetre == Utility.etatModif.Modification)
            {
                // In modification mode each lookup gets the record's stored foreign key as
                // NoSeqSelFirst.
                Pieces RecEnCoursTemp = (Pieces)RecEnCours;
                LUEFournisseur.AffDataTable = new AfficheDataTable_LUEFournisseurs() { NoSeqSelFirst = RecEnCoursTemp.PINoFournisseurs };
                LUEManufacturier.AffDataTable = new AfficheDataTable_LUEManufacturier() { NoSeqSelFirst = RecEnCoursTemp.PINoSF_Manufacturier };
                LUEUniteMesure.AffDataTable = new AfficheDataTable_LUEUniteMesure() { NoSeqSelFirst = RecEnCoursTemp.PINoSF_UnitesMesure };
                LUEAssetLocation.AffDataTable = new AfficheDataTable_LUE_SLI() { NoSeqSelFirst = RecEnCoursTemp.PINoSF_LocalisationsInv };
            }

            if (EtatModifFenetre == Utility.etatModif.Modification)
            {
                Pieces MonEnreg = (Pieces)RecEnCours;
                imageByteInitial = MonEnreg.PIFichierPhoto;
            };

            // Dans le cas d'un ajout uniquement elle affiche le titre "ajout d'un piece" dans "InitPageAjMod"
            // Dans le cas d'une modification, c'est affiche le titre modification d'un piece qui se rajoute a la fin du titre

            InitPageAjMod(this);

            // When opened from the tool or piece screens the type is forced to match and its group
            // is disabled so the user cannot switch it.
            if (this.ProvenanceAppel == Utility.FenetreDeProvenance.Atool)
            {
                rdbtnMateriel.IsChecked = true;
                lgTypePiece.IsEnabled= false;
            }
            else if (this.ProvenanceAppel == Utility.FenetreDeProvenance.Pieces)
            {
                rdbtnPiece.IsChecked = true;
                lgTypePiece.IsEnabled = false;
            }
        }

        private void btnCont_btnSaveClick(object sender, EventArgs e)
        {
            // The != compares array references, not contents, so any new array instance in the
            // image editor runs the thumbnail step.
            if (ImgPiece.ImageByte != this.imageByteInitial)
            {
                byte[] imageBytes = Utility.MakeThumbnail(ImgPiece.ImageByte, 120);
                Window window = Window.GetWindow(this);
                IDxwAjMod myFenetre = window as IDxwAjMod;

                if (this.EtatModifFenetre == Utility.etatModif.Ajout)
                {
                    // In add mode the thumbnail is set on the record object and written through
                    // UpdateEnreg; the grid then refreshes selecting the previous row.
                    ManipulationsDBase.SetPropertyValueRecEnCours(this.RecEnCours, "PIFichierPhotoThumbnail", typeof(byte[]), imageBytes);
                    EnregDBase monEnreg = (EnregDBase)RecEnCours;
                    monEnreg.UpdateEnreg();
                    if (myFenetre.TableViewParent != null)
                        myFenetre.TableViewParent.RefreshView(selAtteinte: Utility.typeSelectionView.Previous);
                }
                else if (this.EtatModifFenetre == Utility.etatModif.Modification)
                {
                    EnregDBase monEnreg = (EnregDBase)RecEnCours;
                    // In modification mode the thumbnail is written with a direct UPDATE, the
                    // OleDb positional ? taking this parameter, and the grid reselects the edited
                    // row by NoSeq.
                    OleDbParameter param = new OleDbParameter() { Value = imageBytes };
                    ManipulationsDBase.ExecuteQuery($"UPDATE Pieces SET PIFichierPhotoThumbnail = ? WHERE piNoSeq = {monEnreg.NoSeq}", new List<OleDbParameter> { param });
                    if (myFenetre.TableViewParent != null)
                        myFenetre.TableViewParent.RefreshView(monEnreg.NoSeq, Utility.typeSelectionView.Current);
                }

            }
        }

        private void btnCont_btnSavePreviewMouseDown(object sender, EventArgs e)
        {

        }
        private void LayoutItem_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (e.Source.GetType() == typeof(DevExpress.Xpf.LayoutControl.LayoutItem))
            {
                // Gère l'access avec la touche Control au champs UDFPersonnalisable
                IDxwAjMod myFenetre = this;
                Utility.EditNomChampsLabelUDF(sender, LCD, myFenetre);
            }
        }
        private void txtNumero_Validate(object sender, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {
            // Passes the table, key column and number column plus translated labels to the shared
            // text validator.
            Utility.ValidateText(sender, e, RecEnCours, EtatModifFenetre, "Pieces", "piNoSeq", "piNumero", Traduction.sPiece, Traduction.sNumeroDePiece, false);
        }

        private void txtBarcode_OnScanTermine(object myObject)
        {
            // COALESCE(MAX(...),0) returns 0 when no location has the barcode, so 0 means not
            // found; null text becomes empty and single quotes are doubled, e.g. A'1 becomes
            // 'A''1'.
            int temp = (int)ManipulationsDBase.GetUneRowUneColumn("SELECT COALESCE(MAX(sliNoSeq),0) FROM SF_LocalisationsInv WHERE sliBarcode = '" + (txtBarcode.Text ?? string.Empty).Replace("'", "''") + "'");
            if (temp != 0)
            {
                LUEAssetLocation.NoSeqSel = temp;
            }
            else
            {
                // On a miss the barcode box turns red and its text is replaced by the translated
                // not-found message.
                txtBarcode.Foreground = System.Windows.Media.Brushes.Red;
                txtBarcode.Text = ml.ml_string(1731, "*Code inexistant!*");
            }
        }
    }
}
