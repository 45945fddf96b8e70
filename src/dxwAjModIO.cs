/*
 * Edits the ItemsOrder record held in RecEnCours, picking a part in LUEPieces and keeping the
 * record's IOUnitCost and the coutUn field in step with that part's piCout in the Pieces table.
 * Loaded sets up the part lookup for creation or modification. ContentRendered then lets
 * UpdatePrixUn run, so each later part change copies that part's cost into the record. Validators
 * keep the received, shipped and returned quantities between zero and the ordered quantity. On
 * save, if the unit cost differs from both coutUn and the stored part cost, the user can write it
 * back to Pieces with today's date.
 */
using DevExpress.Xpf.Docking;
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Tool_Asset_Manager;
using MultiLang;
using ZalteLinCommon;

namespace Tool_Asset_Manager
{
	public partial class dxwAjModIO : BaseAjMod, System.Windows.Markup.IComponentConnector
	{
		/// <summary>
		/// Stays false until ContentRendered fires; while false UpdatePrixUn does nothing, so
		/// lookup changes raised during loading leave the record's unit cost untouched.
		/// </summary>
		private bool bIsContentRendered = false;

        /// <summary>
        /// Reference unit cost: the part's piCout after UpdatePrixUn, or the record's stored
        /// IOUnitCost in modification; the save handler compares the record against it.
        /// </summary>
        private decimal coutUn = 0;

		public dxwAjModIO()
		{
			this.InitializeComponent();
		}

		public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
		{
            // Only creation hides inactive parts; in modification the filter stays empty so the
            // record's existing part can still be shown.
            string reqWhereDef = "";

            if (base.EtatModifFenetre == Utility.etatModif.Creation)
            {
                reqWhereDef = "piInactif = 0";
            }

			if (base.EtatModifFenetre == Utility.etatModif.Creation)
			{
				this.LUEPieces.AffDataTable = new AfficheDataTable_LUEPieces { GetFirstRecordOnly = true, sReqWHEREParDefaut = reqWhereDef };
            }
			else if (base.EtatModifFenetre == Utility.etatModif.Modification)
			{
                ItemsOrder item = (ItemsOrder)base.RecEnCours;
				this.LUEPieces.AffDataTable = new AfficheDataTable_LUEPieces { NoSeqSelFirst = item.IONoPieces, sReqWHEREParDefaut = reqWhereDef };
			}

			base.InitPageAjMod(this);
		}

		private void LayoutItem_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			if (e.Source.GetType() == typeof(DevExpress.Xpf.LayoutControl.LayoutItem))
			{
				Utility.EditNomChampsLabelUDF(sender, base.LCD, this);
			}
		}

		private void LUEPieces_EditValueChanged(object sender, EventArgs e)
		{
			UpdatePrixUn();
		}

        private void UpdatePrixUn()
        {
            if (bIsContentRendered == false)
                return;

            // With no part selected, both the field and the record get a cost of zero.
            if (this.LUEPieces.LookUpEditCont.EditValue == null)
            {
                this.coutUn = 0;
                this.txtCoutUn.EditValue = 0m;
            }
            else
            {
                object oCout = ManipulationsDBase.GetUneRowUneColumn("piCout", "Pieces", "piNoSeq = " + this.LUEPieces.LookUpEditCont.EditValue);

                if (oCout != null)
                {
                    this.txtCoutUn.EditValue = (decimal)oCout;
                    this.coutUn = (decimal)oCout;
                }
                else
                {
                    this.coutUn = 0;
                    this.txtCoutUn.EditValue = 0m;
                }
            }

            // Reached in every branch after the guard, so each part change overwrites the record's
            // IOUnitCost with that part's cost or zero.
            System.Reflection.PropertyInfo propInfo = base.RecEnCours.GetType().GetProperty("IOUnitCost");
            propInfo.SetValue(base.RecEnCours, this.coutUn, null);
        }

