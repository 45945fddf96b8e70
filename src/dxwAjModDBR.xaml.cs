/*
 * Edits the quantity of one order line for the current order, App.noOrdersEnCours. Loading filters
 * the order-line lookup by the window mode, then hands off to InitPageAjMod. UpdateDataIO runs
 * after the first render and each time the lookup value changes. It computes the remaining
 * quantity for the chosen line and stores the upper limit in QteMaxARecevoir. In add mode it also
 * pre-fills the quantity, or closes the window when no line can be chosen. txtQty_Validate checks
 * each entered quantity against that limit.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

using System.Data.SqlClient;

using DevExpress.Xpf.Core;
using MessageBox = DevExpress.Xpf.Core.DXMessageBox;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = System.Windows.MessageBoxImage;

using GridLayout = DevExpress.Xpf.Grid.GridControl;
using CardLayout = DevExpress.Xpf.Grid.GridControl;
using ZalteLinCommon;
using DevExpress.Xpf.Grid;
using Utility = ZalteLinCommon.Utility;
using Traduction = ZalteLinCommon.Traduction;
using SendGrid;
using DevExpress.Xpf.Editors;
using MultiLang;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Interaction logic for dxwAjModDBR.xaml
    /// </summary>
    public partial class dxwAjModDBR : BaseAjMod
    {
        /// <summary>
        /// Highest quantity txtQty accepts; it is valid only after UpdateDataIO has run.
        /// </summary>
        public decimal QteMaxARecevoir { get; set; }

        public dxwAjModDBR()
        {
            this.InitializeComponent();
        }

        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            string sReqWHEREParDefaut = "";
            // In edit mode the line is fixed, so the lookup is disabled and the filter keeps every
            // line of the order.
            if (EtatModifFenetre == Utility.etatModif.Modif)
            {
                sReqWHEREParDefaut = string.Format("ioNoOrders = {0}", App.noOrdersEnCours); 
                this.LUEItemsOrder.IsEnabled = false;
            }
            else 
            {
                // The remaining quantity reduces to ordered minus received. Example: ordered 10,
                // returned 2, received 6 gives (10-2)-(6-2) = 4. Only lines with a remaining
                // quantity above zero are listed.
                sReqWHEREParDefaut = string.Format("{0} > 0 AND ioNoOrders = {1}", "((ioQtyOrdered - ioQtyReturned) - (ioQtyReceived - ioQtyReturned))", App.noOrdersEnCours);
            }

            // GetFirstRecordOnly is true only in add mode.
            this.LUEItemsOrder.AffDataTable = new AfficheDataTable_LUEItemsOrder() { sReqWHEREParDefaut = sReqWHEREParDefaut, GetFirstRecordOnly = EtatModifFenetre == Utility.etatModif.Ajout };
            
            this.InitPageAjMod(this);
        }//public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)

        private void UpdateDataIO()
        {
            if (EtatModifFenetre == Utility.etatModif.Modif)
            {
                if ((int)this.LUEItemsOrder.LookUpEditCont.EditValue != 0)
                {
                    // In edit mode the line's own current quantity is added back, so it counts as
                    // still receivable. Example: remaining 4 and txtQty 3 give a limit of 7. The
                    // zero branch gives the same result (0 + 3).
                    QteMaxARecevoir = (decimal)ZalteLinCommon.ManipulationsDBase.GetUneRowUneColumn("SELECT ((ioQtyOrdered - ioQtyReturned) - (ioQtyReceived - ioQtyReturned)) FROM ItemsOrder WHERE ioNoSeq = " + this.LUEItemsOrder.LookUpEditCont.EditValue);

                    if (QteMaxARecevoir == 0)
                        QteMaxARecevoir = (decimal)this.txtQty.EditValue;
                    else QteMaxARecevoir += (decimal)this.txtQty.EditValue;
                }//if ((int)this.LUEItemsOrder.LookUpEditCont.EditValue != 0)
            }
            else
            {
                if ((int)this.LUEItemsOrder.LookUpEditCont.EditValue != 0)
                {
                    // In add mode the whole remaining quantity becomes both the limit and the
                    // default quantity.
                    QteMaxARecevoir = (decimal)ZalteLinCommon.ManipulationsDBase.GetUneRowUneColumn("SELECT ((ioQtyOrdered - ioQtyReturned) - (ioQtyReceived - ioQtyReturned)) FROM ItemsOrder WHERE ioNoSeq = " + this.LUEItemsOrder.LookUpEditCont.EditValue);
                    this.txtQty.EditValue = QteMaxARecevoir;
                }
                else
                {
                    // A lookup value of 0 means the filter found no line with quantity left, so
                    // the window closes.
                    MessageBox.Show(ml.ml_string(1784, "Il n'y a actuellement aucun item ayant une quantité à recevoir dans votre sélection."), Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                    this.Close();
                }
            }
        }

        private void LUEItemsOrder_EditValueChanged(object sender, EventArgs e)
        {
            //Pas besoin de faire une vérification avant, car l'évèmenent se produit si la valeur a
            //changée. Donc au moins le nb. no seq est différand.
            UpdateDataIO();
        }

        private void dxwAjoutModifDBR_ContentRendered(object sender, EventArgs e)
        {
            UpdateDataIO();
        }

        private void txtQty_Validate(object sender, ValidationEventArgs e)
        {
            // Negative values and values above the limit are rejected; zero and the exact limit
            // are accepted.
            if (this.QteMaxARecevoir < Convert.ToDecimal(e.Value) || Convert.ToDecimal(e.Value) < 0)
            {
                e.IsValid = false;
            }
        }
    }//public partial class dxwAjModDBR : BaseAjMod
}
