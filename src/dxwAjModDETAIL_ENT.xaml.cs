/*
 * Drives a WPF window for adding or editing one TAM_DetailEntretiens line whose expense type is
 * picked with radio buttons: part, equipment, labour or other. On load it gives the three lookup
 * editors their data sources, then InitPageAjMod runs. Once ContentRendered has fired, each change
 * of type or selection reads a unit cost from the Pieces or Conducteurs table, writes it to the
 * record and the txtCoutUn editor, and recomputes the total from quantity. Before saving, the
 * preview handler copies the chosen item into DENoPiece. The save handler can then offer to write
 * a changed unit price back to the Pieces table.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Reflection;
using System.Windows;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
    public partial class dxwAjModDETAIL_ENT : BaseAjMod
    {
        /// <summary>
        /// Last unit cost applied by UpdatePrixUn, or read from the record in edit mode; the save
        /// handler compares it with the record's DECoutUn to tell whether the price was changed.
        /// </summary>
        private decimal coutUn = 0m;
        /// <summary>
        /// Set only in the ContentRendered handler; until then UpdatePrixUn does nothing, so
        /// edit-value events raised while the window loads cannot overwrite the record's stored
        /// unit cost.
        /// </summary>
        private bool bIsContentRendered = false;

        public dxwAjModDETAIL_ENT()
        {
            InitializeComponent();
        }

        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            // The filters stay empty in edit mode so inactive parts and technicians remain listed.
            // In add mode the part filter becomes, for example, "piInactif = 0 AND piTypePiece =
            // 1".
            string filtrePieces = "";
            string filtreConducteurs = "";
            if (EtatModifFenetre == Utility.etatModif.Ajout)
            {
                filtrePieces = "piInactif = 0 AND ";
                filtreConducteurs = "coInactif = 0 AND ";
            }

            if (EtatModifFenetre == Utility.etatModif.Ajout)
            {
                LUEMainDOeuvre.AffDataTable = new AfficheDataTable_LUEConducteurs
                {
                    sReqWHEREParDefaut = filtreConducteurs + "SPOISAVAILABLEFORTECHNICIANSEL = 1",
                    IDxwFenetreAjMod = new dxwAjModCON { ProvenanceAppel = Utility.FenetreDeProvenance.LUEMainDOeuvreDetailEnt }
                };
                LUEPiece.AffDataTable = new AfficheDataTable_LUEPieces
                {
                    GetFirstRecordOnly = true,
                    sReqWHEREParDefaut = filtrePieces + "piTypePiece = 1",
                    IDxwFenetreAjMod = new dxwAjModPieces { ProvenanceAppel = Utility.FenetreDeProvenance.LUEPieceDetailEnt }
                };
                LUEMateriel.AffDataTable = new AfficheDataTable_LUEPieces
                {
                    GetFirstRecordOnly = true,
                    sReqWHEREParDefaut = filtrePieces + "piTypePiece = 2",
                    IDxwFenetreAjMod = new dxwAjModPieces { ProvenanceAppel = Utility.FenetreDeProvenance.LUEMaterielDetailEnt }
                };
            }
            else if (EtatModifFenetre == Utility.etatModif.Modif)
            {
                // In edit mode each lookup is preselected from the stored record; both part lists
                // start on DENoPiece, though only the one matching the line's type holds that
                // item.
                TAM_DetailEntretiens detail = (TAM_DetailEntretiens)RecEnCours;
                LUEMainDOeuvre.AffDataTable = new AfficheDataTable_LUEConducteurs
                {
                    NoSeqSelFirst = detail.DENoTechnicien,
                    sReqWHEREParDefaut = filtreConducteurs + "SPOISAVAILABLEFORTECHNICIANSEL = 1",
                    IDxwFenetreAjMod = new dxwAjModCON { ProvenanceAppel = Utility.FenetreDeProvenance.LUEMainDOeuvreDetailEnt }
                };
                LUEPiece.AffDataTable = new AfficheDataTable_LUEPieces
                {
                    NoSeqSelFirst = detail.DENoPiece,
                    sReqWHEREParDefaut = filtrePieces + "piTypePiece = 1",
                    IDxwFenetreAjMod = new dxwAjModPieces { ProvenanceAppel = Utility.FenetreDeProvenance.LUEPieceDetailEnt }
                };
                LUEMateriel.AffDataTable = new AfficheDataTable_LUEPieces
                {
                    NoSeqSelFirst = detail.DENoPiece,
                    sReqWHEREParDefaut = filtrePieces + "piTypePiece = 2",
                    IDxwFenetreAjMod = new dxwAjModPieces { ProvenanceAppel = Utility.FenetreDeProvenance.LUEMaterielDetailEnt }
                };
            }

            // Runs after the data sources are assigned, so InitPageAjMod sees the configured
            // lookups.
            InitPageAjMod(this);

            // Flags the record through reflection by the name of the calling window: a value of 1
            // in DELieAUnEntretien or DELieAUnProgEnt, depending on which one opened this window.
            if (ProvenanceAppel == Utility.FenetreDeProvenance.Detail_ENT)
            {
                PropertyInfo propLieEntretien = RecEnCours.GetType().GetProperty("DELieAUnEntretien");
                propLieEntretien.SetValue(RecEnCours, 1, null);
            }
            if (ProvenanceAppel == Utility.FenetreDeProvenance.Detail_ProgEnt)
            {
                PropertyInfo propLieProgEnt = RecEnCours.GetType().GetProperty("DELieAUnProgEnt");
                propLieProgEnt.SetValue(RecEnCours, 1, null);
            }
        }

        private void LUEPiece_EditValueChanged(object sender, EventArgs e)
        {
            UpdatePrixUn();
        }

        private void LUEMateriel_EditValueChanged(object sender, EventArgs e)
        {
            UpdatePrixUn();
        }

        private void LUEMainDOeuvre_EditValueChanged(object sender, EventArgs e)
        {
            UpdatePrixUn();
        }

        private void UpdatePrixUn()
        {
            // Stops edit-value events raised before the window is rendered from resetting
            // DECoutUn.
            if (!bIsContentRendered)
                return;

            if (rdbtnPiece.IsChecked == true)
            {
                object noPiece = LUEPiece.LookUpEditCont.EditValue;
                if (noPiece == null)
                {
                    AppliquerCoutUn(0m);
                }
                else
                {
                    // Builds the condition by concatenating the selected key, e.g. 42 gives
                    // "piNoSeq = 42"; a null result falls back to a cost of 0.
                    object cout = ManipulationsDBase.GetUneRowUneColumn("piCout", "Pieces", "piNoSeq = " + noPiece);
                    AppliquerCoutUn(cout != null ? (decimal)cout : 0m);
                }
            }
            else if (rdbtnMateriel.IsChecked == true)
            {
                object noMateriel = LUEMateriel.LookUpEditCont.EditValue;
                if (noMateriel == null)
                {
                    AppliquerCoutUn(0m);
                }
                else
                {
                    object cout = ManipulationsDBase.GetUneRowUneColumn("piCout", "Pieces", "piNoSeq = " + noMateriel);
                    AppliquerCoutUn(cout != null ? (decimal)cout : 0m);
                }
            }
            else if (rdbtnMainDOeuvre.IsChecked == true)
            {
                object noTechnicien = LUEMainDOeuvre.LookUpEditCont.EditValue;
                if (noTechnicien == null)
                {
                    AppliquerCoutUn(0m);
                }
                else
                {
                    // Labour takes its cost from coSalCoutant of the selected technician in the
                    // Conducteurs table rather than from Pieces.
                    object cout = ManipulationsDBase.GetUneRowUneColumn("coSalCoutant", "Conducteurs", "coNoSeq = " + noTechnicien);
                    AppliquerCoutUn(cout != null ? (decimal)cout : 0m);
                }
            }
            else if (rdbtnAutres.IsChecked == true)
            {
                AppliquerCoutUn(0m);
            }

            // Whatever branch ran, including the other type with 0, the record's DECoutUn is
            // overwritten with coutUn before the total is refreshed. If no radio button is
            // checked, coutUn keeps its previous value.
            PropertyInfo propCoutUn = RecEnCours.GetType().GetProperty("DECoutUn");
            propCoutUn.SetValue(RecEnCours, coutUn, null);
            UpdateCoutTotal();
        }

        /// <summary>
        /// Keeps the field and the visible editor in step; setting txtCoutUn also raises its change
        /// event, which recomputes the total.
        /// </summary>
        private void AppliquerCoutUn(decimal cout)
        {
            coutUn = cout;
            txtCoutUn.EditValue = cout;
        }

        /// <summary>
        /// Null editors count as 0. For example, quantity 3 and unit cost 12.50 give 37.50, shown
        /// in the current culture's currency format.
        /// </summary>
        private void UpdateCoutTotal()
        {
            decimal qte = 0m;
            if (txtQte.EditValue != null)
                qte = Convert.ToDecimal(txtQte.EditValue);

            decimal coutUnitaire = 0m;
            if (txtCoutUn.EditValue != null)
                coutUnitaire = Convert.ToDecimal(txtCoutUn.EditValue);

            tbCoutTotal.Text = string.Format("{0:c}", qte * coutUnitaire);
        }

        private void txtQte_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            UpdateCoutTotal();
        }

        private void txtCoutUn_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            UpdateCoutTotal();
        }

        private void rdbtn_Click(object sender, RoutedEventArgs e)
        {
            UpdatePrixUn();
        }

        /// <summary>
        /// Add mode enables the selectors and computes the cost from the current selection. Edit
        /// mode locks them and takes coutUn from the stored DECoutUn, so the saved price is kept
        /// rather than looked up again.
        /// </summary>
        private void dxwAjoutModifDETAIL_ENT_ContentRendered(object sender, EventArgs e)
        {
            bIsContentRendered = true;
            if (EtatModifFenetre == Utility.etatModif.Ajout)
            {
                LUEPiece.IsEnabled = true;
                LUEMateriel.IsEnabled = true;
                LUEMainDOeuvre.IsEnabled = true;
                lgTypeDepense.IsEnabled = true;
                UpdatePrixUn();
                UpdateCoutTotal();
            }
            else if (EtatModifFenetre == Utility.etatModif.Modif)
            {
                LUEPiece.IsEnabled = false;
                LUEMateriel.IsEnabled = false;
                LUEMainDOeuvre.IsEnabled = false;
                lgTypeDepense.IsEnabled = false;
                PropertyInfo propCoutUn = RecEnCours.GetType().GetProperty("DECoutUn");
                coutUn = (decimal)propCoutUn.GetValue(RecEnCours, null);
                UpdateCoutTotal();
            }
        }

        private void btnCont_btnSavePreviewMouseDown(object sender, EventArgs e)
        {
            // Both part lists show DENoPiece. A new part or equipment line keeps the item of the
            // list of its type, whichever list was changed last.
            if (EtatModifFenetre != Utility.etatModif.Ajout)
                return;
            // Labour and other lines leave DENoPiece as it is.
            TAM_DetailEntretiens detail = (TAM_DetailEntretiens)RecEnCours;
            if (rdbtnPiece.IsChecked == true)
                detail.DENoPiece = LUEPiece.NoSeqSel;
            else if (rdbtnMateriel.IsChecked == true)
                detail.DENoPiece = LUEMateriel.NoSeqSel;
        }

        private void btnCont_btnSaveClick(object sender, EventArgs e)
        {
            TAM_DetailEntretiens detail = (TAM_DetailEntretiens)RecEnCours;

            if (rdbtnPiece.IsChecked == true)
            {
                // Convert.ToInt32 turns a null selection into 0, so an empty part or equipment
                // choice ends the handler without any price prompt.
                if (Convert.ToInt32(LUEPiece.LookUpEditCont.EditValue) == 0)
                    return;
            }
            else if (rdbtnMateriel.IsChecked == true)
            {
                if (Convert.ToInt32(LUEMateriel.LookUpEditCont.EditValue) == 0)
                    return;
            }

            // Only expense types 1 and 4 are checked, and only when DECoutUn differs from the cost
            // last applied by this window.
            bool prixModifie = (detail.DETypeFrais == 1 || detail.DETypeFrais == 4) && coutUn != detail.DECoutUn;
            if (!prixModifie)
                return;

            // No prompt appears when the entered price already equals the current list price.
            decimal prixListe = (decimal)ManipulationsDBase.GetUneRowUneColumn("SELECT piCout FROM Pieces WHERE piNoSeq = " + detail.DENoPiece);
            if (detail.DECoutUn == prixListe)
                return;

            MessageBoxResult reponse = DXMessageBox.Show(
                MultiLang.ml.ml_string(1347, "Le prix unitaire inscrit est différent du prix dans la liste de pièces. Voulez-vous mettre à jour le prix de cet item dans la liste de pièces?"),
                App.AppTitle, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);

            if (reponse == MessageBoxResult.Yes)
            {
                // OleDb binds ? placeholders by position, so the parameters must stay in the order
                // cost, date, key; a null DENoPiece is sent as DBNull.
                OleDbParameter paramCout = new OleDbParameter { Value = detail.DECoutUn };
                OleDbParameter paramDate = new OleDbParameter { Value = DateTime.Today };
                OleDbParameter paramNoPiece = new OleDbParameter { Value = (object)detail.DENoPiece ?? DBNull.Value };
                ManipulationsDBase.ExecuteQuery("UPDATE Pieces SET piCout = ?, piDateMAJPrix = ? WHERE piNoSeq = ?",
                    new List<OleDbParameter> { paramCout, paramDate, paramNoPiece });
            }
        }
    }
}