        private void dxwAjoutModifIO_ContentRendered(object sender, EventArgs e)
        {
            bIsContentRendered = true;

            if (base.EtatModifFenetre == Utility.etatModif.Creation)
            {
                this.LUEPieces.IsEnabled = true;
                UpdatePrixUn();
            }
            else if (base.EtatModifFenetre == Utility.etatModif.Modification)
            {
                // The part is locked in modification, and coutUn takes the stored cost rather than
                // the Pieces cost, so save only checks Pieces when IOUnitCost no longer matches
                // its value on opening.
                this.LUEPieces.IsEnabled = false;

                System.Reflection.PropertyInfo propInfo = base.RecEnCours.GetType().GetProperty("IOUnitCost");
                this.coutUn = (decimal)propInfo.GetValue(base.RecEnCours, null);
            }
        }

        private void txtQtyReceived_Validate(object sender, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {
            // Convert.ToDecimal turns a null EditValue into 0, so with no ordered quantity any
            // positive value fails; e.g. ordered 10 accepts 0 to 10 and rejects 12 or -1.
            if (Convert.ToDecimal(this.txtQtyOrdered.EditValue) < Convert.ToDecimal(e.Value) || Convert.ToDecimal(e.Value) < 0)
            {
                e.IsValid = false;
            }
        }

        private void txtQtyShipped_Validate(object sender, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {
            if (Convert.ToDecimal(this.txtQtyOrdered.EditValue) < Convert.ToDecimal(e.Value) || Convert.ToDecimal(e.Value) < 0)
            {
                e.IsValid = false;
            }
        }

        private void txtQtyReturned_Validate(object sender, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {
            if (Convert.ToDecimal(this.txtQtyOrdered.EditValue) < Convert.ToDecimal(e.Value) || Convert.ToDecimal(e.Value) < 0)
            {
                e.IsValid = false;
            }
        }

        private void txtQtyOrdered_Validate(object sender, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {
            // An empty ordered quantity is not checked.
            if (e.Value == null)
                return;

            // Ordered must be at least each of returned, received and shipped, and not negative;
            // e.g. received 5 makes an ordered value of 3 invalid.
            if (Convert.ToDecimal(this.txtQtyReturned.EditValue) > Convert.ToDecimal(e.Value) || Convert.ToDecimal(this.txtQtyReceived.EditValue) > Convert.ToDecimal(e.Value) || Convert.ToDecimal(this.txtQtyShipped.EditValue) > Convert.ToDecimal(e.Value) || Convert.ToDecimal(e.Value) < 0)
            {
                e.IsValid = false;
            }
        }

        private void btnCont_btnSaveClick(object sender, EventArgs e)
        {
            ItemsOrder recItem = (ItemsOrder)base.RecEnCours;

            // Example: coutUn 12.50 and IOUnitCost changed to 13 pass this test; piCout is read
            // again and, if it is still 12.50, the user is asked.
            if (this.coutUn != recItem.IOUnitCost)
            {
                decimal coutUnPieces = (decimal)ManipulationsDBase.GetUneRowUneColumn("SELECT piCout FROM Pieces WHERE piNoSeq = " + recItem.IONoPieces);

                if (recItem.IOUnitCost != coutUnPieces)
                {
                    MessageBoxResult msb = DevExpress.Xpf.Core.DXMessageBox.Show(ml.ml_string(1347, "Le prix unitaire inscrit est différent du prix dans la liste de pièces. Voulez-vous mettre à jour le prix de cet item dans la liste de pièces?"), App.AppTitle, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);

                    if (msb == MessageBoxResult.Yes)
                    {
                        // OleDb parameters are positional, so this list order must match the ?
                        // placeholders: cost, date, part number.
                        OleDbParameter op1 = new OleDbParameter { Value = recItem.IOUnitCost };
                        OleDbParameter op2 = new OleDbParameter { Value = DateTime.Today };
                        OleDbParameter op3 = new OleDbParameter { Value = recItem.IONoPieces };
                        ManipulationsDBase.ExecuteQuery("UPDATE Pieces SET piCout = ?, piDateMAJPrix = ? WHERE piNoSeq = ?", new System.Collections.Generic.List<OleDbParameter> { op1, op2, op3 });
                    }
                }
            }
        }
    }
}
